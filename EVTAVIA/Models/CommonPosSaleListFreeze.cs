/*
 * Maps one row of dbo.CommonPosSaleListFreeze for LINQ to SQL. Each ColumnAttribute names a
 * private field as its Storage, and the DataContext reads and writes that field directly when it
 * loads or submits a row, bypassing the property setters. The class raises no change
 * notifications, so a DataContext that tracks it finds edits by comparing against the values it
 * read. Only ListID is produced by the database, and the caller must fill in every other NOT NULL
 * column before an insert.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CommonPosSaleListFreeze")]
	public class CommonPosSaleListFreeze
	{
		
		private int _PosVchCode;
		
		private int _ListID;
		
		private string _PtypeID;
		
		private System.Nullable<int> _ColorID;
		
		private System.Nullable<int> _SizeID;
		
		private decimal _Qty;
		
		private decimal _RetailPrice;
		
		private decimal _DisCount;
		
		private decimal _DisCountRate;
		
		private decimal _Price;
		
		private decimal _Sum;
		
		private int _IsPresent;
		
		private string _CXBillID;
		
		private decimal _CXJFXS;
		
		private int _IsUpSend;
		
		private int _UpLoadPosVchCode;
		
		private string _UniqueID;
		
		private string _ListRow;
		
		/// <summary>
		/// Leaves every field at its default: numbers are 0 and the two nullable IDs are null. The
		/// four strings PtypeID, CXBillID, UniqueID and ListRow are also null, and their columns
		/// are NOT NULL, so they must be assigned before an insert.
		/// </summary>
		public CommonPosSaleListFreeze()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosVchCode", DbType="Int NOT NULL")]
		public int PosVchCode
		{
			get
			{
				return this._PosVchCode;
			}
			set
			{
				// Stores the value only when it differs. With no notification hooks, the check
				// does nothing more than skip a same-value write, and every setter below follows
				// the same pattern.
				if ((this._PosVchCode != value))
				{
					this._PosVchCode = value;
				}
			}
		}

		/// <summary>
		/// ListID is an IDENTITY column. The database assigns it on insert and LINQ to SQL leaves
		/// it out of the INSERT, so a value set beforehand is not sent. AutoSync.Always then reads
		/// the stored value back into _ListID after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int ListID
		{
			get
			{
				return this._ListID;
			}
			set
			{
				if ((this._ListID != value))
				{
					this._ListID = value;
				}
			}
		}

		/// <summary>
		/// PtypeID
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string PtypeID
		{
			get
			{
				return this._PtypeID;
			}
			set
			{
				if ((this._PtypeID != value))
				{
					this._PtypeID = value;
				}
			}
		}

		/// <summary>
		/// A null ColorID is written as SQL NULL. The lifted != treats null and 5 as different but
		/// two nulls as equal, so setting null over null stores nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorID", DbType="Int")]
		public System.Nullable<int> ColorID
		{
			get
			{
				return this._ColorID;
			}
			set
			{
				if ((this._ColorID != value))
				{
					this._ColorID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeID", DbType="Int")]
		public System.Nullable<int> SizeID
		{
			get
			{
				return this._SizeID;
			}
			set
			{
				if ((this._SizeID != value))
				{
					this._SizeID = value;
				}
			}
		}

		/// <summary>
		/// 数量
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10) NOT NULL")]
		public decimal Qty
		{
			// Decimal(24,10) allows 14 digits before the point and 10 after. For example,
			// 12345678901234.5 fits but 123456789012345 does not, and anything past 10 decimal
			// places is not kept. All the other decimal columns use the same type.
			get
			{
				return this._Qty;
			}
			set
			{
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}

		/// <summary>
		/// 零售价
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetailPrice", DbType="Decimal(24,10) NOT NULL")]
		public decimal RetailPrice
		{
			get
			{
				return this._RetailPrice;
			}
			set
			{
				if ((this._RetailPrice != value))
				{
					this._RetailPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCount", DbType="Decimal(24,10) NOT NULL")]
		public decimal DisCount
		{
			get
			{
				return this._DisCount;
			}
			set
			{
				if ((this._DisCount != value))
				{
					this._DisCount = value;
				}
			}
		}

		/// <summary>
		/// 折扣率
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisCountRate", DbType="Decimal(24,10) NOT NULL")]
		public decimal DisCountRate
		{
			get
			{
				return this._DisCountRate;
			}
			set
			{
				if ((this._DisCountRate != value))
				{
					this._DisCountRate = value;
				}
			}
		}

		/// <summary>
		/// 单价
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(24,10) NOT NULL")]
		public decimal Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this._Price = value;
				}
			}
		}

		/// <summary>
		/// 合计
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sum", DbType="Decimal(24,10) NOT NULL")]
		public decimal Sum
		{
			get
			{
				return this._Sum;
			}
			set
			{
				if ((this._Sum != value))
				{
					this._Sum = value;
				}
			}
		}

		/// <summary>
		/// 是否赠品
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPresent", DbType="Int NOT NULL")]
		public int IsPresent
		{
			// This flag is an int, not a bit, and nothing here limits it to 0 or 1, so any integer
			// the caller sets is saved. IsUpSend works the same way.
			get
			{
				return this._IsPresent;
			}
			set
			{
				if ((this._IsPresent != value))
				{
					this._IsPresent = value;
				}
			}
		}

		/// <summary>
		/// 促销单号
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CXBillID", DbType="VarChar(500) NOT NULL", CanBeNull=false)]
		public string CXBillID
		{
			// This column allows up to 500 characters, wider than the 50-character text columns
			// here, and like them it is non-Unicode varchar.
			get
			{
				return this._CXBillID;
			}
			set
			{
				if ((this._CXBillID != value))
				{
					this._CXBillID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CXJFXS", DbType="Decimal(24,10) NOT NULL")]
		public decimal CXJFXS
		{
			get
			{
				return this._CXJFXS;
			}
			set
			{
				if ((this._CXJFXS != value))
				{
					this._CXJFXS = value;
				}
			}
		}

		/// <summary>
		/// 小票上传标记
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUpSend", DbType="Int NOT NULL")]
		public int IsUpSend
		{
			get
			{
				return this._IsUpSend;
			}
			set
			{
				if ((this._IsUpSend != value))
				{
					this._IsUpSend = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpLoadPosVchCode", DbType="Int NOT NULL")]
		public int UpLoadPosVchCode
		{
			get
			{
				return this._UpLoadPosVchCode;
			}
			set
			{
				if ((this._UpLoadPosVchCode != value))
				{
					this._UpLoadPosVchCode = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UniqueID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string UniqueID
		{
			get
			{
				return this._UniqueID;
			}
			set
			{
				if ((this._UniqueID != value))
				{
					this._UniqueID = value;
				}
			}
		}

		/// <summary>
		/// Only this table has ListRow. CommonPosSaleListFreezeTemp has the same columns without
		/// it, so a row copied from the Temp table into this one needs a ListRow value supplied.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListRow", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string ListRow
		{
			get
			{
				return this._ListRow;
			}
			set
			{
				if ((this._ListRow != value))
				{
					this._ListRow = value;
				}
			}
		}
	}
}
