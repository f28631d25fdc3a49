/*
 * Maps rows of dbo.PType_AuxiliaryUnits_Ext for LINQ to SQL. Each row holds a text key, PtypeID,
 * plus three pairs made of a nullable unit ID and a nullable Decimal(24,10) rate. LINQ to SQL
 * reads and writes the private fields directly through each column's Storage name, while
 * application code goes through the properties. No state is shared with other code and no call
 * order is required.
 */
using System;
#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PType_AuxiliaryUnits_Ext")]
	public class PType_AuxiliaryUnits_Ext
	{
		/// <summary>
		/// Nullable VarChar(50). Nothing here checks the length, so the 50-character limit is left
		/// to the database.
		/// </summary>
		private string _PtypeID;
		
		private System.Nullable<int> _SaleUnitID1;
		
		private System.Nullable<decimal> _SaleUnitRate1;
		
		private System.Nullable<int> _SaleUnitID2;
		
		private System.Nullable<decimal> _SaleUnitRate2;
		
		private System.Nullable<int> _SaleUnitID3;
		
		private System.Nullable<decimal> _SaleUnitRate3;
		/// <summary>
		/// Sets no fields, so all seven values start null until they are assigned or loaded.
		/// </summary>
		public PType_AuxiliaryUnits_Ext()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeID", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleUnitID1", DbType="Int")]
		public System.Nullable<int> SaleUnitID1
		{
			get
			{
				return this._SaleUnitID1;
			}
			set
			{
				// Nullable comparison is lifted: null against null counts as equal and skips the
				// write, while null against 5 counts as different and assigns.
				if ((this._SaleUnitID1 != value))
				{
					this._SaleUnitID1 = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and up to 14 before it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleUnitRate1", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SaleUnitRate1
		{
			get
			{
				return this._SaleUnitRate1;
			}
			set
			{
				if ((this._SaleUnitRate1 != value))
				{
					this._SaleUnitRate1 = value;
				}
			}
		}
		
		/// <summary>
		/// Pairs 2 and 3 are stored independently of pair 1; nothing here requires a rate when its
		/// unit ID is set, or the reverse.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleUnitID2", DbType="Int")]
		public System.Nullable<int> SaleUnitID2
		{
			get
			{
				return this._SaleUnitID2;
			}
			set
			{
				if ((this._SaleUnitID2 != value))
				{
					this._SaleUnitID2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleUnitRate2", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SaleUnitRate2
		{
			get
			{
				return this._SaleUnitRate2;
			}
			set
			{
				if ((this._SaleUnitRate2 != value))
				{
					this._SaleUnitRate2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleUnitID3", DbType="Int")]
		public System.Nullable<int> SaleUnitID3
		{
			get
			{
				return this._SaleUnitID3;
			}
			set
			{
				if ((this._SaleUnitID3 != value))
				{
					this._SaleUnitID3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleUnitRate3", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SaleUnitRate3
		{
			get
			{
				return this._SaleUnitRate3;
			}
			set
			{
				if ((this._SaleUnitRate3 != value))
				{
					this._SaleUnitRate3 = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
