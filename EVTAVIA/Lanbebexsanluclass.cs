/*
 * Maps nine SQL Server tables to plain C# entity classes for LINQ to SQL. Each class names its
 * table in a TableAttribute and exposes one ColumnAttribute property per column, tied to a private
 * field through Storage. Through Storage, LINQ to SQL writes rows it reads straight into those
 * fields and never calls the setters while loading. The classes share no state and need no call
 * order between them. Their setters raise no change events and only guard against assigning an
 * equal value.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA
{
	/// <summary>
	/// Id is this table's only database-generated column. Every other column is nullable, so the
	/// mapping itself requires no member to be set before a row is written.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Sys_InventoryTypePerset")]
	public class Sys_InventoryTypePerset
	{
		/// <summary>
		/// When LINQ to SQL loads a row it fills this field directly through Storage, so the Id
		/// setter only runs for assignments made in code.
		/// </summary>
		private int _Id;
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
		/// IsDbGenerated keeps this member out of the values LINQ to SQL inserts, and SQL Server
		/// supplies the identity. AutoSync.Always then reads the value back after an insert or
		/// update, so any Id assigned before insert is replaced.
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
				// The guard only skips an equal assignment. With no change notification raised,
				// the written value is the whole effect of the setter.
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
				// Nullable comparison is lifted. Null against null counts as equal and skips the
				// write, while 5 against null counts as different, so clearing a stored SubId does
				// assign.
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
		/// VarChar columns are non-Unicode. Here a value may hold up to 200 characters.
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
		/// Stockfullname, Incomefullname and Costfullname share the 200-character limit of the
		/// other text columns, so a 201-character value does not fit.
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
}

namespace EVTAVIA
{
	/// <summary>
	/// Holds rows of name, value and comment keyed by a numeric SubNo. Only SubValue is required
	/// among the text columns.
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
		/// Decimal(10,0) stores whole numbers of up to ten digits, so 9999999999 is the largest
		/// positive SubNo the column accepts. The C# decimal itself allows far more.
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
		/// The NOT NULL DbType and CanBeNull=false both mark SubValue as required, so it must hold
		/// a string before the row is written. At 5000 characters it is much wider than the
		/// 30-character SubName and SubComment.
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
}
namespace EVTAVIA
{
	/// <summary>
	/// Has the same four columns as sysdata, but with a much narrower SubNo.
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
		/// Decimal(4,0) allows at most four digits, so 9999 fits, while 10000 exceeds the precision
		/// and the database refuses it.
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
		
		/// <summary>
		/// As in sysdata, SubValue is the one required text column and may hold up to 5000
		/// characters.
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
}


namespace EVTAVIA
{
	/// <summary>
	/// Each row pairs a typeid with a newparid, a numeric flag and a date. Only typeid may be null.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysmovedata")]
	public class sysmovedata
	{
		
		private string _typeid;
		
		private string _newparid;
		
		private int _flag;
		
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
		/// Required and limited to 25 characters, half the width of typeid's 50.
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
		/// Because int is a value type, an instance whose flag was never assigned carries 0 and
		/// writes 0, not null.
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
		
		/// <summary>
		/// DateTime is a value type, so an unset instance holds DateTime.MinValue. That value is
		/// below the lowest value SQL Server's DateTime column accepts, so happendate must be
		/// assigned before the row is written.
		/// </summary>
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
}

namespace EVTAVIA
{
	/// <summary>
	/// Maps a table with a single nullable uniqueidentifier column. Reading it yields whatever Guid
	/// values the rows hold, or null.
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
				// Two Nullable<Guid> values compare equal when both are null or both hold the same
				// Guid. Only a differing value is written.
				if ((this._RebuildGuid != value))
				{
					this._RebuildGuid = value;
				}
			}
		}
	}
}

namespace EVTAVIA
{         
	/// <summary>
	/// Every column except TaxID is optional. Tax carries the numeric rate or amount.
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
		/// SQL Server assigns this identity on insert. AutoSync.Always copies it back into the
		/// instance, so after a successful submit TaxID holds the new key.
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
		/// Decimal(24,10) keeps 14 digits before the point and 10 after it. For example, 0.13 is
		/// stored as 0.1300000000, and 100000000000000 (15 integer digits) does not fit.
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
		
		/// <summary>
		/// Limited to 100 characters, half the width of UserCode and FullName.
		/// </summary>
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
}
namespace EVTAVIA
{
	
	/// <summary>
	/// No is the generated key. FullName is the only required text column, and IfShow is a nullable
	/// bit.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbShowSet")]
	public class tbShowSet
	{
		
		private int _No;
		
		private string _FullName;
		
		private string _UserCode;
		
		private string _TypeId;
		
		private System.Nullable<bool> _IfShow;

        public tbShowSet()
		{
		}
		
        /// <summary>
        /// The database generates the value. AutoSync.Always refreshes No after insert and update,
        /// so a value set before insert is not kept.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_No", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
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
		/// Required and limited to 50 characters, which is narrower than the 200-character names in
		/// TaxInfo.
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
		

		/// <summary>
		/// Bit maps to Nullable&lt;bool&gt;, so IfShow has three states. Callers must handle null:
		/// for a null IfShow, both IfShow == true and IfShow == false evaluate to false.
		/// </summary>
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
}
namespace EVTAVIA
{
	/// <summary>
	/// None of this table's columns is database-generated, so the caller supplies BillnumberID.
	/// SubName, Sub, Row and ConstFlag are all required.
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
        /// Decimal(10,0), so only whole numbers up to 9999999999 fit. Nothing here generates the
        /// value, so it must be set before insert.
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
		/// Required, with up to 1000 characters, while Sub beside it allows 2000.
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
		/// Row and ConstFlag are non-nullable ints. An instance where neither was assigned writes 0
		/// for both.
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
}
namespace EVTAVIA
{

    /// <summary>
    /// Every column here is nullable and none is generated, so a row may be written with any member
    /// left null.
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
		/// Unlike the identity Ids in the other classes, this Id is a plain nullable Int. The
		/// caller chooses it, and it may be null.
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
		/// A nullable Int rather than a bit, so IsUse can hold null or any integer value.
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
