/*
 * Maps rows of the dbo.VoucherSchemeDetail table onto plain objects for LINQ to SQL, which moves
 * each column's value through the private field named in its Storage setting. The properties raise
 * no change events, so a DataContext tracking these objects finds edits by comparing them with its
 * copy of the original values.
 */
#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VoucherSchemeDetail")]
	public class VoucherSchemeDetail
	{
		
		private int _nId;
		
		private int _SchemeId;
		
		private string _OrderFiled;
		
		private string _OrderBy;
		
		private int _OrderID;
		
		public VoucherSchemeDetail()
		{
		}
		
		/// <summary>
		/// The database assigns this identity value, and AutoSync.Always makes LINQ to SQL read it
		/// back into _nId after every insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nId", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int nId
		{
			get
			{
				return this._nId;
			}
			set
			{
				if ((this._nId != value))
				{
					this._nId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SchemeId", DbType="Int NOT NULL")]
		public int SchemeId
		{
			get
			{
				return this._SchemeId;
			}
			set
			{
				if ((this._SchemeId != value))
				{
					this._SchemeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderFiled", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string OrderFiled
		{
			get
			{
				return this._OrderFiled;
			}
			set
			{
				if ((this._OrderFiled != value))
				{
					this._OrderFiled = value;
				}
			}
		}
		
		/// <summary>
		/// The column holds at most five characters and is NOT NULL with CanBeNull=false, so the
		/// database rejects a null here when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderBy", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
		public string OrderBy
		{
			get
			{
				return this._OrderBy;
			}
			set
			{
				if ((this._OrderBy != value))
				{
					this._OrderBy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderID", DbType="Int NOT NULL")]
		public int OrderID
		{
			get
			{
				return this._OrderID;
			}
			set
			{
				if ((this._OrderID != value))
				{
					this._OrderID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
