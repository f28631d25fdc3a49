/*
 * Defines a LINQ to SQL entity for one bill-name row. Each column is held in a private field and
 * exposed through a property whose setter assigns only when the new value differs. A DataContext
 * fills these objects from queries and writes them back on SubmitChanges. The database produces
 * the identity key and the row version, and LINQ to SQL reads both back after each insert or
 * update; the row version is the only concurrency guard.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;

	/// <summary>
	/// Maps one row of dbo.GoodsDravinix_BillName. The class raises no change notifications, so a
	/// DataContext tracks edits by comparing each entity with a copy of its original values, which
	/// costs memory per loaded row.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_BillName")]
	public class GoodsDravinix_BillName
	{
		
		private int _SysID;
		
		private string _BillType;
		
		private string _BillTypeID;
		
		private string _BillName;
		
		private string _BillFrom;
		
		private string _BillHead;
		
		private string _Type;
		
		private string _TypeName;
		
		private string _InOutType;
		
		private string _LocalStockInOut;
		
		/// <summary>
		/// Nullable columns use lifted comparison in their setters, so null and 0 count as
		/// different: setting 0 over null stores 0, and setting null over null leaves the field as
		/// it is.
		/// </summary>
		private System.Nullable<int> _BillACCount;
		
		private System.Nullable<int> _Deleted;
		
		private System.Nullable<int> _IsUsed;
		
		private string _Say;
		
		/// <summary>
		/// Holds the database row version. It stays null on a new object until the first insert
		/// fills it in.
		/// </summary>
		private System.Data.Linq.Binary _DBTimesTamp;

		private string _Comment;
		public GoodsDravinix_BillName()
		{
		}
		
		/// <summary>
		/// SysID is an identity column, so LINQ to SQL leaves it out of the INSERT. AutoSync.Always
		/// then copies the generated value back into _SysID, which means a value set before insert
		/// is replaced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int SysID
		{
			get
			{
				return this._SysID;
			}
			// The setter stays public because LINQ to SQL writes the generated key and queried
			// values through the property or its field. Changing SysID on a loaded row changes the
			// key used to locate it in UPDATE and DELETE statements.
			set
			{
				if ((this._SysID != value))
				{
					this._SysID = value;
				}
			}
		}
		
		/// <summary>
		/// The VarChar(120) columns store non-Unicode text up to 120 characters. Longer strings are
		/// not trimmed here and reach the database as they are.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="VarChar(120)", UpdateCheck=UpdateCheck.Never)]
		public string BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillTypeID", DbType="VarChar(120)", UpdateCheck=UpdateCheck.Never)]
		public string BillTypeID
		{
			get
			{
				return this._BillTypeID;
			}
			set
			{
				if ((this._BillTypeID != value))
				{
					this._BillTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillName", DbType="VarChar(120)", UpdateCheck=UpdateCheck.Never)]
		public string BillName
		{
			get
			{
				return this._BillName;
			}
			set
			{
				if ((this._BillName != value))
				{
					this._BillName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillFrom", DbType="VarChar(120)", UpdateCheck=UpdateCheck.Never)]
		public string BillFrom
		{
			get
			{
				return this._BillFrom;
			}
			set
			{
				if ((this._BillFrom != value))
				{
					this._BillFrom = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillHead", DbType="VarChar(120)", UpdateCheck=UpdateCheck.Never)]
		public string BillHead
		{
			get
			{
				return this._BillHead;
			}
			set
			{
				if ((this._BillHead != value))
				{
					this._BillHead = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="VarChar(120)", UpdateCheck=UpdateCheck.Never)]
		public string Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this._Type = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeName", DbType="VarChar(120)", UpdateCheck=UpdateCheck.Never)]
		public string TypeName
		{
			get
			{
				return this._TypeName;
			}
			set
			{
				if ((this._TypeName != value))
				{
					this._TypeName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InOutType", DbType="VarChar(120)", UpdateCheck=UpdateCheck.Never)]
		public string InOutType
		{
			get
			{
				return this._InOutType;
			}
			set
			{
				if ((this._InOutType != value))
				{
					this._InOutType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocalStockInOut", DbType="VarChar(120)", UpdateCheck=UpdateCheck.Never)]
		public string LocalStockInOut
		{
			get
			{
				return this._LocalStockInOut;
			}
			set
			{
				if ((this._LocalStockInOut != value))
				{
					this._LocalStockInOut = value;
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this column out of the WHERE clause of UPDATE and DELETE
		/// statements. All other columns are set the same way, so a conflict can only come from the
		/// row version.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillACCount", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> BillACCount
		{
			get
			{
				return this._BillACCount;
			}
			set
			{
				if ((this._BillACCount != value))
				{
					this._BillACCount = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUsed", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> IsUsed
		{
			get
			{
				return this._IsUsed;
			}
			set
			{
				if ((this._IsUsed != value))
				{
					this._IsUsed = value;
				}
			}
		}
		
		/// <summary>
		/// Say and Comment are NVarChar(200), so unlike the VarChar columns they keep Unicode text,
		/// up to 200 characters.
		/// </summary>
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

		/// <summary>
		/// With IsVersion set, each UPDATE or DELETE matches on the key plus this rowversion. If
		/// another writer has changed the row since it was loaded, no row matches and SubmitChanges
		/// reports a change conflict. AutoSync.Always then stores the new version, so the next save
		/// checks against it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DBTimesTamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary DBTimesTamp
		{
			get
			{
				return this._DBTimesTamp;
			}
			// Code should not normally assign this property, because a changed version makes the
			// next concurrency check compare against a value the row may not have.
			set
			{
				if ((this._DBTimesTamp != value))
				{
					this._DBTimesTamp = value;
				}
			}
		}
		/// <summary>
		/// Like the other text columns, Comment accepts NULL. A null string and an empty string are
		/// stored differently.
		/// </summary>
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
	}
}
