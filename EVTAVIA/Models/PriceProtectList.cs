/*
 * Maps rows of the dbo.PriceProtectList table for LINQ to SQL: three decimal columns, one optional
 * integer bill type and four string columns, each stored in a private field that the mapper fills
 * directly. No column is marked as primary key, so rows can be queried through a DataContext but
 * not inserted, updated or deleted through it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PriceProtectList")]
	public class PriceProtectList
	{
		
		/// <summary>
		/// These string columns are VarChar(50), but the class itself does not enforce that length.
		/// </summary>
		private string _Serial;
		
		private string _Ptypeid;
		
		private string _Btypeid;
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after, so a value such as
		/// 12345678901234.0123456789 fits exactly, and System.Decimal holds it without rounding.
		/// </summary>
		private System.Nullable<decimal> _OldTotal;
		
		private System.Nullable<decimal> _CurPrice;
		
		private System.Nullable<decimal> _NewPrice;
		
		private System.Nullable<int> _BillType;
		
		private string _Stypeid;
		
		/// <summary>
		/// Leaves every field null; LINQ to SQL needs this parameterless constructor to create
		/// instances when reading rows.
		/// </summary>
		public PriceProtectList()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(50)")]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				if ((this._Serial != value))
				{
					this._Serial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ptypeid", DbType="VarChar(50)")]
		public string Ptypeid
		{
			get
			{
				return this._Ptypeid;
			}
			set
			{
				if ((this._Ptypeid != value))
				{
					this._Ptypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Btypeid", DbType="VarChar(50)")]
		public string Btypeid
		{
			get
			{
				return this._Btypeid;
			}
			set
			{
				if ((this._Btypeid != value))
				{
					this._Btypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OldTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> OldTotal
		{
			get
			{
				return this._OldTotal;
			}
			set
			{
				// Compares as nullable decimals, so 1.50m and 1.5m count as equal; assigning one
				// over the other leaves the field unchanged and keeps the scale it had first.
				if ((this._OldTotal != value))
				{
					this._OldTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CurPrice
		{
			get
			{
				return this._CurPrice;
			}
			set
			{
				if ((this._CurPrice != value))
				{
					this._CurPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NewPrice", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NewPrice
		{
			get
			{
				return this._NewPrice;
			}
			set
			{
				if ((this._NewPrice != value))
				{
					this._NewPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Int")]
		public System.Nullable<int> BillType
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stypeid", DbType="VarChar(50)")]
		public string Stypeid
		{
			get
			{
				return this._Stypeid;
			}
			set
			{
				if ((this._Stypeid != value))
				{
					this._Stypeid = value;
				}
			}
		}
	}
}
