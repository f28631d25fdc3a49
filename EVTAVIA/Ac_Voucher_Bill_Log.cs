/*
 * Maps each row of the dbo.Ac_Voucher_Bill_Log table to one object for LINQ to SQL, using the same
 * pattern as the backup table: a private field per column, a property whose setter skips equal
 * values, and Storage names that let the DataContext fill the fields directly. Many columns match
 * the backup table under lowercase names, but billnumberid, f_exchid, f_exchidfor and fyear are
 * Int here where the backup maps them as Decimal or VarChar, so copying rows between the two needs
 * explicit conversions. This table also adds several Int columns that the backup lacks. No member
 * is marked IsPrimaryKey, so the rows can be queried but not changed through SubmitChanges.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
	/// <summary>
	/// The table name is sent to SQL as written, so it must match the database object exactly.
	/// </summary>
	[Table(Name = "dbo.Ac_Voucher_Bill_Log")]
	public class Ac_Voucher_Bill_Log
	{
		/// <summary>
		/// Unlike BillNumberId in the backup table, this is a 32-bit Int, so a backup value above
		/// 2,147,483,647 or with a fraction cannot be copied into it unchanged.
		/// </summary>
		private System.Nullable<int> _billnumberid;

		private string _explain;

		private string _atypeid;

		private string _atypeid2;

		private System.Nullable<int> _Fdc;

		private System.Nullable<int> _f_exchid;

		private System.Nullable<int> _f_exchidfor;

		private System.Nullable<decimal> _lendprice;

		private System.Nullable<decimal> _loanprice;

		private System.Nullable<decimal> _lendpricefor;

		private System.Nullable<decimal> _loanpricefor;

		private System.Nullable<int> _FCashFlowItem;

		private string _ascids;

		private string _FSettleNo;

		private System.Nullable<int> _FSettleTypeID;

		private string _comment;

		private System.Nullable<int> _cid;

		private System.Nullable<decimal> _rate;

		private System.Nullable<int> _fadc;

		private string _stypeid;

		private System.Nullable<int> _fyear;

		private System.Nullable<int> _fperiod;

		private System.Nullable<int> _atid;

		private System.Nullable<int> _atdid;

		private System.Nullable<int> _addebtid;

		private System.Nullable<int> _billid;

		private System.Nullable<int> _CardId;

		private System.Nullable<int> _credenceId;

		private System.Nullable<int> _capitalid;

		/// <summary>
		/// The parameterless constructor lets LINQ to SQL create the object before it sets each
		/// field from a row, and every field starts as null.
		/// </summary>
		public Ac_Voucher_Bill_Log()
		{
		}

		/// <summary>
		/// The property name is also the column name, because no Name is given on the Column
		/// attribute, so lowercase names such as billnumberid must stay exactly as the table spells
		/// them.
		/// </summary>
		[Column(Storage = "_billnumberid", DbType = "Int")]
		public System.Nullable<int> billnumberid
		{
			get
			{
				return this._billnumberid;
			}
			set
			{
				// The lifted comparison treats null as equal to null and unequal to any number, so
				// repeated assignments of the same value do not write again.
				if ((this._billnumberid != value))
				{
					this._billnumberid = value;
				}
			}
		}

		[Column(Storage = "_explain", DbType = "VarChar(400)")]
		public string explain
		{
			get
			{
				return this._explain;
			}
			set
			{
				if ((this._explain != value))
				{
					this._explain = value;
				}
			}
		}

		[Column(Storage = "_atypeid", DbType = "VarChar(50)")]
		public string atypeid
		{
			get
			{
				return this._atypeid;
			}
			set
			{
				if ((this._atypeid != value))
				{
					this._atypeid = value;
				}
			}
		}

		[Column(Storage = "_atypeid2", DbType = "VarChar(50)")]
		public string atypeid2
		{
			get
			{
				return this._atypeid2;
			}
			set
			{
				if ((this._atypeid2 != value))
				{
					this._atypeid2 = value;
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

		/// <summary>
		/// f_exchid and f_exchidfor are Int here but VarChar(50) in the backup table, so moving a
		/// value across needs a string that parses as an integer.
		/// </summary>
		[Column(Storage = "_f_exchid", DbType = "Int")]
		public System.Nullable<int> f_exchid
		{
			get
			{
				return this._f_exchid;
			}
			set
			{
				if ((this._f_exchid != value))
				{
					this._f_exchid = value;
				}
			}
		}

		[Column(Storage = "_f_exchidfor", DbType = "Int")]
		public System.Nullable<int> f_exchidfor
		{
			get
			{
				return this._f_exchidfor;
			}
			set
			{
				if ((this._f_exchidfor != value))
				{
					this._f_exchidfor = value;
				}
			}
		}

		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after it, so 1500.25 is stored
		/// exactly, and the same precision applies to the other three amount columns and rate.
		/// </summary>
		[Column(Storage = "_lendprice", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> lendprice
		{
			get
			{
				return this._lendprice;
			}
			set
			{
				if ((this._lendprice != value))
				{
					this._lendprice = value;
				}
			}
		}

		[Column(Storage = "_loanprice", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> loanprice
		{
			get
			{
				return this._loanprice;
			}
			set
			{
				if ((this._loanprice != value))
				{
					this._loanprice = value;
				}
			}
		}

		[Column(Storage = "_lendpricefor", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> lendpricefor
		{
			get
			{
				return this._lendpricefor;
			}
			set
			{
				if ((this._lendpricefor != value))
				{
					this._lendpricefor = value;
				}
			}
		}

		[Column(Storage = "_loanpricefor", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> loanpricefor
		{
			get
			{
				return this._loanpricefor;
			}
			set
			{
				if ((this._loanpricefor != value))
				{
					this._loanpricefor = value;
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
		/// This VarChar(4000) column is non-Unicode, and the setter neither limits its length nor
		/// checks its content.
		/// </summary>
		[Column(Storage = "_ascids", DbType = "VarChar(4000)")]
		public string ascids
		{
			get
			{
				return this._ascids;
			}
			set
			{
				if ((this._ascids != value))
				{
					this._ascids = value;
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

		[Column(Storage = "_comment", DbType = "VarChar(500)")]
		public string comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				if ((this._comment != value))
				{
					this._comment = value;
				}
			}
		}

		[Column(Storage = "_cid", DbType = "Int")]
		public System.Nullable<int> cid
		{
			get
			{
				return this._cid;
			}
			set
			{
				if ((this._cid != value))
				{
					this._cid = value;
				}
			}
		}

		[Column(Storage = "_rate", DbType = "Decimal(24,10)")]
		public System.Nullable<decimal> rate
		{
			get
			{
				return this._rate;
			}
			set
			{
				if ((this._rate != value))
				{
					this._rate = value;
				}
			}
		}

		[Column(Storage = "_fadc", DbType = "Int")]
		public System.Nullable<int> fadc
		{
			get
			{
				return this._fadc;
			}
			set
			{
				if ((this._fadc != value))
				{
					this._fadc = value;
				}
			}
		}

		[Column(Storage = "_stypeid", DbType = "VarChar(50)")]
		public string stypeid
		{
			get
			{
				return this._stypeid;
			}
			set
			{
				if ((this._stypeid != value))
				{
					this._stypeid = value;
				}
			}
		}

		/// <summary>
		/// fyear is Int here and VarChar(100) as FYear in the backup table, so a copy from backup
		/// to log needs a string that parses as an integer, and a copy in the other direction needs
		/// a formatted string.
		/// </summary>
		[Column(Storage = "_fyear", DbType = "Int")]
		public System.Nullable<int> fyear
		{
			get
			{
				return this._fyear;
			}
			set
			{
				if ((this._fyear != value))
				{
					this._fyear = value;
				}
			}
		}

		[Column(Storage = "_fperiod", DbType = "Int")]
		public System.Nullable<int> fperiod
		{
			get
			{
				return this._fperiod;
			}
			set
			{
				if ((this._fperiod != value))
				{
					this._fperiod = value;
				}
			}
		}

		/// <summary>
		/// atid, atdid, addebtid, billid, CardId, credenceId and capitalid appear in this class but
		/// not in the backup class, so a row copied from the backup leaves them null.
		/// </summary>
		[Column(Storage = "_atid", DbType = "Int")]
		public System.Nullable<int> atid
		{
			get
			{
				return this._atid;
			}
			set
			{
				if ((this._atid != value))
				{
					this._atid = value;
				}
			}
		}

		[Column(Storage = "_atdid", DbType = "Int")]
		public System.Nullable<int> atdid
		{
			get
			{
				return this._atdid;
			}
			set
			{
				if ((this._atdid != value))
				{
					this._atdid = value;
				}
			}
		}

		[Column(Storage = "_addebtid", DbType = "Int")]
		public System.Nullable<int> addebtid
		{
			get
			{
				return this._addebtid;
			}
			set
			{
				if ((this._addebtid != value))
				{
					this._addebtid = value;
				}
			}
		}

		[Column(Storage = "_billid", DbType = "Int")]
		public System.Nullable<int> billid
		{
			get
			{
				return this._billid;
			}
			set
			{
				if ((this._billid != value))
				{
					this._billid = value;
				}
			}
		}

		[Column(Storage = "_CardId", DbType = "Int")]
		public System.Nullable<int> CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((this._CardId != value))
				{
					this._CardId = value;
				}
			}
		}

		[Column(Storage = "_credenceId", DbType = "Int")]
		public System.Nullable<int> credenceId
		{
			get
			{
				return this._credenceId;
			}
			set
			{
				if ((this._credenceId != value))
				{
					this._credenceId = value;
				}
			}
		}

		/// <summary>
		/// capitalid follows the same Int mapping as the other identifier columns, and its setter
		/// likewise skips assignments that do not change the value.
		/// </summary>
		[Column(Storage = "_capitalid", DbType = "Int")]
		public System.Nullable<int> capitalid
		{
			get
			{
				return this._capitalid;
			}
			set
			{
				if ((this._capitalid != value))
				{
					this._capitalid = value;
				}
			}
		}
	}
}
