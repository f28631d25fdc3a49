/*
 * Maps each row of dbo.STOCKALARM to a plain object that LINQ to SQL can fill from query results.
 * Each column attribute names a private field through Storage, so the mapper writes those fields
 * directly instead of calling the setters. Setters store a value only when it differs from the
 * current one and raise no change notifications. No member is marked as a primary key, so a
 * DataContext can query these rows but cannot submit inserts, updates or deletes for them.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.STOCKALARM")]
	public class STOCKALARM
	{
		
		private string _PTypeId;
		
		private string _KTypeId;
		
		private System.Nullable<decimal> _UpLimitQty;
		
		private System.Nullable<decimal> _DownLimitQty;
		
		private System.Nullable<decimal> _OrderQty;
		
		public STOCKALARM()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeId", DbType="VarChar(50)")]
		public string PTypeId
		{
			get
			{
				return this._PTypeId;
			}
			set
			{
				if ((this._PTypeId != value))
				{
					this._PTypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeId", DbType="VarChar(50)")]
		public string KTypeId
		{
			get
			{
				return this._KTypeId;
			}
			set
			{
				if ((this._KTypeId != value))
				{
					this._KTypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) leaves 14 digits before the point and 10 after. Decimal equality ignores
		/// scale, so setting 5.00 when 5.0 is stored counts as no change and 5.0 stays.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpLimitQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> UpLimitQty
		{
			get
			{
				return this._UpLimitQty;
			}
			set
			{
				if ((this._UpLimitQty != value))
				{
					this._UpLimitQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DownLimitQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> DownLimitQty
		{
			get
			{
				return this._DownLimitQty;
			}
			set
			{
				if ((this._DownLimitQty != value))
				{
					this._DownLimitQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> OrderQty
		{
			get
			{
				return this._OrderQty;
			}
			set
			{
				if ((this._OrderQty != value))
				{
					this._OrderQty = value;
				}
			}
		}
	}
}
