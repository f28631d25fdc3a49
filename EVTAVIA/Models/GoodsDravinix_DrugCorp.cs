/*
 * Maps one row of dbo.GoodsDravinix_DrugCorp for LINQ to SQL. All text columns are NVarChar, so
 * Unicode text is kept, and the DataContext moves values in and out through the private Storage
 * fields. Num and DBTimesTamp are both generated by SQL Server and copied back onto the object
 * after each save by AutoSync.Always.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;


namespace EVTAVIA.Models
{
	/// <summary>
	/// Mapped to dbo.GoodsDravinix_DrugCorp. Every column uses UpdateCheck.Never, so DBTimesTamp
	/// alone detects conflicting edits.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_DrugCorp")]
	public class GoodsDravinix_DrugCorp
	{
		
		/// <summary>
		/// Reads 0 on a new object until the insert returns the identity.
		/// </summary>
		private int _Num;
		
		private string _CorpID;
		
		private string _CorpName;
		
		private string _NamePy;
		
		private string _PartnerId;
		
		private string _BTypeID;
		
		private System.Nullable<int> _Deleted;
		private string _Say;
		private string _Comment;
		/// <summary>
		/// Declared after Comment, but LINQ to SQL binds it through the Storage name in the
		/// attribute, so field order has no effect on the mapping.
		/// </summary>
		private System.Data.Linq.Binary _DBTimesTamp;
		public GoodsDravinix_DrugCorp()
		{
		}
		/// <summary>
		/// Left out of the INSERT because it is database generated. AutoSync.Always then copies the
		/// new number into _Num.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CorpID", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// CorpName allows 200 characters, twice the 100 of CorpID and PartnerId. NamePy is limited
		/// to 60.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CorpName", DbType="NVarChar(200)", UpdateCheck=UpdateCheck.Never)]
		public string CorpName
		{
			get
			{
				return this._CorpName;
			}
			set
			{
				if ((this._CorpName != value))
				{
					this._CorpName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NamePy", DbType="NVarChar(60)", UpdateCheck=UpdateCheck.Never)]
		public string NamePy
		{
			get
			{
				return this._NamePy;
			}
			set
			{
				if ((this._NamePy != value))
				{
					this._NamePy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartnerId", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string PartnerId
		{
			get
			{
				return this._PartnerId;
			}
			set
			{
				if ((this._PartnerId != value))
				{
					this._PartnerId = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(100). GoodsDravinix_BTypeADD.BTypeID allows 160 characters, so longer ids copied
		/// from there will not fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeID", DbType="NVarChar(100)", UpdateCheck=UpdateCheck.Never)]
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
		/// Nullable integer. The lifted != in the setter treats null and 0 as different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> Deleted
		{
			get
			{
				return this._Deleted;
			}
			set
			{
				if ((this._Deleted != value))
				{
					this._Deleted = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Say", DbType="NVarChar(200)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(200)", UpdateCheck=UpdateCheck.Never)]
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
		/// SQL Server changes this value on every write to the row. After an update, LINQ to SQL
		/// reads the new value back, so the same object can be edited and saved again without a
		/// reload. An object loaded before another writer's save still holds the old value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DBTimesTamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary DBTimesTamp
		{
			get
			{
				return this._DBTimesTamp;
			}
			set
			{
				if ((this._DBTimesTamp != value))
				{
					this._DBTimesTamp = value;
				}
			}
		}
	}
}
