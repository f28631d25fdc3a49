/*
 * Defines a LINQ to SQL mapping for product groups, each row holding a code, a name and an integer
 * Deleted marker. On insert the DataContext leaves out the identity Num and then reads the new
 * value back into _Num, because AutoSync is Always.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA
{
	/// <summary>
	/// Maps dbo.Belrator_PtypeGroup. Num is database-generated but is not marked IsPrimaryKey, so
	/// change tracking for update and delete is unavailable.
	/// </summary>
	[Table(Name="dbo.Belrator_PtypeGroup")]
	public class Belrator_PtypeGroup
	{
		
		private int _Num;
		
		private string _Id;
		
		private string _PtypeCode;
		
		private string _PtypeName;
		
		private System.Nullable<int> _Deleted;
		
		private string _Comment;
		
		private string _xiwamaxtime;
		
		public Belrator_PtypeGroup()
		{
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="VarChar(100)")]
		public string Id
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeCode", DbType="VarChar(100)")]
		public string PtypeCode
		{
			get
			{
				return this._PtypeCode;
			}
			set
			{
				if ((this._PtypeCode != value))
				{
					this._PtypeCode = value;
				}
			}
		}
		
		/// <summary>
		/// PtypeName allows 120 characters, wider than the 100 allowed for PtypeCode.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeName", DbType="VarChar(120)")]
		public string PtypeName
		{
			get
			{
				return this._PtypeName;
			}
			set
			{
				if ((this._PtypeName != value))
				{
					this._PtypeName = value;
				}
			}
		}
		
		/// <summary>
		/// Deleted is a nullable Int. A query filtering on Deleted == 0 therefore leaves out rows
		/// where the column is NULL, because under SQL comparison rules NULL matches neither 0 nor
		/// 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Int")]
		public System.Nullable<int> Deleted
		{
			get
			{
				return this._Deleted;
			}
			set
			{
				// The comparison is lifted over Nullable<int>. Two nulls count as equal, so the
				// assignment is skipped, while null against 0 counts as different.
				if ((this._Deleted != value))
				{
					this._Deleted = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(150)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xiwamaxtime", DbType="VarChar(1000)")]
		public string xiwamaxtime
		{
			get
			{
				return this._xiwamaxtime;
			}
			set
			{
				if ((this._xiwamaxtime != value))
				{
					this._xiwamaxtime = value;
				}
			}
		}
	}
}
