/*
 * Maps rows of the dbo.ModifyLog_AppraisalBackBill table onto plain objects for LINQ to SQL, using
 * attributes on the class rather than an external mapping file. The Table attribute names the
 * table. Each Column attribute ties one public property to its private backing field through the
 * Storage name, so the data context fills and reads those fields directly instead of going through
 * the setters when it materializes rows. The properties are independent of each other: no setter
 * computes, validates or updates any other member, so related amounts such as prices, totals and
 * quantities agree only if callers set them that way. The class implements no change-notification
 * interface, so a data context has to compare values against its snapshot to notice edits.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
 /// <summary>
 /// No column in this class carries IsPrimaryKey, and LINQ to SQL refuses insert, update and delete
 /// operations on an entity type without a primary key, so through a data context this type only
 /// serves for reading rows.
 /// </summary>
 [Table(Name = "dbo.ModifyLog_AppraisalBackBill")]
	public class ModifyLog_AppraisalBackBill
	{
		
		/// <summary>
		/// The constructor sets nothing. A new instance therefore starts with null in every
		/// nullable and string field and 0 in the two value-type fields, BillNumberId and
		/// PriceStyle. Those zeros are real values and would be written to the table as such,
		/// unlike the nulls.
		/// </summary>
		public ModifyLog_AppraisalBackBill()
		{
		}
		
		/// <summary>
		/// Decimal(10,0) NOT NULL holds whole numbers of up to 10 digits. A value such as 12345.6
		/// set here does not keep its fraction once stored, and 12345678901 does not fit the
		/// column.
		/// </summary>
		private decimal _BillNumberId;
		
		/// <summary>
		/// The string columns map to VarChar, a non-Unicode type, and each DbType sets its own
		/// length; this one allows 50 characters. A longer string is not shortened on this side
		/// before it is sent to the database.
		/// </summary>
		private string _PtypeId;
		
		/// <summary>
		/// Most numeric columns use Decimal(24,10), which allows 10 digits after the point and 14
		/// before it. 12345678901234.5 fits, while 123456789012345 does not, even though a C#
		/// decimal holds both. Fractional digits past the tenth are not kept.
		/// </summary>
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _SalePrice;
		
		private System.Nullable<decimal> _discount;
		
		private System.Nullable<decimal> _DiscountPrice;
		
		private System.Nullable<decimal> _costprice;
		
		private System.Nullable<decimal> _total;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _TaxTotal;
		
		/// <summary>
		/// The comment column allows 255 characters, the longest fixed length in this class.
		/// </summary>
		private string _comment;
		
		private System.Nullable<int> _TeamNo;
		
		private System.Nullable<int> _TeamNo1;
		
		/// <summary>
		/// Serial is VarChar(MAX), the only string column without a declared length limit; every
		/// other string column has a fixed maximum.
		/// </summary>
		private string _Serial;
		
		private System.Nullable<decimal> _OldID;
		
		private System.Nullable<decimal> _OldBillNumberID;
		
		private System.Nullable<decimal> _InputCostPrice;
		
		private System.Nullable<int> _GoodsOrder;
		
		private string _GoodsNumber;
		
		/// <summary>
		/// ProduceDate and ValidDate are stored as VarChar(50) text, not as dates, so nothing in
		/// this class checks or normalizes their format. Sorting or comparing them in the database
		/// follows the characters, not calendar order.
		/// </summary>
		private string _ProduceDate;
		
		private string _ValidDate;
		
		private System.Nullable<decimal> _GoodsCostPrice;
		
		private System.Nullable<int> _HandZeroCost;
		
		private System.Nullable<decimal> _SaleTotal;
		
		private System.Nullable<decimal> _Tax;
		
		private string _KTypeID;
		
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
		/// ItemID is the only 64-bit column (BigInt mapped to long); every other integer column is
		/// Int.
		/// </summary>
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<decimal> _InvoiceQty;
		
		private System.Nullable<decimal> _InvoiceMoney;
		
		private System.Nullable<decimal> _NInvoiceMoney;
		
		private System.Nullable<int> _IsGift;
		
		/// <summary>
		/// PriceStyle is one of only two value-type fields that cannot hold null. Its column is Int
		/// NOT NULL, so a forgotten assignment is written as 0 rather than being rejected.
		/// </summary>
		private int _PriceStyle;
		
		private System.Nullable<decimal> _InvoiceCostTotal;
		
		private System.Nullable<decimal> _InvoiceMoneyEX;
		
		private System.Nullable<decimal> _NInvoiceMoneyEX;
		
		private System.Nullable<decimal> _InvoiceNQty;
		
		private System.Nullable<decimal> _CostTotal;
		
		private System.Nullable<decimal> _InvoiceSaleMoney;
		
		private System.Nullable<decimal> _NInvoiceSaleMoney;
		
		private System.Nullable<decimal> _ShareFee;
		
		private System.Nullable<int> _ShowOrder;
		
		private System.Nullable<int> _ID;
		
		private System.Nullable<System.DateTime> _ModifyTime;
		
		private System.Nullable<int> _ModifyCount;

        /// <summary>
        /// LINQ to SQL looks up the Storage string as a field name at run time. If _BillNumberId or
        /// any other backing field is renamed without changing its Storage value, the mapping stops
        /// working.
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
				// The setter compares before it assigns, so setting the current value does
				// nothing. For decimals the comparison is numeric: 1.0m and 1.00m count as equal,
				// and the stored value keeps its original scale.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
        [Column(Storage = "_PtypeId", DbType = "VarChar(50)")]
		public string PtypeId
		{
			get
			{
				return this._PtypeId;
			}
			set
			{
				// For strings, != compares contents ordinally, not references. An equal string
				// from another source is skipped, while "ABC" replacing "abc" is stored because
				// the check is case-sensitive.
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}
		
        [Column(Storage = "_Qty", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// On Nullable<decimal> the != operator is lifted. Null against null counts as
				// equal and skips the write, and null against a number counts as different. So
				// assigning null clears a stored quantity, and assigning a number replaces a null.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
        [Column(Storage = "_SalePrice", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> SalePrice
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
        /// When Column sets no Name, LINQ to SQL uses the property name as the column name. The
        /// lowercase names discount, costprice, total and comment must therefore match the table's
        /// columns as written.
        /// </summary>
        [Column(Storage = "_discount", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> discount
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
		public System.Nullable<decimal> DiscountPrice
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
		
        [Column(Storage = "_costprice", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> costprice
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
		
        [Column(Storage = "_total", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> total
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
		public System.Nullable<decimal> TaxPrice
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
		
        [Column(Storage = "_comment", DbType = "VarChar(255)")]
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
		
        [Column(Storage = "_TeamNo", DbType = "Int")]
		public System.Nullable<int> TeamNo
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
		
        [Column(Storage = "_TeamNo1", DbType = "Int")]
		public System.Nullable<int> TeamNo1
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
		
        /// <summary>
        /// OldID and OldBillNumberID use the same Decimal(10,0) type as BillNumberId but may be
        /// null. No attribute or code here links either of them to BillNumberId or to any other
        /// row.
        /// </summary>
        [Column(Storage = "_OldID", DbType = "Decimal(10,0)")]
		public System.Nullable<decimal> OldID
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
		public System.Nullable<decimal> OldBillNumberID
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
		
        [Column(Storage = "_InputCostPrice", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> InputCostPrice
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
		
        [Column(Storage = "_GoodsOrder", DbType = "Int")]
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
		
        [Column(Storage = "_GoodsCostPrice", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> GoodsCostPrice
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
		
        [Column(Storage = "_HandZeroCost", DbType = "Int")]
		public System.Nullable<int> HandZeroCost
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
		public System.Nullable<decimal> SaleTotal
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
		
        /// <summary>
        /// KTypeID and Stypeid differ in the case of their endings. Since the property names double
        /// as column names, that spelling is carried into the generated SQL.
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
		
        [Column(Storage = "_TaxMoney", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> TaxMoney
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
        /// NSalePrice, NSaleTotal and the other members whose names start with N are stored
        /// separately from SalePrice, SaleTotal and their counterparts. Setting one leaves its
        /// counterpart unchanged.
        /// </summary>
        [Column(Storage = "_NSalePrice", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> NSalePrice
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
		public System.Nullable<decimal> NSaleTotal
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
		public System.Nullable<decimal> NDiscountPrice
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
		public System.Nullable<decimal> NTotal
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
		public System.Nullable<decimal> NTaxPrice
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
		public System.Nullable<decimal> NTaxTotal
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
		public System.Nullable<decimal> NTaxMoney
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
        /// UnitID, NUnitID and MUnitID are plain ints with no Association attribute, so no related
        /// row is loaded, joined or checked through them from this class.
        /// </summary>
        [Column(Storage = "_UnitID", DbType = "Int")]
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
		
        [Column(Storage = "_NUnitID", DbType = "Int")]
		public System.Nullable<int> NUnitID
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
		
        [Column(Storage = "_NQty", DbType = "Decimal(24,10)")]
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
		
        /// <summary>
        /// UnitRate is only stored; this class converts no quantity or price by it, so NQty, Qty
        /// and UnitRate match only as far as the code that fills them makes them match.
        /// </summary>
        [Column(Storage = "_UnitRate", DbType = "Decimal(24,10)")]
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
		
        [Column(Storage = "_MQty", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> MQty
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
		public System.Nullable<decimal> MSalePrice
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
		public System.Nullable<decimal> MDiscountPrice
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
		public System.Nullable<decimal> MTaxPrice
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
        /// CurMSalePrice, CurMDiscountPrice and CurMTaxPrice are separate columns from MSalePrice,
        /// MDiscountPrice and MTaxPrice. Nothing here copies values between the two groups.
        /// </summary>
        [Column(Storage = "_CurMSalePrice", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> CurMSalePrice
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
		public System.Nullable<decimal> CurMDiscountPrice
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
		public System.Nullable<decimal> CurMTaxPrice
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
		
        [Column(Storage = "_ItemID", DbType = "BigInt")]
		public System.Nullable<long> ItemID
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
		public System.Nullable<int> IsCombined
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
		
        [Column(Storage = "_InvoiceQty", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> InvoiceQty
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
		public System.Nullable<decimal> InvoiceMoney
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
		public System.Nullable<decimal> NInvoiceMoney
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
        /// IsGift, IsCombined and HandZeroCost map to Int rather than Bit, so they accept null and
        /// any integer, not only 0 and 1.
        /// </summary>
        [Column(Storage = "_IsGift", DbType = "Int")]
		public System.Nullable<int> IsGift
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
		
        [Column(Storage = "_PriceStyle", DbType = "Int NOT NULL")]
		public int PriceStyle
		{
			get
			{
				return this._PriceStyle;
			}
			set
			{
				// PriceStyle is a plain int, so this is an ordinary comparison with no null case.
				// Setting 0 on a new instance counts as unchanged, since 0 is already the default.
				if ((this._PriceStyle != value))
				{
					this._PriceStyle = value;
				}
			}
		}
		
        [Column(Storage = "_InvoiceCostTotal", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> InvoiceCostTotal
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
		
        [Column(Storage = "_InvoiceMoneyEX", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> InvoiceMoneyEX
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
		public System.Nullable<decimal> NInvoiceMoneyEX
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
		
        [Column(Storage = "_InvoiceNQty", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> InvoiceNQty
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
		
        [Column(Storage = "_CostTotal", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> CostTotal
		{
			get
			{
				return this._CostTotal;
			}
			set
			{
				if ((this._CostTotal != value))
				{
					this._CostTotal = value;
				}
			}
		}
		
        [Column(Storage = "_InvoiceSaleMoney", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> InvoiceSaleMoney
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
		public System.Nullable<decimal> NInvoiceSaleMoney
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
		
        [Column(Storage = "_ShareFee", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> ShareFee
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
		
        [Column(Storage = "_ShowOrder", DbType = "Int")]
		public System.Nullable<int> ShowOrder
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
        /// Despite its name, ID is a nullable Int with neither IsPrimaryKey nor IsDbGenerated set.
        /// Nothing in the mapping makes it unique or has the database fill it in, so it holds
        /// whatever the caller assigns.
        /// </summary>
        [Column(Storage = "_ID", DbType = "Int")]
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
		
        /// <summary>
        /// ModifyTime maps to SQL DateTime, whose range begins much later than DateTime.MinValue
        /// and whose precision is about 3.33 ms. A default DateTime cannot be stored, and a value
        /// read back may differ by a few milliseconds from the one set.
        /// </summary>
        [Column(Storage = "_ModifyTime", DbType = "DateTime")]
		public System.Nullable<System.DateTime> ModifyTime
		{
			get
			{
				return this._ModifyTime;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind. A Utc value with the
				// same ticks as the stored Local value is treated as unchanged and is not written.
				if ((this._ModifyTime != value))
				{
					this._ModifyTime = value;
				}
			}
		}
		
        /// <summary>
        /// ModifyCount is stored exactly as given; no member of this class increments it or sets it
        /// from ModifyTime.
        /// </summary>
        [Column(Storage = "_ModifyCount", DbType = "Int")]
		public System.Nullable<int> ModifyCount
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
