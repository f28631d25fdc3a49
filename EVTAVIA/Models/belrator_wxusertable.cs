/*
 * Maps rows of a database table to objects through LINQ to SQL attributes, with every column held
 * as a string. Only wxuserid and codenumber are declared NOT NULL; the other seven may come back
 * null. Rows are loaded into the private Storage fields, and the setters only skip assignments of
 * an equal value.
 */
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.belrator_wxusertable")]
	public class belrator_wxusertable
	{
		
		private string _wxuserid;
		
		private string _codenumber;
		
		private string _Wxno;
		
		private string _Mobile;
		
		private string _Person;
		
		private string _userid;
		
		private string _Cfilldt;
		
		private string _Cstatus;
		
		private string _Cmarks;
		
		public belrator_wxusertable()
		{
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, so a null here has no valid column value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_wxuserid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// The longest column, up to 1000 characters, and it also rejects NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_codenumber", DbType="VarChar(1000) NOT NULL", CanBeNull=false)]
		public string codenumber
		{
			get
			{
				return this._codenumber;
			}
			set
			{
				if ((this._codenumber != value))
				{
					this._codenumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wxno", DbType="VarChar(50)")]
		public string Wxno
		{
			get
			{
				return this._Wxno;
			}
			set
			{
				if ((this._Wxno != value))
				{
					this._Wxno = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mobile", DbType="VarChar(50)")]
		public string Mobile
		{
			get
			{
				return this._Mobile;
			}
			set
			{
				if ((this._Mobile != value))
				{
					this._Mobile = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Person", DbType="VarChar(50)")]
		public string Person
		{
			get
			{
				return this._Person;
			}
			set
			{
				if ((this._Person != value))
				{
					this._Person = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userid", DbType="VarChar(50)")]
		public string userid
		{
			get
			{
				return this._userid;
			}
			set
			{
				if ((this._userid != value))
				{
					this._userid = value;
				}
			}
		}
		
		/// <summary>
		/// Stored as VarChar(50) text rather than a date type, so no date parsing or validation
		/// happens in this class, and ordering in SQL follows string order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cfilldt", DbType="VarChar(50)")]
		public string Cfilldt
		{
			get
			{
				return this._Cfilldt;
			}
			set
			{
				if ((this._Cfilldt != value))
				{
					this._Cfilldt = value;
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
				// String != is a value comparison, so reassigning an equal status is a no-op.
				if ((this._Cstatus != value))
				{
					this._Cstatus = value;
				}
			}
		}
		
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
