/*
 * Maps dbo.Pusercode rows for LINQ to SQL reads. Each row holds nullable ptypeid and btypeid
 * strings and a required usercode.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[Table(Name = "dbo.Pusercode")]
	public class Pusercode
	{
		private string _ptypeid;

		private string _btypeid;

		private string _usercode;

		public Pusercode()
		{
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_btypeid", DbType="VarChar(50)")]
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
		/// usercode is the only NOT NULL column here. Either id may be null on a loaded row, and
		/// SQL equality never matches NULL, so joins on ptypeid or btypeid can drop such rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usercode", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
