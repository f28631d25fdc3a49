/*
 * Maps one row of the dbo.ModifyLog_AppraisalBill table to a LINQ to SQL entity. Every mapped
 * value sits in a private backing field, and a public property exposes it with a Column attribute
 * that names that field as its Storage. When LINQ to SQL materializes query results, it writes
 * those fields directly rather than calling the setters. Application code reads and writes through
 * the properties instead. The class holds no logic, no relations and no change notifications, so
 * the DataContext that loads it and the SQL column definitions carry all of its behaviour.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    /// <summary>
    /// The Table attribute binds this class to the dbo schema table, so
    /// DataContext.GetTable&lt;ModifyLog_AppraisalBill&gt;() queries it. No Column here sets
    /// IsPrimaryKey, so LINQ to SQL gives instances no identity. It can read rows through this
    /// mapping, but SubmitChanges cannot insert, update or delete them.
    /// </summary>
    [Table(Name = "dbo.ModifyLog_AppraisalBill")]
    public class ModifyLog_AppraisalBill
    {
        /// <summary>
        /// This is one of only two non-nullable backing fields, the other being _orderid. A freshly
        /// constructed instance therefore holds 0 here rather than null, matching the NOT NULL
        /// column it maps to.
        /// </summary>
        private decimal _BillNumberId;

        /// <summary>
        /// String backing fields start as null. On write, a null string is sent as SQL NULL,
        /// because every VarChar column here allows NULL.
        /// </summary>
        private string _PtypeId;

        /// <summary>
        /// Nullable decimal fields pair with nullable Decimal(24,10) columns, so a NULL in the
        /// database arrives as null instead of 0. Callers must handle HasValue before doing
        /// arithmetic.
        /// </summary>
        private decimal? _Qty;

        private decimal? _SalePrice;

        private decimal? _discount;

        private decimal? _DiscountPrice;

        private decimal? _total;

        private decimal? _TaxPrice;

        private decimal? _TaxTotal;

        private string _comment;

        private int? _TeamNo1;

        private int? _TeamNo;

        /// <summary>
        /// This field is non-nullable to match its NOT NULL Int column. A new instance that is
        /// never assigned reads 0, never null.
        /// </summary>
        private int _orderid;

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
        /// This is the only long-typed field, paired with a BigInt column. An int would overflow on
        /// any stored value above 2147483647.
        /// </summary>
        private long? _ItemID;

        private int? _IsCombined;

        private string _entryCode;

        private decimal? _InvoiceQty;

        private decimal? _InvoiceMoney;

        private decimal? _NInvoiceMoney;

        private int? _IsGift;

        private decimal? _InvoiceMoneyEX;

        private decimal? _NInvoiceMoneyEX;

        private decimal? _InvoiceCostTotal;

        private decimal? _OldID;

        private decimal? _OldBillNumberID;

        private decimal? _InvoiceNQty;

        private decimal? _InvoiceSaleMoney;

        private decimal? _NInvoiceSaleMoney;

        private decimal? _ShareFee;

        private int? _ShowOrder;

        /// <summary>
        /// This field is a nullable int with no key or generation settings. Its value only ever
        /// comes from what the query reads or what callers assign.
        /// </summary>
        private int? _ID;

        /// <summary>
        /// The field is nullable so that a NULL ModifyTime column materializes as null instead of
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _ModifyTime;

        private int? _ModifyCount;

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to materialize rows. It leaves
        /// every field at its default: 0 for the two non-nullable numbers and null for everything
        /// else.
        /// </summary>
        public ModifyLog_AppraisalBill()
        {}

        /// <summary>
        /// The column is declared NOT NULL, so the property type is plain decimal. Decimal(10,0)
        /// holds whole numbers of up to 10 digits, from -9999999999 to 9999999999. A value such as
        /// 12345678901 has 11 digits and cannot fit. No Name is given, so the SQL column name is
        /// taken from the property name BillNumberId.
        /// </summary>
        [Column(Storage = "_BillNumberId", DbType = "Decimal(10,0) NOT NULL")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                // The comparison only skips assigning an identical value. No PropertyChanging or
                // PropertyChanged event is raised either way, so nothing outside the class can
                // observe the assignment.
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }

        /// <summary>
        /// VarChar(50) is a non-Unicode column of at most 50 characters. Characters outside the
        /// database code page can be stored differently from what this string holds.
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
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) keeps 24 digits in total, 10 of them after the decimal point. That leaves
        /// 14 integer digits, so the largest magnitude is 99999999999999.9999999999. A C# decimal
        /// such as 1.123456789012 has 12 fraction digits and cannot be kept at full precision in
        /// this column.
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
                // The comparison is lifted over nullable decimals. null != null is false, so
                // assigning null to a null field does nothing. null != 2.5m is true, so switching
                // between null and a number always assigns. For decimals, 2.50m and 2.5m compare
                // equal and the field keeps its earlier scale.
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }

        [Column(Storage = "_SalePrice", DbType = "Decimal(24,10)")]
        public decimal? SalePrice
        {
            get
            {
                return this._SalePrice;
            }
            set
            {
                if ((this._SalePrice != value))
                {
                    this._SalePrice = value;
                }
            }
        }

        /// <summary>
        /// The lowercase property name is used as the column name because Column gives no Name.
        /// Renaming the property would point the mapping at a different column.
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
                if ((this._discount != value))
                {
                    this._discount = value;
                }
            }
        }

        [Column(Storage = "_DiscountPrice", DbType = "Decimal(24,10)")]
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
        /// This property is mapped exactly like the other Decimal(24,10) columns. Its lowercase
        /// name, like discount and comment, must match the table column as written.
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
                if ((this._total != value))
                {
                    this._total = value;
                }
            }
        }

        [Column(Storage = "_TaxPrice", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_TaxTotal", DbType = "Decimal(24,10)")]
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
        /// At most 255 non-Unicode characters fit in this column. The property itself applies no
        /// length check, so the limit is enforced only by the database on write.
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
                // Strings compare by value with !=, not by reference. Assigning an equal string
                // held in a different instance leaves the field unchanged.
                if ((this._comment != value))
                {
                    this._comment = value;
                }
            }
        }

        /// <summary>
        /// TeamNo1 and the next column, TeamNo, are separate nullable Int columns. Each maps to its
        /// own backing field, and neither property reads or sets the other.
        /// </summary>
        [Column(Storage = "_TeamNo1", DbType = "Int")]
        public int? TeamNo1
        {
            get
            {
                return this._TeamNo1;
            }
            set
            {
                if ((this._TeamNo1 != value))
                {
                    this._TeamNo1 = value;
                }
            }
        }

        [Column(Storage = "_TeamNo", DbType = "Int")]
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
        /// The Int NOT NULL column pairs with a non-nullable int. A row can never materialize with
        /// a missing value here, and an unassigned new instance supplies 0.
        /// </summary>
        [Column(Storage = "_orderid", DbType = "Int NOT NULL")]
        public int orderid
        {
            get
            {
                return this._orderid;
            }
            set
            {
                if ((this._orderid != value))
                {
                    this._orderid = value;
                }
            }
        }

        /// <summary>
        /// VarChar(MAX) has no fixed length limit up to the SQL Server large-value maximum. This is
        /// the only unbounded string column in the mapping.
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

        [Column(Storage = "_InputCostPrice", DbType = "Decimal(24,10)")]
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
        /// Like every int? property here, GoodsOrder maps a nullable Int column. Reading it without
        /// checking HasValue and then taking .Value throws when the column was NULL.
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
                if ((this._GoodsOrder != value))
                {
                    this._GoodsOrder = value;
                }
            }
        }

        /// <summary>
        /// This property maps another Decimal(24,10) column with the same 14-integer-digit,
        /// 10-fraction-digit range described for Qty.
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
                if ((this._BackQty != value))
                {
                    this._BackQty = value;
                }
            }
        }

        /// <summary>
        /// The limit is 100 characters, wider than the 50-character identifier columns in this
        /// mapping.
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
                if ((this._GoodsNumber != value))
                {
                    this._GoodsNumber = value;
                }
            }
        }

        /// <summary>
        /// The column is typed VarChar(50), so the value stays a string. LINQ comparisons or
        /// ordering on it are translated as string comparisons, not date comparisons. For example,
        /// "9" sorts after "10".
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
                if ((this._ProduceDate != value))
                {
                    this._ProduceDate = value;
                }
            }
        }

        /// <summary>
        /// Like ProduceDate, this string is not parsed or validated by the mapping. Any text of up
        /// to 50 characters round-trips unchanged.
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
                if ((this._ValidDate != value))
                {
                    this._ValidDate = value;
                }
            }
        }

        [Column(Storage = "_GoodsCostPrice", DbType = "Decimal(24,10)")]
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
        /// The column is a nullable Int, and the mapping imposes no range on it. The type itself
        /// does not limit it to 0 or 1.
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
                if ((this._HandZeroCost != value))
                {
                    this._HandZeroCost = value;
                }
            }
        }

        [Column(Storage = "_SaleTotal", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_Tax", DbType = "Decimal(24,10)")]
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
        /// This is one of three VarChar(50) string columns (PtypeId, KTypeID, Stypeid) whose
        /// properties apply the same compare-and-assign setter.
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
                if ((this._KTypeID != value))
                {
                    this._KTypeID = value;
                }
            }
        }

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

        /// <summary>
        /// This property maps another nullable Decimal(24,10) column. No property here derives its
        /// value from any other, so related amounts stay consistent only if callers set them
        /// together.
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
                if ((this._TaxMoney != value))
                {
                    this._TaxMoney = value;
                }
            }
        }

        /// <summary>
        /// This begins the run of N-prefixed columns, each with its own Decimal(24,10) backing
        /// field. The mapping treats each one independently of the similarly named column without
        /// the prefix.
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
                if ((this._NSalePrice != value))
                {
                    this._NSalePrice = value;
                }
            }
        }

        [Column(Storage = "_NSaleTotal", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NDiscountPrice", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NTotal", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NTaxPrice", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NTaxTotal", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NTaxMoney", DbType = "Decimal(24,10)")]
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
        /// UnitID, NUnitID and MUnitID are three separate nullable Int columns. Setting one never
        /// changes the others.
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
                if ((this._UnitID != value))
                {
                    this._UnitID = value;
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
        /// This property maps a nullable Decimal(24,10) column and is stored independently of Qty.
        /// Nothing in the class keeps the two in step.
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
                if ((this._NQty != value))
                {
                    this._NQty = value;
                }
            }
        }

        /// <summary>
        /// This rate is a plain stored value. The class performs no multiplication or division with
        /// it, so any conversion that uses it happens outside this entity.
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

        /// <summary>
        /// NUnitMsg, like MUnitMsg below it, is a VarChar(50) text column. The two are mapped
        /// separately.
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
                if ((this._NUnitMsg != value))
                {
                    this._NUnitMsg = value;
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

        /// <summary>
        /// MQty, MUnitRate, MSalePrice, MDiscountPrice and MTaxPrice are all nullable
        /// Decimal(24,10) columns with the same precision limits.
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

        [Column(Storage = "_MSalePrice", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_MDiscountPrice", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_MTaxPrice", DbType = "Decimal(24,10)")]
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
        /// The Cur-prefixed prices are three further nullable Decimal(24,10) columns, each stored
        /// in its own field.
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
                if ((this._CurMSalePrice != value))
                {
                    this._CurMSalePrice = value;
                }
            }
        }

        [Column(Storage = "_CurMDiscountPrice", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_CurMTaxPrice", DbType = "Decimal(24,10)")]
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
        /// BigInt maps to long?, giving a range of about ±9.22e18. A value read from this column
        /// cannot be narrowed to int without a checked range test.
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

        /// <summary>
        /// The limit is 200 characters in a non-Unicode column. Longer strings are rejected or
        /// truncated by SQL Server on write, never by this class.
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
                if ((this._entryCode != value))
                {
                    this._entryCode = value;
                }
            }
        }

        /// <summary>
        /// The Invoice-prefixed columns, and their N-prefixed counterparts, are all nullable
        /// Decimal(24,10). Each is stored and compared on its own.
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
                if ((this._InvoiceQty != value))
                {
                    this._InvoiceQty = value;
                }
            }
        }

        [Column(Storage = "_InvoiceMoney", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NInvoiceMoney", DbType = "Decimal(24,10)")]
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
        /// This is a nullable Int column with no value restriction in the mapping. A null here is
        /// distinct from 0 when filtering with LINQ.
        /// </summary>
        [Column(Storage = "_IsGift", DbType = "Int")]
        public int? IsGift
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

        [Column(Storage = "_InvoiceMoneyEX", DbType = "Decimal(24,10)")]
        public decimal? InvoiceMoneyEX
        {
            get
            {
                return this._InvoiceMoneyEX;
            }
            set
            {
                if ((this._InvoiceMoneyEX != value))
                {
                    this._InvoiceMoneyEX = value;
                }
            }
        }

        [Column(Storage = "_NInvoiceMoneyEX", DbType = "Decimal(24,10)")]
        public decimal? NInvoiceMoneyEX
        {
            get
            {
                return this._NInvoiceMoneyEX;
            }
            set
            {
                if ((this._NInvoiceMoneyEX != value))
                {
                    this._NInvoiceMoneyEX = value;
                }
            }
        }

        [Column(Storage = "_InvoiceCostTotal", DbType = "Decimal(24,10)")]
        public decimal? InvoiceCostTotal
        {
            get
            {
                return this._InvoiceCostTotal;
            }
            set
            {
                if ((this._InvoiceCostTotal != value))
                {
                    this._InvoiceCostTotal = value;
                }
            }
        }

        /// <summary>
        /// OldID and OldBillNumberID reuse BillNumberId's Decimal(10,0) type but allow NULL, so
        /// they map to decimal?. The whole-number limit of 10 digits still applies.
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
                if ((this._OldID != value))
                {
                    this._OldID = value;
                }
            }
        }

        [Column(Storage = "_OldBillNumberID", DbType = "Decimal(10,0)")]
        public decimal? OldBillNumberID
        {
            get
            {
                return this._OldBillNumberID;
            }
            set
            {
                if ((this._OldBillNumberID != value))
                {
                    this._OldBillNumberID = value;
                }
            }
        }

        /// <summary>
        /// This property maps another Decimal(24,10) quantity column that is independent of
        /// InvoiceQty.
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
                if ((this._InvoiceNQty != value))
                {
                    this._InvoiceNQty = value;
                }
            }
        }

        [Column(Storage = "_InvoiceSaleMoney", DbType = "Decimal(24,10)")]
        public decimal? InvoiceSaleMoney
        {
            get
            {
                return this._InvoiceSaleMoney;
            }
            set
            {
                if ((this._InvoiceSaleMoney != value))
                {
                    this._InvoiceSaleMoney = value;
                }
            }
        }

        [Column(Storage = "_NInvoiceSaleMoney", DbType = "Decimal(24,10)")]
        public decimal? NInvoiceSaleMoney
        {
            get
            {
                return this._NInvoiceSaleMoney;
            }
            set
            {
                if ((this._NInvoiceSaleMoney != value))
                {
                    this._NInvoiceSaleMoney = value;
                }
            }
        }

        /// <summary>
        /// This property maps a nullable Decimal(24,10) column. The mapping neither splits nor
        /// totals this amount.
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
                if ((this._ShareFee != value))
                {
                    this._ShareFee = value;
                }
            }
        }

        /// <summary>
        /// This property maps a nullable Int column. Queries that order by it place null rows
        /// according to SQL Server ordering, which sorts NULL first in ascending order.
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
                if ((this._ShowOrder != value))
                {
                    this._ShowOrder = value;
                }
            }
        }

        /// <summary>
        /// Column sets neither IsPrimaryKey nor IsDbGenerated here. LINQ to SQL therefore does not
        /// treat ID as the row identity and never fills it in after a write.
        /// </summary>
        [Column(Storage = "_ID", DbType = "Int")]
        public int? ID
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
        /// The SQL DateTime type accepts dates from the year 1753 onward. A C# DateTime earlier
        /// than that, such as DateTime.MinValue, cannot be stored, and null maps to NULL instead.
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
                if ((this._ModifyTime != value))
                {
                    this._ModifyTime = value;
                }
            }
        }

        /// <summary>
        /// This is the last mapped column, a nullable Int. Nothing in the class increments it, so
        /// any count it holds is whatever the row or the caller supplies.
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
                if ((this._ModifyCount != value))
                {
                    this._ModifyCount = value;
                }
            }
        }
    }
}
