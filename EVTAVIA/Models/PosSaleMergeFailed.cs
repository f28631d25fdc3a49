/*
 * Maps rows of dbo.PosSaleMergeFailed to objects through LINQ to SQL attributes. Each property
 * keeps its value in the private field named by its Storage setting, and Reason and Comment are
 * nullable text.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PosSaleMergeFailed")]
	public class PosSaleMergeFailed
	{
		
		private int _Id;
		
		private int _PosBillNumberId;
		
		private string _Reason;
		
		private string _Comment;
		
		public PosSaleMergeFailed()
		{
		}
		
		/// <summary>
		/// The database assigns Id on insert, and AutoSync.Always copies the generated value back
		/// into _Id after each submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosBillNumberId", DbType="Int NOT NULL")]
		public int PosBillNumberId
		{
			get
			{
				return this._PosBillNumberId;
			}
			set
			{
				if ((this._PosBillNumberId != value))
				{
					this._PosBillNumberId = value;
				}
			}
		}
		
		/// <summary>
		/// Strings longer than 500 characters exceed the VarChar(500) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reason", DbType="VarChar(500)")]
		public string Reason
		{
			get
			{
				return this._Reason;
			}
			set
			{
				if ((this._Reason != value))
				{
					this._Reason = value;
				}
			}
		}
		
		/// <summary>
		/// Comment holds at most 255 characters, half of the limit on Reason.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(255)")]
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
