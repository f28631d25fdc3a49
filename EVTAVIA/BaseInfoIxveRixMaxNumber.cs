/*
 * Maps dbo.BaseInfoIxveRixMaxNumber to a LINQ to SQL entity with two nullable columns. The
 * DataContext reaches them through the private fields named by Storage.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BaseInfoIxveRixMaxNumber")]
	public class BaseInfoIxveRixMaxNumber
	{
		
		private string _TableName;
		
		private System.Nullable<decimal> _IxveRixMaxNumber;
		
		public BaseInfoIxveRixMaxNumber()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TableName", DbType="VarChar(50)")]
		public string TableName
		{
			get
			{
				return this._TableName;
			}
			set
			{
				if ((this._TableName != value))
				{
					this._TableName = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,0) has scale zero, so the column holds whole numbers of up to 18 digits. Null
		/// stands for a database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IxveRixMaxNumber", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> IxveRixMaxNumber
		{
			get
			{
				return this._IxveRixMaxNumber;
			}
			set
			{
				if ((this._IxveRixMaxNumber != value))
				{
					this._IxveRixMaxNumber = value;
				}
			}
		}
	}
}
