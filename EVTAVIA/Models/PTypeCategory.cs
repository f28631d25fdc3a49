/*
 * Maps rows of the dbo.PTypeCategory table onto plain objects for LINQ to SQL queries. Each
 * property reads and writes one private field. The Storage name in each ColumnAttribute lets LINQ
 * to SQL fill those fields directly when it loads a row, so the setters do not run during loading.
 * No member is marked IsPrimaryKey, so under this attribute mapping LINQ to SQL reads these rows
 * but refuses to submit inserts, updates or deletes for them.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[Table(Name = "dbo.PTypeCategory")]
	public class PTypeCategory
	{
		private string _typeid;

		private string _parid;

		/// <summary>
		/// Nullable, so a NULL column comes back as null rather than 0. Callers must check HasValue
		/// before doing arithmetic with it, and the same holds for sonnum and soncount.
		/// </summary>
		private System.Nullable<int> _leveal;

		private System.Nullable<int> _sonnum;

		private System.Nullable<int> _soncount;

		private string _UserCode;

		private string _FullName;

		private string _Comment;

		public PTypeCategory()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(50)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				// The inequality check only skips a redundant write. There is no change
				// notification, so assigning an equal string again has no other effect.
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parid", DbType="VarChar(50)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leveal", DbType="Int")]
		public System.Nullable<int> leveal
		{
			get
			{
				return this._leveal;
			}
			set
			{
				if ((this._leveal != value))
				{
					this._leveal = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sonnum", DbType="Int")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_soncount", DbType="Int")]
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
		/// CanBeNull=false mirrors the NOT NULL column, so every loaded row carries a string here
		/// and in FullName, while Comment may come back null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(500)")]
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
