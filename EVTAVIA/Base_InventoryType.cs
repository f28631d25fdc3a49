/*
 * Maps dbo.Base_InventoryType to a LINQ to SQL entity that a DataContext fills and reads through
 * the private fields named by Storage. Unlike the other tables here, it has required columns.
 * UserCode and FullName must be set before insert. The non-nullable bool and int columns are sent
 * as false and 0 if never assigned.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Base_InventoryType")]
	public class Base_InventoryType
	{
		
		private int _NID;
		
		private string _UserCode;
		
		private string _FullName;
		
		private string _Comment;
		
		private bool _Sysrow;
		
		private System.Nullable<int> _IxveRixMaxNumber;
		
		private int _SysRowId;
		
		public Base_InventoryType()
		{
		}
		
		/// <summary>
		/// The database generates NID on insert, and AutoSync.Always copies the new value back into
		/// the instance afterwards.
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
		/// CanBeNull=false tells LINQ to SQL the column cannot hold null, matching the NOT NULL in
		/// DbType. The database refuses a null here when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		/// Comment is the only optional text column in this table, up to 1000 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(1000)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this._Comment = value;
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool, so false is stored when the property is never set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sysrow", DbType="Bit NOT NULL")]
		public bool Sysrow
		{
			get
			{
				return this._Sysrow;
			}
			set
			{
				if ((this._Sysrow != value))
				{
					this._Sysrow = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// Int NOT NULL without IsDbGenerated, so LINQ to SQL includes this value in the insert. A
		/// new instance is therefore stored with 0 unless assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysRowId", DbType="Int NOT NULL")]
		public int SysRowId
		{
			get
			{
				return this._SysRowId;
			}
			set
			{
				if ((this._SysRowId != value))
				{
					this._SysRowId = value;
				}
			}
		}
	}
}
