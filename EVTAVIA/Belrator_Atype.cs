/*
 * Maps each row of dbo.Belrator_Atype to an object for LINQ to SQL, with one database-generated
 * integer column and fourteen text columns. Rows loaded by a query have their private fields
 * filled directly through the Storage names, and only code that assigns a property passes through
 * the compare-then-assign setters. Every column except Num is text, so numeric work on values such
 * as total or rowindex needs parsing first.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.Belrator_Atype")]//对应表名
    public class Belrator_Atype
    {
        /// <summary>
        /// Stays 0 on a new object until an insert or update copies back the IDENTITY value.
        /// </summary>
        private int _Num;

        private string _STypeID_;

        private string _TypeID_;

        private string _ParID;

        private string _leveal;

        private string _Sonnum;

        private string _Soncount;

        private string _UserCode;

        private string _FullName;

        private string _NamePy;

        private string _Comment;

        private string _total;

        private string _total00;

        private string _deleted;

        private string _rowindex;

        /// <summary>
        /// LINQ to SQL calls this parameterless constructor for each row it reads, before assigning
        /// the mapped fields.
        /// </summary>
        public Belrator_Atype()
        {
        }

        /// <summary>
        /// IsDbGenerated keeps Num out of the INSERT so SQL Server's IDENTITY supplies it, and
        /// AutoSync.Always reads it back; for example, with seed and step 1 and a last value of 7,
        /// the next inserted row receives 8 and that 8 is written into _Num.
        /// </summary>
        [Column(Storage = "_Num", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int Num
        {
            get
            {
                return this._Num;
            }

            set
            {
                if ((this._Num != value))
                {
                    this._Num = value;
                }
            }
        }

        /// <summary>
        /// STypeID_, TypeID_ and ParID are VarChar(50), so longer IDs cannot be stored, and any
        /// match between them in a query is a string comparison in which "01" and "1" differ.
        /// </summary>
        [Column(Storage = "_STypeID_", DbType = "VarChar(50)")]
        public string STypeID_
        {
            get
            {
                return this._STypeID_;
            }

            set
            {
                if ((this._STypeID_ != value))
                {
                    this._STypeID_ = value;
                }
            }
        }

        [Column(Storage = "_TypeID_", DbType = "VarChar(50)")]
        public string TypeID_
        {
            get
            {
                return this._TypeID_;
            }

            set
            {
                if ((this._TypeID_ != value))
                {
                    this._TypeID_ = value;
                }
            }
        }

        [Column(Storage = "_ParID", DbType = "VarChar(50)")]
        public string ParID
        {
            get
            {
                return this._ParID;
            }

            set
            {
                if ((this._ParID != value))
                {
                    this._ParID = value;
                }
            }
        }

        /// <summary>
        /// Stored as text, so ordering by this column puts "10" before "2".
        /// </summary>
        [Column(Storage = "_leveal", DbType = "VarChar(50)")]
        public string leveal
        {
            get
            {
                return this._leveal;
            }

            set
            {
                if ((this._leveal != value))
                {
                    this._leveal = value;
                }
            }
        }

        [Column(Storage = "_Sonnum", DbType = "VarChar(50)")]
        public string Sonnum
        {
            get
            {
                return this._Sonnum;
            }

            set
            {
                if ((this._Sonnum != value))
                {
                    this._Sonnum = value;
                }
            }
        }

        [Column(Storage = "_Soncount", DbType = "VarChar(50)")]
        public string Soncount
        {
            get
            {
                return this._Soncount;
            }

            set
            {
                if ((this._Soncount != value))
                {
                    this._Soncount = value;
                }
            }
        }

        [Column(Storage = "_UserCode", DbType = "VarChar(50)")]
        public string UserCode
        {
            get
            {
                return this._UserCode;
            }

            set
            {
                if ((this._UserCode != value))
                {
                    this._UserCode = value;
                }
            }
        }

        /// <summary>
        /// FullName, NamePy and Comment allow 500 characters, ten times the ID columns above.
        /// </summary>
        [Column(Storage = "_FullName", DbType = "VarChar(500)")]
        public string FullName
        {
            get
            {
                return this._FullName;
            }

            set
            {
                if ((this._FullName != value))
                {
                    this._FullName = value;
                }
            }
        }

        [Column(Storage = "_NamePy", DbType = "VarChar(500)")]
        public string NamePy
        {
            get
            {
                return this._NamePy;
            }

            set
            {
                if ((this._NamePy != value))
                {
                    this._NamePy = value;
                }
            }
        }

        [Column(Storage = "_Comment", DbType = "VarChar(500)")]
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

        /// <summary>
        /// The column is VarChar(500), so summing it in a query needs a conversion, and a SQL NULL
        /// comes back as null rather than 0.
        /// </summary>
        [Column(Storage = "_total", DbType = "VarChar(500)")]
        public string total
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

        [Column(Storage = "_total00", DbType = "VarChar(500)")]
        public string total00
        {
            get
            {
                return this._total00;
            }

            set
            {
                if ((this._total00 != value))
                {
                    this._total00 = value;
                }
            }
        }

        /// <summary>
        /// Held as text, so any filter on it compares against the stored string, and a NULL value
        /// matches no equality test against a non-null string.
        /// </summary>
        [Column(Storage = "_deleted", DbType = "VarChar(100)")]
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
        /// A value here must be parsed before use as a number, and int.Parse throws on null or
        /// non-digit text.
        /// </summary>
        [Column(Storage = "_rowindex", DbType = "VarChar(100)")]
        public string rowindex
        {
            get
            {
                return this._rowindex;
            }

            // As in every setter here, an equal string leaves the field untouched, and there is no
            // property-change event to notify.
            set
            {
                if ((this._rowindex != value))
                {
                    this._rowindex = value;
                }
            }
        }
    }
}
