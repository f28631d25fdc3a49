/*
 * Maps dbo.PType_TranslateRates rows for reading through LINQ to SQL. Each row pairs a required
 * PtypeId string and UnitId int with a nullable decimal TranslateRate and two nullable DateTime
 * columns. Fields are filled through their Storage names. No member is marked IsPrimaryKey, so
 * this mapping supports queries but not submitted changes.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[Table(Name = "dbo.PType_TranslateRates")]
	public class PType_TranslateRates
	{
		private string _PtypeId;

		/// <summary>
		/// UnitId is a non-nullable int, so an object never assigned one carries 0.
		/// </summary>
		private int _UnitId;

		private System.Nullable<decimal> _TranslateRate;

		/// <summary>
		/// The SQL DateTime type stores time in steps of about 3.33 milliseconds. A value read back
		/// may therefore differ from the one assigned in its last millisecond digit, and the same
		/// applies to LastUseDate.
		/// </summary>
		private System.Nullable<System.DateTime> _FirstUseDate;

		private System.Nullable<System.DateTime> _LastUseDate;

		public PType_TranslateRates()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitId", DbType="Int NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranslateRate", DbType="Decimal(24,10)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstUseDate", DbType="DateTime")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastUseDate", DbType="DateTime")]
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
