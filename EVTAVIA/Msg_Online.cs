/*
 * Maps each row of dbo.Msg_Online to one object for LINQ to SQL, with a private field and a public
 * property per column. Column attributes point LINQ to SQL at the fields through Storage, so
 * loaded rows fill the fields directly while program code uses the properties, whose setters
 * assign only when the value changes. ID is generated by the database on insert and read back
 * afterwards; every other column allows NULL.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace EVTAVIA {
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Msg_Online")]
	public class Msg_Online
	{
		
		private int _ID;
		
		private string _ConnectID;
		
		private System.Nullable<System.DateTime> _LatestConnectTime;
		
		private System.Nullable<System.DateTime> _LoginTime;
		
		private string _UserName;
		
		private string _Unit;
		
		private string _IP;
		
		private string _State;
		
		public Msg_Online()
		{
		}
		
		/// <summary>
		/// Because IsDbGenerated is set, ID is left out of inserts, and AutoSync.Always copies the
		/// database value back into _ID after each insert and each update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConnectID", DbType="VarChar(50)")]
		public string ConnectID
		{
			get
			{
				return this._ConnectID;
			}
			set
			{
				if ((this._ConnectID != value))
				{
					this._ConnectID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LatestConnectTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> LatestConnectTime
		{
			get
			{
				return this._LatestConnectTime;
			}
			set
			{
				if ((this._LatestConnectTime != value))
				{
					this._LatestConnectTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoginTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> LoginTime
		{
			get
			{
				return this._LoginTime;
			}
			set
			{
				if ((this._LoginTime != value))
				{
					this._LoginTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="VarChar(66)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this._UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit", DbType="VarChar(100)")]
		public string Unit
		{
			get
			{
				return this._Unit;
			}
			set
			{
				if ((this._Unit != value))
				{
					this._Unit = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(15) exactly fits the longest dotted IPv4 text, 255.255.255.255. The length is
		/// not checked here, so longer text is rejected only by the database when changes are
		/// submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IP", DbType="VarChar(15)")]
		public string IP
		{
			get
			{
				return this._IP;
			}
			set
			{
				if ((this._IP != value))
				{
					this._IP = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="VarChar(10)")]
		public string State
		{
			get
			{
				return this._State;
			}
			set
			{
				if ((this._State != value))
				{
					this._State = value;
				}
			}
		}
	}
}
