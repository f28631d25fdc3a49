namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_BatchCreatingRsult")]
	public class Ac_BatchCreatingRsult
	{
		
		private System.Nullable<int> _a;
		
		public Ac_BatchCreatingRsult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_a", DbType="Int")]
		public System.Nullable<int> a
		{
			get
			{
				return this._a;
			}
			set
			{
				if ((this._a != value))
				{
					this._a = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
