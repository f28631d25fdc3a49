/*
 * Maps each row of dbo.Belrator_Attendance to an object for LINQ to SQL: one database-generated
 * integer column and twenty text columns, each a private field behind a property. Queries fill the
 * fields directly through the Storage names, while code that sets a property goes through a setter
 * that writes only when the new value differs. Every text column is VarChar without NOT NULL, so a
 * missing value reads as null, and times and coordinates arrive as plain strings that must be
 * parsed before any numeric or time arithmetic.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.Belrator_Attendance")]//对应表名
    public class Belrator_Attendance
    {
        /// <summary>
        /// Holds the IDENTITY value; on a new object it stays 0 until LINQ to SQL writes the
        /// generated number back after an insert.
        /// </summary>
        private int _Nub;

        private string _EmployeeID;

        private string _EmployeeName;

        private string _DepartmentID;

        private string _DepartmentName;

        private string _SignType;

        private string _Time;

        private string _EndTime;

        private string _longitude;

        private string _latitude;

        private string _Address;

        private string _Accuracy;

        private string _Comment;

        private string _obligate;

        private string _obligate1;

        private string _obligate2;

        private string _obligate3;

        private string _obligate4;

        private string _obligate5;

        private string _obligate6;

        private string _Images;

        /// <summary>
        /// LINQ to SQL creates each object through this parameterless constructor and then assigns
        /// the mapped fields from the row.
        /// </summary>
        public Belrator_Attendance()
        {
        }

        /// <summary>
        /// IsDbGenerated leaves the value to SQL Server's IDENTITY, so an insert does not send
        /// _Nub, and AutoSync.Always copies the stored value back into _Nub after each insert and
        /// update; for example, with seed and step both 1 and rows 1 to 41 already present, a fresh
        /// object holding Nub 0 comes back holding 42.
        /// </summary>
        [Column(Storage = "_Nub", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int Nub
        {
            get
            {
                return this._Nub;
            }

            // The equality guard only skips storing an identical number; no change notification is
            // raised, and a value set here is replaced by the database-generated one once an
            // insert is synced back.
            set
            {
                if ((this._Nub != value))
                {
                    this._Nub = value;
                }
            }
        }

        /// <summary>
        /// VarChar(100) holds non-Unicode text of up to 100 characters in the column's code page,
        /// the same limit used by most text columns of this class.
        /// </summary>
        [Column(Storage = "_EmployeeID", DbType = "VarChar(100)")]
        public string EmployeeID
        {
            get
            {
                return this._EmployeeID;
            }

            // For strings != compares contents rather than references, so assigning an equal but
            // separate string instance skips the write.
            set
            {
                if ((this._EmployeeID != value))
                {
                    this._EmployeeID = value;
                }
            }
        }

        [Column(Storage = "_EmployeeName", DbType = "VarChar(100)")]
        public string EmployeeName
        {
            get
            {
                return this._EmployeeName;
            }

            set
            {
                if ((this._EmployeeName != value))
                {
                    this._EmployeeName = value;
                }
            }
        }

        [Column(Storage = "_DepartmentID", DbType = "VarChar(100)")]
        public string DepartmentID
        {
            get
            {
                return this._DepartmentID;
            }

            set
            {
                if ((this._DepartmentID != value))
                {
                    this._DepartmentID = value;
                }
            }
        }

        [Column(Storage = "_DepartmentName", DbType = "VarChar(100)")]
        public string DepartmentName
        {
            get
            {
                return this._DepartmentName;
            }

            set
            {
                if ((this._DepartmentName != value))
                {
                    this._DepartmentName = value;
                }
            }
        }

        [Column(Storage = "_SignType", DbType = "VarChar(100)")]
        public string SignType
        {
            get
            {
                return this._SignType;
            }

            set
            {
                if ((this._SignType != value))
                {
                    this._SignType = value;
                }
            }
        }

        /// <summary>
        /// Times are stored as text, so ordering or comparing them in a query goes character by
        /// character: "9:05" sorts after "10:00" because '9' is greater than '1'.
        /// </summary>
        [Column(Storage = "_Time", DbType = "VarChar(100)")]
        public string Time
        {
            get
            {
                return this._Time;
            }

            set
            {
                if ((this._Time != value))
                {
                    this._Time = value;
                }
            }
        }

        /// <summary>
        /// Kept as separate text from Time, so any duration has to be computed by parsing both
        /// strings, and a SQL NULL arrives here as null rather than as an empty string.
        /// </summary>
        [Column(Storage = "_EndTime", DbType = "VarChar(100)")]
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
        /// Coordinates are text too, so a range filter on them compares strings: "100.5" sorts
        /// before "20.1" because '1' is less than '2'.
        /// </summary>
        [Column(Storage = "_longitude", DbType = "VarChar(100)")]
        public string longitude
        {
            get
            {
                return this._longitude;
            }

            set
            {
                if ((this._longitude != value))
                {
                    this._longitude = value;
                }
            }
        }

        [Column(Storage = "_latitude", DbType = "VarChar(100)")]
        public string latitude
        {
            get
            {
                return this._latitude;
            }

            set
            {
                if ((this._latitude != value))
                {
                    this._latitude = value;
                }
            }
        }

        [Column(Storage = "_Address", DbType = "VarChar(100)")]
        public string Address
        {
            get
            {
                return this._Address;
            }

            set
            {
                if ((this._Address != value))
                {
                    this._Address = value;
                }
            }
        }

        [Column(Storage = "_Accuracy", DbType = "VarChar(100)")]
        public string Accuracy
        {
            get
            {
                return this._Accuracy;
            }

            set
            {
                if ((this._Accuracy != value))
                {
                    this._Accuracy = value;
                }
            }
        }

        [Column(Storage = "_Comment", DbType = "VarChar(100)")]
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
        /// The seven columns obligate through obligate6 share the same VarChar(100) mapping and
        /// carry no meaning in this class beyond the text stored in them.
        /// </summary>
        [Column(Storage = "_obligate", DbType = "VarChar(100)")]
        public string obligate
        {
            get
            {
                return this._obligate;
            }

            set
            {
                if ((this._obligate != value))
                {
                    this._obligate = value;
                }
            }
        }

        [Column(Storage = "_obligate1", DbType = "VarChar(100)")]
        public string obligate1
        {
            get
            {
                return this._obligate1;
            }

            set
            {
                if ((this._obligate1 != value))
                {
                    this._obligate1 = value;
                }
            }
        }

        [Column(Storage = "_obligate2", DbType = "VarChar(100)")]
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

        [Column(Storage = "_obligate3", DbType = "VarChar(100)")]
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

        [Column(Storage = "_obligate4", DbType = "VarChar(100)")]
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

        [Column(Storage = "_obligate5", DbType = "VarChar(100)")]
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

        [Column(Storage = "_obligate6", DbType = "VarChar(100)")]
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
        /// The only column in this class wider than 100 characters; its 1000-character limit
        /// applies to the whole text put into this single field.
        /// </summary>
        [Column(Storage = "_Images", DbType = "VarChar(1000)")]
        public string Images
        {
            get
            {
                return this._Images;
            }

            // Same compare-then-assign as the other setters; a load from the database writes
            // _Images through Storage and does not pass through here.
            set
            {
                if ((this._Images != value))
                {
                    this._Images = value;
                }
            }
        }
    }
}
