/*
 * Maps rows of dbo.AType_Total to objects for LINQ to SQL. Each column attribute names a private
 * field as Storage, so the data context fills the fields directly when it reads rows, and the
 * properties serve only code that reads or sets values afterwards. The class raises no change
 * events and no column is marked as primary key, so LINQ to SQL can query these rows but cannot
 * submit inserts, updates or deletes for them.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AType_Total")]
	public class AType_Total
	{
		
		private string _ATypeID;
		
		private string _STypeID;
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it, so 12.5 is stored as
		/// 12.5000000000. Total, Ntotal00 and Ntotal use the same scale.
		/// </summary>
		private System.Nullable<decimal> _Total00;
		
		private System.Nullable<decimal> _Total;
		
		private System.Nullable<int> _CID;
		
		private System.Nullable<decimal> _Ntotal00;
		
		private System.Nullable<decimal> _Ntotal;
		
		public AType_Total()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string ATypeID
		{
			get
			{
				return this._ATypeID;
			}
			set
			{
				// With no change notification, this check only skips assigning an equal value.
				// Strings compare by content, so an equal but separate string is not stored again.
				if ((this._ATypeID != value))
				{
					this._ATypeID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Total00
		{
			get
			{
				return this._Total00;
			}
			set
			{
				if ((this._Total00 != value))
				{
					this._Total00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Total
		{
			get
			{
				return this._Total;
			}
			set
			{
				if ((this._Total != value))
				{
					this._Total = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int")]
		public System.Nullable<int> CID
		{
			get
			{
				return this._CID;
			}
			set
			{
				if ((this._CID != value))
				{
					this._CID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ntotal00", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Ntotal00
		{
			get
			{
				return this._Ntotal00;
			}
			set
			{
				if ((this._Ntotal00 != value))
				{
					this._Ntotal00 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ntotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Ntotal
		{
			get
			{
				return this._Ntotal;
			}
			set
			{
				if ((this._Ntotal != value))
				{
					this._Ntotal = value;
				}
			}
		}
	}
}
