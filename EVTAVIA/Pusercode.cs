/*
 * Maps rows of dbo.Pusercode for LINQ to SQL as three string columns: two optional VarChar(50) ids
 * and a required code.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Data.Linq.SqlClient;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Pusercode")]
	public class Pusercode
	{
		private string _ptypeid;

		private string _btypeid;

		private string _usercode;


		public Pusercode()
		{
		}

		/// <summary>
		/// ptypeid and btypeid have the same VarChar(50) width as the PtypeId column in
		/// PType_TranslateRates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ptypeid", DbType = "VarChar(50)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_btypeid", DbType = "VarChar(50)")]
		public string btypeid
		{
			get
			{
				return this._btypeid;
			}
			set
			{
				if ((this._btypeid != value))
				{
					this._btypeid = value;
				}
			}
		}

		/// <summary>
		/// Only usercode is declared NOT NULL. The setter still accepts null, so that requirement
		/// is enforced by the database, not here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_usercode", DbType = "VarChar(200) NOT NULL", CanBeNull = false)]
		public string usercode
		{
			get
			{
				return this._usercode;
			}
			set
			{
				if ((this._usercode != value))
				{
					this._usercode = value;
				}
			}
		}
	}
}
