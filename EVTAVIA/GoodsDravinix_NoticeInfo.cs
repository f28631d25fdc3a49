/*
 * Holds one notice row as plain fields that LINQ to SQL fills from query results and reads back
 * when changes are submitted. Each property is paired with the private field named in its Storage
 * attribute. LINQ to SQL loads rows by writing those fields directly, so the setters run only when
 * application code assigns a value. The setters raise no change events, so a DataContext finds
 * edits by comparing each tracked object against the original values it recorded when the object
 * was loaded.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;

	
	/// <summary>
	/// Maps one row of dbo.GoodsDravinix_NoticeInfo. Only the identity key and the rowversion are
	/// filled in by the database; every other column is written as the caller set it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_NoticeInfo")]
	public class GoodsDravinix_NoticeInfo
	{
		
		private int _Num;
		
		private string _NoticeType;
		
		/// <summary>
		/// CreateDate and ReleaseDate are text columns. A query that sorts or compares them
		/// compares characters rather than dates, and nothing in this class checks their format.
		/// </summary>
		private string _CreateDate;
		
		private string _ReleaseDate;
		
		private string _Title;
		
		private string _Content;
		
		private string _Say;
		
		private string _Comment;
		
		private System.Nullable<int> _State;
		
		private System.Data.Linq.Binary _DBTimesTamp;

        private System.Nullable<int> _Deleted;

        public GoodsDravinix_NoticeInfo()
		{
		}
		
		/// <summary>
		/// IsDbGenerated leaves Num out of the INSERT, and AutoSync.Always copies the identity
		/// value back afterwards, so a new object reads 0 here until SubmitChanges has inserted it.
		/// No column in this class is mapped with IsPrimaryKey.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoticeType", DbType="NVarChar(200)", UpdateCheck=UpdateCheck.Never)]
		public string NoticeType
		{
			get
			{
				return this._NoticeType;
			}
			set
			{
                // The value is stored only when it differs. For strings, != compares contents, so
                // assigning an equal string keeps the current reference.
                if ((this._NoticeType != value))
                {
                    this._NoticeType = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="NVarChar(200)", UpdateCheck=UpdateCheck.Never)]
		public string CreateDate
		{
			get
			{
				return this._CreateDate;
			}
			set
			{
                if ((this._CreateDate != value))
                {
                    this._CreateDate = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReleaseDate", DbType="NVarChar(200)", UpdateCheck=UpdateCheck.Never)]
		public string ReleaseDate
		{
			get
			{
				return this._ReleaseDate;
			}
			set
			{
                if ((this._ReleaseDate != value))
                {
                    this._ReleaseDate = value;
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Title", DbType="NVarChar(200)", UpdateCheck=UpdateCheck.Never)]
		public string Title
		{
			get
			{
				return this._Title;
			}
			set
			{
                if ((this._Title != value))
                {
                    this._Title = value;
                }
			}
		}
		
		/// <summary>
		/// Content allows up to 800 characters and the other text columns here allow 200; no
		/// property checks the length before a submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Content", DbType="NVarChar(800)", UpdateCheck=UpdateCheck.Never)]
		public string Content
		{
			get
			{
				return this._Content;
			}
			set
			{
                if ((this._Content != value))
                {
                    this._Content = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> State
		{
			get
			{
				return this._State;
			}
			set
			{
                // The nullable comparison is lifted: null != 0 is true, so switching State between
                // null and 0 is stored, while assigning null over null does nothing.
                if ((this._State != value))
                {
                    this._State = value;
                }
			}
		}
		
		/// <summary>
		/// The server writes a new rowversion on every insert and update, and AutoSync.Always reads
		/// it back so the object holds the current value. IsVersion marks it as the concurrency
		/// token, and UpdateCheck.Never on every other column leaves it the only value compared for
		/// conflicts.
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
                // Binary's != compares byte contents, so an equal copy of the same rowversion
                // leaves the field unchanged.
                if ((this._DBTimesTamp != value))
                {
                    this._DBTimesTamp = value;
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
	}
}
#pragma warning restore 1591
