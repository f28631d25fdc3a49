/*
 * Maps dbo.RefIndustry rows, each an integer identity, a name and a nullable deleted flag, onto a
 * plain LINQ to SQL entity whose setters store a value only when it differs from the current one.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RefIndustry")]
	public class RefIndustry
	{		
		private int _ID;
		
		private string _Name;
		
		private System.Nullable<bool> _IsDeleted;

		public RefIndustry()
		{
		}
		
		/// <summary>
		/// IsDbGenerated marks ID as assigned by the server's identity column, and AutoSync.Always
		/// has LINQ to SQL refresh it after any insert or update it performs. A newly constructed
		/// object holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(50)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDeleted", DbType="Bit")]
		public System.Nullable<bool> IsDeleted
		{
			get
			{
				return this._IsDeleted;
			}
			set
			{
				if ((this._IsDeleted != value))
				{
					this._IsDeleted = value;
				}
			}
		}
	}
}
