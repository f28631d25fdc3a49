/*
 * Maps rows of the dbo.Chat_vrecord table to objects for LINQ to SQL. Each property is bound by a
 * ColumnAttribute to a private field, and Storage lets the framework fill that field directly when
 * it materializes query results. No column is marked IsPrimaryKey, so a DataContext can query rows
 * of this type but refuses to insert, update or delete them.
 */
using System;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Chat_vrecord")]
	public class Chat_vrecord
	{
		private int _ID;
		
		private string _username;
		
		private System.Nullable<int> _votetype;
		
		private System.Nullable<System.DateTime> _end_time;
		
		private System.Nullable<int> _temp_level;

		public Chat_vrecord()
		{
		}
		
		/// <summary>
		/// IsDbGenerated leaves this column out of INSERT statements so the database's identity
		/// supplies the number, and AutoSync.Always makes LINQ to SQL read the value back into _ID
		/// after the row is written.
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
		
		/// <summary>
		/// Char(200) is fixed length, so SQL Server pads what it stores with spaces: "amy" is read
		/// back as "amy" followed by 197 spaces, and the setter's != compares that padded text
		/// exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_username", DbType="Char(200)")]
		public string username
		{
			get
			{
				return this._username;
			}
			set
			{
				if ((this._username != value))
				{
					this._username = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_votetype", DbType="Int")]
		public System.Nullable<int> votetype
		{
			get
			{
				return this._votetype;
			}
			// The lifted != on int? counts null and null as equal but null and 0 as different, so
			// setting 0 over a null still assigns.
			set
			{
				if ((this._votetype != value))
				{
					this._votetype = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_end_time", DbType="DateTime")]
		public System.Nullable<System.DateTime> end_time
		{
			get
			{
				return this._end_time;
			}
			set
			{
				if ((this._end_time != value))
				{
					this._end_time = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_temp_level", DbType="Int")]
		public System.Nullable<int> temp_level
		{
			get
			{
				return this._temp_level;
			}
			set
			{
				if ((this._temp_level != value))
				{
					this._temp_level = value;
				}
			}
		}
	}
}
