#pragma warning disable 1591

namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Row type for dbo.Stype_CustomColumns: a database-generated long ID, a typeid of up to 100
	/// characters, and twenty free-text columns Costom1 to Costom20 of up to 600 characters each.
	/// All columns except ID allow NULL, so any string property may come back null.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Stype_CustomColumns")]
	public class Stype_CustomColumns
	{
		
		/// <summary>
		/// Holds the identity value. It stays 0 on a new object until the database assigns a value
		/// and LINQ to SQL copies it back.
		/// </summary>
		private long _ID;
		
		private string _typeid;
		
		private string _Costom1;
		
		private string _Costom2;
		
		private string _Costom3;
		
		private string _Costom4;
		
		private string _Costom5;
		
		private string _Costom6;
		
		private string _Costom7;
		
		private string _Costom8;
		
		private string _Costom9;
		
		private string _Costom10;
		
		private string _Costom11;
		
		private string _Costom12;
		
		private string _Costom13;
		
		private string _Costom14;
		
		private string _Costom15;
		
		private string _Costom16;
		
		private string _Costom17;
		
		private string _Costom18;
		
		private string _Costom19;
		
		private string _Costom20;
		
		public Stype_CustomColumns()
		{
		}
		
		/// <summary>
		/// IsDbGenerated tells LINQ to SQL to leave this column out of INSERT statements.
		/// AutoSync.Always makes it re-read the value after each insert and update. Any value set
		/// here before an insert is therefore replaced by the identity the server hands out.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="BigInt NOT NULL IDENTITY", IsDbGenerated=true)]
		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// The string != operator compares contents, not references, so assigning an equal
				// string leaves the field alone. Null is handled too: null against null counts as
				// equal, and null against "x" counts as different.
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(100) is non-Unicode and 100 characters long. Characters outside the column's
		/// code page, or text longer than 100 characters, are not kept as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(100)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}
		
		/// <summary>
		/// Costom1 through Costom20 share this same VarChar(600) nullable mapping. Only their names
		/// and backing fields differ.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom1", DbType="VarChar(600)")]
		public string Costom1
		{
			get
			{
				return this._Costom1;
			}
			set
			{
				if ((this._Costom1 != value))
				{
					this._Costom1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom2", DbType="VarChar(600)")]
		public string Costom2
		{
			get
			{
				return this._Costom2;
			}
			set
			{
				if ((this._Costom2 != value))
				{
					this._Costom2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom3", DbType="VarChar(600)")]
		public string Costom3
		{
			get
			{
				return this._Costom3;
			}
			set
			{
				if ((this._Costom3 != value))
				{
					this._Costom3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom4", DbType="VarChar(600)")]
		public string Costom4
		{
			get
			{
				return this._Costom4;
			}
			set
			{
				if ((this._Costom4 != value))
				{
					this._Costom4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom5", DbType="VarChar(600)")]
		public string Costom5
		{
			get
			{
				return this._Costom5;
			}
			set
			{
				if ((this._Costom5 != value))
				{
					this._Costom5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom6", DbType="VarChar(600)")]
		public string Costom6
		{
			get
			{
				return this._Costom6;
			}
			set
			{
				if ((this._Costom6 != value))
				{
					this._Costom6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom7", DbType="VarChar(600)")]
		public string Costom7
		{
			get
			{
				return this._Costom7;
			}
			set
			{
				if ((this._Costom7 != value))
				{
					this._Costom7 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom8", DbType="VarChar(600)")]
		public string Costom8
		{
			get
			{
				return this._Costom8;
			}
			set
			{
				if ((this._Costom8 != value))
				{
					this._Costom8 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom9", DbType="VarChar(600)")]
		public string Costom9
		{
			get
			{
				return this._Costom9;
			}
			set
			{
				if ((this._Costom9 != value))
				{
					this._Costom9 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom10", DbType="VarChar(600)")]
		public string Costom10
		{
			get
			{
				return this._Costom10;
			}
			set
			{
				if ((this._Costom10 != value))
				{
					this._Costom10 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom11", DbType="VarChar(600)")]
		public string Costom11
		{
			get
			{
				return this._Costom11;
			}
			set
			{
				if ((this._Costom11 != value))
				{
					this._Costom11 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom12", DbType="VarChar(600)")]
		public string Costom12
		{
			get
			{
				return this._Costom12;
			}
			set
			{
				if ((this._Costom12 != value))
				{
					this._Costom12 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom13", DbType="VarChar(600)")]
		public string Costom13
		{
			get
			{
				return this._Costom13;
			}
			set
			{
				if ((this._Costom13 != value))
				{
					this._Costom13 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom14", DbType="VarChar(600)")]
		public string Costom14
		{
			get
			{
				return this._Costom14;
			}
			set
			{
				if ((this._Costom14 != value))
				{
					this._Costom14 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom15", DbType="VarChar(600)")]
		public string Costom15
		{
			get
			{
				return this._Costom15;
			}
			set
			{
				if ((this._Costom15 != value))
				{
					this._Costom15 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom16", DbType="VarChar(600)")]
		public string Costom16
		{
			get
			{
				return this._Costom16;
			}
			set
			{
				if ((this._Costom16 != value))
				{
					this._Costom16 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom17", DbType="VarChar(600)")]
		public string Costom17
		{
			get
			{
				return this._Costom17;
			}
			set
			{
				if ((this._Costom17 != value))
				{
					this._Costom17 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom18", DbType="VarChar(600)")]
		public string Costom18
		{
			get
			{
				return this._Costom18;
			}
			set
			{
				if ((this._Costom18 != value))
				{
					this._Costom18 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom19", DbType="VarChar(600)")]
		public string Costom19
		{
			get
			{
				return this._Costom19;
			}
			set
			{
				if ((this._Costom19 != value))
				{
					this._Costom19 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costom20", DbType="VarChar(600)")]
		public string Costom20
		{
			get
			{
				return this._Costom20;
			}
			set
			{
				if ((this._Costom20 != value))
				{
					this._Costom20 = value;
				}
			}
		}
	}

	/// <summary>
	/// Row type for dbo.SType_InnerARTotal: two string keys of up to 50 characters and two nullable
	/// decimal amounts. No column carries IsPrimaryKey, so LINQ to SQL can read these rows but
	/// cannot insert, update or delete them through a Table of this type.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SType_InnerARTotal")]
	public class SType_InnerARTotal
	{
		
		private string _STypeID;
		
		private string _STypeID2;
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it. For example,
		/// 12345678901234.0123456789 fits, but a 15-digit whole part does not.
		/// </summary>
		private System.Nullable<decimal> _InnerARTotal00;
		
		private System.Nullable<decimal> _InnerARTotal;
		
		public SType_InnerARTotal()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID2", DbType="VarChar(50)")]
		public string STypeID2
		{
			get
			{
				return this._STypeID2;
			}
			set
			{
				if ((this._STypeID2 != value))
				{
					this._STypeID2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InnerARTotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InnerARTotal00
		{
			get
			{
				return this._InnerARTotal00;
			}
			set
			{
				// The lifted != on Nullable<decimal> treats two nulls as equal and null against a
				// value as different. It also compares by numeric value, so 1.0m and 1.00m count
				// as equal and the old field is kept.
				if ((this._InnerARTotal00 != value))
				{
					this._InnerARTotal00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InnerARTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InnerARTotal
		{
			get
			{
				return this._InnerARTotal;
			}
			set
			{
				if ((this._InnerARTotal != value))
				{
					this._InnerARTotal = value;
				}
			}
		}
	}

	/// <summary>
	/// Row type for dbo.stype_l, which holds two required ids and a one-character flag. It has no
	/// column marked IsPrimaryKey, so it is readable only through LINQ to SQL.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.stype_l")]
	public class stype_l
	{
		
		private string _etypeid;
		
		private string _typeid;
		
		/// <summary>
		/// Defaults to '\0' on a new object. That value would be sent as-is if this object were
		/// ever written, because the column is NOT NULL.
		/// </summary>
		private char _flag;
		
		public stype_l()
		{
		}
		
		/// <summary>
		/// CanBeNull=false makes the mapping treat this column as NOT NULL. A null etypeid on an
		/// object being written is rejected rather than stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string etypeid
		{
			get
			{
				return this._etypeid;
			}
			set
			{
				if ((this._etypeid != value))
				{
					this._etypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}
		
		/// <summary>
		/// Char(1) maps to a single .NET char here, so the column's one character comes back as a
		/// char rather than a string. The field can never be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flag", DbType="Char(1) NOT NULL")]
		public char flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
	}

	/// <summary>
	/// Row type for dbo.SType_UserConfig. Each row pairs an int ConfigNo with a 50-character Value
	/// and the optional StypeId and EtypeId strings. It also carries a nullable year/period pair
	/// and a nullable date. No IsPrimaryKey is declared, so the type supports queries only.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SType_UserConfig")]
	public class SType_UserConfig
	{
		
		private int _ConfigNo;
		
		private string _StypeId;
		
		private string _Value;
		
		private string _EtypeId;
		
		private System.Nullable<int> _SFYear;
		
		private System.Nullable<int> _SFPeriod;
		
		private System.Nullable<System.DateTime> _LastCostComputeDate;
		
		public SType_UserConfig()
		{
		}
		
		/// <summary>
		/// The only non-nullable column in this class. An unset object carries ConfigNo 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfigNo", DbType="Int NOT NULL")]
		public int ConfigNo
		{
			get
			{
				return this._ConfigNo;
			}
			set
			{
				if ((this._ConfigNo != value))
				{
					this._ConfigNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StypeId", DbType="VarChar(50)")]
		public string StypeId
		{
			get
			{
				return this._StypeId;
			}
			set
			{
				if ((this._StypeId != value))
				{
					this._StypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="VarChar(50)")]
		public string Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				if ((this._Value != value))
				{
					this._Value = value;
				}
			}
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
		
		/// <summary>
		/// SFYear and SFPeriod are nullable ints, so a row can hold neither, one, or both.
		/// Comparisons against a null value need the lifted operators or HasValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SFYear", DbType="Int")]
		public System.Nullable<int> SFYear
		{
			get
			{
				return this._SFYear;
			}
			set
			{
				if ((this._SFYear != value))
				{
					this._SFYear = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SFPeriod", DbType="Int")]
		public System.Nullable<int> SFPeriod
		{
			get
			{
				return this._SFPeriod;
			}
			set
			{
				if ((this._SFPeriod != value))
				{
					this._SFPeriod = value;
				}
			}
		}
		
		/// <summary>
		/// SQL DateTime only covers dates from 1753-01-01 on, so DateTime.MinValue could not be
		/// stored in this column. When read back, values come out rounded to the column's roughly 3
		/// ms precision.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastCostComputeDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastCostComputeDate
		{
			get
			{
				return this._LastCostComputeDate;
			}
			set
			{
				if ((this._LastCostComputeDate != value))
				{
					this._LastCostComputeDate = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
