/*
 * Maps rows of dbo.LeaveReason for LINQ to SQL: an integer Id, a required Fullname of up to 200
 * characters and a required Comment of up to 500, each read straight into the private field its
 * Storage names.
 */
using System.Web;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
namespace EVTAVIA
{
	[Table(Name = "dbo.LeaveReason")]
	public class LeaveReason
	{
		 				#region 私有字段


		private int _Id;
		
		private string _Fullname;
		
		private string _Comment;
		
		#endregion
	
		public LeaveReason()
		{
		}
		
		#region 属性模型
		
		[Column(Storage = "_Id", DbType = "Int NOT NULL")]
		public int Id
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
		
		/// <summary>
		/// CanBeNull = false tells queries this value is never null, yet a new object still starts
		/// it as null until it is set.
		/// </summary>
		[Column(Storage = "_Fullname", DbType = "VarChar(200) NOT NULL", CanBeNull = false)]
		public string Fullname
		{
			get
			{
				return this._Fullname;
			}
			set
			{
				if ((this._Fullname != value))
				{
					this._Fullname = value;
				}
			}
		}
		
		[Column(Storage = "_Comment", DbType = "VarChar(500) NOT NULL", CanBeNull = false)]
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
		#endregion
	}
}
