/*
 * Maps rows of the dbo.CommissionBill table to CommissionBill objects through LINQ to SQL
 * attribute mapping. The [Table] attribute names the table, and each [Column] ties one public
 * property to a private backing field and a SQL Server type. When a query builds objects, LINQ to
 * SQL writes straight into the Storage fields, so the setters run only when application code
 * assigns a value. Each setter assigns only when the new value differs from the stored one, and no
 * change events are raised. Nullable .NET types stand for columns that allow NULL; plain value
 * types stand for NOT NULL columns and hold 0 on a fresh instance.
 */
namespace EVTAVIA.Models
{
    using System;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Instances are plain data holders. No member computes, validates or links one column to
    /// another, so prices, totals and quantities hold only what the database or the caller put in
    /// them. LINQ to SQL builds its SQL text from the schema-qualified name given here, so it must
    /// match the real table.
    /// </summary>
    [Table(Name="dbo.CommissionBill")]
    public class CommissionBill
    {
        /// <summary>
        /// Non-nullable, so a new instance holds 0m until it is assigned. The Decimal(10,0) column
        /// holds whole numbers of up to ten digits: 9999999999 fits, and 10000000000 does not.
        /// </summary>
        private decimal _BillNumberId;

        private int _Type;

        private string _PtypeId;

        /// <summary>
        /// This field and the other nullable fields start as null. LINQ to SQL sends null as SQL
        /// NULL, which is a different value from 0.
        /// </summary>
        private decimal? _Qty;

        private decimal? _SalePrice;

        private decimal? _Discount;

        private decimal? _DiscountPrice;

        private decimal? _costprice;

        private string _jobnumber;

        private int? _Goodsno;

        private decimal? _Total;

        private DateTime? _OutFactoryDate;

        private decimal? _TaxPrice;

        private decimal? _TaxTotal;

        private string _comment;

        private int? _OrderID;

        private int? _TeamNo;

        /// <summary>
        /// Filled by the database rather than by callers; the ID property's mapping explains how
        /// the value comes back.
        /// </summary>
        private int _ID;

        private int? _TeamNO1;

        private int _IsUnit2;

        /// <summary>
        /// Maps to a VarChar(MAX) column, so unlike the other string fields its length is bounded
        /// only by SQL Server's large-value limit.
        /// </summary>
        private string _Serial;

        private decimal? _InputCostPrice;

        private int? _GoodsOrder;

        private string _OldID;

        private decimal? _OldBillNumberID;

        private decimal? _BackQty;

        private decimal? _CompleteQTY;

        private string _GoodsNumber;

        /// <summary>
        /// Held as a string, not a DateTime, so nothing here parses or checks it as a date.
        /// </summary>
        private string _ProduceDate;

        private string _ValidDate;

        private string _GoodsBTypeID;

        private decimal? _GoodsCostPrice;

        private decimal? _GoodsCostTotal;

        private int? _HandZeroCost;

        private decimal? _BQTY;

        private decimal? _OldBillid;

        private decimal? _SaleTotal;

        private decimal? _Tax;

        private string _KTypeID;

        private string _Stypeid;

        private decimal? _TaxMoney;

        private decimal? _NSalePrice;

        private decimal? _NSaleTotal;

        private decimal? _NDiscountPrice;

        private decimal? _NTotal;

        private decimal? _NTaxPrice;

        private decimal? _NTaxTotal;

        private decimal? _NTaxMoney;

        private int _UnitID;

        private int _NUnitID;

        private decimal? _NQty;

        private decimal? _UnitRate;

        private string _NUnitMsg;

        private int _MUnitID;

        private decimal? _MQty;

        private decimal? _MUnitRate;

        private string _MUnitMsg;

        private decimal? _MSalePrice;

        private decimal? _MDiscountPrice;

        private decimal? _MTaxPrice;

        private decimal? _CurMSalePrice;

        private decimal? _CurMDiscountPrice;

        private decimal? _CurMTaxPrice;

        private int _CargoID;

        /// <summary>
        /// The only 64-bit field, matching the BigInt column; every other whole-number field is a
        /// 32-bit int.
        /// </summary>
        private long? _ItemID;

        private int? _IsCombined;

        private decimal? _InvoiceQty;

        private decimal? _InvoiceMoney;

        private decimal? _NInvoiceMoney;

        private decimal? _ReferPrice;

        private int _PriceStyle;

        private int? _ShowOrder;

        private decimal? _ClearQty;

        private decimal? _SendedQty;

        private decimal? _PickedQty;

        private decimal? _InflowQty;

        private decimal? _InFactQty;

        private decimal? _OutFactQty;

        private decimal? _CompleteTotal;

        private decimal? _NCompleteTotal;

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create instances while reading
        /// query results. This one sets nothing, so every string and nullable member starts as null
        /// and every NOT NULL value member starts as 0.
        /// </summary>
        public CommissionBill()
        {
        }

        /// <summary>
        /// No Name is given, so the SQL column name is taken from the member name. Renaming this or
        /// any other mapped property changes the column it binds to, while renaming the private
        /// field only needs the Storage string updated to match.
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
                // Decimal equality ignores trailing zeros. If the field holds 5m and 5.00m is
                // assigned, the values compare equal, the assignment is skipped, and the field
                // keeps the scale of 5m.
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }

        /// <summary>
        /// Inside this class the simple name Type binds to this int property. Code added here must
        /// write System.Type to mean the reflection type.
        /// </summary>
        [Column(Storage="_Type", DbType="Int NOT NULL")]
        public int Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                if ((this._Type != value))
                {
                    this._Type = value;
                }
            }
        }

        /// <summary>
        /// VarChar is non-Unicode, so characters outside the code page of the column's collation
        /// are not kept as typed. A limit of 50 counts bytes, which equals 50 characters only under
        /// single-byte code pages.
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
                // String != compares ordinally and case-sensitively. "ab" and "AB" count as
                // different, and so do null and "", so either change is stored.
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) keeps ten digits after the point and fourteen before it. The largest
        /// magnitude is 99999999999999.9999999999, and a value such as 100000000000000 does not fit
        /// the column.
        /// </summary>
        [Column(Storage="_Qty", DbType="Decimal(24,10)")]
        public decimal? Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                // The old and new values are copied into locals so the test below reads each one
                // once.
                decimal? a = this._Qty;
                decimal? e = value;
                // Two nullables count as equal only when both the underlying values and the
                // HasValue flags match. For null against 0, GetValueOrDefault gives 0 for both but
                // HasValue differs, so the 0 is stored. For null against null, both parts match
                // and nothing happens.
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._Qty = value;
                }
            }
        }

        /// <summary>
        /// Nothing keeps this in step with DiscountPrice, TaxPrice or the N- and M-prefixed prices;
        /// each is set on its own.
        /// </summary>
        [Column(Storage="_SalePrice", DbType="Decimal(24,10)")]
        public decimal? SalePrice
        {
            get
            {
                return this._SalePrice;
            }
            set
            {
                decimal? a = this._SalePrice;
                decimal? e = value;
                // The test compares with decimal equality, so a stored 1.0m is not replaced by
                // 1.00m. ToString on the property then still gives "1.0".
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._SalePrice = value;
                }
            }
        }

        /// <summary>
        /// No range check is made. Negative, zero or very large values are accepted here, and the
        /// only limit is the column's Decimal(24,10) range when the row reaches the database.
        /// </summary>
        [Column(Storage="_Discount", DbType="Decimal(24,10)")]
        public decimal? Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                decimal? a = this._Discount;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._Discount = value;
                }
            }
        }

        /// <summary>
        /// Set independently of SalePrice and Discount; no formula from those two produces this
        /// value.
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
                decimal? a = this._DiscountPrice;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._DiscountPrice = value;
                }
            }
        }

        /// <summary>
        /// The lower-case member name doubles as the column name because no Name is given. Matching
        /// it to the table's column depends on the database's name comparison rules.
        /// </summary>
        [Column(Storage="_costprice", DbType="Decimal(24,10)")]
        public decimal? costprice
        {
            get
            {
                return this._costprice;
            }
            set
            {
                decimal? a = this._costprice;
                decimal? e = value;
                // A cleared value counts as a change: going from 12.5 to null makes HasValue
                // differ, so null is stored.
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._costprice = value;
                }
            }
        }

        /// <summary>
        /// The column allows 20 bytes, the narrowest string limit in the mapping. Longer text
        /// cannot be stored in it.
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
                if ((this._jobnumber != value))
                {
                    this._jobnumber = value;
                }
            }
        }

        /// <summary>
        /// Nullable int, so a NULL column value becomes null rather than 0, and both states can be
        /// written back.
        /// </summary>
        [Column(Storage="_Goodsno", DbType="Int")]
        public int? Goodsno
        {
            get
            {
                return this._Goodsno;
            }
            set
            {
                int? a = this._Goodsno;
                int? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._Goodsno = value;
                }
            }
        }

        /// <summary>
        /// Not derived from Qty and a price. For example, Qty 3 with DiscountPrice 2.5 leaves Total
        /// at whatever it held, not 7.5.
        /// </summary>
        [Column(Storage="_Total", DbType="Decimal(24,10)")]
        public decimal? Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                decimal? a = this._Total;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._Total = value;
                }
            }
        }

        /// <summary>
        /// Maps to SQL datetime, whose range is narrower than .NET's. DateTime.MinValue lies
        /// outside it, which is one reason the property is nullable: it lets "no value" be sent as
        /// NULL. SQL datetime also rounds the fractional seconds to steps of roughly three
        /// milliseconds.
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
                DateTime? a = this._OutFactoryDate;
                DateTime? e = value;
                // Checks inequality directly instead of negating equality: either exactly one side
                // has a value, or both have values that differ. DateTime comparison looks only at
                // Ticks, so a value with the same ticks but a different Kind is not stored and the
                // old Kind stays.
                if ((((a.HasValue != e.HasValue) || (a.HasValue && (a.GetValueOrDefault() != e.GetValueOrDefault()))) 
                            == true))
                {
                    this._OutFactoryDate = value;
                }
            }
        }

        /// <summary>
        /// Only stores a figure; no tax rate is applied to SalePrice or DiscountPrice to produce
        /// it.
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
                decimal? a = this._TaxPrice;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._TaxPrice = value;
                }
            }
        }

        /// <summary>
        /// Independent of TaxPrice and Qty; the caller keeps the three consistent if that is
        /// needed.
        /// </summary>
        [Column(Storage="_TaxTotal", DbType="Decimal(24,10)")]
        public decimal? TaxTotal
        {
            get
            {
                return this._TaxTotal;
            }
            set
            {
                decimal? a = this._TaxTotal;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._TaxTotal = value;
                }
            }
        }

        /// <summary>
        /// Free text up to 255 bytes in a non-Unicode column.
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
                // Assigning the same text again is skipped. Since no events fire, the result is
                // the same as assigning it.
                if ((this._comment != value))
                {
                    this._comment = value;
                }
            }
        }

        /// <summary>
        /// Nullable int; the mapping declares no association to any other table, so it is not
        /// loaded as a related object.
        /// </summary>
        [Column(Storage="_OrderID", DbType="Int")]
        public int? OrderID
        {
            get
            {
                return this._OrderID;
            }
            set
            {
                int? a = this._OrderID;
                int? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._OrderID = value;
                }
            }
        }

        /// <summary>
        /// TeamNo and TeamNO1 are two separate columns with similar names and the same nullable Int
        /// type. Assigning one never touches the other.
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
                int? a = this._TeamNo;
                int? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._TeamNo = value;
                }
            }
        }

        /// <summary>
        /// IsDbGenerated leaves this column out of INSERT statements, so a value set beforehand is
        /// not sent. AutoSync.Always reads the database value back into _ID after every insert and
        /// update. No member in the mapping carries IsPrimaryKey.
        /// </summary>
        [Column(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
        /// The difference from TeamNo is the upper-case NO and the trailing 1, and that is also the
        /// column name LINQ to SQL uses.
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
                int? a = this._TeamNO1;
                int? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._TeamNO1 = value;
                }
            }
        }

        /// <summary>
        /// A NOT NULL Int stored as a full int, so any int value is accepted, not just 0 or 1, and
        /// a new instance holds 0.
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
                if ((this._IsUnit2 != value))
                {
                    this._IsUnit2 = value;
                }
            }
        }

        /// <summary>
        /// Holds text of any length that fits VarChar(MAX); the equality check compares the whole
        /// string ordinally before assigning.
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
                if ((this._Serial != value))
                {
                    this._Serial = value;
                }
            }
        }

        /// <summary>
        /// Stored separately from costprice and GoodsCostPrice even though all three have the same
        /// Decimal(24,10) type.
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
                decimal? a = this._InputCostPrice;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._InputCostPrice = value;
                }
            }
        }

        /// <summary>
        /// Nullable, so "no value" stays distinct from 0 when rows are read or written.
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
                int? a = this._GoodsOrder;
                int? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._GoodsOrder = value;
                }
            }
        }

        /// <summary>
        /// A string column, unlike OldBillNumberID and OldBillid, which are decimals.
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
                if ((this._OldID != value))
                {
                    this._OldID = value;
                }
            }
        }

        /// <summary>
        /// Decimal(18,0) holds whole numbers of up to eighteen digits, up to 999999999999999999.
        /// That is wider than BillNumberId's ten digits, so not every value here fits back into
        /// BillNumberId.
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
                decimal? a = this._OldBillNumberID;
                decimal? e = value;
                // For 42 against 42.0 the values compare equal, so the assignment is skipped and
                // the stored scale stays.
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._OldBillNumberID = value;
                }
            }
        }

        /// <summary>
        /// No relation to Qty is enforced; for example, BackQty may exceed Qty.
        /// </summary>
        [Column(Storage="_BackQty", DbType="Decimal(24,10)")]
        public decimal? BackQty
        {
            get
            {
                return this._BackQty;
            }
            set
            {
                decimal? a = this._BackQty;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._BackQty = value;
                }
            }
        }

        /// <summary>
        /// Like the other quantity fields, it keeps up to ten decimal places in the database.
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
                decimal? a = this._CompleteQTY;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._CompleteQTY = value;
                }
            }
        }

        /// <summary>
        /// Allows up to 100 bytes; longer values do not fit the column.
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
                if ((this._GoodsNumber != value))
                {
                    this._GoodsNumber = value;
                }
            }
        }

        /// <summary>
        /// Because the column is VarChar, database ordering and comparison on it are textual. A
        /// value beginning "9" sorts after one beginning "10", and nothing rejects text that is not
        /// a date.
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

        /// <summary>
        /// Follows the same text-only storage as ProduceDate, so the two are compared as strings,
        /// not as dates.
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
                if ((this._ValidDate != value))
                {
                    this._ValidDate = value;
                }
            }
        }

        /// <summary>
        /// Another non-Unicode 50-byte identifier column; none of these string IDs are declared as
        /// associations in this mapping.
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
                if ((this._GoodsBTypeID != value))
                {
                    this._GoodsBTypeID = value;
                }
            }
        }

        /// <summary>
        /// Not calculated from InputCostPrice or costprice; each of the three cost prices is stored
        /// as given.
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
                decimal? a = this._GoodsCostPrice;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._GoodsCostPrice = value;
                }
            }
        }

        /// <summary>
        /// Not maintained as GoodsCostPrice times Qty; both are free-standing values.
        /// </summary>
        [Column(Storage="_GoodsCostTotal", DbType="Decimal(24,10)")]
        public decimal? GoodsCostTotal
        {
            get
            {
                return this._GoodsCostTotal;
            }
            set
            {
                decimal? a = this._GoodsCostTotal;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._GoodsCostTotal = value;
                }
            }
        }

        /// <summary>
        /// A nullable int that the setter treats like any other int? column; null and 0 are kept
        /// apart.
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
                int? a = this._HandZeroCost;
                int? e = value;
                // For 0 against null, the HasValue flags differ, so null is stored even though
                // GetValueOrDefault returns 0 for both.
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._HandZeroCost = value;
                }
            }
        }

        /// <summary>
        /// Distinct from Qty, NQty and MQty; nothing here converts between them.
        /// </summary>
        [Column(Storage="_BQTY", DbType="Decimal(24,10)")]
        public decimal? BQTY
        {
            get
            {
                return this._BQTY;
            }
            set
            {
                decimal? a = this._BQTY;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._BQTY = value;
                }
            }
        }

        /// <summary>
        /// Shares the Decimal(18,0) type with OldBillNumberID but is a separate column. Setting one
        /// never changes the other.
        /// </summary>
        [Column(Storage="_OldBillid", DbType="Decimal(18,0)")]
        public decimal? OldBillid
        {
            get
            {
                return this._OldBillid;
            }
            set
            {
                decimal? a = this._OldBillid;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._OldBillid = value;
                }
            }
        }

        /// <summary>
        /// Independent of Total and NSaleTotal; no sum or product is computed in this class.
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
                decimal? a = this._SaleTotal;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._SaleTotal = value;
                }
            }
        }

        /// <summary>
        /// Any decimal is accepted, including values above 1 or below 0.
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
                decimal? a = this._Tax;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._Tax = value;
                }
            }
        }

        /// <summary>
        /// KTypeID and Stypeid follow the same VarChar(50) mapping as PtypeId. Their casing
        /// differs, and that casing is what becomes the column name.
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
                if ((this._KTypeID != value))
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
                if ((this._Stypeid != value))
                {
                    this._Stypeid = value;
                }
            }
        }

        /// <summary>
        /// Stored separately from Tax and TaxTotal; no arithmetic links them.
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
                decimal? a = this._TaxMoney;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._TaxMoney = value;
                }
            }
        }

        /// <summary>
        /// The N-prefixed price and total members from here on mirror the unprefixed ones in type
        /// only; no code copies or converts between the two sets.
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
                decimal? a = this._NSalePrice;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._NSalePrice = value;
                }
            }
        }

        /// <summary>
        /// Kept apart from SaleTotal; an update to one leaves the other as it was.
        /// </summary>
        [Column(Storage="_NSaleTotal", DbType="Decimal(24,10)")]
        public decimal? NSaleTotal
        {
            get
            {
                return this._NSaleTotal;
            }
            set
            {
                decimal? a = this._NSaleTotal;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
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
                decimal? a = this._NDiscountPrice;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._NDiscountPrice = value;
                }
            }
        }

        /// <summary>
        /// Like Total, not computed from NQty and NDiscountPrice.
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
                decimal? a = this._NTotal;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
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
                decimal? a = this._NTaxPrice;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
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
                decimal? a = this._NTaxTotal;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._NTaxTotal = value;
                }
            }
        }

        /// <summary>
        /// Completes the N-prefixed tax set, which is still independent of TaxMoney.
        /// </summary>
        [Column(Storage="_NTaxMoney", DbType="Decimal(24,10)")]
        public decimal? NTaxMoney
        {
            get
            {
                return this._NTaxMoney;
            }
            set
            {
                decimal? a = this._NTaxMoney;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._NTaxMoney = value;
                }
            }
        }

        /// <summary>
        /// A NOT NULL Int, so an instance left unassigned carries UnitID 0 when written.
        /// </summary>
        [Column(Storage="_UnitID", DbType="Int NOT NULL")]
        public int UnitID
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

        /// <summary>
        /// Also NOT NULL with a default of 0. It is independent of UnitID, and assigning one never
        /// sets the other.
        /// </summary>
        [Column(Storage="_NUnitID", DbType="Int NOT NULL")]
        public int NUnitID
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
        /// Not derived from Qty through UnitRate. For Qty 12 and UnitRate 6, NQty is not set to 2
        /// or 72; it holds whatever was assigned.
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
                decimal? a = this._NQty;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._NQty = value;
                }
            }
        }

        /// <summary>
        /// Stored only; no member of this class multiplies or divides by it.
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
                decimal? a = this._UnitRate;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._UnitRate = value;
                }
            }
        }

        /// <summary>
        /// Up to 50 bytes of non-Unicode text.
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
                if ((this._NUnitMsg != value))
                {
                    this._NUnitMsg = value;
                }
            }
        }

        /// <summary>
        /// The third NOT NULL unit id, with the same 0 default as UnitID and NUnitID.
        /// </summary>
        [Column(Storage="_MUnitID", DbType="Int NOT NULL")]
        public int MUnitID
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

        /// <summary>
        /// Like NQty, not derived from Qty through MUnitRate.
        /// </summary>
        [Column(Storage="_MQty", DbType="Decimal(24,10)")]
        public decimal? MQty
        {
            get
            {
                return this._MQty;
            }
            set
            {
                decimal? a = this._MQty;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._MQty = value;
                }
            }
        }

        /// <summary>
        /// A separate rate from UnitRate; the class never applies either one.
        /// </summary>
        [Column(Storage="_MUnitRate", DbType="Decimal(24,10)")]
        public decimal? MUnitRate
        {
            get
            {
                return this._MUnitRate;
            }
            set
            {
                decimal? a = this._MUnitRate;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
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
                if ((this._MUnitMsg != value))
                {
                    this._MUnitMsg = value;
                }
            }
        }

        /// <summary>
        /// The M-prefixed prices are stored as given and are not recalculated from SalePrice with
        /// MUnitRate.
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
                decimal? a = this._MSalePrice;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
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
                decimal? a = this._MDiscountPrice;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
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
                decimal? a = this._MTaxPrice;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._MTaxPrice = value;
                }
            }
        }

        /// <summary>
        /// The CurM-prefixed prices are separate columns from the M-prefixed ones; nothing copies
        /// values between them.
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
                decimal? a = this._CurMSalePrice;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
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
                decimal? a = this._CurMDiscountPrice;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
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
                decimal? a = this._CurMTaxPrice;
                decimal? e = value;
                // The same nullable test as the other decimals: changing 0 to null, or null to 0,
                // counts as a change.
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._CurMTaxPrice = value;
                }
            }
        }

        /// <summary>
        /// A NOT NULL Int with no association declared, so it is read and written as a plain
        /// number.
        /// </summary>
        [Column(Storage="_CargoID", DbType="Int NOT NULL")]
        public int CargoID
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

        [Column(Storage="_ItemID", DbType="BigInt")]
        public long? ItemID
        {
            get
            {
                return this._ItemID;
            }
            set
            {
                long? a = this._ItemID;
                long? e = value;
                // A long? uses the same nullable equality test as the decimal and int members. Two
                // nulls match, and null against 0L does not.
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._ItemID = value;
                }
            }
        }

        /// <summary>
        /// A nullable int, so it can be null, 0 or any other int; nothing limits it to two states.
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
                int? a = this._IsCombined;
                int? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._IsCombined = value;
                }
            }
        }

        /// <summary>
        /// Stored separately from Qty; no check keeps it at or below any other quantity.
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
                decimal? a = this._InvoiceQty;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._InvoiceQty = value;
                }
            }
        }

        /// <summary>
        /// InvoiceMoney and NInvoiceMoney are separate columns that are never converted into each
        /// other.
        /// </summary>
        [Column(Storage="_InvoiceMoney", DbType="Decimal(24,10)")]
        public decimal? InvoiceMoney
        {
            get
            {
                return this._InvoiceMoney;
            }
            set
            {
                decimal? a = this._InvoiceMoney;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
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
                decimal? a = this._NInvoiceMoney;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._NInvoiceMoney = value;
                }
            }
        }

        /// <summary>
        /// Kept apart from SalePrice; nothing reads it to fill another price.
        /// </summary>
        [Column(Storage="_ReferPrice", DbType="Decimal(24,10)")]
        public decimal? ReferPrice
        {
            get
            {
                return this._ReferPrice;
            }
            set
            {
                decimal? a = this._ReferPrice;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._ReferPrice = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL, so an unassigned instance writes 0. No enumeration limits which ints it may
        /// hold.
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
                if ((this._PriceStyle != value))
                {
                    this._PriceStyle = value;
                }
            }
        }

        /// <summary>
        /// Only stored; this class does not sort by it.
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
                int? a = this._ShowOrder;
                int? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._ShowOrder = value;
                }
            }
        }

        /// <summary>
        /// ClearQty, SendedQty, PickedQty, InflowQty, InFactQty and OutFactQty are separate
        /// nullable quantities with no sums or limits enforced between them.
        /// </summary>
        [Column(Storage="_ClearQty", DbType="Decimal(24,10)")]
        public decimal? ClearQty
        {
            get
            {
                return this._ClearQty;
            }
            set
            {
                decimal? a = this._ClearQty;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._ClearQty = value;
                }
            }
        }

        /// <summary>
        /// Up to ten decimal places are kept in the column, as for the other quantity fields.
        /// </summary>
        [Column(Storage="_SendedQty", DbType="Decimal(24,10)")]
        public decimal? SendedQty
        {
            get
            {
                return this._SendedQty;
            }
            set
            {
                decimal? a = this._SendedQty;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._SendedQty = value;
                }
            }
        }

        [Column(Storage="_PickedQty", DbType="Decimal(24,10)")]
        public decimal? PickedQty
        {
            get
            {
                return this._PickedQty;
            }
            set
            {
                decimal? a = this._PickedQty;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._PickedQty = value;
                }
            }
        }

        [Column(Storage="_InflowQty", DbType="Decimal(24,10)")]
        public decimal? InflowQty
        {
            get
            {
                return this._InflowQty;
            }
            set
            {
                decimal? a = this._InflowQty;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._InflowQty = value;
                }
            }
        }

        /// <summary>
        /// InFactQty and OutFactQty are separate columns; setting one leaves the other unchanged.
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
                decimal? a = this._InFactQty;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._InFactQty = value;
                }
            }
        }

        [Column(Storage="_OutFactQty", DbType="Decimal(24,10)")]
        public decimal? OutFactQty
        {
            get
            {
                return this._OutFactQty;
            }
            set
            {
                decimal? a = this._OutFactQty;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._OutFactQty = value;
                }
            }
        }

        /// <summary>
        /// Not computed from CompleteQTY and a price.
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
                decimal? a = this._CompleteTotal;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._CompleteTotal = value;
                }
            }
        }

        /// <summary>
        /// The last mapped column. Like the other N-prefixed values, it is not converted from its
        /// unprefixed counterpart, CompleteTotal.
        /// </summary>
        [Column(Storage="_NCompleteTotal", DbType="Decimal(24,10)")]
        public decimal? NCompleteTotal
        {
            get
            {
                return this._NCompleteTotal;
            }
            set
            {
                decimal? a = this._NCompleteTotal;
                decimal? e = value;
                if ((((a.GetValueOrDefault() == e.GetValueOrDefault()) && (a.HasValue == e.HasValue)) != true))
                {
                    this._NCompleteTotal = value;
                }
            }
        }
    }
}
