/*
 * Maps rows of dbo.Ac_Voucher_Repair_Msg for LINQ to SQL as an identity number plus a message text
 * of up to 2000 characters.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_Voucher_Repair_Msg")]
	public class Ac_Voucher_Repair_Msg
	{
		
		private int _nid;
		
		private string _Msg;
		
		public Ac_Voucher_Repair_Msg()
		{
		}
		
		/// <summary>
		/// The database generates this identity value. AutoSync.Always refreshes _nid from the
		/// database after each submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nid", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int nid
		{
			get
			{
				return this._nid;
			}
			set
			{
				if ((this._nid != value))
				{
					this._nid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Msg", DbType="VarChar(2000)")]
		public string Msg
		{
			get
			{
				return this._Msg;
			}
			set
			{
				if ((this._Msg != value))
				{
					this._Msg = value;
				}
			}
		}
	}
}
