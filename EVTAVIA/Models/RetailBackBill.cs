/*
 * Maps one row of the dbo.RetailBackBill table to a LINQ to SQL entity. Each private field holds
 * one column value and each public property exposes it, with a Column attribute naming the SQL
 * type and, through Storage, the field behind it. When a DataContext turns query results into
 * instances, it writes the fields named in Storage directly, so the property setters only run for
 * application code. Each setter compares the incoming value with the field and assigns only when
 * they differ, and does nothing else. The class has no logic, no shared state and no required call
 * order; every value, including the database-generated ID, lives on the instance.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace EVTAVIA.Models {
	/// <summary>
	/// Binds the class to dbo.RetailBackBill. No Column attribute in the class sets IsPrimaryKey,
	/// so LINQ to SQL has no declared key for this type. The identity column ID is
	/// database-generated but is not declared as the key. Reading rows through a query works from
	/// the Column mappings alone.
	/// </summary>
	[Table(Name="dbo.RetailBackBill")]
	public class RetailBackBill {
		/// <summary>
		/// These fields are the Storage targets named in the Column attributes, and LINQ to SQL
		/// finds them by that exact string. Renaming a field therefore means changing its Storage
		/// value too. Columns declared NOT NULL use plain C# value types, and nullable columns use
		/// Nullable or string.
		/// </summary>
		private decimal _BillNumberId;
		private string _PtypeId;
		private System.Nullable<decimal> _Qty;
		private System.Nullable<decimal> _SalePrice;
		private System.Nullable<decimal> _discount;
		private System.Nullable<decimal> _DiscountPrice;
		private System.Nullable<decimal> _costprice;
		private string _jobnumber;
		private System.Nullable<int> _goodsno;
		private System.Nullable<decimal> _total;
		private System.Nullable<System.DateTime> _OutFactoryDate;
		private System.Nullable<decimal> _TaxPrice;
		private System.Nullable<decimal> _TaxTotal;
		private string _comment;
		private System.Nullable<int> _TeamNo;
		/// <summary>
		/// Filled by LINQ to SQL from the database identity value, through the AutoSync setting on
		/// the ID property, rather than by the caller.
		/// </summary>
		private int _ID;
		private System.Nullable<int> _TeamNO1;
		private int _IsUnit2;
		private string _Serial;
		private System.Nullable<decimal> _InputCostPrice;
		private System.Nullable<int> _GoodsOrder;
		private string _GoodsNumber;
		private string _ProduceDate;
		private string _ValidDate;
		private string _GoodsBTypeID;
		private System.Nullable<decimal> _GoodsCostPrice;
		private System.Nullable<decimal> _GoodsCostTotal;
		private System.Nullable<int> _HandZeroCost;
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
		private System.Nullable<long> _ItemID;
		private System.Nullable<int> _IsCombined;
		private System.Nullable<decimal> _InvoiceQty;
		private System.Nullable<decimal> _InvoiceMoney;
		private System.Nullable<decimal> _NInvoiceMoney;
		private int _IsGift;
		private System.Nullable<decimal> _OldBillNumberId;
		private System.Nullable<decimal> _OldId;
		private System.Nullable<decimal> _CompleteQty;
		private System.Nullable<int> _PosId;
		private System.Nullable<decimal> _ReferPrice;
		private int _PriceStyle;
		private int _PromoType;
		private System.Nullable<int> _ShowOrder;
		private System.Nullable<decimal> _InflowQty;
		private System.Nullable<decimal> _InFactQty;
		private string _ETypeID;
		/// <summary>
		/// Leaves every field at its default. The nullable fields and strings start as null.
		/// BillNumberId, ID, IsUnit2, IsGift, PriceStyle and PromoType start at zero, and those
		/// zeros are what an insert would carry unless they are set first.
		/// </summary>
		public RetailBackBill() {
		}
		/// <summary>
		/// Decimal(10,0) means whole numbers of up to ten digits, so the largest value the column
		/// holds is 9999999999 and there are no fraction digits. The column is NOT NULL, which is
		/// why the property is a plain decimal that starts at 0.
		/// </summary>
		[Column(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillNumberId {
			get {
				return this._BillNumberId;
			}
			set {
				// Decimal equality ignores scale, so 1.0m != 1.00m is false. Setting 1.00 over a
				// stored 1.0 leaves the field holding 1.0, and the value keeps that representation
				// when printed.
				if ((this._BillNumberId != value)) {
					this._BillNumberId = value;
				}
			}
		}
		/// <summary>
		/// VarChar(50) is a non-Unicode column of at most 50 characters. A longer string does not
		/// fit the column, though the property accepts it.
		/// </summary>
		[Column(Storage="_PtypeId", DbType="VarChar(50)")]
		public string PtypeId {
			get {
				return this._PtypeId;
			}
			set {
				// String != compares contents, so a different string instance with the same
				// characters skips the assignment. Null and any non-null string always compare
				// unequal.
				if ((this._PtypeId != value)) {
					this._PtypeId = value;
				}
			}
		}
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it. So 12345678901234.5
		/// fits, but a value with 15 integer digits does not. C# decimal can hold larger values
		/// than this, so the column sets the real limit.
		/// </summary>
		[Column(Storage="_Qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Qty {
			get {
				return this._Qty;
			}
			set {
				// Nullable comparison is lifted. With _Qty null and value null, != is false and
				// nothing changes. With _Qty at 2.5 and value null, != is true and the field
				// becomes null. The same rule holds for every Nullable property below.
				if ((this._Qty != value)) {
					this._Qty = value;
				}
			}
		}
		[Column(Storage="_SalePrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SalePrice {
			get {
				return this._SalePrice;
			}
			set {
				if ((this._SalePrice != value)) {
					this._SalePrice = value;
				}
			}
		}
		[Column(Storage="_discount", DbType="Decimal(24,10)")]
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
		[Column(Storage="_DiscountPrice", DbType="Decimal(24,10)")]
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
		/// Has the same Decimal(24,10) range as Qty. A null here is stored as SQL NULL, not as
		/// zero.
		/// </summary>
		[Column(Storage="_costprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> costprice {
			get {
				return this._costprice;
			}
			set {
				if ((this._costprice != value)) {
					this._costprice = value;
				}
			}
		}
		/// <summary>
		/// Only 20 characters fit in this column, the shortest string limit in the class.
		/// </summary>
		[Column(Storage="_jobnumber", DbType="VarChar(20)")]
		public string jobnumber {
			get {
				return this._jobnumber;
			}
			set {
				if ((this._jobnumber != value)) {
					this._jobnumber = value;
				}
			}
		}
		[Column(Storage="_goodsno", DbType="Int")]
		public System.Nullable<int> goodsno {
			get {
				return this._goodsno;
			}
			set {
				if ((this._goodsno != value)) {
					this._goodsno = value;
				}
			}
		}
		/// <summary>
		/// Stored independently of Qty and the price columns. Nothing in this class computes it
		/// from them, so keeping it consistent is up to the code that fills the row.
		/// </summary>
		[Column(Storage="_total", DbType="Decimal(24,10)")]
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
		/// Maps to SQL datetime, whose range starts in the year 1753. DateTime.MinValue therefore
		/// does not fit, while null is stored as NULL.
		/// </summary>
		[Column(Storage="_OutFactoryDate", DbType="DateTime")]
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
		[Column(Storage="_TaxPrice", DbType="Decimal(24,10)")]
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
		[Column(Storage="_TaxTotal", DbType="Decimal(24,10)")]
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
		/// Accepts up to 255 non-Unicode characters.
		/// </summary>
		[Column(Storage="_comment", DbType="VarChar(255)")]
		public string comment {
			get {
				return this._comment;
			}
			set {
				if ((this._comment != value)) {
					this._comment = value;
				}
			}
		}
		[Column(Storage="_TeamNo", DbType="Int")]
		public System.Nullable<int> TeamNo {
			get {
				return this._TeamNo;
			}
			set {
				if ((this._TeamNo != value)) {
					this._TeamNo = value;
				}
			}
		}
		/// <summary>
		/// IsDbGenerated means the database assigns this value and an insert does not send the
		/// caller's value. AutoSync.Always makes LINQ to SQL read the value back into _ID after an
		/// insert or update. A new instance shows 0 until such a submit.
		/// </summary>
		[Column(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int ID {
			get {
				return this._ID;
			}
			// Code that sets ID by hand only changes the in-memory copy. The next sync overwrites
			// it with the database value.
			set {
				if ((this._ID != value)) {
					this._ID = value;
				}
			}
		}
		[Column(Storage="_TeamNO1", DbType="Int")]
		public System.Nullable<int> TeamNO1 {
			get {
				return this._TeamNO1;
			}
			set {
				if ((this._TeamNO1 != value)) {
					this._TeamNO1 = value;
				}
			}
		}
		/// <summary>
		/// NOT NULL int, so it can never hold null and defaults to 0 on a new instance.
		/// </summary>
		[Column(Storage="_IsUnit2", DbType="Int NOT NULL")]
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
		/// <summary>
		/// VarChar(MAX) has no fixed length limit, unlike the other string columns here.
		/// </summary>
		[Column(Storage="_Serial", DbType="VarChar(MAX)")]
		public string Serial {
			get {
				return this._Serial;
			}
			set {
				if ((this._Serial != value)) {
					this._Serial = value;
				}
			}
		}
		[Column(Storage="_InputCostPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InputCostPrice {
			get {
				return this._InputCostPrice;
			}
			set {
				if ((this._InputCostPrice != value)) {
					this._InputCostPrice = value;
				}
			}
		}
		[Column(Storage="_GoodsOrder", DbType="Int")]
		public System.Nullable<int> GoodsOrder {
			get {
				return this._GoodsOrder;
			}
			set {
				if ((this._GoodsOrder != value)) {
					this._GoodsOrder = value;
				}
			}
		}
		[Column(Storage="_GoodsNumber", DbType="VarChar(100)")]
		public string GoodsNumber {
			get {
				return this._GoodsNumber;
			}
			set {
				if ((this._GoodsNumber != value)) {
					this._GoodsNumber = value;
				}
			}
		}
		/// <summary>
		/// The column stores text, not a date type. No format is checked here, and comparing two
		/// values compares strings: "2020-9-1" sorts after "2020-10-1" because '9' comes after '1'.
		/// </summary>
		[Column(Storage="_ProduceDate", DbType="VarChar(50)")]
		public string ProduceDate {
			get {
				return this._ProduceDate;
			}
			set {
				if ((this._ProduceDate != value)) {
					this._ProduceDate = value;
				}
			}
		}
		/// <summary>
		/// Same VarChar(50) text storage as ProduceDate, with the same string-ordering behavior.
		/// </summary>
		[Column(Storage="_ValidDate", DbType="VarChar(50)")]
		public string ValidDate {
			get {
				return this._ValidDate;
			}
			set {
				if ((this._ValidDate != value)) {
					this._ValidDate = value;
				}
			}
		}
		[Column(Storage="_GoodsBTypeID", DbType="VarChar(50)")]
		public string GoodsBTypeID {
			get {
				return this._GoodsBTypeID;
			}
			set {
				if ((this._GoodsBTypeID != value)) {
					this._GoodsBTypeID = value;
				}
			}
		}
		[Column(Storage="_GoodsCostPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> GoodsCostPrice {
			get {
				return this._GoodsCostPrice;
			}
			set {
				if ((this._GoodsCostPrice != value)) {
					this._GoodsCostPrice = value;
				}
			}
		}
		[Column(Storage="_GoodsCostTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> GoodsCostTotal {
			get {
				return this._GoodsCostTotal;
			}
			set {
				if ((this._GoodsCostTotal != value)) {
					this._GoodsCostTotal = value;
				}
			}
		}
		/// <summary>
		/// Nullable int, so unlike IsUnit2 and IsGift it can hold null as well as 0.
		/// </summary>
		[Column(Storage="_HandZeroCost", DbType="Int")]
		public System.Nullable<int> HandZeroCost {
			get {
				return this._HandZeroCost;
			}
			set {
				if ((this._HandZeroCost != value)) {
					this._HandZeroCost = value;
				}
			}
		}
		[Column(Storage="_SaleTotal", DbType="Decimal(24,10)")]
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
		[Column(Storage="_Tax", DbType="Decimal(24,10)")]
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
		[Column(Storage="_Stypeid", DbType="VarChar(50)")]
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
		[Column(Storage="_TaxMoney", DbType="Decimal(24,10)")]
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
		/// NSalePrice through NTaxMoney repeat the Decimal(24,10) type of their unprefixed
		/// counterparts. Each is stored separately, and no value is copied between them in this
		/// class.
		/// </summary>
		[Column(Storage="_NSalePrice", DbType="Decimal(24,10)")]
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
		[Column(Storage="_NSaleTotal", DbType="Decimal(24,10)")]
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
		[Column(Storage="_NDiscountPrice", DbType="Decimal(24,10)")]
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
		[Column(Storage="_NTotal", DbType="Decimal(24,10)")]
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
		[Column(Storage="_NTaxPrice", DbType="Decimal(24,10)")]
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
		[Column(Storage="_NTaxTotal", DbType="Decimal(24,10)")]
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
		[Column(Storage="_NTaxMoney", DbType="Decimal(24,10)")]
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
		/// UnitID, NUnitID and MUnitID are three separate nullable int columns. Setting one does
		/// not touch the others.
		/// </summary>
		[Column(Storage="_UnitID", DbType="Int")]
		public System.Nullable<int> UnitID {
			get {
				return this._UnitID;
			}
			set {
				if ((this._UnitID != value)) {
					this._UnitID = value;
				}
			}
		}
		[Column(Storage="_NUnitID", DbType="Int")]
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
		[Column(Storage="_NQty", DbType="Decimal(24,10)")]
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
		/// A null rate is kept as null. Nothing in this class treats it as 1 or computes quantities
		/// from it.
		/// </summary>
		[Column(Storage="_UnitRate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> UnitRate {
			get {
				return this._UnitRate;
			}
			set {
				if ((this._UnitRate != value)) {
					this._UnitRate = value;
				}
			}
		}
		[Column(Storage="_NUnitMsg", DbType="VarChar(50)")]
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
		[Column(Storage="_MUnitID", DbType="Int")]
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
		[Column(Storage="_MQty", DbType="Decimal(24,10)")]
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
		[Column(Storage="_MUnitRate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MUnitRate {
			get {
				return this._MUnitRate;
			}
			set {
				if ((this._MUnitRate != value)) {
					this._MUnitRate = value;
				}
			}
		}
		[Column(Storage="_MUnitMsg", DbType="VarChar(50)")]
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
		[Column(Storage="_MSalePrice", DbType="Decimal(24,10)")]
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
		[Column(Storage="_MDiscountPrice", DbType="Decimal(24,10)")]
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
		[Column(Storage="_MTaxPrice", DbType="Decimal(24,10)")]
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
		[Column(Storage="_CurMSalePrice", DbType="Decimal(24,10)")]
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
		[Column(Storage="_CurMDiscountPrice", DbType="Decimal(24,10)")]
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
		[Column(Storage="_CurMTaxPrice", DbType="Decimal(24,10)")]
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
		[Column(Storage="_CargoID", DbType="Int")]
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
		/// BigInt maps to long, so values above int.MaxValue (2147483647) fit here but would not
		/// fit the Int columns.
		/// </summary>
		[Column(Storage="_ItemID", DbType="BigInt")]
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
		[Column(Storage="_IsCombined", DbType="Int")]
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
		[Column(Storage="_InvoiceQty", DbType="Decimal(24,10)")]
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
		[Column(Storage="_InvoiceMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InvoiceMoney {
			get {
				return this._InvoiceMoney;
			}
			set {
				if ((this._InvoiceMoney != value)) {
					this._InvoiceMoney = value;
				}
			}
		}
		[Column(Storage="_NInvoiceMoney", DbType="Decimal(24,10)")]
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
		/// Like IsUnit2, this is NOT NULL and starts at 0. An inserted row carries 0 unless the
		/// caller sets it.
		/// </summary>
		[Column(Storage="_IsGift", DbType="Int NOT NULL")]
		public int IsGift {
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
		/// Decimal(18,0) allows up to 18 whole digits, while BillNumberId allows only 10. A value
		/// copied from here into BillNumberId must stay at or below 9999999999.
		/// </summary>
		[Column(Storage="_OldBillNumberId", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> OldBillNumberId {
			get {
				return this._OldBillNumberId;
			}
			set {
				if ((this._OldBillNumberId != value)) {
					this._OldBillNumberId = value;
				}
			}
		}
		/// <summary>
		/// Declared as Decimal(18,0), while ID is an int. Any int ID converts exactly into this
		/// column, but not every value here converts back to int.
		/// </summary>
		[Column(Storage="_OldId", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> OldId {
			get {
				return this._OldId;
			}
			set {
				if ((this._OldId != value)) {
					this._OldId = value;
				}
			}
		}
		[Column(Storage="_CompleteQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CompleteQty {
			get {
				return this._CompleteQty;
			}
			set {
				if ((this._CompleteQty != value)) {
					this._CompleteQty = value;
				}
			}
		}
		[Column(Storage="_PosId", DbType="Int")]
		public System.Nullable<int> PosId {
			get {
				return this._PosId;
			}
			set {
				if ((this._PosId != value)) {
					this._PosId = value;
				}
			}
		}
		[Column(Storage="_ReferPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ReferPrice {
			get {
				return this._ReferPrice;
			}
			set {
				if ((this._ReferPrice != value)) {
					this._ReferPrice = value;
				}
			}
		}
		/// <summary>
		/// NOT NULL int that starts at 0, so an insert stores 0 unless the caller assigns another
		/// value.
		/// </summary>
		[Column(Storage="_PriceStyle", DbType="Int NOT NULL")]
		public int PriceStyle {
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
		/// Has the same NOT NULL int default of 0 as PriceStyle, with no validation of its range
		/// here.
		/// </summary>
		[Column(Storage="_PromoType", DbType="Int NOT NULL")]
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
		[Column(Storage="_ShowOrder", DbType="Int")]
		public System.Nullable<int> ShowOrder {
			get {
				return this._ShowOrder;
			}
			set {
				if ((this._ShowOrder != value)) {
					this._ShowOrder = value;
				}
			}
		}
		[Column(Storage="_InflowQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InflowQty {
			get {
				return this._InflowQty;
			}
			set {
				if ((this._InflowQty != value)) {
					this._InflowQty = value;
				}
			}
		}
		[Column(Storage="_InFactQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InFactQty {
			get {
				return this._InFactQty;
			}
			set {
				if ((this._InFactQty != value)) {
					this._InFactQty = value;
				}
			}
		}
		/// <summary>
		/// The last mapped column. Like the other VarChar(50) columns, it is non-Unicode and
		/// limited to 50 characters.
		/// </summary>
		[Column(Storage="_ETypeID", DbType="VarChar(50)")]
		public string ETypeID {
			get {
				return this._ETypeID;
			}
			set {
				// The setter follows the same compare-then-assign pattern as every other property.
				// This is the whole of the class's behavior.
				if ((this._ETypeID != value)) {
					this._ETypeID = value;
				}
			}
		}
	}
}
