/*
 * Maps rows of the dbo.Fact_InOutstocktable table to objects for LINQ to SQL, with one private
 * field and one Column-attributed property per column. The Storage names let loaded rows fill the
 * fields directly. Setters used by application code store a value only when it differs from the
 * current one and do nothing else. SortID is the database-generated IDENTITY column and is read
 * back after writes, while ID here is an ordinary nullable column that callers supply. Several
 * columns share names with FactDepotAllot but not types, such as BillNumberId, ItemID and
 * IsCombined.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.OleDb;

namespace EVTAVIA
{
	/// <summary>
	/// The Table attribute binds the class to dbo.Fact_InOutstocktable for DataContext queries. No
	/// Column here sets IsPrimaryKey.
	/// </summary>
	[Table(Name="dbo.Fact_InOutstocktable")]
	public class Fact_InOutstocktable
	{

        /// <summary>
        /// Backs BillNumberId as a decimal for a Decimal(10,0) column, while FactDepotAllot uses
        /// int. A 10-digit value such as 9999999999 fits here but is larger than int's maximum of
        /// 2147483647.
        /// </summary>
        private decimal _BillNumberId;

        private System.Nullable<System.DateTime> _BillDate;

        /// <summary>
        /// Backs BillType, an int that cannot be NULL. It starts at 0 on a new object.
        /// </summary>
        private int _BillType;

        private string _PtypeId;

        private string _EtypeId;

        /// <summary>
        /// Spelled KtypeId here, with a lower-case t, while FactDepotAllot has KTypeId and
        /// KTypeId2.
        /// </summary>
        private string _KtypeId;

        private System.Nullable<decimal> _Qty;

        private System.Nullable<System.DateTime> _OutFactoryDate;

        /// <summary>
        /// Backs Audited, a bool for a Bit NOT NULL column. It is false until set.
        /// </summary>
        private bool _Audited;

        private string _GoodsNumber;

        private string _ProduceDate;

        private string _ValidDate;

        private System.Nullable<int> _GoodsOrder;

        /// <summary>
        /// Backs ID as a nullable int. Unlike FactDepotAllot.ID, this column is not generated, so
        /// null is stored unless a caller assigns a value.
        /// </summary>
        private System.Nullable<int> _ID;

        /// <summary>
        /// DTypeID and STypeID are separate VarChar(50) columns, each nullable.
        /// </summary>
        private string _DTypeID;

        private string _STypeID;

        /// <summary>
        /// Backs PostTime. Null means the column is NULL, as with BillDate and OutFactoryDate.
        /// </summary>
        private System.Nullable<System.DateTime> _PostTime;

        /// <summary>
        /// Backs SortID as a long, matching the BigInt IDENTITY column.
        /// </summary>
        private long _SortID;

        private System.Nullable<int> _CargoID;

        /// <summary>
        /// Backs ItemID as a non-null int, while FactDepotAllot.ItemID is int?. A null there has no
        /// direct counterpart here.
        /// </summary>
        private int _ItemID;

        /// <summary>
        /// Backs IsCombined as a bool, while FactDepotAllot stores a nullable int under the same
        /// name.
        /// </summary>
        private bool _IsCombined;

        private System.Nullable<decimal> _NQty;

        private System.Nullable<decimal> _UnitRate;

        /// <summary>
        /// Backs Comment, mapped as VarChar(225) here against VarChar(256) in FactDepotAllot. A
        /// 240-character comment fits there but exceeds this column's declared length.
        /// </summary>
        private string _Comment;

        private System.Nullable<int> _MUnitID;

        private System.Nullable<decimal> _MUnitRate;

        private System.Nullable<int> _UnitID;

        /// <summary>
        /// Leaves all fields at their defaults: nulls for strings and nullables, 0 for
        /// BillNumberId, BillType, SortID and ItemID, and false for Audited and IsCombined. LINQ to
        /// SQL uses this parameterless constructor when materializing rows.
        /// </summary>
        public Fact_InOutstocktable()
        {
        }

        /// <summary>
        /// Decimal(10,0) has scale 0, so the column holds whole numbers of up to 10 digits even
        /// though the C# decimal can carry fractions.
        /// </summary>
        [Column(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                // Decimal != compares numeric value and ignores scale, so 5 and 5.0 count as equal
                // and the field keeps its current value.
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }

        [Column(Storage="_BillDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> BillDate
        {
            get
            {
                return this._BillDate;
            }
            set
            {
                if ((this._BillDate != value))
                {
                    this._BillDate = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL is why BillType is int rather than int?.
        /// </summary>
        [Column(Storage="_BillType", DbType="Int NOT NULL")]
        public int BillType
        {
            get
            {
                return this._BillType;
            }
            set
            {
                if ((this._BillType != value))
                {
                    this._BillType = value;
                }
            }
        }

        [Column(Storage="_PtypeId", DbType="VarChar(50)")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;
                }
            }
        }

        [Column(Storage="_EtypeId", DbType="VarChar(50)")]
        public string EtypeId
        {
            get
            {
                return this._EtypeId;
            }
            set
            {
                if ((this._EtypeId != value))
                {
                    this._EtypeId = value;
                }
            }
        }

        [Column(Storage="_KtypeId", DbType="VarChar(50)")]
        public string KtypeId
        {
            get
            {
                return this._KtypeId;
            }
            set
            {
                if ((this._KtypeId != value))
                {
                    this._KtypeId = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) gives 14 integer digits and 10 fractional digits, the same shape used by
        /// NQty, UnitRate and MUnitRate.
        /// </summary>
        [Column(Storage="_Qty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                // Lifted comparison: null against null is equal and assigns nothing, while 3
                // against null differs and sets the field to null.
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }

        [Column(Storage="_OutFactoryDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
            set
            {
                if ((this._OutFactoryDate != value))
                {
                    this._OutFactoryDate = value;
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL maps to a non-nullable bool, so the column can only be 0 or 1.
        /// </summary>
        [Column(Storage="_Audited", DbType="Bit NOT NULL")]
        public bool Audited
        {
            get
            {
                return this._Audited;
            }
            set
            {
                if ((this._Audited != value))
                {
                    this._Audited = value;
                }
            }
        }

        [Column(Storage="_GoodsNumber", DbType="VarChar(100)")]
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

        /// <summary>
        /// ProduceDate and ValidDate are VarChar(50) text here too, so query comparisons on them
        /// are string comparisons, not date comparisons.
        /// </summary>
        [Column(Storage="_ProduceDate", DbType="VarChar(50)")]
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

        [Column(Storage="_ValidDate", DbType="VarChar(50)")]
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

        [Column(Storage="_GoodsOrder", DbType="Int")]
        public System.Nullable<int> GoodsOrder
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

        /// <summary>
        /// A plain nullable Int column with no IsDbGenerated, so whatever value the caller assigns,
        /// including null, is what gets written.
        /// </summary>
        [Column(Storage="_ID", DbType="Int")]
        public System.Nullable<int> ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        [Column(Storage="_DTypeID", DbType="VarChar(50)")]
        public string DTypeID
        {
            get
            {
                return this._DTypeID;
            }
            set
            {
                if ((this._DTypeID != value))
                {
                    this._DTypeID = value;
                }
            }
        }

        [Column(Storage="_STypeID", DbType="VarChar(50)")]
        public string STypeID
        {
            get
            {
                return this._STypeID;
            }
            set
            {
                if ((this._STypeID != value))
                {
                    this._STypeID = value;
                }
            }
        }

        [Column(Storage="_PostTime", DbType="DateTime")]
        public System.Nullable<System.DateTime> PostTime
        {
            get
            {
                return this._PostTime;
            }
            set
            {
                if ((this._PostTime != value))
                {
                    this._PostTime = value;
                }
            }
        }

        /// <summary>
        /// IsDbGenerated leaves SortID out of INSERT statements because the IDENTITY column assigns
        /// it. AutoSync.Always copies the database value back into _SortID after each insert or
        /// update.
        /// </summary>
        [Column(Storage="_SortID", AutoSync=AutoSync.Always, DbType="BigInt NOT NULL IDENTITY", IsDbGenerated=true)]
        public long SortID
        {
            get
            {
                return this._SortID;
            }
            set
            {
                // A value assigned here lives only in memory until AutoSync overwrites it with the
                // database's value.
                if ((this._SortID != value))
                {
                    this._SortID = value;
                }
            }
        }

        [Column(Storage="_CargoID", DbType="Int")]
        public System.Nullable<int> CargoID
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
        /// Int NOT NULL, so ItemID starts at 0 and is written as 0 when no caller sets it.
        /// </summary>
        [Column(Storage="_ItemID", DbType="Int NOT NULL")]
        public int ItemID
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
        /// Bit NOT NULL makes IsCombined a plain bool, with only two states here, compared with
        /// three in FactDepotAllot.
        /// </summary>
        [Column(Storage="_IsCombined", DbType="Bit NOT NULL")]
        public bool IsCombined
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

        [Column(Storage="_NQty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> NQty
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

        [Column(Storage="_UnitRate", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> UnitRate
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

        /// <summary>
        /// DbType declares VarChar(225), so a string held by this property can be longer than the
        /// column allows.
        /// </summary>
        [Column(Storage="_Comment", DbType="VarChar(225)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                if ((this._Comment != value))
                {
                    this._Comment = value;
                }
            }
        }

        /// <summary>
        /// MUnitID and MUnitRate are independent nullable columns. Setting one leaves the other
        /// untouched.
        /// </summary>
        [Column(Storage="_MUnitID", DbType="Int")]
        public System.Nullable<int> MUnitID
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

        [Column(Storage="_MUnitRate", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> MUnitRate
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

        /// <summary>
        /// UnitID is the last mapped column. Its setter, like all the others, assigns only when the
        /// new nullable int differs from the current one.
        /// </summary>
        [Column(Storage="_UnitID", DbType="Int")]
        public System.Nullable<int> UnitID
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
	}
}
