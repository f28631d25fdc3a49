/*
 * Defines a row shape that LINQ to SQL fills from dbo.CusSignimageCount_list, with each query
 * result row becoming one object. A query writes each column value straight into the private field
 * named by that property's Column Storage, and callers then read it back through the public
 * getter. No column is marked as a primary key and no change notification is raised, so the type
 * fits read-only query results rather than tracked inserts, updates or deletes.
 */
namespace EVTAVIA
{
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The Table name is used exactly as written in the generated SQL and the class name plays no
    /// part, so renaming the database object means editing this string.
    /// </summary>
    [Table(Name="dbo.CusSignimageCount_list")]
    public class CusSignimageCount_list
    {
        /// <summary>
        /// Each field below is the target of a Column Storage string, and renaming one without
        /// updating the matching Storage value breaks the mapping.
        /// </summary>
        private string _BCode;
        private string _BLodeId;
        private string _BName;
        private string _BtypeId;
        private string _EmployeeID;
        /// <summary>
        /// ImageCount, SignCount and Sonnum are plain ints, so the source must return a non-NULL
        /// number for them in every row, because an int cannot hold a database NULL.
        /// </summary>
        private int _ImageCount;
        private string _LCode;
        private string _LName;
        private string _LoginName;
        private int _SignCount;
        private int _Sonnum;

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create each row object before it
        /// fills the fields.
        /// </summary>
        public CusSignimageCount_list()
        {
        }

        /// <summary>
        /// Because of Storage, materialization writes _BCode directly and bypasses this setter, so
        /// logic added to the setter would not run for rows loaded from the database; the DbType is
        /// what the mapping uses when it builds SQL for this column.
        /// </summary>
        [Column(Storage="_BCode", DbType="VarChar(100)")]
        public string BCode
        {
            get
            {
                return this._BCode;
            }
            set
            {
                // The inequality check compares string contents, so assigning equal text again
                // leaves the field untouched; nothing else happens on a change.
                if (this._BCode != value)
                {
                    this._BCode = value;
                }
            }
        }

        [Column(Storage="_BLodeId", DbType="VarChar(100)")]
        public string BLodeId
        {
            get
            {
                return this._BLodeId;
            }
            set
            {
                if (this._BLodeId != value)
                {
                    this._BLodeId = value;
                }
            }
        }

        [Column(Storage="_BName", DbType="VarChar(100)")]
        public string BName
        {
            get
            {
                return this._BName;
            }
            set
            {
                if (this._BName != value)
                {
                    this._BName = value;
                }
            }
        }

        [Column(Storage="_BtypeId", DbType="VarChar(100)")]
        public string BtypeId
        {
            get
            {
                return this._BtypeId;
            }
            set
            {
                if (this._BtypeId != value)
                {
                    this._BtypeId = value;
                }
            }
        }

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

        /// <summary>
        /// A new instance holds 0 here until a row is loaded or a caller assigns a value.
        /// </summary>
        [Column(Storage="_ImageCount", DbType="int")]
        public int ImageCount
        {
            get
            {
                return this._ImageCount;
            }
            set
            {
                if (this._ImageCount != value)
                {
                    this._ImageCount = value;
                }
            }
        }

        [Column(Storage="_LCode", DbType="VarChar(100)")]
        public string LCode
        {
            get
            {
                return this._LCode;
            }
            set
            {
                if (this._LCode != value)
                {
                    this._LCode = value;
                }
            }
        }

        [Column(Storage="_LName", DbType="VarChar(100)")]
        public string LName
        {
            get
            {
                return this._LName;
            }
            set
            {
                if (this._LName != value)
                {
                    this._LName = value;
                }
            }
        }

        [Column(Storage="_LoginName", DbType="VarChar(100)")]
        public string LoginName
        {
            get
            {
                return this._LoginName;
            }
            set
            {
                if (this._LoginName != value)
                {
                    this._LoginName = value;
                }
            }
        }

        [Column(Storage="_SignCount", DbType="int")]
        public int SignCount
        {
            get
            {
                return this._SignCount;
            }
            set
            {
                if (this._SignCount != value)
                {
                    this._SignCount = value;
                }
            }
        }

        /// <summary>
        /// Same int mapping as ImageCount and SignCount, with the same need for a non-NULL source
        /// value.
        /// </summary>
        [Column(Storage="_Sonnum", DbType="int")]
        public int Sonnum
        {
            get
            {
                return this._Sonnum;
            }
            set
            {
                if (this._Sonnum != value)
                {
                    this._Sonnum = value;
                }
            }
        }
    }
}
