/*
 * Maps rows of dbo.LoginUserTimeSet to objects through LINQ to SQL, with one private field per
 * column and every column nullable. Each row pairs a text time window and a text date range with
 * one integer column per weekday, alongside EtypeId and Etype strings. Setters assign only when
 * the value differs and fire no change events. Because no column is marked as a key, queries can
 * read these rows, but LINQ to SQL will not insert, update or delete them.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Without IsPrimaryKey on any column, SubmitChanges throws for any create, update or delete of
	/// this type, so these rows can only be changed by other means.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LoginUserTimeSet")]
	public class LoginUserTimeSet
	{
		private string _EtypeId;
		
		/// <summary>
		/// StartTime and EndTime are strings of at most five characters rather than time values, so
		/// any ordering on them, in C# or in SQL, is a text comparison.
		/// </summary>
		private string _StartTime;
		
		private string _EndTime;
		
		/// <summary>
		/// The weekday columns are nullable ints, so a SQL NULL reads back as a null
		/// Nullable&lt;int&gt; that stays distinct from 0.
		/// </summary>
		private System.Nullable<int> _Mon;
		
		private System.Nullable<int> _Tue;
		
		private System.Nullable<int> _Wed;
		
		private System.Nullable<int> _Thu;
		
		private System.Nullable<int> _Fri;
		
		private System.Nullable<int> _Sat;
		
		private System.Nullable<int> _Sun;
		
		/// <summary>
		/// The dates are stored as VarChar(10) text rather than SQL dates, so neither side checks
		/// that they are valid dates, and they compare as strings.
		/// </summary>
		private string _StartDate;
		
		private string _EndDate;
		
		private string _Etype;
		
		public LoginUserTimeSet()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EtypeId", DbType="VarChar(50)")]
		public string EtypeId
		{
			get
			{
				return this._EtypeId;
			}
			set
			{
				if ((this._EtypeId != value))
				{
					this._EtypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartTime", DbType="NVarChar(5)")]
		public string StartTime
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndTime", DbType="NVarChar(5)")]
		public string EndTime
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mon", DbType="Int")]
		public System.Nullable<int> Mon
		{
			get
			{
				return this._Mon;
			}
			set
			{
				// The lifted != operator on Nullable<int> works as follows: null != null is false,
				// so assigning null over null is skipped, while null != 0 is true, so assigning
				// null over 0 stores it.
				if ((this._Mon != value))
				{
					this._Mon = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tue", DbType="Int")]
		public System.Nullable<int> Tue
		{
			get
			{
				return this._Tue;
			}
			set
			{
				if ((this._Tue != value))
				{
					this._Tue = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wed", DbType="Int")]
		public System.Nullable<int> Wed
		{
			get
			{
				return this._Wed;
			}
			set
			{
				if ((this._Wed != value))
				{
					this._Wed = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Thu", DbType="Int")]
		public System.Nullable<int> Thu
		{
			get
			{
				return this._Thu;
			}
			set
			{
				if ((this._Thu != value))
				{
					this._Thu = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fri", DbType="Int")]
		public System.Nullable<int> Fri
		{
			get
			{
				return this._Fri;
			}
			set
			{
				if ((this._Fri != value))
				{
					this._Fri = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sat", DbType="Int")]
		public System.Nullable<int> Sat
		{
			get
			{
				return this._Sat;
			}
			set
			{
				if ((this._Sat != value))
				{
					this._Sat = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sun", DbType="Int")]
		public System.Nullable<int> Sun
		{
			get
			{
				return this._Sun;
			}
			set
			{
				if ((this._Sun != value))
				{
					this._Sun = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="VarChar(10)")]
		public string StartDate
		{
			get
			{
				return this._StartDate;
			}
			set
			{
				if ((this._StartDate != value))
				{
					this._StartDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="VarChar(10)")]
		public string EndDate
		{
			get
			{
				return this._EndDate;
			}
			set
			{
				if ((this._EndDate != value))
				{
					this._EndDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Etype", DbType="VarChar(100)")]
		public string Etype
		{
			get
			{
				return this._Etype;
			}
			set
			{
				if ((this._Etype != value))
				{
					this._Etype = value;
				}
			}
		}
	}
}
