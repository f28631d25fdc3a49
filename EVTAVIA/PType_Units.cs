/*
 * Maps rows of dbo.PType_Units for LINQ to SQL: a database-generated integer id, a required code,
 * a required full name and an optional comment. Like the other mapped types here, it holds no
 * logic beyond the equality-guarded setters.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq.SqlClient;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.PType_Units")]
	public class PType_Units
	{
		private int _UnitsId;

		private string _UserCode;

		private string _FullName;

		private string _Comment;


		public PType_Units()
		{
		}

		/// <summary>
		/// The database assigns this identity value. AutoSync.Always tells LINQ to SQL to read it
		/// back into _UnitsId after it submits a change, so any value set in code is replaced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitsId", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
		public int UnitsId
		{
			get
			{
				return this._UnitsId;
			}
			set
			{
				if ((this._UnitsId != value))
				{
					this._UnitsId = value;
				}
			}
		}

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
