/*
 * Describes one promotion header row of dbo.Belrator_PromoRule for LINQ to SQL. Nub is the only
 * key column. LINQ to SQL uses it to tell loaded instances apart and to locate the row for updates
 * and deletes, and the database supplies its value on insert. Every other column is VarChar text,
 * including the date and time columns, so any parsing, checking or numeric comparison of them is
 * left to the callers. The setters only store values and raise no change events, so edits are
 * detected by comparing against the snapshot taken when the row was loaded.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA
{
	/// <summary>
	/// Maps dbo.Belrator_PromoRule, the promotion header. Its BillNumberID is the text key that the
	/// rule_list, Ptype, Etype and Stock rows repeat to attach themselves to this rule.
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
		/// No column here sets UpdateCheck, so LINQ to SQL's default applies: an update or delete
		/// puts the original value of every non-key column into its WHERE clause. If the row was
		/// changed elsewhere after loading, SubmitChanges throws ChangeConflictException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nub", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		/// Not a key and not declared unique here, so nothing in this mapping stops two rule rows
		/// from holding the same BillNumberID.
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
		/// Dates are stored as text, so comparing them in a query orders by characters. That
		/// matches calendar order only when every value uses one fixed-width format with the
		/// largest unit first.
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
		/// Times are stored as text as well: "9:00" compares greater than "10:00" because the
		/// character "9" follows "1".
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
		/// A quantity kept as text. Any arithmetic or numeric comparison needs the caller to parse
		/// it first.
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
		/// deleted and isstop are free text of up to 500 characters. Nothing here limits them to a
		/// fixed set of values, so filters must match whatever strings the writers stored.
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
		/// PConfig, BConfig, SConfig and EConfig are opaque text to this class, which neither reads
		/// nor checks their contents.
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
		/// These obligate columns are VarChar(100), narrower than the VarChar(500) columns of the
		/// same names in Belrator_PType. A value copied from there can exceed this width.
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
        /// Has the same name and VarChar(1000) width as the column on Belrator_PromoEtype, but
        /// nothing in this class relates the two values.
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
