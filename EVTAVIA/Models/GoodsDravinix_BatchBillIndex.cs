/*
 * Each instance holds one batch bill header in nineteen private fields that LINQ to SQL fills by
 * Storage name, with public properties for other code. Next to the bill columns BillNumberID,
 * BillType, BillName, BillDate and BillCode, it stores UserTypeID and UserName. It also stores
 * ID-and-name pairs for BType, KType and EType, a HandleDate, a Say text, a Comment and the
 * nullable Int columns CheckTime and Deleted. The properties are independent, and BillNumberID is
 * the only text column that must hold a value before a row is written.
 */
using Newtonsoft.Json;
using System.Data.Linq.Mapping;
using System;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Maps dbo.GoodsDravinix_BatchBillIndex, the batch bill header. Its item lines in
	/// GoodsDravinix_BatchBillIndex_List are tied to it only by a matching BillNumberID; no
	/// association or key is declared in either class.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_BatchBillIndex")]
	public class GoodsDravinix_BatchBillIndex
	{
		private int _Num;
		
		private string _BillNumberID;
		
		private string _UserTypeID;
		
		private string _UserName;
		
		private string _BTypeID_;
		
		private string _BTypeName;
		
		private string _KTypeID_;
		
		private string _KTypeName;
		
		private string _ETypeID_;
		
		private string _ETypeName;
		
		private System.Nullable<System.DateTime> _HandleDate;
		
		private string _BillType;
		
		private string _BillName;
		
		private string _BillDate;
		
		private string _BillCode;
		
		private System.Nullable<int> _CheckTime;
		
		private string _Say;
		
		private System.Nullable<int> _Deleted;

		private string _Comment;
		public GoodsDravinix_BatchBillIndex()
		{
		}
		
		/// <summary>
		/// Num is the database-assigned identity. AutoSync.Always refreshes it after an insert or
		/// update, so a value set in code is replaced.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
		
		/// <summary>
		/// BillNumberID is declared NOT NULL with CanBeNull=false, so a header must be given a
		/// value here before it is written. GoodsDravinix_BatchBillIndex_List has a BillNumberID of
		/// the same VarChar(100) NOT NULL type, so a value copied from a header fits there without
		/// loss.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string BillNumberID
		{
			get
			{
				return this._BillNumberID;
			}
			set
			{
				if ((this._BillNumberID != value))
				{
					this._BillNumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserTypeID", DbType="VarChar(100)")]
		public string UserTypeID
		{
			get
			{
				return this._UserTypeID;
			}
			set
			{
				if ((this._UserTypeID != value))
				{
					this._UserTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="VarChar(100)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this._UserName = value;
				}
			}
		}
		
		/// <summary>
		/// The B, K and E type IDs are NVarChar(100), while UserTypeID and UserName above are
		/// VarChar(100), so the user columns hold only non-Unicode text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeID_", DbType="NVarChar(100)")]
		public string BTypeID_
		{
			get
			{
				return this._BTypeID_;
			}
			set
			{
				if ((this._BTypeID_ != value))
				{
					this._BTypeID_ = value;
				}
			}
		}
		
		/// <summary>
		/// BTypeName allows 200 characters, while KTypeName and ETypeName allow only 100.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeName", DbType="NVarChar(200)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID_", DbType="NVarChar(100)")]
		public string KTypeID_
		{
			get
			{
				return this._KTypeID_;
			}
			set
			{
				if ((this._KTypeID_ != value))
				{
					this._KTypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeName", DbType="NVarChar(100)")]
		public string KTypeName
		{
			get
			{
				return this._KTypeName;
			}
			set
			{
				if ((this._KTypeName != value))
				{
					this._KTypeName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID_", DbType="NVarChar(100)")]
		public string ETypeID_
		{
			get
			{
				return this._ETypeID_;
			}
			set
			{
				if ((this._ETypeID_ != value))
				{
					this._ETypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeName", DbType="NVarChar(100)")]
		public string ETypeName
		{
			get
			{
				return this._ETypeName;
			}
			set
			{
				if ((this._ETypeName != value))
				{
					this._ETypeName = value;
				}
			}
		}
		
		/// <summary>
		/// HandleDate is a real DateTime column and is nullable, so null stays null. A value
		/// outside SQL Server's DateTime range, such as DateTime.MinValue, is rejected on write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HandleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> HandleDate
		{
			get
			{
				return this._HandleDate;
			}
			set
			{
				if ((this._HandleDate != value))
				{
					this._HandleDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="VarChar(100)")]
		public string BillType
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillName", DbType="VarChar(100)")]
		public string BillName
		{
			get
			{
				return this._BillName;
			}
			set
			{
				if ((this._BillName != value))
				{
					this._BillName = value;
				}
			}
		}
		
		/// <summary>
		/// BillDate, unlike HandleDate, is VarChar text, so the database orders and compares it as
		/// a string. For example, "2" sorts after "10", and only a fixed-width, zero-padded format
		/// keeps text order equal to date order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="VarChar(100)")]
		public string BillDate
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
		
		/// <summary>
		/// BillCode allows 300 characters, three times the limit of the other bill text columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillCode", DbType="VarChar(300)")]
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
		/// CheckTime and Deleted are nullable ints, so null and 0 are distinct values. A query that
		/// tests for 0 skips rows where the column is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CheckTime", DbType="Int")]
		public System.Nullable<int> CheckTime
		{
			get
			{
				return this._CheckTime;
			}
			set
			{
				// Comparing two Nullable<int> values with != treats two nulls as equal and treats
				// null as different from any number. So setting null over a stored 0 does assign.
				if ((this._CheckTime != value))
				{
					this._CheckTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Say", DbType="VarChar(200)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Int")]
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
		
		/// <summary>
		/// Comment is NVarChar(200). After the ETypeName group, it is the only column in this class
		/// that keeps Unicode text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(200)")]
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
