/*
 * Maps six SQL Server tables in the dbo schema onto plain classes for LINQ to SQL, one class per
 * table, each holding a private field per column and a public property that the Column attribute
 * ties to that field. A DataContext query builds each row's object with the parameterless
 * constructor and writes column values straight into the fields named by Storage, so the property
 * setters run only when application code assigns them. The classes share no state and call
 * nothing. None of them raises change notifications, and no column in any of them is marked as a
 * primary key.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Rows of dbo.Chat_vrecord. With no primary-key column, LINQ to SQL treats this entity as
	/// read-only: it can be queried, but SubmitChanges will not insert, update or delete it through
	/// the DataContext.
	/// </summary>
	[Table(Name="dbo.Chat_vrecord")]
	public class Chat_vrecord
	{
		
		/// <summary>
		/// Holds 0, the default for int, on a newly constructed object until a row read from the
		/// database fills it.
		/// </summary>
		private int _ID;
		
		private string _username;
		
		/// <summary>
		/// Nullable because the column allows NULL, so a row with no vote type loads as null rather
		/// than 0.
		/// </summary>
		private System.Nullable<int> _votetype;
		
		private System.Nullable<System.DateTime> _end_time;
		
		private System.Nullable<int> _temp_level;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create one instance per row it
		/// reads. It leaves every field at its default, null or 0.
		/// </summary>
		public Chat_vrecord()
		{
		}
		
		/// <summary>
		/// IsDbGenerated marks the value as produced by the IDENTITY column, so it is not sent on
		/// insert. AutoSync.Always asks LINQ to SQL to read it back after inserts and updates.
		/// IsPrimaryKey=false keeps it from acting as the entity's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=false, IsDbGenerated=true)]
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
		/// Char(200) is fixed-length, so SQL Server pads stored values with trailing spaces to 200
		/// characters. A value saved as "abc" comes back as "abc" followed by 197 spaces, and a C#
		/// comparison with an unpadded string fails unless one side is trimmed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_username", DbType="Char(200)")]
		public string username
		{
			get
			{
				return this._username;
			}
			set
			{
				// string != compares contents ordinally, not references, so assigning an equal but
				// separate string instance keeps the stored one.
				if ((this._username != value))
				{
					this._username = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_votetype", DbType="Int")]
		public System.Nullable<int> votetype
		{
			get
			{
				return this._votetype;
			}
			set
			{
				// This is a lifted comparison on Nullable<int>: null against null counts as equal
				// and skips the write, while null against 3 counts as different. Setting votetype
				// from null to 3 stores 3, and setting it back to null stores null.
				if ((this._votetype != value))
				{
					this._votetype = value;
				}
			}
		}
		
		/// <summary>
		/// The SQL DateTime type keeps time only in steps of about 3.33 milliseconds, so a value
		/// with finer ticks can come back rounded after a round trip through the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_end_time", DbType="DateTime")]
		public System.Nullable<System.DateTime> end_time
		{
			get
			{
				return this._end_time;
			}
			set
			{
				if ((this._end_time != value))
				{
					this._end_time = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_temp_level", DbType="Int")]
		public System.Nullable<int> temp_level
		{
			get
			{
				return this._temp_level;
			}
			set
			{
				if ((this._temp_level != value))
				{
					this._temp_level = value;
				}
			}
		}
	}
}
namespace EVTAVIA.Models
{
	/// <summary>
	/// Rows of dbo.CheckBIllData. Every column apart from id is VarChar(500) text carried as a
	/// plain string, with no parsing or checks here, so length and format are left to the database.
	/// </summary>
	[Table(Name="dbo.CheckBIllData")]
	public class CheckBIllData
	{
		
		private int _id;
		
		private string _corpid;
		
		private string _guid;
		
		private string _dbname;
		
		private string _operatorid;
		
		private string _auditingstep;
		
		private string _billnumberid;
		
		private string _billindextype;
		
		private string _billtype;
		
		private string _stypeid;
		
		private string _dtypeid;
		
		private string _etypeid;
		
		private string _dealbtypeid;
		
		private string _result;

        private string _billcode;

        private string _audtype;

		public CheckBIllData()
		{
		}
		
		/// <summary>
		/// Follows the same identity pattern as Chat_vrecord.ID: the value is database-generated,
		/// re-read after writes and not the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=false, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_corpid", DbType="VarChar(500)")]
		public string corpid
		{
			get
			{
				return this._corpid;
			}
			set
			{
				if ((this._corpid != value))
				{
					this._corpid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_guid", DbType="VarChar(500)")]
		public string guid
		{
			get
			{
				return this._guid;
			}
			set
			{
				if ((this._guid != value))
				{
					this._guid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dbname", DbType="VarChar(500)")]
		public string dbname
		{
			get
			{
				return this._dbname;
			}
			set
			{
				if ((this._dbname != value))
				{
					this._dbname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operatorid", DbType="VarChar(500)")]
		public string operatorid
		{
			get
			{
				return this._operatorid;
			}
			set
			{
				if ((this._operatorid != value))
				{
					this._operatorid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auditingstep", DbType="VarChar(500)")]
		public string auditingstep
		{
			get
			{
				return this._auditingstep;
			}
			set
			{
				if ((this._auditingstep != value))
				{
					this._auditingstep = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billnumberid", DbType="VarChar(500)")]
		public string billnumberid
		{
			get
			{
				return this._billnumberid;
			}
			set
			{
				if ((this._billnumberid != value))
				{
					this._billnumberid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billindextype", DbType="VarChar(500)")]
		public string billindextype
		{
			get
			{
				return this._billindextype;
			}
			set
			{
				if ((this._billindextype != value))
				{
					this._billindextype = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billtype", DbType="VarChar(500)")]
		public string billtype
		{
			get
			{
				return this._billtype;
			}
			set
			{
				if ((this._billtype != value))
				{
					this._billtype = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stypeid", DbType="VarChar(500)")]
		public string stypeid
		{
			get
			{
				return this._stypeid;
			}
			set
			{
				if ((this._stypeid != value))
				{
					this._stypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dtypeid", DbType="VarChar(500)")]
		public string dtypeid
		{
			get
			{
				return this._dtypeid;
			}
			set
			{
				if ((this._dtypeid != value))
				{
					this._dtypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dealbtypeid", DbType="VarChar(500)")]
		public string dealbtypeid
		{
			get
			{
				return this._dealbtypeid;
			}
			set
			{
				if ((this._dealbtypeid != value))
				{
					this._dealbtypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_result", DbType="VarChar(500)")]
		public string result
		{
			get
			{
				return this._result;
			}
			set
			{
				if ((this._result != value))
				{
					this._result = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billcode", DbType="VarChar(500)")]
        public string billcode
        {
            get
            {
                return this._billcode;
            }
            set
            {
                if ((this._billcode != value))
                {
                    this._billcode = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_audtype", DbType="VarChar(500)")]
        public string audtype
        {
            get
            {
                return this._audtype;
            }
            set
            {
                if ((this._audtype != value))
                {
                    this._audtype = value;
                }
            }
        }
	}
}
namespace EVTAVIA.Models
{
	/// <summary>
	/// Rows of dbo.CheckInfo, which has no identity or key column. Two rows with equal values
	/// cannot be told apart by the object alone, and as with the other keyless entities the
	/// DataContext will only read them.
	/// </summary>
	[Table(Name="dbo.CheckInfo")]
	public class CheckInfo
	{
		
		private string _CheckTime;
		
		private string _InOROut;
		
		private string _CheckDate;
		
		private string _CheckTerm;
		
		private string _StoreName;
		
		private string _ETypeID;
		
		public CheckInfo()
		{
		}
		
		/// <summary>
		/// CheckTime and CheckDate are VarChar, so any ordering or comparison on them in a query
		/// works on text. For example, "9:00" sorts after "10:00" because '9' is greater than '1'.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckTime", DbType="VarChar(50)")]
		public string CheckTime
		{
			get
			{
				return this._CheckTime;
			}
			set
			{
				if ((this._CheckTime != value))
				{
					this._CheckTime = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(5) limits the stored column to five characters, while the property itself
		/// accepts a string of any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InOROut", DbType="VarChar(5)")]
		public string InOROut
		{
			get
			{
				return this._InOROut;
			}
			set
			{
				if ((this._InOROut != value))
				{
					this._InOROut = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckDate", DbType="VarChar(50)")]
		public string CheckDate
		{
			get
			{
				return this._CheckDate;
			}
			set
			{
				if ((this._CheckDate != value))
				{
					this._CheckDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckTerm", DbType="VarChar(50)")]
		public string CheckTerm
		{
			get
			{
				return this._CheckTerm;
			}
			set
			{
				if ((this._CheckTerm != value))
				{
					this._CheckTerm = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreName", DbType="VarChar(50)")]
		public string StoreName
		{
			get
			{
				return this._StoreName;
			}
			set
			{
				if ((this._StoreName != value))
				{
					this._StoreName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(50)")]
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
	}
}
namespace EVTAVIA.Models
{
	/// <summary>
	/// Rows of dbo.CheckStock, which pairs two text ids with decimal quantities and a note and has
	/// no key column.
	/// </summary>
	[Table(Name="dbo.CheckStock")]
	public class CheckStock
	{
		
		private string _ptypeid;
		
		private string _ktypeid;
		
		private System.Nullable<decimal> _qty;
		
		private System.Nullable<decimal> _lossQty;
		
		private string _comment;
		
		public CheckStock()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ptypeid", DbType="VarChar(50)")]
		public string ptypeid
		{
			get
			{
				return this._ptypeid;
			}
			set
			{
				if ((this._ptypeid != value))
				{
					this._ptypeid = value;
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
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and up to 14 before it, so 12.5 is stored
		/// as 12.5000000000. C# decimal holds any such value without loss. Null here means the
		/// column is NULL, not zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> qty
		{
			get
			{
				return this._qty;
			}
			set
			{
				if ((this._qty != value))
				{
					this._qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lossQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> lossQty
		{
			get
			{
				return this._lossQty;
			}
			set
			{
				if ((this._lossQty != value))
				{
					this._lossQty = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(256) caps the stored comment at 256 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(256)")]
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
}
namespace EVTAVIA.Models
{
	/// <summary>
	/// Rows of dbo.CheckTimeset: a named time type whose start and end are VarChar(50) text rather
	/// than time values. Nothing here checks that TimeStart precedes TimeEnd or that either value
	/// parses.
	/// </summary>
	[Table(Name="dbo.CheckTimeset")]
	public class CheckTimeset
	{
		
		private string _TimeTypeName;
		
		private string _TimeStart;
		
		private string _TimeEnd;
		
		private string _DromedaryName;
		
		public CheckTimeset()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeTypeName", DbType="VarChar(50)")]
		public string TimeTypeName
		{
			get
			{
				return this._TimeTypeName;
			}
			set
			{
				if ((this._TimeTypeName != value))
				{
					this._TimeTypeName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeStart", DbType="VarChar(50)")]
		public string TimeStart
		{
			get
			{
				return this._TimeStart;
			}
			set
			{
				if ((this._TimeStart != value))
				{
					this._TimeStart = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimeEnd", DbType="VarChar(50)")]
		public string TimeEnd
		{
			get
			{
				return this._TimeEnd;
			}
			set
			{
				if ((this._TimeEnd != value))
				{
					this._TimeEnd = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DromedaryName", DbType="VarChar(50)")]
		public string DromedaryName
		{
			get
			{
				return this._DromedaryName;
			}
			set
			{
				if ((this._DromedaryName != value))
				{
					this._DromedaryName = value;
				}
			}
		}
	}
}
namespace EVTAVIA.Models
{
	/// <summary>
	/// Rows of dbo.city: an identity id, a nullable areaid, a name and a nullable orderid. The
	/// class has no association to another entity, so any join on areaid must be written in the
	/// query.
	/// </summary>
	[Table(Name="dbo.city")]
	public class city
	{
		
		private int _id;
		
		private System.Nullable<int> _areaid;
		
		private string _Cname;
		
		private System.Nullable<int> _orderid;
		
		public city()
		{
		}
		
		/// <summary>
		/// This is a database-generated identity that is re-read after writes. A new object holds 0
		/// until it is filled from a row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=false, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_areaid", DbType="Int")]
		public System.Nullable<int> areaid
		{
			get
			{
				return this._areaid;
			}
			set
			{
				if ((this._areaid != value))
				{
					this._areaid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cname", DbType="VarChar(200)")]
		public string Cname
		{
			get
			{
				return this._Cname;
			}
			set
			{
				if ((this._Cname != value))
				{
					this._Cname = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable, so rows without an orderid load as null. Sorting by it in a LINQ to SQL query
		/// follows SQL Server, which places NULLs first in ascending order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderid", DbType="Int")]
		public System.Nullable<int> orderid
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
	}
}
