/*
 * Maps rows of dbo.city to objects for LINQ to SQL, with a database-generated int id, nullable int
 * areaid and orderid, and a VarChar(200) Cname. No column is marked IsPrimaryKey, so a DataContext
 * reads this type but will not submit inserts, updates or deletes for it.
 */
using System;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.city")]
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
		/// The identity value comes from the database; AutoSync.Always copies it back into _id
		/// after a write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
		/// A null areaid stands for SQL NULL. In a LINQ to SQL query, comparing it with a null
		/// variable can be translated as "= NULL", which matches no row, so testing HasValue or ==
		/// null literally is more predictable.
		/// </summary>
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
		/// orderid is a nullable Int, so ordering by it puts rows with NULL first in ascending SQL
		/// Server order.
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
