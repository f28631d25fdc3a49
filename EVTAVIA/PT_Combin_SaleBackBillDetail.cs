/*
 * Maps each row of the dbo.PT_Combin_SaleBackBillDetail table to one object for LINQ to SQL, with
 * one private field and one public property per column. Each Column attribute names its backing
 * field through Storage, so when a DataContext loads a row it writes those fields directly, and
 * the property setters run only when application code assigns values. The class raises no change
 * events, so a DataContext tracks edits by comparing each object with a copy of its original
 * values when SubmitChanges runs. ID is the only key, and the database fills it on insert.
 */
namespace EVTAVIA
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// The Name here, not the class name, picks the table, so renaming the class leaves every query
    /// on the same table, while pointing at another table means editing this attribute.
    /// </summary>
    [Table(Name="dbo.PT_Combin_SaleBackBillDetail")]
    public class PT_Combin_SaleBackBillDetail
    {
        /// <summary>
        /// The fields hold the current column values. A field of a value type backing a NOT NULL
        /// column starts at zero in a new object, so an insert writes zero for any of them left
        /// unset. The nullable fields start as null and are written as SQL NULL.
        /// </summary>
        private decimal _BillNumberId;
        private string _PtypeId;
        private decimal _Qty;
        private decimal _SalePrice;
        private decimal _discount;
        private decimal? _DiscountPrice;
        private string _jobnumber;
        private int? _goodsno;
        private decimal _total;
        private DateTime? _OutFactoryDate;
        private decimal? _TaxPrice;
        private decimal? _TaxTotal;
        private string _comment;
        private int? _TeamNo;
        /// <summary>
        /// Stays zero on a new object until SubmitChanges inserts the row and reads the identity
        /// value back into this field.
        /// </summary>
        private int _ID;
        private int? _TeamNO1;
        private int _IsUnit2;
        private string _Serial;
        private string _OldID;
        private decimal? _CostPrice;
        private decimal? _OldBillNumberID;
        private decimal? _InputCostPrice;
        private int? _GoodsOrder;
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
        private decimal? _FromBillNumberID;
        private decimal? _FromBillID;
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
        private decimal? _InvoiceQty;
        private decimal? _InvoiceMoney;
        private decimal? _NInvoiceMoney;
        private int _IsGift;
        private decimal _ReferPrice;
        private int _PriceStyle;
        private int _PromoType;
        private decimal? _CompleteTotal;
        private decimal? _NCompleteTotal;
        private string _pindexid;
        private string _combinationptypeid;
        private int? _ShowOrder;
        private decimal? _InflowQty;
        private decimal? _InFactQty;

        /// <summary>
        /// Left empty, so every field keeps its type default until assigned. Rows returned by a
        /// query are built through this parameterless constructor and then have their storage
        /// fields written from the row.
        /// </summary>
        public PT_Combin_SaleBackBillDetail()
        {
        }

        /// <summary>
        /// Decimal(10,0) holds whole numbers of up to ten digits, so the largest value is
        /// 9999999999, and a value such as 5.5 loses its fraction when saved. Many detail rows can
        /// share one BillNumberId because ID, not this column, is the key.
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
                // The guard only skips storing a value equal to the current one. With no change
                // notification it has no other effect, and whether the row is updated depends only
                // on comparing this field with the original copy the DataContext keeps.
                if (this._BillNumberId != value)
                {
                    this._BillNumberId = value;
                }
            }
        }

        /// <summary>
        /// VarChar(50) is non-Unicode and holds at most 50 characters, and null maps to SQL NULL.
        /// The string != in the setter compares contents, so assigning an equal but distinct string
        /// instance leaves the field as it is.
        /// </summary>
        [Column(Storage="_PtypeId", DbType="VarChar(50)")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                if (this._PtypeId != value)
                {
                    this._PtypeId = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) allows 14 digits before the point and 10 after, so
        /// 12345678901234.0123456789 is the widest value it can hold. Digits past the tenth decimal
        /// place are rounded when saved. Because the column is NOT NULL, the property is a plain
        /// decimal, and a new object sends 0 unless it is assigned.
        /// </summary>
        [Column(Storage="_Qty", DbType="Decimal(24,10) NOT NULL")]
        public decimal Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                if (this._Qty != value)
                {
                    this._Qty = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL like Qty, so it can never be null in code, and an unset price is saved as 0
        /// rather than as a missing value.
        /// </summary>
        [Column(Storage="_SalePrice", DbType="Decimal(24,10) NOT NULL")]
        public decimal SalePrice
        {
            get
            {
                return this._SalePrice;
            }
            set
            {
                if (this._SalePrice != value)
                {
                    this._SalePrice = value;
                }
            }
        }

        /// <summary>
        /// The Column attribute gives no Name, so the property name itself is the column name, and
        /// its lowercase spelling has to match the column as it stands.
        /// </summary>
        [Column(Storage="_discount", DbType="Decimal(24,10) NOT NULL")]
        public decimal discount
        {
            get
            {
                return this._discount;
            }
            set
            {
                if (this._discount != value)
                {
                    this._discount = value;
                }
            }
        }

        /// <summary>
        /// Nullable, unlike SalePrice. Reading .Value while it is null throws
        /// InvalidOperationException, and lifted arithmetic such as DiscountPrice * Qty yields null
        /// instead of a number when it is unset.
        /// </summary>
        [Column(Storage="_DiscountPrice", DbType="Decimal(24,10)")]
        public decimal? DiscountPrice
        {
            get
            {
                return this._DiscountPrice;
            }
            set
            {
                // Lifted != on nullables: null against null is equal, so the assignment is
                // skipped, while null against 0 differs, so setting 0 on a null field stores 0.
                if (this._DiscountPrice != value)
                {
                    this._DiscountPrice = value;
                }
            }
        }

        /// <summary>
        /// Holds at most 20 characters, fewer than the other text identifiers in this class.
        /// </summary>
        [Column(Storage="_jobnumber", DbType="VarChar(20)")]
        public string jobnumber
        {
            get
            {
                return this._jobnumber;
            }
            set
            {
                if (this._jobnumber != value)
                {
                    this._jobnumber = value;
                }
            }
        }

        /// <summary>
        /// Nullable int, so a missing value is null rather than 0. Code that reads it has to handle
        /// both.
        /// </summary>
        [Column(Storage="_goodsno", DbType="Int")]
        public int? goodsno
        {
            get
            {
                return this._goodsno;
            }
            set
            {
                if (this._goodsno != value)
                {
                    this._goodsno = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL, unlike SaleTotal and the other nullable totals below. No property in this
        /// class computes it from Qty or any price, so the caller assigns it.
        /// </summary>
        [Column(Storage="_total", DbType="Decimal(24,10) NOT NULL")]
        public decimal total
        {
            get
            {
                return this._total;
            }
            set
            {
                if (this._total != value)
                {
                    this._total = value;
                }
            }
        }

        /// <summary>
        /// Maps to SQL datetime, whose range is narrower than .NET DateTime and which stores time
        /// only to about a three-hundredth of a second. DateTime.MinValue lies outside that range
        /// and cannot be stored, while null maps to SQL NULL.
        /// </summary>
        [Column(Storage="_OutFactoryDate", DbType="DateTime")]
        public DateTime? OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so a value that differs only
                // in Kind is treated as equal and not assigned.
                if (this._OutFactoryDate != value)
                {
                    this._OutFactoryDate = value;
                }
            }
        }

        /// <summary>
        /// TaxPrice and TaxTotal are separate nullable columns. Setting one does not change the
        /// other, and neither is derived here.
        /// </summary>
        [Column(Storage="_TaxPrice", DbType="Decimal(24,10)")]
        public decimal? TaxPrice
        {
            get
            {
                return this._TaxPrice;
            }
            set
            {
                if (this._TaxPrice != value)
                {
                    this._TaxPrice = value;
                }
            }
        }

        [Column(Storage="_TaxTotal", DbType="Decimal(24,10)")]
        public decimal? TaxTotal
        {
            get
            {
                return this._TaxTotal;
            }
            set
            {
                if (this._TaxTotal != value)
                {
                    this._TaxTotal = value;
                }
            }
        }

        /// <summary>
        /// Free text of up to 255 non-Unicode characters. Null and an empty string are distinct
        /// values both here and in the column.
        /// </summary>
        [Column(Storage="_comment", DbType="VarChar(255)")]
        public string comment
        {
            get
            {
                return this._comment;
            }
            set
            {
                if (this._comment != value)
                {
                    this._comment = value;
                }
            }
        }

        /// <summary>
        /// TeamNo and TeamNO1 are two separate columns whose names differ in case. Each maps
        /// through its own Storage field, so they never share a value.
        /// </summary>
        [Column(Storage="_TeamNo", DbType="Int")]
        public int? TeamNo
        {
            get
            {
                return this._TeamNo;
            }
            set
            {
                if (this._TeamNo != value)
                {
                    this._TeamNo = value;
                }
            }
        }

        /// <summary>
        /// ID is the only primary key, so LINQ to SQL finds the row for an update or delete by ID
        /// alone. IsDbGenerated keeps any assigned value out of the INSERT, because the IDENTITY
        /// column produces it. AutoSync.Always reads it back into _ID after each insert and update.
        /// Changing ID on an object the DataContext already tracks makes SubmitChanges fail, since
        /// a member that defines identity cannot change.
        /// </summary>
        [Column(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if (this._ID != value)
                {
                    this._ID = value;
                }
            }
        }

        /// <summary>
        /// Nullable int, separate from TeamNo despite the similar name. See TeamNo.
        /// </summary>
        [Column(Storage="_TeamNO1", DbType="Int")]
        public int? TeamNO1
        {
            get
            {
                return this._TeamNO1;
            }
            set
            {
                if (this._TeamNO1 != value)
                {
                    this._TeamNO1 = value;
                }
            }
        }

        /// <summary>
        /// Stored as Int, not bit, so any integer is accepted, not only 0 and 1. A new object
        /// carries 0 because the column is NOT NULL.
        /// </summary>
        [Column(Storage="_IsUnit2", DbType="Int NOT NULL")]
        public int IsUnit2
        {
            get
            {
                return this._IsUnit2;
            }
            set
            {
                if (this._IsUnit2 != value)
                {
                    this._IsUnit2 = value;
                }
            }
        }

        /// <summary>
        /// VarChar(MAX) has no practical length limit, unlike the other text columns, which are
        /// capped at 300 characters or fewer.
        /// </summary>
        [Column(Storage="_Serial", DbType="VarChar(MAX)")]
        public string Serial
        {
            get
            {
                return this._Serial;
            }
            set
            {
                if (this._Serial != value)
                {
                    this._Serial = value;
                }
            }
        }

        /// <summary>
        /// A string column, while ID is an int identity, so nothing ties the two together or
        /// converts between them.
        /// </summary>
        [Column(Storage="_OldID", DbType="VarChar(50)")]
        public string OldID
        {
            get
            {
                return this._OldID;
            }
            set
            {
                if (this._OldID != value)
                {
                    this._OldID = value;
                }
            }
        }

        [Column(Storage="_CostPrice", DbType="Decimal(24,10)")]
        public decimal? CostPrice
        {
            get
            {
                return this._CostPrice;
            }
            set
            {
                if (this._CostPrice != value)
                {
                    this._CostPrice = value;
                }
            }
        }

        /// <summary>
        /// Decimal(18,0) is wider than BillNumberId's Decimal(10,0). A value above 9999999999 held
        /// here does not fit that column if copied into BillNumberId.
        /// </summary>
        [Column(Storage="_OldBillNumberID", DbType="Decimal(18,0)")]
        public decimal? OldBillNumberID
        {
            get
            {
                return this._OldBillNumberID;
            }
            set
            {
                if (this._OldBillNumberID != value)
                {
                    this._OldBillNumberID = value;
                }
            }
        }

        /// <summary>
        /// Nullable Decimal(24,10), like CostPrice. The two are independent columns, and neither
        /// sets the other.
        /// </summary>
        [Column(Storage="_InputCostPrice", DbType="Decimal(24,10)")]
        public decimal? InputCostPrice
        {
            get
            {
                return this._InputCostPrice;
            }
            set
            {
                if (this._InputCostPrice != value)
                {
                    this._InputCostPrice = value;
                }
            }
        }

        /// <summary>
        /// Nullable int. When used for ordering in a query, SQL Server sorts NULL before every
        /// number in ascending order.
        /// </summary>
        [Column(Storage="_GoodsOrder", DbType="Int")]
        public int? GoodsOrder
        {
            get
            {
                return this._GoodsOrder;
            }
            set
            {
                if (this._GoodsOrder != value)
                {
                    this._GoodsOrder = value;
                }
            }
        }

        /// <summary>
        /// Up to 100 characters, wider than the 50 allowed for the other identifier-like columns.
        /// </summary>
        [Column(Storage="_GoodsNumber", DbType="VarChar(100)")]
        public string GoodsNumber
        {
            get
            {
                return this._GoodsNumber;
            }
            set
            {
                if (this._GoodsNumber != value)
                {
                    this._GoodsNumber = value;
                }
            }
        }

        /// <summary>
        /// A production date kept as text, so the database does not check its format. Comparisons
        /// and sorting on it in a query are string comparisons, so "9" sorts after "10".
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
                if (this._ProduceDate != value)
                {
                    this._ProduceDate = value;
                }
            }
        }

        /// <summary>
        /// A date kept as text, like ProduceDate, with the same string comparison rules.
        /// </summary>
        [Column(Storage="_ValidDate", DbType="VarChar(50)")]
        public string ValidDate
        {
            get
            {
                return this._ValidDate;
            }
            set
            {
                if (this._ValidDate != value)
                {
                    this._ValidDate = value;
                }
            }
        }

        /// <summary>
        /// A VarChar(50) identifier. No relationship to another entity is mapped here, so it is a
        /// plain value.
        /// </summary>
        [Column(Storage="_GoodsBTypeID", DbType="VarChar(50)")]
        public string GoodsBTypeID
        {
            get
            {
                return this._GoodsBTypeID;
            }
            set
            {
                if (this._GoodsBTypeID != value)
                {
                    this._GoodsBTypeID = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) keeps ten decimal places, while GoodsCostTotal below keeps only two.
        /// </summary>
        [Column(Storage="_GoodsCostPrice", DbType="Decimal(24,10)")]
        public decimal? GoodsCostPrice
        {
            get
            {
                return this._GoodsCostPrice;
            }
            set
            {
                if (this._GoodsCostPrice != value)
                {
                    this._GoodsCostPrice = value;
                }
            }
        }

        /// <summary>
        /// Decimal(18,2) keeps 16 digits before the point and 2 after, so 12.345 is saved as 12.35.
        /// The object keeps the assigned 12.345 until it is reloaded, so a saved and reloaded value
        /// can differ from the one assigned.
        /// </summary>
        [Column(Storage="_GoodsCostTotal", DbType="Decimal(18,2)")]
        public decimal? GoodsCostTotal
        {
            get
            {
                return this._GoodsCostTotal;
            }
            set
            {
                if (this._GoodsCostTotal != value)
                {
                    this._GoodsCostTotal = value;
                }
            }
        }

        /// <summary>
        /// Nullable int, so it has three states: null, 0, and any other value. A test for one value
        /// has to account for null.
        /// </summary>
        [Column(Storage="_HandZeroCost", DbType="Int")]
        public int? HandZeroCost
        {
            get
            {
                return this._HandZeroCost;
            }
            set
            {
                if (this._HandZeroCost != value)
                {
                    this._HandZeroCost = value;
                }
            }
        }

        /// <summary>
        /// Nullable quantity with the same Decimal(24,10) range as Qty. Unlike Qty it can be null.
        /// </summary>
        [Column(Storage="_CompleteQTY", DbType="Decimal(24,10)")]
        public decimal? CompleteQTY
        {
            get
            {
                return this._CompleteQTY;
            }
            set
            {
                if (this._CompleteQTY != value)
                {
                    this._CompleteQTY = value;
                }
            }
        }

        /// <summary>
        /// A nullable total, separate from the NOT NULL total column. Neither is computed from the
        /// other in this class.
        /// </summary>
        [Column(Storage="_SaleTotal", DbType="Decimal(24,10)")]
        public decimal? SaleTotal
        {
            get
            {
                return this._SaleTotal;
            }
            set
            {
                if (this._SaleTotal != value)
                {
                    this._SaleTotal = value;
                }
            }
        }

        /// <summary>
        /// Tax and TaxMoney are separate nullable columns, and this class never fills one from the
        /// other.
        /// </summary>
        [Column(Storage="_Tax", DbType="Decimal(24,10)")]
        public decimal? Tax
        {
            get
            {
                return this._Tax;
            }
            set
            {
                if (this._Tax != value)
                {
                    this._Tax = value;
                }
            }
        }

        /// <summary>
        /// Property names such as KTypeID and Stypeid are the column names, because no Name is
        /// given. Their spelling and case must stay as they are.
        /// </summary>
        [Column(Storage="_KTypeID", DbType="VarChar(50)")]
        public string KTypeID
        {
            get
            {
                return this._KTypeID;
            }
            set
            {
                if (this._KTypeID != value)
                {
                    this._KTypeID = value;
                }
            }
        }

        [Column(Storage="_Stypeid", DbType="VarChar(50)")]
        public string Stypeid
        {
            get
            {
                return this._Stypeid;
            }
            set
            {
                if (this._Stypeid != value)
                {
                    this._Stypeid = value;
                }
            }
        }

        /// <summary>
        /// Decimal(10,0), the same as BillNumberId, so a value copied between the two keeps all ten
        /// digits.
        /// </summary>
        [Column(Storage="_FromBillNumberID", DbType="Decimal(10,0)")]
        public decimal? FromBillNumberID
        {
            get
            {
                return this._FromBillNumberID;
            }
            set
            {
                if (this._FromBillNumberID != value)
                {
                    this._FromBillNumberID = value;
                }
            }
        }

        /// <summary>
        /// Also Decimal(10,0). It is independent of FromBillNumberID, and either one can be null
        /// without the other.
        /// </summary>
        [Column(Storage="_FromBillID", DbType="Decimal(10,0)")]
        public decimal? FromBillID
        {
            get
            {
                return this._FromBillID;
            }
            set
            {
                if (this._FromBillID != value)
                {
                    this._FromBillID = value;
                }
            }
        }

        /// <summary>
        /// Nullable Decimal(24,10). The N-prefixed columns that follow are separate columns too,
        /// and no setter in this class updates one column from another.
        /// </summary>
        [Column(Storage="_TaxMoney", DbType="Decimal(24,10)")]
        public decimal? TaxMoney
        {
            get
            {
                return this._TaxMoney;
            }
            set
            {
                if (this._TaxMoney != value)
                {
                    this._TaxMoney = value;
                }
            }
        }

        /// <summary>
        /// NSalePrice through NTaxMoney are all nullable Decimal(24,10). Each has its own storage
        /// field and a guard-only setter, so they stay null unless assigned explicitly.
        /// </summary>
        [Column(Storage="_NSalePrice", DbType="Decimal(24,10)")]
        public decimal? NSalePrice
        {
            get
            {
                return this._NSalePrice;
            }
            set
            {
                if (this._NSalePrice != value)
                {
                    this._NSalePrice = value;
                }
            }
        }

        [Column(Storage="_NSaleTotal", DbType="Decimal(24,10)")]
        public decimal? NSaleTotal
        {
            get
            {
                return this._NSaleTotal;
            }
            set
            {
                if (this._NSaleTotal != value)
                {
                    this._NSaleTotal = value;
                }
            }
        }

        [Column(Storage="_NDiscountPrice", DbType="Decimal(24,10)")]
        public decimal? NDiscountPrice
        {
            get
            {
                return this._NDiscountPrice;
            }
            set
            {
                if (this._NDiscountPrice != value)
                {
                    this._NDiscountPrice = value;
                }
            }
        }

        /// <summary>
        /// Nullable, unlike total, which is NOT NULL. Null here means no value was stored, not
        /// zero.
        /// </summary>
        [Column(Storage="_NTotal", DbType="Decimal(24,10)")]
        public decimal? NTotal
        {
            get
            {
                return this._NTotal;
            }
            set
            {
                if (this._NTotal != value)
                {
                    this._NTotal = value;
                }
            }
        }

        [Column(Storage="_NTaxPrice", DbType="Decimal(24,10)")]
        public decimal? NTaxPrice
        {
            get
            {
                return this._NTaxPrice;
            }
            set
            {
                if (this._NTaxPrice != value)
                {
                    this._NTaxPrice = value;
                }
            }
        }

        [Column(Storage="_NTaxTotal", DbType="Decimal(24,10)")]
        public decimal? NTaxTotal
        {
            get
            {
                return this._NTaxTotal;
            }
            set
            {
                if (this._NTaxTotal != value)
                {
                    this._NTaxTotal = value;
                }
            }
        }

        [Column(Storage="_NTaxMoney", DbType="Decimal(24,10)")]
        public decimal? NTaxMoney
        {
            get
            {
                return this._NTaxMoney;
            }
            set
            {
                if (this._NTaxMoney != value)
                {
                    this._NTaxMoney = value;
                }
            }
        }

        /// <summary>
        /// Nullable int. Nothing in this class checks it against NUnitID or MUnitID.
        /// </summary>
        [Column(Storage="_UnitID", DbType="Int")]
        public int? UnitID
        {
            get
            {
                return this._UnitID;
            }
            set
            {
                if (this._UnitID != value)
                {
                    this._UnitID = value;
                }
            }
        }

        [Column(Storage="_NUnitID", DbType="Int")]
        public int? NUnitID
        {
            get
            {
                return this._NUnitID;
            }
            set
            {
                if (this._NUnitID != value)
                {
                    this._NUnitID = value;
                }
            }
        }

        /// <summary>
        /// Nullable quantity, separate from the NOT NULL Qty. Changing Qty does not touch NQty.
        /// </summary>
        [Column(Storage="_NQty", DbType="Decimal(24,10)")]
        public decimal? NQty
        {
            get
            {
                return this._NQty;
            }
            set
            {
                if (this._NQty != value)
                {
                    this._NQty = value;
                }
            }
        }

        /// <summary>
        /// Stored as a plain nullable decimal. This class never multiplies it with any quantity, so
        /// any conversion between quantities is done by callers.
        /// </summary>
        [Column(Storage="_UnitRate", DbType="Decimal(24,10)")]
        public decimal? UnitRate
        {
            get
            {
                return this._UnitRate;
            }
            set
            {
                if (this._UnitRate != value)
                {
                    this._UnitRate = value;
                }
            }
        }

        /// <summary>
        /// Up to 50 non-Unicode characters. Null and an empty string stay distinct.
        /// </summary>
        [Column(Storage="_NUnitMsg", DbType="VarChar(50)")]
        public string NUnitMsg
        {
            get
            {
                return this._NUnitMsg;
            }
            set
            {
                if (this._NUnitMsg != value)
                {
                    this._NUnitMsg = value;
                }
            }
        }

        /// <summary>
        /// MUnitID, MQty, MUnitRate and MUnitMsg follow the same pattern as UnitID, NQty, UnitRate
        /// and NUnitMsg: independent nullable columns with the same types and sizes.
        /// </summary>
        [Column(Storage="_MUnitID", DbType="Int")]
        public int? MUnitID
        {
            get
            {
                return this._MUnitID;
            }
            set
            {
                if (this._MUnitID != value)
                {
                    this._MUnitID = value;
                }
            }
        }

        [Column(Storage="_MQty", DbType="Decimal(24,10)")]
        public decimal? MQty
        {
            get
            {
                return this._MQty;
            }
            set
            {
                if (this._MQty != value)
                {
                    this._MQty = value;
                }
            }
        }

        [Column(Storage="_MUnitRate", DbType="Decimal(24,10)")]
        public decimal? MUnitRate
        {
            get
            {
                return this._MUnitRate;
            }
            set
            {
                if (this._MUnitRate != value)
                {
                    this._MUnitRate = value;
                }
            }
        }

        [Column(Storage="_MUnitMsg", DbType="VarChar(50)")]
        public string MUnitMsg
        {
            get
            {
                return this._MUnitMsg;
            }
            set
            {
                if (this._MUnitMsg != value)
                {
                    this._MUnitMsg = value;
                }
            }
        }

        /// <summary>
        /// MSalePrice, MDiscountPrice and MTaxPrice are nullable Decimal(24,10), and none is
        /// derived from another.
        /// </summary>
        [Column(Storage="_MSalePrice", DbType="Decimal(24,10)")]
        public decimal? MSalePrice
        {
            get
            {
                return this._MSalePrice;
            }
            set
            {
                if (this._MSalePrice != value)
                {
                    this._MSalePrice = value;
                }
            }
        }

        [Column(Storage="_MDiscountPrice", DbType="Decimal(24,10)")]
        public decimal? MDiscountPrice
        {
            get
            {
                return this._MDiscountPrice;
            }
            set
            {
                if (this._MDiscountPrice != value)
                {
                    this._MDiscountPrice = value;
                }
            }
        }

        [Column(Storage="_MTaxPrice", DbType="Decimal(24,10)")]
        public decimal? MTaxPrice
        {
            get
            {
                return this._MTaxPrice;
            }
            set
            {
                if (this._MTaxPrice != value)
                {
                    this._MTaxPrice = value;
                }
            }
        }

        /// <summary>
        /// The CurM-prefixed prices are separate columns from the M-prefixed ones above. Assigning
        /// one leaves the others unchanged.
        /// </summary>
        [Column(Storage="_CurMSalePrice", DbType="Decimal(24,10)")]
        public decimal? CurMSalePrice
        {
            get
            {
                return this._CurMSalePrice;
            }
            set
            {
                if (this._CurMSalePrice != value)
                {
                    this._CurMSalePrice = value;
                }
            }
        }

        [Column(Storage="_CurMDiscountPrice", DbType="Decimal(24,10)")]
        public decimal? CurMDiscountPrice
        {
            get
            {
                return this._CurMDiscountPrice;
            }
            set
            {
                if (this._CurMDiscountPrice != value)
                {
                    this._CurMDiscountPrice = value;
                }
            }
        }

        [Column(Storage="_CurMTaxPrice", DbType="Decimal(24,10)")]
        public decimal? CurMTaxPrice
        {
            get
            {
                return this._CurMTaxPrice;
            }
            set
            {
                if (this._CurMTaxPrice != value)
                {
                    this._CurMTaxPrice = value;
                }
            }
        }

        /// <summary>
        /// Nullable int. No association is mapped here, so loading this object does not load any
        /// related row.
        /// </summary>
        [Column(Storage="_CargoID", DbType="Int")]
        public int? CargoID
        {
            get
            {
                return this._CargoID;
            }
            set
            {
                if (this._CargoID != value)
                {
                    this._CargoID = value;
                }
            }
        }

        /// <summary>
        /// BigInt maps to long?, which holds up to 9223372036854775807, the widest integer in this
        /// class.
        /// </summary>
        [Column(Storage="_ItemID", DbType="BigInt")]
        public long? ItemID
        {
            get
            {
                return this._ItemID;
            }
            set
            {
                if (this._ItemID != value)
                {
                    this._ItemID = value;
                }
            }
        }

        /// <summary>
        /// Nullable int, so it can be null, 0 or any other integer, not just a two-state flag.
        /// </summary>
        [Column(Storage="_IsCombined", DbType="Int")]
        public int? IsCombined
        {
            get
            {
                return this._IsCombined;
            }
            set
            {
                if (this._IsCombined != value)
                {
                    this._IsCombined = value;
                }
            }
        }

        /// <summary>
        /// InvoiceQty, InvoiceMoney and NInvoiceMoney are independent nullable columns, and this
        /// class keeps no relationship among them.
        /// </summary>
        [Column(Storage="_InvoiceQty", DbType="Decimal(24,10)")]
        public decimal? InvoiceQty
        {
            get
            {
                return this._InvoiceQty;
            }
            set
            {
                if (this._InvoiceQty != value)
                {
                    this._InvoiceQty = value;
                }
            }
        }

        [Column(Storage="_InvoiceMoney", DbType="Decimal(24,10)")]
        public decimal? InvoiceMoney
        {
            get
            {
                return this._InvoiceMoney;
            }
            set
            {
                if (this._InvoiceMoney != value)
                {
                    this._InvoiceMoney = value;
                }
            }
        }

        [Column(Storage="_NInvoiceMoney", DbType="Decimal(24,10)")]
        public decimal? NInvoiceMoney
        {
            get
            {
                return this._NInvoiceMoney;
            }
            set
            {
                if (this._NInvoiceMoney != value)
                {
                    this._NInvoiceMoney = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, so a new object saves 0 unless assigned, and any integer, not only 0 or 1,
        /// is accepted.
        /// </summary>
        [Column(Storage="_IsGift", DbType="Int NOT NULL")]
        public int IsGift
        {
            get
            {
                return this._IsGift;
            }
            set
            {
                if (this._IsGift != value)
                {
                    this._IsGift = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL, so a reference price that was never set is saved as 0, not as NULL.
        /// </summary>
        [Column(Storage="_ReferPrice", DbType="Decimal(24,10) NOT NULL")]
        public decimal ReferPrice
        {
            get
            {
                return this._ReferPrice;
            }
            set
            {
                if (this._ReferPrice != value)
                {
                    this._ReferPrice = value;
                }
            }
        }

        /// <summary>
        /// PriceStyle and PromoType are Int NOT NULL. A new object sends 0 for each unless they are
        /// assigned.
        /// </summary>
        [Column(Storage="_PriceStyle", DbType="Int NOT NULL")]
        public int PriceStyle
        {
            get
            {
                return this._PriceStyle;
            }
            set
            {
                if (this._PriceStyle != value)
                {
                    this._PriceStyle = value;
                }
            }
        }

        [Column(Storage="_PromoType", DbType="Int NOT NULL")]
        public int PromoType
        {
            get
            {
                return this._PromoType;
            }
            set
            {
                if (this._PromoType != value)
                {
                    this._PromoType = value;
                }
            }
        }

        /// <summary>
        /// CompleteTotal and NCompleteTotal are nullable and separate from CompleteQTY. None of
        /// them is computed here.
        /// </summary>
        [Column(Storage="_CompleteTotal", DbType="Decimal(24,10)")]
        public decimal? CompleteTotal
        {
            get
            {
                return this._CompleteTotal;
            }
            set
            {
                if (this._CompleteTotal != value)
                {
                    this._CompleteTotal = value;
                }
            }
        }

        [Column(Storage="_NCompleteTotal", DbType="Decimal(24,10)")]
        public decimal? NCompleteTotal
        {
            get
            {
                return this._NCompleteTotal;
            }
            set
            {
                if (this._NCompleteTotal != value)
                {
                    this._NCompleteTotal = value;
                }
            }
        }

        /// <summary>
        /// Up to 300 characters, the longest bounded text column in this class.
        /// </summary>
        [Column(Storage="_pindexid", DbType="VarChar(300)")]
        public string pindexid
        {
            get
            {
                return this._pindexid;
            }
            set
            {
                if (this._pindexid != value)
                {
                    this._pindexid = value;
                }
            }
        }

        /// <summary>
        /// Up to 200 characters. The lowercase property name doubles as the column name.
        /// </summary>
        [Column(Storage="_combinationptypeid", DbType="VarChar(200)")]
        public string combinationptypeid
        {
            get
            {
                return this._combinationptypeid;
            }
            set
            {
                if (this._combinationptypeid != value)
                {
                    this._combinationptypeid = value;
                }
            }
        }

        /// <summary>
        /// Nullable int. In an ascending query order SQL Server puts rows with NULL first.
        /// </summary>
        [Column(Storage="_ShowOrder", DbType="Int")]
        public int? ShowOrder
        {
            get
            {
                return this._ShowOrder;
            }
            set
            {
                if (this._ShowOrder != value)
                {
                    this._ShowOrder = value;
                }
            }
        }

        /// <summary>
        /// InflowQty and InFactQty are the last two nullable Decimal(24,10) quantities, independent
        /// of Qty and of each other.
        /// </summary>
        [Column(Storage="_InflowQty", DbType="Decimal(24,10)")]
        public decimal? InflowQty
        {
            get
            {
                return this._InflowQty;
            }
            set
            {
                if (this._InflowQty != value)
                {
                    this._InflowQty = value;
                }
            }
        }

        /// <summary>
        /// Like every setter here, this one only stores a changed value. The DataContext finds the
        /// change by comparing with the original copy when SubmitChanges runs.
        /// </summary>
        [Column(Storage="_InFactQty", DbType="Decimal(24,10)")]
        public decimal? InFactQty
        {
            get
            {
                return this._InFactQty;
            }
            set
            {
                if (this._InFactQty != value)
                {
                    this._InFactQty = value;
                }
            }
        }
    }
}
