/*
 * Maps four SQL Server tables to plain LINQ to SQL entity classes: an allot-apply bill index row,
 * common system name/value rows, a flow-number configuration and its prefix rows. A DataContext
 * fills each private field directly through the Storage name in the ColumnAttribute, so loading a
 * row never runs the setters. The classes declare no change-notification interfaces, so a
 * DataContext finds edits by comparing each entity with the copy it kept when loading. No class
 * holds shared state or calls another, and nothing here needs a particular order of calls.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// One instance per row of dbo.PosAllotApplyBillIndex; every property is a bare field wrapper
	/// whose only logic is the equality guard in its setter.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PosAllotApplyBillIndex")]
	public class PosAllotApplyBillIndex
	{
		
		private decimal _BillNumberId;
		
		private int _BillType;
		
		private string _BillCode;
		
		private System.DateTime _BillDate;
		
		private string _ApplyEtypeId;
		
		private string _StypeId;
		
		private string _DtypeId;
		
		private string _KtypeId;
		
		private string _InKtypeId;
		
		private System.Nullable<decimal> _Qty;
		
		private string _Comment;
		
		private string _Explain;
		
		private int _BillState;
		
		private string _checkE;
		
		private int _IsAutoGenerate;
		
		private System.Nullable<System.DateTime> _checkTime;
		
		public PosAllotApplyBillIndex()
		{
		}
		
		/// <summary>
		/// The database assigns this identity value on insert, and AutoSync.Always reads it back
		/// after each insert and update, so a value set in code before inserting is replaced by the
		/// one the database generated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", AutoSync=AutoSync.Always, DbType="Decimal(18,0) NOT NULL IDENTITY", IsDbGenerated=true)]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// The guard only skips a redundant store; because no change event is raised,
				// removing it would not alter what gets saved.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Int NOT NULL")]
		public int BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL and CanBeNull is false, so a null left here cannot be stored;
		/// ApplyEtypeId, StypeId and DtypeId follow the same rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillCode", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string BillCode
		{
			get
			{
				return this._BillCode;
			}
			set
			{
				if ((this._BillCode != value))
				{
					this._BillCode = value;
				}
			}
		}
		
		/// <summary>
		/// A new instance starts at DateTime.MinValue, year 1, which is below the earliest date a
		/// SQL Server DateTime column holds, so this must be set before the row is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="DateTime NOT NULL")]
		public System.DateTime BillDate
		{
			get
			{
				return this._BillDate;
			}
			set
			{
				if ((this._BillDate != value))
				{
					this._BillDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplyEtypeId", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string ApplyEtypeId
		{
			get
			{
				return this._ApplyEtypeId;
			}
			set
			{
				if ((this._ApplyEtypeId != value))
				{
					this._ApplyEtypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StypeId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string StypeId
		{
			get
			{
				return this._StypeId;
			}
			set
			{
				if ((this._StypeId != value))
				{
					this._StypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DtypeId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string DtypeId
		{
			get
			{
				return this._DtypeId;
			}
			set
			{
				if ((this._DtypeId != value))
				{
					this._DtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike StypeId and DtypeId, this column and InKtypeId allow NULL, so a null reference
		/// here is written as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KtypeId", DbType="VarChar(50)")]
		public string KtypeId
		{
			get
			{
				return this._KtypeId;
			}
			set
			{
				if ((this._KtypeId != value))
				{
					this._KtypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InKtypeId", DbType="VarChar(50)")]
		public string InKtypeId
		{
			get
			{
				return this._InKtypeId;
			}
			set
			{
				if ((this._InKtypeId != value))
				{
					this._InKtypeId = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps 14 digits before the point and 10 after, so 1.5 is stored as
		/// 1.5000000000 and any digits beyond the tenth decimal place do not survive a round trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				// Lifted != treats null and 0 as different, so assigning 0 when the field is null
				// stores 0 rather than being skipped.
				if ((this._Qty != value))
				{
					this._Qty = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Explain", DbType="VarChar(256)")]
		public string Explain
		{
			get
			{
				return this._Explain;
			}
			set
			{
				if ((this._Explain != value))
				{
					this._Explain = value;
				}
			}
		}
		
		/// <summary>
		/// BillState, BillType and IsAutoGenerate are non-nullable ints, so an unset one is
		/// inserted as 0, not NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillState", DbType="Int NOT NULL")]
		public int BillState
		{
			get
			{
				return this._BillState;
			}
			set
			{
				if ((this._BillState != value))
				{
					this._BillState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checkE", DbType="VarChar(200)")]
		public string checkE
		{
			get
			{
				return this._checkE;
			}
			set
			{
				if ((this._checkE != value))
				{
					this._checkE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAutoGenerate", DbType="Int NOT NULL")]
		public int IsAutoGenerate
		{
			get
			{
				return this._IsAutoGenerate;
			}
			set
			{
				if ((this._IsAutoGenerate != value))
				{
					this._IsAutoGenerate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checkTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> checkTime
		{
			get
			{
				return this._checkTime;
			}
			set
			{
				// Comparing two nullable DateTimes with != is false only when both are null or
				// both hold the same instant.
				if ((this._checkTime != value))
				{
					this._checkTime = value;
				}
			}
		}
	}

	/// <summary>
	/// Holds name/value rows of dbo.PosCommonSysData; every value is kept as text, so callers parse
	/// SysValue into whatever type they need.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PosCommonSysData")]
	public class PosCommonSysData
	{
		
		private int _SysID;
		
		private string _SysName;
		
		private string _SysValue;
		
		private string _SysComment;
		
		public PosCommonSysData()
		{
		}
		
		/// <summary>
		/// SysID is not marked database-generated, so the caller must supply it for each new row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysID", DbType="Int NOT NULL")]
		public int SysID
		{
			get
			{
				return this._SysID;
			}
			set
			{
				if ((this._SysID != value))
				{
					this._SysID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysName", DbType="VarChar(30) NOT NULL", CanBeNull=false)]
		public string SysName
		{
			get
			{
				return this._SysName;
			}
			set
			{
				if ((this._SysName != value))
				{
					this._SysName = value;
				}
			}
		}
		
		/// <summary>
		/// SysValue is limited to 50 characters and cannot be null, while SysComment, limited to
		/// 60, may be.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysValue", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string SysValue
		{
			get
			{
				return this._SysValue;
			}
			set
			{
				if ((this._SysValue != value))
				{
					this._SysValue = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysComment", DbType="VarChar(60)")]
		public string SysComment
		{
			get
			{
				return this._SysComment;
			}
			set
			{
				if ((this._SysComment != value))
				{
					this._SysComment = value;
				}
			}
		}
	}

    /// <summary>
    /// One row of dbo.PosFlowNoConfig; apart from ID every column is nullable, so readers must
    /// handle a missing length, start value or separator.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PosFlowNoConfig")]
	public class PosFlowNoConfig
	{
		
		private int _ID;
		
		private string _PosCode;
		
		private System.Nullable<int> _IsDiy;
		
		private System.Nullable<int> _FlowNoLen;
		
		private System.Nullable<int> _FlowNoStartVal;
		
		private string _SplitSign;
		
		public PosFlowNoConfig()
		{
		}
		
		/// <summary>
		/// Identity column filled by the database on insert and synced back by AutoSync.Always.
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
		
		/// <summary>
		/// PosCode allows NULL and up to 200 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosCode", DbType="VarChar(200)")]
		public string PosCode
		{
			get
			{
				return this._PosCode;
			}
			set
			{
				if ((this._PosCode != value))
				{
					this._PosCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDiy", DbType="Int")]
		public System.Nullable<int> IsDiy
		{
			get
			{
				return this._IsDiy;
			}
			set
			{
				if ((this._IsDiy != value))
				{
					this._IsDiy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FlowNoLen", DbType="Int")]
		public System.Nullable<int> FlowNoLen
		{
			get
			{
				return this._FlowNoLen;
			}
			set
			{
				if ((this._FlowNoLen != value))
				{
					this._FlowNoLen = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FlowNoStartVal", DbType="Int")]
		public System.Nullable<int> FlowNoStartVal
		{
			get
			{
				return this._FlowNoStartVal;
			}
			set
			{
				if ((this._FlowNoStartVal != value))
				{
					this._FlowNoStartVal = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(3) holds at most three characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SplitSign", DbType="VarChar(3)")]
		public string SplitSign
		{
			get
			{
				return this._SplitSign;
			}
			set
			{
				if ((this._SplitSign != value))
				{
					this._SplitSign = value;
				}
			}
		}
	}

/// <summary>
/// One row of dbo.PosFlowNoPrefix; its ID is an identity column synced back the same way as in
/// PosFlowNoConfig.
/// </summary>
[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PosFlowNoPrefix")]
	public class PosFlowNoPrefix
	{
		
		private int _ID;
		
		private System.Nullable<int> _FlowNoConfigID;
		
		private System.Nullable<int> _PrefixCode;
		
		private System.Nullable<int> _PrefixType;
		
		private System.Nullable<int> _PrefixLen;
		
		private string _PrefixVal;
		
		private System.Nullable<int> _IsEnabled;
		
		public PosFlowNoPrefix()
		{
		}
		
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
		
		/// <summary>
		/// No AssociationAttribute links this to PosFlowNoConfig.ID, so any join on it has to be
		/// written out in the query.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FlowNoConfigID", DbType="Int")]
		public System.Nullable<int> FlowNoConfigID
		{
			get
			{
				return this._FlowNoConfigID;
			}
			set
			{
				if ((this._FlowNoConfigID != value))
				{
					this._FlowNoConfigID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrefixCode", DbType="Int")]
		public System.Nullable<int> PrefixCode
		{
			get
			{
				return this._PrefixCode;
			}
			set
			{
				if ((this._PrefixCode != value))
				{
					this._PrefixCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrefixType", DbType="Int")]
		public System.Nullable<int> PrefixType
		{
			get
			{
				return this._PrefixType;
			}
			set
			{
				if ((this._PrefixType != value))
				{
					this._PrefixType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrefixLen", DbType="Int")]
		public System.Nullable<int> PrefixLen
		{
			get
			{
				return this._PrefixLen;
			}
			set
			{
				if ((this._PrefixLen != value))
				{
					this._PrefixLen = value;
				}
			}
		}
		
		/// <summary>
		/// PrefixVal holds up to 20 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrefixVal", DbType="VarChar(20)")]
		public string PrefixVal
		{
			get
			{
				return this._PrefixVal;
			}
			set
			{
				if ((this._PrefixVal != value))
				{
					this._PrefixVal = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable int, so a loaded row can carry NULL, 0 or any other integer here; callers
		/// decide how NULL is read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsEnabled", DbType="Int")]
		public System.Nullable<int> IsEnabled
		{
			get
			{
				return this._IsEnabled;
			}
			set
			{
				if ((this._IsEnabled != value))
				{
					this._IsEnabled = value;
				}
			}
		}
	}

}
