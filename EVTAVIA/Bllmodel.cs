/*
 * Maps three SQL Server tables, dbo.RetailCombinationBill, dbo.RetailConfig and
 * dbo.SA_ConfigCollate, onto plain classes that LINQ to SQL can load and save through a
 * DataContext. Each class pairs a private backing field with a public property whose Column
 * attribute gives the column's SQL type, nullability and, through Storage, the field LINQ to SQL
 * reads and writes directly. Application code goes through the properties, whose setters only
 * assign when the new value differs from the stored one. The classes share no state and call
 * nothing, so their members can be set in any order.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace EVTAVIA
{
	/// <summary>
	/// Entity for dbo.RetailCombinationBill; each public property with a Column attribute becomes
	/// one column of that table. The class does not implement INotifyPropertyChanging, so a
	/// tracking DataContext finds edits by comparing the entity against the values it held when it
	/// was loaded, not through events from the setters.
	/// </summary>
	[Table(Name="dbo.RetailCombinationBill")]
	public class RetailCombinationBill
	{
		/// <summary>
		/// Backing fields named in each Column's Storage setting; LINQ to SQL fills and reads these
		/// directly when loading or saving rows, so code placed in a setter does not run during
		/// materialization.
		/// </summary>
		private decimal _BillNumberId;
		private int _ID;
		private string _PtypeId;
		private decimal _Qty;
		/// <summary>
		/// Nullable&lt;decimal&gt;, Nullable&lt;int&gt;, Nullable&lt;long&gt; and
		/// Nullable&lt;DateTime&gt; fields match columns declared without NOT NULL, so a database
		/// NULL arrives as a value with HasValue false instead of zero.
		/// </summary>
		private System.Nullable<decimal> _SalePrice;
		private System.Nullable<decimal> _discount;
		private System.Nullable<decimal> _DiscountPrice;
		private System.Nullable<decimal> _total;
		private System.Nullable<System.DateTime> _OutFactoryDate;
		private System.Nullable<decimal> _TaxPrice;
		private System.Nullable<decimal> _TaxTotal;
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
		private string _PriceSource;
		private int _PriceStyle;
		private int _PromoType;
		private string _ETypeID;
		private string _pindexid;
		private string _comment;
		/// <summary>
		/// The parameterless constructor lets LINQ to SQL create instances when it reads rows.
		/// Every field starts at its default, 0 for value types and null for strings and nullables,
		/// until it is set.
		/// </summary>
		public RetailCombinationBill()
		{
		}
		/// <summary>
		/// Decimal(10,0) keeps whole numbers of up to ten digits, so the largest value the column
		/// accepts is 9999999999; a fractional part has no place in the stored value.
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
				// The comparison runs first, so assigning the value already held leaves the field
				// untouched; either way no change notification is raised, because the class
				// defines none.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
        /// <summary>
        /// IsDbGenerated marks this as a value the database supplies through the IDENTITY column,
        /// so LINQ to SQL leaves it out of INSERT statements. AutoSync.Always reads the generated
        /// value back into _ID after each insert and update, replacing anything assigned in code.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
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
		/// The setter does not check length; the 50-character limit of VarChar(50) is enforced only
		/// by the database when the row is written.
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
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after, for example
		/// 12345678901234.0123456789. Because the column is NOT NULL and the property is a plain
		/// decimal, a new object writes 0 here unless Qty is set.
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
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		[Column(Storage="_SalePrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SalePrice
		{
			get
			{
				return this._SalePrice;
			}
			set
			{
				// For nullable operands the != operator is lifted: null compared with 5 is true
				// and the value is stored, while null compared with null is false and the
				// assignment is skipped.
				if ((this._SalePrice != value))
				{
					this._SalePrice = value;
				}
			}
		}
		[Column(Storage="_discount", DbType="Decimal(24,10)")]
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
		[Column(Storage="_DiscountPrice", DbType="Decimal(24,10)")]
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
		[Column(Storage="_total", DbType="Decimal(24,10)")]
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
		/// <summary>
		/// Maps to a nullable DateTime column, so a bill line with no date read from the database
		/// has OutFactoryDate.HasValue false.
		/// </summary>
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
		[Column(Storage="_TaxPrice", DbType="Decimal(24,10)")]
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
		[Column(Storage="_TaxTotal", DbType="Decimal(24,10)")]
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
		/// Declared Int NOT NULL and typed as plain int, so unset instances carry 0 into the
		/// column. The same holds for IsGift, PosId, PriceDetailId, PriceRuleId, PriceStyle and
		/// PromoType further down.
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
		[Column(Storage="_BackQTY", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> BackQTY
		{
			get
			{
				return this._BackQTY;
			}
			set
			{
				if ((this._BackQTY != value))
				{
					this._BackQTY = value;
				}
			}
		}
		[Column(Storage="_SaleTotal", DbType="Decimal(24,10)")]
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
		/// <summary>
		/// Decimal(5,2) allows at most three digits before the point and two after, so 999.99 is
		/// the largest value this column holds, far narrower than the other money columns here.
		/// </summary>
		[Column(Storage="_Tax", DbType="Decimal(5,2)")]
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
		/// Decimal(22,10) keeps ten places after the point like the Decimal(24,10) columns above,
		/// but only 12 digits before it, so the largest whole part is 999999999999 rather than 14
		/// digits.
		/// </summary>
		[Column(Storage="_TaxMoney", DbType="Decimal(22,10)")]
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
		[Column(Storage="_NSalePrice", DbType="Decimal(22,10)")]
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
		[Column(Storage="_NSaleTotal", DbType="Decimal(22,10)")]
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
		[Column(Storage="_NDiscountPrice", DbType="Decimal(22,10)")]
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
		[Column(Storage="_NTotal", DbType="Decimal(22,10)")]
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
		[Column(Storage="_NTaxPrice", DbType="Decimal(22,10)")]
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
		[Column(Storage="_NTaxTotal", DbType="Decimal(22,10)")]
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
		[Column(Storage="_NTaxMoney", DbType="Decimal(22,10)")]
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
		[Column(Storage="_NUnitID", DbType="Int")]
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
		[Column(Storage="_NQty", DbType="Decimal(22,10)")]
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
		[Column(Storage="_UnitRate", DbType="Decimal(22,10)")]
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
		/// Like the other VarChar columns without NOT NULL, a null string here is stored as NULL in
		/// the database.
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
		[Column(Storage="_MQty", DbType="Decimal(22,10)")]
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
		[Column(Storage="_MUnitRate", DbType="Decimal(22,10)")]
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
		[Column(Storage="_MSalePrice", DbType="Decimal(22,10)")]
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
		[Column(Storage="_MDiscountPrice", DbType="Decimal(22,10)")]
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
		[Column(Storage="_MTaxPrice", DbType="Decimal(22,10)")]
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
		[Column(Storage="_CurMSalePrice", DbType="Decimal(22,10)")]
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
		[Column(Storage="_CurMDiscountPrice", DbType="Decimal(22,10)")]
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
		[Column(Storage="_CurMTaxPrice", DbType="Decimal(22,10)")]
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
		/// BigInt maps to a 64-bit long, unlike the other identifier columns in this class, which
		/// are 32-bit Int.
		/// </summary>
		[Column(Storage="_ItemID", DbType="BigInt")]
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
		[Column(Storage="_IsCombined", DbType="Int")]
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
		/// <summary>
		/// Decimal(18,4) allows 14 digits before the point and only four after, so a quantity such
		/// as 2.12345 does not fit the column's scale.
		/// </summary>
		[Column(Storage="_InvoiceQty", DbType="Decimal(18,4)")]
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
		[Column(Storage="_InvoiceMoney", DbType="Decimal(22,10)")]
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
		[Column(Storage="_NInvoiceMoney", DbType="Decimal(22,10)")]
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
		[Column(Storage="_IsGift", DbType="Int NOT NULL")]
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
		[Column(Storage="_PosId", DbType="Int NOT NULL")]
		public int PosId
		{
			get
			{
				return this._PosId;
			}
			set
			{
				if ((this._PosId != value))
				{
					this._PosId = value;
				}
			}
		}
		[Column(Storage="_BeforePromoID", DbType="Int")]
		public System.Nullable<int> BeforePromoID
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
		[Column(Storage="_PriceDetailId", DbType="Int NOT NULL")]
		public int PriceDetailId
		{
			get
			{
				return this._PriceDetailId;
			}
			set
			{
				if ((this._PriceDetailId != value))
				{
					this._PriceDetailId = value;
				}
			}
		}
		[Column(Storage="_PriceRuleId", DbType="Int NOT NULL")]
		public int PriceRuleId
		{
			get
			{
				return this._PriceRuleId;
			}
			set
			{
				if ((this._PriceRuleId != value))
				{
					this._PriceRuleId = value;
				}
			}
		}
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the property holds no null, matching the NOT NULL
		/// column. The field still starts as null in a new instance, so PriceSource must be
		/// assigned before the row is inserted or the database rejects it.
		/// </summary>
		[Column(Storage="_PriceSource", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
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
		[Column(Storage="_PromoType", DbType="Int NOT NULL")]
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
		[Column(Storage="_ETypeID", DbType="VarChar(200)")]
		public string ETypeID
		{
			get
			{
				return this._ETypeID;
			}
			set
			{
				if ((this._ETypeID != value))
				{
					this._ETypeID = value;
				}
			}
		}
		[Column(Storage="_pindexid", DbType="VarChar(300)")]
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
		[Column(Storage="_comment", DbType="VarChar(255)")]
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
	}

	/// <summary>
	/// Entity for dbo.RetailConfig, holding five VarChar(50) strings per row. Only LoginUserId is
	/// declared NOT NULL.
	/// </summary>
	[Table(Name="dbo.RetailConfig")]
	public class RetailConfig
	{
		private string _ETypeID;
		private string _BTypeID;
		private string _KTypeID;
		private string _ATypeID;
		private string _LoginUserId;
		/// <summary>
		/// Empty constructor for LINQ to SQL materialization; all five strings start as null.
		/// </summary>
		public RetailConfig()
		{
		}
		[Column(Storage="_ETypeID", DbType="VarChar(50)")]
		public string ETypeID
		{
			get
			{
				return this._ETypeID;
			}
			set
			{
				if ((this._ETypeID != value))
				{
					this._ETypeID = value;
				}
			}
		}
		[Column(Storage="_BTypeID", DbType="VarChar(50)")]
		public string BTypeID
		{
			get
			{
				return this._BTypeID;
			}
			set
			{
				if ((this._BTypeID != value))
				{
					this._BTypeID = value;
				}
			}
		}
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
		[Column(Storage="_ATypeID", DbType="VarChar(50)")]
		public string ATypeID
		{
			get
			{
				return this._ATypeID;
			}
			set
			{
				if ((this._ATypeID != value))
				{
					this._ATypeID = value;
				}
			}
		}
		/// <summary>
		/// The only column of this table declared NOT NULL and CanBeNull=false; a new RetailConfig
		/// needs LoginUserId set before it is saved.
		/// </summary>
		[Column(Storage="_LoginUserId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string LoginUserId
		{
			get
			{
				return this._LoginUserId;
			}
			set
			{
				if ((this._LoginUserId != value))
				{
					this._LoginUserId = value;
				}
			}
		}
	}

	/// <summary>
	/// Entity for dbo.SA_ConfigCollate: a database-generated integer id plus four nullable
	/// VarChar(100) text columns. Nothing in this class reads or acts on the text it holds.
	/// </summary>
	[Table(Name="dbo.SA_ConfigCollate")]
	public class SA_ConfigCollate
	{
		private int _id;
		private string _reportName;
		private string _orTableName;
		private string _combineproName;
		private string _queryProName;
		public SA_ConfigCollate()
		{
		}
        /// <summary>
        /// IDENTITY column generated by the database; with AutoSync.Always the value produced on
        /// insert is copied back into _id, so a value set in code before saving is not what ends up
        /// stored.
        /// </summary>
        [Column(Storage = "_id", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    this._id = value;
                }
            }
        }
		/// <summary>
		/// This and the next three string properties map to VarChar(100) columns without NOT NULL;
		/// null is stored as NULL, and strings over 100 characters are not checked here but only by
		/// the database.
		/// </summary>
		[Column(Storage="_reportName", DbType="VarChar(100)")]
		public string reportName
		{
			get
			{
				return this._reportName;
			}
			set
			{
				if ((this._reportName != value))
				{
					this._reportName = value;
				}
			}
		}
		[Column(Storage="_orTableName", DbType="VarChar(100)")]
		public string orTableName
		{
			get
			{
				return this._orTableName;
			}
			set
			{
				if ((this._orTableName != value))
				{
					this._orTableName = value;
				}
			}
		}
		[Column(Storage="_combineproName", DbType="VarChar(100)")]
		public string combineproName
		{
			get
			{
				return this._combineproName;
			}
			set
			{
				if ((this._combineproName != value))
				{
					this._combineproName = value;
				}
			}
		}
		[Column(Storage="_queryProName", DbType="VarChar(100)")]
		public string queryProName
		{
			get
			{
				return this._queryProName;
			}
			set
			{
				if ((this._queryProName != value))
				{
					this._queryProName = value;
				}
			}
		}
	}
}
