/*
 * Maps rows of dbo.TemplateTable for LINQ to SQL: a database-generated Templateid, a required
 * TemplateName, and optional ptypeid and comment strings. Unlike TemplateListTable's TemplateID,
 * which the caller sets, the database creates this table's id on insert.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace EVTAVIA
{
    [Table(Name="dbo.TemplateTable")]
	public class TemplateTable
	{
		
		private int _Templateid;
		
		private string _TemplateName;
		
		private string _ptypeid;
		
		private string _comment;
		
		public TemplateTable()
		{
		}
		
        /// <summary>
        /// Templateid is omitted from inserts. With AutoSync.Always, LINQ to SQL copies it back
        /// into _Templateid from the database after each insert or update, so the identity value
        /// replaces the 0 of a new instance.
        /// </summary>
        [Column(Storage = "_Templateid", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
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
        /// The column is NOT NULL and holds at most 20 characters. CanBeNull = false tells LINQ to
        /// SQL that null is not a valid value here.
        /// </summary>
        [Column(Storage = "_TemplateName", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_ptypeid", DbType = "VarChar(50)")]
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

        [Column(Storage = "_comment", DbType = "VarChar(50)")]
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
