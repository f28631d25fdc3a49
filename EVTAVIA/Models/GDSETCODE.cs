/*
 * Maps dbo.GDSETCODE through LINQ to SQL: an integer key that callers assign, two required
 * VarChar(50) texts, and four required fixed-length Char columns of 10, 4, 2 and 2 characters.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    [Table(Name = "dbo.GDSETCODE")]
    public class GDSETCODE
    {
        private int _ID;
        private string _SETCODECHAR;
        private string _Des;
        private string _FlagDate;
        private string _Years;
        private string _months;
        private string _days;

        public GDSETCODE()
        {
        }

        /// <summary>
        /// The key is not database generated, so each new row needs a unique ID set before insert;
        /// leaving it at 0 collides with any other row keyed 0.
        /// </summary>
        [Column(Storage = "_ID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int ID { get { return this._ID; } set { if (this._ID != value) { this._ID = value; } } }

        [Column(Storage = "_SETCODECHAR", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string SETCODECHAR { get { return this._SETCODECHAR; } set { if (this._SETCODECHAR != value) { this._SETCODECHAR = value; } } }

        [Column(Storage = "_Des", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string Des { get { return this._Des; } set { if (this._Des != value) { this._Des = value; } } }

        /// <summary>
        /// SQL Server pads Char(n) values with trailing spaces, so a shorter string written here
        /// comes back padded to ten characters.
        /// </summary>
        [Column(Storage = "_FlagDate", DbType = "Char(10) NOT NULL", CanBeNull = false)]
        public string FlagDate { get { return this._FlagDate; } set { if (this._FlagDate != value) { this._FlagDate = value; } } }

        [Column(Storage = "_Years", DbType = "Char(4) NOT NULL", CanBeNull = false)]
        public string Years { get { return this._Years; } set { if (this._Years != value) { this._Years = value; } } }

        /// <summary>
        /// This column is fixed-length too: writing "5" reads back as "5 ", so an equality test
        /// against the value originally set fails unless it is trimmed.
        /// </summary>
        [Column(Storage = "_months", DbType = "Char(2) NOT NULL", CanBeNull = false)]
        public string months { get { return this._months; } set { if (this._months != value) { this._months = value; } } }

        [Column(Storage = "_days", DbType = "Char(2) NOT NULL", CanBeNull = false)]
        public string days { get { return this._days; } set { if (this._days != value) { this._days = value; } } }
    }
}
