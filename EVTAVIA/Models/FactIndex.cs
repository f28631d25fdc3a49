/*
 * Maps each row of the dbo.FactIndex table to a LINQ to SQL entity, with a private field per
 * column and a public property over each field. Queries populate the fields directly through each
 * ColumnAttribute's Storage name, while code that creates or edits an instance uses the setters,
 * which assign only when the new value differs. Unlike FactDepotInOut, several columns here are
 * NOT NULL and are mapped to non-nullable CLR types. As a result, a freshly constructed instance
 * carries CLR default values for those columns rather than null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Bound to dbo.FactIndex. As in FactDepotInOut, no column sets IsPrimaryKey, so LINQ to SQL
	/// does not accept inserts, updates or deletes submitted for this mapping.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FactIndex")]
	public class FactIndex
	{
		
		/// <summary>
		/// Held as a decimal because the column is Decimal(10,0), which stores whole numbers of up
		/// to 10 digits. FactDepotInOut.BillNumberID is an int, so code comparing the two must
		/// convert one side.
		/// </summary>
		private decimal _BillNumberId;

		/// <summary>
		/// Non-nullable, so a new instance holds DateTime.MinValue until a value is assigned, and
		/// that value lies below the range of the SQL Server datetime type.
		/// </summary>
		private System.DateTime _BillDate;

		private string _BillCode;

		/// <summary>
		/// Decimal(4,0) NOT NULL stores whole numbers from -9999 to 9999 and starts at 0 in a new
		/// instance. BillType follows the same range, whereas FactDepotInOut types its BillType as
		/// a nullable int.
		/// </summary>
		private decimal _OtherType;

		private decimal _BillType;

		private string _Stypeid;

		private string _dtypeId;

		private string _etypeid;

		private string _ktypeid;

		private string _ktypeid2;

		/// <summary>
		/// Char(1) maps to a nullable char, so the value is exactly one character or null.
		/// </summary>
		private System.Nullable<char> _ifcheck;

		private string _checke;

		private System.Nullable<System.DateTime> _checkTime;

		private System.Nullable<int> _RedWord;

		private string _RedReason;

		/// <summary>
		/// Bit NOT NULL maps to bool, so a new instance reads false here, while IsIni, mapped to a
		/// nullable Bit, can also be null.
		/// </summary>
		private bool _draft;

		/// <summary>
		/// Decimal(24,10) holds up to 14 digits before the point and 10 after, and the value is
		/// null when the column is NULL.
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
		/// LINQ to SQL needs this parameterless constructor to create an instance before it copies
		/// column values into the fields.
		/// </summary>
		public FactIndex()
		{
		}
		
		/// <summary>
		/// An identity column: IsDbGenerated keeps any value set here out of the insert, and
		/// AutoSync.Always reads the generated number back into _BillNumberId after each insert or
		/// update that LINQ to SQL submits.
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
				// DateTime equality compares ticks only. Two values for the same instant with
				// different Kind therefore count as equal, and the field keeps the Kind it already
				// had.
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
				// The lifted != on Nullable<char> treats null and null as equal and null against
				// any character as different. Characters compare by code value, so 'y' and 'Y'
				// differ and the new one is stored.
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
		
		/// <summary>
		/// Comment and explain are both VarChar(256), while RedReason allows 500 characters and
		/// BillCode and EntryCode allow 200.
		/// </summary>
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
		/// Nullable int, unlike this class's BillType, which is a non-nullable Decimal(4,0).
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
