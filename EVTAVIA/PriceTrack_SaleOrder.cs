/*
 * Maps each row of dbo.PriceTrack_SaleOrder to one object through LINQ to SQL, with the same
 * property names, types and column widths as the sale and quote mappings. Every column is
 * nullable, so a missing value loads as null instead of breaking materialization. Each
 * ColumnAttribute names a private field as Storage, so query results bypass the setters and land
 * in the fields directly. No property is marked IsPrimaryKey, so the table can be queried through
 * a DataContext but not changed through it.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace EVTAVIA
{
	/// <summary>
	/// The Table name includes the dbo schema, so the mapping addresses that schema explicitly
	/// rather than relying on the connection's default.
	/// </summary>
	[Table(Name="dbo.PriceTrack_SaleOrder")]
	public class PriceTrack_SaleOrder 
	{
		public PriceTrack_SaleOrder()
		{
		}
		/// <summary>
		/// Fields start as null and stay null for any column that the loaded row leaves NULL.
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
				// Strings compare by content here, so setting an equal string leaves the field's
				// existing reference in place.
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
		
		/// <summary>
		/// UId and CId are nullable ints mapped to Int columns, so a reader must handle null, for
		/// example with UId ?? 0 or UId.HasValue.
		/// </summary>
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
		/// stored and read as its own column.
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
				// The DateTime? comparison is lifted: two equal non-null times compare equal, so
				// assigning the same time again leaves the field untouched.
				if ((this._TrackTime != value))
				{
					this._TrackTime = value;
				}
			}
		}
	}
}
