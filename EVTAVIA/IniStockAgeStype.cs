/*
 * Maps rows of the dbo.IniStockAgeStype table for LINQ to SQL, which reads and writes each column
 * through the private field named in its Storage setting. Every setter stores a value only when it
 * differs from the current one, and raises no change notifications.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
	[Table(Name="dbo.IniStockAgeStype")]
	public class IniStockAgeStype
	{
		private int _ID;
		
		private string _KtypeID;
		
		private string _PtypeID;
		
		private string _InStockDate;
		
		private System.Nullable<decimal> _StockAge;
		
		private System.Nullable<decimal> _Qty;
		
		private System.Nullable<decimal> _Total;
		
		public IniStockAgeStype()
		{
		}
		
		/// <summary>
		/// The database assigns this identity value on insert, and AutoSync.Always makes LINQ to
		/// SQL read it back after writes, replacing anything set here.
		/// </summary>
		[Column(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[Column(Storage="_KtypeID", DbType="VarChar(50)")]
		public string KtypeID
		{
			get
			{
				return this._KtypeID;
			}
			set
			{
				if ((this._KtypeID != value))
				{
					this._KtypeID = value;
				}
			}
		}
		
		[Column(Storage="_PtypeID", DbType="VarChar(50)")]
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
		
		/// <summary>
		/// The column is VarChar(50), so the date arrives as unparsed, unvalidated text.
		/// </summary>
		[Column(Storage="_InStockDate", DbType="VarChar(50)")]
		public string InStockDate
		{
			get
			{
				return this._InStockDate;
			}
			set
			{
				if ((this._InStockDate != value))
				{
					this._InStockDate = value;
				}
			}
		}
		
                /// <summary>
                /// A NULL column maps to null, not zero; up to ten fractional digits are kept.
                /// </summary>
                [Column(Storage="_StockAge", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> StockAge
		{
			get
			{
				return this._StockAge;
			}
			set
			{
				// The lifted comparison treats null versus a number as different, and null versus
				// null as equal.
				if ((this._StockAge != value))
				{
					this._StockAge = value;
				}
			}
		}
		
                [Column(Storage="_Qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
                [Column(Storage="_Total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this._Total = value;
				}
			}
		}
        }
}
