/*
 * Maps one row of dbo.GoodsDravinix_SerialCheck for LINQ to SQL, with each property backed by the
 * private field named in its Storage attribute. Setters assign only when the value differs and
 * raise no change events. BillNumberID is the only column declared NOT NULL, and every other
 * column is a nullable string.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	/// <summary>
	/// Serial-number check record, mapped to dbo.GoodsDravinix_SerialCheck. It has no primary key and
	/// no identity column, so rows can be read but LINQ to SQL cannot update or delete them.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_SerialCheck")]
	public class GoodsDravinix_SerialCheck
	{
		
		private string _BillNumberID;
		
		private string _BillType;
		
		private string _BillDate;
		
		private string _KTypeID_;
		
		private string _KTypeName;
		
		private string _PTypeID_;
		
		private string _PTypeCode;
		
		private string _PTypeName;
		
		private string _Serial;
		
		private string _Comment;

		public GoodsDravinix_SerialCheck()
		{
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as rejecting NULL, but the setter itself accepts null,
		/// so a null here is only refused by the database.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="NVarChar(100)")]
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
		
		/// <summary>
		/// BillDate is VarChar text and not a date type, so query comparisons and sorting work
		/// character by character, and "10" sorts before "9".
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
		/// KTypeID_ and PTypeID_ carry no association attribute, so this mapping gives no
		/// navigation to other tables.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID_", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeName", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID_", DbType="VarChar(100)")]
		public string PTypeID_
		{
			get
			{
				return this._PTypeID_;
			}
			set
			{
				if ((this._PTypeID_ != value))
				{
						this._PTypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeCode", DbType="VarChar(100)")]
		public string PTypeCode
		{
			get
			{
				return this._PTypeCode;
			}
			set
			{
				if ((this._PTypeCode != value))
				{
						this._PTypeCode = value;
				}
			}
		}
		
		/// <summary>
		/// PTypeName allows 300 characters, three times the other VarChar columns here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeName", DbType="VarChar(300)")]
		public string PTypeName
		{
			get
			{
				return this._PTypeName;
			}
			set
			{
				if ((this._PTypeName != value))
				{
						this._PTypeName = value;
				}
			}
		}
		
		/// <summary>
		/// Serial has no uniqueness or NOT NULL rule in this mapping, so one serial can appear on
		/// several rows or be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(100)")]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				if ((this._Serial != value))
				{
						this._Serial = value;
				}
			}
		}
		
		/// <summary>
		/// Comment and BillType are the only NVarChar columns, so only these two keep characters
		/// outside the database code page.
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
