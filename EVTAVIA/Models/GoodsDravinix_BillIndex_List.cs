/*
 * Maps one row of the table named on the class to a LINQ to SQL entity. Each private field holds
 * one column value, and the public property beside it exposes that value, with an attribute giving
 * the SQL type and nullability. A DataContext fills the backing fields directly when it loads a
 * row, while application code reads and writes through the properties. Every setter stores the new
 * value only when it differs from the current one and raises no notification. Num is produced by
 * the database, and every other column except BillNumberID accepts null.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    /// <summary>
    /// LINQ to SQL entity for one row of dbo.GoodsDravinix_BillIndex_List. Only members carrying a
    /// Column attribute are read or written; a new property without one is ignored by the mapper,
    /// and the Storage name in each attribute must match its backing field exactly or mapping fails
    /// at runtime.
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_BillIndex_List")]
    public class GoodsDravinix_BillIndex_List {

        /// <summary>
        /// Leaves every field at its default. Strings and nullable numbers start as null, and Num
        /// starts at 0 until the database assigns the identity value on insert.
        /// </summary>
        public GoodsDravinix_BillIndex_List()
        {
        }

        /// <summary>
        /// Backing field for the identity column. Through the Storage mapping, LINQ to SQL writes
        /// it directly, without going through the Num setter, both when it reads a row and when it
        /// copies back the value the database generated.
        /// </summary>
        private int _Num;

        /// <summary>
        /// Holds the only text column declared NOT NULL. It is still null right after construction,
        /// so it has to be given a value before the object is inserted, or the database refuses the
        /// row.
        /// </summary>
        private string _BillNumberID;

        /// <summary>
        /// A nullable int, so a missing value stays null and is kept apart from 0. It maps to SQL
        /// NULL rather than to any number.
        /// </summary>
        private System.Nullable<int> _DetailRowID;

        private string _SourceID;

        private string _SourceRow;

        /// <summary>
        /// The trailing underscore belongs to the name. The Storage string on the property repeats
        /// it exactly, so a rename has to change the field and the attribute together.
        /// </summary>
        private string _STypeID_;

        /// <summary>
        /// Declared as a full Int column, not a bit, so any integer or null can be stored. Nothing
        /// in this class limits it to particular values.
        /// </summary>
        private System.Nullable<int> _IsPayType;

        private System.Nullable<int> _DetailType;

        private string _ATypeID_;

        private string _KTypeID_;

        private string _KTypeName;

        private string _KTypeID2_;

        private string _KRec_;

        private string _PRec_;

        private string _BarCode;

        private string _PTypeID_;

        private string _PTypeUserCode;

        private string _PTypeName;

        private string _UnitNum;

        private string _UnitName;

        /// <summary>
        /// Decimal(28,4) allows up to 24 digits before the point and four after it. The .NET
        /// decimal held here can carry more fractional digits than the column keeps.
        /// </summary>
        private System.Nullable<decimal> _UnitRate;

        private System.Nullable<decimal> _Unit2Rate;

        private System.Nullable<decimal> _OldQty;

        private System.Nullable<decimal> _OldQtyRate;

        private System.Nullable<decimal> _UnitQty;

        private System.Nullable<decimal> _PDAPrice;

        private System.Nullable<decimal> _PDADiscount;

        private System.Nullable<decimal> _PDADstPrice;

        private System.Nullable<decimal> _UnitPrice;

        /// <summary>
        /// Kept as text rather than as a DateTime, so no parsing or validation happens here.
        /// Sorting or comparing these values in a query works character by character, not by
        /// calendar order.
        /// </summary>
        private string _InOutFactoryDate;

        private string _CargoID;

        private string _CargoName;

        private string _GoodsNumber;

        private string _ProduceDate;

        private string _ValidDate;

        private string _ItemID;

        /// <summary>
        /// Sized at the largest non-MAX varchar length. It is the widest text column in this
        /// entity.
        /// </summary>
        private string _Serial;

        private System.Nullable<decimal> _CostPrice;

        private string _ColorID;

        private string _ColorName;

        private string _SizeID;

        private string _SizeName;

        private string _OrderCode;

        private string _OrderDlyID;

        private string _OrderBakID;

        private System.Nullable<decimal> _CostInPrice;

        private System.Nullable<decimal> _StockQty;

        private System.Nullable<decimal> _RetailPrice;

        private System.Nullable<decimal> _Discount;

        private System.Nullable<decimal> _BillQty;

        private System.Nullable<decimal> _BillPrice;

        private System.Nullable<decimal> _BillDstPrice;

        private System.Nullable<decimal> _BillSumQty;

        private System.Nullable<decimal> _BillSumTotal;

        private System.Nullable<decimal> _Total;

        private System.Nullable<decimal> _DistTotal;

        private System.Nullable<decimal> _TaxRate;

        private System.Nullable<decimal> _Tax;

        private System.Nullable<decimal> _TaxTotal;

        /// <summary>
        /// Decimal(5,0) holds whole numbers of at most five digits. It is the only decimal column
        /// here with no fractional places.
        /// </summary>
        private System.Nullable<decimal> _Sameness;

        private string _Comment;

        private string _PriceTrack;

        private string _DlyOrder;

        /// <summary>
        /// First of five free-text columns with the same VarChar(300) shape. Nothing in this class
        /// gives any of them a meaning or treats them differently.
        /// </summary>
        private string _Feld1;

        private string _Feld2;

        private string _Feld3;

        private string _Feld4;

        private string _Feld5;
        /// <summary>
        /// IsDbGenerated keeps Num out of the INSERT column list, so a value set in code is not
        /// sent when the row is added. AutoSync.Always makes the context read the column back after
        /// each insert and update. For example, a new object holds 0 until SubmitChanges, and after
        /// that it holds the identity value the database chose.
        /// </summary>
        [Column(Storage="_Num", AutoSync= System.Data.Linq.Mapping.AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
        public int Num
        {
            get
            {
                return this._Num;
            }
            set
            {
                // The class implements no change-notification interface. LINQ to SQL therefore
                // detects edits by comparing against the values it captured when the row was
                // loaded, and this guard only skips a redundant store.
                if ((this._Num != value))
                {
                    this._Num = value;
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false together with NOT NULL marks this as a required value. VarChar is
        /// non-Unicode and holds at most 100 characters, and this class checks neither the length
        /// nor the character set.
        /// </summary>
        [Column(Storage="_BillNumberID", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
        public string BillNumberID
        {
            get
            {
                return this._BillNumberID;
            }
            set
            {
                // String inequality is ordinal and case-sensitive. Replacing "ab" with "AB" stores
                // the new text, and replacing null with an empty string also stores, because null
                // and "" are not equal.
                if ((this._BillNumberID != value))
                {
                    this._BillNumberID = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable&lt;int&gt; uses lifted comparison. Going from null to 0 counts as a change and
        /// assigns, while going from null to null compares equal and is skipped.
        /// </summary>
        [Column(Storage="_DetailRowID", DbType="Int")]
        public System.Nullable<int> DetailRowID
        {
            get
            {
                // Returns the stored field as it is, with no computation or default. On an object
                // that was neither loaded nor assigned, this yields null.
                return this._DetailRowID;
            }
            set
            {
                if ((this._DetailRowID != value))
                {
                    this._DetailRowID = value;
                }
            }
        }
        
        [Column(Storage="_SourceID", DbType="VarChar(50)")]
        public string SourceID
        {
            get
            {
                return this._SourceID;
            }
            set
            {
                if ((this._SourceID != value))
                {
                    this._SourceID = value;
                }
            }
        }
        
        [Column(Storage="_SourceRow", DbType="VarChar(50)")]
        public string SourceRow
        {
            get
            {
                return this._SourceRow;
            }
            set
            {
                if ((this._SourceRow != value))
                {
                    this._SourceRow = value;
                }
            }
        }
        
        [Column(Storage="_STypeID_", DbType="VarChar(100)")]
        public string STypeID_
        {
            get
            {
                return this._STypeID_;
            }
            set
            {
                if ((this._STypeID_ != value))
                {
                    this._STypeID_ = value;
                }
            }
        }
        
        /// <summary>
        /// Comparing two nullable ints: 1 against 1 skips the store, and 1 against null assigns
        /// null.
        /// </summary>
        [Column(Storage="_IsPayType", DbType="Int")]
        public System.Nullable<int> IsPayType
        {
            get
            {
                return this._IsPayType;
            }
            set
            {
                if ((this._IsPayType != value))
                {
                    this._IsPayType = value;
                }
            }
        }
        
        [Column(Storage="_DetailType", DbType="Int")]
        public System.Nullable<int> DetailType
        {
            get
            {
                return this._DetailType;
            }
            set
            {
                if ((this._DetailType != value))
                {
                    this._DetailType = value;
                }
            }
        }
        
        [Column(Storage="_ATypeID_", DbType="VarChar(100)")]
        public string ATypeID_
        {
            get
            {
                return this._ATypeID_;
            }
            set
            {
                if ((this._ATypeID_ != value))
                {
                    this._ATypeID_ = value;
                }
            }
        }
        
        [Column(Storage="_KTypeID_", DbType="VarChar(100)")]
        public string KTypeID_
        {
            get
            {
                return this._KTypeID_;
            }
            set
            {
                if ((this._KTypeID_ != value))
                {
                    this._KTypeID_ = value;
                }
            }
        }
        
        /// <summary>
        /// Name columns such as this one allow 300 characters, while most of the ID columns beside
        /// them allow 100.
        /// </summary>
        [Column(Storage="_KTypeName", DbType="VarChar(300)")]
        public string KTypeName
        {
            get
            {
                return this._KTypeName;
            }
            set
            {
                if ((this._KTypeName != value))
                {
                    this._KTypeName = value;
                }
            }
        }
        
        [Column(Storage="_KTypeID2_", DbType="VarChar(100)")]
        public string KTypeID2_
        {
            get
            {
                return this._KTypeID2_;
            }
            set
            {
                if ((this._KTypeID2_ != value))
                {
                    this._KTypeID2_ = value;
                }
            }
        }
        
        [Column(Storage="_KRec_", DbType="VarChar(100)")]
        public string KRec_
        {
            get
            {
                return this._KRec_;
            }
            set
            {
                if ((this._KRec_ != value))
                {
                    this._KRec_ = value;
                }
            }
        }
        
        [Column(Storage="_PRec_", DbType="VarChar(100)")]
        public string PRec_
        {
            get
            {
                return this._PRec_;
            }
            set
            {
                if ((this._PRec_ != value))
                {
                    this._PRec_ = value;
                }
            }
        }
        
        /// <summary>
        /// Stored as text, so leading zeros are kept. A code such as "0012" reads back unchanged
        /// instead of becoming the number 12.
        /// </summary>
        [Column(Storage="_BarCode", DbType="VarChar(100)")]
        public string BarCode
        {
            get
            {
                return this._BarCode;
            }
            set
            {
                if ((this._BarCode != value))
                {
                    this._BarCode = value;
                }
            }
        }
        
        [Column(Storage="_PTypeID_", DbType="VarChar(100)")]
        public string PTypeID_
        {
            get
            {
                return this._PTypeID_;
            }
            set
            {
                if ((this._PTypeID_ != value))
                {
                    this._PTypeID_ = value;
                }
            }
        }
        
        [Column(Storage="_PTypeUserCode", DbType="VarChar(100)")]
        public string PTypeUserCode
        {
            get
            {
                return this._PTypeUserCode;
            }
            set
            {
                if ((this._PTypeUserCode != value))
                {
                    this._PTypeUserCode = value;
                }
            }
        }
        
        [Column(Storage="_PTypeName", DbType="VarChar(300)")]
        public string PTypeName
        {
            get
            {
                return this._PTypeName;
            }
            set
            {
                if ((this._PTypeName != value))
                {
                    this._PTypeName = value;
                }
            }
        }
        
        [Column(Storage="_UnitNum", DbType="VarChar(100)")]
        public string UnitNum
        {
            get
            {
                return this._UnitNum;
            }
            set
            {
                if ((this._UnitNum != value))
                {
                    this._UnitNum = value;
                }
            }
        }
        
        [Column(Storage="_UnitName", DbType="VarChar(100)")]
        public string UnitName
        {
            get
            {
                return this._UnitName;
            }
            set
            {
                if ((this._UnitName != value))
                {
                    this._UnitName = value;
                }
            }
        }
        
        /// <summary>
        /// The column keeps four decimal places. A value such as 1.23456 comes back from the
        /// database with only four places after a save and reload, so the value read can differ
        /// from the value written.
        /// </summary>
        [Column(Storage="_UnitRate", DbType="Decimal(28,4)")]
        public System.Nullable<decimal> UnitRate
        {
            get
            {
                return this._UnitRate;
            }
            set
            {
                // Decimal equality compares numeric value, not scale. If 2.5 is stored and 2.50 is
                // assigned, the two compare equal and the old 2.5 representation is kept.
                if ((this._UnitRate != value))
                {
                    this._UnitRate = value;
                }
            }
        }
        
        [Column(Storage="_Unit2Rate", DbType="Decimal(28,4)")]
        public System.Nullable<decimal> Unit2Rate
        {
            get
            {
                return this._Unit2Rate;
            }
            set
            {
                if ((this._Unit2Rate != value))
                {
                    this._Unit2Rate = value;
                }
            }
        }
        
        /// <summary>
        /// Quantity columns such as this one keep two decimal places. A value such as 3.456 does
        /// not survive a save and reload with all three places.
        /// </summary>
        [Column(Storage="_OldQty", DbType="Decimal(28,2)")]
        public System.Nullable<decimal> OldQty
        {
            get
            {
                return this._OldQty;
            }
            set
            {
                if ((this._OldQty != value))
                {
                    this._OldQty = value;
                }
            }
        }
        
        [Column(Storage="_OldQtyRate", DbType="Decimal(28,2)")]
        public System.Nullable<decimal> OldQtyRate
        {
            get
            {
                return this._OldQtyRate;
            }
            set
            {
                if ((this._OldQtyRate != value))
                {
                    this._OldQtyRate = value;
                }
            }
        }
        
        [Column(Storage="_UnitQty", DbType="Decimal(28,2)")]
        public System.Nullable<decimal> UnitQty
        {
            get
            {
                return this._UnitQty;
            }
            set
            {
                if ((this._UnitQty != value))
                {
                    this._UnitQty = value;
                }
            }
        }
        
        /// <summary>
        /// Price columns in this class use Decimal(28,6), which keeps six fractional digits, more
        /// than the quantity columns keep.
        /// </summary>
        [Column(Storage="_PDAPrice", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> PDAPrice
        {
            get
            {
                return this._PDAPrice;
            }
            set
            {
                if ((this._PDAPrice != value))
                {
                    this._PDAPrice = value;
                }
            }
        }
        
        /// <summary>
        /// This discount keeps two decimal places, but the Discount column keeps four. Copying
        /// 0.1234 from Discount into this property and saving it loses the last two digits.
        /// </summary>
        [Column(Storage="_PDADiscount", DbType="Decimal(28,2)")]
        public System.Nullable<decimal> PDADiscount
        {
            get
            {
                return this._PDADiscount;
            }
            set
            {
                if ((this._PDADiscount != value))
                {
                    this._PDADiscount = value;
                }
            }
        }
        
        [Column(Storage="_PDADstPrice", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> PDADstPrice
        {
            get
            {
                return this._PDADstPrice;
            }
            set
            {
                if ((this._PDADstPrice != value))
                {
                    this._PDADstPrice = value;
                }
            }
        }
        
        [Column(Storage="_UnitPrice", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> UnitPrice
        {
            get
            {
                return this._UnitPrice;
            }
            set
            {
                if ((this._UnitPrice != value))
                {
                    this._UnitPrice = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar stores Unicode text. Like the other date-like columns, it is a plain string, so
        /// any format the caller writes is accepted as it is.
        /// </summary>
        [Column(Storage="_InOutFactoryDate", DbType="NVarChar(120)")]
        public string InOutFactoryDate
        {
            get
            {
                return this._InOutFactoryDate;
            }
            set
            {
                if ((this._InOutFactoryDate != value))
                {
                    this._InOutFactoryDate = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar(100) is non-Unicode. Characters outside the database code page may not survive a
        /// round trip, unlike in the NVarChar columns of this class.
        /// </summary>
        [Column(Storage="_CargoID", DbType="VarChar(100)")]
        public string CargoID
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
        
        [Column(Storage="_CargoName", DbType="VarChar(100)")]
        public string CargoName
        {
            get
            {
                return this._CargoName;
            }
            set
            {
                if ((this._CargoName != value))
                {
                    this._CargoName = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(120) accepts Unicode, which differs from the VarChar ID columns nearby. Text
        /// moved from here into one of those columns may lose characters.
        /// </summary>
        [Column(Storage="_GoodsNumber", DbType="NVarChar(120)")]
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
        
        [Column(Storage="_ProduceDate", DbType="NVarChar(120)")]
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
        
        [Column(Storage="_ValidDate", DbType="NVarChar(120)")]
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
        
        [Column(Storage="_ItemID", DbType="NVarChar(120)")]
        public string ItemID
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
        /// Up to 8000 non-Unicode characters. Nothing here splits the content or checks its length
        /// before it is written.
        /// </summary>
        [Column(Storage="_Serial", DbType="VarChar(8000)")]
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
        
        /// <summary>
        /// Six-place decimal. Null here means no cost was recorded, which is kept apart from a cost
        /// of zero.
        /// </summary>
        [Column(Storage="_CostPrice", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> CostPrice
        {
            get
            {
                return this._CostPrice;
            }
            set
            {
                if ((this._CostPrice != value))
                {
                    this._CostPrice = value;
                }
            }
        }
        
        /// <summary>
        /// The color and size columns are NVarChar, so they take Unicode text. The order and cargo
        /// ID columns are VarChar.
        /// </summary>
        [Column(Storage="_ColorID", DbType="NVarChar(100)")]
        public string ColorID
        {
            get
            {
                return this._ColorID;
            }
            set
            {
                if ((this._ColorID != value))
                {
                    this._ColorID = value;
                }
            }
        }
        
        [Column(Storage="_ColorName", DbType="NVarChar(100)")]
        public string ColorName
        {
            get
            {
                return this._ColorName;
            }
            set
            {
                if ((this._ColorName != value))
                {
                    this._ColorName = value;
                }
            }
        }
        
        [Column(Storage="_SizeID", DbType="NVarChar(100)")]
        public string SizeID
        {
            get
            {
                return this._SizeID;
            }
            set
            {
                if ((this._SizeID != value))
                {
                    this._SizeID = value;
                }
            }
        }
        
        [Column(Storage="_SizeName", DbType="NVarChar(100)")]
        public string SizeName
        {
            get
            {
                return this._SizeName;
            }
            set
            {
                if ((this._SizeName != value))
                {
                    this._SizeName = value;
                }
            }
        }
        
        [Column(Storage="_OrderCode", DbType="VarChar(100)")]
        public string OrderCode
        {
            get
            {
                return this._OrderCode;
            }
            set
            {
                if ((this._OrderCode != value))
                {
                    this._OrderCode = value;
                }
            }
        }
        
        /// <summary>
        /// OrderDlyID is VarChar(100) while DlyOrder is NVarChar(100). The two similar-looking
        /// columns differ in character set.
        /// </summary>
        [Column(Storage="_OrderDlyID", DbType="VarChar(100)")]
        public string OrderDlyID
        {
            get
            {
                return this._OrderDlyID;
            }
            set
            {
                if ((this._OrderDlyID != value))
                {
                    this._OrderDlyID = value;
                }
            }
        }
        
        [Column(Storage="_OrderBakID", DbType="VarChar(100)")]
        public string OrderBakID
        {
            get
            {
                return this._OrderBakID;
            }
            set
            {
                if ((this._OrderBakID != value))
                {
                    this._OrderBakID = value;
                }
            }
        }
        
        /// <summary>
        /// Six-place decimal. Like the other prices, it is not derived from any other property of
        /// this class.
        /// </summary>
        [Column(Storage="_CostInPrice", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> CostInPrice
        {
            get
            {
                return this._CostInPrice;
            }
            set
            {
                if ((this._CostInPrice != value))
                {
                    this._CostInPrice = value;
                }
            }
        }
        
        [Column(Storage="_StockQty", DbType="Decimal(28,2)")]
        public System.Nullable<decimal> StockQty
        {
            get
            {
                return this._StockQty;
            }
            set
            {
                if ((this._StockQty != value))
                {
                    this._StockQty = value;
                }
            }
        }
        
        [Column(Storage="_RetailPrice", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> RetailPrice
        {
            get
            {
                return this._RetailPrice;
            }
            set
            {
                if ((this._RetailPrice != value))
                {
                    this._RetailPrice = value;
                }
            }
        }
        
        [Column(Storage="_Discount", DbType="Decimal(28,4)")]
        public System.Nullable<decimal> Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                if ((this._Discount != value))
                {
                    this._Discount = value;
                }
            }
        }
        
        /// <summary>
        /// Keeps four decimal places, while BillSumQty keeps two. A value such as 1.2345 written to
        /// BillSumQty loses its last two digits.
        /// </summary>
        [Column(Storage="_BillQty", DbType="Decimal(28,4)")]
        public System.Nullable<decimal> BillQty
        {
            get
            {
                return this._BillQty;
            }
            set
            {
                if ((this._BillQty != value))
                {
                    this._BillQty = value;
                }
            }
        }
        
        [Column(Storage="_BillPrice", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> BillPrice
        {
            get
            {
                return this._BillPrice;
            }
            set
            {
                if ((this._BillPrice != value))
                {
                    this._BillPrice = value;
                }
            }
        }
        
        [Column(Storage="_BillDstPrice", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> BillDstPrice
        {
            get
            {
                return this._BillDstPrice;
            }
            set
            {
                if ((this._BillDstPrice != value))
                {
                    this._BillDstPrice = value;
                }
            }
        }
        
        [Column(Storage="_BillSumQty", DbType="Decimal(28,2)")]
        public System.Nullable<decimal> BillSumQty
        {
            get
            {
                return this._BillSumQty;
            }
            set
            {
                if ((this._BillSumQty != value))
                {
                    this._BillSumQty = value;
                }
            }
        }
        
        /// <summary>
        /// Six-place decimal like BillPrice. No code here ties it to BillSumQty or to any price.
        /// </summary>
        [Column(Storage="_BillSumTotal", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> BillSumTotal
        {
            get
            {
                return this._BillSumTotal;
            }
            set
            {
                if ((this._BillSumTotal != value))
                {
                    this._BillSumTotal = value;
                }
            }
        }
        
        /// <summary>
        /// Nothing in this class computes Total, DistTotal, Tax or TaxTotal from quantities, prices
        /// or rates. Whatever fills the row has to keep them consistent.
        /// </summary>
        [Column(Storage="_Total", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                if ((this._Total != value))
                {
                    this._Total = value;
                }
            }
        }
        
        [Column(Storage="_DistTotal", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> DistTotal
        {
            get
            {
                return this._DistTotal;
            }
            set
            {
                if ((this._DistTotal != value))
                {
                    this._DistTotal = value;
                }
            }
        }
        
        /// <summary>
        /// Stored exactly as given, with six decimal places. This class applies no scaling, so the
        /// same convention for the rate must be used everywhere it is written.
        /// </summary>
        [Column(Storage="_TaxRate", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> TaxRate
        {
            get
            {
                return this._TaxRate;
            }
            set
            {
                if ((this._TaxRate != value))
                {
                    this._TaxRate = value;
                }
            }
        }
        
        [Column(Storage="_Tax", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> Tax
        {
            get
            {
                return this._Tax;
            }
            set
            {
                if ((this._Tax != value))
                {
                    this._Tax = value;
                }
            }
        }
        
        [Column(Storage="_TaxTotal", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> TaxTotal
        {
            get
            {
                return this._TaxTotal;
            }
            set
            {
                if ((this._TaxTotal != value))
                {
                    this._TaxTotal = value;
                }
            }
        }
        
        /// <summary>
        /// Holds at most five digits and no fraction. 99999 fits, while 100000 does not, and a
        /// fractional value such as 2.5 cannot be stored as it is. Nothing here checks the range
        /// before the row is written.
        /// </summary>
        [Column(Storage="_Sameness", DbType="Decimal(5,0)")]
        public System.Nullable<decimal> Sameness
        {
            get
            {
                return this._Sameness;
            }
            set
            {
                // Lifted comparison on Nullable<decimal>: null against 0 assigns, and 5 against
                // 5.0 compares equal and skips the store.
                if ((this._Sameness != value))
                {
                    this._Sameness = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar(300) free text with no length check in this class.
        /// </summary>
        [Column(Storage="_Comment", DbType="VarChar(300)")]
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
        /// NVarChar(2) allows at most two characters, so a three-character value such as "abc" does
        /// not fit the column.
        /// </summary>
        [Column(Storage="_PriceTrack", DbType="NVarChar(2)")]
        public string PriceTrack
        {
            get
            {
                return this._PriceTrack;
            }
            set
            {
                if ((this._PriceTrack != value))
                {
                    this._PriceTrack = value;
                }
            }
        }
        
        /// <summary>
        /// Unicode text up to 100 characters. Nothing here links it to OrderCode, OrderDlyID or
        /// OrderBakID.
        /// </summary>
        [Column(Storage="_DlyOrder", DbType="NVarChar(100)")]
        public string DlyOrder
        {
            get
            {
                return this._DlyOrder;
            }
            set
            {
                if ((this._DlyOrder != value))
                {
                    this._DlyOrder = value;
                }
            }
        }
        
        /// <summary>
        /// Feld1 through Feld5 share one VarChar(300) pattern. A new column of this kind needs its
        /// own field, a matching Storage name and a Column attribute.
        /// </summary>
        [Column(Storage="_Feld1", DbType="VarChar(300)")]
        public string Feld1
        {
            get
            {
                return this._Feld1;
            }
            set
            {
                if ((this._Feld1 != value))
                {
                    this._Feld1 = value;
                }
            }
        }
        
        [Column(Storage="_Feld2", DbType="VarChar(300)")]
        public string Feld2
        {
            get
            {
                return this._Feld2;
            }
            set
            {
                if ((this._Feld2 != value))
                {
                    this._Feld2 = value;
                }
            }
        }
        
        [Column(Storage="_Feld3", DbType="VarChar(300)")]
        public string Feld3
        {
            get
            {
                return this._Feld3;
            }
            set
            {
                if ((this._Feld3 != value))
                {
                    this._Feld3 = value;
                }
            }
        }
        
        [Column(Storage="_Feld4", DbType="VarChar(300)")]
        public string Feld4
        {
            get
            {
                return this._Feld4;
            }
            set
            {
                if ((this._Feld4 != value))
                {
                    this._Feld4 = value;
                }
            }
        }
        
        /// <summary>
        /// Last mapped column. The setter follows the same compare-then-store pattern as every
        /// other property, and it sends no notification.
        /// </summary>
        [Column(Storage="_Feld5", DbType="VarChar(300)")]
        public string Feld5
        {
            get
            {
                return this._Feld5;
            }
            set
            {
                if ((this._Feld5 != value))
                {
                    this._Feld5 = value;
                }
            }
        }

    }
}
