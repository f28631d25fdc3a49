/*
 * Maps rows of dbo.AuditingBillDetail for LINQ to SQL. Each row holds a bill number, an ETypeID,
 * an optional explanation, a date, a one-character flag, a step number and an optional index type.
 * Non-null columns map to value types and nullable ones to Nullable or string, so these types must
 * stay in step with the table. Fields are filled through Storage when rows are read. With no
 * primary key marked, the rows are only read through the data context.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AuditingBillDetail")]
	public class AuditingBillDetail
	{
		
		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to 10 digits, as large as 9999999999, which is
		/// more than an int can hold.
		/// </summary>
		private decimal _BillNumberID;
		
		private string _ETypeID;
		
		private string _AuditingExplain;
		
		/// <summary>
		/// A new object holds DateTime.MinValue here until it is set, while SQL Server DateTime
		/// accepts only dates from 1753 on.
		/// </summary>
		private System.DateTime _AuditingDate;
		
		private char _AuditingFlag;
		
		private int _AuditingStep;
		
		/// <summary>
		/// Char(1) that allows null maps to Nullable&lt;char&gt;. The setter's != treats two nulls
		/// as equal and treats null against a char as different.
		/// </summary>
		private System.Nullable<char> _BillIndexType;
		
		public AuditingBillDetail()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", DbType="Decimal(10,0) NOT NULL")]
		public decimal BillNumberID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string ETypeID
		{
			get
			{
				return this._ETypeID;
			}
			set
			{
				if ((this._ETypeID != value))
				{
					this._ETypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditingExplain", DbType="VarChar(255)")]
		public string AuditingExplain
		{
			get
			{
				return this._AuditingExplain;
			}
			set
			{
				if ((this._AuditingExplain != value))
				{
					this._AuditingExplain = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditingDate", DbType="DateTime NOT NULL")]
		public System.DateTime AuditingDate
		{
			get
			{
				return this._AuditingDate;
			}
			set
			{
				if ((this._AuditingDate != value))
				{
					this._AuditingDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditingFlag", DbType="Char(1) NOT NULL")]
		public char AuditingFlag
		{
			get
			{
				return this._AuditingFlag;
			}
			set
			{
				if ((this._AuditingFlag != value))
				{
					this._AuditingFlag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditingStep", DbType="Int NOT NULL")]
		public int AuditingStep
		{
			get
			{
				return this._AuditingStep;
			}
			set
			{
				if ((this._AuditingStep != value))
				{
					this._AuditingStep = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillIndexType", DbType="Char(1)")]
		public System.Nullable<char> BillIndexType
		{
			get
			{
				return this._BillIndexType;
			}
			set
			{
				if ((this._BillIndexType != value))
				{
					this._BillIndexType = value;
				}
			}
		}
	}
}
