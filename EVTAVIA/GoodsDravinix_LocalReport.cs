/*
 * Carries one row of dbo.GoodsDravinix_LocalReport for LINQ to SQL. It has a database-generated
 * BigInt Num, two text columns, one int column and three Decimal(28,2) columns, and all of them
 * except Num are nullable. The DataContext fills the private Storage fields directly, while
 * callers use the properties, whose setters store a value only when it differs.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Maps dbo.GoodsDravinix_LocalReport. There is no version column, so updates use the default
	/// check on every column, and any concurrent change to a row causes a conflict.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_LocalReport")]
	public class GoodsDravinix_LocalReport
	{
		
		private long _Num;
		
		private string _BillType;
		
		private string _BillName;
		
		private System.Nullable<int> _BillSum;
		
		private System.Nullable<decimal> _BillQty;
		
		private System.Nullable<decimal> _BillTotal;
		
		private System.Nullable<decimal> _BillPayTotal;
		
		private string _Comment;
		
		public GoodsDravinix_LocalReport()
		{
		}
		
		/// <summary>
		/// Num is generated by the identity and copied back by AutoSync.Always after inserts and
		/// updates, so it is 0 on a new object until the insert reads it back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", AutoSync=AutoSync.Always, DbType="BigInt NOT NULL IDENTITY", IsDbGenerated=true)]
		public long Num
		{
			get
			{
				return this._Num;
			}
			set
			{
				if ((this._Num != value))
				{
					this._Num = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="NVarChar(100)")]
		public string BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillName", DbType="NVarChar(100)")]
		public string BillName
		{
			get
			{
				return this._BillName;
			}
			set
			{
				if ((this._BillName != value))
				{
					this._BillName = value;
				}
			}
		}
		
		/// <summary>
		/// BillSum is a nullable Int, unlike the three decimal columns after it, so it cannot hold
		/// fractional values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillSum", DbType="Int")]
		public System.Nullable<int> BillSum
		{
			get
			{
				return this._BillSum;
			}
			set
			{
				if ((this._BillSum != value))
				{
					this._BillSum = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(28,2) keeps two decimal places, so a value like 3.456 is not stored with its
		/// third digit; the C# decimal holds it in full until it is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillQty", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> BillQty
		{
			get
			{
				return this._BillQty;
			}
			set
			{
				if ((this._BillQty != value))
				{
					this._BillQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillTotal", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> BillTotal
		{
			get
			{
				return this._BillTotal;
			}
			set
			{
				if ((this._BillTotal != value))
				{
					this._BillTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillPayTotal", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> BillPayTotal
		{
			get
			{
				return this._BillPayTotal;
			}
			set
			{
				// Decimal equality ignores trailing zeros, so replacing 5.0 with 5.00 is treated
				// as no change.
				if ((this._BillPayTotal != value))
				{
					this._BillPayTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(200)")]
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
