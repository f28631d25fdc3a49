/*
 * Maps each row of dbo.PriceTrack_SType_AskPrice to one object through LINQ to SQL, with the same
 * eleven columns, types and widths as the appraisal mapping. Every column is declared NOT NULL, so
 * the value-typed properties are plain int, decimal and DateTime, and the string columns carry
 * CanBeNull=false. Query results go straight into the private fields named in each Storage,
 * bypassing the setters, and because no column is marked IsPrimaryKey the DataContext treats the
 * table as read-only.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace EVTAVIA
{
	[Table(Name="dbo.PriceTrack_SType_AskPrice")]
	public class PriceTrack_SType_AskPrice 
	{
		public PriceTrack_SType_AskPrice()
		{
		}
		/// <summary>
		/// Fields keep C# defaults until a query or caller sets them: null strings, zero for the
		/// int and decimal fields, and DateTime.MinValue for the time.
		/// </summary>
		private string _BTypeID;
		private int _BTypeFlag;
		private string _PTypeID;
		private decimal _Price;
		private decimal _DiscountRate;
		private decimal _DiscountPrice;
		private int _UID;
		private int _CID;
		private decimal _Tax;
		private decimal _TaxPrice;
		private DateTime _TrackTime;
		

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeID", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string BTypeID
		{
			get
			{
				return this._BTypeID;
			}
			set
			{
				// The setter assigns only when the value differs and raises no event, so the class
				// itself gives LINQ to SQL no change notification.
				if ((this._BTypeID != value))
				{
					this._BTypeID = value;
				}
			}
		}
		
		
		/// <summary>
		/// An Int NOT NULL column maps to a plain int; a NULL coming back would fail
		/// materialization rather than read as zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeFlag", DbType="Int NOT NULL")]
		public int BTypeFlag
		{
			get
			{
				return this._BTypeFlag;
			}
			set
			{
				if ((this._BTypeFlag != value))
				{
					this._BTypeFlag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string PTypeID
		{
			get
			{
				return this._PTypeID;
			}
			set
			{
				if ((this._PTypeID != value))
				{
					this._PTypeID = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) stores up to fourteen integer digits and ten fractional ones, and because
		/// decimal equality ignores scale, a loaded 123.4500000000 compares equal to 123.45m.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(24,10) NOT NULL")]
		public decimal Price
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountRate", DbType="Decimal(24,10) NOT NULL")]
		public decimal DiscountRate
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPrice", DbType="Decimal(24,10) NOT NULL")]
		public decimal DiscountPrice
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="Int NOT NULL")]
		public int UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this._UID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int NOT NULL")]
		public int CID
		{
			get
			{
				return this._CID;
			}
			set
			{
				if ((this._CID != value))
				{
					this._CID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10) NOT NULL")]
		public decimal Tax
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPrice", DbType="Decimal(24,10) NOT NULL")]
		public decimal TaxPrice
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
		/// Because TrackTime is a plain DateTime, a loaded row cannot report a missing time, and an
		/// unset instance shows DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrackTime", DbType="DateTime NOT NULL")]
		public DateTime TrackTime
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
