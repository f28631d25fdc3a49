/*
 * Maps rows of dbo.voucherChar1 for LINQ to SQL. Every column accepts null, so each numeric column
 * appears as decimal? and a missing value reads back as null.
 */
#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.voucherChar1")]
	public class voucherChar1
	{
		
		private System.Nullable<decimal> _BillNumberID;
		
		private System.Nullable<decimal> _BillType;
		
		private string _voucherChar;
		
		private System.Nullable<decimal> _TotalInMoney;
		
		public voucherChar1()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> BillNumberID
		{
			get
			{
				return this._BillNumberID;
			}
			// The lifted != treats two nulls as equal, so assigning null over null skips the
			// store, while null against 5 counts as a change.
			set
			{
				if ((this._BillNumberID != value))
				{
					this._BillNumberID = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// VarChar(10) limits the text to ten characters, and SQL Server rejects a longer string on
		/// insert or update.
		/// </summary>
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
		
		/// <summary>
		/// With scale 0 the database rounds any fraction, so 12.5 is stored and read back as 13.
		/// </summary>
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
	}
}
#pragma warning restore 1591
