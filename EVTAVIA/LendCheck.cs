/*
 * Maps each row of dbo.LendCheck to an object for LINQ to SQL, mixing string columns of 50 to 255
 * characters with decimal, date, integer and big-integer columns. Every column allows NULL, so
 * value-type columns use Nullable<T> and any string may be null. The Column attributes name
 * private fields as Storage, and LINQ to SQL fills those fields directly when reading, without
 * calling the setters. No column is marked IsPrimaryKey, so LINQ to SQL will query this type but
 * will not insert, update or delete it through a DataContext.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
namespace EVTAVIA
{
	[Table(Name = "dbo.LendCheck")]
	public class LendCheck
	{
		 				#region 私有字段


		private string _pTypeId;
		
		private string _pEntryCode;
		
		private string _kTypeId;
		
		private string _bTypeID;
		
		private string _DealBtypeId;
		
		private string _ETypeId;
		
		/// <summary>
		/// Decimal(10,0) stores whole numbers of up to 10 digits, for example 1234567890, so any
		/// fractional part held in this decimal does not reach the column as given.
		/// </summary>
		private System.Nullable<decimal> _BillNumberID;
		
		/// <summary>
		/// SQL Server datetime starts in 1753, so a default DateTime (year 1) is out of range;
		/// leaving the value null avoids that.
		/// </summary>
		private System.Nullable<System.DateTime> _BillDate;
		
		private System.Nullable<int> _BillType;
		
		private string _BillCode;
		
		private string _Comment;
		
		private string _STypeID;
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after, for example
		/// 12345678901234.0123456789 at full width. NQty uses the same precision.
		/// </summary>
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<long> _ItemID;
		
		private System.Nullable<int> _IsCombined;
		
		private System.Nullable<decimal> _NQty;
		
		private string _GoodsNumber;
		
		private string _Producedate;
		
		private string _ValidDate;
		
		private System.Nullable<int> _CustomdetailID;
		
		#endregion
	
		/// <summary>
		/// Every field starts as null, because all of them are strings or Nullable&lt;T&gt;.
		/// </summary>
		public LendCheck()
		{
		}
		
		#region 属性模型
		
		/// <summary>
		/// Like the other string columns here, pTypeId is nullable; the database enforces its
		/// VarChar(50) limit, and the setter does not check it.
		/// </summary>
		[Column(Storage = "_pTypeId", DbType = "VarChar(50)")]
		public string pTypeId
		{
			get
			{
				return this._pTypeId;
			}
			set
			{
				if ((this._pTypeId != value))
				{
					this._pTypeId = value;
				}
			}
		}
		
		[Column(Storage = "_pEntryCode", DbType = "VarChar(200)")]
		public string pEntryCode
		{
			get
			{
				return this._pEntryCode;
			}
			set
			{
				if ((this._pEntryCode != value))
				{
					this._pEntryCode = value;
				}
			}
		}
		
		[Column(Storage = "_kTypeId", DbType = "VarChar(50)")]
		public string kTypeId
		{
			get
			{
				return this._kTypeId;
			}
			set
			{
				if ((this._kTypeId != value))
				{
					this._kTypeId = value;
				}
			}
		}
		
		[Column(Storage = "_bTypeID", DbType = "VarChar(50)")]
		public string bTypeID
		{
			get
			{
				return this._bTypeID;
			}
			set
			{
				if ((this._bTypeID != value))
				{
					this._bTypeID = value;
				}
			}
		}
		
		[Column(Storage = "_DealBtypeId", DbType = "VarChar(50)")]
		public string DealBtypeId
		{
			get
			{
				return this._DealBtypeId;
			}
			set
			{
				if ((this._DealBtypeId != value))
				{
					this._DealBtypeId = value;
				}
			}
		}
		
		[Column(Storage = "_ETypeId", DbType = "VarChar(50)")]
		public string ETypeId
		{
			get
			{
				return this._ETypeId;
			}
			set
			{
				if ((this._ETypeId != value))
				{
					this._ETypeId = value;
				}
			}
		}
		
		[Column(Storage = "_BillNumberID", DbType = "Decimal(10,0)")]
		public System.Nullable<decimal> BillNumberID
		{
			get
			{
				return this._BillNumberID;
			}
			set
			{
				// Nullable inequality is lifted: null against null counts as equal and skips the
				// write, while null against 5 counts as different and assigns.
				if ((this._BillNumberID != value))
				{
					this._BillNumberID = value;
				}
			}
		}
		
		[Column(Storage = "_BillDate", DbType = "DateTime")]
		public System.Nullable<System.DateTime> BillDate
		{
			get
			{
				return this._BillDate;
			}
			set
			{
				if ((this._BillDate != value))
				{
					this._BillDate = value;
				}
			}
		}
		
		[Column(Storage = "_BillType", DbType = "Int")]
		public System.Nullable<int> BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
		[Column(Storage = "_BillCode", DbType = "VarChar(200)")]
		public string BillCode
		{
			get
			{
				return this._BillCode;
			}
			set
			{
				if ((this._BillCode != value))
				{
					this._BillCode = value;
				}
			}
		}
		
		[Column(Storage = "_Comment", DbType = "VarChar(255)")]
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
		
		[Column(Storage = "_STypeID", DbType = "VarChar(50)")]
		public string STypeID
		{
			get
			{
				return this._STypeID;
			}
			set
			{
				if ((this._STypeID != value))
				{
					this._STypeID = value;
				}
			}
		}
		
		/// <summary>
		/// Qty is stored exactly as given; nothing here ties it to NQty or checks its sign.
		/// </summary>
		[Column(Storage = "_Qty", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> Qty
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
		/// Producedate and ValidDate are kept as text rather than DateTime, so no parsing happens
		/// here and queries compare them as strings, where "9" sorts after "10".
		/// </summary>
		[Column(Storage = "_Producedate", DbType = "VarChar(50)")]
		public string Producedate
		{
			get
			{
				return this._Producedate;
			}
			set
			{
				if ((this._Producedate != value))
				{
					this._Producedate = value;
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
		
		/// <summary>
		/// CustomdetailID is the last mapped column, an optional Int read straight into its field
		/// like the others.
		/// </summary>
		[Column(Storage = "_CustomdetailID", DbType = "Int")]
		public System.Nullable<int> CustomdetailID
		{
			get
			{
				return this._CustomdetailID;
			}
			set
			{
				if ((this._CustomdetailID != value))
				{
					this._CustomdetailID = value;
				}
			}
		}
		#endregion
	}
}
