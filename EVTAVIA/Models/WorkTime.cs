/*
 * Maps rows of a database table to objects through LINQ to SQL attributes, with every column
 * declared NOT NULL. The time columns map to TimeSpan, so a new instance starts at zero for those
 * and for the int column. Loaded values go straight into the Storage fields.
 */
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.WorkTime")]
	public class WorkTime
	{
		
		private string _STypeID;
		
		private System.TimeSpan _StartTime;
		
		private System.TimeSpan _EndTime;
		
		private int _LateTime;
		
		private string _WorkDay;
		
		public WorkTime()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string STypeID
		{
			get
			{
				return this._STypeID;
			}
			set
			{
				if ((this._STypeID != value))
				{
					this._STypeID = value;
				}
			}
		}
		
		/// <summary>
		/// SQL time holds only 00:00:00 to 23:59:59.9999999, so a negative TimeSpan or one of 24
		/// hours or more cannot be stored; for example, 08:30 is TimeSpan 08:30:00.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartTime", DbType="Time NOT NULL")]
		public System.TimeSpan StartTime
		{
			get
			{
				return this._StartTime;
			}
			set
			{
				if ((this._StartTime != value))
				{
					this._StartTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndTime", DbType="Time NOT NULL")]
		public System.TimeSpan EndTime
		{
			get
			{
				return this._EndTime;
			}
			set
			{
				if ((this._EndTime != value))
				{
					this._EndTime = value;
				}
			}
		}
		
		/// <summary>
		/// A non-nullable int, so a new instance reads 0 until set; the code defines no unit for
		/// the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LateTime", DbType="Int NOT NULL")]
		public int LateTime
		{
			get
			{
				return this._LateTime;
			}
			set
			{
				if ((this._LateTime != value))
				{
					this._LateTime = value;
				}
			}
		}
		
		/// <summary>
		/// WorkDay is free text of up to 200 characters, and nothing here parses it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkDay", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string WorkDay
		{
			get
			{
				return this._WorkDay;
			}
			set
			{
				if ((this._WorkDay != value))
				{
					this._WorkDay = value;
				}
			}
		}
	}
}
