/*
 * Gives LINQ to SQL a row type for dbo.PhotoQuery_list. A query creates one instance per row,
 * writes the column values into the private fields named by each Column Storage, and the
 * properties then expose those values. Every mapped column except Num is VarChar(100) text, so
 * BillDate and GPS values reach callers as raw strings with no parsing here. Without a key column,
 * the type suits reading result sets, not change tracking or SubmitChanges.
 */
namespace EVTAVIA
{
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The Table name alone decides which object is queried; the class name is not consulted.
    /// </summary>
    [Table(Name="dbo.PhotoQuery_list")]
    public class PhotoQuery_list
    {
        /// <summary>
        /// Storage strings in the Column attributes refer to these field names, so the field names
        /// and those strings must change together.
        /// </summary>
        private string _Address;
        private string _Btypeid;
        private string _BillDate;
        private string _BillId;
        private string _Comment;
        private string _CusName;
        private string _DeviceID;
        private string _Etypeid;
        private string _FullName;
        private string _GPS;
        private string _ImageTypeID;
        private int _Num;
        private string _Typename;

        /// <summary>
        /// LINQ to SQL requires this public parameterless constructor to materialize rows.
        /// </summary>
        public PhotoQuery_list()
        {
        }

        /// <summary>
        /// Because of Storage, loaded values go straight into _Address and skip the setter, so
        /// setter logic affects only assignments made in code.
        /// </summary>
        [Column(Storage="_Address", DbType="VarChar(100)")]
        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                // The assignment happens only when the new string differs by content, and no event
                // follows it.
                if (this._Address != value)
                {
                    this._Address = value;
                }
            }
        }

        [Column(Storage="_Btypeid", DbType="VarChar(100)")]
        public string Btypeid
        {
            get
            {
                return this._Btypeid;
            }
            set
            {
                if (this._Btypeid != value)
                {
                    this._Btypeid = value;
                }
            }
        }

        /// <summary>
        /// BillDate is a string, so ordering by it follows character order, not any date order,
        /// unless every value shares one fixed-width format.
        /// </summary>
        [Column(Storage="_BillDate", DbType="VarChar(100)")]
        public string BillDate
        {
            get
            {
                return this._BillDate;
            }
            set
            {
                if (this._BillDate != value)
                {
                    this._BillDate = value;
                }
            }
        }

        /// <summary>
        /// BillId is text, so lookups by it need the exact stored characters; "007" and "7" are
        /// different values.
        /// </summary>
        [Column(Storage="_BillId", DbType="VarChar(100)")]
        public string BillId
        {
            get
            {
                return this._BillId;
            }
            set
            {
                if (this._BillId != value)
                {
                    this._BillId = value;
                }
            }
        }

        [Column(Storage="_Comment", DbType="VarChar(100)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                if (this._Comment != value)
                {
                    this._Comment = value;
                }
            }
        }

        [Column(Storage="_CusName", DbType="VarChar(100)")]
        public string CusName
        {
            get
            {
                return this._CusName;
            }
            set
            {
                if (this._CusName != value)
                {
                    this._CusName = value;
                }
            }
        }

        [Column(Storage="_DeviceID", DbType="VarChar(100)")]
        public string DeviceID
        {
            get
            {
                return this._DeviceID;
            }
            set
            {
                if (this._DeviceID != value)
                {
                    this._DeviceID = value;
                }
            }
        }

        [Column(Storage="_FullName", DbType="VarChar(100)")]
        public string FullName
        {
            get
            {
                return this._FullName;
            }
            set
            {
                if (this._FullName != value)
                {
                    this._FullName = value;
                }
            }
        }

        /// <summary>
        /// Any splitting or parsing of GPS into numbers has to happen outside this class, because
        /// here it is only a string of up to 100 characters.
        /// </summary>
        [Column(Storage="_GPS", DbType="VarChar(100)")]
        public string GPS
        {
            get
            {
                return this._GPS;
            }
            set
            {
                if (this._GPS != value)
                {
                    this._GPS = value;
                }
            }
        }

        [Column(Storage="_ImageTypeID", DbType="VarChar(100)")]
        public string ImageTypeID
        {
            get
            {
                return this._ImageTypeID;
            }
            set
            {
                if (this._ImageTypeID != value)
                {
                    this._ImageTypeID = value;
                }
            }
        }

        /// <summary>
        /// Num is the only int column in this type, so it needs a non-NULL source value in every
        /// row and defaults to 0 on a new instance.
        /// </summary>
        [Column(Storage="_Num", DbType="int")]
        public int Num
        {
            get
            {
                return this._Num;
            }
            set
            {
                if (this._Num != value)
                {
                    this._Num = value;
                }
            }
        }

        /// <summary>
        /// Typename is mapped like the other text columns, so a NULL in the source arrives as a
        /// null string.
        /// </summary>
        [Column(Storage="_Typename", DbType="VarChar(100)")]
        public string Typename
        {
            get
            {
                return this._Typename;
            }
            set
            {
                if (this._Typename != value)
                {
                    this._Typename = value;
                }
            }
        }
    }
}
