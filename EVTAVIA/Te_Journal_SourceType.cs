/*
 * Maps rows of the dbo.Te_Journal_SourceType table for LINQ to SQL, one instance per row, with a
 * nullable Id and a required FullName. LINQ to SQL reads and writes the private fields named in
 * each Column's Storage, so the property setters run only when other code assigns the properties.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace EVTAVIA
{
    [Table(Name="dbo.Te_Journal_SourceType")]
	public class Te_Journal_SourceType
	{
		
		private System.Nullable<int> _Id;
		
		private string _FullName;
		
		public Te_Journal_SourceType()
		{
		}

        [Column(Storage = "_Id", DbType = "Int")]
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

        [Column(Storage = "_FullName", DbType = "VarChar(100) NOT NULL", CanBeNull = false)]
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
