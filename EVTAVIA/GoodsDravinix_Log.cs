/*
 * Carries one row of dbo.GoodsDravinix_Log for LINQ to SQL, with a database-generated BigInt Id
 * and nullable timestamp, text, integer and spare Feld columns. The DataContext writes loaded
 * values straight into the private fields named as Storage, and callers go through the properties.
 * Each setter compares first and stores only a different value. No event is raised on change, and
 * no value is checked against its column's length.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Maps dbo.GoodsDravinix_Log. There is no version column, so every column takes part in the
	/// update check when a row is changed.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_Log")]
	public class GoodsDravinix_Log
	{
		
		private long _Id;
		
		private System.Nullable<System.DateTime> _Date_Timer;
		
		private string _Type;
		
		private string _Comment;
		
		private string _SqlString;
		
		private string _Messages;
		
		private System.Nullable<int> _IsHide;
		
		private string _Feld;
		
		private string _Feld1;
		
		private string _Feld2;
		
		private string _Feld3;
		
		private string _Feld4;
		
		private string _Feld5;
		
		public GoodsDravinix_Log()
		{
		}
		
		/// <summary>
		/// Id comes from the identity column. It is left out of inserts and, through
		/// AutoSync.Always, read back into _Id after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.Always, DbType="BigInt NOT NULL IDENTITY", IsDbGenerated=true)]
		public long Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		/// <summary>
		/// SQL datetime has a smaller range and coarser precision than System.DateTime, so
		/// DateTime.MinValue cannot be saved and milliseconds may be rounded. Null is allowed
		/// because the column is not NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date_Timer", DbType="DateTime")]
		public System.Nullable<System.DateTime> Date_Timer
		{
			get
			{
				return this._Date_Timer;
			}
			set
			{
				if ((this._Date_Timer != value))
				{
					this._Date_Timer = value;
				}
			}
		}
		
		/// <summary>
		/// Type and Comment are VarChar while SqlString and Messages are NVarChar, so only the
		/// latter two keep characters outside the database code page.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="VarChar(200)")]
		public string Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this._Type = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(500)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this._Comment = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(1500) caps SqlString at 1500 characters, and since this setter only compares
		/// and stores, longer text is rejected by the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SqlString", DbType="NVarChar(1500)")]
		public string SqlString
		{
			get
			{
				return this._SqlString;
			}
			set
			{
				if ((this._SqlString != value))
				{
					this._SqlString = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Messages", DbType="NVarChar(1500)")]
		public string Messages
		{
			get
			{
				return this._Messages;
			}
			set
			{
				if ((this._Messages != value))
				{
					this._Messages = value;
				}
			}
		}
		
		/// <summary>
		/// IsHide is a nullable int, so null, 0 and other values are three distinct states, and the
		/// lifted != lets a change from null to 0 through.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsHide", DbType="Int")]
		public System.Nullable<int> IsHide
		{
			get
			{
				return this._IsHide;
			}
			set
			{
				if ((this._IsHide != value))
				{
					this._IsHide = value;
				}
			}
		}
		
		/// <summary>
		/// The six Feld columns share VarChar(150) and, like the other columns, accept null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Feld", DbType="VarChar(150)")]
		public string Feld
		{
			get
			{
				return this._Feld;
			}
			set
			{
				if ((this._Feld != value))
				{
					this._Feld = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Feld1", DbType="VarChar(150)")]
		public string Feld1
		{
			get
			{
				return this._Feld1;
			}
			set
			{
				if ((this._Feld1 != value))
				{
					this._Feld1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Feld2", DbType="VarChar(150)")]
		public string Feld2
		{
			get
			{
				return this._Feld2;
			}
			set
			{
				if ((this._Feld2 != value))
				{
					this._Feld2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Feld3", DbType="VarChar(150)")]
		public string Feld3
		{
			get
			{
				return this._Feld3;
			}
			set
			{
				if ((this._Feld3 != value))
				{
					this._Feld3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Feld4", DbType="VarChar(150)")]
		public string Feld4
		{
			get
			{
				return this._Feld4;
			}
			set
			{
				if ((this._Feld4 != value))
				{
					this._Feld4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Feld5", DbType="VarChar(150)")]
		public string Feld5
		{
			get
			{
				return this._Feld5;
			}
			set
			{
				if ((this._Feld5 != value))
				{
					this._Feld5 = value;
				}
			}
		}
	}
}
