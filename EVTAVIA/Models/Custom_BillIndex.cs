/*
 * Maps rows of dbo.Custom_BillIndex through LINQ to SQL in the same way as Custom_BillDetails:
 * BillId and BillType, then 32 nullable slots suffixed _head. Their SQL types repeat the detail
 * pattern slot for slot, with text in 1 to 5 and 11 to 26, Decimal(24,10) in 6 to 10 and 27 to 31,
 * and DateTime in 32. Objects come from the empty constructor and are filled by LINQ to SQL
 * writing the private fields named in Storage, which bypasses the setters. Because slot n here and
 * slot n in Custom_BillDetails share CLR and SQL type, values can be copied slot to slot without
 * conversion. No primary key or association is declared.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	/// <summary>
	/// With no IsPrimaryKey member, LINQ to SQL will not insert, update or delete objects of this
	/// type. It also keeps no identity cache for it, so two reads of the same row yield two
	/// separate objects.
	/// </summary>
	[Table(Name="dbo.Custom_BillIndex")]
	public class Custom_BillIndex
	{
		
		/// <summary>
		/// BillId and BillType carry the same names and types as two of the keys in
		/// Custom_BillDetails. That shared pair is the only key these rows have for lining up with
		/// detail rows.
		/// </summary>
		private System.Nullable<int> _BillId;
		
		private System.Nullable<int> _BillType;
		
		/// <summary>
		/// Each _head string maps to VarChar(500), the same limit as the detail slots, enforced
		/// only by the database since nothing here checks length.
		/// </summary>
		private string _SysDiy1_head;
		
		private string _SysDiy2_head;
		
		private string _SysDiy3_head;
		
		private string _SysDiy4_head;
		
		private string _SysDiy5_head;
		
		/// <summary>
		/// This has the same Decimal(24,10) shape as the detail slots, so a value such as
		/// 0.00000000005 has an eleventh fractional digit the column cannot keep.
		/// </summary>
		private System.Nullable<decimal> _SysDiy6_head;
		
		private System.Nullable<decimal> _SysDiy7_head;
		
		private System.Nullable<decimal> _SysDiy8_head;
		
		private System.Nullable<decimal> _SysDiy9_head;
		
		private System.Nullable<decimal> _SysDiy10_head;
		
		private string _SysDiy11_head;
		
		private string _SysDiy12_head;
		
		private string _SysDiy13_head;
		
		private string _SysDiy14_head;
		
		private string _SysDiy15_head;
		
		private string _SysDiy16_head;
		
		private string _SysDiy17_head;
		
		private string _SysDiy18_head;
		
		private string _SysDiy19_head;
		
		private string _SysDiy20_head;
		
		private string _SysDiy21_head;
		
		private string _SysDiy22_head;
		
		private string _SysDiy23_head;
		
		private string _SysDiy24_head;
		
		private string _SysDiy25_head;
		
		private string _SysDiy26_head;
		
		private System.Nullable<decimal> _SysDiy27_head;
		
		private System.Nullable<decimal> _SysDiy28_head;
		
		private System.Nullable<decimal> _SysDiy29_head;
		
		private System.Nullable<decimal> _SysDiy30_head;
		
		private System.Nullable<decimal> _SysDiy31_head;
		
		/// <summary>
		/// A null here maps to SQL NULL. A real value must fall within the SQL datetime range,
		/// which does not reach down to DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _SysDiy32_head;
		
		/// <summary>
		/// The empty constructor lets LINQ to SQL create objects while reading query results; every
		/// field starts as null.
		/// </summary>
		public Custom_BillIndex()
		{
		}
		
		/// <summary>
		/// Storage names the field that LINQ to SQL reads and writes directly. Loading a row
		/// therefore never passes through the setter below, and its equality check affects only
		/// assignments made by application code.
		/// </summary>
		[Column(Storage="_BillId", DbType="Int")]
		public System.Nullable<int> BillId
		{
			get
			{
				return this._BillId;
			}
			set
			{
				// Nullable<int> != treats null against null as equal but null against 0 as
				// different, so assigning null over 0 does store null.
				if ((this._BillId != value))
				{
					this._BillId = value;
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
		
		[Column(Storage="_SysDiy1_head", DbType="VarChar(500)")]
		public string SysDiy1_head
		{
			get
			{
				return this._SysDiy1_head;
			}
			set
			{
				// Ordinal string comparison treats an empty string and null as different.
				// Assigning "" over null therefore stores "", which maps to an empty VarChar
				// rather than NULL.
				if ((this._SysDiy1_head != value))
				{
					this._SysDiy1_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy2_head", DbType="VarChar(500)")]
		public string SysDiy2_head
		{
			get
			{
				return this._SysDiy2_head;
			}
			set
			{
				if ((this._SysDiy2_head != value))
				{
					this._SysDiy2_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy3_head", DbType="VarChar(500)")]
		public string SysDiy3_head
		{
			get
			{
				return this._SysDiy3_head;
			}
			set
			{
				if ((this._SysDiy3_head != value))
				{
					this._SysDiy3_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy4_head", DbType="VarChar(500)")]
		public string SysDiy4_head
		{
			get
			{
				return this._SysDiy4_head;
			}
			set
			{
				if ((this._SysDiy4_head != value))
				{
					this._SysDiy4_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy5_head", DbType="VarChar(500)")]
		public string SysDiy5_head
		{
			get
			{
				return this._SysDiy5_head;
			}
			set
			{
				if ((this._SysDiy5_head != value))
				{
					this._SysDiy5_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy6_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy6_head
		{
			get
			{
				return this._SysDiy6_head;
			}
			set
			{
				// Because 2.50m == 2.5m, assigning 2.50m over a stored 2.5m is skipped, and the
				// stored value still prints with one fractional digit.
				if ((this._SysDiy6_head != value))
				{
					this._SysDiy6_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy7_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy7_head
		{
			get
			{
				return this._SysDiy7_head;
			}
			set
			{
				if ((this._SysDiy7_head != value))
				{
					this._SysDiy7_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy8_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy8_head
		{
			get
			{
				return this._SysDiy8_head;
			}
			set
			{
				if ((this._SysDiy8_head != value))
				{
					this._SysDiy8_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy9_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy9_head
		{
			get
			{
				return this._SysDiy9_head;
			}
			set
			{
				if ((this._SysDiy9_head != value))
				{
					this._SysDiy9_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy10_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy10_head
		{
			get
			{
				return this._SysDiy10_head;
			}
			set
			{
				if ((this._SysDiy10_head != value))
				{
					this._SysDiy10_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy11_head", DbType="VarChar(500)")]
		public string SysDiy11_head
		{
			get
			{
				return this._SysDiy11_head;
			}
			set
			{
				if ((this._SysDiy11_head != value))
				{
					this._SysDiy11_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy12_head", DbType="VarChar(500)")]
		public string SysDiy12_head
		{
			get
			{
				return this._SysDiy12_head;
			}
			set
			{
				if ((this._SysDiy12_head != value))
				{
					this._SysDiy12_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy13_head", DbType="VarChar(500)")]
		public string SysDiy13_head
		{
			get
			{
				return this._SysDiy13_head;
			}
			set
			{
				if ((this._SysDiy13_head != value))
				{
					this._SysDiy13_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy14_head", DbType="VarChar(500)")]
		public string SysDiy14_head
		{
			get
			{
				return this._SysDiy14_head;
			}
			set
			{
				if ((this._SysDiy14_head != value))
				{
					this._SysDiy14_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy15_head", DbType="VarChar(500)")]
		public string SysDiy15_head
		{
			get
			{
				return this._SysDiy15_head;
			}
			set
			{
				if ((this._SysDiy15_head != value))
				{
					this._SysDiy15_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy16_head", DbType="VarChar(500)")]
		public string SysDiy16_head
		{
			get
			{
				return this._SysDiy16_head;
			}
			set
			{
				if ((this._SysDiy16_head != value))
				{
					this._SysDiy16_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy17_head", DbType="VarChar(500)")]
		public string SysDiy17_head
		{
			get
			{
				return this._SysDiy17_head;
			}
			set
			{
				if ((this._SysDiy17_head != value))
				{
					this._SysDiy17_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy18_head", DbType="VarChar(500)")]
		public string SysDiy18_head
		{
			get
			{
				return this._SysDiy18_head;
			}
			set
			{
				if ((this._SysDiy18_head != value))
				{
					this._SysDiy18_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy19_head", DbType="VarChar(500)")]
		public string SysDiy19_head
		{
			get
			{
				return this._SysDiy19_head;
			}
			set
			{
				if ((this._SysDiy19_head != value))
				{
					this._SysDiy19_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy20_head", DbType="VarChar(500)")]
		public string SysDiy20_head
		{
			get
			{
				return this._SysDiy20_head;
			}
			set
			{
				if ((this._SysDiy20_head != value))
				{
					this._SysDiy20_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy21_head", DbType="VarChar(500)")]
		public string SysDiy21_head
		{
			get
			{
				return this._SysDiy21_head;
			}
			set
			{
				if ((this._SysDiy21_head != value))
				{
					this._SysDiy21_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy22_head", DbType="VarChar(500)")]
		public string SysDiy22_head
		{
			get
			{
				return this._SysDiy22_head;
			}
			set
			{
				if ((this._SysDiy22_head != value))
				{
					this._SysDiy22_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy23_head", DbType="VarChar(500)")]
		public string SysDiy23_head
		{
			get
			{
				return this._SysDiy23_head;
			}
			set
			{
				if ((this._SysDiy23_head != value))
				{
					this._SysDiy23_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy24_head", DbType="VarChar(500)")]
		public string SysDiy24_head
		{
			get
			{
				return this._SysDiy24_head;
			}
			set
			{
				if ((this._SysDiy24_head != value))
				{
					this._SysDiy24_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy25_head", DbType="VarChar(500)")]
		public string SysDiy25_head
		{
			get
			{
				return this._SysDiy25_head;
			}
			set
			{
				if ((this._SysDiy25_head != value))
				{
					this._SysDiy25_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy26_head", DbType="VarChar(500)")]
		public string SysDiy26_head
		{
			get
			{
				return this._SysDiy26_head;
			}
			set
			{
				if ((this._SysDiy26_head != value))
				{
					this._SysDiy26_head = value;
				}
			}
		}
		
		/// <summary>
		/// Slots 27 to 31 return to decimals after the sixteen text slots 11 to 26, mirroring slots
		/// 27 to 31 in Custom_BillDetails.
		/// </summary>
		[Column(Storage="_SysDiy27_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy27_head
		{
			get
			{
				return this._SysDiy27_head;
			}
			set
			{
				if ((this._SysDiy27_head != value))
				{
					this._SysDiy27_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy28_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy28_head
		{
			get
			{
				return this._SysDiy28_head;
			}
			set
			{
				if ((this._SysDiy28_head != value))
				{
					this._SysDiy28_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy29_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy29_head
		{
			get
			{
				return this._SysDiy29_head;
			}
			set
			{
				if ((this._SysDiy29_head != value))
				{
					this._SysDiy29_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy30_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy30_head
		{
			get
			{
				return this._SysDiy30_head;
			}
			set
			{
				if ((this._SysDiy30_head != value))
				{
					this._SysDiy30_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy31_head", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> SysDiy31_head
		{
			get
			{
				return this._SysDiy31_head;
			}
			set
			{
				if ((this._SysDiy31_head != value))
				{
					this._SysDiy31_head = value;
				}
			}
		}
		
		[Column(Storage="_SysDiy32_head", DbType="DateTime")]
		public System.Nullable<System.DateTime> SysDiy32_head
		{
			get
			{
				return this._SysDiy32_head;
			}
			set
			{
				// DateTime? equality compares ticks and ignores DateTimeKind. A Utc value with the
				// same ticks as a stored Local value is skipped, and the Local Kind stays.
				if ((this._SysDiy32_head != value))
				{
					this._SysDiy32_head = value;
				}
			}
		}
	}
}
