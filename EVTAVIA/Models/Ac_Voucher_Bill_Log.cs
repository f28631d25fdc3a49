/*
 * Maps each row of the dbo.Ac_Voucher_Bill_Log table onto one object for LINQ to SQL, built the
 * same way as Ac_Voucher_Bill_Backup: a Storage-backed nullable property per column, a
 * parameterless constructor, and no IsPrimaryKey, so rows can be queried but not inserted, updated
 * or deleted through SubmitChanges. No ColumnAttribute sets Name, so each column name is taken
 * from the property name as written, mostly lower case. Several members match Backup members apart
 * from letter case yet differ in type: billnumberid, f_exchid, f_exchidfor and fyear are int?
 * here, where Backup holds decimal? or string, so values cannot be assigned straight across.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Because Name is given, renaming the class does not change which table it maps to.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_Voucher_Bill_Log")]
	public class Ac_Voucher_Bill_Log
	{
		
		/// <summary>
		/// Each field is written directly by LINQ to SQL when a row is read, bypassing the setters
		/// below; null means the column was NULL.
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
		/// Required by LINQ to SQL, which creates each row object with it and then fills the
		/// fields.
		/// </summary>
		public Ac_Voucher_Bill_Log()
		{
		}
		
        /// <summary>
        /// Int here, so billnumberid holds at most 2,147,483,647, while Backup's BillNumberId is
        /// Decimal(18,0) and can carry up to 18 digits; moving a value from Backup into this
        /// property needs an explicit conversion, which throws OverflowException above the int
        /// range.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_billnumberid", DbType = "Int")]
        public System.Nullable<int> billnumberid
        {
            get
            {
                return this._billnumberid;
            }
            set
            {
                System.Nullable<int> a = this._billnumberid;
                System.Nullable<int> e = value;
                // Assignment is skipped only when both values are null or both are equal. Example:
                // stored 0 and incoming null give 0 from GetValueOrDefault on both sides, but
                // HasValue differs, so the field becomes null.
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._billnumberid = value;
                }
            }
        }
        
		/// <summary>
		/// explain has the same VarChar(400) length as Backup's Summary; the string check below
		/// lets null and an empty string replace each other because they compare unequal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_explain", DbType="VarChar(400)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_atypeid", DbType="VarChar(50)")]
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
		
		/// <summary>
		/// atypeid and atypeid2 are independent VarChar(50) columns; nothing here ties one value to
		/// the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_atypeid2", DbType="VarChar(50)")]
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
		
        /// <summary>
        /// Fdc has the same name, type and Int column as in Backup, so it is one of the members
        /// that copy across unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Fdc", DbType = "Int")]
        public System.Nullable<int> Fdc
        {
            get
            {
                return this._Fdc;
            }
            set
            {
                System.Nullable<int> a = this._Fdc;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._Fdc = value;
                }
            }
        }
        
        /// <summary>
        /// f_exchid is an Int column here but VarChar(50) in Backup, so a text value from Backup
        /// must be parsed before it fits, and text that is not a whole number has no int form.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_f_exchid", DbType = "Int")]
        public System.Nullable<int> f_exchid
        {
            get
            {
                return this._f_exchid;
            }
            set
            {
                System.Nullable<int> a = this._f_exchid;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._f_exchid = value;
                }
            }
        }
        
        /// <summary>
        /// f_exchidfor likewise is Int here against VarChar(50) in Backup's F_ExchIdFor.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_f_exchidfor", DbType = "Int")]
        public System.Nullable<int> f_exchidfor
        {
            get
            {
                return this._f_exchidfor;
            }
            set
            {
                System.Nullable<int> a = this._f_exchidfor;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._f_exchidfor = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(24,10): up to 14 digits before the point and 10 after.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lendprice", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> lendprice
        {
            get
            {
                return this._lendprice;
            }
            set
            {
                System.Nullable<decimal> a = this._lendprice;
                System.Nullable<decimal> e = value;
                // Decimal equality ignores scale, so with 0 stored, assigning 0.0000000000 counts
                // as no change and the field keeps 0.
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._lendprice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_loanprice", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> loanprice
        {
            get
            {
                return this._loanprice;
            }
            set
            {
                System.Nullable<decimal> a = this._loanprice;
                System.Nullable<decimal> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._loanprice = value;
                }
            }
        }
        
        /// <summary>
        /// The four price fields are independent; nothing here checks that they balance or relates
        /// them to rate.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lendpricefor", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> lendpricefor
        {
            get
            {
                return this._lendpricefor;
            }
            set
            {
                System.Nullable<decimal> a = this._lendpricefor;
                System.Nullable<decimal> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._lendpricefor = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_loanpricefor", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> loanpricefor
        {
            get
            {
                return this._loanpricefor;
            }
            set
            {
                System.Nullable<decimal> a = this._loanpricefor;
                System.Nullable<decimal> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._loanpricefor = value;
                }
            }
        }
        
        /// <summary>
        /// FCashFlowItem keeps Backup's exact name and int? type, so it needs no conversion.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FCashFlowItem", DbType = "Int")]
        public System.Nullable<int> FCashFlowItem
        {
            get
            {
                return this._FCashFlowItem;
            }
            set
            {
                System.Nullable<int> a = this._FCashFlowItem;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._FCashFlowItem = value;
                }
            }
        }
        
		/// <summary>
		/// ascids keeps up to 4000 characters as a single string; this class neither splits nor
		/// validates it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ascids", DbType="VarChar(4000)")]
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
		
		/// <summary>
		/// FSettleNo has the same VarChar(200) length and name as in Backup, so text copies across
		/// unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSettleNo", DbType="VarChar(200)")]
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
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FSettleTypeID", DbType = "Int")]
        public System.Nullable<int> FSettleTypeID
        {
            get
            {
                return this._FSettleTypeID;
            }
            set
            {
                System.Nullable<int> a = this._FSettleTypeID;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._FSettleTypeID = value;
                }
            }
        }
        
		/// <summary>
		/// comment is VarChar(500); strings longer than that do not fit the column, and nothing
		/// here trims them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(500)")]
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
		
        /// <summary>
        /// cid maps to the same Int shape as Backup's Cid; only the letter case of the name
        /// differs.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cid", DbType = "Int")]
        public System.Nullable<int> cid
        {
            get
            {
                return this._cid;
            }
            set
            {
                System.Nullable<int> a = this._cid;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._cid = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(24,10) like Backup's Rate, so a rate with more than 10 fractional digits cannot
        /// be stored exactly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_rate", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> rate
        {
            get
            {
                return this._rate;
            }
            set
            {
                System.Nullable<decimal> a = this._rate;
                System.Nullable<decimal> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._rate = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fadc", DbType = "Int")]
        public System.Nullable<int> fadc
        {
            get
            {
                return this._fadc;
            }
            set
            {
                System.Nullable<int> a = this._fadc;
                System.Nullable<int> e = value;
                // Example: stored 1 and incoming 2 differ in value, so the field becomes 2; stored
                // null and incoming null are both absent, so nothing is written.
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._fadc = value;
                }
            }
        }
        
		/// <summary>
		/// Same VarChar(50) text as Backup's STypeId; the comparison is ordinal, so "x" and "X"
		/// count as different values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stypeid", DbType="VarChar(50)")]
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
        /// fyear is Int here but VarChar(100) in Backup's FYear, so values need parsing in one
        /// direction and formatting in the other; an int also sorts numerically where the text
        /// column sorts "10" before "9".
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fyear", DbType = "Int")]
        public System.Nullable<int> fyear
        {
            get
            {
                return this._fyear;
            }
            set
            {
                System.Nullable<int> a = this._fyear;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._fyear = value;
                }
            }
        }
        
        /// <summary>
        /// Same int? shape as Backup's FPeriod; only the case of the name differs.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fperiod", DbType = "Int")]
        public System.Nullable<int> fperiod
        {
            get
            {
                return this._fperiod;
            }
            set
            {
                System.Nullable<int> a = this._fperiod;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._fperiod = value;
                }
            }
        }
        
        /// <summary>
        /// atid, atdid, addebtid, billid, CardId, credenceId and capitalid have no counterpart in
        /// Backup. None carries an AssociationAttribute, so LINQ to SQL loads no related rows
        /// through them; any join on these ids has to be written in the query.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_atid", DbType = "Int")]
        public System.Nullable<int> atid
        {
            get
            {
                return this._atid;
            }
            set
            {
                System.Nullable<int> a = this._atid;
                System.Nullable<int> e = value;
                // Stored 5 and incoming 5 leave the field untouched; stored 5 and incoming 6
                // replace it.
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._atid = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_atdid", DbType = "Int")]
        public System.Nullable<int> atdid
        {
            get
            {
                return this._atdid;
            }
            set
            {
                System.Nullable<int> a = this._atdid;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._atdid = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_addebtid", DbType = "Int")]
        public System.Nullable<int> addebtid
        {
            get
            {
                return this._addebtid;
            }
            set
            {
                System.Nullable<int> a = this._addebtid;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._addebtid = value;
                }
            }
        }
        
        /// <summary>
        /// billid is a separate column from billnumberid; nothing here keeps the two in step.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_billid", DbType = "Int")]
        public System.Nullable<int> billid
        {
            get
            {
                return this._billid;
            }
            set
            {
                System.Nullable<int> a = this._billid;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._billid = value;
                }
            }
        }
        
        /// <summary>
        /// CardId keeps its mixed-case name, so the mapped column is CardId, not cardid.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CardId", DbType = "Int")]
        public System.Nullable<int> CardId
        {
            get
            {
                return this._CardId;
            }
            set
            {
                System.Nullable<int> a = this._CardId;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._CardId = value;
                }
            }
        }
        
        /// <summary>
        /// credenceId keeps mixed case as well, so its column name is credenceId.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_credenceId", DbType = "Int")]
        public System.Nullable<int> credenceId
        {
            get
            {
                return this._credenceId;
            }
            set
            {
                System.Nullable<int> a = this._credenceId;
                System.Nullable<int> e = value;
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._credenceId = value;
                }
            }
        }
        
        /// <summary>
        /// capitalid is the last column; adding a column means adding a field, a property whose
        /// ColumnAttribute Storage names that field, and the column itself in the table.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_capitalid", DbType = "Int")]
        public System.Nullable<int> capitalid
        {
            get
            {
                return this._capitalid;
            }
            set
            {
                System.Nullable<int> a = this._capitalid;
                System.Nullable<int> e = value;
                // Equal presence and equal value skip the write; since the class raises no change
                // events, the only effect of the check is avoiding a redundant assignment.
                if (((a.GetValueOrDefault() == e.GetValueOrDefault())
                            && (a.HasValue == e.HasValue)) != true)
                {
                    this._capitalid = value;
                }
            }
        }
	}
}
