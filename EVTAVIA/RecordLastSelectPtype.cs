/*
 * Maps each row of dbo.RecordLastSelectPtype to an object with five string columns and one
 * nullable integer for LINQ to SQL. Each property reads and writes a private backing field. The
 * ColumnAttribute Storage name lets the mapping fill that field directly when rows are read, so
 * the setters run only when application code assigns a value.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	/// <summary>
	/// No column carries IsPrimaryKey, so LINQ to SQL can query this table but cannot insert,
	/// update or delete its rows through a DataContext.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RecordLastSelectPtype")]
	public class RecordLastSelectPtype
	{
		private string _TypeId;
		
		private string _ParId;
		
		private string _UserCode;
		
		private string _FullName;
		
		private string _OperatorID;
		
		/// <summary>
		/// Nullable so that a database NULL reads back as null rather than 0. The lifted != in the
		/// setter treats two nulls as equal, so assigning null over null changes nothing.
		/// </summary>
		private System.Nullable<int> _SelectedIndex;

		public RecordLastSelectPtype()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeId", DbType="VarChar(50)")]
		public string TypeId
		{
			get
			{
				return this._TypeId;
			}
			set
			{
				if ((this._TypeId != value))
				{
					this._TypeId = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="VarChar(200)")]
		public string UserCode
		{
			get
			{
				return this._UserCode;
			}
			set
			{
				if ((this._UserCode != value))
				{
					this._UserCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(200)")]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this._FullName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperatorID", DbType="VarChar(200)")]
		public string OperatorID
		{
			get
			{
				return this._OperatorID;
			}
			set
			{
				if ((this._OperatorID != value))
				{
					this._OperatorID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SelectedIndex", DbType="Int")]
		public System.Nullable<int> SelectedIndex
		{
			get
			{
				return this._SelectedIndex;
			}
			set
			{
				if ((this._SelectedIndex != value))
				{
					this._SelectedIndex = value;
				}
			}
		}
	}
}
