/*
 * Maps a batch bill header row for LINQ to SQL. Each property is bound to a column and to a
 * private storage field that the framework fills when rows are read and reads when changes are
 * submitted. Num is an Int identity refreshed from the server, BillNumberID is the one text column
 * that must be present, and the rest are optional strings, dates and integers. Dates appear in two
 * forms, a real DateTime in HandleDate and free text in BillDate, so code that filters by date has
 * to pick the right one. Setters store only changed values and raise no events.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// Maps dbo.GoodsDravinix_BatchBillIndex, the batch bill header. Line items in
    /// GoodsDravinix_BatchBillIndex_List share its BillNumberID; no association is declared, so joins
    /// must be written by hand.
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_BatchBillIndex")]
    public class GoodsDravinix_BatchBillIndex{

        #region 属性列表



        private int _Num;

        /// <summary>
        /// Int identity caps Num at 2,147,483,647. Neither Num nor any other member carries
        /// IsPrimaryKey, so LINQ to SQL will refuse to insert, update or delete this entity through
        /// SubmitChanges. It remains usable for queries.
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
                if (this._Num != value)
                {
                    this._Num = value;
                }
            }
        }



        private string _BillNumberID;

        /// <summary>
        /// A null BillNumberID cannot be stored in this NOT NULL column, and CanBeNull = false
        /// records the same rule in the mapping.
        /// </summary>
        [Column(Storage = "_BillNumberID", DbType = "VarChar(100) NOT NULL", CanBeNull = false)]
        public string BillNumberID
        {
            get
            {
                return this._BillNumberID;
            }
            set
            {
                if (this._BillNumberID != value)
                {
                    this._BillNumberID = value;
                }
            }
        }



        private string _UserTypeID;

        /// <summary>
        /// UserTypeID and UserName are non-Unicode VarChar(100), while the BType, KType and EType
        /// columns below are NVarChar. Comparing the two kinds makes SQL Server convert the VarChar
        /// side to Unicode.
        /// </summary>
        [Column(Storage = "_UserTypeID", DbType = "VarChar(100)")]
        public string UserTypeID
        {
            get
            {
                return this._UserTypeID;
            }
            set
            {
                if (this._UserTypeID != value)
                {
                    this._UserTypeID = value;
                }
            }
        }



        private string _UserName;

        [Column(Storage = "_UserName", DbType = "VarChar(100)")]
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



        private string _BTypeID_;

        /// <summary>
        /// Each ID/Name pair (BType, KType, EType) is stored as two independent text values with no
        /// link to another table in this mapping. A name is therefore not updated when its matching
        /// ID changes.
        /// </summary>
        [Column(Storage = "_BTypeID_", DbType = "NVarChar(100)")]
        public string BTypeID_
        {
            get
            {
                return this._BTypeID_;
            }
            set
            {
                if (this._BTypeID_ != value)
                {
                    this._BTypeID_ = value;
                }
            }
        }



        private string _BTypeName;

        /// <summary>
        /// BTypeName allows 200 characters, twice the 100 allowed for KTypeName and ETypeName.
        /// </summary>
        [Column(Storage = "_BTypeName", DbType = "NVarChar(200)")]
        public string BTypeName
        {
            get
            {
                return this._BTypeName;
            }
            set
            {
                if (this._BTypeName != value)
                {
                    this._BTypeName = value;
                }
            }
        }



        private string _KTypeID_;

        [Column(Storage = "_KTypeID_", DbType = "NVarChar(100)")]
        public string KTypeID_
        {
            get
            {
                return this._KTypeID_;
            }
            set
            {
                if (this._KTypeID_ != value)
                {
                    this._KTypeID_ = value;
                }
            }
        }



        private string _KTypeName;

        [Column(Storage = "_KTypeName", DbType = "NVarChar(100)")]
        public string KTypeName
        {
            get
            {
                return this._KTypeName;
            }
            set
            {
                if (this._KTypeName != value)
                {
                    this._KTypeName = value;
                }
            }
        }



        private string _ETypeID_;

        [Column(Storage = "_ETypeID_", DbType = "NVarChar(100)")]
        public string ETypeID_
        {
            get
            {
                return this._ETypeID_;
            }
            set
            {
                if (this._ETypeID_ != value)
                {
                    this._ETypeID_ = value;
                }
            }
        }



        private string _ETypeName;

        [Column(Storage = "_ETypeName", DbType = "NVarChar(100)")]
        public string ETypeName
        {
            get
            {
                return this._ETypeName;
            }
            set
            {
                if (this._ETypeName != value)
                {
                    this._ETypeName = value;
                }
            }
        }



        private System.Nullable<System.DateTime> _HandleDate;

        /// <summary>
        /// SQL DateTime has a narrower range than .NET DateTime, so default(DateTime) is rejected
        /// on submit while null is stored as NULL. Stored times are also rounded to about 3
        /// milliseconds.
        /// </summary>
        [Column(Storage = "_HandleDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> HandleDate
        {
            get
            {
                return this._HandleDate;
            }
            set
            {
                if (this._HandleDate != value)
                {
                    this._HandleDate = value;
                }
            }
        }



        private string _BillType;

        [Column(Storage = "_BillType", DbType = "VarChar(100)")]
        public string BillType
        {
            get
            {
                return this._BillType;
            }
            set
            {
                if (this._BillType != value)
                {
                    this._BillType = value;
                }
            }
        }



        private string _BillName;

        [Column(Storage = "_BillName", DbType = "VarChar(100)")]
        public string BillName
        {
            get
            {
                return this._BillName;
            }
            set
            {
                if (this._BillName != value)
                {
                    this._BillName = value;
                }
            }
        }



        private string _BillDate;

        /// <summary>
        /// BillDate is text, not a date, so ordering by it sorts characters and the format decides
        /// the order; for example "9/1" sorts after "10/1".
        /// </summary>
        [Column(Storage = "_BillDate", DbType = "VarChar(100)")]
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



        private string _BillCode;

        /// <summary>
        /// BillCode allows up to 300 characters, the longest text column in this mapping.
        /// </summary>
        [Column(Storage = "_BillCode", DbType = "VarChar(300)")]
        public string BillCode
        {
            get
            {
                return this._BillCode;
            }
            set
            {
                if (this._BillCode != value)
                {
                    this._BillCode = value;
                }
            }
        }



        private System.Nullable<int> _CheckTime;

        /// <summary>
        /// CheckTime and Deleted are nullable Int, so code reading them must handle null as well as
        /// any integer; this class puts no range on them.
        /// </summary>
        [Column(Storage = "_CheckTime", DbType = "Int")]
        public System.Nullable<int> CheckTime
        {
            get
            {
                return this._CheckTime;
            }
            set
            {
                if (this._CheckTime != value)
                {
                    this._CheckTime = value;
                }
            }
        }



        private string _Say;

        /// <summary>
        /// Say is VarChar(200), non-Unicode, unlike Comment's NVarChar(200).
        /// </summary>
        [Column(Storage = "_Say", DbType = "VarChar(200)")]
        public string Say
        {
            get
            {
                return this._Say;
            }
            set
            {
                if (this._Say != value)
                {
                    this._Say = value;
                }
            }
        }



        private System.Nullable<int> _Deleted;

        [Column(Storage = "_Deleted", DbType = "Int")]
        public System.Nullable<int> Deleted
        {
            get
            {
                return this._Deleted;
            }
            set
            {
                if (this._Deleted != value)
                {
                    this._Deleted = value;
                }
            }
        }



        private string _Comment;

        /// <summary>
        /// Comment holds up to 200 Unicode characters, and both it and Say may be left null.
        /// </summary>
        [Column(Storage = "_Comment", DbType = "NVarChar(200)")]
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


        #endregion

    }
}
