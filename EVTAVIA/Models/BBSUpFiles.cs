/*
 * Maps rows of the dbo.BBSUpFiles table to objects for LINQ to SQL, one instance per stored file
 * with its bytes, name, comment, content type, length and date text. Each property reads and
 * writes a backing field. The Storage setting lets LINQ to SQL fill that field directly when it
 * loads a row.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BBSUpFiles")]
	public class BBSUpFiles
	{
		
		private string _BBSID;
		
		private int _ID;
		
		private string _FileName;
		
		private string _Comment;
		
		private System.Data.Linq.Binary _BinaryContent;
		
		private string _ContentType;
		
		private System.Nullable<int> _ContentLength;
		
		private string _szDate;
		
		public BBSUpFiles()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BBSID", DbType="VarChar(25)")]
		public string BBSID
		{
			get
			{
				return this._BBSID;
			}
			set
			{
				if ((this._BBSID != value))
				{
					this._BBSID = value;
				}
			}
		}
		
		/// <summary>
		/// The database assigns this identity value on insert, so a value set here is not written.
		/// AutoSync.Always reads the column back after each insert or update and replaces the
		/// field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileName", DbType="VarChar(256)")]
		public string FileName
		{
			get
			{
				return this._FileName;
			}
			set
			{
				if ((this._FileName != value))
				{
					this._FileName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(256)")]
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
		/// UpdateCheck.Never keeps these bytes out of the optimistic concurrency check when an
		/// update is submitted, so large image content is not compared against the stored row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BinaryContent", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary BinaryContent
		{
			get
			{
				return this._BinaryContent;
			}
			set
			{
				// Binary defines != by content, so assigning an equal byte sequence keeps the
				// existing instance.
				if ((this._BinaryContent != value))
				{
					this._BinaryContent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContentType", DbType="VarChar(100)")]
		public string ContentType
		{
			get
			{
				return this._ContentType;
			}
			set
			{
				if ((this._ContentType != value))
				{
					this._ContentType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContentLength", DbType="Int")]
		public System.Nullable<int> ContentLength
		{
			get
			{
				return this._ContentLength;
			}
			set
			{
				// The lifted Nullable<int> comparison treats null against 5 as different and null
				// against null as equal.
				if ((this._ContentLength != value))
				{
					this._ContentLength = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_szDate", DbType="VarChar(20)")]
		public string szDate
		{
			get
			{
				return this._szDate;
			}
			set
			{
				if ((this._szDate != value))
				{
					this._szDate = value;
				}
			}
		}
	}
}
