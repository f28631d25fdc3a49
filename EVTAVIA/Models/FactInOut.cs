/*
 * Maps one row of the dbo.FactInOut table to an object through LINQ to SQL attribute mapping. Each
 * public property is tied to a private field by its Column attribute's Storage name, so when a
 * DataContext loads a row it writes those fields directly and skips the property bodies. The
 * setters only store a new value when it differs from the old one, and they raise no change
 * events, so a DataContext can only detect edits by comparing against the values it captured at
 * load time. The class holds no logic beyond this state; queries run wherever a DataContext is
 * used with it.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    /// <summary>
    /// The Table name binds this class to dbo.FactInOut. No column below sets IsPrimaryKey, and
    /// LINQ to SQL does not insert, update or delete rows of a mapped type that has no primary key,
    /// so a DataContext can query this type but throws if asked to submit changes to it.
    /// </summary>
    [Table(Name = "dbo.FactInOut")]
    public class FactInOut
    {

        /// <summary>
        /// Backing field for a Decimal(18,0) column: with scale 0 the database keeps only whole
        /// numbers of up to 18 digits, even though the C# decimal type can hold fractions.
        /// </summary>
        private decimal _billNumberID;
        private int _Id;

        private int _billtype;

        private string _Stypeid;

        private string _ptypeid;

        private string _ktypeid;

        /// <summary>
        /// The quantity and rate fields are nullable because their columns allow NULL. A row loaded
        /// with NULL leaves the field null rather than 0, so lifted arithmetic on it such as qty *
        /// UnitRate also yields null unless the caller supplies a default.
        /// </summary>
        private decimal? _qty;

        private int? _UnitID;

        private decimal? _NQty;

        private int? _NUnitID;

        private long? _ItemID;

        private int? _IsCombined;

        private int? _GoodsOrder;

        /// <summary>
        /// ProduceDate and ValidDate are kept as VarChar(50) text rather than a date type, so any
        /// comparison or sorting on them in a query is textual, and no parsing or validation of the
        /// value happens here.
        /// </summary>
        private string _ProduceDate;

        private string _ValidDate;

        private int? _CargoID;

        private string _Serial;

        private string _comment;

        private int? _FromBillNumberID;

        private int? _FromBillID;

        private int? _FromBillType;

        private int? _IsUnit2;

        private string _GoodsNumber;

        private string _NUnitMsg;

        private string _MUnitMsg;

        private string _entryCode;

        private decimal? _UnitRate;

        private decimal? _MQty;

        private decimal? _MUnitRate;

        private int? _MUnitID;

        private string _Base;

        private decimal? _Sqty;

        /// <summary>
        /// LINQ to SQL creates one instance per row through this parameterless constructor before
        /// it copies the column values into the fields; until then, strings and nullables are null
        /// and the three non-nullable numbers are 0.
        /// </summary>
        public FactInOut()
        {
        }

        [Column(Storage = "_billNumberID", DbType = "Decimal(18,0) NOT NULL")]
        public decimal billNumberID
        {
            get
            {
                return this._billNumberID;
            }
            set
            {
                if ((this._billNumberID != value))
                {
                    this._billNumberID = value;
                }
            }
        }

        /// <summary>
        /// Id is filled by the database. IsDbGenerated marks it as produced by the IDENTITY column
        /// rather than by the caller, and AutoSync.Always tells LINQ to SQL to copy the database
        /// value back into _Id whenever it syncs the row, so a value set in code is not the one
        /// that ends up stored.
        /// </summary>
        [Column(Storage = "_Id", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if ((this._Id != value))
                {
                    this._Id = value;
                }
            }
        }

        /// <summary>
        /// billNumberID, Id and billtype are the only NOT NULL columns in this mapping, which is
        /// why they use non-nullable C# types. A new instance starts them at 0.
        /// </summary>
        [Column(Storage = "_billtype", DbType = "Int NOT NULL")]
        public int billtype
        {
            get
            {
                return this._billtype;
            }
            set
            {
                if ((this._billtype != value))
                {
                    this._billtype = value;
                }
            }
        }

        /// <summary>
        /// The three id strings map to VarChar(50), a non-Unicode column type, so the database
        /// holds at most 50 characters for each; a null string maps to SQL NULL.
        /// </summary>
        [Column(Storage = "_Stypeid", DbType = "VarChar(50)")]
        public string Stypeid
        {
            get
            {
                return this._Stypeid;
            }
            set
            {
                if ((this._Stypeid != value))
                {
                    this._Stypeid = value;
                }
            }
        }

        [Column(Storage = "_ptypeid", DbType = "VarChar(50)")]
        public string ptypeid
        {
            get
            {
                return this._ptypeid;
            }
            set
            {
                if ((this._ptypeid != value))
                {
                    this._ptypeid = value;
                }
            }
        }

        [Column(Storage = "_ktypeid", DbType = "VarChar(50)")]
        public string ktypeid
        {
            get
            {
                return this._ktypeid;
            }
            set
            {
                if ((this._ktypeid != value))
                {
                    this._ktypeid = value;
                }
            }
        }

        [Column(Storage = "_qty", DbType = "Decimal(24,10)")]
        public decimal? qty
        {
            get
            {
                return this._qty;
            }
            set
            {
                // For decimal? the lifted != treats two nulls as equal and null versus any number
                // as different. Decimal equality ignores trailing zeros, so assigning 1.50 while
                // 1.5 is held leaves the stored 1.5, and its scale, untouched.
                if ((this._qty != value))
                {
                    this._qty = value;
                }
            }
        }

        [Column(Storage = "_UnitID", DbType = "Int")]
        public int? UnitID
        {
            get
            {
                return this._UnitID;
            }
            set
            {
                if ((this._UnitID != value))
                {
                    this._UnitID = value;
                }
            }
        }

        [Column(Storage = "_NQty", DbType = "Decimal(24,10)")]
        public decimal? NQty
        {
            get
            {
                return this._NQty;
            }
            set
            {
                if ((this._NQty != value))
                {
                    this._NQty = value;
                }
            }
        }

        [Column(Storage = "_NUnitID", DbType = "Int")]
        public int? NUnitID
        {
            get
            {
                return this._NUnitID;
            }
            set
            {
                if ((this._NUnitID != value))
                {
                    this._NUnitID = value;
                }
            }
        }

        /// <summary>
        /// ItemID is a 64-bit BigInt here and maps to long?. The FactStocks_Qty mapping stores its
        /// same-named column as a 32-bit Int.
        /// </summary>
        [Column(Storage = "_ItemID", DbType = "BigInt")]
        public long? ItemID
        {
            get
            {
                return this._ItemID;
            }
            set
            {
                if ((this._ItemID != value))
                {
                    this._ItemID = value;
                }
            }
        }

        /// <summary>
        /// IsCombined is an Int column read as int?, so any integer can come back, not just 0 or 1;
        /// FactStocks_Qty maps a column of the same name as Bit instead.
        /// </summary>
        [Column(Storage = "_IsCombined", DbType = "Int")]
        public int? IsCombined
        {
            get
            {
                return this._IsCombined;
            }
            set
            {
                if ((this._IsCombined != value))
                {
                    this._IsCombined = value;
                }
            }
        }

        [Column(Storage = "_GoodsOrder", DbType = "Int")]
        public int? GoodsOrder
        {
            get
            {
                return this._GoodsOrder;
            }
            set
            {
                if ((this._GoodsOrder != value))
                {
                    this._GoodsOrder = value;
                }
            }
        }

        [Column(Storage = "_ProduceDate", DbType = "VarChar(50)")]
        public string ProduceDate
        {
            get
            {
                return this._ProduceDate;
            }
            set
            {
                if ((this._ProduceDate != value))
                {
                    this._ProduceDate = value;
                }
            }
        }

        [Column(Storage = "_ValidDate", DbType = "VarChar(50)")]
        public string ValidDate
        {
            get
            {
                return this._ValidDate;
            }
            set
            {
                if ((this._ValidDate != value))
                {
                    this._ValidDate = value;
                }
            }
        }

        [Column(Storage = "_CargoID", DbType = "Int")]
        public int? CargoID
        {
            get
            {
                return this._CargoID;
            }
            set
            {
                if ((this._CargoID != value))
                {
                    this._CargoID = value;
                }
            }
        }

        /// <summary>
        /// Serial is VarChar(MAX), so unlike the other strings in this class its column type sets
        /// no fixed length limit.
        /// </summary>
        [Column(Storage = "_Serial", DbType = "VarChar(MAX)")]
        public string Serial
        {
            get
            {
                return this._Serial;
            }
            set
            {
                if ((this._Serial != value))
                {
                    this._Serial = value;
                }
            }
        }

        [Column(Storage = "_comment", DbType = "VarChar(250)")]
        public string comment
        {
            get
            {
                return this._comment;
            }
            set
            {
                if ((this._comment != value))
                {
                    this._comment = value;
                }
            }
        }

        [Column(Storage = "_FromBillNumberID", DbType = "Int")]
        public int? FromBillNumberID
        {
            get
            {
                return this._FromBillNumberID;
            }
            set
            {
                if ((this._FromBillNumberID != value))
                {
                    this._FromBillNumberID = value;
                }
            }
        }

        [Column(Storage = "_FromBillID", DbType = "Int")]
        public int? FromBillID
        {
            get
            {
                return this._FromBillID;
            }
            set
            {
                if ((this._FromBillID != value))
                {
                    this._FromBillID = value;
                }
            }
        }

        [Column(Storage = "_FromBillType", DbType = "Int")]
        public int? FromBillType
        {
            get
            {
                return this._FromBillType;
            }
            set
            {
                if ((this._FromBillType != value))
                {
                    this._FromBillType = value;
                }
            }
        }

        [Column(Storage = "_IsUnit2", DbType = "Int")]
        public int? IsUnit2
        {
            get
            {
                return this._IsUnit2;
            }
            set
            {
                if ((this._IsUnit2 != value))
                {
                    this._IsUnit2 = value;
                }
            }
        }

        [Column(Storage = "_GoodsNumber", DbType = "VarChar(100)")]
        public string GoodsNumber
        {
            get
            {
                return this._GoodsNumber;
            }
            set
            {
                if ((this._GoodsNumber != value))
                {
                    this._GoodsNumber = value;
                }
            }
        }

        [Column(Storage = "_NUnitMsg", DbType = "VarChar(50)")]
        public string NUnitMsg
        {
            get
            {
                return this._NUnitMsg;
            }
            set
            {
                if ((this._NUnitMsg != value))
                {
                    this._NUnitMsg = value;
                }
            }
        }

        [Column(Storage = "_MUnitMsg", DbType = "VarChar(50)")]
        public string MUnitMsg
        {
            get
            {
                return this._MUnitMsg;
            }
            set
            {
                if ((this._MUnitMsg != value))
                {
                    this._MUnitMsg = value;
                }
            }
        }

        [Column(Storage = "_entryCode", DbType = "VarChar(50)")]
        public string entryCode
        {
            get
            {
                return this._entryCode;
            }
            set
            {
                if ((this._entryCode != value))
                {
                    this._entryCode = value;
                }
            }
        }

        /// <summary>
        /// UnitRate, MQty, MUnitRate and the other quantity columns share Decimal(24,10), which
        /// allows 10 digits after the point and 14 before it. For example, 12.5 is held as
        /// 12.5000000000, and a value of 10^14 or more does not fit the column.
        /// </summary>
        [Column(Storage = "_UnitRate", DbType = "Decimal(24,10)")]
        public decimal? UnitRate
        {
            get
            {
                return this._UnitRate;
            }
            set
            {
                if ((this._UnitRate != value))
                {
                    this._UnitRate = value;
                }
            }
        }

        [Column(Storage = "_MQty", DbType = "Decimal(24,10)")]
        public decimal? MQty
        {
            get
            {
                return this._MQty;
            }
            set
            {
                if ((this._MQty != value))
                {
                    this._MQty = value;
                }
            }
        }

        [Column(Storage = "_MUnitRate", DbType = "Decimal(24,10)")]
        public decimal? MUnitRate
        {
            get
            {
                return this._MUnitRate;
            }
            set
            {
                if ((this._MUnitRate != value))
                {
                    this._MUnitRate = value;
                }
            }
        }

        [Column(Storage = "_MUnitID", DbType = "Int")]
        public int? MUnitID
        {
            get
            {
                return this._MUnitID;
            }
            set
            {
                if ((this._MUnitID != value))
                {
                    this._MUnitID = value;
                }
            }
        }

        [Column(Storage = "_Base", DbType = "VarChar(500)")]
        public string Base
        {
            get
            {
                return this._Base;
            }
            set
            {
                if ((this._Base != value))
                {
                    this._Base = value;
                }
            }
        }

        /// <summary>
        /// Sqty is the last mapped column. LINQ to SQL ignores table columns that have no
        /// Column-attributed property, so a new column in dbo.FactInOut is not loaded unless a
        /// matching field and property are added in the same pattern.
        /// </summary>
        [Column(Storage = "_Sqty", DbType = "Decimal(24,10)")]
        public decimal? Sqty
        {
            get
            {
                return this._Sqty;
            }
            set
            {
                if ((this._Sqty != value))
                {
                    this._Sqty = value;
                }
            }
        }
    }
}
