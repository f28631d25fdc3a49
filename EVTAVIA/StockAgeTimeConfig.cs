/*
 * Maps each row of dbo.StockAgeTimeConfig to an object LINQ to SQL can fill from query results,
 * with one property per column. Each property has a private backing field named by its Storage
 * setting, and the mapper fills that field directly rather than calling the setter. Setters store
 * a value only when it differs from the current one and raise no change events. ID is assigned by
 * the database, and every other column except ETypeID accepts null. No member is flagged as a
 * primary key, so a DataContext can read these rows but cannot submit inserts, updates or deletes
 * for them.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StockAgeTimeConfig")]
	public class StockAgeTimeConfig
	{
		
		/// <summary>
		/// VarChar(MAX) columns are not capped at a fixed width, unlike the VarChar(50) keys in
		/// STOCKALARM.
		/// </summary>
		private string _typeID;
		
		private string _parID;
		
		/// <summary>
		/// Unset Int columns stay null rather than defaulting to 0. The lifted != in each setter
		/// treats null and 0 as different, so assigning 0 over null does store it.
		/// </summary>
		private System.Nullable<int> _level;
		
		private System.Nullable<int> _sonnum;
		
		private System.Nullable<int> _soncount;
		
		/// <summary>
		/// Nullable bool over a Bit column: null means no value is stored, which is distinct from
		/// false.
		/// </summary>
		private System.Nullable<bool> _delete;
		
		private int _ID;
		
		private string _ETypeID;
		
		private System.Nullable<int> _Col;
		
		private System.Nullable<int> _Col0;
		
		private System.Nullable<int> _Col1;
		
		private System.Nullable<int> _Col2;
		
		private System.Nullable<int> _Col3;
		
		private System.Nullable<int> _Col4;
		
		private System.Nullable<int> _Col5;
		
		private System.Nullable<int> _Col6;
		
		private System.Nullable<int> _Col7;
		
		private System.Nullable<int> _Col8;
		
		private System.Nullable<int> _Col9;
		
		public StockAgeTimeConfig()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeID", DbType="VarChar(MAX)")]
		public string typeID
		{
			get
			{
				return this._typeID;
			}
			set
			{
				// String != compares by value and is case-sensitive, so changing "A" to "a" is
				// stored, while assigning an equal string is skipped.
				if ((this._typeID != value))
				{
					this._typeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parID", DbType="VarChar(MAX)")]
		public string parID
		{
			get
			{
				return this._parID;
			}
			set
			{
				if ((this._parID != value))
				{
					this._parID = value;
				}
			}
		}
		
		/// <summary>
		/// The brackets quote the column name in the SQL that LINQ to SQL generates, so the name is
		/// read as an identifier rather than as a keyword.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[level]", Storage="_level", DbType="Int")]
		public System.Nullable<int> level
		{
			get
			{
				return this._level;
			}
			set
			{
				if ((this._level != value))
				{
					this._level = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sonnum", DbType="Int")]
		public System.Nullable<int> sonnum
		{
			get
			{
				return this._sonnum;
			}
			set
			{
				if ((this._sonnum != value))
				{
					this._sonnum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_soncount", DbType="Int")]
		public System.Nullable<int> soncount
		{
			get
			{
				return this._soncount;
			}
			set
			{
				if ((this._soncount != value))
				{
					this._soncount = value;
				}
			}
		}
		
		/// <summary>
		/// Bracketed for the same reason as level: DELETE is a T-SQL keyword, and an unquoted
		/// column of that name would break the generated query.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[delete]", Storage="_delete", DbType="Bit")]
		public System.Nullable<bool> delete
		{
			get
			{
				return this._delete;
			}
			set
			{
				if ((this._delete != value))
				{
					this._delete = value;
				}
			}
		}
		
		/// <summary>
		/// IDENTITY with IsDbGenerated means the server assigns this value, so a new object holds 0
		/// until it is saved. AutoSync.Always makes LINQ to SQL read the column back after each
		/// insert or update.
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
		/// CanBeNull=false tells LINQ to SQL that the column rejects null. A new object still
		/// starts with this field null, and the NOT NULL constraint would refuse such a row if it
		/// is not assigned first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ETypeID
		{
			get
			{
				return this._ETypeID;
			}
			set
			{
				if ((this._ETypeID != value))
				{
					this._ETypeID = value;
				}
			}
		}
		
		/// <summary>
		/// Col and Col0 through Col9 are eleven independent nullable Int columns with identical
		/// mapping. This class applies no validation or ordering across them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col", DbType="Int")]
		public System.Nullable<int> Col
		{
			get
			{
				return this._Col;
			}
			set
			{
				if ((this._Col != value))
				{
					this._Col = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col0", DbType="Int")]
		public System.Nullable<int> Col0
		{
			get
			{
				return this._Col0;
			}
			set
			{
				if ((this._Col0 != value))
				{
					this._Col0 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col1", DbType="Int")]
		public System.Nullable<int> Col1
		{
			get
			{
				return this._Col1;
			}
			set
			{
				if ((this._Col1 != value))
				{
					this._Col1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col2", DbType="Int")]
		public System.Nullable<int> Col2
		{
			get
			{
				return this._Col2;
			}
			set
			{
				if ((this._Col2 != value))
				{
					this._Col2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col3", DbType="Int")]
		public System.Nullable<int> Col3
		{
			get
			{
				return this._Col3;
			}
			set
			{
				if ((this._Col3 != value))
				{
					this._Col3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col4", DbType="Int")]
		public System.Nullable<int> Col4
		{
			get
			{
				return this._Col4;
			}
			set
			{
				if ((this._Col4 != value))
				{
					this._Col4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col5", DbType="Int")]
		public System.Nullable<int> Col5
		{
			get
			{
				return this._Col5;
			}
			set
			{
				if ((this._Col5 != value))
				{
					this._Col5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col6", DbType="Int")]
		public System.Nullable<int> Col6
		{
			get
			{
				return this._Col6;
			}
			set
			{
				if ((this._Col6 != value))
				{
					this._Col6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col7", DbType="Int")]
		public System.Nullable<int> Col7
		{
			get
			{
				return this._Col7;
			}
			set
			{
				if ((this._Col7 != value))
				{
					this._Col7 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col8", DbType="Int")]
		public System.Nullable<int> Col8
		{
			get
			{
				return this._Col8;
			}
			set
			{
				if ((this._Col8 != value))
				{
					this._Col8 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col9", DbType="Int")]
		public System.Nullable<int> Col9
		{
			get
			{
				return this._Col9;
			}
			set
			{
				if ((this._Col9 != value))
				{
					this._Col9 = value;
				}
			}
		}
	}
}
