/*
 * Maps each row of the dbo.Ac_Voucher_Bill_Backup table to one object for LINQ to SQL, with one
 * private field per column and one public property per field. When a DataContext runs a query, it
 * creates the object with the empty constructor and fills the fields directly through the Storage
 * names, while other code reads and writes through the properties. Every column is nullable, and
 * no member is marked IsPrimaryKey, so LINQ to SQL can query these rows but will not insert,
 * update or delete them through SubmitChanges.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
	/// <summary>
	/// The Name goes into the generated SQL as written, so it must match the schema-qualified table
	/// name in the database.
	/// </summary>
	[Table(Name = "dbo.Ac_Voucher_Bill_Backup")]
	public class Ac_Voucher_Bill_Backup
	{
		/// <summary>
		/// Nullable is needed because a NULL in a column bound to a non-nullable field makes LINQ
		/// to SQL throw while reading the row.
		/// </summary>
		private System.Nullable<decimal> _BillNumberId;

		private string _Summary;

		private string _STypeId;

		private string _ATypeId;

		private string _ATypeId2;

		private System.Nullable<int> _Fdc;

		private string _F_ExchId;

		private string _F_ExchIdFor;

		private System.Nullable<decimal> _FDebitTotal;

		private System.Nullable<decimal> _FDebitTotalFor;

		private System.Nullable<decimal> _FCreditTotal;

		private System.Nullable<decimal> _FCreditTotalFor;

		private System.Nullable<decimal> _ID;

		private System.Nullable<decimal> _OldID;

		private System.Nullable<int> _FCashFlowItem;

		private string _AscIds;

		private string _FSettleNo;

		private System.Nullable<int> _FSettleTypeID;

		private System.Nullable<System.DateTime> _FSettleDate;

		private string _FYear;

		private System.Nullable<int> _FPeriod;

		private string _Comment;

		private System.Nullable<int> _Cid;

		private System.Nullable<int> _RowNo;

		private System.Nullable<decimal> _Rate;

		private System.Nullable<int> _FAdc;

		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to build instances while reading
		/// rows, and every field then starts as null.
		/// </summary>
		public Ac_Voucher_Bill_Backup()
		{
		}

		/// <summary>
		/// No Name is given, so the column name defaults to the property name, and renaming the
		/// property changes which SQL column is read. Storage makes LINQ to SQL write _BillNumberId
		/// directly, so this setter does not run when rows are loaded. Decimal(18,0) has scale 0
		/// and stores no digits after the point.
		/// </summary>
		[Column(Storage = "_BillNumberId", DbType = "Decimal(18,0)")]
		public System.Nullable<decimal> BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				// The lifted != treats two nulls as equal and null as unequal to any value, so
				// assigning the current value skips the write; with no change events raised, the
				// check only avoids a redundant store.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}

		/// <summary>
		/// VarChar is a non-Unicode type, so characters outside the database code page may not
		/// round-trip, and the setter does not check the 400-character limit.
		/// </summary>
		[Column(Storage = "_Summary", DbType = "VarChar(400)")]
		public string Summary
		{
			get
			{
				return this._Summary;
			}
			set
			{
				if ((this._Summary != value))
				{
					this._Summary = value;
				}
			}
		}

		[Column(Storage = "_STypeId", DbType = "VarChar(50)")]
		public string STypeId
		{
			get
			{
				return this._STypeId;
			}
			set
			{
				if ((this._STypeId != value))
				{
					this._STypeId = value;
				}
			}
		}

		[Column(Storage = "_ATypeId", DbType = "VarChar(50)")]
		public string ATypeId
		{
			get
			{
				return this._ATypeId;
			}
			set
			{
				if ((this._ATypeId != value))
				{
					this._ATypeId = value;
				}
			}
		}

		[Column(Storage = "_ATypeId2", DbType = "VarChar(50)")]
		public string ATypeId2
		{
			get
			{
				return this._ATypeId2;
			}
			set
			{
				if ((this._ATypeId2 != value))
				{
					this._ATypeId2 = value;
				}
			}
		}

		[Column(Storage = "_Fdc", DbType = "Int")]
		public System.Nullable<int> Fdc
		{
			get
			{
				return this._Fdc;
			}
			set
			{
				if ((this._Fdc != value))
				{
					this._Fdc = value;
				}
			}
		}

		[Column(Storage = "_F_ExchId", DbType = "VarChar(50)")]
		public string F_ExchId
		{
			get
			{
				return this._F_ExchId;
			}
			set
			{
				if ((this._F_ExchId != value))
				{
					this._F_ExchId = value;
				}
			}
		}

		[Column(Storage = "_F_ExchIdFor", DbType = "VarChar(50)")]
		public string F_ExchIdFor
		{
			get
			{
				return this._F_ExchIdFor;
			}
			set
			{
				if ((this._F_ExchIdFor != value))
				{
					this._F_ExchIdFor = value;
				}
			}
		}

		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it, so 12345.6789 fits
		/// exactly, while a C# decimal with more than 10 fraction digits has more precision than
		/// the column stores.
		/// </summary>
		[Column(Storage = "_FDebitTotal", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> FDebitTotal
		{
			get
			{
				return this._FDebitTotal;
			}
			set
			{
				if ((this._FDebitTotal != value))
				{
					this._FDebitTotal = value;
				}
			}
		}

		[Column(Storage = "_FDebitTotalFor", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> FDebitTotalFor
		{
			get
			{
				return this._FDebitTotalFor;
			}
			set
			{
				if ((this._FDebitTotalFor != value))
				{
					this._FDebitTotalFor = value;
				}
			}
		}

		[Column(Storage = "_FCreditTotal", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> FCreditTotal
		{
			get
			{
				return this._FCreditTotal;
			}
			set
			{
				if ((this._FCreditTotal != value))
				{
					this._FCreditTotal = value;
				}
			}
		}

		[Column(Storage = "_FCreditTotalFor", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> FCreditTotalFor
		{
			get
			{
				return this._FCreditTotalFor;
			}
			set
			{
				if ((this._FCreditTotalFor != value))
				{
					this._FCreditTotalFor = value;
				}
			}
		}

		/// <summary>
		/// ID and OldID are both nullable whole-number decimals, and neither is marked as a key, so
		/// LINQ to SQL uses neither of them to identify a row.
		/// </summary>
		[Column(Storage = "_ID", DbType = "Decimal(18,0)")]
		public System.Nullable<decimal> ID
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

		[Column(Storage = "_OldID", DbType = "Decimal(18,0)")]
		public System.Nullable<decimal> OldID
		{
			get
			{
				return this._OldID;
			}
			set
			{
				if ((this._OldID != value))
				{
					this._OldID = value;
				}
			}
		}

		[Column(Storage = "_FCashFlowItem", DbType = "Int")]
		public System.Nullable<int> FCashFlowItem
		{
			get
			{
				return this._FCashFlowItem;
			}
			set
			{
				if ((this._FCashFlowItem != value))
				{
					this._FCashFlowItem = value;
				}
			}
		}

		/// <summary>
		/// At 4000 characters this is the widest text column in the table, and the setter still
		/// accepts any length.
		/// </summary>
		[Column(Storage = "_AscIds", DbType = "VarChar(4000)")]
		public string AscIds
		{
			get
			{
				return this._AscIds;
			}
			set
			{
				if ((this._AscIds != value))
				{
					this._AscIds = value;
				}
			}
		}

		[Column(Storage = "_FSettleNo", DbType = "VarChar(200)")]
		public string FSettleNo
		{
			get
			{
				return this._FSettleNo;
			}
			set
			{
				if ((this._FSettleNo != value))
				{
					this._FSettleNo = value;
				}
			}
		}

		[Column(Storage = "_FSettleTypeID", DbType = "Int")]
		public System.Nullable<int> FSettleTypeID
		{
			get
			{
				return this._FSettleTypeID;
			}
			set
			{
				if ((this._FSettleTypeID != value))
				{
					this._FSettleTypeID = value;
				}
			}
		}

		/// <summary>
		/// SQL Server DateTime covers a narrower range than System.DateTime, so DateTime.MinValue
		/// cannot be stored in this column.
		/// </summary>
		[Column(Storage = "_FSettleDate", DbType = "DateTime")]
		public System.Nullable<System.DateTime> FSettleDate
		{
			get
			{
				return this._FSettleDate;
			}
			set
			{
				if ((this._FSettleDate != value))
				{
					this._FSettleDate = value;
				}
			}
		}

		/// <summary>
		/// FYear is text here, while the log table maps its year column as Int, so a copy between
		/// the two needs a string that parses as an integer.
		/// </summary>
		[Column(Storage = "_FYear", DbType = "VarChar(100)")]
		public string FYear
		{
			get
			{
				return this._FYear;
			}
			set
			{
				if ((this._FYear != value))
				{
					this._FYear = value;
				}
			}
		}

		[Column(Storage = "_FPeriod", DbType = "Int")]
		public System.Nullable<int> FPeriod
		{
			get
			{
				return this._FPeriod;
			}
			set
			{
				if ((this._FPeriod != value))
				{
					this._FPeriod = value;
				}
			}
		}

		[Column(Storage = "_Comment", DbType = "VarChar(500)")]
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

		[Column(Storage = "_Cid", DbType = "Int")]
		public System.Nullable<int> Cid
		{
			get
			{
				return this._Cid;
			}
			set
			{
				if ((this._Cid != value))
				{
					this._Cid = value;
				}
			}
		}

		[Column(Storage = "_RowNo", DbType = "Int")]
		public System.Nullable<int> RowNo
		{
			get
			{
				return this._RowNo;
			}
			set
			{
				if ((this._RowNo != value))
				{
					this._RowNo = value;
				}
			}
		}

		/// <summary>
		/// Rate uses the same Decimal(24,10) precision as the debit and credit totals.
		/// </summary>
		[Column(Storage = "_Rate", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> Rate
		{
			get
			{
				return this._Rate;
			}
			set
			{
				if ((this._Rate != value))
				{
					this._Rate = value;
				}
			}
		}

		/// <summary>
		/// FAdc is an Int column like Fdc, so values must fit in 32 bits.
		/// </summary>
		[Column(Storage = "_FAdc", DbType = "Int")]
		public System.Nullable<int> FAdc
		{
			get
			{
				return this._FAdc;
			}
			set
			{
				if ((this._FAdc != value))
				{
					this._FAdc = value;
				}
			}
		}
	}
}
