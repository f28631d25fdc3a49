/*
 * Carries one row of dbo.GoodsDravinix_DrugCorpLink between a LINQ to SQL DataContext and calling
 * code. Each ColumnAttribute names a private field as Storage, which the DataContext fills
 * directly when loading, while callers use the properties. No column is marked IsPrimaryKey, so
 * the mapping gives these rows no identity.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Maps dbo.GoodsDravinix_DrugCorpLink. It has no version column, and every column keeps the
	/// default update check, so LINQ to SQL compares each loaded value in the WHERE clause of an
	/// update or delete. A row changed elsewhere then fails with a ChangeConflictException.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_DrugCorpLink")]
	public class GoodsDravinix_DrugCorpLink
	{
		
		private int _Num;
		
		private string _BTypeID;
		
		private string _CorpID;
		
		private System.Nullable<int> _Deleted;
		
		private string _Say;
		
		private string _Comment;
		
		public GoodsDravinix_DrugCorpLink()
		{
		}

		/// <summary>
		/// The database generates Num, so a value set before insert is not sent; AutoSync.Always
		/// copies the stored value back into _Num after inserts and updates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Num
		{
			get
			{
				return this._Num;
			}
			set
			{
				if ((this._Num != value))
				{
					this._Num = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeID", DbType="NVarChar(100)")]
		public string BTypeID
		{
			get
			{
				return this._BTypeID;
			}
			set
			{
				if ((this._BTypeID != value))
				{
					this._BTypeID = value;
				}
			}
		}
		
		/// <summary>
		/// The setter does no length check, so a CorpID over 100 characters is refused by the
		/// column, not here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CorpID", DbType="NVarChar(100)")]
		public string CorpID
		{
			get
			{
				return this._CorpID;
			}
			set
			{
				if ((this._CorpID != value))
				{
					this._CorpID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Int")]
		public System.Nullable<int> Deleted
		{
			get
			{
				return this._Deleted;
			}
			set
			{
				// The lifted != treats null and 0 as different, so changing Deleted from null to 0
				// stores the value, while null to null does not.
				if ((this._Deleted != value))
				{
					this._Deleted = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Say", DbType="NVarChar(200)")]
		public string Say
		{
			get
			{
				return this._Say;
			}
			set
			{
				if ((this._Say != value))
				{
					this._Say = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(200)")]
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
	}
}
