/*
 * Maps rows of the dbo.PT_Combin_SaleBillDetail table onto a plain LINQ to SQL entity. Each public
 * property is tied by a ColumnAttribute to a column of the same name and to the private field
 * named in its Storage argument. A DataContext fills those fields directly when it materializes a
 * row and reads them when it builds SQL. The property setters only copy a value into the field
 * when it differs from the current one. The class enforces none of the ranges, lengths or
 * nullability in the DbType strings, so values outside them are only rejected or altered once they
 * reach the database.
 */
namespace EVTAVIA.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    /// <summary>
    /// The TableAttribute binds the class to dbo.PT_Combin_SaleBillDetail, so queries over
    /// DataContext.GetTable&lt;PT_Combin_SaleBillDetail&gt;() address that table. The schema prefix
    /// is part of the mapped name. The class implements no change-notification interface, so a
    /// tracking DataContext keeps a copy of each loaded row's original values and compares them
    /// when SubmitChanges runs.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PT_Combin_SaleBillDetail")]
    public class PT_Combin_SaleBillDetail
    {
        
        /// <summary>
        /// Every private field below is the target of a Storage argument. LINQ to SQL writes query
        /// results into these fields directly, bypassing the setters, so setter code never runs
        /// while rows load. Renaming a field without changing the matching Storage string breaks
        /// the mapping at run time.
        /// </summary>
        private decimal _BillNumberId;
        
        private string _PtypeId;
        
        private decimal _Qty;
        
        private decimal? _SalePrice;
        
        private decimal? _discount;
        
        private decimal? _DiscountPrice;
        
        private decimal? _costprice;
        
        private string _jobnumber;
        
        private decimal? _goodsno;
        
        private decimal? _total;
        
        private System.Nullable<System.DateTime> _OutFactoryDate;
        
        private decimal? _TaxPrice;
        
        private decimal? _TaxTotal;
        
        private string _comment;
        
        private int? _OrderID;
        
        private int? _TeamNo;
        
        private int _ID;
        
        private int? _TeamNO1;
        
        private int _IsUnit2;
        
        private string _Serial;
        
        private decimal? _InputCostPrice;
        
        private int? _GoodsOrder;
        
        private decimal? _BackQty;
        
        private string _GoodsNumber;
        
        private string _ProduceDate;
        
        private string _ValidDate;
        
        private string _GoodsBTypeID;
        
        private decimal? _GoodsCostPrice;
        
        private decimal? _GoodsCostTotal;
        
        private int? _HandZeroCost;
        
        private decimal? _CompleteQTY;
        
        private decimal? _SaleTotal;
        
        private decimal? _Tax;
        
        private string _KTypeID;
        
        private string _Stypeid;
        
        private decimal _ShareFee;
        
        private decimal? _TaxMoney;
        
        private decimal? _NSalePrice;
        
        private decimal? _NSaleTotal;
        
        private decimal? _NDiscountPrice;
        
        private decimal? _NTotal;
        
        private decimal? _NTaxPrice;
        
        private decimal? _NTaxTotal;
        
        private decimal? _NTaxMoney;
        
        private int? _UnitID;
        
        private int? _NUnitID;
        
        private decimal? _NQty;
        
        private decimal? _UnitRate;
        
        private string _NUnitMsg;
        
        private int? _MUnitID;
        
        private decimal? _MQty;
        
        private decimal? _MUnitRate;
        
        private string _MUnitMsg;
        
        private decimal? _MSalePrice;
        
        private decimal? _MDiscountPrice;
        
        private decimal? _MTaxPrice;
        
        private decimal? _CurMSalePrice;
        
        private decimal? _CurMDiscountPrice;
        
        private decimal? _CurMTaxPrice;
        
        private int? _CargoID;
        
        private long? _ItemID;
        
        private int? _IsCombined;
        
        private string _entryCode;
        
        private decimal? _InvoiceQty;
        
        private decimal? _InvoiceMoney;
        
        private decimal? _NInvoiceMoney;
        
        private int _IsGift;
        
        private int _BeforePromoID;
        
        private decimal _ReferPrice;
        
        private int _PriceStyle;
        
        private string _PriceSource;
        
        private int _PromoType;
        
        private decimal? _CompleteTotal;
        
        private decimal? _NCompleteTotal;
        
        private decimal _LendBillID;
        
        private decimal _LendBillNumberID;
        
        private int? _ShowOrder;
        
        private int? _DiyID;
        
        private string _pindexid;
        
        private string _combinationptypeid;
        
        private decimal? _SendedQty;
        
        private decimal? _PickedQty;
        
        private decimal? _ClearQty;
        
        private decimal? _OutFactQty;
        
        /// <summary>
        /// The constructor assigns nothing, so a new instance carries CLR defaults: 0 for every
        /// non-nullable decimal and int, and null for every string and nullable member. Inserting
        /// an untouched instance therefore sends 0 for BillNumberId, Qty, ShareFee and IsGift, and
        /// NULL for SalePrice or comment.
        /// </summary>
        public PT_Combin_SaleBillDetail()
        {
        }
        
        /// <summary>
        /// Decimal(10,0) holds whole numbers of up to ten digits, so 9,999,999,999 is the largest
        /// value. The C# decimal can carry a fraction such as 12.7 that this column cannot keep.
        /// Because the column is NOT NULL, the property is a plain decimal and never holds null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                // Decimal equality ignores scale, so 5m and 5.0m compare equal and the field keeps
                // whichever representation it already had. The database cannot see this
                // difference, but ToString output can, for example "5" versus "5.0".
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }
        
        /// <summary>
        /// No Name argument is given, so the column name is the property name verbatim. Renaming
        /// PtypeId therefore changes the SQL column it refers to. VarChar is non-Unicode and
        /// limited to 50 here, so longer text does not fit. Characters outside the column's code
        /// page may not survive a round trip.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeId", DbType="VarChar(50)")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                // String != compares contents ordinally, so "A" and "a" differ and the new value
                // is stored. Null and "" also differ: assigning "" over null stores an empty
                // string, which reaches the database as '' rather than NULL.
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(24,10) keeps ten digits after the point and fourteen before it, so the largest
        /// magnitude is 99,999,999,999,999.9999999999. A quantity of 2.5 is read back with the
        /// column's scale, as 2.5000000000, and digits past the tenth decimal place are not kept.
        /// This column is NOT NULL, so Qty starts at 0, not null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10) NOT NULL")]
        public decimal Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(24,10) columns without NOT NULL, like this one, map to decimal?, so a missing
        /// value stays null instead of turning into 0. C# arithmetic on a null operand yields null:
        /// 3m * SalePrice is null while SalePrice is null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice", DbType="Decimal(24,10)")]
        public decimal? SalePrice
        {
            get
            {
                return this._SalePrice;
            }
            set
            {
                // The lifted != is true when exactly one side is null. Changing null to 0, or 0 to
                // null, assigns the new value, while writing null over null leaves the field
                // untouched.
                if ((this._SalePrice != value))
                {
                    this._SalePrice = value;
                }
            }
        }
        
        /// <summary>
        /// The property name, lower case included, is used as the column name. The class stores
        /// discount on its own and never relates it to SalePrice or DiscountPrice.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discount", DbType="Decimal(24,10)")]
        public decimal? discount
        {
            get
            {
                return this._discount;
            }
            set
            {
                if ((this._discount != value))
                {
                    this._discount = value;
                }
            }
        }
        
        /// <summary>
        /// DiscountPrice is never derived here. Changing SalePrice or discount leaves it at its
        /// previous value unless the caller sets it as well.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPrice", DbType="Decimal(24,10)")]
        public decimal? DiscountPrice
        {
            get
            {
                return this._DiscountPrice;
            }
            set
            {
                if ((this._DiscountPrice != value))
                {
                    this._DiscountPrice = value;
                }
            }
        }
        
        /// <summary>
        /// Like discount, costprice is mapped by its exact lower-case name. It is a separate column
        /// from InputCostPrice and GoodsCostPrice, and nothing in the class copies one into
        /// another.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_costprice", DbType="Decimal(24,10)")]
        public decimal? costprice
        {
            get
            {
                return this._costprice;
            }
            set
            {
                if ((this._costprice != value))
                {
                    this._costprice = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar(20) is the narrowest string column in the mapping, so text over twenty
        /// characters does not fit here even if it fits the 50-wide columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jobnumber", DbType="VarChar(20)")]
        public string jobnumber
        {
            get
            {
                return this._jobnumber;
            }
            set
            {
                if ((this._jobnumber != value))
                {
                    this._jobnumber = value;
                }
            }
        }
        
        /// <summary>
        /// Although it is a Decimal(24,10) column read as decimal?, nothing restricts goodsno to
        /// whole numbers, so a fractional value such as 1.25 is kept as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsno", DbType="Decimal(24,10)")]
        public decimal? goodsno
        {
            get
            {
                return this._goodsno;
            }
            set
            {
                if ((this._goodsno != value))
                {
                    this._goodsno = value;
                }
            }
        }
        
        /// <summary>
        /// The class computes no totals, so total is not kept equal to any product of Qty and a
        /// price. It holds whatever was last assigned or read from the row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Decimal(24,10)")]
        public decimal? total
        {
            get
            {
                return this._total;
            }
            set
            {
                if ((this._total != value))
                {
                    this._total = value;
                }
            }
        }
        
        /// <summary>
        /// SQL datetime stores time in steps of about 1/300 second, so 12:00:00.001 is read back as
        /// 12:00:00.000. The column has no place for DateTime.Kind, so a loaded value does not keep
        /// the Kind it was written with.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactoryDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
            set
            {
                // DateTime equality compares ticks only. A value that differs from the stored one
                // only in Kind counts as equal, so it is not assigned.
                if ((this._OutFactoryDate != value))
                {
                    this._OutFactoryDate = value;
                }
            }
        }
        
        /// <summary>
        /// TaxPrice, TaxTotal, TaxMoney and Tax are four independent decimal? columns. The class
        /// derives none of them from another or from SalePrice.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPrice", DbType="Decimal(24,10)")]
        public decimal? TaxPrice
        {
            get
            {
                return this._TaxPrice;
            }
            set
            {
                if ((this._TaxPrice != value))
                {
                    this._TaxPrice = value;
                }
            }
        }
        
        /// <summary>
        /// Because TaxTotal is nullable, a row can legitimately hold a TaxPrice with a null
        /// TaxTotal. Consumers reading it must handle null rather than assume 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTotal", DbType="Decimal(24,10)")]
        public decimal? TaxTotal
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
        /// Free text capped at 255 by VarChar(255). Assigning null stores SQL NULL, while "" stores
        /// an empty string, as the setter comparison shows.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(255)")]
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
        
        /// <summary>
        /// SQL int and C# int share the same 32-bit range, from -2,147,483,648 to 2,147,483,647, so
        /// no value overflows in either direction. A null OrderID is written as NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderID", DbType="Int")]
        public int? OrderID
        {
            get
            {
                return this._OrderID;
            }
            set
            {
                if ((this._OrderID != value))
                {
                    this._OrderID = value;
                }
            }
        }
        
        /// <summary>
        /// TeamNo and TeamNO1 are two separate columns whose names differ in case as well as in the
        /// trailing digit. Renaming either property to match the other would point both at one
        /// column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TeamNo", DbType="Int")]
        public int? TeamNo
        {
            get
            {
                return this._TeamNo;
            }
            set
            {
                if ((this._TeamNo != value))
                {
                    this._TeamNo = value;
                }
            }
        }
        
        /// <summary>
        /// IsDbGenerated marks an identity column, so LINQ to SQL leaves it out of INSERT
        /// statements. Because AutoSync is Always, LINQ to SQL reads the generated value back into
        /// _ID after each insert and update. Setting ID = 5 on a new row is therefore overwritten
        /// by whatever identity SQL Server assigns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
        public int ID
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
        
        /// <summary>
        /// Nullable like TeamNo, so its default for a new instance is null, not 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TeamNO1", DbType="Int")]
        public int? TeamNO1
        {
            get
            {
                return this._TeamNO1;
            }
            set
            {
                if ((this._TeamNO1 != value))
                {
                    this._TeamNO1 = value;
                }
            }
        }
        
        /// <summary>
        /// Stored as a non-nullable Int, not a bit, so the class accepts any 32-bit value here. A
        /// new instance sends 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUnit2", DbType="Int NOT NULL")]
        public int IsUnit2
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
        
        /// <summary>
        /// VarChar(MAX) is the only string column without a fixed width and can hold up to 2^31-1
        /// bytes. Assigning a long Serial does not run into the limits the other string columns
        /// have.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(MAX)")]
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
        /// InputCostPrice is an independent nullable Decimal(24,10). It is neither copied from nor
        /// copied into costprice.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InputCostPrice", DbType="Decimal(24,10)")]
        public decimal? InputCostPrice
        {
            get
            {
                return this._InputCostPrice;
            }
            set
            {
                if ((this._InputCostPrice != value))
                {
                    this._InputCostPrice = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable Int, so null and 0 are distinct stored values. A query such as GoodsOrder == 0
        /// does not match rows where it is NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsOrder", DbType="Int")]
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
        
        /// <summary>
        /// Nothing in the class compares BackQty with Qty. A value larger than Qty, or negative, is
        /// accepted as it stands.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackQty", DbType="Decimal(24,10)")]
        public decimal? BackQty
        {
            get
            {
                return this._BackQty;
            }
            set
            {
                if ((this._BackQty != value))
                {
                    this._BackQty = value;
                }
            }
        }
        
        /// <summary>
        /// Capped at 100 by VarChar(100), twice the width of PtypeId and the other ID-style string
        /// columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNumber", DbType="VarChar(100)")]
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
        /// ProduceDate is plain VarChar(50) text, not a DateTime, and nothing parses or validates
        /// it. Comparisons in queries are therefore string comparisons, so "10" sorts before "9".
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDate", DbType="VarChar(50)")]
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
        
        /// <summary>
        /// Like ProduceDate, ValidDate is text. Unlike OutFactoryDate it carries no range or
        /// precision rules, and any string up to 50 characters is accepted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDate", DbType="VarChar(50)")]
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
        
        /// <summary>
        /// Another VarChar(50) identifier column. Comparisons against it in LINQ queries are
        /// translated as SQL string comparisons under the column's collation.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsBTypeID", DbType="VarChar(50)")]
        public string GoodsBTypeID
        {
            get
            {
                return this._GoodsBTypeID;
            }
            set
            {
                if ((this._GoodsBTypeID != value))
                {
                    this._GoodsBTypeID = value;
                }
            }
        }
        
        /// <summary>
        /// GoodsCostPrice and GoodsCostTotal are stored separately. The class does not multiply one
        /// by Qty to obtain the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostPrice", DbType="Decimal(24,10)")]
        public decimal? GoodsCostPrice
        {
            get
            {
                return this._GoodsCostPrice;
            }
            set
            {
                if ((this._GoodsCostPrice != value))
                {
                    this._GoodsCostPrice = value;
                }
            }
        }
        
        /// <summary>
        /// A nullable total, so summing it in C# across rows needs null handling. Enumerable.Sum
        /// over decimal? skips nulls, while the + operator on decimal? propagates them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostTotal", DbType="Decimal(24,10)")]
        public decimal? GoodsCostTotal
        {
            get
            {
                return this._GoodsCostTotal;
            }
            set
            {
                if ((this._GoodsCostTotal != value))
                {
                    this._GoodsCostTotal = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable Int, so it can be null, 0 or any other 32-bit value. The class gives no meaning
        /// to any of them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HandZeroCost", DbType="Int")]
        public int? HandZeroCost
        {
            get
            {
                return this._HandZeroCost;
            }
            set
            {
                if ((this._HandZeroCost != value))
                {
                    this._HandZeroCost = value;
                }
            }
        }
        
        /// <summary>
        /// The property name's capitalisation, CompleteQTY, is also the mapped column name. It is a
        /// separate column from CompleteTotal and NCompleteTotal.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteQTY", DbType="Decimal(24,10)")]
        public decimal? CompleteQTY
        {
            get
            {
                return this._CompleteQTY;
            }
            set
            {
                if ((this._CompleteQTY != value))
                {
                    this._CompleteQTY = value;
                }
            }
        }
        
        /// <summary>
        /// SaleTotal is a separate column from total and NSaleTotal. Each is read and written on
        /// its own.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleTotal", DbType="Decimal(24,10)")]
        public decimal? SaleTotal
        {
            get
            {
                return this._SaleTotal;
            }
            set
            {
                if ((this._SaleTotal != value))
                {
                    this._SaleTotal = value;
                }
            }
        }
        
        /// <summary>
        /// Same Decimal(24,10) limits as the other money columns: ten fractional digits, fourteen
        /// integer digits, and null allowed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10)")]
        public decimal? Tax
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
        
        /// <summary>
        /// VarChar(50) identifier read as a string. Null and "" are distinct values when stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID", DbType="VarChar(50)")]
        public string KTypeID
        {
            get
            {
                return this._KTypeID;
            }
            set
            {
                if ((this._KTypeID != value))
                {
                    this._KTypeID = value;
                }
            }
        }
        
        /// <summary>
        /// The property is spelled Stypeid with a lower-case tail, and that exact name is used as
        /// the column name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stypeid", DbType="VarChar(50)")]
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
        
        /// <summary>
        /// One of the few NOT NULL decimals, so ShareFee cannot be null and a new instance sends 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShareFee", DbType="Decimal(24,10) NOT NULL")]
        public decimal ShareFee
        {
            get
            {
                return this._ShareFee;
            }
            set
            {
                if ((this._ShareFee != value))
                {
                    this._ShareFee = value;
                }
            }
        }
        
        /// <summary>
        /// TaxMoney is nullable even though ShareFee beside it is not, so a row can carry a fee
        /// with no tax value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Decimal(24,10)")]
        public decimal? TaxMoney
        {
            get
            {
                return this._TaxMoney;
            }
            set
            {
                if ((this._TaxMoney != value))
                {
                    this._TaxMoney = value;
                }
            }
        }
        
        /// <summary>
        /// NSalePrice through NTaxMoney have the same Decimal(24,10) type as SalePrice, SaleTotal,
        /// DiscountPrice, total, TaxPrice, TaxTotal and TaxMoney. The class copies nothing between
        /// the two sets, so each must be assigned separately.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSalePrice", DbType="Decimal(24,10)")]
        public decimal? NSalePrice
        {
            get
            {
                return this._NSalePrice;
            }
            set
            {
                if ((this._NSalePrice != value))
                {
                    this._NSalePrice = value;
                }
            }
        }
        
        /// <summary>
        /// An independent column. Assigning SaleTotal does not change NSaleTotal.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSaleTotal", DbType="Decimal(24,10)")]
        public decimal? NSaleTotal
        {
            get
            {
                return this._NSaleTotal;
            }
            set
            {
                if ((this._NSaleTotal != value))
                {
                    this._NSaleTotal = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NDiscountPrice", DbType="Decimal(24,10)")]
        public decimal? NDiscountPrice
        {
            get
            {
                return this._NDiscountPrice;
            }
            set
            {
                if ((this._NDiscountPrice != value))
                {
                    this._NDiscountPrice = value;
                }
            }
        }
        
        /// <summary>
        /// NTotal is separate from total. A row may hold a value in one and null in the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTotal", DbType="Decimal(24,10)")]
        public decimal? NTotal
        {
            get
            {
                return this._NTotal;
            }
            set
            {
                if ((this._NTotal != value))
                {
                    this._NTotal = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxPrice", DbType="Decimal(24,10)")]
        public decimal? NTaxPrice
        {
            get
            {
                return this._NTaxPrice;
            }
            set
            {
                if ((this._NTaxPrice != value))
                {
                    this._NTaxPrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxTotal", DbType="Decimal(24,10)")]
        public decimal? NTaxTotal
        {
            get
            {
                return this._NTaxTotal;
            }
            set
            {
                if ((this._NTaxTotal != value))
                {
                    this._NTaxTotal = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxMoney", DbType="Decimal(24,10)")]
        public decimal? NTaxMoney
        {
            get
            {
                return this._NTaxMoney;
            }
            set
            {
                if ((this._NTaxMoney != value))
                {
                    this._NTaxMoney = value;
                }
            }
        }
        
        /// <summary>
        /// UnitID, NUnitID and MUnitID are three independent nullable Int columns, all defaulting
        /// to null on a new instance.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitID", DbType="Int")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUnitID", DbType="Int")]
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
        /// NQty is nullable while Qty is NOT NULL, so a saved row can carry a Qty of 0 with an NQty
        /// of null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NQty", DbType="Decimal(24,10)")]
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
        
        /// <summary>
        /// UnitRate is stored, not computed, and the class never applies it to Qty or NQty. A null
        /// rate makes any C# product with it null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate", DbType="Decimal(24,10)")]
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
        
        /// <summary>
        /// A VarChar(50) text column kept alongside NUnitID and NQty, with no link enforced between
        /// them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUnitMsg", DbType="VarChar(50)")]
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
        
        /// <summary>
        /// MUnitID, MQty, MUnitRate and MUnitMsg have the same types and widths as NUnitID, NQty,
        /// UnitRate and NUnitMsg. They are likewise independent of each other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitID", DbType="Int")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MQty", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitRate", DbType="Decimal(24,10)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitMsg", DbType="VarChar(50)")]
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
        
        /// <summary>
        /// MSalePrice, MDiscountPrice and MTaxPrice are separate nullable Decimal(24,10) columns,
        /// and none is derived from SalePrice or NSalePrice.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MSalePrice", DbType="Decimal(24,10)")]
        public decimal? MSalePrice
        {
            get
            {
                return this._MSalePrice;
            }
            set
            {
                if ((this._MSalePrice != value))
                {
                    this._MSalePrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MDiscountPrice", DbType="Decimal(24,10)")]
        public decimal? MDiscountPrice
        {
            get
            {
                return this._MDiscountPrice;
            }
            set
            {
                if ((this._MDiscountPrice != value))
                {
                    this._MDiscountPrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MTaxPrice", DbType="Decimal(24,10)")]
        public decimal? MTaxPrice
        {
            get
            {
                return this._MTaxPrice;
            }
            set
            {
                if ((this._MTaxPrice != value))
                {
                    this._MTaxPrice = value;
                }
            }
        }
        
        /// <summary>
        /// CurMSalePrice, CurMDiscountPrice and CurMTaxPrice mirror the types of the MSalePrice
        /// group. Writing one set leaves the other unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMSalePrice", DbType="Decimal(24,10)")]
        public decimal? CurMSalePrice
        {
            get
            {
                return this._CurMSalePrice;
            }
            set
            {
                if ((this._CurMSalePrice != value))
                {
                    this._CurMSalePrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMDiscountPrice", DbType="Decimal(24,10)")]
        public decimal? CurMDiscountPrice
        {
            get
            {
                return this._CurMDiscountPrice;
            }
            set
            {
                if ((this._CurMDiscountPrice != value))
                {
                    this._CurMDiscountPrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMTaxPrice", DbType="Decimal(24,10)")]
        public decimal? CurMTaxPrice
        {
            get
            {
                return this._CurMTaxPrice;
            }
            set
            {
                if ((this._CurMTaxPrice != value))
                {
                    this._CurMTaxPrice = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable Int, so a filter such as CargoID != 5 in a LINQ query also has to consider rows
        /// where the column is NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoID", DbType="Int")]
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
        /// BigInt maps to long?, the only 64-bit integer in the class. Its range of
        /// ±9,223,372,036,854,775,807 matches on both sides.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="BigInt")]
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
        /// Unlike IsGift and IsUnit2, IsCombined is nullable, so it has three states here: null, 0
        /// or another integer.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCombined", DbType="Int")]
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
        
        /// <summary>
        /// Capped at 200 by VarChar(200), the same width as PriceSource and combinationptypeid.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_entryCode", DbType="VarChar(200)")]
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
        /// InvoiceQty, InvoiceMoney and NInvoiceMoney are independent nullable decimals. Nothing
        /// checks InvoiceQty against Qty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceQty", DbType="Decimal(24,10)")]
        public decimal? InvoiceQty
        {
            get
            {
                return this._InvoiceQty;
            }
            set
            {
                if ((this._InvoiceQty != value))
                {
                    this._InvoiceQty = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceMoney", DbType="Decimal(24,10)")]
        public decimal? InvoiceMoney
        {
            get
            {
                return this._InvoiceMoney;
            }
            set
            {
                if ((this._InvoiceMoney != value))
                {
                    this._InvoiceMoney = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NInvoiceMoney", DbType="Decimal(24,10)")]
        public decimal? NInvoiceMoney
        {
            get
            {
                return this._NInvoiceMoney;
            }
            set
            {
                if ((this._NInvoiceMoney != value))
                {
                    this._NInvoiceMoney = value;
                }
            }
        }
        
        /// <summary>
        /// NOT NULL Int, so IsGift is 0 on a new instance and cannot be null. The class accepts any
        /// integer, not only 0 or 1.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsGift", DbType="Int NOT NULL")]
        public int IsGift
        {
            get
            {
                return this._IsGift;
            }
            set
            {
                if ((this._IsGift != value))
                {
                    this._IsGift = value;
                }
            }
        }
        
        /// <summary>
        /// Non-nullable, so a new row sends 0 unless BeforePromoID is set before insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeforePromoID", DbType="Int NOT NULL")]
        public int BeforePromoID
        {
            get
            {
                return this._BeforePromoID;
            }
            set
            {
                if ((this._BeforePromoID != value))
                {
                    this._BeforePromoID = value;
                }
            }
        }
        
        /// <summary>
        /// A NOT NULL Decimal(24,10), so ReferPrice defaults to 0 and cannot be null, unlike
        /// SalePrice.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferPrice", DbType="Decimal(24,10) NOT NULL")]
        public decimal ReferPrice
        {
            get
            {
                return this._ReferPrice;
            }
            set
            {
                if ((this._ReferPrice != value))
                {
                    this._ReferPrice = value;
                }
            }
        }
        
        /// <summary>
        /// PriceStyle and PromoType are NOT NULL Ints whose meaning is not encoded in this class.
        /// Both start at 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceStyle", DbType="Int NOT NULL")]
        public int PriceStyle
        {
            get
            {
                return this._PriceStyle;
            }
            set
            {
                if ((this._PriceStyle != value))
                {
                    this._PriceStyle = value;
                }
            }
        }
        
        /// <summary>
        /// A nullable VarChar(200) string, capped at 200 like entryCode and combinationptypeid.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceSource", DbType="VarChar(200)")]
        public string PriceSource
        {
            get
            {
                return this._PriceSource;
            }
            set
            {
                if ((this._PriceSource != value))
                {
                    this._PriceSource = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoType", DbType="Int NOT NULL")]
        public int PromoType
        {
            get
            {
                return this._PromoType;
            }
            set
            {
                if ((this._PromoType != value))
                {
                    this._PromoType = value;
                }
            }
        }
        
        /// <summary>
        /// CompleteTotal and NCompleteTotal are nullable Decimal(24,10) columns, stored
        /// independently of CompleteQTY.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteTotal", DbType="Decimal(24,10)")]
        public decimal? CompleteTotal
        {
            get
            {
                return this._CompleteTotal;
            }
            set
            {
                if ((this._CompleteTotal != value))
                {
                    this._CompleteTotal = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NCompleteTotal", DbType="Decimal(24,10)")]
        public decimal? NCompleteTotal
        {
            get
            {
                return this._NCompleteTotal;
            }
            set
            {
                if ((this._NCompleteTotal != value))
                {
                    this._NCompleteTotal = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(10,0) NOT NULL like BillNumberId. Its range of up to 9,999,999,999 exceeds
        /// int.MaxValue (2,147,483,647), and a C# decimal can hold all of it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LendBillID", DbType="Decimal(10,0) NOT NULL")]
        public decimal LendBillID
        {
            get
            {
                return this._LendBillID;
            }
            set
            {
                if ((this._LendBillID != value))
                {
                    this._LendBillID = value;
                }
            }
        }
        
        /// <summary>
        /// Same whole-number Decimal(10,0) limits as LendBillID. A fraction such as 3.5 cannot be
        /// stored in it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LendBillNumberID", DbType="Decimal(10,0) NOT NULL")]
        public decimal LendBillNumberID
        {
            get
            {
                return this._LendBillNumberID;
            }
            set
            {
                if ((this._LendBillNumberID != value))
                {
                    this._LendBillNumberID = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable Int. In a SQL Server ascending ORDER BY on this column, NULLs sort before every
        /// number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowOrder", DbType="Int")]
        public int? ShowOrder
        {
            get
            {
                return this._ShowOrder;
            }
            set
            {
                if ((this._ShowOrder != value))
                {
                    this._ShowOrder = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable Int with no default, so it stays null unless assigned or loaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiyID", DbType="Int")]
        public int? DiyID
        {
            get
            {
                return this._DiyID;
            }
            set
            {
                if ((this._DiyID != value))
                {
                    this._DiyID = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar(300) is the widest fixed-length string column here, wider than the 200 used for
        /// combinationptypeid.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pindexid", DbType="VarChar(300)")]
        public string pindexid
        {
            get
            {
                return this._pindexid;
            }
            set
            {
                if ((this._pindexid != value))
                {
                    this._pindexid = value;
                }
            }
        }
        
        /// <summary>
        /// Mapped by its exact lower-case name. At 200 it is four times the width of PtypeId.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combinationptypeid", DbType="VarChar(200)")]
        public string combinationptypeid
        {
            get
            {
                return this._combinationptypeid;
            }
            set
            {
                if ((this._combinationptypeid != value))
                {
                    this._combinationptypeid = value;
                }
            }
        }
        
        /// <summary>
        /// SendedQty, PickedQty, ClearQty and OutFactQty are nullable decimals that the class never
        /// checks against Qty. A PickedQty of 7 on a row with Qty 5 is accepted as it stands.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendedQty", DbType="Decimal(24,10)")]
        public decimal? SendedQty
        {
            get
            {
                return this._SendedQty;
            }
            set
            {
                if ((this._SendedQty != value))
                {
                    this._SendedQty = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PickedQty", DbType="Decimal(24,10)")]
        public decimal? PickedQty
        {
            get
            {
                return this._PickedQty;
            }
            set
            {
                if ((this._PickedQty != value))
                {
                    this._PickedQty = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClearQty", DbType="Decimal(24,10)")]
        public decimal? ClearQty
        {
            get
            {
                return this._ClearQty;
            }
            set
            {
                if ((this._ClearQty != value))
                {
                    this._ClearQty = value;
                }
            }
        }
        
        /// <summary>
        /// OutFactQty is a decimal quantity column and is unrelated in type to OutFactoryDate,
        /// which is a DateTime.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactQty", DbType="Decimal(24,10)")]
        public decimal? OutFactQty
        {
            get
            {
                return this._OutFactQty;
            }
            set
            {
                if ((this._OutFactQty != value))
                {
                    this._OutFactQty = value;
                }
            }
        }
    }
}
