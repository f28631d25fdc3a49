/*
 * Maps rows of the dbo.LimitLog table to objects through LINQ to SQL attributes. Each public
 * property is bound to one column, and its Storage setting names the private field behind it, so
 * rows read from the table fill those fields directly.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;


namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LimitLog")]
	public class LimitLog
	{
		private string _Operator;

		private string _Etypeid;

		private string _oldlim;

		private string _newlim;

		/// <summary>
		/// Nullable, so a NULL ChangeDatetime column reads back as null rather than a default date.
		/// </summary>
		private System.Nullable<System.DateTime> _ChangeDatetime;

		private string _ChangeEvent;

		public LimitLog()
		{
		}

		/// <summary>
		/// Storage makes LINQ to SQL read and write _Operator itself, so the setter below is
		/// skipped when rows are loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Operator", DbType="VarChar(100)")]
		public string Operator
		{
			get
			{
				return this._Operator;
			}
			set
			{
				// String != compares text, so assigning equal content leaves the field unchanged.
				if ((this._Operator != value))
				{
					this._Operator = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Etypeid", DbType="VarChar(100)")]
		public string Etypeid
		{
			get
			{
				return this._Etypeid;
			}
			set
			{
				if ((this._Etypeid != value))
				{
					this._Etypeid = value;
				}
			}
		}
		
		/// <summary>
		/// oldlim and newlim share the same VarChar(5000) column size.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oldlim", DbType="VarChar(5000)")]
		public string oldlim
		{
			get
			{
				return this._oldlim;
			}
			set
			{
				if ((this._oldlim != value))
				{
					this._oldlim = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_newlim", DbType="VarChar(5000)")]
		public string newlim
		{
			get
			{
				return this._newlim;
			}
			set
			{
				if ((this._newlim != value))
				{
					this._newlim = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeDatetime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ChangeDatetime
		{
			get
			{
				return this._ChangeDatetime;
			}
			set
			{
				// Lifted != treats two nulls as equal, while null against a date counts as
				// different.
				if ((this._ChangeDatetime != value))
				{
					this._ChangeDatetime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeEvent", DbType="VarChar(200)")]
		public string ChangeEvent
		{
			get
			{
				return this._ChangeEvent;
			}
			set
			{
				if ((this._ChangeEvent != value))
				{
					this._ChangeEvent = value;
				}
			}
		}
	}
}
