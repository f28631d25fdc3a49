/*
 * Maps each row of dbo.PriceTrack_SType_Appraisal to one object through LINQ to SQL, with
 * non-nullable properties for columns that are all declared NOT NULL. Unlike the quote, sale and
 * sale-order mappings, it has no StypeId column and spells its members BTypeID, PTypeID, UID and
 * CID, so code written against one shape does not compile against the other. Reads fill the
 * private fields directly through each Storage name, and with no IsPrimaryKey column the
 * DataContext allows queries but not inserts, updates or deletes.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace EVTAVIA
{
	[Table(Name="dbo.PriceTrack_SType_Appraisal")]
	public class PriceTrack_SType_Appraisal 
	{
		public PriceTrack_SType_Appraisal()
		{
		}
		/// <summary>
		/// Until a row is loaded or a caller assigns values, a new instance holds null strings,
		/// zero numbers and DateTime.MinValue, even though every column is mapped as non-nullable.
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
		
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that this string column holds no NULL, matching the
		/// NOT NULL in DbType.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeID", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string BTypeID
		{
			get
			{
				return this._BTypeID;
			}
			set
			{
				if ((this._BTypeID != value))
				{
					this._BTypeID = value;
				}
			}
		}
		
		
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
		
		
		/// <summary>
		/// This column is VarChar(50), half the width of the PtypeId column in the quote, sale and
		/// sale-order tables.
		/// </summary>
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
		/// Because the property is a plain decimal, a NULL in this column would make
		/// materialization throw, since decimal cannot hold null.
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
		/// A plain DateTime cannot represent a missing time, so every row that loads carries a
		/// value in TrackTime.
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
