/*
 * Maps each row of dbo.Te_Journal_SourceType to an object with a nullable integer Id and a
 * required FullName of up to 100 characters. No column is marked IsPrimaryKey, so LINQ to SQL can
 * query these rows but will not insert, update or delete them.
 */
using System; 
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Te_Journal_SourceType")]
	public class Te_Journal_SourceType
	{
		
		private System.Nullable<int> _Id;
		
		private string _FullName;

		public Te_Journal_SourceType()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int")]
		public System.Nullable<int> Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
	}
}
