/*
 * Maps rows of dbo.CheckStock to objects for LINQ to SQL: two VarChar(50) identifiers, two
 * nullable decimal quantities and a comment. There is no key column, so a DataContext can read
 * rows of this type but not insert, update or delete them.
 */
using System;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CheckStock")]
	public class CheckStock
	{
		private string _ptypeid;
		
		private string _ktypeid;
		
		private System.Nullable<decimal> _qty;
		
		private System.Nullable<decimal> _lossQty;
		
		private string _comment;

		public CheckStock()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ptypeid", DbType="VarChar(50)")]
		public string ptypeid
		{
			get
			{
				return this._ptypeid;
			}
			set
			{
				if ((this._ptypeid != value))
				{
					this._ptypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ktypeid", DbType="VarChar(50)")]
		public string ktypeid
		{
			get
			{
				return this._ktypeid;
			}
			set
			{
				if ((this._ktypeid != value))
				{
					this._ktypeid = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it, so values up to
		/// 99999999999999.9999999999 fit. A C# decimal with more fractional digits loses them when
		/// stored, and a larger magnitude cannot be stored at all.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> qty
		{
			get
			{
				return this._qty;
			}
			// The lifted != treats 1.0m and 1.00m as equal because decimal comparison ignores
			// trailing zeros, so such an assignment leaves the existing value and its scale in
			// place.
			set
			{
				if ((this._qty != value))
				{
					this._qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lossQty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> lossQty
		{
			get
			{
				return this._lossQty;
			}
			set
			{
				if ((this._lossQty != value))
				{
					this._lossQty = value;
				}
			}
		}
		
		/// <summary>
		/// Comment text is capped at 256 characters by the column; a null here is written and read
		/// as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(256)")]
		public string comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				if ((this._comment != value))
				{
					this._comment = value;
				}
			}
		}
	}
}
