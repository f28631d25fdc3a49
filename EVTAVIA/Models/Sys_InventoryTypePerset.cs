/*
 * Maps nine SQL Server tables to plain classes that LINQ to SQL fills from query results. Each
 * class has a private field per column, an empty constructor, and one property per field whose
 * ColumnAttribute gives the database type and, through Storage, the field LINQ to SQL reads and
 * writes directly. That direct field access bypasses the setters during materialization. No column
 * is marked IsPrimaryKey, and LINQ to SQL allows Create, Update and Delete only on entities with a
 * primary key. As mapped, these classes therefore serve reads. No class raises change
 * notifications, so any change tracking relies on LINQ to SQL comparing values against its own
 * snapshot.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Row type for dbo.Sys_InventoryTypePerset, keyed in the database by the identity column Id;
	/// the remaining columns are nullable.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Sys_InventoryTypePerset")]
	public class Sys_InventoryTypePerset
	{
		/// <summary>
		/// The Storage value in each ColumnAttribute must match one of these field names exactly;
		/// if a field is renamed without updating the attribute, LINQ to SQL fails when it builds
		/// the mapping.
		/// </summary>
		private int _Id;
		
		/// <summary>
		/// Nullable&lt;int&gt; mirrors the nullable Int column, so a database NULL arrives as null
		/// rather than 0.
		/// </summary>
		private System.Nullable<int> _SubId;
		
		private System.Nullable<int> _InventoryType;
		
		private string _usercode;
		
		private string _fullname;
		
		private string _comment;
		
		private string _Stockfullname;
		
		private string _Incomefullname;
		
		private string _Costfullname;
		
		public Sys_InventoryTypePerset()
		{
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.Always means the server assigns Id and LINQ to SQL copies
		/// the stored value back after insert and update, replacing whatever the caller assigned
		/// beforehand.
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
				// The guard only skips a redundant write; with no events raised, assigning an
				// equal value and assigning a new one behave the same apart from that write.
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubId", DbType="Int")]
		public System.Nullable<int> SubId
		{
			get
			{
				return this._SubId;
			}
			set
			{
				// Lifted != on Nullable<int> treats two nulls as equal and null versus any number
				// as different, so setting null over 5 assigns while null over null does not.
				if ((this._SubId != value))
				{
					this._SubId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryType", DbType="Int")]
		public System.Nullable<int> InventoryType
		{
			get
			{
				return this._InventoryType;
			}
			set
			{
				if ((this._InventoryType != value))
				{
					this._InventoryType = value;
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL does not check string length on the client; a value over 200 characters is
		/// rejected by the server when a write reaches it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usercode", DbType="VarChar(200)")]
		public string usercode
		{
			get
			{
				return this._usercode;
			}
			set
			{
				// String != compares contents, not references, so an equal but separate string
				// instance is not stored.
				if ((this._usercode != value))
				{
					this._usercode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fullname", DbType="VarChar(200)")]
		public string fullname
		{
			get
			{
				return this._fullname;
			}
			set
			{
				if ((this._fullname != value))
				{
					this._fullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(200)")]
		public string comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				if ((this._comment != value))
				{
					this._comment = value;
				}
			}
		}
		
		/// <summary>
		/// Stockfullname, Incomefullname and Costfullname share the VarChar(200) limit and all
		/// accept null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stockfullname", DbType="VarChar(200)")]
		public string Stockfullname
		{
			get
			{
				return this._Stockfullname;
			}
			set
			{
				if ((this._Stockfullname != value))
				{
					this._Stockfullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Incomefullname", DbType="VarChar(200)")]
		public string Incomefullname
		{
			get
			{
				return this._Incomefullname;
			}
			set
			{
				if ((this._Incomefullname != value))
				{
					this._Incomefullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Costfullname", DbType="VarChar(200)")]
		public string Costfullname
		{
			get
			{
				return this._Costfullname;
			}
			set
			{
				if ((this._Costfullname != value))
				{
					this._Costfullname = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Row type for dbo.sysdata, holding a numeric SubNo with short name and comment columns around
	/// a long SubValue.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysdata")]
	public class sysdata
	{
		private decimal _SubNo;
		
		private string _SubName;
		
		private string _SubValue;
		
		private string _SubComment;
		
		public sysdata()
		{
		}
		
		/// <summary>
		/// Decimal(10,0) has scale 0, so the column holds whole numbers of up to ten digits, at
		/// most 9999999999, even though the CLR type is decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubNo", DbType="Decimal(10,0) NOT NULL")]
		public decimal SubNo
		{
			get
			{
				return this._SubNo;
			}
			set
			{
				// Decimal equality ignores trailing zeros, so setting 7.00 when 7 is held counts
				// as equal and the field keeps its current representation.
				if ((this._SubNo != value))
				{
					this._SubNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubName", DbType="VarChar(30)")]
		public string SubName
		{
			get
			{
				return this._SubName;
			}
			set
			{
				if ((this._SubName != value))
				{
					this._SubName = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches NOT NULL; a new instance starts with SubValue null, so it must
		/// be set before any row built from it reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubValue", DbType="VarChar(5000) NOT NULL", CanBeNull=false)]
		public string SubValue
		{
			get
			{
				return this._SubValue;
			}
			set
			{
				if ((this._SubValue != value))
				{
					this._SubValue = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubComment", DbType="VarChar(30)")]
		public string SubComment
		{
			get
			{
				return this._SubComment;
			}
			set
			{
				if ((this._SubComment != value))
				{
					this._SubComment = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Same shape as sysdata but mapped to dbo.sysdata1, with a narrower SubNo.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysdata1")]
	public class sysdata1
	{
		private decimal _SubNo;
		
		private string _SubName;
		
		private string _SubValue;
		
		private string _SubComment;
		
		public sysdata1()
		{
		}
		
		/// <summary>
		/// Decimal(4,0) caps SubNo at 9999, so a value copied in from sysdata.SubNo, for example
		/// 12345, does not fit this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubNo", DbType="Decimal(4,0) NOT NULL")]
		public decimal SubNo
		{
			get
			{
				return this._SubNo;
			}
			set
			{
				if ((this._SubNo != value))
				{
					this._SubNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubName", DbType="VarChar(30)")]
		public string SubName
		{
			get
			{
				return this._SubName;
			}
			set
			{
				if ((this._SubName != value))
				{
					this._SubName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubValue", DbType="VarChar(5000) NOT NULL", CanBeNull=false)]
		public string SubValue
		{
			get
			{
				return this._SubValue;
			}
			set
			{
				if ((this._SubValue != value))
				{
					this._SubValue = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubComment", DbType="VarChar(30)")]
		public string SubComment
		{
			get
			{
				return this._SubComment;
			}
			set
			{
				if ((this._SubComment != value))
				{
					this._SubComment = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Row type for dbo.sysmovedata; flag and happendate are non-nullable value types, so a row
	/// read from the database always carries both.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysmovedata")]
	public class sysmovedata
	{
		private string _typeid;
		
		private string _newparid;
		
		private int _flag;
		
		/// <summary>
		/// Left unset, this field is DateTime.MinValue, year 1, which falls below the SQL Server
		/// datetime range starting in 1753; the server rejects such a value when it is written.
		/// </summary>
		private System.DateTime _happendate;
		
		public sysmovedata()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(50)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike typeid, which allows null and 50 characters, newparid is required and limited to
		/// 25 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_newparid", DbType="VarChar(25) NOT NULL", CanBeNull=false)]
		public string newparid
		{
			get
			{
				return this._newparid;
			}
			set
			{
				if ((this._newparid != value))
				{
					this._newparid = value;
				}
			}
		}
		
		/// <summary>
		/// An unset flag is 0 in memory, which the Int NOT NULL column accepts as an ordinary
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flag", DbType="Int NOT NULL")]
		public int flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_happendate", DbType="DateTime NOT NULL")]
		public System.DateTime happendate
		{
			get
			{
				return this._happendate;
			}
			set
			{
				if ((this._happendate != value))
				{
					this._happendate = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Row type for dbo.SystemRebuildGuid, which has a single nullable uniqueidentifier column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SystemRebuildGuid")]
	public class SystemRebuildGuid
	{
		private System.Nullable<System.Guid> _RebuildGuid;
		
		public SystemRebuildGuid()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RebuildGuid", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> RebuildGuid
		{
			get
			{
				return this._RebuildGuid;
			}
			set
			{
				// Lifted != on Nullable<Guid> compares by value, so an equal Guid is not
				// reassigned.
				if ((this._RebuildGuid != value))
				{
					this._RebuildGuid = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Row type for dbo.TaxInfo, keyed in the database by the identity column TaxID, with nullable
	/// type and rate columns.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TaxInfo")]
	public class TaxInfo
	{
		private int _TaxID;
		
		private string _UserCode;
		
		private string _FullName;
		
		private System.Nullable<int> _TaxType;
		
		private System.Nullable<decimal> _Tax;
		
		private string _Comment;
		
		private string _PyCode;
		
		public TaxInfo()
		{
		}
		
		/// <summary>
		/// As with the other identity columns, the server generates TaxID and AutoSync.Always
		/// writes it back after insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int TaxID
		{
			get
			{
				return this._TaxID;
			}
			set
			{
				if ((this._TaxID != value))
				{
					this._TaxID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxType", DbType="Int")]
		public System.Nullable<int> TaxType
		{
			get
			{
				return this._TaxType;
			}
			set
			{
				if ((this._TaxType != value))
				{
					this._TaxType = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps up to 14 digits before the point and exactly 10 after, so 0.13
		/// comes back as 0.1300000000; extra fractional digits in a CLR decimal are rounded by the
		/// server.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Tax
		{
			get
			{
				return this._Tax;
			}
			set
			{
				if ((this._Tax != value))
				{
					this._Tax = value;
				}
			}
		}
		
		/// <summary>
		/// Comment allows 500 characters, wider than the 200 allowed for UserCode and FullName.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PyCode", DbType="VarChar(100)")]
		public string PyCode
		{
			get
			{
				return this._PyCode;
			}
			set
			{
				if ((this._PyCode != value))
				{
					this._PyCode = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Row type for dbo.tbShowSet; FullName is the only required text column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbShowSet")]
	public class tbShowSet
	{
		private int _No;
		
		private string _FullName;
		
		private string _UserCode;
		
		private string _TypeId;
		
		/// <summary>
		/// Bit NULL maps to bool?, so three states come back: true, false, and null, which is
		/// distinct from false.
		/// </summary>
		private System.Nullable<bool> _IfShow;
		
		public tbShowSet()
		{
		}
		
		/// <summary>
		/// No is an identity column filled by the server and synced back after insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_No", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int No
		{
			get
			{
				return this._No;
			}
			set
			{
				if ((this._No != value))
				{
					this._No = value;
				}
			}
		}
		
		/// <summary>
		/// FullName is limited to 50 characters here, against 200 in TaxInfo.FullName.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfShow", DbType="Bit")]
		public System.Nullable<bool> IfShow
		{
			get
			{
				return this._IfShow;
			}
			set
			{
				if ((this._IfShow != value))
				{
					this._IfShow = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Row type for dbo.TCBill; BillnumberID, SubName, Sub, Row and ConstFlag are NOT NULL, while
	/// PtypeID and EtypeID may be null.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TCBill")]
	public class TCBill
	{
		private decimal _BillnumberID;
		
		private string _PtypeID;
		
		private string _EtypeID;
		
		private string _SubName;
		
		private string _Sub;
		
		private int _Row;
		
		private int _ConstFlag;
		
		public TCBill()
		{
		}
		
		/// <summary>
		/// Decimal(10,0), as in sysdata.SubNo, holds whole numbers of up to ten digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillnumberID", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillnumberID
		{
			get
			{
				return this._BillnumberID;
			}
			set
			{
				if ((this._BillnumberID != value))
				{
					this._BillnumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeID", DbType="VarChar(50)")]
		public string PtypeID
		{
			get
			{
				return this._PtypeID;
			}
			set
			{
				if ((this._PtypeID != value))
				{
					this._PtypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EtypeID", DbType="VarChar(50)")]
		public string EtypeID
		{
			get
			{
				return this._EtypeID;
			}
			set
			{
				if ((this._EtypeID != value))
				{
					this._EtypeID = value;
				}
			}
		}
		
		/// <summary>
		/// SubName and Sub are required and start as null on a new instance, so both must be
		/// assigned before any write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubName", DbType="VarChar(1000) NOT NULL", CanBeNull=false)]
		public string SubName
		{
			get
			{
				return this._SubName;
			}
			set
			{
				if ((this._SubName != value))
				{
					this._SubName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sub", DbType="VarChar(2000) NOT NULL", CanBeNull=false)]
		public string Sub
		{
			get
			{
				return this._Sub;
			}
			set
			{
				if ((this._Sub != value))
				{
					this._Sub = value;
				}
			}
		}
		
		/// <summary>
		/// Row and ConstFlag are plain int, so an unset value is 0 rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row", DbType="Int NOT NULL")]
		public int Row
		{
			get
			{
				return this._Row;
			}
			set
			{
				if ((this._Row != value))
				{
					this._Row = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConstFlag", DbType="Int NOT NULL")]
		public int ConstFlag
		{
			get
			{
				return this._ConstFlag;
			}
			set
			{
				if ((this._ConstFlag != value))
				{
					this._ConstFlag = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Row type for dbo.Te_AutoCheckRules, where every column, including Id, is nullable.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Te_AutoCheckRules")]
	public class Te_AutoCheckRules
	{
		private System.Nullable<int> _Id;
		
		private string _FullName;
		
		private System.Nullable<int> _IsUse;
		
		public Te_AutoCheckRules()
		{
		}
		
		/// <summary>
		/// Id here is an ordinary nullable Int, not an identity column, so the database does not
		/// generate it and null is a valid stored value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int")]
		public System.Nullable<int> Id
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(100)")]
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
		/// IsUse is a nullable Int rather than a Bit, so the column can hold any integer or null,
		/// not only 0 and 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUse", DbType="Int")]
		public System.Nullable<int> IsUse
		{
			get
			{
				return this._IsUse;
			}
			set
			{
				if ((this._IsUse != value))
				{
					this._IsUse = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
