/*
 * Defines a read-only LINQ to SQL mapping for product classes. Every column, including the status
 * columns Deleted and Isstop, is VarChar text. Each property's Storage setting lets the
 * DataContext fill the private field directly when it builds an object from a row.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA
{
	/// <summary>
	/// Maps dbo.Belrator_PtypeClass for LINQ to SQL. No member is marked IsPrimaryKey, so a
	/// DataContext can read rows of this type but cannot track them for update or delete.
	/// </summary>
	[Table(Name="dbo.Belrator_PtypeClass")]
	public class Belrator_PtypeClass
	{
		
		private string _Nub;
		
		private string _Classname;
		
		private string _Classtype;
		
		private string _Comment;
		
		private string _Deleted;
		
		private string _Isstop;
		
		private string _xiwamaxtime;
		
		public Belrator_PtypeClass()
		{
		}
		
		/// <summary>
		/// The column is NOT NULL, and the mapping does not mark it database-generated. LINQ to SQL
		/// therefore sends whatever the caller set, and an insert with a null Nub fails at the
		/// database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nub", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Nub
		{
			get
			{
				return this._Nub;
			}
			set
			{
				if ((this._Nub != value))
				{
					this._Nub = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Classname", DbType="VarChar(50)")]
		public string Classname
		{
			get
			{
				return this._Classname;
			}
			set
			{
				if ((this._Classname != value))
				{
					this._Classname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Classtype", DbType="VarChar(50)")]
		public string Classtype
		{
			get
			{
				return this._Classtype;
			}
			set
			{
				if ((this._Classtype != value))
				{
					this._Classtype = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(500)")]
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
		/// Deleted is stored as text, so checking it means comparing strings. A null value and any
		/// unexpected spelling both fail an equality test against a fixed marker.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="VarChar(50)")]
		public string Deleted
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
		
		/// <summary>
		/// Only ten characters wide. SQL Server rejects a longer string on insert with a truncation
		/// error.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Isstop", DbType="VarChar(10)")]
		public string Isstop
		{
			get
			{
				return this._Isstop;
			}
			set
			{
				if ((this._Isstop != value))
				{
					this._Isstop = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(1000) here, while the same-named column in Belrator_PtypeImage is only 500 wide.
		/// </summary>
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
