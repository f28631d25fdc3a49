/*
 * Maps rows of the dbo.PTypeCategory table to objects for LINQ to SQL, one property per column.
 * When rows are read, the mapper writes each column straight into the private field named by the
 * property's Storage value, so setters run only when code assigns a property. No column is marked
 * as a primary key, so a DataContext can query this table but cannot insert, update or delete
 * through it.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System;
using System.Data.Linq.SqlClient;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.PTypeCategory")]
	public class PTypeCategory
	{
		private string _typeid;

		private string _parid;

		private System.Nullable<int> _leveal;

		private System.Nullable<int> _sonnum;

		private System.Nullable<int> _soncount;

		private string _UserCode;

		private string _FullName;

		private string _Comment;


		/// <summary>
		/// LINQ to SQL creates instances through this parameterless constructor before filling the
		/// fields, so rows can no longer be read if it is removed or only constructors with
		/// parameters remain.
		/// </summary>
		public PTypeCategory()
		{
		}

		/// <summary>
		/// Renaming _typeid also requires changing this Storage string, because the mapper finds
		/// the field by that name at run time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_typeid", DbType = "VarChar(50)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_parid", DbType = "VarChar(50)")]
		public string parid
		{
			get
			{
				return this._parid;
			}
			set
			{
				if ((this._parid != value))
				{
					this._parid = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_leveal", DbType = "Int")]
		public System.Nullable<int> leveal
		{
			get
			{
				return this._leveal;
			}
			set
			{
				// Each setter skips assigning an equal value. For int? the != test treats null as
				// equal to null and as different from 0, so setting null to 0 stores 0, while
				// setting null to null does nothing.
				if ((this._leveal != value))
				{
					this._leveal = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sonnum", DbType = "Int")]
		public System.Nullable<int> sonnum
		{
			get
			{
				return this._sonnum;
			}
			set
			{
				if ((this._sonnum != value))
				{
					this._sonnum = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_soncount", DbType = "Int")]
		public System.Nullable<int> soncount
		{
			get
			{
				return this._soncount;
			}
			set
			{
				if ((this._soncount != value))
				{
					this._soncount = value;
				}
			}
		}

		/// <summary>
		/// CanBeNull = false marks the column as required, but the setter still accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserCode", DbType = "VarChar(200) NOT NULL", CanBeNull = false)]
		public string UserCode
		{
			get
			{
				return this._UserCode;
			}
			set
			{
				if ((this._UserCode != value))
				{
					this._UserCode = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FullName", DbType = "VarChar(200) NOT NULL", CanBeNull = false)]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this._FullName = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Comment", DbType = "VarChar(500)")]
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
	}
}
