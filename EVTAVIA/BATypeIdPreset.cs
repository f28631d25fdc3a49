/*
 * Maps the dbo.BATypeIdPreset table to a LINQ to SQL entity. A DataContext creates each instance
 * with the empty constructor. It then reads and writes column values straight through the private
 * fields named by Storage rather than through the setters. The setters only skip assigning a value
 * equal to the current one.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BATypeIdPreset")]
	public class BATypeIdPreset
	{
		
		private int _Id;
		
		private string _BTypeName;
		
		private string _UserCode;
		
		private string _FullName;
		
		private System.Nullable<int> _SubId;
		
		public BATypeIdPreset()
		{
		}
		
		/// <summary>
		/// The database assigns Id on insert. AutoSync.Always makes LINQ to SQL read the column
		/// back after each insert or update, replacing whatever the caller set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(100) is non-Unicode, and SQL Server rejects a longer string when the row is
		/// written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeName", DbType="VarChar(100)")]
		public string BTypeName
		{
			get
			{
				return this._BTypeName;
			}
			set
			{
				if ((this._BTypeName != value))
				{
					this._BTypeName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="VarChar(200)")]
		public string UserCode
		{
			get
			{
				return this._UserCode;
			}
			set
			{
				if ((this._UserCode != value))
				{
					this._UserCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(200)")]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this._FullName = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable so a database NULL arrives as null. The lifted != treats null and null as
		/// equal, so reassigning null leaves the field untouched.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubId", DbType="Int")]
		public System.Nullable<int> SubId
		{
			get
			{
				return this._SubId;
			}
			set
			{
				if ((this._SubId != value))
				{
					this._SubId = value;
				}
			}
		}
	}
}
