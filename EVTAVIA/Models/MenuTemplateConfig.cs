/*
 * Maps rows of dbo.MenuTemplateConfig to objects for LINQ to SQL. NId is supplied by the database,
 * and the remaining properties are plain fields whose setters assign only on a changed value.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MenuTemplateConfig")]
	public class MenuTemplateConfig
	{
		private int _NId;
		private int _MenuID;
		private string _Caption;
		private string _Name;
		private System.Nullable<int> _IsChecked;
		public MenuTemplateConfig()
		{
		}

		/// <summary>
		/// NId is an identity column. It is left out of the INSERT and read back into _NId after
		/// each insert and update, so a value set by a caller does not survive a submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NId", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int NId
		{
			get
			{
				return this._NId;
			}
			set
			{
				if ((this._NId != value))
				{
					this._NId = value;
				}
			}
		}

		/// <summary>
		/// MenuID is a non-nullable int, so a new object sends 0 on insert unless it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MenuID", DbType="Int NOT NULL")]
		public int MenuID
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
		/// Caption and Name are both required, with a 50-character limit. A null accepted by either
		/// setter only fails when the row is written to the NOT NULL column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Caption", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Caption
		{
			get
			{
				return this._Caption;
			}
			set
			{
				if ((this._Caption != value))
				{
					this._Caption = value;
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsChecked", DbType="Int")]
		public System.Nullable<int> IsChecked
		{
			get
			{
				return this._IsChecked;
			}
			set
			{
				if ((this._IsChecked != value))
				{
					this._IsChecked = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
