/*
 * Maps rows of dbo.voucherChar2 for LINQ to SQL. It has the same three decimal? columns and the
 * same VarChar(10) text column as voucherChar1, in a different field order, plus a nullable
 * VarChar(50) ATypeID column. Values travel between the columns and the private fields named in
 * each Storage setting.
 */
#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.voucherChar2")]
	public class voucherChar2
	{
		
		private System.Nullable<decimal> _BillType;
		
		private System.Nullable<decimal> _BillNumberID;
		
		private string _voucherChar;
		
		private System.Nullable<decimal> _TotalInMoney;
		
		private string _ATypeID;
		
		public voucherChar2()
		{
		}
		
		/// <summary>
		/// Every numeric column here is a nullable Decimal(18,0), so the property type is decimal?
		/// and a fractional value such as 3.4 is stored as 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> BillType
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> BillNumberID
		{
			get
			{
				return this._BillNumberID;
			}
			set
			{
				if ((this._BillNumberID != value))
				{
					this._BillNumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_voucherChar", DbType="VarChar(10)")]
		public string voucherChar
		{
			get
			{
				return this._voucherChar;
			}
			set
			{
				if ((this._voucherChar != value))
				{
					this._voucherChar = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalInMoney", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> TotalInMoney
		{
			get
			{
				return this._TotalInMoney;
			}
			set
			{
				if ((this._TotalInMoney != value))
				{
					this._TotalInMoney = value;
				}
			}
		}
		
		/// <summary>
		/// ATypeID allows up to fifty characters and may be null, which reads back as a null
		/// string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATypeID", DbType="VarChar(50)")]
		public string ATypeID
		{
			get
			{
				return this._ATypeID;
			}
			set
			{
				// string != compares contents ordinally, so assigning an equal but separate string
				// instance leaves the field untouched.
				if ((this._ATypeID != value))
				{
					this._ATypeID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
