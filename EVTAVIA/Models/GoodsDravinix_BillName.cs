/*
 * Maps one row of dbo.GoodsDravinix_BillName for LINQ to SQL. Each column attribute names a
 * private field in Storage, so the DataContext reads and writes those fields without running the
 * property setters. Two values come from the database rather than from code: the SysID identity
 * and the DBTimesTamp rowversion. Both are refreshed on the object after each save through
 * AutoSync.Always. The remaining columns are nullable text and integer values that the class never
 * checks, so their limits come only from the declared column types.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Mapped to dbo.GoodsDravinix_BillName. Every column has UpdateCheck.Never, so LINQ to SQL does
	/// its optimistic concurrency check only through the DBTimesTamp rowversion column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_BillName")]
	public class GoodsDravinix_BillName
	{
		
		/// <summary>
		/// Stays 0 on a new object until an insert returns the generated identity.
		/// </summary>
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
		
		private System.Nullable<int> _BillACCount;
		
		private System.Nullable<int> _Deleted;
		
		private System.Nullable<int> _IsUsed;
		
		private string _Say;
		
		private System.Data.Linq.Binary _DBTimesTamp;
		
		private string _Comment;
		public GoodsDravinix_BillName()
		{
		}
		/// <summary>
		/// IsDbGenerated keeps SysID out of the INSERT column list, so a value set in code is not
		/// written. After the insert, AutoSync copies the generated number into _SysID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int SysID
		{
			get
			{
				return this._SysID;
			}
			set
			{
				if ((this._SysID != value))
				{
					this._SysID = value;
				}
			}
		}
		
		/// <summary>
		/// The nine VarChar(120) columns from BillType to LocalStockInOut store non-Unicode text of
		/// up to 120 characters. Say and Comment below are NVarChar(200) and keep any Unicode
		/// character.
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
		/// Nullable integer: a database NULL reads as null. The setter's lifted != treats null and
		/// 0 as different, so changing null to 0 does assign.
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
		/// SQL Server sets the rowversion on every insert and update of the row. LINQ to SQL puts
		/// the loaded value in the WHERE clause of UPDATE and DELETE and, through AutoSync.Always,
		/// reads the new value back after the statement. The object can therefore be updated again
		/// without reloading.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DBTimesTamp", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary DBTimesTamp
		{
			get
			{
				// Holds the opaque 8-byte rowversion value. Code should pass it back as loaded
				// rather than build one.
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
		
		/// <summary>
		/// Comment is NVarChar(200) here. The Comment columns of the other mapped tables use 150 or
		/// 200 characters and VarChar or NVarChar, so copying between them can lose characters or
		/// length.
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
