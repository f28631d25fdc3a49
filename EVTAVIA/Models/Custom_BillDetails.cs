/*
 * Maps each row of dbo.Custom_BillDetails to an object through LINQ to SQL attributes. Each row
 * holds three integer keys and 32 nullable SysDiy slots whose SQL types follow a fixed pattern:
 * text in 1 to 5 and 11 to 26, Decimal(24,10) in 6 to 10 and 27 to 31, and DateTime in 32. LINQ to
 * SQL builds instances with the empty constructor and fills the private fields named in each
 * Storage argument directly, so the property setters run only when application code assigns
 * values. No member is marked as a primary key and no association is declared, so any link to
 * Custom_BillIndex through the shared BillId and BillType has to be written in the query itself.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	/// <summary>
	/// The Table name fixes the schema and table that
	/// DataContext.GetTable&lt;Custom_BillDetails&gt;() reads. Because no column has IsPrimaryKey,
	/// LINQ to SQL refuses to insert, update or delete objects of this type through SubmitChanges,
	/// and it does no identity caching, so each result row becomes a new object.
	/// </summary>
	[Table(Name="dbo.Custom_BillDetails")]
	public class Custom_BillDetails
	{
		
		/// <summary>
		/// The backing fields are the real targets of the mapping, since the Column attributes name
		/// them in Storage strings. Renaming a field without changing the matching string therefore
		/// breaks loading at run time, not at compile time.
		/// </summary>
		private System.Nullable<int> _BillId;
		
		/// <summary>
		/// Detailid is the one key on this type that Custom_BillIndex lacks.
		/// </summary>
		private System.Nullable<int> _Detailid;
		
		private System.Nullable<int> _BillType;
		
		/// <summary>
		/// String slots map to VarChar(500). Nothing in this class checks length, so the
		/// 500-character limit is enforced only by the database.
		/// </summary>
		private string _SysDiy1;
		
		private string _SysDiy2;
		
		private string _SysDiy3;
		
		private string _SysDiy4;
		
		private string _SysDiy5;
		
		/// <summary>
		/// Decimal(24,10) keeps 10 digits after the point and 14 before it, so 12345678901234.5
		/// fits but 123456789012345 does not. Every value the column can hold fits in a C# decimal,
		/// which carries at least 28 significant digits.
		/// </summary>
		private System.Nullable<decimal> _SysDiy6;
		
		private System.Nullable<decimal> _SysDiy7;
		
		private System.Nullable<decimal> _SysDiy8;
		
		private System.Nullable<decimal> _SysDiy9;
		
		private System.Nullable<decimal> _SysDiy10;
		
		private string _SysDiy11;
		
		private string _SysDiy12;
		
		private string _SysDiy13;
		
		private string _SysDiy14;
		
		private string _SysDiy15;
		
		private string _SysDiy16;
		
		private string _SysDiy17;
		
		private string _SysDiy18;
		
		private string _SysDiy19;
		
		private string _SysDiy20;
		
		private string _SysDiy21;
		
		private string _SysDiy22;
		
		private string _SysDiy23;
		
		private string _SysDiy24;
		
		private string _SysDiy25;
		
		private string _SysDiy26;
		
		private System.Nullable<decimal> _SysDiy27;
		
		private System.Nullable<decimal> _SysDiy28;
		
		private System.Nullable<decimal> _SysDiy29;
		
		private System.Nullable<decimal> _SysDiy30;
		
		private System.Nullable<decimal> _SysDiy31;
		
		/// <summary>
		/// Maps to SQL DateTime, whose range begins far above DateTime.MinValue and whose precision
		/// is about 3 milliseconds. A value read back from the database can therefore differ
		/// slightly from the one assigned in code.
		/// </summary>
		private System.Nullable<System.DateTime> _SysDiy32;
		
		/// <summary>
		/// LINQ to SQL needs this empty constructor to create objects while reading query results;
		/// every field starts as null.
		/// </summary>
		public Custom_BillDetails()
		{
		}
		
		[Column(Storage="_BillId", DbType="Int")]
		public System.Nullable<int> BillId
		{
			get
			{
				return this._BillId;
			}
			set
			{
				// The inequality check skips assignments of an equal value. For Nullable<int>,
				// null against null counts as equal and null against any number counts as
				// different, so setting 5 over null stores 5.
				if ((this._BillId != value))
				{
					this._BillId = value;
				}
			}
		}
		
		[Column(Storage="_Detailid", DbType="Int")]
		public System.Nullable<int> Detailid
		{
			get
			{
				return this._Detailid;
			}
			set
			{
				if ((this._Detailid != value))
				{
					this._Detailid = value;
				}
			}
		}
		
		[Column(Storage="_BillType", DbType="Int")]
		public System.Nullable<int> BillType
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
		
		[Column(Storage="_SysDiy1", DbType="VarChar(500)")]
		public string SysDiy1
		{
			get
			{
				return this._SysDiy1;
			}
			set
			{
				// String != compares by value, ordinally. Assigning an equal string held in a
				// different instance is skipped, while "a" over "A" is stored.
				if ((this._SysDiy1 != value))
				{
					this._SysDiy1 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy2", DbType="VarChar(500)")]
		public string SysDiy2
		{
			get
			{
				return this._SysDiy2;
			}
			set
			{
				if ((this._SysDiy2 != value))
				{
					this._SysDiy2 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy3", DbType="VarChar(500)")]
		public string SysDiy3
		{
			get
			{
				return this._SysDiy3;
			}
			set
			{
				if ((this._SysDiy3 != value))
				{
					this._SysDiy3 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy4", DbType="VarChar(500)")]
		public string SysDiy4
		{
			get
			{
				return this._SysDiy4;
			}
			set
			{
				if ((this._SysDiy4 != value))
				{
					this._SysDiy4 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy5", DbType="VarChar(500)")]
		public string SysDiy5
		{
			get
			{
				return this._SysDiy5;
			}
			set
			{
				if ((this._SysDiy5 != value))
				{
					this._SysDiy5 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy6", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy6
		{
			get
			{
				return this._SysDiy6;
			}
			set
			{
				// Decimal equality ignores scale, so setting 1.00m when 1.0m is stored leaves 1.0m
				// in place and the value keeps printing as "1.0". The same holds for every decimal
				// slot in this class.
				if ((this._SysDiy6 != value))
				{
					this._SysDiy6 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy7", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy7
		{
			get
			{
				return this._SysDiy7;
			}
			set
			{
				if ((this._SysDiy7 != value))
				{
					this._SysDiy7 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy8", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy8
		{
			get
			{
				return this._SysDiy8;
			}
			set
			{
				if ((this._SysDiy8 != value))
				{
					this._SysDiy8 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy9", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy9
		{
			get
			{
				return this._SysDiy9;
			}
			set
			{
				if ((this._SysDiy9 != value))
				{
					this._SysDiy9 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy10", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy10
		{
			get
			{
				return this._SysDiy10;
			}
			set
			{
				if ((this._SysDiy10 != value))
				{
					this._SysDiy10 = value;
				}
			}
		}
		
		/// <summary>
		/// Slots 11 to 26 are a second run of text slots, all VarChar(500) like slots 1 to 5.
		/// </summary>
		[Column(Storage="_SysDiy11", DbType="VarChar(500)")]
		public string SysDiy11
		{
			get
			{
				return this._SysDiy11;
			}
			set
			{
				if ((this._SysDiy11 != value))
				{
					this._SysDiy11 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy12", DbType="VarChar(500)")]
		public string SysDiy12
		{
			get
			{
				return this._SysDiy12;
			}
			set
			{
				if ((this._SysDiy12 != value))
				{
					this._SysDiy12 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy13", DbType="VarChar(500)")]
		public string SysDiy13
		{
			get
			{
				return this._SysDiy13;
			}
			set
			{
				if ((this._SysDiy13 != value))
				{
					this._SysDiy13 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy14", DbType="VarChar(500)")]
		public string SysDiy14
		{
			get
			{
				return this._SysDiy14;
			}
			set
			{
				if ((this._SysDiy14 != value))
				{
					this._SysDiy14 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy15", DbType="VarChar(500)")]
		public string SysDiy15
		{
			get
			{
				return this._SysDiy15;
			}
			set
			{
				if ((this._SysDiy15 != value))
				{
					this._SysDiy15 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy16", DbType="VarChar(500)")]
		public string SysDiy16
		{
			get
			{
				return this._SysDiy16;
			}
			set
			{
				if ((this._SysDiy16 != value))
				{
					this._SysDiy16 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy17", DbType="VarChar(500)")]
		public string SysDiy17
		{
			get
			{
				return this._SysDiy17;
			}
			set
			{
				if ((this._SysDiy17 != value))
				{
					this._SysDiy17 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy18", DbType="VarChar(500)")]
		public string SysDiy18
		{
			get
			{
				return this._SysDiy18;
			}
			set
			{
				if ((this._SysDiy18 != value))
				{
					this._SysDiy18 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy19", DbType="VarChar(500)")]
		public string SysDiy19
		{
			get
			{
				return this._SysDiy19;
			}
			set
			{
				if ((this._SysDiy19 != value))
				{
					this._SysDiy19 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy20", DbType="VarChar(500)")]
		public string SysDiy20
		{
			get
			{
				return this._SysDiy20;
			}
			set
			{
				if ((this._SysDiy20 != value))
				{
					this._SysDiy20 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy21", DbType="VarChar(500)")]
		public string SysDiy21
		{
			get
			{
				return this._SysDiy21;
			}
			set
			{
				if ((this._SysDiy21 != value))
				{
					this._SysDiy21 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy22", DbType="VarChar(500)")]
		public string SysDiy22
		{
			get
			{
				return this._SysDiy22;
			}
			set
			{
				if ((this._SysDiy22 != value))
				{
					this._SysDiy22 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy23", DbType="VarChar(500)")]
		public string SysDiy23
		{
			get
			{
				return this._SysDiy23;
			}
			set
			{
				if ((this._SysDiy23 != value))
				{
					this._SysDiy23 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy24", DbType="VarChar(500)")]
		public string SysDiy24
		{
			get
			{
				return this._SysDiy24;
			}
			set
			{
				if ((this._SysDiy24 != value))
				{
					this._SysDiy24 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy25", DbType="VarChar(500)")]
		public string SysDiy25
		{
			get
			{
				return this._SysDiy25;
			}
			set
			{
				if ((this._SysDiy25 != value))
				{
					this._SysDiy25 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy26", DbType="VarChar(500)")]
		public string SysDiy26
		{
			get
			{
				return this._SysDiy26;
			}
			set
			{
				if ((this._SysDiy26 != value))
				{
					this._SysDiy26 = value;
				}
			}
		}
		
		/// <summary>
		/// Slots 27 to 31 switch back to Decimal(24,10), matching slots 6 to 10 in type and size.
		/// </summary>
		[Column(Storage="_SysDiy27", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy27
		{
			get
			{
				return this._SysDiy27;
			}
			set
			{
				if ((this._SysDiy27 != value))
				{
					this._SysDiy27 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy28", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy28
		{
			get
			{
				return this._SysDiy28;
			}
			set
			{
				if ((this._SysDiy28 != value))
				{
					this._SysDiy28 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy29", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy29
		{
			get
			{
				return this._SysDiy29;
			}
			set
			{
				if ((this._SysDiy29 != value))
				{
					this._SysDiy29 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy30", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy30
		{
			get
			{
				return this._SysDiy30;
			}
			set
			{
				if ((this._SysDiy30 != value))
				{
					this._SysDiy30 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy31", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy31
		{
			get
			{
				return this._SysDiy31;
			}
			set
			{
				if ((this._SysDiy31 != value))
				{
					this._SysDiy31 = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy32", DbType="DateTime")]
		public System.Nullable<System.DateTime> SysDiy32
		{
			get
			{
				return this._SysDiy32;
			}
			set
			{
				// DateTime? equality compares ticks only. Assigning a value that differs from the
				// stored one only in DateTimeKind is skipped, and the old Kind remains.
				if ((this._SysDiy32 != value))
				{
					this._SysDiy32 = value;
				}
			}
		}
	}
}
