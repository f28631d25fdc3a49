/*
 * Maps six SQL Server tables in the dbo schema to plain classes for LINQ to SQL, so rows can be
 * read through a DataContext as typed objects. Each class holds one private field for each mapped
 * column, and the ColumnAttribute's Storage name ties that field to its column so LINQ to SQL can
 * fill the field directly. The classes share no state and have no required call order. No column
 * in any of these mappings sets IsPrimaryKey, and LINQ to SQL will not insert, update or delete
 * rows of a table mapped without one.
 */
namespace EVTAVIA.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Base_FixedReasonForChangeDetails")]
	public partial class Base_FixedReasonForChangeDetails
	{
		
		/// <summary>
		/// Identity value; it stays 0 on a new instance until LINQ to SQL reads back the value the
		/// database assigns.
		/// </summary>
		private int _NID;
		
		/// <summary>
		/// Nullable because the TID column allows NULL; a missing value reads as null, not 0.
		/// </summary>
		private System.Nullable<int> _TID;
		
		private string _STypeID;
		
		private string _EnterATypeID;
		
		private string _ForeignATypeID;
		
		private string _RateATypeID;
		
		private System.Nullable<int> _IxveRixMaxNumber;
		
		public Base_FixedReasonForChangeDetails()
		{
		}
		
		/// <summary>
		/// AutoSync.Always with IsDbGenerated makes LINQ to SQL read this column back after each
		/// insert or update it performs, so any value set here before saving is replaced by the
		/// database's value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int NID
		{
			get
			{
				return this._NID;
			}
			// The equality check only skips assigning a value the field already holds; no change
			// events are raised, so the setter behaves like a plain assignment.
			set
			{
				if ((this._NID != value))
				{
					this._NID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TID", DbType="Int")]
		public System.Nullable<int> TID
		{
			get
			{
				return this._TID;
			}
			set
			{
				// Comparison is lifted over Nullable<int>: null against 5 counts as different, and
				// null against null counts as equal, so setting null twice writes once.
				if ((this._TID != value))
				{
					this._TID = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(50) is not checked in the class; a longer string is only rejected or cut by the
		/// database when it is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID", DbType="VarChar(50)")]
		public string STypeID
		{
			get
			{
				return this._STypeID;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in another
				// instance leaves the field unchanged.
				if ((this._STypeID != value))
				{
					this._STypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EnterATypeID", DbType="VarChar(50)")]
		public string EnterATypeID
		{
			get
			{
				return this._EnterATypeID;
			}
			set
			{
				if ((this._EnterATypeID != value))
				{
					this._EnterATypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignATypeID", DbType="VarChar(50)")]
		public string ForeignATypeID
		{
			get
			{
				return this._ForeignATypeID;
			}
			set
			{
				if ((this._ForeignATypeID != value))
				{
					this._ForeignATypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RateATypeID", DbType="VarChar(50)")]
		public string RateATypeID
		{
			get
			{
				return this._RateATypeID;
			}
			set
			{
				if ((this._RateATypeID != value))
				{
					this._RateATypeID = value;
				}
			}
		}
		
		/// <summary>
		/// Maps to a nullable Int column; the same column name recurs in several of these tables
		/// with this type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IxveRixMaxNumber", DbType="Int")]
		public System.Nullable<int> IxveRixMaxNumber
		{
			get
			{
				return this._IxveRixMaxNumber;
			}
			set
			{
				if ((this._IxveRixMaxNumber != value))
				{
					this._IxveRixMaxNumber = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Base_InventoryType")]
	public partial class Base_InventoryType
	{
		
		private int _NID;
		
		private string _UserCode;
		
		private string _FullName;
		
		private string _Comment;
		
		/// <summary>
		/// Non-nullable bool for a Bit NOT NULL column, so a new instance starts as false, not as
		/// an unset value.
		/// </summary>
		private bool _Sysrow;
		
		private System.Nullable<int> _IxveRixMaxNumber;
		
		/// <summary>
		/// Plain int for an Int NOT NULL column; a new instance starts at 0, which will be written
		/// as 0 if not set.
		/// </summary>
		private int _SysRowId;
		
		public Base_InventoryType()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int NID
		{
			get
			{
				return this._NID;
			}
			set
			{
				if ((this._NID != value))
				{
					this._NID = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the column is NOT NULL, but the setter still accepts
		/// null; the database rejects such a row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Comment allows up to 1000 characters and may be NULL, unlike UserCode and FullName,
		/// which are required here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(1000)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sysrow", DbType="Bit NOT NULL")]
		public bool Sysrow
		{
			get
			{
				return this._Sysrow;
			}
			set
			{
				if ((this._Sysrow != value))
				{
					this._Sysrow = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IxveRixMaxNumber", DbType="Int")]
		public System.Nullable<int> IxveRixMaxNumber
		{
			get
			{
				return this._IxveRixMaxNumber;
			}
			set
			{
				if ((this._IxveRixMaxNumber != value))
				{
					this._IxveRixMaxNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysRowId", DbType="Int NOT NULL")]
		public int SysRowId
		{
			get
			{
				return this._SysRowId;
			}
			set
			{
				if ((this._SysRowId != value))
				{
					this._SysRowId = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Base_InventoryTypeDetails")]
	public partial class Base_InventoryTypeDetails
	{
		
		/// <summary>
		/// Identity value for this table, filled the same way as the other NID columns in this
		/// file.
		/// </summary>
		private int _NID;
		
		private System.Nullable<int> _TID;
		
		private string _STypeID;
		
		private string _StockATypeID;
		
		private string _IncomeATypeID;
		
		private string _CostATypeID;
		
		private System.Nullable<int> _IxveRixMaxNumber;
		
		public Base_InventoryTypeDetails()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int NID
		{
			get
			{
				return this._NID;
			}
			set
			{
				if ((this._NID != value))
				{
					this._NID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TID", DbType="Int")]
		public System.Nullable<int> TID
		{
			get
			{
				return this._TID;
			}
			set
			{
				if ((this._TID != value))
				{
					this._TID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID", DbType="VarChar(50)")]
		public string STypeID
		{
			get
			{
				return this._STypeID;
			}
			set
			{
				if ((this._STypeID != value))
				{
					this._STypeID = value;
				}
			}
		}
		
		/// <summary>
		/// StockATypeID, IncomeATypeID and CostATypeID hold 50-character text codes, not numeric
		/// keys, so they are compared as strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockATypeID", DbType="VarChar(50)")]
		public string StockATypeID
		{
			get
			{
				return this._StockATypeID;
			}
			set
			{
				if ((this._StockATypeID != value))
				{
					this._StockATypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncomeATypeID", DbType="VarChar(50)")]
		public string IncomeATypeID
		{
			get
			{
				return this._IncomeATypeID;
			}
			set
			{
				if ((this._IncomeATypeID != value))
				{
					this._IncomeATypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostATypeID", DbType="VarChar(50)")]
		public string CostATypeID
		{
			get
			{
				return this._CostATypeID;
			}
			set
			{
				if ((this._CostATypeID != value))
				{
					this._CostATypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IxveRixMaxNumber", DbType="Int")]
		public System.Nullable<int> IxveRixMaxNumber
		{
			get
			{
				return this._IxveRixMaxNumber;
			}
			set
			{
				if ((this._IxveRixMaxNumber != value))
				{
					this._IxveRixMaxNumber = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BaseInfoTreeExpand")]
	public partial class BaseInfoTreeExpand
	{
		
		/// <summary>
		/// BaseInfoName, IsExpand and ETypeid are all nullable, and none is an identity or key
		/// column, so nothing in this mapping marks a row as unique.
		/// </summary>
		private string _BaseInfoName;
		
		private System.Nullable<bool> _IsExpand;
		
		private string _ETypeid;
		
		public BaseInfoTreeExpand()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BaseInfoName", DbType="VarChar(100)")]
		public string BaseInfoName
		{
			get
			{
				return this._BaseInfoName;
			}
			set
			{
				if ((this._BaseInfoName != value))
				{
					this._BaseInfoName = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable&lt;bool&gt; for a nullable Bit column: true, false and null are three distinct
		/// values, and the null case has to be handled separately when reading it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsExpand", DbType="Bit")]
		public System.Nullable<bool> IsExpand
		{
			get
			{
				return this._IsExpand;
			}
			set
			{
				if ((this._IsExpand != value))
				{
					this._IsExpand = value;
				}
			}
		}
		
		/// <summary>
		/// Column name and property name use a lower-case "id" here, matching the mapping's Storage
		/// and DbType as written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeid", DbType="VarChar(50)")]
		public string ETypeid
		{
			get
			{
				return this._ETypeid;
			}
			set
			{
				if ((this._ETypeid != value))
				{
					this._ETypeid = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BaseInfoIxveRixMaxNumber")]
	public partial class BaseInfoIxveRixMaxNumber
	{
		
		private string _TableName;
		
		/// <summary>
		/// Unlike the Int columns of the same name in the other tables, this one is Decimal(18,0):
		/// it holds whole numbers of up to 18 digits and reads as decimal?, so callers need a
		/// conversion to use it as an int.
		/// </summary>
		private System.Nullable<decimal> _IxveRixMaxNumber;
		
		public BaseInfoIxveRixMaxNumber()
		{
		}
		
		/// <summary>
		/// TableName is nullable VarChar(50) and carries no uniqueness rule in this mapping, so
		/// several rows may share one name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TableName", DbType="VarChar(50)")]
		public string TableName
		{
			get
			{
				return this._TableName;
			}
			set
			{
				if ((this._TableName != value))
				{
					this._TableName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IxveRixMaxNumber", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> IxveRixMaxNumber
		{
			get
			{
				return this._IxveRixMaxNumber;
			}
			set
			{
				if ((this._IxveRixMaxNumber != value))
				{
					this._IxveRixMaxNumber = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BATypeIdPreset")]
	public partial class BATypeIdPreset
	{
		
		/// <summary>
		/// Identity column named Id rather than NID; it is filled by the database like the others.
		/// </summary>
		private int _Id;
		
		private string _BTypeName;
		
		private string _UserCode;
		
		private string _FullName;
		
		private System.Nullable<int> _SubId;
		
		public BATypeIdPreset()
		{
		}
		
		/// <summary>
		/// AutoSync.Always refreshes Id from the database after writes, so code that sets Id itself
		/// loses that value.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeName", DbType="VarChar(100)")]
		public string BTypeName
		{
			get
			{
				return this._BTypeName;
			}
			set
			{
				if ((this._BTypeName != value))
				{
					this._BTypeName = value;
				}
			}
		}
		
		/// <summary>
		/// In this table UserCode and FullName allow NULL and have no CanBeNull=false, unlike the
		/// same-named columns of Base_InventoryType.
		/// </summary>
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
		
		/// <summary>
		/// SubId is nullable, so a row with no SubId reads as null rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubId", DbType="Int")]
		public System.Nullable<int> SubId
		{
			get
			{
				return this._SubId;
			}
			set
			{
				if ((this._SubId != value))
				{
					this._SubId = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
