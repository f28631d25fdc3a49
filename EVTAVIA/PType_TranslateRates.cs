/*
 * Maps rows of dbo.PType_TranslateRates for LINQ to SQL, pairing a string id and an int unit id
 * with a decimal rate and two optional dates. On read, values go straight into the private fields,
 * and the setters only guard against assigning an equal value.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;
using System.Data;
using System.Data.Linq.SqlClient;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.PType_TranslateRates")]
	public class PType_TranslateRates
	{
		private string _PtypeId;

		/// <summary>
		/// As a non-nullable int, an unset UnitId reads as 0 rather than null.
		/// </summary>
		private int _UnitId;

		private System.Nullable<decimal> _TranslateRate;

		private System.Nullable<System.DateTime> _FirstUseDate;

		private System.Nullable<System.DateTime> _LastUseDate;


		public PType_TranslateRates()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PtypeId", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
		public string PtypeId
		{
			get
			{
				return this._PtypeId;
			}
			set
			{
				if ((this._PtypeId != value))
				{
					this._PtypeId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitId", DbType = "Int NOT NULL")]
		public int UnitId
		{
			get
			{
				return this._UnitId;
			}
			set
			{
				if ((this._UnitId != value))
				{
					this._UnitId = value;
				}
			}
		}

		/// <summary>
		/// Decimal(24,10) keeps at most 14 digits before the point and 10 after it, so a rate such
		/// as 0.123456789012 is cut to ten decimal places when stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TranslateRate", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> TranslateRate
		{
			get
			{
				return this._TranslateRate;
			}
			set
			{
				if ((this._TranslateRate != value))
				{
					this._TranslateRate = value;
				}
			}
		}

		/// <summary>
		/// Both dates are nullable, so a rate row may have no first use date, no last use date, or
		/// neither.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FirstUseDate", DbType = "DateTime")]
		public System.Nullable<System.DateTime> FirstUseDate
		{
			get
			{
				return this._FirstUseDate;
			}
			set
			{
				if ((this._FirstUseDate != value))
				{
					this._FirstUseDate = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastUseDate", DbType = "DateTime")]
		public System.Nullable<System.DateTime> LastUseDate
		{
			get
			{
				return this._LastUseDate;
			}
			set
			{
				if ((this._LastUseDate != value))
				{
					this._LastUseDate = value;
				}
			}
		}
	}
}
