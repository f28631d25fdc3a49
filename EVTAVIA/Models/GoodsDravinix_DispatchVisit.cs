/*
 * Carries one visit record of dbo.GoodsDravinix_DispatchVisit between a LINQ to SQL DataContext
 * and code. Apart from the database-generated Num, every value is a nullable column stored exactly
 * as code assigns it, including the visit time, which is kept as text. The DataContext fills and
 * reads the private Storage fields directly, so the setters run only when application code assigns
 * a value.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;


namespace EVTAVIA.Models
{
	/// <summary>
	/// Mapped to dbo.GoodsDravinix_DispatchVisit. There is no rowversion here and UpdateCheck
	/// defaults to Always, so every original column value takes part in the conflict check on
	/// update.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_DispatchVisit")]
	public class GoodsDravinix_DispatchVisit
	{
		
		private int _Num;
		
		private string _VisitType;
		
		/// <summary>
		/// Holds the visit time as the string that was assigned. This class does no parsing.
		/// </summary>
		private string _VisitDateTime;
		
		private string _CusTypeID;
		
		private string _CusName;
		
		private string _EmpTypeID;
		
		private string _EmpName;
		
		private string _DeviceID;
		
		private string _DeviceName;
		
		private System.Nullable<int> _Deleted;
		
		private string _Explain;
		
		private string _Comment;
		public GoodsDravinix_DispatchVisit()
		{
		}
		/// <summary>
		/// Num is generated by the database and, through AutoSync.Always, copied into the object
		/// after an insert. Before SubmitChanges it reads 0.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VisitType", DbType="VarChar(100)")]
		public string VisitType
		{
			get
			{
				return this._VisitType;
			}
			set
			{
				if ((this._VisitType != value))
				{
					this._VisitType = value;
				}
			}
		}
		
		/// <summary>
		/// VisitDateTime is text, not a date column, so SQL comparisons and ORDER BY on it work
		/// character by character: for example, "9" sorts after "10". Whatever format code writes
		/// is stored unchecked, up to 100 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VisitDateTime", DbType="VarChar(100)")]
		public string VisitDateTime
		{
			get
			{
				return this._VisitDateTime;
			}
			set
			{
				if ((this._VisitDateTime != value))
				{
					this._VisitDateTime = value;
				}
			}
		}
		
		/// <summary>
		/// Customer and employee ids and names are copied into the row as text. Nothing in this
		/// mapping links them to GoodsDravinix_Customer.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusTypeID", DbType="VarChar(100)")]
		public string CusTypeID
		{
			get
			{
				return this._CusTypeID;
			}
			set
			{
				if ((this._CusTypeID != value))
				{
					this._CusTypeID = value;
				}
			}
		}
		
		/// <summary>
		/// Names take up to 160 characters and ids up to 100. All of them are non-Unicode VarChar.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusName", DbType="VarChar(160)")]
		public string CusName
		{
			get
			{
				return this._CusName;
			}
			set
			{
				if ((this._CusName != value))
				{
					this._CusName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmpTypeID", DbType="VarChar(100)")]
		public string EmpTypeID
		{
			get
			{
				return this._EmpTypeID;
			}
			set
			{
				if ((this._EmpTypeID != value))
				{
					this._EmpTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmpName", DbType="VarChar(160)")]
		public string EmpName
		{
			get
			{
				return this._EmpName;
			}
			set
			{
				if ((this._EmpName != value))
				{
					this._EmpName = value;
				}
			}
		}
		
		/// <summary>
		/// DeviceID and DeviceName are stored text with the same 100 and 160 limits as the other id
		/// and name pairs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeviceID", DbType="VarChar(100)")]
		public string DeviceID
		{
			get
			{
				return this._DeviceID;
			}
			set
			{
				if ((this._DeviceID != value))
				{
					this._DeviceID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeviceName", DbType="VarChar(160)")]
		public string DeviceName
		{
			get
			{
				return this._DeviceName;
			}
			set
			{
				if ((this._DeviceName != value))
				{
					this._DeviceName = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable integer. Null and 0 are distinct both in the database and in the setter's
		/// lifted comparison.
		/// </summary>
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
		/// Explain and Comment share the same 200-character VarChar limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Explain", DbType="VarChar(200)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(200)")]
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
