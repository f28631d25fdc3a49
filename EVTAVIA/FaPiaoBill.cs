/*
 * Maps one row of the dbo.FaPiaoBill table to an object for LINQ to SQL. Each private field backs
 * one column, and the public property over it carries the column's name, SQL type and nullability
 * in its ColumnAttribute. LINQ to SQL fills loaded rows through the fields named in Storage, while
 * application code goes through the properties, whose setters assign only when the new value
 * differs from the stored one. Nullable SQL columns map to System.Nullable fields or to strings,
 * and NOT NULL columns map to plain decimal or int. No member computes one amount from another:
 * every quantity, price, total and tax is stored exactly as it was set.
 */
using System;

namespace EVTAVIA
{
    /// <summary>
    /// 发票明细表
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FaPiaoBill")]
    public class FaPiaoBill
	{		
		/// <summary>
		/// Plain decimal and int fields such as this one back NOT NULL columns, so they can never
		/// hold null. A new instance holds 0 here, and that 0 is what an insert writes if the
		/// property is never assigned.
		/// </summary>
		private decimal _BillNumberID;
		
		/// <summary>
		/// The column is Decimal(4,0), so it takes whole numbers of at most four digits, from -9999
		/// to 9999. A value such as 10000 or 1.5 passes the setter but does not fit the column.
		/// </summary>
		private decimal _BillType;
		
		/// <summary>
		/// A null here stands for SQL NULL. A new instance starts with null in every Nullable
		/// field, not 0, so a row inserted without setting it stores NULL.
		/// </summary>
		private System.Nullable<decimal> _MainBillNumberID;
		
		/// <summary>
		/// String fields start as null and map to VarChar columns with a length limit, 100
		/// characters here. The setter does not check length, so longer text passes the property
		/// but does not fit the column.
		/// </summary>
		private string _KTypeID;
		
		private string _PTypeID;
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and at most 14 before it. For example,
		/// 12345678901234.5 fits, but a value with 15 digits before the point does not.
		/// </summary>
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _Price;
		
		private System.Nullable<decimal> _Total;
		
		private System.Nullable<decimal> _Tax;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private string _Comment;
		
		/// <summary>
		/// LINQ to SQL uses this primary key to find the row for updates and deletes. Two objects
		/// loaded through the same DataContext for the same ID are the same instance.
		/// </summary>
		private int _ID;
		
		private string _Stypeid;
		
		/// <summary>
		/// This field is stored on its own. Nothing in the class applies it to BeforePrice or
		/// BeforeTotal to produce Price or Total.
		/// </summary>
		private System.Nullable<decimal> _discount;
		
		private System.Nullable<decimal> _BeforePrice;
		
		private System.Nullable<decimal> _BeforeTotal;
		
		/// <summary>
		/// This is NOT NULL and 32-bit, unlike _ItemID, which is a nullable 64-bit field. Leaving
		/// it unset inserts 0, not NULL.
		/// </summary>
		private int _RecordedItemId;
		
		private System.Nullable<decimal> _Nprice;
		
		private System.Nullable<decimal> _NTotal;
		
		private System.Nullable<decimal> _NTaxPrice;
		
		private System.Nullable<decimal> _NTaxTotal;
		
		private System.Nullable<decimal> _NTaxMoney;
		
		private System.Nullable<int> _CargoID;
		
		private System.Nullable<int> _UnitID;
		
		private System.Nullable<int> _NUnitID;
		
		private System.Nullable<decimal> _NQty;
		
		/// <summary>
		/// No member here derives NQty from Qty or from this rate, or the other way round. All
		/// three values are set independently by callers.
		/// </summary>
		private System.Nullable<decimal> _UnitRate;
		
		private string _NUnitMsg;
		
		private System.Nullable<int> _MUnitID;
		
		private System.Nullable<decimal> _MQty;
		
		private System.Nullable<decimal> _MUnitRate;
		
		private string _MUnitMsg;
		
		private System.Nullable<decimal> _MPrice;
		
		private System.Nullable<decimal> _MTaxPrice;
		
		private System.Nullable<decimal> _CurMPrice;
		
		private System.Nullable<decimal> _CurMTaxPrice;
		
		/// <summary>
		/// This field is a long because the column is BigInt. Values above 2,147,483,647 would not
		/// fit in an int field.
		/// </summary>
		private System.Nullable<long> _ItemID;
		
		/// <summary>
		/// This flag is an int, not a bool, so any integer passes. Null stays distinct from 0: null
		/// is stored as SQL NULL, and 0 is stored as 0.
		/// </summary>
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<decimal> _Nbeforeprice;
		
		private System.Nullable<decimal> _Nberoretotal;
		
		private string _goodsnumber;
		
		private System.Nullable<decimal> _saleprice;
		
		private System.Nullable<decimal> _saletotal;
		
		private System.Nullable<decimal> _nsaleprice;
		
		private System.Nullable<decimal> _nsaletotal;
		
		private System.Nullable<decimal> _curmsaleprice;
		
		private System.Nullable<decimal> _curmsaletotal;
		
		private System.Nullable<decimal> _taxmoney;
		
		private System.Nullable<int> _ShowOrder;
		
		/// <summary>
		/// The date is kept as text of up to 50 characters, so nothing here parses or checks it.
		/// Any string, including one that is not a date, is accepted.
		/// </summary>
		private string _ProduceDate;
		
		private string _ValidDate;
		
		/// <summary>
		/// LINQ to SQL needs a parameterless constructor to build an object for each row it reads.
		/// This one leaves every field at its default value, which is 0 for plain numbers and null
		/// for Nullable fields and strings.
		/// </summary>
		public FaPiaoBill()
		{
		}

        /// <summary>
        /// 明细单号ID
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillNumberID
		{
			get
			{
				// The getter returns the field as stored, with no rounding or conversion. The same
				// holds for every getter in the class.
				return this._BillNumberID;
			}
			set
			{
				// Decimal equality compares values, not scale. For example, if the field holds 1.0
				// and 1.00 is set, the two compare equal, no write happens, and the field keeps
				// 1.0.
				if ((this._BillNumberID != value))
				{
					// When LINQ to SQL loads a row, it writes the Storage field directly, so this
					// setter does not run during loading. It runs only when code assigns the
					// property.
					this._BillNumberID = value;
				}
			}
		}
		
        /// <summary>
        /// 单据类型
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Decimal(4,0) NOT NULL")]
		public decimal BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				// The guard only skips writing a value that is already stored. The class
				// implements no change-notification interface, so LINQ to SQL finds changes by
				// comparing against the values it loaded.
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
        /// <summary>
        /// 主单据ID
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MainBillNumberID", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> MainBillNumberID
		{
			get
			{
				return this._MainBillNumberID;
			}
			set
			{
				// For Nullable values the comparison is lifted. Null against null compares equal,
				// so nothing is written, while null against 3 compares unequal, so assigning null
				// clears a stored 3.
				if ((this._MainBillNumberID != value))
				{
					this._MainBillNumberID = value;
				}
			}
		}
		
        /// <summary>
        /// 仓库ID
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID", DbType="VarChar(100)")]
		public string KTypeID
		{
			get
			{
				return this._KTypeID;
			}
			set
			{
				// String inequality compares contents. Null and "" count as different, so
				// assigning "" over null writes the value, and the column then stores an empty
				// string instead of NULL.
				if ((this._KTypeID != value))
				{
					this._KTypeID = value;
				}
			}
		}
		
        /// <summary>
        /// 商品id
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID", DbType="VarChar(100)")]
		public string PTypeID
		{
			get
			{
				return this._PTypeID;
			}
			set
			{
				if ((this._PTypeID != value))
				{
					this._PTypeID = value;
				}
			}
		}
		
        /// <summary>
        /// 数量
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// Any Nullable decimal is accepted here, including negative values and zero. The
				// setter neither checks the sign nor rounds to the column's 10 decimal places.
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
        /// <summary>
        /// 单价
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this._Price = value;
				}
			}
		}
		
        /// <summary>
        /// 金额
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				// Total is not derived from Qty and Price. For example, with Qty 3 and Price 2.5,
				// Total keeps whatever was last assigned, which may not be 7.5.
				if ((this._Total != value))
				{
					this._Total = value;
				}
			}
		}
		
        /// <summary>
        /// 税额
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10)")]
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
        /// 含税单价
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPrice", DbType="Decimal(24,10)")]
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
		
        /// <summary>
        /// 价税合计
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> TaxTotal
		{
			get
			{
				return this._TaxTotal;
			}
			set
			{
				// Nothing keeps TaxTotal equal to Total plus Tax. Each of the three is written
				// only through its own setter.
				if ((this._TaxTotal != value))
				{
					this._TaxTotal = value;
				}
			}
		}
		
        /// <summary>
        /// 摘要
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(255)")]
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
        /// ID
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			// ID is an IDENTITY column marked IsDbGenerated, so a value set here is not inserted.
			// AutoSync.OnInsert overwrites it with the database value after each insert.
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
        /// <summary>
        /// 规格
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
        /// 折扣金额
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discount", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> discount
		{
			get
			{
				return this._discount;
			}
			set
			{
				// Setting null here clears the stored value; the other price fields are not
				// touched.
				if ((this._discount != value))
				{
					this._discount = value;
				}
			}
		}
		
        /// <summary>
        /// 折扣前单价
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeforePrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> BeforePrice
		{
			get
			{
				return this._BeforePrice;
			}
			set
			{
				if ((this._BeforePrice != value))
				{
					this._BeforePrice = value;
				}
			}
		}
		
        /// <summary>
        /// 折扣前金额
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeforeTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> BeforeTotal
		{
			get
			{
				return this._BeforeTotal;
			}
			set
			{
				if ((this._BeforeTotal != value))
				{
					this._BeforeTotal = value;
				}
			}
		}
		
        /// <summary>
        /// 明细ID
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordedItemId", DbType="Int NOT NULL")]
		public int RecordedItemId
		{
			get
			{
				return this._RecordedItemId;
			}
			set
			{
				// Because this column is NOT NULL, the field cannot represent a missing value. A
				// caller that means "none" has to pick a number, and 0 is what an unset field
				// inserts.
				if ((this._RecordedItemId != value))
				{
					this._RecordedItemId = value;
				}
			}
		}
		
        /// <summary>
        /// 副单位单价
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Nprice
		{
			get
			{
				return this._Nprice;
			}
			set
			{
				if ((this._Nprice != value))
				{
					this._Nprice = value;
				}
			}
		}
		
        /// <summary>
        /// 副单位金额
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTotal", DbType="Decimal(24,10)")]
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
		
        /// <summary>
        /// 副单位含税单价
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxPrice", DbType="Decimal(24,10)")]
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
		
        /// <summary>
        /// 副单位商品价税合计
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxTotal", DbType="Decimal(24,10)")]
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
		
        /// <summary>
        /// 副单位税额
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxMoney", DbType="Decimal(24,10)")]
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
        /// 销售商品明细周转粮参数
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoID", DbType="Int")]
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
        /// 主单位ID
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitID", DbType="Int")]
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
		
        /// <summary>
        /// 副单位ID
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUnitID", DbType="Int")]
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
		
        /// <summary>
        /// 副单位数量
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NQty", DbType="Decimal(24,10)")]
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
        /// 副单位比率
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> UnitRate
		{
			get
			{
				return this._UnitRate;
			}
			set
			{
				// A rate of 0 or null is stored as given. No division or multiplication by this
				// value happens anywhere in the class.
				if ((this._UnitRate != value))
				{
					this._UnitRate = value;
				}
			}
		}
		
        /// <summary>
        /// 副单位描述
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
				// The VarChar(50) limit applies to this value, and the setter does not trim or
				// shorten it.
				if ((this._NUnitMsg != value))
				{
					this._NUnitMsg = value;
				}
			}
		}
		
        /// <summary>
        /// 主单位ID
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitID", DbType="Int")]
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
		
        /// <summary>
        /// 主单位数量
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MQty", DbType="Decimal(24,10)")]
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
		
        /// <summary>
        /// 主单位比率
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitRate", DbType="Decimal(24,10)")]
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
		
        /// <summary>
        /// 主单位描述
        /// </summary>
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
        /// 主单位单价
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MPrice
		{
			get
			{
				return this._MPrice;
			}
			set
			{
				if ((this._MPrice != value))
				{
					this._MPrice = value;
				}
			}
		}
		
        /// <summary>
        /// 主单位含税单价
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MTaxPrice", DbType="Decimal(24,10)")]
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
        /// 当期主单位单价
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CurMPrice
		{
			get
			{
				return this._CurMPrice;
			}
			set
			{
				if ((this._CurMPrice != value))
				{
					this._CurMPrice = value;
				}
			}
		}
		
        /// <summary>
        /// 当期主单位含税单价
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMTaxPrice", DbType="Decimal(24,10)")]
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
		
        /// <summary>
        /// 商品参数
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="BigInt")]
		public System.Nullable<long> ItemID
		{
			get
			{
				return this._ItemID;
			}
			set
			{
				// Lifted comparison applies here as well: setting the same long value again does
				// nothing, and setting null over a number writes null.
				if ((this._ItemID != value))
				{
					this._ItemID = value;
				}
			}
		}
		
        /// <summary>
        /// 是否组合商品
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCombined", DbType="Int")]
		public System.Nullable<int> IsCombined
		{
			get
			{
				return this._IsCombined;
			}
			set
			{
				// Values other than 0 and 1 pass this setter unchanged, since the field is an int.
				if ((this._IsCombined != value))
				{
					this._IsCombined = value;
				}
			}
		}
		
        /// <summary>
        /// 副计量单位折扣前单价
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nbeforeprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Nbeforeprice
		{
			get
			{
				return this._Nbeforeprice;
			}
			set
			{
				if ((this._Nbeforeprice != value))
				{
					this._Nbeforeprice = value;
				}
			}
		}
		
        /// <summary>
        /// 副计量单位折扣前金额
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nberoretotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Nberoretotal
		{
			get
			{
				return this._Nberoretotal;
			}
			set
			{
				if ((this._Nberoretotal != value))
				{
					this._Nberoretotal = value;
				}
			}
		}
		
        /// <summary>
        /// 商品编码
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsnumber", DbType="VarChar(100)")]
		public string goodsnumber
		{
			get
			{
				return this._goodsnumber;
			}
			set
			{
				if ((this._goodsnumber != value))
				{
					// The code is stored as free text of up to 100 characters, and nothing checks
					// it against any other table.
					this._goodsnumber = value;
				}
			}
		}
		
        /// <summary>
        /// 发票单价
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saleprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> saleprice
		{
			get
			{
				return this._saleprice;
			}
			set
			{
				if ((this._saleprice != value))
				{
					this._saleprice = value;
				}
			}
		}
		
        /// <summary>
        /// 发票金额
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_saletotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> saletotal
		{
			get
			{
				return this._saletotal;
			}
			set
			{
				if ((this._saletotal != value))
				{
					this._saletotal = value;
				}
			}
		}
		
        /// <summary>
        /// 副单位发票单价
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nsaleprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> nsaleprice
		{
			get
			{
				return this._nsaleprice;
			}
			set
			{
				if ((this._nsaleprice != value))
				{
					this._nsaleprice = value;
				}
			}
		}
		
        /// <summary>
        /// 副单位发票金额
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nsaletotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> nsaletotal
		{
			get
			{
				return this._nsaletotal;
			}
			set
			{
				if ((this._nsaletotal != value))
				{
					this._nsaletotal = value;
				}
			}
		}
		
        /// <summary>
        /// 当期主单位发票单价
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_curmsaleprice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> curmsaleprice
		{
			get
			{
				return this._curmsaleprice;
			}
			set
			{
				if ((this._curmsaleprice != value))
				{
					this._curmsaleprice = value;
				}
			}
		}
		
        /// <summary>
        /// 当期主单位发票金额
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_curmsaletotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> curmsaletotal
		{
			get
			{
				return this._curmsaletotal;
			}
			set
			{
				if ((this._curmsaletotal != value))
				{
					this._curmsaletotal = value;
				}
			}
		}
		
        /// <summary>
        /// 增值税税额
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_taxmoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> taxmoney
		{
			get
			{
				return this._taxmoney;
			}
			set
			{
				if ((this._taxmoney != value))
				{
					this._taxmoney = value;
				}
			}
		}
		
        /// <summary>
        /// 行顺序
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowOrder", DbType="Int")]
		public System.Nullable<int> ShowOrder
		{
			get
			{
				return this._ShowOrder;
			}
			set
			{
				// This only stores the row position value; no member of the class sorts rows by
				// it. Null is allowed.
				if ((this._ShowOrder != value))
				{
					this._ShowOrder = value;
				}
			}
		}
		
        /// <summary>
        /// 生产日期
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
				// Because the date is text, any ordering or comparison made on this value
				// elsewhere works on strings, not on dates.
				if ((this._ProduceDate != value))
				{
					this._ProduceDate = value;
				}
			}
		}
		
        /// <summary>
        /// 有效期至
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
				// Like ProduceDate, this value is stored unchecked as text of up to 50 characters,
				// and null clears it.
				if ((this._ValidDate != value))
				{
					this._ValidDate = value;
				}
			}
		}
	}
}
