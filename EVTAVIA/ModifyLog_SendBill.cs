/*
 * Maps each row of the dbo.ModifyLog_SendBill table onto one object for LINQ to SQL, with one
 * private backing field and one public property per column. A DataContext reads the Table and
 * Column attributes, writes query results straight into the fields named by Storage, and uses each
 * DbType when it builds SQL. Setters compare the incoming value with the stored one and assign
 * only when they differ; they raise no change events, so nothing outside the object learns of a
 * change. No column is marked IsPrimaryKey, so a DataContext can query these rows but refuses to
 * insert, update or delete them through this class.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// The schema-qualified name here is the only link to the table; renaming the class keeps the
    /// mapping, while editing this string points every query at another table.
    /// </summary>
    [Table(Name = "dbo.ModifyLog_SendBill")]
    public class ModifyLog_SendBill
    {
        /// <summary>
        /// Non-nullable because its column is NOT NULL; a new object therefore holds 0 here, and an
        /// unset value cannot be told apart from a real 0.
        /// </summary>
        private decimal _BillNumberId;

        /// <summary>
        /// Reference-typed fields like this one start as null, which matches a NULL in the nullable
        /// VarChar column.
        /// </summary>
        private string _PtypeId;

        private decimal? _Qty;

        private decimal? _SalePrice;

        private decimal? _discount;

        private decimal? _DiscountPrice;

        private decimal? _costprice;

        private decimal? _total;

        private decimal? _TaxPrice;

        private decimal? _TaxTotal;

        private string _comment;

        private int? _OrderID;

        private int? _TeamNo;

        /// <summary>
        /// Int NOT NULL column, so a plain int; a fresh object carries 0 until something assigns
        /// it.
        /// </summary>
        private int _ID;

        private int? _TeamNO1;

        private string _Serial;

        private decimal? _InputCostPrice;

        private int? _GoodsOrder;

        private decimal? _BackQty;

        private string _GoodsNumber;

        private string _ProduceDate;

        private string _ValidDate;

        private decimal? _GoodsCostPrice;

        private int? _HandZeroCost;

        private decimal? _SaleTotal;

        private decimal? _Tax;

        private string _KTypeID;

        private string _Stypeid;

        private decimal? _ShareFee;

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

        /// <summary>
        /// The only 64-bit field, matching the BigInt column it stores.
        /// </summary>
        private long? _ItemID;

        private int? _IsCombined;

        private string _entryCode;

        private decimal? _InvoiceQty;

        private decimal? _InvoiceMoney;

        private decimal? _NInvoiceMoney;

        private string _PriceSource;

        /// <summary>
        /// Plain int because the column is NOT NULL; a new object holds 0 here, as it does in
        /// _PriceStyle.
        /// </summary>
        private int _IsGift;

        private decimal? _ReferPrice;

        private int _PriceStyle;

        private decimal? _InvoiceMoneyEX;

        private decimal? _NInvoiceMoneyEX;

        private decimal? _InvoiceCostTotal;

        private decimal? _OldID;

        private decimal? _OldBillNumberID;

        private decimal? _InvoiceNQty;

        private decimal? _CostTotal;

        private decimal? _InvoiceSaleMoney;

        private decimal? _NInvoiceSaleMoney;

        private int? _ShowOrder;

        /// <summary>
        /// The only date-and-time field; its setter uses a differently shaped nullable test that
        /// gives the same result as the other nullable setters.
        /// </summary>
        private DateTime? _ModifyTime;

        private int? _ModifyCount;


        /// <summary>
        /// LINQ to SQL builds each row's object through this parameterless constructor and then
        /// writes the Storage fields, so it must stay public and must not require arguments.
        /// </summary>
        public ModifyLog_SendBill()
        {
        }


        /// <summary>
        /// No Name is given, so the column name comes from the property name; Decimal(10,0) holds
        /// whole numbers of up to 10 digits with none after the point.
        /// </summary>
        [Column(Storage = "_BillNumberId", DbType = "Decimal(10,0) NOT NULL")]
        public decimal BillNumberId
        {
            get
            {
                // Reads return the field as stored; nothing is loaded or defaulted on access.
                return this._BillNumberId;
            }
            set
            {
                // Plain != is enough for a non-nullable decimal. Decimal equality ignores trailing
                // zeros, so assigning 7.00m over a stored 7m is skipped and the field keeps 7m
                // with its original scale.
                if (this._BillNumberId != value)
                {
                    this._BillNumberId = value;
                }
            }
        }

        /// <summary>
        /// Non-Unicode text of at most 50 characters; nothing in this class checks a value's length
        /// against that limit.
        /// </summary>
        [Column(Storage = "_PtypeId", DbType = "VarChar(50)")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                // String != compares contents ordinally and case-sensitively, so "a" replacing "A"
                // is stored, and null and the empty string count as different values.
                if (this._PtypeId != value)
                {
                    this._PtypeId = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) allows 14 digits before the point and 10 after; the class neither rounds
        /// nor range-checks a value to fit.
        /// </summary>
        [Column(Storage = "_Qty", DbType = "Decimal(24,10)")]
        public decimal? Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                decimal? nullable = this._Qty;
                decimal? nullable1 = value;
                // True when the underlying values differ, or when they match only because
                // GetValueOrDefault turned a null into 0 while the other side has a value. Stored
                // null, new 0: 0 == 0, HasValue false != true, so 0 is stored. Stored 3, new 3:
                // equal values and equal HasValue, so nothing is written. Stored null, new null is
                // skipped the same way.
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._Qty = value;
                }
            }
        }

        /// <summary>
        /// LINQ to SQL fills _SalePrice directly through Storage when it reads a row, so this
        /// setter runs only for assignments made by code.
        /// </summary>
        [Column(Storage = "_SalePrice", DbType = "Decimal(24,10)")]
        public decimal? SalePrice
        {
            get
            {
                return this._SalePrice;
            }
            set
            {
                decimal? nullable = this._SalePrice;
                decimal? nullable1 = value;
                // With 12.5 stored and 12.50 assigned, the decimals compare equal and both have
                // values, so the field keeps 12.5 and its single decimal place.
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._SalePrice = value;
                }
            }
        }

        /// <summary>
        /// Callers and queries use the lower-case name as written, and since Name is omitted, the
        /// mapped column is discount as well.
        /// </summary>
        [Column(Storage = "_discount", DbType = "Decimal(24,10)")]
        public decimal? discount
        {
            get
            {
                return this._discount;
            }
            set
            {
                decimal? nullable = this._discount;
                decimal? nullable1 = value;
                // Null and 0 are distinct here: changing from one to the other fails the value
                // comparison's tie only on HasValue, and is stored.
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._discount = value;
                }
            }
        }

        /// <summary>
        /// Its own column and field; assigning SalePrice or discount does not recompute this value.
        /// </summary>
        [Column(Storage = "_DiscountPrice", DbType = "Decimal(24,10)")]
        public decimal? DiscountPrice
        {
            get
            {
                return this._DiscountPrice;
            }
            set
            {
                decimal? nullable = this._DiscountPrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._DiscountPrice = value;
                }
            }
        }

        /// <summary>
        /// Separate from GoodsCostPrice, InputCostPrice and CostTotal; each has its own field, and
        /// setting one never touches another.
        /// </summary>
        [Column(Storage = "_costprice", DbType = "Decimal(24,10)")]
        public decimal? costprice
        {
            get
            {
                return this._costprice;
            }
            set
            {
                decimal? nullable = this._costprice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._costprice = value;
                }
            }
        }

        /// <summary>
        /// Amounts are stored exactly as assigned; no setter in this class derives total from Qty
        /// or any price.
        /// </summary>
        [Column(Storage = "_total", DbType = "Decimal(24,10)")]
        public decimal? total
        {
            get
            {
                return this._total;
            }
            set
            {
                decimal? nullable = this._total;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._total = value;
                }
            }
        }

        /// <summary>
        /// Nullable Decimal(24,10) like the other amount columns, with the same skip-if-equal
        /// setter.
        /// </summary>
        [Column(Storage = "_TaxPrice", DbType = "Decimal(24,10)")]
        public decimal? TaxPrice
        {
            get
            {
                return this._TaxPrice;
            }
            set
            {
                decimal? nullable = this._TaxPrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._TaxPrice = value;
                }
            }
        }

        /// <summary>
        /// Independent of TaxPrice and Qty; the class holds no rule tying them together.
        /// </summary>
        [Column(Storage = "_TaxTotal", DbType = "Decimal(24,10)")]
        public decimal? TaxTotal
        {
            get
            {
                return this._TaxTotal;
            }
            set
            {
                decimal? nullable = this._TaxTotal;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._TaxTotal = value;
                }
            }
        }

        /// <summary>
        /// Text of up to 255 characters; switching between null and an empty comment passes the !=
        /// test and is stored.
        /// </summary>
        [Column(Storage = "_comment", DbType = "VarChar(255)")]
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
        /// Nullable Int mapped to int?, so a NULL column reads back as null, not 0.
        /// </summary>
        [Column(Storage = "_OrderID", DbType = "Int")]
        public int? OrderID
        {
            get
            {
                return this._OrderID;
            }
            set
            {
                int? nullable = this._OrderID;
                int? nullable1 = value;
                // Works as for decimal?: stored 0, new null gives equal defaults but unequal
                // HasValue, so null is stored.
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._OrderID = value;
                }
            }
        }

        /// <summary>
        /// Nullable Int, kept apart from TeamNO1; neither setter writes the other's field.
        /// </summary>
        [Column(Storage = "_TeamNo", DbType = "Int")]
        public int? TeamNo
        {
            get
            {
                return this._TeamNo;
            }
            set
            {
                int? nullable = this._TeamNo;
                int? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._TeamNo = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL but not marked IsPrimaryKey, so the DataContext does not use ID to
        /// recognise rows; two reads of the same row yield separate objects.
        /// </summary>
        [Column(Storage = "_ID", DbType = "Int NOT NULL")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Assigning the value already held is a no-op; any other int, including 0 or a
                // negative, is stored.
                if (this._ID != value)
                {
                    this._ID = value;
                }
            }
        }

        /// <summary>
        /// Its own Int column, distinct from TeamNo despite the similar name.
        /// </summary>
        [Column(Storage = "_TeamNO1", DbType = "Int")]
        public int? TeamNO1
        {
            get
            {
                return this._TeamNO1;
            }
            set
            {
                int? nullable = this._TeamNO1;
                int? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._TeamNO1 = value;
                }
            }
        }

        /// <summary>
        /// The only text column declared with MAX rather than a fixed length.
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
                if (this._Serial != value)
                {
                    this._Serial = value;
                }
            }
        }

        /// <summary>
        /// Its own Decimal(24,10) column; values set here are not copied into costprice or
        /// GoodsCostPrice.
        /// </summary>
        [Column(Storage = "_InputCostPrice", DbType = "Decimal(24,10)")]
        public decimal? InputCostPrice
        {
            get
            {
                return this._InputCostPrice;
            }
            set
            {
                decimal? nullable = this._InputCostPrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._InputCostPrice = value;
                }
            }
        }

        /// <summary>
        /// Nullable Int; no ordering or uniqueness is enforced by the class.
        /// </summary>
        [Column(Storage = "_GoodsOrder", DbType = "Int")]
        public int? GoodsOrder
        {
            get
            {
                return this._GoodsOrder;
            }
            set
            {
                int? nullable = this._GoodsOrder;
                int? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._GoodsOrder = value;
                }
            }
        }

        /// <summary>
        /// Stored as given; nothing here compares it with Qty or limits it to Qty.
        /// </summary>
        [Column(Storage = "_BackQty", DbType = "Decimal(24,10)")]
        public decimal? BackQty
        {
            get
            {
                return this._BackQty;
            }
            set
            {
                decimal? nullable = this._BackQty;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._BackQty = value;
                }
            }
        }

        /// <summary>
        /// Text of up to 100 characters, longer than the 50 allowed for the id-style columns.
        /// </summary>
        [Column(Storage = "_GoodsNumber", DbType = "VarChar(100)")]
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
        /// Kept as VarChar(50) text rather than a date type, so no parsing or validation happens
        /// here, and ordering on it in a query is ordering of strings.
        /// </summary>
        [Column(Storage = "_ProduceDate", DbType = "VarChar(50)")]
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
        /// Also text, not a date; an empty string, null or any free text is accepted unchanged.
        /// </summary>
        [Column(Storage = "_ValidDate", DbType = "VarChar(50)")]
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
        /// Nullable Decimal(24,10), independent of the other cost fields.
        /// </summary>
        [Column(Storage = "_GoodsCostPrice", DbType = "Decimal(24,10)")]
        public decimal? GoodsCostPrice
        {
            get
            {
                return this._GoodsCostPrice;
            }
            set
            {
                decimal? nullable = this._GoodsCostPrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._GoodsCostPrice = value;
                }
            }
        }

        /// <summary>
        /// A nullable Int rather than a bool, so any integer or null is accepted.
        /// </summary>
        [Column(Storage = "_HandZeroCost", DbType = "Int")]
        public int? HandZeroCost
        {
            get
            {
                return this._HandZeroCost;
            }
            set
            {
                int? nullable = this._HandZeroCost;
                int? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._HandZeroCost = value;
                }
            }
        }

        /// <summary>
        /// Its own column; the setter does not recompute it from other amounts.
        /// </summary>
        [Column(Storage = "_SaleTotal", DbType = "Decimal(24,10)")]
        public decimal? SaleTotal
        {
            get
            {
                return this._SaleTotal;
            }
            set
            {
                decimal? nullable = this._SaleTotal;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._SaleTotal = value;
                }
            }
        }

        /// <summary>
        /// Plain nullable decimal; the class gives Tax no range and applies it to no other field.
        /// </summary>
        [Column(Storage = "_Tax", DbType = "Decimal(24,10)")]
        public decimal? Tax
        {
            get
            {
                return this._Tax;
            }
            set
            {
                decimal? nullable = this._Tax;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._Tax = value;
                }
            }
        }

        /// <summary>
        /// Text key of up to 50 characters; the class has no Association attributes, so no
        /// navigation property leads from it to another row.
        /// </summary>
        [Column(Storage = "_KTypeID", DbType = "VarChar(50)")]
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

        /// <summary>
        /// Same VarChar(50) mapping as KTypeID; the string setter treats "x" and "X" as different.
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
                if (this._Stypeid != value)
                {
                    this._Stypeid = value;
                }
            }
        }

        /// <summary>
        /// Nullable Decimal(24,10), set and read on its own.
        /// </summary>
        [Column(Storage = "_ShareFee", DbType = "Decimal(24,10)")]
        public decimal? ShareFee
        {
            get
            {
                return this._ShareFee;
            }
            set
            {
                decimal? nullable = this._ShareFee;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._ShareFee = value;
                }
            }
        }

        /// <summary>
        /// Independent of Tax, TaxTotal and NTaxMoney; no value flows between them here.
        /// </summary>
        [Column(Storage = "_TaxMoney", DbType = "Decimal(24,10)")]
        public decimal? TaxMoney
        {
            get
            {
                return this._TaxMoney;
            }
            set
            {
                decimal? nullable = this._TaxMoney;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._TaxMoney = value;
                }
            }
        }

        /// <summary>
        /// A separate column from SalePrice; setting one leaves the other unchanged.
        /// </summary>
        [Column(Storage = "_NSalePrice", DbType = "Decimal(24,10)")]
        public decimal? NSalePrice
        {
            get
            {
                return this._NSalePrice;
            }
            set
            {
                decimal? nullable = this._NSalePrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._NSalePrice = value;
                }
            }
        }

        /// <summary>
        /// Its own nullable Decimal(24,10), not computed from NSalePrice.
        /// </summary>
        [Column(Storage = "_NSaleTotal", DbType = "Decimal(24,10)")]
        public decimal? NSaleTotal
        {
            get
            {
                return this._NSaleTotal;
            }
            set
            {
                decimal? nullable = this._NSaleTotal;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._NSaleTotal = value;
                }
            }
        }

        /// <summary>
        /// Same mapping and skip-if-equal setter as DiscountPrice, on a column of its own.
        /// </summary>
        [Column(Storage = "_NDiscountPrice", DbType = "Decimal(24,10)")]
        public decimal? NDiscountPrice
        {
            get
            {
                return this._NDiscountPrice;
            }
            set
            {
                decimal? nullable = this._NDiscountPrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._NDiscountPrice = value;
                }
            }
        }

        /// <summary>
        /// Not derived from total or any N-prefixed price; stored exactly as assigned.
        /// </summary>
        [Column(Storage = "_NTotal", DbType = "Decimal(24,10)")]
        public decimal? NTotal
        {
            get
            {
                return this._NTotal;
            }
            set
            {
                decimal? nullable = this._NTotal;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._NTotal = value;
                }
            }
        }

        /// <summary>
        /// Nullable Decimal(24,10); null and 0 stay distinct through the setter.
        /// </summary>
        [Column(Storage = "_NTaxPrice", DbType = "Decimal(24,10)")]
        public decimal? NTaxPrice
        {
            get
            {
                return this._NTaxPrice;
            }
            set
            {
                decimal? nullable = this._NTaxPrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._NTaxPrice = value;
                }
            }
        }

        /// <summary>
        /// Its own column, independent of TaxTotal.
        /// </summary>
        [Column(Storage = "_NTaxTotal", DbType = "Decimal(24,10)")]
        public decimal? NTaxTotal
        {
            get
            {
                return this._NTaxTotal;
            }
            set
            {
                decimal? nullable = this._NTaxTotal;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._NTaxTotal = value;
                }
            }
        }

        /// <summary>
        /// Nullable Decimal(24,10), last of the N-prefixed amount columns before the unit fields.
        /// </summary>
        [Column(Storage = "_NTaxMoney", DbType = "Decimal(24,10)")]
        public decimal? NTaxMoney
        {
            get
            {
                return this._NTaxMoney;
            }
            set
            {
                decimal? nullable = this._NTaxMoney;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._NTaxMoney = value;
                }
            }
        }

        /// <summary>
        /// Nullable Int; nothing here ties it to UnitRate or converts quantities with it.
        /// </summary>
        [Column(Storage = "_UnitID", DbType = "Int")]
        public int? UnitID
        {
            get
            {
                return this._UnitID;
            }
            set
            {
                int? nullable = this._UnitID;
                int? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._UnitID = value;
                }
            }
        }

        /// <summary>
        /// Separate from UnitID; each setter writes only its own field.
        /// </summary>
        [Column(Storage = "_NUnitID", DbType = "Int")]
        public int? NUnitID
        {
            get
            {
                return this._NUnitID;
            }
            set
            {
                int? nullable = this._NUnitID;
                int? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._NUnitID = value;
                }
            }
        }

        /// <summary>
        /// Not derived from Qty; the class performs no unit conversion between them.
        /// </summary>
        [Column(Storage = "_NQty", DbType = "Decimal(24,10)")]
        public decimal? NQty
        {
            get
            {
                return this._NQty;
            }
            set
            {
                decimal? nullable = this._NQty;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._NQty = value;
                }
            }
        }

        /// <summary>
        /// Stored rate only; no property multiplies or divides a quantity by it.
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
                decimal? nullable = this._UnitRate;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._UnitRate = value;
                }
            }
        }

        /// <summary>
        /// Text of up to 50 characters, compared ordinally in the setter.
        /// </summary>
        [Column(Storage = "_NUnitMsg", DbType = "VarChar(50)")]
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
        /// Nullable Int, alongside MQty, MUnitRate and MUnitMsg, all set independently.
        /// </summary>
        [Column(Storage = "_MUnitID", DbType = "Int")]
        public int? MUnitID
        {
            get
            {
                return this._MUnitID;
            }
            set
            {
                int? nullable = this._MUnitID;
                int? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._MUnitID = value;
                }
            }
        }

        /// <summary>
        /// Own Decimal(24,10) column; neither Qty nor NQty changes when this is set.
        /// </summary>
        [Column(Storage = "_MQty", DbType = "Decimal(24,10)")]
        public decimal? MQty
        {
            get
            {
                return this._MQty;
            }
            set
            {
                decimal? nullable = this._MQty;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._MQty = value;
                }
            }
        }

        /// <summary>
        /// Independent of UnitRate; both are plain stored values.
        /// </summary>
        [Column(Storage = "_MUnitRate", DbType = "Decimal(24,10)")]
        public decimal? MUnitRate
        {
            get
            {
                return this._MUnitRate;
            }
            set
            {
                decimal? nullable = this._MUnitRate;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._MUnitRate = value;
                }
            }
        }

        /// <summary>
        /// VarChar(50) text, same handling as NUnitMsg.
        /// </summary>
        [Column(Storage = "_MUnitMsg", DbType = "VarChar(50)")]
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
        /// A distinct column from SalePrice and NSalePrice; the class keeps no relation among the
        /// three.
        /// </summary>
        [Column(Storage = "_MSalePrice", DbType = "Decimal(24,10)")]
        public decimal? MSalePrice
        {
            get
            {
                return this._MSalePrice;
            }
            set
            {
                decimal? nullable = this._MSalePrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._MSalePrice = value;
                }
            }
        }

        /// <summary>
        /// Nullable Decimal(24,10), set on its own.
        /// </summary>
        [Column(Storage = "_MDiscountPrice", DbType = "Decimal(24,10)")]
        public decimal? MDiscountPrice
        {
            get
            {
                return this._MDiscountPrice;
            }
            set
            {
                decimal? nullable = this._MDiscountPrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._MDiscountPrice = value;
                }
            }
        }

        /// <summary>
        /// Same skip-if-equal setter as the other nullable decimals.
        /// </summary>
        [Column(Storage = "_MTaxPrice", DbType = "Decimal(24,10)")]
        public decimal? MTaxPrice
        {
            get
            {
                return this._MTaxPrice;
            }
            set
            {
                decimal? nullable = this._MTaxPrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._MTaxPrice = value;
                }
            }
        }

        /// <summary>
        /// Its own column, separate from MSalePrice.
        /// </summary>
        [Column(Storage = "_CurMSalePrice", DbType = "Decimal(24,10)")]
        public decimal? CurMSalePrice
        {
            get
            {
                return this._CurMSalePrice;
            }
            set
            {
                decimal? nullable = this._CurMSalePrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._CurMSalePrice = value;
                }
            }
        }

        /// <summary>
        /// Stored as assigned; not derived from MDiscountPrice.
        /// </summary>
        [Column(Storage = "_CurMDiscountPrice", DbType = "Decimal(24,10)")]
        public decimal? CurMDiscountPrice
        {
            get
            {
                return this._CurMDiscountPrice;
            }
            set
            {
                decimal? nullable = this._CurMDiscountPrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._CurMDiscountPrice = value;
                }
            }
        }

        /// <summary>
        /// Nullable Decimal(24,10), last of the Cur-prefixed columns.
        /// </summary>
        [Column(Storage = "_CurMTaxPrice", DbType = "Decimal(24,10)")]
        public decimal? CurMTaxPrice
        {
            get
            {
                return this._CurMTaxPrice;
            }
            set
            {
                decimal? nullable = this._CurMTaxPrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._CurMTaxPrice = value;
                }
            }
        }

        /// <summary>
        /// Nullable Int; no association links it to another entity.
        /// </summary>
        [Column(Storage = "_CargoID", DbType = "Int")]
        public int? CargoID
        {
            get
            {
                return this._CargoID;
            }
            set
            {
                int? nullable = this._CargoID;
                int? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._CargoID = value;
                }
            }
        }

        /// <summary>
        /// BigInt maps to long?, so ids beyond the Int range fit here.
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
                long? nullable = this._ItemID;
                long? nullable1 = value;
                // For long? the test runs the same way: stored null, new 0 gives 0 == 0 by
                // GetValueOrDefault, but HasValue differs, so 0 is stored.
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._ItemID = value;
                }
            }
        }

        /// <summary>
        /// Nullable Int, not bool; any integer or null passes through.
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
                int? nullable = this._IsCombined;
                int? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._IsCombined = value;
                }
            }
        }

        /// <summary>
        /// Text of up to 200 characters, compared case-sensitively by the setter.
        /// </summary>
        [Column(Storage = "_entryCode", DbType = "VarChar(200)")]
        public string entryCode
        {
            get
            {
                return this._entryCode;
            }
            set
            {
                if (this._entryCode != value)
                {
                    this._entryCode = value;
                }
            }
        }

        /// <summary>
        /// Its own column, not tied to Qty or InvoiceNQty.
        /// </summary>
        [Column(Storage = "_InvoiceQty", DbType = "Decimal(24,10)")]
        public decimal? InvoiceQty
        {
            get
            {
                return this._InvoiceQty;
            }
            set
            {
                decimal? nullable = this._InvoiceQty;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._InvoiceQty = value;
                }
            }
        }

        /// <summary>
        /// Nullable Decimal(24,10), independent of InvoiceMoneyEX and InvoiceSaleMoney.
        /// </summary>
        [Column(Storage = "_InvoiceMoney", DbType = "Decimal(24,10)")]
        public decimal? InvoiceMoney
        {
            get
            {
                return this._InvoiceMoney;
            }
            set
            {
                decimal? nullable = this._InvoiceMoney;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._InvoiceMoney = value;
                }
            }
        }

        /// <summary>
        /// Separate from InvoiceMoney; setting one leaves the other as it was.
        /// </summary>
        [Column(Storage = "_NInvoiceMoney", DbType = "Decimal(24,10)")]
        public decimal? NInvoiceMoney
        {
            get
            {
                return this._NInvoiceMoney;
            }
            set
            {
                decimal? nullable = this._NInvoiceMoney;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._NInvoiceMoney = value;
                }
            }
        }

        /// <summary>
        /// VarChar(200) text; null and the empty string count as different values.
        /// </summary>
        [Column(Storage = "_PriceSource", DbType = "VarChar(200)")]
        public string PriceSource
        {
            get
            {
                return this._PriceSource;
            }
            set
            {
                if (this._PriceSource != value)
                {
                    this._PriceSource = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL mapped to a non-nullable int rather than bool, so values other than 0 and 1
        /// are kept unchanged.
        /// </summary>
        [Column(Storage = "_IsGift", DbType = "Int NOT NULL")]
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
        /// Nullable Decimal(24,10); nothing here compares it with SalePrice.
        /// </summary>
        [Column(Storage = "_ReferPrice", DbType = "Decimal(24,10)")]
        public decimal? ReferPrice
        {
            get
            {
                return this._ReferPrice;
            }
            set
            {
                decimal? nullable = this._ReferPrice;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._ReferPrice = value;
                }
            }
        }

        /// <summary>
        /// Non-nullable int for an Int NOT NULL column; a new object starts at 0.
        /// </summary>
        [Column(Storage = "_PriceStyle", DbType = "Int NOT NULL")]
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

        /// <summary>
        /// Its own column, distinct from InvoiceMoney.
        /// </summary>
        [Column(Storage = "_InvoiceMoneyEX", DbType = "Decimal(24,10)")]
        public decimal? InvoiceMoneyEX
        {
            get
            {
                return this._InvoiceMoneyEX;
            }
            set
            {
                decimal? nullable = this._InvoiceMoneyEX;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._InvoiceMoneyEX = value;
                }
            }
        }

        /// <summary>
        /// Nullable Decimal(24,10), set independently of NInvoiceMoney.
        /// </summary>
        [Column(Storage = "_NInvoiceMoneyEX", DbType = "Decimal(24,10)")]
        public decimal? NInvoiceMoneyEX
        {
            get
            {
                return this._NInvoiceMoneyEX;
            }
            set
            {
                decimal? nullable = this._NInvoiceMoneyEX;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._NInvoiceMoneyEX = value;
                }
            }
        }

        /// <summary>
        /// Not computed from CostTotal or InvoiceQty; stored as given.
        /// </summary>
        [Column(Storage = "_InvoiceCostTotal", DbType = "Decimal(24,10)")]
        public decimal? InvoiceCostTotal
        {
            get
            {
                return this._InvoiceCostTotal;
            }
            set
            {
                decimal? nullable = this._InvoiceCostTotal;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._InvoiceCostTotal = value;
                }
            }
        }

        /// <summary>
        /// Decimal(10,0) like BillNumberId but nullable, so whole numbers of up to 10 digits or
        /// null.
        /// </summary>
        [Column(Storage = "_OldID", DbType = "Decimal(10,0)")]
        public decimal? OldID
        {
            get
            {
                return this._OldID;
            }
            set
            {
                decimal? nullable = this._OldID;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._OldID = value;
                }
            }
        }

        /// <summary>
        /// Same type as BillNumberId yet nullable, with no mapped link between the two.
        /// </summary>
        [Column(Storage = "_OldBillNumberID", DbType = "Decimal(10,0)")]
        public decimal? OldBillNumberID
        {
            get
            {
                return this._OldBillNumberID;
            }
            set
            {
                decimal? nullable = this._OldBillNumberID;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._OldBillNumberID = value;
                }
            }
        }

        /// <summary>
        /// Independent of InvoiceQty and NQty.
        /// </summary>
        [Column(Storage = "_InvoiceNQty", DbType = "Decimal(24,10)")]
        public decimal? InvoiceNQty
        {
            get
            {
                return this._InvoiceNQty;
            }
            set
            {
                decimal? nullable = this._InvoiceNQty;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._InvoiceNQty = value;
                }
            }
        }

        /// <summary>
        /// Stored total, separate from costprice and InvoiceCostTotal.
        /// </summary>
        [Column(Storage = "_CostTotal", DbType = "Decimal(24,10)")]
        public decimal? CostTotal
        {
            get
            {
                return this._CostTotal;
            }
            set
            {
                decimal? nullable = this._CostTotal;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._CostTotal = value;
                }
            }
        }

        /// <summary>
        /// Nullable Decimal(24,10), independent of InvoiceMoney.
        /// </summary>
        [Column(Storage = "_InvoiceSaleMoney", DbType = "Decimal(24,10)")]
        public decimal? InvoiceSaleMoney
        {
            get
            {
                return this._InvoiceSaleMoney;
            }
            set
            {
                decimal? nullable = this._InvoiceSaleMoney;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._InvoiceSaleMoney = value;
                }
            }
        }

        /// <summary>
        /// Its own column, separate from InvoiceSaleMoney.
        /// </summary>
        [Column(Storage = "_NInvoiceSaleMoney", DbType = "Decimal(24,10)")]
        public decimal? NInvoiceSaleMoney
        {
            get
            {
                return this._NInvoiceSaleMoney;
            }
            set
            {
                decimal? nullable = this._NInvoiceSaleMoney;
                decimal? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._NInvoiceSaleMoney = value;
                }
            }
        }

        /// <summary>
        /// Nullable Int; the class imposes no ordering or uniqueness on it.
        /// </summary>
        [Column(Storage = "_ShowOrder", DbType = "Int")]
        public int? ShowOrder
        {
            get
            {
                return this._ShowOrder;
            }
            set
            {
                int? nullable = this._ShowOrder;
                int? nullable1 = value;
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._ShowOrder = value;
                }
            }
        }

        /// <summary>
        /// The setter compares full DateTime values including ticks, so two times that differ by
        /// less than a millisecond still count as a change.
        /// </summary>
        [Column(Storage = "_ModifyTime", DbType = "DateTime")]
        public DateTime? ModifyTime
        {
            get
            {
                return this._ModifyTime;
            }
            set
            {
                DateTime? nullable = this._ModifyTime;
                DateTime? nullable1 = value;
                // Checks presence first, then value. Both null: HasValue equal and first not set,
                // so skipped. Stored 10:00, new 10:00: equal, skipped. Stored 10:00, new null:
                // HasValue differs, so null is stored.
                if ((nullable.HasValue == nullable1.HasValue ? nullable.HasValue && nullable.GetValueOrDefault() != nullable1.GetValueOrDefault() : true))
                {
                    this._ModifyTime = value;
                }
            }
        }

        /// <summary>
        /// Nullable Int; nothing here increments it when other fields change.
        /// </summary>
        [Column(Storage = "_ModifyCount", DbType = "Int")]
        public int? ModifyCount
        {
            get
            {
                return this._ModifyCount;
            }
            set
            {
                int? nullable = this._ModifyCount;
                int? nullable1 = value;
                // Stored 2, new 3: values differ, so 3 is stored; stored 2, new 2 is skipped.
                if ((nullable.GetValueOrDefault() == nullable1.GetValueOrDefault() ? nullable.HasValue != nullable1.HasValue : true))
                {
                    this._ModifyCount = value;
                }
            }
        }
    }
}
