using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Mapped to dbo.GoodsDravinix_BTypeRight. No member is marked IsPrimaryKey, and LINQ to SQL
	/// refuses to update or delete entities of a table without a primary key, so through this
	/// mapping rows can only be read and inserted.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_BTypeRight")]
	public class GoodsDravinix_BTypeRight
	{
		
		private string _UserID;
		
		private string _RightID;
		
		/// <summary>
		/// Nullable state value. NULL is distinct from every number in comparisons.
		/// </summary>
		private System.Nullable<int> _RState;
		public GoodsDravinix_BTypeRight()
		{
		}
		/// <summary>
		/// Nothing here prevents duplicate (UserID, RightID) pairs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="NVarChar(150)")]
		public string UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					this._UserID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RightID", DbType="NVarChar(150)")]
		public string RightID
		{
			get
			{
				return this._RightID;
			}
			set
			{
				if ((this._RightID != value))
				{
					this._RightID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RState", DbType="Int")]
		public System.Nullable<int> RState
		{
			get
			{
				return this._RState;
			}
			set
			{
				if ((this._RState != value))
				{
					this._RState = value;
				}
			}
		}
	}
}
