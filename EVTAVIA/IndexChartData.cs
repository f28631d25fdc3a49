/*
 * Maps rows of the dbo.IndexChartData table to objects for LINQ to SQL. When loading, the
 * DataContext writes each column straight into the private field named as its Storage, so the
 * setters run only when other code assigns a value. No member is marked IsPrimaryKey, so LINQ to
 * SQL can query these rows but will not insert, update or delete them.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.IndexChartData")]
	public class IndexChartData
	{
		
		private string _TypeID;
		
		private string _FullName;
		
		private System.Nullable<decimal> _total;
		
		private System.Nullable<decimal> _Total1;
		
		private System.Nullable<decimal> _Total2;
		
		private System.Nullable<int> _flag;
		
		private System.Nullable<int> _CountType;
		
		public IndexChartData()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string TypeID
		{
			get
			{
				return this._TypeID;
			}
			set
			{
				if ((this._TypeID != value))
				{
					this._TypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(200)")]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this._FullName = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after, for example
		/// 12345678901234.0123456789, which fits in a .NET decimal with room to spare.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total1", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Total1
		{
			get
			{
				return this._Total1;
			}
			set
			{
				if ((this._Total1 != value))
				{
					this._Total1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total2", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Total2
		{
			get
			{
				return this._Total2;
			}
			set
			{
				if ((this._Total2 != value))
				{
					this._Total2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flag", DbType="Int")]
		public System.Nullable<int> flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				// The lifted != treats two nulls as equal and null against any number as
				// different, so setting null over a stored 5 stores null.
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountType", DbType="Int")]
		public System.Nullable<int> CountType
		{
			get
			{
				return this._CountType;
			}
			set
			{
				if ((this._CountType != value))
				{
					this._CountType = value;
				}
			}
		}
	}
}
