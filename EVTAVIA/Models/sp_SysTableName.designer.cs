#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sp_SysTableName")]
	public class sp_SysTableName
	{
		
		private int _ID;
		
		private System.Nullable<int> _sp_Id;
		
		private string _sp_TableName;
		
		private System.Nullable<int> _OrderId;
		
		public sp_SysTableName()
		{
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", DbType = "Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sp_TableName", DbType="VarChar(200)")]
		public string sp_TableName
		{
			get
			{
				return this._sp_TableName;
			}
			set
			{
				if ((this._sp_TableName != value))
				{
					this._sp_TableName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderId", DbType="Int")]
		public System.Nullable<int> OrderId
		{
			get
			{
				return this._OrderId;
			}
			set
			{
				if ((this._OrderId != value))
				{
					this._OrderId = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
