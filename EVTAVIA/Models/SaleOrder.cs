/*
 * Maps three database tables to plain classes for LINQ to SQL: RetailCombinationBill, RetailConfig
 * and SA_ConfigCollate. Each column is a private field paired with a public property. The Column
 * attribute's Storage setting names that field, so LINQ to SQL fills and reads the field directly,
 * bypassing the setter. The setters raise no change events, so a DataContext tracking these
 * objects finds edits by comparing them with the values it captured on load. No type holds logic
 * or calls another; they share only these mapping conventions.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
namespace EVTAVIA.Models
{
    /// <summary>
    /// Binds the class to dbo.RetailCombinationBill. A Table&lt;RetailCombinationBill&gt; taken
    /// from a DataContext queries and writes rows through the Column members below. No Column
    /// attribute gives a Name, so each column name is taken from its property name, and renaming a
    /// property changes the column it maps to.
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.RetailCombinationBill")]
    public class RetailCombinationBill
    {


        /// <summary>
        /// Each Storage string further down names one of these backing fields. Renaming a field
        /// without updating that string breaks the mapping when LINQ to SQL first builds its model,
        /// not at compile time.
        /// </summary>
        private decimal _BillNumberId;

        /// <summary>
        /// Filled in by the database identity. It holds 0 on a new object until an insert reads the
        /// real value back.
        /// </summary>
        private int _ID;

        private string _PtypeId;

        /// <summary>
        /// Qty is a non-nullable decimal to match its NOT NULL column, so a new object holds 0
        /// unless it is assigned. Most price and total fields are nullable to match their nullable
        /// columns.
        /// </summary>
        private decimal _Qty;

        private System.Nullable<decimal> _SalePrice;

        private System.Nullable<decimal> _discount;

        private System.Nullable<decimal> _DiscountPrice;

        private System.Nullable<decimal> _total;

        private System.Nullable<System.DateTime> _OutFactoryDate;

        private System.Nullable<decimal> _TaxPrice;

        private System.Nullable<decimal> _TaxTotal;

        /// <summary>
        /// IsUnit2, IsGift, PosId, PriceDetailId, PriceRuleId, PriceStyle and PromoType are plain
        /// ints because their columns are NOT NULL. Each defaults to 0 on a new object and is
        /// written as 0 if never assigned.
        /// </summary>
        private int _IsUnit2;

        private System.Nullable<decimal> _BackQTY;

        private System.Nullable<decimal> _SaleTotal;

        private System.Nullable<decimal> _Tax;

        private string _Stypeid;

        private System.Nullable<decimal> _TaxMoney;

        private System.Nullable<decimal> _NSalePrice;

        private System.Nullable<decimal> _NSaleTotal;

        private System.Nullable<decimal> _NDiscountPrice;

        private System.Nullable<decimal> _NTotal;

        private System.Nullable<decimal> _NTaxPrice;

        private System.Nullable<decimal> _NTaxTotal;

        private System.Nullable<decimal> _NTaxMoney;

        private System.Nullable<int> _UnitID;

        private System.Nullable<int> _NUnitID;

        private System.Nullable<decimal> _NQty;

        private System.Nullable<decimal> _UnitRate;

        private string _NUnitMsg;

        private System.Nullable<int> _MUnitID;

        private System.Nullable<decimal> _MQty;

        private System.Nullable<decimal> _MUnitRate;

        private string _MUnitMsg;

        private System.Nullable<decimal> _MSalePrice;

        private System.Nullable<decimal> _MDiscountPrice;

        private System.Nullable<decimal> _MTaxPrice;

        private System.Nullable<decimal> _CurMSalePrice;

        private System.Nullable<decimal> _CurMDiscountPrice;

        private System.Nullable<decimal> _CurMTaxPrice;

        private System.Nullable<int> _CargoID;

        /// <summary>
        /// Declared long to match the BigInt column.
        /// </summary>
        private System.Nullable<long> _ItemID;

        private System.Nullable<int> _IsCombined;

        private System.Nullable<decimal> _InvoiceQty;

        private System.Nullable<decimal> _InvoiceMoney;

        private System.Nullable<decimal> _NInvoiceMoney;

        private int _IsGift;

        private int _PosId;

        private System.Nullable<int> _BeforePromoID;

        private int _PriceDetailId;

        private int _PriceRuleId;

        /// <summary>
        /// The only string field in this class whose column is NOT NULL. The others may stay null
        /// and are stored as NULL.
        /// </summary>
        private string _PriceSource;

        private int _PriceStyle;

        private int _PromoType;

        private string _ETypeID;

        private string _pindexid;

        private string _comment;



        /// <summary>
        /// LINQ to SQL calls this parameterless constructor to create an instance for each row it
        /// materializes. Until the mapped columns are copied into the fields, they keep their type
        /// defaults.
        /// </summary>
        public RetailCombinationBill() {
        }

        /// <summary>
        /// Decimal(10,0) holds whole numbers of up to ten digits. The C# decimal accepts a value
        /// such as 12.5, but this column cannot keep its fraction.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_BillNumberId", DbType = "Decimal(10,0) NOT NULL")]
        public decimal BillNumberId {
            get {
                return this._BillNumberId;
            }
            set {
                // The inequality guard only skips a redundant write, and no event is raised either
                // way. Decimal equality ignores scale, so assigning 5.00m when the field holds 5m
                // leaves 5m in place.
                if ((this._BillNumberId != value)) {
                    this._BillNumberId = value;
                }
            }
        }

        /// <summary>
        /// IsDbGenerated keeps this member out of the INSERT so that the IDENTITY column assigns
        /// it. AutoSync.Always makes LINQ to SQL read the value back into _ID after each insert or
        /// update, so a value set beforehand is not sent. As the primary key, it is what the
        /// DataContext uses to match rows to the objects it tracks.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_ID", AutoSync = System.Data.Linq.Mapping.AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID {
            get {
                return this._ID;
            }
            set {
                if ((this._ID != value)) {
                    this._ID = value;
                }
            }
        }

        /// <summary>
        /// VarChar(50) holds at most 50 non-Unicode characters. The property itself enforces no
        /// length.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_PtypeId", DbType = "VarChar(50)")]
        public string PtypeId {
            get {
                return this._PtypeId;
            }
            set {
                // String != compares by value, ordinally, so assigning an equal but distinct
                // string instance keeps the existing reference.
                if ((this._PtypeId != value)) {
                    this._PtypeId = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) leaves 14 digits before the point and 10 after. 12345678901234.0123456789
        /// fits, while a value with 11 fractional digits exceeds the column's scale.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Qty", DbType = "Decimal(24,10) NOT NULL")]
        public decimal Qty {
            get {
                return this._Qty;
            }
            set {
                if ((this._Qty != value)) {
                    this._Qty = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_SalePrice", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> SalePrice {
            get {
                return this._SalePrice;
            }
            set {
                // The lifted Nullable inequality treats null against null as equal and skips the
                // write, but treats null against 0 as different and stores it. This keeps a null
                // price distinct from a zero one.
                if ((this._SalePrice != value)) {
                    this._SalePrice = value;
                }
            }
        }

        /// <summary>
        /// The lower-case property name is also the column name, since the attribute sets no Name.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_discount", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> discount {
            get {
                return this._discount;
            }
            set {
                if ((this._discount != value)) {
                    this._discount = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_DiscountPrice", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> DiscountPrice {
            get {
                return this._DiscountPrice;
            }
            set {
                if ((this._DiscountPrice != value)) {
                    this._DiscountPrice = value;
                }
            }
        }

        /// <summary>
        /// Like discount, total maps under its lower-case property name.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_total", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> total {
            get {
                return this._total;
            }
            set {
                if ((this._total != value)) {
                    this._total = value;
                }
            }
        }

        /// <summary>
        /// Maps to SQL Server DateTime, which stores dates from 1753 onward at roughly
        /// three-millisecond precision. An earlier DateTime, such as DateTime.MinValue, fails when
        /// written, and finer ticks are rounded.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_OutFactoryDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> OutFactoryDate {
            get {
                return this._OutFactoryDate;
            }
            set {
                if ((this._OutFactoryDate != value)) {
                    this._OutFactoryDate = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_TaxPrice", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> TaxPrice {
            get {
                return this._TaxPrice;
            }
            set {
                if ((this._TaxPrice != value)) {
                    this._TaxPrice = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_TaxTotal", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> TaxTotal {
            get {
                return this._TaxTotal;
            }
            set {
                if ((this._TaxTotal != value)) {
                    this._TaxTotal = value;
                }
            }
        }

        /// <summary>
        /// An Int column rather than a bit, so the mapping limits it to no particular set of
        /// values.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_IsUnit2", DbType = "Int NOT NULL")]
        public int IsUnit2 {
            get {
                return this._IsUnit2;
            }
            set {
                if ((this._IsUnit2 != value)) {
                    this._IsUnit2 = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_BackQTY", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> BackQTY {
            get {
                return this._BackQTY;
            }
            set {
                if ((this._BackQTY != value)) {
                    this._BackQTY = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_SaleTotal", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> SaleTotal {
            get {
                return this._SaleTotal;
            }
            set {
                if ((this._SaleTotal != value)) {
                    this._SaleTotal = value;
                }
            }
        }

        /// <summary>
        /// Decimal(5,2) allows three whole digits and two decimals, so 17.5 fits but 1000 does not.
        /// It is far narrower than the money columns around it.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_Tax", DbType = "Decimal(5,2)")]
        public System.Nullable<decimal> Tax {
            get {
                return this._Tax;
            }
            set {
                if ((this._Tax != value)) {
                    this._Tax = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_Stypeid", DbType = "VarChar(50)")]
        public string Stypeid {
            get {
                return this._Stypeid;
            }
            set {
                if ((this._Stypeid != value)) {
                    this._Stypeid = value;
                }
            }
        }

        /// <summary>
        /// TaxMoney and the N-prefixed amounts that follow use Decimal(22,10), which leaves twelve
        /// whole digits, two fewer than the Decimal(24,10) columns above. A value with 13 or 14
        /// whole digits fits those columns but not these.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_TaxMoney", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> TaxMoney {
            get {
                return this._TaxMoney;
            }
            set {
                if ((this._TaxMoney != value)) {
                    this._TaxMoney = value;
                }
            }
        }

        /// <summary>
        /// Stored separately from SalePrice. No member here derives either one from the other.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_NSalePrice", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> NSalePrice {
            get {
                return this._NSalePrice;
            }
            set {
                if ((this._NSalePrice != value)) {
                    this._NSalePrice = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_NSaleTotal", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> NSaleTotal {
            get {
                return this._NSaleTotal;
            }
            set {
                if ((this._NSaleTotal != value)) {
                    this._NSaleTotal = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_NDiscountPrice", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> NDiscountPrice {
            get {
                return this._NDiscountPrice;
            }
            set {
                if ((this._NDiscountPrice != value)) {
                    this._NDiscountPrice = value;
                }
            }
        }

        /// <summary>
        /// Stored separately from total, with the narrower Decimal(22,10) range.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_NTotal", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> NTotal {
            get {
                return this._NTotal;
            }
            set {
                if ((this._NTotal != value)) {
                    this._NTotal = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_NTaxPrice", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> NTaxPrice {
            get {
                return this._NTaxPrice;
            }
            set {
                if ((this._NTaxPrice != value)) {
                    this._NTaxPrice = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_NTaxTotal", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> NTaxTotal {
            get {
                return this._NTaxTotal;
            }
            set {
                if ((this._NTaxTotal != value)) {
                    this._NTaxTotal = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_NTaxMoney", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> NTaxMoney {
            get {
                return this._NTaxMoney;
            }
            set {
                if ((this._NTaxMoney != value)) {
                    this._NTaxMoney = value;
                }
            }
        }
        /// <summary>
        /// 基本单位ID
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_UnitID", DbType = "Int")]
        public System.Nullable<int> UnitID {
            // UnitID, NUnitID, MUnitID and CargoID are nullable ints, so leaving one unset writes
            // NULL, not 0.
            get {
                return this._UnitID;
            }
            set {
                if ((this._UnitID != value)) {
                    this._UnitID = value;
                }
            }
        }
        /// <summary>
        /// 辅助单位ID
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_NUnitID", DbType = "Int")]
        public System.Nullable<int> NUnitID {
            get {
                return this._NUnitID;
            }
            set {
                if ((this._NUnitID != value)) {
                    this._NUnitID = value;
                }
            }
        }
        /// <summary>
        /// 辅助单位数量
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_NQty", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> NQty {
            get {
                return this._NQty;
            }
            set {
                if ((this._NQty != value)) {
                    this._NQty = value;
                }
            }
        }
        /// <summary>
        /// 与辅助单位的合率
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_UnitRate", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> UnitRate {
            // Stored as given. Nothing in this class multiplies NQty or Qty by this rate or checks
            // that the two agree.
            get {
                return this._UnitRate;
            }
            set {
                if ((this._UnitRate != value)) {
                    this._UnitRate = value;
                }
            }
        }

        /// <summary>
        /// Free text of up to 50 non-Unicode characters. Nothing here keeps it consistent with
        /// NUnitID or NQty.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_NUnitMsg", DbType = "VarChar(50)")]
        public string NUnitMsg {
            get {
                return this._NUnitMsg;
            }
            set {
                if ((this._NUnitMsg != value)) {
                    this._NUnitMsg = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_MUnitID", DbType = "Int")]
        public System.Nullable<int> MUnitID {
            get {
                return this._MUnitID;
            }
            set {
                if ((this._MUnitID != value)) {
                    this._MUnitID = value;
                }
            }
        }

        /// <summary>
        /// Independent of Qty and NQty. No member computes one quantity from another.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_MQty", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> MQty {
            get {
                return this._MQty;
            }
            set {
                if ((this._MQty != value)) {
                    this._MQty = value;
                }
            }
        }
        /// <summary>
        /// 与大单位的合率
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_MUnitRate", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> MUnitRate {
            // Like UnitRate, kept only as a stored value, with no conversion applied by this
            // class.
            get {
                return this._MUnitRate;
            }
            set {
                if ((this._MUnitRate != value)) {
                    this._MUnitRate = value;
                }
            }
        }

        /// <summary>
        /// Up to 50 non-Unicode characters, unchecked against MUnitID.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_MUnitMsg", DbType = "VarChar(50)")]
        public string MUnitMsg {
            get {
                return this._MUnitMsg;
            }
            set {
                if ((this._MUnitMsg != value)) {
                    this._MUnitMsg = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_MSalePrice", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> MSalePrice {
            get {
                return this._MSalePrice;
            }
            set {
                if ((this._MSalePrice != value)) {
                    this._MSalePrice = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_MDiscountPrice", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> MDiscountPrice {
            get {
                return this._MDiscountPrice;
            }
            set {
                if ((this._MDiscountPrice != value)) {
                    this._MDiscountPrice = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_MTaxPrice", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> MTaxPrice {
            get {
                return this._MTaxPrice;
            }
            set {
                if ((this._MTaxPrice != value)) {
                    this._MTaxPrice = value;
                }
            }
        }
        /// <summary>
        /// The CurM prices are stored apart from MSalePrice, MDiscountPrice and MTaxPrice. No
        /// member copies or compares between them.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_CurMSalePrice", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> CurMSalePrice {
            get {
                return this._CurMSalePrice;
            }
            set {
                if ((this._CurMSalePrice != value)) {
                    this._CurMSalePrice = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_CurMDiscountPrice", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> CurMDiscountPrice {
            get {
                return this._CurMDiscountPrice;
            }
            set {
                if ((this._CurMDiscountPrice != value)) {
                    this._CurMDiscountPrice = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_CurMTaxPrice", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> CurMTaxPrice {
            get {
                return this._CurMTaxPrice;
            }
            set {
                if ((this._CurMTaxPrice != value)) {
                    this._CurMTaxPrice = value;
                }
            }
        }
        /// <summary>
        /// 货位ID
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_CargoID", DbType = "Int")]
        public System.Nullable<int> CargoID {
            get {
                return this._CargoID;
            }
            set {
                if ((this._CargoID != value)) {
                    this._CargoID = value;
                }
            }
        }

        /// <summary>
        /// BigInt maps to long, so IDs above int.MaxValue (2,147,483,647) still fit.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_ItemID", DbType = "BigInt")]
        public System.Nullable<long> ItemID {
            get {
                return this._ItemID;
            }
            set {
                if ((this._ItemID != value)) {
                    this._ItemID = value;
                }
            }
        }

        /// <summary>
        /// A nullable int rather than a bool, so it can hold NULL or any integer.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_IsCombined", DbType = "Int")]
        public System.Nullable<int> IsCombined {
            get {
                return this._IsCombined;
            }
            set {
                if ((this._IsCombined != value)) {
                    this._IsCombined = value;
                }
            }
        }

        /// <summary>
        /// Decimal(18,4) keeps four fractional digits against Qty's ten, so a quantity like 1.23456
        /// cannot be stored exactly here.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_InvoiceQty", DbType = "Decimal(18,4)")]
        public System.Nullable<decimal> InvoiceQty {
            get {
                return this._InvoiceQty;
            }
            set {
                if ((this._InvoiceQty != value)) {
                    this._InvoiceQty = value;
                }
            }
        }
        /// <summary>
        /// 发票金额
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_InvoiceMoney", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> InvoiceMoney {
            // Decimal(22,10), the same range as the other N-prefixed and money columns.
            get {
                return this._InvoiceMoney;
            }
            set {
                if ((this._InvoiceMoney != value)) {
                    this._InvoiceMoney = value;
                }
            }
        }
        /// <summary>
        /// 发票金额(非发票为零)
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_NInvoiceMoney", DbType = "Decimal(22,10)")]
        public System.Nullable<decimal> NInvoiceMoney {
            get {
                return this._NInvoiceMoney;
            }
            set {
                if ((this._NInvoiceMoney != value)) {
                    this._NInvoiceMoney = value;
                }
            }
        }
        /// <summary>
        /// 是否赠品
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_IsGift", DbType = "Int NOT NULL")]
        public int IsGift {
            // Declared int because the column is Int NOT NULL. A new line is therefore written
            // with 0 unless it is set.
            get {
                return this._IsGift;
            }
            set {
                if ((this._IsGift != value)) {
                    this._IsGift = value;
                }
            }
        }
        /// <summary>
        /// 当前行属于哪一套餐的标识，套餐标记对应零售复合单表的ID字段
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_PosId", DbType = "Int NOT NULL")]
        public int PosId {
            // Not declared as a LINQ to SQL association, so no join, load or check follows this
            // value. Callers set it themselves, and 0 is written if they leave it unset.
            get {
                return this._PosId;
            }
            set {
                if ((this._PosId != value)) {
                    this._PosId = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_BeforePromoID", DbType = "Int")]
        public System.Nullable<int> BeforePromoID {
            // Nullable, unlike the NOT NULL promotion and price IDs below, so it may stay NULL.
            get {
                return this._BeforePromoID;
            }
            set {
                if ((this._BeforePromoID != value)) {
                    this._BeforePromoID = value;
                }
            }
        }
        /// <summary>
        /// 价格规则详单ID
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_PriceDetailId", DbType = "Int NOT NULL")]
        public int PriceDetailId {
            // An Int NOT NULL column, so it is written as 0 when left unassigned.
            get {
                return this._PriceDetailId;
            }
            set {
                if ((this._PriceDetailId != value)) {
                    this._PriceDetailId = value;
                }
            }
        }
        /// <summary>
        /// 价格规则ID
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_PriceRuleId", DbType = "Int NOT NULL")]
        public int PriceRuleId {
            get {
                return this._PriceRuleId;
            }
            set {
                if ((this._PriceRuleId != value)) {
                    this._PriceRuleId = value;
                }
            }
        }
        /// <summary>
        /// 价格规则数据源
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_PriceSource", DbType = "VarChar(500) NOT NULL", CanBeNull = false)]
        public string PriceSource {
            // The column is VarChar(500) NOT NULL and CanBeNull is false. A row cannot be stored
            // while the field is still null, which is its default on a new object.
            get {
                return this._PriceSource;
            }
            set {
                if ((this._PriceSource != value)) {
                    this._PriceSource = value;
                }
            }
        }
        /// <summary>
        /// 价格样式ID
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_PriceStyle", DbType = "Int NOT NULL")]
        public int PriceStyle {
            // Written as 0 when left unassigned, like PromoType.
            get {
                return this._PriceStyle;
            }
            set {
                if ((this._PriceStyle != value)) {
                    this._PriceStyle = value;
                }
            }
        }
        /// <summary>
        /// 促销类型
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_PromoType", DbType = "Int NOT NULL")]
        public int PromoType {
            get {
                return this._PromoType;
            }
            set {
                if ((this._PromoType != value)) {
                    this._PromoType = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_ETypeID", DbType = "VarChar(200)")]
        public string ETypeID {
            // A VarChar(200) column here, while the ETypeID column in RetailConfig is VarChar(50).
            get {
                return this._ETypeID;
            }
            set {
                if ((this._ETypeID != value)) {
                    this._ETypeID = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_pindexid", DbType = "VarChar(300)")]
        public string pindexid {
            // A VarChar(300) column. Its content is not parsed or checked by this class.
            get {
                return this._pindexid;
            }
            set {
                if ((this._pindexid != value)) {
                    this._pindexid = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_comment", DbType = "VarChar(255)")]
        public string comment {
            // Optional VarChar(255) text that maps to NULL when left null.
            get {
                return this._comment;
            }
            set {
                if ((this._comment != value)) {
                    this._comment = value;
                }
            }
        }

      
    }

    /// <summary>
    /// Maps dbo.RetailConfig, a row of ID strings plus LoginUserId. No member is marked
    /// IsPrimaryKey, so LINQ to SQL can query this table but refuses to insert, update or delete
    /// its rows through a DataContext.
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.RetailConfig")]
    public class RetailConfig
    {


        private string _ETypeID;

        private string _BTypeID;

        private string _KTypeID;

        private string _ATypeID;

        private string _LoginUserId;



        /// <summary>
        /// Used by LINQ to SQL to create one instance per row returned by a query.
        /// </summary>
        public RetailConfig() {
        }

        [System.Data.Linq.Mapping.Column(Storage = "_ETypeID", DbType = "VarChar(50)")]
        public string ETypeID {
            // The four type-ID strings are each nullable VarChar(50). The class does not check
            // them against other tables.
            get {
                return this._ETypeID;
            }
            set {
                if ((this._ETypeID != value)) {
                    this._ETypeID = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_BTypeID", DbType = "VarChar(50)")]
        public string BTypeID {
            get {
                return this._BTypeID;
            }
            set {
                if ((this._BTypeID != value)) {
                    this._BTypeID = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_KTypeID", DbType = "VarChar(50)")]
        public string KTypeID {
            get {
                return this._KTypeID;
            }
            set {
                if ((this._KTypeID != value)) {
                    this._KTypeID = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_ATypeID", DbType = "VarChar(50)")]
        public string ATypeID {
            get {
                return this._ATypeID;
            }
            set {
                if ((this._ATypeID != value)) {
                    this._ATypeID = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_LoginUserId", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string LoginUserId {
            // The only required column of this class. Its attribute marks it NOT NULL and
            // CanBeNull false, so a stored row always carries a value.
            get {
                return this._LoginUserId;
            }
            set {
                if ((this._LoginUserId != value)) {
                    this._LoginUserId = value;
                }
            }
        }

      
    }

    /// <summary>
    /// Maps dbo.SA_ConfigCollate, whose mapped columns are an id and four names stored as text.
    /// Like RetailConfig, it marks no member IsPrimaryKey, so LINQ to SQL treats its rows as
    /// read-only.
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.SA_ConfigCollate")]
    public class SA_ConfigCollate
    {


        private int _id;

        private string _reportName;

        private string _orTableName;

        private string _combineproName;

        private string _queryProName;



        public SA_ConfigCollate() {
        }

        /// <summary>
        /// Declared database-generated with AutoSync.Always. Without IsPrimaryKey, it serves no
        /// role in identity tracking, and on a query it is simply copied from the column.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_id", AutoSync = System.Data.Linq.Mapping.AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int id {
            get {
                return this._id;
            }
            set {
                if ((this._id != value)) {
                    this._id = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_reportName", DbType = "VarChar(100)")]
        public string reportName {
            // Each name column holds up to 100 non-Unicode characters. The class stores the names
            // as given and does not resolve them to database objects.
            get {
                return this._reportName;
            }
            set {
                if ((this._reportName != value)) {
                    this._reportName = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_orTableName", DbType = "VarChar(100)")]
        public string orTableName {
            get {
                return this._orTableName;
            }
            set {
                if ((this._orTableName != value)) {
                    this._orTableName = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_combineproName", DbType = "VarChar(100)")]
        public string combineproName {
            // A plain stored name. Nothing in this class runs or looks up what it names.
            get {
                return this._combineproName;
            }
            set {
                if ((this._combineproName != value)) {
                    this._combineproName = value;
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_queryProName", DbType = "VarChar(100)")]
        public string queryProName {
            // Like combineproName, kept only as text for other code to read.
            get {
                return this._queryProName;
            }
            set {
                if ((this._queryProName != value)) {
                    this._queryProName = value;
                }
            }
        }

      
    }
}
