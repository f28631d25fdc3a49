/*
 * Maps rows of dbo.FrozeBusiness, a string Stypeid and a nullable FrozeDate, for LINQ to SQL;
 * setters write only when the value changes.
 */
using System;
using System.Web;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.Design;

namespace EVTAVIA.Models
{
    [Table(Name = "dbo.FrozeBusiness")]
    public class FrozeBusiness
    {
        #region public constructor
        public FrozeBusiness()
        {
        }
		#endregion
		
		private string _Stypeid;
		
		private System.Nullable<System.DateTime> _FrozeDate;
		
		[Column(Storage = "_Stypeid", DbType = "VarChar(50)")]
		public string Stypeid
		{
			get
			{
				return this._Stypeid;
			}
			set
			{
				if ((this._Stypeid != value))
				{
					this._Stypeid = value;
				}
			}
		}
		
		/// <summary>
		/// SQL datetime accepts years 1753 to 9999, so DateTime.MinValue cannot be stored; leave
		/// the value null instead.
		/// </summary>
		[Column(Storage = "_FrozeDate", DbType = "DateTime")]
		public System.Nullable<System.DateTime> FrozeDate
		{
			get
			{
				return this._FrozeDate;
			}
			set
			{
				if ((this._FrozeDate != value))
				{
					this._FrozeDate = value;
				}
			}
		}
    }
}
