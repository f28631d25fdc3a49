/*
 * Maps rows of dbo.fb_a for LINQ to SQL: an identity ID and a nullable int A.
 */
using System;
using System.Web;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.Design;

namespace EVTAVIA.Models
{
    [Table(Name = "dbo.fb_a")]
    public class fb_a
    {
        #region public constructor
        public fb_a()
        {
        }
		#endregion
		
		private int _ID;
		
		private System.Nullable<int> _A;

        /// <summary>
        /// The database's IDENTITY assigns ID, so a value set here is not what the row gets;
        /// AutoSync.Always makes LINQ to SQL read the stored value back into _ID after insert and
        /// update.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY",
			IsDbGenerated = true)]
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
		
		[Column(Storage = "_A", DbType = "Int")]
		public System.Nullable<int> A
		{
			get
			{
				return this._A;
			}
			set
			{
				if ((this._A != value))
				{
					this._A = value;
				}
			}
		}
    }
}
