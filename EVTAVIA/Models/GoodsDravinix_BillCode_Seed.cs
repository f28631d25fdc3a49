/*
 * Maps one counter row of a bill-code seed table to a LINQ to SQL entity. Each column has a
 * private backing field and a property, and the property's attribute tells the DataContext how to
 * read and write that column. The database supplies the identity _ID and the rowversion
 * DBTimesTamp, and AutoSync.Always has both values read back after each insert or update. Every
 * column is marked UpdateCheck.Never, so concurrency checks on update rest on the version column
 * alone.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	/// <summary>
	/// Maps one row of dbo.GoodsDravinix_BillCode_Seed. Each row holds a running counter, Seed,
	/// scoped by the bill type, STypeID_, KTypeID_, ETypeID_ and BillDate columns it carries.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_BillCode_Seed")]
	public class GoodsDravinix_BillCode_Seed
	{
		
		private int __ID;
		
		private string _BillType;
		
		private string _BillTypeID;
		
		private string _STypeID_;
		
		private string _KTypeID_;
		
		private string _ETypeID_;
		
		private string _BillDate;
		
		private decimal _Seed;
		
		private System.Data.Linq.Binary _DBTimesTamp;
		
		private string _Comment;
		
		public GoodsDravinix_BillCode_Seed()
		{
		}

		/// <summary>
		/// Storage names the field __ID, so LINQ to SQL fills the field directly when it
		/// materializes rows and does not run this setter; the same holds for each Storage mapping
		/// below.
		/// </summary>
		[Column(Name="[_ID]", Storage="__ID", DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, AutoSync=AutoSync.Always, UpdateCheck=UpdateCheck.Never)]
		public int _ID
		{
			get
			{
				return this.__ID;
			}
			set
			{
				// An equal value leaves the field untouched; the class raises no change events, so
				// the setter does nothing beyond this guarded assignment.
				if ((this.__ID != value))
				{
					this.__ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="VarChar(100)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillTypeID", DbType="VarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string BillTypeID
		{
			get
			{
				return this._BillTypeID;
			}
			set
			{
				if ((this._BillTypeID != value))
				{
					this._BillTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID_", DbType="VarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string STypeID_
		{
			get
			{
				return this._STypeID_;
			}
			set
			{
				if ((this._STypeID_ != value))
				{
					this._STypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID_", DbType="VarChar(100)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID_", DbType="VarChar(100)", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// BillDate is stored as VarChar(100) text rather than a date type, so the database orders
		/// and compares it as text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="VarChar(100)", UpdateCheck=UpdateCheck.Never)]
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
		/// Decimal(20,0) has scale zero, so Seed holds whole numbers of up to 20 digits; a
		/// fractional value set here does not survive the round trip to this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Seed", DbType="Decimal(20,0) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Seed
		{
			get
			{
				return this._Seed;
			}
			set
			{
				if ((this._Seed != value))
				{
					this._Seed = value;
				}
			}
		}
		
		/// <summary>
		/// IsVersion marks this rowversion as the row's concurrency token. On update, LINQ to SQL
		/// matches it against the value that was read, and a mismatch raises a
		/// ChangeConflictException at SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DBTimesTamp", DbType="rowversion NOT NULL", CanBeNull=false, IsVersion=true, IsDbGenerated=true, AutoSync=AutoSync.Always, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary DBTimesTamp
		{
			get
			{
				return this._DBTimesTamp;
			}
			set
			{
				// Binary's != operator compares byte contents, so reloading the same version
				// leaves the field as it is.
				if ((this._DBTimesTamp != value))
				{
					this._DBTimesTamp = value;
				}
			}
		}
		
		/// <summary>
		/// Comment is NVarChar(500), the only Unicode column in this table; the other text columns
		/// are VarChar.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(500)", UpdateCheck=UpdateCheck.Never)]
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
#pragma warning restore 1591
