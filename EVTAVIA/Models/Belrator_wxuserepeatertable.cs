/*
 * Maps rows of a database table to objects through LINQ to SQL attribute mapping. A DataContext
 * reads the TableAttribute and ColumnAttribute metadata to build SQL against the named table. When
 * it materializes a row, it fills the private fields named by each Storage value directly,
 * bypassing the property setters. Every column is a string, and only Sysid is declared NOT NULL.
 * The class raises no change notifications, so a DataContext tracking an instance detects edits by
 * comparing against its own copy of the original values.
 */
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Maps dbo.Belrator_wxuserepeatertable. No member is marked IsPrimaryKey, so LINQ to SQL can
	/// query this type but refuses inserts, updates and deletes on it through a DataContext.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Belrator_wxuserepeatertable")]
	public class Belrator_wxuserepeatertable
	{
		
		/// <summary>
		/// Backing field that LINQ to SQL writes when loading a row; it stays null on a new
		/// instance until assigned.
		/// </summary>
		private string _Sysid;
		
		private string _ReTypeid;
		
		private string _wxuserid;
		
		private string _timestype;
		
		private string _timesvalue;
		
		private string _Content;
		
		private string _Cstatus;
		
		private string _Cmarks;
		
		public Belrator_wxuserepeatertable()
		{
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, so null is not a valid value here, and LINQ
		/// to SQL also relies on it when translating null comparisons in queries.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sysid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Sysid
		{
			get
			{
				return this._Sysid;
			}
			set
			{
				// String != compares by value, so assigning an equal string skips the write; the
				// guard has no other effect, since nothing is notified either way.
				if ((this._Sysid != value))
				{
					this._Sysid = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReTypeid", DbType = "VarChar(50)")]
        public string ReTypeid
        {
            get
            {
                return this._ReTypeid;
            }
            set
            {
                if ((this._ReTypeid != value))
                {
                    this._ReTypeid = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_wxuserid", DbType = "VarChar(50)")]
        public string wxuserid
        {
            get
            {
                return this._wxuserid;
            }
            set
            {
                if ((this._wxuserid != value))
                {
                    this._wxuserid = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_timestype", DbType = "VarChar(50)")]
        public string timestype
        {
            get
            {
                return this._timestype;
            }
            set
            {
                if ((this._timestype != value))
                {
                    this._timestype = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_timesvalue", DbType = "VarChar(50)")]
        public string timesvalue
        {
            get
            {
                return this._timesvalue;
            }
            set
            {
                if ((this._timesvalue != value))
                {
                    this._timesvalue = value;
                }
            }
        }
		
		/// <summary>
		/// VarChar is non-Unicode and limited to 1000 characters, so longer text or characters
		/// outside the database code page cannot be stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Content", DbType="VarChar(1000)")]
		public string Content
		{
			get
			{
				return this._Content;
			}
			set
			{
				if ((this._Content != value))
				{
					this._Content = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cstatus", DbType="VarChar(50)")]
		public string Cstatus
		{
			get
			{
				return this._Cstatus;
			}
			set
			{
				if ((this._Cstatus != value))
				{
					this._Cstatus = value;
				}
			}
		}
		
		/// <summary>
		/// Holds up to 500 characters, half the room of Content.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cmarks", DbType="VarChar(500)")]
		public string Cmarks
		{
			get
			{
				return this._Cmarks;
			}
			set
			{
				if ((this._Cmarks != value))
				{
					this._Cmarks = value;
				}
			}
		}
	}
}
