/*
 * Maps one row of the dbo.Ac_Balance table to a LINQ to SQL entity, with each column as a plain
 * get/set property over a private field. When a DataContext loads a row, it writes straight into
 * the fields named by each Column attribute's Storage and skips the setters. When code assigns a
 * property, the setter writes only if the new value differs. The class holds no logic beyond that,
 * and it computes or checks no totals across the begin, debit, credit and end columns.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace EVTAVIA.Models
{
	/// <summary>
	/// No property is marked IsPrimaryKey, so LINQ to SQL can query this table through the class
	/// but will refuse to insert, update or delete its rows through SubmitChanges.
	/// </summary>
	[Table(Name = "dbo.Ac_Balance")]
	public class Ac_Balance
	{
		/// <summary>
		/// Both string ids are VarChar(50) columns that allow NULL, so a loaded row may carry a
		/// null reference in either one.
		/// </summary>
		private string _STypeId;

		private string _ATypeId;

		/// <summary>
		/// The decimal? fields back nullable Decimal(24,10) columns, which hold up to 24 digits
		/// with 10 after the point and so 14 before it; a database NULL stays null rather than
		/// turning into 0.
		/// </summary>
		private decimal? _FBeginBalance;

		private decimal? _FBeginBalanceFor;

		private decimal? _FDebit;

		private decimal? _FDebitFor;

		private decimal? _FCredit;

		private decimal? _FCreditFor;

		/// <summary>
		/// Cid, FYear and FPeriod are nullable Int columns, so a row may lack any of them and code
		/// filtering on them must allow for null.
		/// </summary>
		private int? _Cid;

		private decimal? _FEndBalance;

		private decimal? _FEndBalanceFor;

		private decimal? _FYtdDebit;

		private decimal? _FYtdDebitFor;

		private decimal? _FYtdCredit;

		private decimal? _FYtdCreditFor;

		private int? _FYear;

		private int? _FPeriod;

		/// <summary>
		/// The quantity fields are plain decimal because their columns are NOT NULL, so on an
		/// instance made with the constructor they start at 0 rather than null.
		/// </summary>
		private decimal _FBeginqty;

		private decimal _FDebitqty;

		private decimal _FCreditqty;

		private decimal _FEndqty;

		private decimal _FYtdDebitqty;

		private decimal _FYtdCreditqty;

		[Column(Storage = "_STypeId", DbType = "VarChar(50)")]
		public string STypeId
		{
			get
			{
				return this._STypeId;
			}
			set
			{
				// String inequality compares by value, so assigning an equal string skips the
				// write; with no change notification in this class, the check only avoids a
				// redundant assignment.
				if (this._STypeId != value)
				{
					this._STypeId = value;
				}
			}
		}

		[Column(Storage = "_ATypeId", DbType = "VarChar(50)")]
		public string ATypeId
		{
			get
			{
				return this._ATypeId;
			}
			set
			{
				if (this._ATypeId != value)
				{
					this._ATypeId = value;
				}
			}
		}

		[Column(Storage = "_FBeginBalance", DbType = "Decimal(24,10)")]
		public decimal? FBeginBalance
		{
			get
			{
				return this._FBeginBalance;
			}
			set
			{
				// The stored and incoming values are copied into locals so the test below can read
				// both nullable operands' value and HasValue parts.
				decimal? fBeginBalance = this._FBeginBalance;
				decimal? nullable = value;
				// Two nullable values count as equal only when both their underlying values and
				// their HasValue flags match. For example, a stored null against a new 0 gives 0
				// == 0 but false == true, so the condition is true and 0 is written. A stored 5.0
				// against a new 5.00 compares equal on both parts, so the assignment is skipped.
				if (!(fBeginBalance.GetValueOrDefault() == nullable.GetValueOrDefault() & fBeginBalance.HasValue == nullable.HasValue))
				{
					this._FBeginBalance = value;
				}
			}
		}

		[Column(Storage = "_FBeginBalanceFor", DbType = "Decimal(24,10)")]
		public decimal? FBeginBalanceFor
		{
			get
			{
				return this._FBeginBalanceFor;
			}
			set
			{
				decimal? fBeginBalanceFor = this._FBeginBalanceFor;
				decimal? nullable = value;
				if (!(fBeginBalanceFor.GetValueOrDefault() == nullable.GetValueOrDefault() & fBeginBalanceFor.HasValue == nullable.HasValue))
				{
					this._FBeginBalanceFor = value;
				}
			}
		}

		[Column(Storage = "_FDebit", DbType = "Decimal(24,10)")]
		public decimal? FDebit
		{
			get
			{
				return this._FDebit;
			}
			set
			{
				decimal? fDebit = this._FDebit;
				decimal? nullable = value;
				if (!(fDebit.GetValueOrDefault() == nullable.GetValueOrDefault() & fDebit.HasValue == nullable.HasValue))
				{
					this._FDebit = value;
				}
			}
		}

		[Column(Storage = "_FDebitFor", DbType = "Decimal(24,10)")]
		public decimal? FDebitFor
		{
			get
			{
				return this._FDebitFor;
			}
			set
			{
				decimal? fDebitFor = this._FDebitFor;
				decimal? nullable = value;
				if (!(fDebitFor.GetValueOrDefault() == nullable.GetValueOrDefault() & fDebitFor.HasValue == nullable.HasValue))
				{
					this._FDebitFor = value;
				}
			}
		}

		[Column(Storage = "_FCredit", DbType = "Decimal(24,10)")]
		public decimal? FCredit
		{
			get
			{
				return this._FCredit;
			}
			set
			{
				decimal? fCredit = this._FCredit;
				decimal? nullable = value;
				if (!(fCredit.GetValueOrDefault() == nullable.GetValueOrDefault() & fCredit.HasValue == nullable.HasValue))
				{
					this._FCredit = value;
				}
			}
		}

		[Column(Storage = "_FCreditFor", DbType = "Decimal(24,10)")]
		public decimal? FCreditFor
		{
			get
			{
				return this._FCreditFor;
			}
			set
			{
				decimal? fCreditFor = this._FCreditFor;
				decimal? nullable = value;
				if (!(fCreditFor.GetValueOrDefault() == nullable.GetValueOrDefault() & fCreditFor.HasValue == nullable.HasValue))
				{
					this._FCreditFor = value;
				}
			}
		}

		[Column(Storage = "_Cid", DbType = "Int")]
		public int? Cid
		{
			get
			{
				return this._Cid;
			}
			set
			{
				int? cid = this._Cid;
				int? nullable = value;
				// Cid uses the same rule on int? as the decimal setters do, so null and 0 count as
				// different values and switching between them always writes.
				if (!(cid.GetValueOrDefault() == nullable.GetValueOrDefault() & cid.HasValue == nullable.HasValue))
				{
					this._Cid = value;
				}
			}
		}

		[Column(Storage = "_FEndBalance", DbType = "Decimal(24,10)")]
		public decimal? FEndBalance
		{
			get
			{
				return this._FEndBalance;
			}
			set
			{
				decimal? fEndBalance = this._FEndBalance;
				decimal? nullable = value;
				if (!(fEndBalance.GetValueOrDefault() == nullable.GetValueOrDefault() & fEndBalance.HasValue == nullable.HasValue))
				{
					this._FEndBalance = value;
				}
			}
		}

		[Column(Storage = "_FEndBalanceFor", DbType = "Decimal(24,10)")]
		public decimal? FEndBalanceFor
		{
			get
			{
				return this._FEndBalanceFor;
			}
			set
			{
				decimal? fEndBalanceFor = this._FEndBalanceFor;
				decimal? nullable = value;
				if (!(fEndBalanceFor.GetValueOrDefault() == nullable.GetValueOrDefault() & fEndBalanceFor.HasValue == nullable.HasValue))
				{
					this._FEndBalanceFor = value;
				}
			}
		}

		[Column(Storage = "_FYtdDebit", DbType = "Decimal(24,10)")]
		public decimal? FYtdDebit
		{
			get
			{
				return this._FYtdDebit;
			}
			set
			{
				decimal? fYtdDebit = this._FYtdDebit;
				decimal? nullable = value;
				if (!(fYtdDebit.GetValueOrDefault() == nullable.GetValueOrDefault() & fYtdDebit.HasValue == nullable.HasValue))
				{
					this._FYtdDebit = value;
				}
			}
		}

		[Column(Storage = "_FYtdDebitFor", DbType = "Decimal(24,10)")]
		public decimal? FYtdDebitFor
		{
			get
			{
				return this._FYtdDebitFor;
			}
			set
			{
				decimal? fYtdDebitFor = this._FYtdDebitFor;
				decimal? nullable = value;
				if (!(fYtdDebitFor.GetValueOrDefault() == nullable.GetValueOrDefault() & fYtdDebitFor.HasValue == nullable.HasValue))
				{
					this._FYtdDebitFor = value;
				}
			}
		}

		[Column(Storage = "_FYtdCredit", DbType = "Decimal(24,10)")]
		public decimal? FYtdCredit
		{
			get
			{
				return this._FYtdCredit;
			}
			set
			{
				decimal? fYtdCredit = this._FYtdCredit;
				decimal? nullable = value;
				if (!(fYtdCredit.GetValueOrDefault() == nullable.GetValueOrDefault() & fYtdCredit.HasValue == nullable.HasValue))
				{
					this._FYtdCredit = value;
				}
			}
		}

		[Column(Storage = "_FYtdCreditFor", DbType = "Decimal(24,10)")]
		public decimal? FYtdCreditFor
		{
			get
			{
				return this._FYtdCreditFor;
			}
			set
			{
				decimal? fYtdCreditFor = this._FYtdCreditFor;
				decimal? nullable = value;
				if (!(fYtdCreditFor.GetValueOrDefault() == nullable.GetValueOrDefault() & fYtdCreditFor.HasValue == nullable.HasValue))
				{
					this._FYtdCreditFor = value;
				}
			}
		}

		[Column(Storage = "_FYear", DbType = "Int")]
		public int? FYear
		{
			get
			{
				return this._FYear;
			}
			set
			{
				int? fYear = this._FYear;
				int? nullable = value;
				if (!(fYear.GetValueOrDefault() == nullable.GetValueOrDefault() & fYear.HasValue == nullable.HasValue))
				{
					this._FYear = value;
				}
			}
		}

		[Column(Storage = "_FPeriod", DbType = "Int")]
		public int? FPeriod
		{
			get
			{
				return this._FPeriod;
			}
			set
			{
				int? fPeriod = this._FPeriod;
				int? nullable = value;
				if (!(fPeriod.GetValueOrDefault() == nullable.GetValueOrDefault() & fPeriod.HasValue == nullable.HasValue))
				{
					this._FPeriod = value;
				}
			}
		}

		/// <summary>
		/// Because this column is declared NOT NULL, the property is a plain decimal and its setter
		/// compares with ordinary decimal inequality, with no HasValue part.
		/// </summary>
		[Column(Storage = "_FBeginqty", DbType = "Decimal(24,10) NOT NULL")]
		public decimal FBeginqty
		{
			get
			{
				return this._FBeginqty;
			}
			set
			{
				// Decimal equality ignores trailing zeros, so setting 1.50 when 1.5 is stored
				// leaves the old value and its scale in place.
				if (this._FBeginqty != value)
				{
					this._FBeginqty = value;
				}
			}
		}

		[Column(Storage = "_FDebitqty", DbType = "Decimal(24,10) NOT NULL")]
		public decimal FDebitqty
		{
			get
			{
				return this._FDebitqty;
			}
			set
			{
				if (this._FDebitqty != value)
				{
					this._FDebitqty = value;
				}
			}
		}

		[Column(Storage = "_FCreditqty", DbType = "Decimal(24,10) NOT NULL")]
		public decimal FCreditqty
		{
			get
			{
				return this._FCreditqty;
			}
			set
			{
				if (this._FCreditqty != value)
				{
					this._FCreditqty = value;
				}
			}
		}

		[Column(Storage = "_FEndqty", DbType = "Decimal(24,10) NOT NULL")]
		public decimal FEndqty
		{
			get
			{
				return this._FEndqty;
			}
			set
			{
				if (this._FEndqty != value)
				{
					this._FEndqty = value;
				}
			}
		}

		[Column(Storage = "_FYtdDebitqty", DbType = "Decimal(24,10) NOT NULL")]
		public decimal FYtdDebitqty
		{
			get
			{
				return this._FYtdDebitqty;
			}
			set
			{
				if (this._FYtdDebitqty != value)
				{
					this._FYtdDebitqty = value;
				}
			}
		}

		[Column(Storage = "_FYtdCreditqty", DbType = "Decimal(24,10) NOT NULL")]
		public decimal FYtdCreditqty
		{
			get
			{
				return this._FYtdCreditqty;
			}
			set
			{
				if (this._FYtdCreditqty != value)
				{
					this._FYtdCreditqty = value;
				}
			}
		}

		/// <summary>
		/// LINQ to SQL uses this parameterless constructor to create instances before filling their
		/// fields. It sets nothing, so the strings and nullable columns start null and the quantity
		/// columns start at 0.
		/// </summary>
		public Ac_Balance()
		{
		}
	}
}
