/*
 * Defines a LINQ to SQL entity for product prices. A DataContext fills the private fields named by
 * each Storage setting straight from query results. On insert it sends every mapped column except
 * the database-generated Num, and then reads Num back into _Num.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA
{
	/// <summary>
	/// Maps dbo.Belrator_PTypePrice, one price per PTypeID_, UnitID_ and PriceType. Nothing in the
	/// mapping makes that combination unique.
	/// </summary>
	[Table(Name="dbo.Belrator_PTypePrice")]
	public class Belrator_PTypePrice
	{
		
		/// <summary>
		/// Filled from the IDENTITY column. Because the column is marked database-generated, any
		/// value assigned before insert is not sent to the database.
		/// </summary>
		private int _Num;
		
		private string _PTypeID_;
		
		private string _UnitID_;
		
		private string _PriceType;
		
		private System.Nullable<decimal> _Price;
		
		private string _Comment;
		
		public Belrator_PTypePrice()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Num
		{
			get
			{
				return this._Num;
			}
			set
			{
				// The inequality check only skips an assignment that would change nothing. No
				// change notification is raised here, and LINQ to SQL reads and writes through the
				// Storage field rather than through this setter.
				if ((this._Num != value))
				{
					this._Num = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID_", DbType="NVarChar(150)")]
		public string PTypeID_
		{
			get
			{
				return this._PTypeID_;
			}
			set
			{
				if ((this._PTypeID_ != value))
				{
					this._PTypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitID_", DbType="NVarChar(150)")]
		public string UnitID_
		{
			get
			{
				return this._UnitID_;
			}
			set
			{
				if ((this._UnitID_ != value))
				{
					this._UnitID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceType", DbType="NVarChar(150)")]
		public string PriceType
		{
			get
			{
				return this._PriceType;
			}
			set
			{
				if ((this._PriceType != value))
				{
					this._PriceType = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable because the column allows NULL. Decimal(18,4) keeps only four digits after the
		/// point, so a value such as 12.34567 does not come back unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(18,4)")]
		public System.Nullable<decimal> Price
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(150)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this._Comment = value;
				}
			}
		}
	}
}
