/*
 * Maps rows of dbo.FactIndex to FactIndex objects for LINQ to SQL, with one field per column and a
 * property that assigns only when the value changes. LINQ to SQL fills the fields named by Storage
 * when it reads rows, and the database generates BillNumberId itself. As with FactDepotInOut, no
 * column is marked IsPrimaryKey, so LINQ to SQL will not submit inserts, updates or deletes for
 * this table. No Association attribute links the two classes, so any relation between their rows
 * has to be expressed in the query that joins them.
 */
namespace EVTAVIA {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FactIndex")]
	public class FactIndex
	{		
		/// <summary>
		/// Typed decimal because the column is Decimal(10,0). It holds whole numbers of up to 10
		/// digits, for example 9999999999, which is larger than int.MaxValue (2147483647).
		/// </summary>
		private decimal _BillNumberId;
		
		/// <summary>
		/// Not nullable: an object built with the constructor holds DateTime.MinValue (year 1),
		/// which the SQL datetime column cannot store, so the value has to be set before it is
		/// written.
		/// </summary>
		private System.DateTime _BillDate;
		
		private string _BillCode;
		
		/// <summary>
		/// Decimal(4,0) NOT NULL holds whole numbers from -9999 to 9999; OtherType and BillType are
		/// 0 when never set.
		/// </summary>
		private decimal _OtherType;
		
		private decimal _BillType;
		
		private string _Stypeid;
		
		private string _dtypeId;
		
		private string _etypeid;
		
		private string _ktypeid;
		
		private string _ktypeid2;
		
		/// <summary>
		/// Char(1) maps to a nullable char: a single character, or null for a database NULL.
		/// </summary>
		private System.Nullable<char> _ifcheck;
		
		private string _checke;
		
		private System.Nullable<System.DateTime> _checkTime;
		
		private System.Nullable<int> _RedWord;
		
		private string _RedReason;
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool that is false by default, whereas IsIni maps a
		/// nullable Bit to bool? and so has three states.
		/// </summary>
		private bool _draft;
		
		/// <summary>
		/// Nothing in this class sums quantities from other rows into this value; it holds whatever
		/// the column stores.
		/// </summary>
		private System.Nullable<decimal> _totalqty;
		
		private System.Nullable<bool> _IsIni;
		
		private string _EntryCode;
		
		private string _Comment;
		
		private string _explain;
		
		private string _updateE;
		
		private string _DealBTypeID;
		
		private System.Nullable<System.DateTime> _LastUpdateTime;
		
		private string _Poster;
		
		private System.Nullable<System.DateTime> _PostTime;
		
		private System.Nullable<int> _FromBillType;
		
		/// <summary>
		/// Leaves the fields at their defaults: 0 for BillNumberId, OtherType and BillType,
		/// DateTime.MinValue for BillDate, false for draft, and null for the rest.
		/// </summary>
		public FactIndex()
		{
		}
		
		/// <summary>
		/// IsDbGenerated keeps this column out of inserts. AutoSync.Always reloads it after each
		/// insert and update, so any value set on a new object is overwritten by the identity the
		/// database assigns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", AutoSync=AutoSync.Always, DbType="Decimal(10,0) NOT NULL IDENTITY", IsDbGenerated=true)]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="DateTime NOT NULL")]
		public System.DateTime BillDate
		{
			get
			{
				return this._BillDate;
			}
			set
			{
				// DateTime != compares ticks only, so two values with equal ticks but a different
				// Kind count as equal and the field is not rewritten.
				if ((this._BillDate != value))
				{
					this._BillDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillCode", DbType="VarChar(200)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherType", DbType="Decimal(4,0) NOT NULL")]
		public decimal OtherType
		{
			get
			{
				return this._OtherType;
			}
			set
			{
				if ((this._OtherType != value))
				{
					this._OtherType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Decimal(4,0) NOT NULL")]
		public decimal BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				// Decimal != compares numeric value, so 3 and 3.0 are equal and the field keeps
				// the scale it already had.
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtypeId", DbType="VarChar(50)")]
		public string dtypeId
		{
			get
			{
				return this._dtypeId;
			}
			set
			{
				if ((this._dtypeId != value))
				{
					this._dtypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="VarChar(50)")]
		public string etypeid
		{
			get
			{
				return this._etypeid;
			}
			set
			{
				if ((this._etypeid != value))
				{
					this._etypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ktypeid", DbType="VarChar(50)")]
		public string ktypeid
		{
			get
			{
				return this._ktypeid;
			}
			set
			{
				if ((this._ktypeid != value))
				{
					this._ktypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ktypeid2", DbType="VarChar(50)")]
		public string ktypeid2
		{
			get
			{
				return this._ktypeid2;
			}
			set
			{
				if ((this._ktypeid2 != value))
				{
					this._ktypeid2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifcheck", DbType="Char(1)")]
		public System.Nullable<char> ifcheck
		{
			get
			{
				return this._ifcheck;
			}
			set
			{
				if ((this._ifcheck != value))
				{
					this._ifcheck = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checke", DbType="VarChar(50)")]
		public string checke
		{
			get
			{
				return this._checke;
			}
			set
			{
				if ((this._checke != value))
				{
					this._checke = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checkTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> checkTime
		{
			get
			{
				return this._checkTime;
			}
			set
			{
				if ((this._checkTime != value))
				{
					this._checkTime = value;
				}
			}
		}
		
		/// <summary>
		/// RedWord is an int? and RedReason is a separate VarChar(500) column; nothing in this
		/// class requires one to be set when the other is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RedWord", DbType="Int")]
		public System.Nullable<int> RedWord
		{
			get
			{
				return this._RedWord;
			}
			set
			{
				if ((this._RedWord != value))
				{
					this._RedWord = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RedReason", DbType="VarChar(500)")]
		public string RedReason
		{
			get
			{
				return this._RedReason;
			}
			set
			{
				if ((this._RedReason != value))
				{
					this._RedReason = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_draft", DbType="Bit NOT NULL")]
		public bool draft
		{
			get
			{
				return this._draft;
			}
			set
			{
				if ((this._draft != value))
				{
					this._draft = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalqty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> totalqty
		{
			get
			{
				return this._totalqty;
			}
			set
			{
				if ((this._totalqty != value))
				{
					this._totalqty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsIni", DbType="Bit")]
		public System.Nullable<bool> IsIni
		{
			get
			{
				return this._IsIni;
			}
			set
			{
				if ((this._IsIni != value))
				{
					this._IsIni = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(200), which is four times the width of the entryCode column in FactDepotInOut.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntryCode", DbType="VarChar(200)")]
		public string EntryCode
		{
			get
			{
				return this._EntryCode;
			}
			set
			{
				if ((this._EntryCode != value))
				{
					this._EntryCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(256)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_explain", DbType="VarChar(256)")]
		public string explain
		{
			get
			{
				return this._explain;
			}
			set
			{
				if ((this._explain != value))
				{
					this._explain = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateE", DbType="VarChar(50)")]
		public string updateE
		{
			get
			{
				return this._updateE;
			}
			set
			{
				if ((this._updateE != value))
				{
					this._updateE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealBTypeID", DbType="VarChar(50)")]
		public string DealBTypeID
		{
			get
			{
				return this._DealBTypeID;
			}
			set
			{
				if ((this._DealBTypeID != value))
				{
					this._DealBTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastUpdateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastUpdateTime
		{
			get
			{
				return this._LastUpdateTime;
			}
			set
			{
				if ((this._LastUpdateTime != value))
				{
					this._LastUpdateTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Poster", DbType="VarChar(100)")]
		public string Poster
		{
			get
			{
				return this._Poster;
			}
			set
			{
				if ((this._Poster != value))
				{
					this._Poster = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> PostTime
		{
			get
			{
				return this._PostTime;
			}
			set
			{
				if ((this._PostTime != value))
				{
					this._PostTime = value;
				}
			}
		}
		
		/// <summary>
		/// Typed int? here, unlike the Decimal(4,0) BillType above, so these two type codes use
		/// different .NET types in queries.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromBillType", DbType="Int")]
		public System.Nullable<int> FromBillType
		{
			get
			{
				return this._FromBillType;
			}
			set
			{
				if ((this._FromBillType != value))
				{
					this._FromBillType = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
