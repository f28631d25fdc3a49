/*
 * Maps dbo.Base_InventoryTypeDetails to a LINQ to SQL entity shaped like
 * Base_FixedReasonForChangeDetails. It has an identity NID, a nullable TID, four VarChar(50)
 * string columns and an Int IxveRixMaxNumber. A DataContext creates instances with the empty
 * constructor and moves values through the Storage fields. Because of that, the setters' guard
 * against unchanged values affects only code that assigns the properties directly.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Base_InventoryTypeDetails")]
	public class Base_InventoryTypeDetails
	{
		
		private int _NID;
		
		private System.Nullable<int> _TID;
		
		private string _STypeID;
		
		private string _StockATypeID;
		
		private string _IncomeATypeID;
		
		private string _CostATypeID;
		
		private System.Nullable<int> _IxveRixMaxNumber;
		
		public Base_InventoryTypeDetails()
		{
		}
		
		/// <summary>
		/// Identity column: any value assigned before insert is overwritten, because
		/// AutoSync.Always reloads the number the database generated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int NID
		{
			get
			{
				return this._NID;
			}
			set
			{
				if ((this._NID != value))
				{
					this._NID = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable so that a NULL TID column reads as null instead of 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TID", DbType="Int")]
		public System.Nullable<int> TID
		{
			get
			{
				return this._TID;
			}
			set
			{
				if ((this._TID != value))
				{
					this._TID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID", DbType="VarChar(50)")]
		public string STypeID
		{
			get
			{
				return this._STypeID;
			}
			set
			{
				if ((this._STypeID != value))
				{
					this._STypeID = value;
				}
			}
		}
		
		/// <summary>
		/// StockATypeID, IncomeATypeID and CostATypeID, like STypeID, accept up to 50 non-Unicode
		/// characters. The write fails for longer values, and null is stored as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockATypeID", DbType="VarChar(50)")]
		public string StockATypeID
		{
			get
			{
				return this._StockATypeID;
			}
			set
			{
				if ((this._StockATypeID != value))
				{
					this._StockATypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncomeATypeID", DbType="VarChar(50)")]
		public string IncomeATypeID
		{
			get
			{
				return this._IncomeATypeID;
			}
			set
			{
				if ((this._IncomeATypeID != value))
				{
					this._IncomeATypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostATypeID", DbType="VarChar(50)")]
		public string CostATypeID
		{
			get
			{
				return this._CostATypeID;
			}
			set
			{
				if ((this._CostATypeID != value))
				{
					this._CostATypeID = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable, so an unset value is inserted as NULL rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IxveRixMaxNumber", DbType="Int")]
		public System.Nullable<int> IxveRixMaxNumber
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
