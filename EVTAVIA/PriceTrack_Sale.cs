/*
 * Maps each row of dbo.PriceTrack_Sale to one object through LINQ to SQL, with the same twelve
 * nullable columns as the quote and sale-order mappings. Every column may be NULL, so the numbers
 * and the time use nullable types and a missing value loads as null. Loaded values go straight
 * into the private fields named by Storage, while the setters act only when calling code assigns,
 * and they store the value only when it differs. Without an IsPrimaryKey column the DataContext
 * accepts queries on this table but rejects inserts, updates and deletes.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace EVTAVIA
{
	[Table(Name="dbo.PriceTrack_Sale")]
	public class PriceTrack_Sale 
	{
		public PriceTrack_Sale()
		{
		}
		/// <summary>
		/// The string columns here are all VarChar(100), so in the database their values are
		/// non-Unicode and at most 100 characters long.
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
		
		/// <summary>
		/// Unlike the appraisal and ask-price tables, the sale table carries this StypeId column.
		/// </summary>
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
		/// Price, DiscountRate, DiscountPrice, Tax and TaxPrice are all Decimal(24,10) and
		/// nullable, and C# arithmetic on them propagates null, so 5m + null gives null rather than
		/// 5.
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
				// Under the lifted comparison, a null field and a value of 0 differ, so assigning
				// 0 to an unset Price stores 0.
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
		
		/// <summary>
		/// TrackTime is nullable here, so a row with no time loads as null instead of failing as it
		/// would with a plain DateTime property.
		/// </summary>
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
