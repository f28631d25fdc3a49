/*
 * Maps rows of dbo.FZ_Color to objects for LINQ to SQL; each property reads its private field, and
 * each setter writes only when the new value differs, raising no change events.
 */
using System.Web;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.Design;

namespace EVTAVIA.Models
{
    [Table(Name = "dbo.FZ_Color")]
    public class FZ_Color
    {
        #region public constructor
        public FZ_Color()
        {
        }
		#endregion
		
		private int _ColorID;
		
		private string _ColorName;
		
		private bool _Del;
		
		[Column(Storage = "_ColorID", DbType = "Int NOT NULL")]
		public int ColorID
		{
			get
			{
				return this._ColorID;
			}
			set
			{
				if ((this._ColorID != value))
				{
					this._ColorID = value;
				}
			}
		}
		
		/// <summary>
		/// Storage points LINQ to SQL at _ColorName, so loaded rows bypass this setter; the column
		/// holds at most 20 characters, and nothing here checks the length.
		/// </summary>
		[Column(Storage = "_ColorName", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
		public string ColorName
		{
			get
			{
				return this._ColorName;
			}
			set
			{
				if ((this._ColorName != value))
				{
					this._ColorName = value;
				}
			}
		}
		
		[Column(Storage = "_Del", DbType = "Bit NOT NULL")]
		public bool Del
		{
			get
			{
				return this._Del;
			}
			set
			{
				if ((this._Del != value))
				{
					this._Del = value;
				}
			}
		}
    }
}
