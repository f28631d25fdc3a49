/*
 * Maps dbo.PType_Units_Ext rows for LINQ to SQL, each holding a PtypeID string and a UnitsId int
 * with rate data and flags. Unlike PType_Units, where UnitsId is an IDENTITY column, here UnitsId
 * is a plain NOT NULL int that the database does not generate. No member is marked IsPrimaryKey,
 * so these rows are available to queries only.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[Table(Name = "dbo.PType_Units_Ext")]
	public class PType_Units_Ext
	{
		private string _PtypeID;

		private int _UnitsId;

		/// <summary>
		/// RateType, UnitsId and IsDefaultUnit are non-nullable ints, so any of them left
		/// unassigned holds 0.
		/// </summary>
		private int _RateType;

		/// <summary>
		/// Rate is nullable and independent of RateType, and the class applies no rule that one
		/// requires the other.
		/// </summary>
		private System.Nullable<decimal> _Rate;

		private string _EntryCode;

		private int _IsDefaultUnit;

		/// <summary>
		/// IsUse is nullable, unlike IsDefaultUnit, so a loaded row may carry null here where
		/// IsDefaultUnit always carries a number.
		/// </summary>
		private System.Nullable<int> _IsUse;

		public PType_Units_Ext()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string PtypeID
		{
			get
			{
				return this._PtypeID;
			}
			set
			{
				if ((this._PtypeID != value))
				{
					this._PtypeID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitsId", DbType="Int NOT NULL")]
		public int UnitsId
		{
			get
			{
				return this._UnitsId;
			}
			set
			{
				if ((this._UnitsId != value))
				{
					this._UnitsId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RateType", DbType="Int NOT NULL")]
		public int RateType
		{
			get
			{
				return this._RateType;
			}
			set
			{
				if ((this._RateType != value))
				{
					this._RateType = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Rate
		{
			get
			{
				return this._Rate;
			}
			set
			{
				if ((this._Rate != value))
				{
					this._Rate = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntryCode", DbType="VarChar(200)")]
		public string EntryCode
		{
			get
			{
				return this._EntryCode;
			}
			set
			{
				if ((this._EntryCode != value))
				{
					this._EntryCode = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDefaultUnit", DbType="Int NOT NULL")]
		public int IsDefaultUnit
		{
			get
			{
				return this._IsDefaultUnit;
			}
			set
			{
				if ((this._IsDefaultUnit != value))
				{
					this._IsDefaultUnit = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUse", DbType="Int")]
		public System.Nullable<int> IsUse
		{
			get
			{
				return this._IsUse;
			}
			set
			{
				if ((this._IsUse != value))
				{
					this._IsUse = value;
				}
			}
		}
	}
}
