/*
 * Maps rows of dbo.MenuConfig to objects for LINQ to SQL. Every column is nullable, so a freshly
 * constructed object holds null in all four properties until loaded or assigned.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MenuConfig")]
	public class MenuConfig
	{
		private System.Nullable<int> _MoDeid;
		private string _ModeName;
		private string _MenuID;
		private System.Nullable<int> _IsVisible;
		public MenuConfig()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MoDeid", DbType="Int")]
		public System.Nullable<int> MoDeid
		{
			get
			{
				return this._MoDeid;
			}
			set
			{
				if ((this._MoDeid != value))
				{
					this._MoDeid = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModeName", DbType="VarChar(200)")]
		public string ModeName
		{
			get
			{
				return this._ModeName;
			}
			set
			{
				if ((this._ModeName != value))
				{
					this._ModeName = value;
				}
			}
		}

		/// <summary>
		/// Here MenuID is VarChar(20) text and compared as a string. In MenuTemplateConfig the
		/// column with the same name is an int, so values are not interchangeable without
		/// conversion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuID", DbType="VarChar(20)")]
		public string MenuID
		{
			get
			{
				return this._MenuID;
			}
			set
			{
				if ((this._MenuID != value))
				{
					this._MenuID = value;
				}
			}
		}

		/// <summary>
		/// Null and 0 are distinct. The lifted != lets a change from null to 0 pass the guard and
		/// be written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsVisible", DbType="Int")]
		public System.Nullable<int> IsVisible
		{
			get
			{
				return this._IsVisible;
			}
			set
			{
				if ((this._IsVisible != value))
				{
					this._IsVisible = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
