/*
 * Maps rows of the dbo.Msg_Online table to a LINQ to SQL entity: an identity ID plus text and time
 * columns that a DataContext reads into and writes from private backing fields. Each setter stores
 * a value only when it differs from the current one and performs no validation.
 */
using System;
using System.Web;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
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

		/// <summary>
		/// A parameterless constructor is required for LINQ to SQL to create an instance per row.
		/// All fields start null or 0.
		/// </summary>
		public Msg_Online()
		{
		}
		
		/// <summary>
		/// The IDENTITY value is produced by the database on insert. AutoSync.Always copies it back
		/// into _ID after each insert and update.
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
		
		/// <summary>
		/// Both time columns are nullable SQL DateTime. A row may hold neither value, and stored
		/// values are rounded to SQL DateTime precision.
		/// </summary>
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
		
		/// <summary>
		/// VarChar(66). Longer names are not cut by this setter, so the limit applies only when the
		/// row is submitted.
		/// </summary>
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
		
		/// <summary>
		/// VarChar(10). The mapping assigns no set of allowed values, so any string of up to 10
		/// characters is stored as given.
		/// </summary>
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
