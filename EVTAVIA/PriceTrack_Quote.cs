/*
 * Maps each row of the dbo.PriceTrack_Quote table to one object through LINQ to SQL attribute
 * mapping, with one nullable property per column. Each ColumnAttribute names a private field in
 * Storage, so query results are written straight into the fields and the setters run only when
 * other code assigns a value. No column is marked IsPrimaryKey, so a DataContext can query these
 * rows but refuses to insert, update or delete them.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace EVTAVIA
{
	/// <summary>
	/// No ColumnAttribute here gives a Name, so each column name is taken from its property name,
	/// and renaming a property also changes the column it reads.
	/// </summary>
	[Table(Name="dbo.PriceTrack_Quote")]
	public class PriceTrack_Quote 
	{
		public PriceTrack_Quote()
		{
		}
		/// <summary>
		/// Every field is nullable, matching columns declared without NOT NULL, so a SQL NULL loads
		/// as null instead of failing materialization.
		/// </summary>
		private string _BtypeId;
		private int? _BtypeFlag;
		private string _PtypeId;
		private string _StypeId;
		private int? _UId;
		private int? _CId;
		private decimal? _Price;
		private decimal? _DiscountRate;
		private decimal? _DiscountPrice;
		private decimal? _Tax;
		private decimal? _TaxPrice;
		private DateTime? _TrackTime;
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BtypeId", DbType="VarChar(100)")]
		public string BtypeId
		{
			get
			{
				return this._BtypeId;
			}
			set
			{
				// The string != compares content, so assigning an equal string keeps the existing
				// instance, and no setter raises a change notification either way.
				if ((this._BtypeId != value))
				{
					this._BtypeId = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BtypeFlag", DbType="Int")]
		public int? BtypeFlag
		{
			get
			{
				return this._BtypeFlag;
			}
			set
			{
				// The int? comparison is lifted: going from null to 5 stores 5, null to null
				// stores nothing, and 5 to null stores null.
				if ((this._BtypeFlag != value))
				{
					this._BtypeFlag = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeId", DbType="VarChar(100)")]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StypeId", DbType="VarChar(100)")]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UId", DbType="Int")]
		public int? UId
		{
			get
			{
				return this._UId;
			}
			set
			{
				if ((this._UId != value))
				{
					this._UId = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CId", DbType="Int")]
		public int? CId
		{
			get
			{
				return this._CId;
			}
			set
			{
				if ((this._CId != value))
				{
					this._CId = value;
				}
			}
		}
		/// <summary>
		/// Decimal(24,10) keeps ten digits after the point and fourteen before it, so the largest
		/// magnitude is 99999999999999.9999999999, which fits in System.Decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(24,10)")]
		public decimal? Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this._Price = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountRate", DbType="Decimal(24,10)")]
		public decimal? DiscountRate
		{
			get
			{
				return this._DiscountRate;
			}
			set
			{
				if ((this._DiscountRate != value))
				{
					this._DiscountRate = value;
				}
			}
		}
		/// <summary>
		/// No code here derives DiscountPrice or TaxPrice from Price, DiscountRate or Tax; each is
		/// read as its own column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPrice", DbType="Decimal(24,10)")]
		public decimal? DiscountPrice
		{
			get
			{
				return this._DiscountPrice;
			}
			set
			{
				if ((this._DiscountPrice != value))
				{
					this._DiscountPrice = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10)")]
		public decimal? Tax
		{
			get
			{
				return this._Tax;
			}
			set
			{
				if ((this._Tax != value))
				{
					this._Tax = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPrice", DbType="Decimal(24,10)")]
		public decimal? TaxPrice
		{
			get
			{
				return this._TaxPrice;
			}
			set
			{
				if ((this._TaxPrice != value))
				{
					this._TaxPrice = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrackTime", DbType="DateTime")]
		public DateTime? TrackTime
		{
			get
			{
				return this._TrackTime;
			}
			set
			{
				if ((this._TrackTime != value))
				{
					this._TrackTime = value;
				}
			}
		}		
	}
}
