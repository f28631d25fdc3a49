using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA
{
	/// <summary>
	/// Maps dbo.Belrator_PtypeClass_Related, a row linking Ptypeid_ to PtypeclassId. There is no
	/// key or association attribute, so LINQ to SQL neither enforces nor navigates the link.
	/// </summary>
	[Table(Name="dbo.Belrator_PtypeClass_Related")]
	public class Belrator_PtypeClass_Related
	{
		
		private string _Nub;
		
		private string _Ptypeid_;
		
		private string _PtypeclassId;
		
		private string _Comment;
		
		private string _xiwamaxtime;
		
		private string _Deleted;
		
		public Belrator_PtypeClass_Related()
		{
		}
		
		/// <summary>
		/// Required text column. Nothing here makes it unique, so duplicate values are not caught
		/// by the mapping.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ptypeid_", DbType="VarChar(50)")]
		public string Ptypeid_
		{
			get
			{
				return this._Ptypeid_;
			}
			set
			{
				if ((this._Ptypeid_ != value))
				{
					this._Ptypeid_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeclassId", DbType="VarChar(50)")]
		public string PtypeclassId
		{
			get
			{
				return this._PtypeclassId;
			}
			set
			{
				if ((this._PtypeclassId != value))
				{
					this._PtypeclassId = value;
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
		/// This column is 500 characters wide, while the same-named column in Belrator_PtypeClass
		/// is 1000. Values copied between the two may not fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xiwamaxtime", DbType="VarChar(500)")]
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
		
		/// <summary>
		/// Deleted is text here. In Belrator_PtypeGroup it is a nullable Int, so the two need
		/// different comparisons.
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
	}
}
