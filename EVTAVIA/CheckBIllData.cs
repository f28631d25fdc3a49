/*
 * Maps rows of dbo.CheckBIllData to objects for LINQ to SQL: an int identity key plus fifteen
 * string columns, each declared VarChar(500). Every property setter copies the value into its
 * backing field only when it differs from the current one, and query materialization writes the
 * fields directly through Storage. Because no column carries IsPrimaryKey, a DataContext treats
 * this type as read-only, so rows can be queried but not inserted, updated or deleted through it.
 */
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CheckBIllData")]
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
		/// The database assigns this identity value, and AutoSync.Always reads it back after a
		/// write, so any number set here before submitting is not the one the row keeps.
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
		/// VarChar(500) limits the stored text to 500 single-byte characters, while the C# string
		/// itself has no such limit. Text longer than that is rejected by SQL Server when written
		/// rather than cut short here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_corpid", DbType="VarChar(500)")]
		public string corpid
		{
			get
			{
				return this._corpid;
			}
			// String != compares contents, not references, so assigning an equal string built
			// elsewhere leaves the field unchanged; null and "" count as different, so swapping
			// one for the other does assign.
			set
			{
				if ((this._corpid != value))
				{
					this._corpid = value;
				}
			}
		}
		
		/// <summary>
		/// Although named guid, this column is plain text rather than a uniqueidentifier, so the
		/// shape of the value is not checked and filtering on it compares characters, including
		/// case under the column's collation.
		/// </summary>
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
		
		/// <summary>
		/// Holds free text up to 500 characters; null stands for SQL NULL, and an empty string is a
		/// distinct stored value.
		/// </summary>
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
		
		/// <summary>
		/// Like the other string columns here, this is non-Unicode varchar, so characters outside
		/// the column's code page may come back altered after a round trip to the database.
		/// </summary>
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
