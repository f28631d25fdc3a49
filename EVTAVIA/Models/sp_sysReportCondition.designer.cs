#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sp_sysReportCondition")]
	public class sp_sysReportCondition
	{
		
		private int _ID;
		
		private System.Nullable<int> _sp_Id;
		
		private string _funName;
		
		private System.Nullable<int> _orderId;
		
		private System.Nullable<int> _sortId;
		
		public sp_sysReportCondition()
		{
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sp_Id", DbType="Int")]
		public System.Nullable<int> sp_Id
		{
			get
			{
				return this._sp_Id;
			}
			set
			{
				if ((this._sp_Id != value))
				{
					this._sp_Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_funName", DbType="VarChar(256)")]
		public string funName
		{
			get
			{
				return this._funName;
			}
			set
			{
				if ((this._funName != value))
				{
					this._funName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderId", DbType="Int")]
		public System.Nullable<int> orderId
		{
			get
			{
				return this._orderId;
			}
			set
			{
				if ((this._orderId != value))
				{
					this._orderId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sortId", DbType="Int")]
		public System.Nullable<int> sortId
		{
			get
			{
				return this._sortId;
			}
			set
			{
				if ((this._sortId != value))
				{
					this._sortId = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
