/*
 * Maps rows of dbo.PType_InventoryType for LINQ to SQL: a database-generated numeric ID, two
 * required text keys of up to 50 characters, and one optional text value.
 */
using System;
#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PType_InventoryType")]
	public class PType_InventoryType
	{
		private decimal _ID;
		
		private string _Ptypeid;
		
		private string _Stypeid;
		
		private string _InventoryTypeid;
		public PType_InventoryType()
		{
		}
		
		/// <summary>
		/// The database assigns ID as an IDENTITY. IsDbGenerated keeps LINQ to SQL from sending it
		/// on insert, and AutoSync.Always reads it back after inserts and updates, so any value set
		/// here is overwritten.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Decimal(18,0) NOT NULL IDENTITY", IsDbGenerated=true)]
		public decimal ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ptypeid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stypeid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Unlike the two columns above, this one allows null and has no CanBeNull=false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryTypeid", DbType="VarChar(50)")]
		public string InventoryTypeid
		{
			get
			{
				return this._InventoryTypeid;
			}
			set
			{
				if ((this._InventoryTypeid != value))
				{
					this._InventoryTypeid = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
