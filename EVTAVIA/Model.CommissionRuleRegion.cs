/*
 * Maps each row of the dbo.CommissionRuleRegion table to one object for LINQ to SQL, with one
 * property per column. When rows are read, the mapper writes the private fields named in each
 * ColumnAttribute Storage directly, so the setters run only when other code assigns a value. ID is
 * filled by the database, and the four Decimal(24,10) columns may hold null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CommissionRuleRegion")]
	public class CommissionRuleRegion
	{
		
		private decimal _BillNumberId;
		
		private decimal _ID;
		
		private string _EtypeID;
		
		private string _PtypeID;
		
		private System.Nullable<decimal> _MinRegion;
		
		private System.Nullable<decimal> _MaxRegion;
		
		private System.Nullable<decimal> _Proportion;
		
		private System.Nullable<decimal> _Percentage;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to build an object per result row; a
		/// new instance starts with both decimal keys at 0 and both strings null.
		/// </summary>
		public CommissionRuleRegion()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(18,0) NOT NULL")]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		/// <summary>
		/// Identity column: the database assigns the value, and AutoSync.Always makes LINQ to SQL
		/// read it back into _ID after each insert or update, overwriting whatever was set here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Decimal(18,0) NOT NULL IDENTITY", IsDbGenerated=true)]
		public decimal ID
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
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, so EtypeID and PtypeID need non-null
		/// strings before a row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EtypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string EtypeID
		{
			get
			{
				return this._EtypeID;
			}
			set
			{
				if ((this._EtypeID != value))
				{
					this._EtypeID = value;
				}
			}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MinRegion", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MinRegion
		{
			get
			{
				return this._MinRegion;
			}
			set
			{
				// The lifted != treats null and null as equal and skips the write, but null
				// against 0 as different, so setting 0 on a null bound stores it.
				if ((this._MinRegion != value))
				{
					this._MinRegion = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxRegion", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> MaxRegion
		{
			get
			{
				return this._MaxRegion;
			}
			set
			{
				if ((this._MaxRegion != value))
				{
					this._MaxRegion = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Proportion", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Proportion
		{
			get
			{
				return this._Proportion;
			}
			set
			{
				if ((this._Proportion != value))
				{
					this._Proportion = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Percentage", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Percentage
		{
			get
			{
				return this._Percentage;
			}
			set
			{
				if ((this._Percentage != value))
				{
					this._Percentage = value;
				}
			}
		}
	}
}
