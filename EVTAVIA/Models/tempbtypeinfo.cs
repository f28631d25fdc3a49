/*
 * Maps rows of dbo.tempbtypeinfo, each carrying typeId and ParId strings, a small-integer leveal,
 * integer sonnum and soncount, a userid string of up to 500 characters, and a BTypeLx string.
 * Every column is nullable and none is marked IsPrimaryKey, so LINQ to SQL can read these rows but
 * will not insert, update or delete them. The setters compare before assigning, so setting an
 * equal value leaves the object unchanged, and in neither case is anything notified.
 */
using System; 
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tempbtypeinfo")]
	public class tempbtypeinfo
	{
		
		private string _typeId;
		
		private string _ParId;
		
		private System.Nullable<short> _leveal;
		
		private System.Nullable<int> _sonnum;
		
		private System.Nullable<int> _soncount;
		
		private string _userid;
		
		private string _BTypeLx;

		public tempbtypeinfo()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeId", DbType="VarChar(50)")]
		public string typeId
		{
			get
			{
				return this._typeId;
			}
			set
			{
				if ((this._typeId != value))
				{
					this._typeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParId", DbType="VarChar(50)")]
		public string ParId
		{
			get
			{
				return this._ParId;
			}
			set
			{
				if ((this._ParId != value))
				{
					this._ParId = value;
				}
			}
		}
		
		/// <summary>
		/// SmallInt maps to short, so values must lie between -32768 and 32767. A larger int needs
		/// an explicit cast before it can be assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leveal", DbType="SmallInt")]
		public System.Nullable<short> leveal
		{
			get
			{
				return this._leveal;
			}
			set
			{
				if ((this._leveal != value))
				{
					this._leveal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sonnum", DbType="Int")]
		public System.Nullable<int> sonnum
		{
			get
			{
				return this._sonnum;
			}
			set
			{
				if ((this._sonnum != value))
				{
					this._sonnum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_soncount", DbType="Int")]
		public System.Nullable<int> soncount
		{
			get
			{
				return this._soncount;
			}
			set
			{
				if ((this._soncount != value))
				{
					this._soncount = value;
				}
			}
		}
		
		/// <summary>
		/// userid is far wider than the other string columns here: VarChar(500) against 50.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userid", DbType="VarChar(500)")]
		public string userid
		{
			get
			{
				return this._userid;
			}
			set
			{
				if ((this._userid != value))
				{
					this._userid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeLx", DbType="VarChar(50)")]
		public string BTypeLx
		{
			get
			{
				return this._BTypeLx;
			}
			set
			{
				if ((this._BTypeLx != value))
				{
					this._BTypeLx = value;
				}
			}
		}
	}
}
