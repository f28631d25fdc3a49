/*
 * Maps rows of dbo.TemplateTable to objects with an identity Templateid, a required TemplateName,
 * and optional ptypeid and comment strings of up to 50 characters. No member is marked
 * IsPrimaryKey, so a DataContext can query these rows but not change them.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TemplateTable")]
	public class TemplateTable
	{
		
		private int _Templateid;
		
		private string _TemplateName;
		
		private string _ptypeid;
		
		private string _comment;

		public TemplateTable()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Templateid", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Templateid
		{
			get
			{
				return this._Templateid;
			}
			set
			{
				if ((this._Templateid != value))
				{
					this._Templateid = value;
				}
			}
		}
		
		/// <summary>
		/// The mapping forbids null and limits the name to 20 characters. The setter checks neither
		/// rule, so a value that breaks them is caught only by the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TemplateName", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string TemplateName
		{
			get
			{
				return this._TemplateName;
			}
			set
			{
				if ((this._TemplateName != value))
				{
					this._TemplateName = value;
				}
			}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(50)")]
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
