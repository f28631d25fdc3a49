/*
 * Maps each row of the dbo.Ac_Balance table to an object through LINQ to SQL attributes. The Table
 * attribute names the table, and each Column attribute binds a public property to its private
 * backing field by Storage name and gives its SQL type. When a DataContext reads a row, it writes
 * values straight into those fields, bypassing the setters. No column is marked IsPrimaryKey, so
 * LINQ to SQL will not insert, update or delete through this class, and it serves for queries
 * only.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;


namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_Balance")]
	public class Ac_Balance
	{		
		/// <summary>
		/// STypeId and ATypeId are the only text columns, both nullable and at most 50 characters,
		/// so either may be null on a loaded row.
		/// </summary>
		private string _STypeId;
		
		private string _ATypeId;
		
		/// <summary>
		/// The money fields from here through FYtdCreditFor, apart from Cid, are decimal? because
		/// their columns allow NULL. A NULL cell reads back as null, not zero, so any arithmetic on
		/// them must handle the missing value.
		/// </summary>
		private System.Nullable<decimal> _FBeginBalance;
		
		private System.Nullable<decimal> _FBeginBalanceFor;
		
		private System.Nullable<decimal> _FDebit;
		
		private System.Nullable<decimal> _FDebitFor;
		
		private System.Nullable<decimal> _FCredit;
		
		private System.Nullable<decimal> _FCreditFor;
		
		/// <summary>
		/// Cid, like FYear and FPeriod below, is a nullable int and stays null in a new object
		/// until it is set.
		/// </summary>
		private System.Nullable<int> _Cid;
		
		private System.Nullable<decimal> _FEndBalance;
		
		private System.Nullable<decimal> _FEndBalanceFor;
		
		private System.Nullable<decimal> _FYtdDebit;
		
		private System.Nullable<decimal> _FYtdDebitFor;
		
		private System.Nullable<decimal> _FYtdCredit;
		
		private System.Nullable<decimal> _FYtdCreditFor;
		
		private System.Nullable<int> _FYear;
		
		private System.Nullable<int> _FPeriod;
		
		/// <summary>
		/// The quantity fields are plain decimal because their columns are NOT NULL, so a loaded
		/// row always carries a value here. A new object holds 0 in each field until it is set.
		/// </summary>
		private decimal _FBeginqty;
		
		private decimal _FDebitqty;
		
		private decimal _FCreditqty;
		
		private decimal _FEndqty;
		
		private decimal _FYtdDebitqty;
		
		private decimal _FYtdCreditqty;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create instances while reading rows.
		/// It sets nothing, so every field starts at null or 0.
		/// </summary>
		public Ac_Balance()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeId", DbType="VarChar(50)")]
		public string STypeId
		{
			get
			{
				return this._STypeId;
			}
			set
			{
				// The inequality guard only skips assigning an equal value. The class raises no
				// change events, so setting any property does nothing beyond replacing the field.
				if ((this._STypeId != value))
				{
					this._STypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATypeId", DbType="VarChar(50)")]
		public string ATypeId
		{
			get
			{
				return this._ATypeId;
			}
			set
			{
				if ((this._ATypeId != value))
				{
					this._ATypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it. For example,
		/// 12345678901234.5 fits, but any value of 10^14 or more does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FBeginBalance", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FBeginBalance
		{
			get
			{
				return this._FBeginBalance;
			}
			set
			{
				// Comparison on nullable decimals is lifted. Null against null counts as equal and
				// skips the write, while null against 5 counts as different and stores null.
				if ((this._FBeginBalance != value))
				{
					this._FBeginBalance = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FBeginBalanceFor", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FBeginBalanceFor
		{
			get
			{
				return this._FBeginBalanceFor;
			}
			set
			{
				if ((this._FBeginBalanceFor != value))
				{
					this._FBeginBalanceFor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FDebit", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FDebit
		{
			get
			{
				return this._FDebit;
			}
			set
			{
				if ((this._FDebit != value))
				{
					this._FDebit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FDebitFor", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FDebitFor
		{
			get
			{
				return this._FDebitFor;
			}
			set
			{
				if ((this._FDebitFor != value))
				{
					this._FDebitFor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FCredit", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FCredit
		{
			get
			{
				return this._FCredit;
			}
			set
			{
				if ((this._FCredit != value))
				{
					this._FCredit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FCreditFor", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FCreditFor
		{
			get
			{
				return this._FCreditFor;
			}
			set
			{
				if ((this._FCreditFor != value))
				{
					this._FCreditFor = value;
				}
			}
		}
		
		/// <summary>
		/// Cid is an Int column with no constraint beyond allowing NULL. Nothing in this class
		/// checks its range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cid", DbType="Int")]
		public System.Nullable<int> Cid
		{
			get
			{
				return this._Cid;
			}
			set
			{
				if ((this._Cid != value))
				{
					this._Cid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEndBalance", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FEndBalance
		{
			get
			{
				return this._FEndBalance;
			}
			set
			{
				if ((this._FEndBalance != value))
				{
					this._FEndBalance = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEndBalanceFor", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FEndBalanceFor
		{
			get
			{
				return this._FEndBalanceFor;
			}
			set
			{
				if ((this._FEndBalanceFor != value))
				{
					this._FEndBalanceFor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FYtdDebit", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FYtdDebit
		{
			get
			{
				return this._FYtdDebit;
			}
			set
			{
				if ((this._FYtdDebit != value))
				{
					this._FYtdDebit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FYtdDebitFor", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FYtdDebitFor
		{
			get
			{
				return this._FYtdDebitFor;
			}
			set
			{
				if ((this._FYtdDebitFor != value))
				{
					this._FYtdDebitFor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FYtdCredit", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FYtdCredit
		{
			get
			{
				return this._FYtdCredit;
			}
			set
			{
				if ((this._FYtdCredit != value))
				{
					this._FYtdCredit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FYtdCreditFor", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> FYtdCreditFor
		{
			get
			{
				return this._FYtdCreditFor;
			}
			set
			{
				if ((this._FYtdCreditFor != value))
				{
					this._FYtdCreditFor = value;
				}
			}
		}
		
		/// <summary>
		/// FYear and FPeriod are separate nullable ints. A row can have one set and the other null,
		/// and no check here ties them together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FYear", DbType="Int")]
		public System.Nullable<int> FYear
		{
			get
			{
				return this._FYear;
			}
			set
			{
				if ((this._FYear != value))
				{
					this._FYear = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FPeriod", DbType="Int")]
		public System.Nullable<int> FPeriod
		{
			get
			{
				return this._FPeriod;
			}
			set
			{
				if ((this._FPeriod != value))
				{
					this._FPeriod = value;
				}
			}
		}
		
		/// <summary>
		/// "NOT NULL" in DbType matches the non-nullable property type. A value type cannot hold
		/// null, so no CanBeNull setting is needed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FBeginqty", DbType="Decimal(24,10) NOT NULL")]
		public decimal FBeginqty
		{
			get
			{
				return this._FBeginqty;
			}
			set
			{
				if ((this._FBeginqty != value))
				{
					this._FBeginqty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FDebitqty", DbType="Decimal(24,10) NOT NULL")]
		public decimal FDebitqty
		{
			get
			{
				return this._FDebitqty;
			}
			set
			{
				if ((this._FDebitqty != value))
				{
					this._FDebitqty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FCreditqty", DbType="Decimal(24,10) NOT NULL")]
		public decimal FCreditqty
		{
			get
			{
				return this._FCreditqty;
			}
			set
			{
				if ((this._FCreditqty != value))
				{
					this._FCreditqty = value;
				}
			}
		}
		
		/// <summary>
		/// FEndqty is stored as its own column. Nothing in this class derives it from FBeginqty,
		/// FDebitqty or FCreditqty, so it holds whatever the row contains.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FEndqty", DbType="Decimal(24,10) NOT NULL")]
		public decimal FEndqty
		{
			get
			{
				return this._FEndqty;
			}
			set
			{
				if ((this._FEndqty != value))
				{
					this._FEndqty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FYtdDebitqty", DbType="Decimal(24,10) NOT NULL")]
		public decimal FYtdDebitqty
		{
			get
			{
				return this._FYtdDebitqty;
			}
			set
			{
				if ((this._FYtdDebitqty != value))
				{
					this._FYtdDebitqty = value;
				}
			}
		}
		
		/// <summary>
		/// This is the last mapped column. Adding a column means adding both a backing field and a
		/// property whose Storage name matches that field exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FYtdCreditqty", DbType="Decimal(24,10) NOT NULL")]
		public decimal FYtdCreditqty
		{
			get
			{
				return this._FYtdCreditqty;
			}
			set
			{
				if ((this._FYtdCreditqty != value))
				{
					this._FYtdCreditqty = value;
				}
			}
		}
	}
}
