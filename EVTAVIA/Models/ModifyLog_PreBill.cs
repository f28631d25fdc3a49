/*
 * Maps rows of the dbo.ModifyLog_PreBill table to objects for LINQ to SQL. The Table attribute
 * names the table, and each property's Column attribute links it to a private backing field
 * through Storage, so the runtime reads and writes the fields directly when it materializes rows.
 * Columns declared NOT NULL use non-nullable C# types and the others use nullable ones, so NULL
 * values load without error.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace EVTAVIA.Models
{
	[Table(Name = "dbo.ModifyLog_PreBill")]
	public class ModifyLog_PreBill
	{
		/// <summary>
		/// These backing fields are the ones named in the Storage settings below, so renaming a
		/// field means changing its Storage string to match.
		/// </summary>
		private decimal _BillNumberId;
		private int _BillType;
		private string _Comment;
		private string _AtypeId;
		private decimal? _total;
		private int? _TeamNo;
		private int _ID;
		private int? _TeamNO1;
		private string _Stypeid;
		private decimal? _ntotal;
		private int? _vipcardid;
		private int? _ShowOrder;
		private decimal? _RelevanceBillId;
		private System.DateTime? _ModifyTime;
		private int? _ModifyCount;
		public ModifyLog_PreBill()
		{
		}

		/// <summary>
		/// Decimal(10,0) holds whole numbers of up to 10 digits, so no fractional part is stored.
		/// </summary>
		[Column(Storage = "_BillNumberId", DbType = "Decimal(10,0) NOT NULL")]
		public decimal BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			// Each setter assigns only when the value differs, but no change notification is
			// raised, so the outcome is the same as a plain assignment. For the nullable
			// properties the lifted != treats null and 5 as different, so setting null clears a
			// stored value.
			set
			{
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}

		[Column(Storage = "_BillType", DbType = "Int NOT NULL")]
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
		/// Strings longer than 256 characters don't fit this column.
		/// </summary>
		[Column(Storage = "_Comment", DbType = "VarChar(256)")]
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

		[Column(Storage = "_AtypeId", DbType = "VarChar(50)")]
		public string AtypeId
		{
			get
			{
				return this._AtypeId;
			}
			set
			{
				if ((this._AtypeId != value))
				{
					this._AtypeId = value;
				}
			}
		}

		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after, so
		/// 12345678901234.0123456789 fits.
		/// </summary>
		[Column(Storage = "_total", DbType = "Decimal(24,10)")]
		public decimal? total
		{
			get
			{
				return this._total;
			}
			set
			{
				if ((this._total != value))
				{
					this._total = value;
				}
			}
		}

		[Column(Storage = "_TeamNo", DbType = "Int")]
		public int? TeamNo
		{
			get
			{
				return this._TeamNo;
			}
			set
			{
				if ((this._TeamNo != value))
				{
					this._TeamNo = value;
				}
			}
		}

		/// <summary>
		/// No column here, including ID, is marked IsPrimaryKey, so LINQ to SQL has no identity to
		/// track rows by.
		/// </summary>
		[Column(Storage = "_ID", DbType = "Int NOT NULL")]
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

		[Column(Storage = "_TeamNO1", DbType = "Int")]
		public int? TeamNO1
		{
			get
			{
				return this._TeamNO1;
			}
			set
			{
				if ((this._TeamNO1 != value))
				{
					this._TeamNO1 = value;
				}
			}
		}

		[Column(Storage = "_Stypeid", DbType = "VarChar(50)")]
		public string Stypeid
		{
			get
			{
				return this._Stypeid;
			}
			set
			{
				if ((this._Stypeid != value))
				{
					this._Stypeid = value;
				}
			}
		}

		[Column(Storage = "_ntotal", DbType = "Decimal(24,10)")]
		public decimal? ntotal
		{
			get
			{
				return this._ntotal;
			}
			set
			{
				if ((this._ntotal != value))
				{
					this._ntotal = value;
				}
			}
		}

		[Column(Storage = "_vipcardid", DbType = "Int")]
		public int? vipcardid
		{
			get
			{
				return this._vipcardid;
			}
			set
			{
				if ((this._vipcardid != value))
				{
					this._vipcardid = value;
				}
			}
		}

		[Column(Storage = "_ShowOrder", DbType = "Int")]
		public int? ShowOrder
		{
			get
			{
				return this._ShowOrder;
			}
			set
			{
				if ((this._ShowOrder != value))
				{
					this._ShowOrder = value;
				}
			}
		}

		[Column(Storage = "_RelevanceBillId", DbType = "Decimal(10,0)")]
		public decimal? RelevanceBillId
		{
			get
			{
				return this._RelevanceBillId;
			}
			set
			{
				if ((this._RelevanceBillId != value))
				{
					this._RelevanceBillId = value;
				}
			}
		}

		[Column(Storage = "_ModifyTime", DbType = "DateTime")]
		public System.DateTime? ModifyTime
		{
			get
			{
				return this._ModifyTime;
			}
			set
			{
				if ((this._ModifyTime != value))
				{
					this._ModifyTime = value;
				}
			}
		}

		[Column(Storage = "_ModifyCount", DbType = "Int")]
		public int? ModifyCount
		{
			get
			{
				return this._ModifyCount;
			}
			set
			{
				if ((this._ModifyCount != value))
				{
					this._ModifyCount = value;
				}
			}
		}
	}
}
