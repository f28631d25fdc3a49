/*
 * Holds one promotion rule row for LINQ to SQL: an identity Nub and otherwise only VarChar
 * columns, among them BillNumberID, dates, times, a quantity, the deleted and isstop texts, four
 * Config texts and spare obligate columns. BillNumberID is VarChar(500) here and in
 * Belrator_PromoEtype, Belrator_PromoRule_list and Belrator_PromoStock, so the same key text fits
 * in each of those tables. Nub is the only column declared NOT NULL.
 */
using System.Data;
using System.Web;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Maps dbo.Belrator_PromoRule, the header row for a promotion. Every date, time, flag and
	/// count column is text, so validation and ordering must happen in code or in explicit
	/// conversions.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Belrator_PromoRule")]
	public class Belrator_PromoRule
	{
		private int _Nub;
		
		private string _BillNumberID;
		
		private string _BillCode;
		
		private string _PromoName;
		
		private string _PromoType;
		
		private string _Loginid;
		
		private string _CreateDate;
		
		private string _StartDate;
		
		private string _EndDate;
		
		private string _PromoDays;
		
		private string _PromoDayDetail;
		
		private string _StartTime;
		
		private string _EndTime;
		
		private string _PromoPtypeQty;
		
		private string _Commet;
		
		private string _deleted;
		
		private string _isstop;
		
		private string _PConfig;
		
		private string _BConfig;
		
		private string _SConfig;
		
		private string _EConfig;
		
		private string _obligate2;
		
		private string _obligate3;
		
		private string _obligate4;
		
		private string _obligate5;
		
		private string _obligate6;

        private string _xiwamaxtime;
		
		public Belrator_PromoRule()
		{
		}
		
		/// <summary>
		/// Because Nub is IsDbGenerated, LINQ to SQL omits it from inserts, and AutoSync.Always
		/// copies the new identity back, so code that needs a rule's number must read it after
		/// SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nub", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Nub
		{
			get
			{
				return this._Nub;
			}
			set
			{
				if ((this._Nub != value))
				{
					this._Nub = value;
				}
			}
		}
		
		/// <summary>
		/// Nothing in this mapping makes BillNumberID unique, so a lookup by it can match more than
		/// one rule row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillCode", DbType="VarChar(500)")]
		public string BillCode
		{
			get
			{
				return this._BillCode;
			}
			set
			{
				if ((this._BillCode != value))
				{
					this._BillCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoName", DbType="VarChar(100)")]
		public string PromoName
		{
			get
			{
				return this._PromoName;
			}
			set
			{
				if ((this._PromoName != value))
				{
					this._PromoName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoType", DbType="VarChar(100)")]
		public string PromoType
		{
			get
			{
				return this._PromoType;
			}
			set
			{
				if ((this._PromoType != value))
				{
					this._PromoType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Loginid", DbType="VarChar(100)")]
		public string Loginid
		{
			get
			{
				return this._Loginid;
			}
			set
			{
				if ((this._Loginid != value))
				{
					this._Loginid = value;
				}
			}
		}
		
		/// <summary>
		/// Dates are stored as VarChar, so SQL comparisons and ORDER BY work on characters: "2/1"
		/// sorts after "10/1" because '2' follows '1'. Range tests on StartDate and EndDate follow
		/// calendar order only when every value uses one zero-padded, year-first layout such as
		/// 2024-03-05.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="VarChar(100)")]
		public string CreateDate
		{
			get
			{
				return this._CreateDate;
			}
			set
			{
				if ((this._CreateDate != value))
				{
					this._CreateDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="VarChar(100)")]
		public string StartDate
		{
			get
			{
				return this._StartDate;
			}
			set
			{
				if ((this._StartDate != value))
				{
					this._StartDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="VarChar(100)")]
		public string EndDate
		{
			get
			{
				return this._EndDate;
			}
			set
			{
				if ((this._EndDate != value))
				{
					this._EndDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoDays", DbType="VarChar(100)")]
		public string PromoDays
		{
			get
			{
				return this._PromoDays;
			}
			set
			{
				if ((this._PromoDays != value))
				{
					this._PromoDays = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoDayDetail", DbType="VarChar(100)")]
		public string PromoDayDetail
		{
			get
			{
				return this._PromoDayDetail;
			}
			set
			{
				if ((this._PromoDayDetail != value))
				{
					this._PromoDayDetail = value;
				}
			}
		}
		
		/// <summary>
		/// Times are text as well, so "9:00" compares greater than "10:00"; comparing StartTime and
		/// EndTime directly holds only when hours are always written with two digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartTime", DbType="VarChar(100)")]
		public string StartTime
		{
			get
			{
				return this._StartTime;
			}
			set
			{
				if ((this._StartTime != value))
				{
					this._StartTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndTime", DbType="VarChar(100)")]
		public string EndTime
		{
			get
			{
				return this._EndTime;
			}
			set
			{
				if ((this._EndTime != value))
				{
					this._EndTime = value;
				}
			}
		}
		
		/// <summary>
		/// PromoPtypeQty is a count kept as text: int.Parse throws ArgumentNullException on null
		/// and FormatException on "" or "3.0", while int.TryParse returns false for those instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoPtypeQty", DbType="VarChar(100)")]
		public string PromoPtypeQty
		{
			get
			{
				return this._PromoPtypeQty;
			}
			set
			{
				if ((this._PromoPtypeQty != value))
				{
					this._PromoPtypeQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commet", DbType="VarChar(500)")]
		public string Commet
		{
			get
			{
				return this._Commet;
			}
			set
			{
				if ((this._Commet != value))
				{
					this._Commet = value;
				}
			}
		}
		
		/// <summary>
		/// Kept as free text, so a query compares this value under the column collation, while a
		/// test on loaded objects uses ordinal string equality; with a case-insensitive collation,
		/// "Y" and "y" match in SQL yet differ in C#.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deleted", DbType="VarChar(500)")]
		public string deleted
		{
			get
			{
				return this._deleted;
			}
			set
			{
				if ((this._deleted != value))
				{
					this._deleted = value;
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL translates a comparison with null into IS NULL, while comparing with ""
		/// matches only empty text, so a filter meant to cover unset rows has to test both.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isstop", DbType="VarChar(500)")]
		public string isstop
		{
			get
			{
				return this._isstop;
			}
			set
			{
				if ((this._isstop != value))
				{
					this._isstop = value;
				}
			}
		}
		
		/// <summary>
		/// PConfig, BConfig, SConfig and EConfig are four independent VarChar(500) texts; the
		/// mapping enforces no format inside them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PConfig", DbType="VarChar(500)")]
		public string PConfig
		{
			get
			{
				return this._PConfig;
			}
			set
			{
				if ((this._PConfig != value))
				{
					this._PConfig = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BConfig", DbType="VarChar(500)")]
		public string BConfig
		{
			get
			{
				return this._BConfig;
			}
			set
			{
				if ((this._BConfig != value))
				{
					this._BConfig = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SConfig", DbType="VarChar(500)")]
		public string SConfig
		{
			get
			{
				return this._SConfig;
			}
			set
			{
				if ((this._SConfig != value))
				{
					this._SConfig = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EConfig", DbType="VarChar(500)")]
		public string EConfig
		{
			get
			{
				return this._EConfig;
			}
			set
			{
				if ((this._EConfig != value))
				{
					this._EConfig = value;
				}
			}
		}
		
		/// <summary>
		/// Numbering starts at obligate2 here; there is no obligate or obligate1 column, and each
		/// spare column holds at most 100 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate2", DbType="VarChar(100)")]
		public string obligate2
		{
			get
			{
				return this._obligate2;
			}
			set
			{
				if ((this._obligate2 != value))
				{
					this._obligate2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate3", DbType="VarChar(100)")]
		public string obligate3
		{
			get
			{
				return this._obligate3;
			}
			set
			{
				if ((this._obligate3 != value))
				{
					this._obligate3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate4", DbType="VarChar(100)")]
		public string obligate4
		{
			get
			{
				return this._obligate4;
			}
			set
			{
				if ((this._obligate4 != value))
				{
					this._obligate4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate5", DbType="VarChar(100)")]
		public string obligate5
		{
			get
			{
				return this._obligate5;
			}
			set
			{
				if ((this._obligate5 != value))
				{
					this._obligate5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_obligate6", DbType="VarChar(100)")]
		public string obligate6
		{
			get
			{
				return this._obligate6;
			}
			set
			{
				if ((this._obligate6 != value))
				{
					this._obligate6 = value;
				}
			}
		}

        /// <summary>
        /// Declared with the same name and VarChar(1000) width in Belrator_PromoEtype,
        /// Belrator_PromoRule_list and Belrator_PromoStock, so a value copied between these classes
        /// always fits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_xiwamaxtime", DbType = "VarChar(1000)")]
        public string xiwamaxtime
        {
            get
            {
                return this._xiwamaxtime;
            }
            set
            {
                if ((this._xiwamaxtime != value))
                {
                    this._xiwamaxtime = value;
                }
            }
        }
	}
}
