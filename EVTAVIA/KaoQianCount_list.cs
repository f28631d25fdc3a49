/*
 * Maps each row of dbo.KaoQianCount_list to one object for LINQ to SQL reads. The query fills the
 * private fields directly through their Storage names, and callers read the values back through
 * the properties. Days is the only int column; every other column is VarChar(100) text, including
 * EarlyDays, KGDays, LateDays, LeaveDays, TravelDays and WorkDays. With no key column, the type
 * serves query results rather than tracked, writable entities.
 */
namespace EVTAVIA
{
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;

    [Table(Name="dbo.KaoQianCount_list")]
    public class KaoQianCount_list
    {
        /// <summary>
        /// _Days starts at 0 and cannot take a database NULL, so the source has to supply a number
        /// for every row.
        /// </summary>
        private int _Days;
        private string _EarlyDays;
        private string _EmployeeID;
        private string _KGDays;
        private string _LateDays;
        private string _LeaveDays;
        private string _TravelDays;
        private string _UserName;
        private string _WorkDays;

        /// <summary>
        /// The parameterless constructor lets LINQ to SQL create an instance per row before writing
        /// fields.
        /// </summary>
        public KaoQianCount_list()
        {
        }

        /// <summary>
        /// Storage routes loaded values into _Days without calling the setter below.
        /// </summary>
        [Column(Storage="_Days", DbType="int")]
        public int Days
        {
            get
            {
                return this._Days;
            }
            set
            {
                // The setter writes only when the value differs, and it raises no notification.
                if (this._Days != value)
                {
                    this._Days = value;
                }
            }
        }

        /// <summary>
        /// This column is held as text, so string ordering puts "10" before "9"; convert it to a
        /// number before sorting, summing or comparing amounts.
        /// </summary>
        [Column(Storage="_EarlyDays", DbType="VarChar(100)")]
        public string EarlyDays
        {
            get
            {
                return this._EarlyDays;
            }
            set
            {
                if (this._EarlyDays != value)
                {
                    this._EarlyDays = value;
                }
            }
        }

        /// <summary>
        /// This column is text like the others, so two IDs match only when their characters match
        /// exactly under ordinal string comparison.
        /// </summary>
        [Column(Storage="_EmployeeID", DbType="VarChar(100)")]
        public string EmployeeID
        {
            get
            {
                return this._EmployeeID;
            }
            set
            {
                if (this._EmployeeID != value)
                {
                    this._EmployeeID = value;
                }
            }
        }

        [Column(Storage="_KGDays", DbType="VarChar(100)")]
        public string KGDays
        {
            get
            {
                return this._KGDays;
            }
            set
            {
                if (this._KGDays != value)
                {
                    this._KGDays = value;
                }
            }
        }

        [Column(Storage="_LateDays", DbType="VarChar(100)")]
        public string LateDays
        {
            get
            {
                return this._LateDays;
            }
            set
            {
                if (this._LateDays != value)
                {
                    this._LateDays = value;
                }
            }
        }

        [Column(Storage="_LeaveDays", DbType="VarChar(100)")]
        public string LeaveDays
        {
            get
            {
                return this._LeaveDays;
            }
            set
            {
                if (this._LeaveDays != value)
                {
                    this._LeaveDays = value;
                }
            }
        }

        [Column(Storage="_TravelDays", DbType="VarChar(100)")]
        public string TravelDays
        {
            get
            {
                return this._TravelDays;
            }
            set
            {
                if (this._TravelDays != value)
                {
                    this._TravelDays = value;
                }
            }
        }

        [Column(Storage="_UserName", DbType="VarChar(100)")]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if (this._UserName != value)
                {
                    this._UserName = value;
                }
            }
        }

        /// <summary>
        /// Unlike Days, a NULL here arrives as a null string rather than failing, so readers must
        /// handle null as well as non-numeric text.
        /// </summary>
        [Column(Storage="_WorkDays", DbType="VarChar(100)")]
        public string WorkDays
        {
            get
            {
                return this._WorkDays;
            }
            set
            {
                if (this._WorkDays != value)
                {
                    this._WorkDays = value;
                }
            }
        }
    }
}
