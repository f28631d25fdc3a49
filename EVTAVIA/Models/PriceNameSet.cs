/*
 * Maps rows of the dbo.PriceNameSet table to plain objects for LINQ to SQL, with each property
 * bound to a column through its private backing field. No column is marked as primary key, so a
 * DataContext can read rows of this type but cannot track them for insert, update or delete.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PriceNameSet")]
	public class PriceNameSet
	{
		
		/// <summary>
		/// Nullable, matching an Int column with no NOT NULL in its DbType, so a row with no value
		/// reads back as null.
		/// </summary>
		private System.Nullable<int> _Id;
		
		private string _FiledName;
		
		private string _DefaultName;
		
		private string _SetName;
		
		private System.Nullable<int> _LimitValue;
		
		public PriceNameSet()
		{
		}
		
		/// <summary>
		/// Storage makes LINQ to SQL write the loaded column value straight into _Id, bypassing
		/// this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int")]
		public System.Nullable<int> Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// Lifted comparison: null against null counts as equal, so assigning null to a
				// null field does nothing.
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FiledName", DbType="VarChar(100)")]
		public string FiledName
		{
			get
			{
				return this._FiledName;
			}
			set
			{
				if ((this._FiledName != value))
				{
					this._FiledName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultName", DbType="VarChar(100)")]
		public string DefaultName
		{
			get
			{
				return this._DefaultName;
			}
			set
			{
				if ((this._DefaultName != value))
				{
					this._DefaultName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SetName", DbType="VarChar(200)")]
		public string SetName
		{
			get
			{
				return this._SetName;
			}
			set
			{
				if ((this._SetName != value))
				{
					this._SetName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitValue", DbType="Int")]
		public System.Nullable<int> LimitValue
		{
			get
			{
				return this._LimitValue;
			}
			set
			{
				if ((this._LimitValue != value))
				{
					this._LimitValue = value;
				}
			}
		}
	}
}
