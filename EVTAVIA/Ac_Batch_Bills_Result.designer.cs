namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_Batch_Bills_Result")]
	public class Ac_Batch_Bills_Result
	{
		
		private int _Nid;
		
		private string _BillCode;
		
		private string _Msg;
		
		public Ac_Batch_Bills_Result()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nid", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Nid
		{
			get
			{
				return this._Nid;
			}
			set
			{
				if ((this._Nid != value))
				{
					this._Nid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillCode", DbType="VarChar(500)")]
		public string BillCode
		{
			get
			{
				return this._BillCode;
			}
			set
			{
				if ((this._BillCode != value))
				{
					this._BillCode = value;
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
#pragma warning restore 1591
