/*
 * Maps rows of dbo.Custom_Column through LINQ to SQL: a database-generated integer id plus a
 * nullable name, type code and comment, each bounded by its SQL column size.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[Table(Name="dbo.Custom_Column")]
	public class Custom_Column
	{
		
		private int _id;
		
		private string _ColumnName;
		
		private System.Nullable<int> _ColumnType;
		
		private string _Comment;
		
		public Custom_Column()
		{
		}
		
		/// <summary>
		/// IsDbGenerated means LINQ to SQL leaves this value to the database, and AutoSync.Always
		/// makes it copy the generated number back into _id.
		/// </summary>
		[Column(Storage="_id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this._id = value;
				}
			}
		}
		
		/// <summary>
		/// ColumnName holds at most 100 characters and Comment at most 200; only the database
		/// checks these limits.
		/// </summary>
		[Column(Storage="_ColumnName", DbType="VarChar(100)")]
		public string ColumnName
		{
			get
			{
				return this._ColumnName;
			}
			set
			{
				if ((this._ColumnName != value))
				{
					this._ColumnName = value;
				}
			}
		}
		
		[Column(Storage="_ColumnType", DbType="Int")]
		public System.Nullable<int> ColumnType
		{
			get
			{
				return this._ColumnType;
			}
			set
			{
				if ((this._ColumnType != value))
				{
					this._ColumnType = value;
				}
			}
		}
		
		[Column(Storage="_Comment", DbType="VarChar(200)")]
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
