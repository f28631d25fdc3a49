/*
 * Maps each row of the dbo.GoodsDravinix_NoticeInfo table to one object for LINQ to SQL. The
 * DataContext fills and reads the private fields named in each Storage setting directly, so the
 * property setters run only when application code assigns a value. Num and DBTimesTamp are
 * produced by the database and copied back after each insert or update. No change events are
 * raised, so LINQ to SQL detects edits by comparing against a copy of the values it loaded.
 */
using System.Data;
using System.Data.Linq;
using System.Xml.Serialization;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Data.Common;

namespace EVTAVIA.Models
{
    /// <summary>
    /// 表[dbo].[GoodsDravinix_NoticeInfo] 的数据实体类
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_NoticeInfo")]
    public class GoodsDravinix_NoticeInfo
    {

        #region Model

        private int _Num;

        private string _NoticeType;

        private string _CreateDate;

        private string _ReleaseDate;

        private string _Title;

        private string _Content;

        private string _Say;

        private string _Comment;

        private int? _State;

        private Binary _DBTimesTamp;

        private int? _Deleted;

        public GoodsDravinix_NoticeInfo()
        { }
        /// <summary>
        /// IDENTITY primary key: a new object holds 0 until SubmitChanges inserts it, and then
        /// AutoSync.Always writes the generated number into _Num. Within one DataContext, rows with
        /// the same Num come back as the same tracked instance.
        /// </summary>
        [Column(Storage = "_Num", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public int Num
        {
            get { return _Num; }
            set
            {
                if (_Num != value)
                {
                    _Num = value;
                }
            }
        }
        [Column(Storage = "_NoticeType", DbType = "NVarChar(200)", UpdateCheck = UpdateCheck.Never)]
        public string NoticeType
        {
            get { return _NoticeType; }
            set
            {
                if (_NoticeType != value)
                {
                    _NoticeType = value;
                }
            }
        }
        /// <summary>
        /// 创建时间
        ///</summary>
        [Column(Storage = "_CreateDate", DbType = "NVarChar(200)", UpdateCheck = UpdateCheck.Never)]
        public string CreateDate
        {
            // The date is kept as NVarChar(200) text, so ordering or comparing CreateDate in a
            // query compares strings, not dates, and the text format is whatever the writer
            // stored.
            get { return _CreateDate; }
            set
            {
                if (_CreateDate != value)
                {
                    _CreateDate = value;
                }
            }
        }
        /// <summary>
        /// Text like CreateDate, so date logic on ReleaseDate has to parse it first.
        /// </summary>
        [Column(Storage = "_ReleaseDate", DbType = "NVarChar(200)", UpdateCheck = UpdateCheck.Never)]
        public string ReleaseDate
        {
            get { return _ReleaseDate; }
            set
            {
                if (_ReleaseDate != value)
                {
                    _ReleaseDate = value;
                }
            }
        }
        [Column(Storage = "_Title", DbType = "NVarChar(200)", UpdateCheck = UpdateCheck.Never)]
        public string Title
        {
            get { return _Title; }
            set
            {
                if (_Title != value)
                {
                    _Title = value;
                }
            }
        }
        /// <summary>
        /// Content allows 800 characters, four times the other text columns; SQL Server refuses a
        /// longer value when the row is submitted.
        /// </summary>
        [Column(Storage = "_Content", DbType = "NVarChar(800)", UpdateCheck = UpdateCheck.Never)]
        public string Content
        {
            get { return _Content; }
            set
            {
                if (_Content != value)
                {
                    _Content = value;
                }
            }
        }
        [Column(Storage = "_Say", DbType = "NVarChar(200)", UpdateCheck = UpdateCheck.Never)]
        public string Say
        {
            get { return _Say; }
            set
            {
                if (_Say != value)
                {
                    _Say = value;
                }
            }
        }
        [Column(Storage = "_Comment", DbType = "NVarChar(200)", UpdateCheck = UpdateCheck.Never)]
        public string Comment
        {
            get { return _Comment; }
            set
            {
                if (_Comment != value)
                {
                    _Comment = value;
                }
            }
        }
        [Column(Storage = "_State", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? State
        {
            get { return _State; }
            set
            {
                if (_State != value)
                {
                    _State = value;
                }
            }
        }
        /// <summary>
        /// SQL Server gives this rowversion a new value on every change to the row. LINQ to SQL
        /// puts the loaded value in the WHERE clause of each UPDATE and DELETE, so if another
        /// writer changed the row first, SubmitChanges throws ChangeConflictException.
        /// AutoSync.Always reloads the new value afterwards.
        /// </summary>
        [Column(Storage = "_DBTimesTamp", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
        public Binary DBTimesTamp
        {
            get { return _DBTimesTamp; }
            set
            {
                if (_DBTimesTamp != value)
                {
                    _DBTimesTamp = value;
                }
            }
        }
        /// <summary>
        /// The field starts as null and the mapping sets no default, so a new object is inserted
        /// with NULL here unless Deleted is assigned first.
        /// </summary>
        [Column(Storage = "_Deleted", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? Deleted
        {
            get { return _Deleted; }
            set
            {
                if (_Deleted != value)
                {
                    _Deleted = value;
                }
            }
        }

        #endregion Model

    }
}
