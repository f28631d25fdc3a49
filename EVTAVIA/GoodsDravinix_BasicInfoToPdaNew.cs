/*
 * Maps rows of a second terminal-linked table with the same columns as
 * GoodsDravinix_BasicInfoToPda. Each property is bound to a column and to a private storage field
 * that LINQ to SQL reads and writes directly. Num is filled by the server's identity and refreshed
 * after each write.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// Column-for-column twin of GoodsDravinix_BasicInfoToPda on a separate table; keep both mappings
    /// in step when either schema changes.
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_BasicInfoToPdaNew")]
    public class GoodsDravinix_BasicInfoToPdaNew {

        #region 属性列表



        private long _Num;

        /// <summary>
        /// Num has no IsPrimaryKey flag here, unlike in GoodsDravinix_BasicInfoToPda, and no other
        /// member has one. LINQ to SQL needs a primary-key member before SubmitChanges will insert,
        /// update or delete an entity, so rows of this class can be queried but not written back
        /// that way.
        /// </summary>
        [Column(Storage = "_Num", AutoSync = AutoSync.Always, DbType = "BigInt NOT NULL IDENTITY", IsDbGenerated = true)]
        public long Num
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



        private string _PdaRegID;

        /// <summary>
        /// PdaRegID, like the other text columns, is NVarChar(120): Unicode text of up to 120
        /// characters, with the length checked only by the server at submit time.
        /// </summary>
        [Column(Storage = "_PdaRegID", DbType = "NVarChar(120)")]
        public string PdaRegID
        {
            get
            {
                return this._PdaRegID;
            }
            set
            {
                // Assigning the current value does nothing, and the setters raise no events, so
                // nothing outside the object is told of a change.
                if (this._PdaRegID != value)
                {

                    this._PdaRegID = value;
                }
            }
        }



        private string _BasicInfoType;

        [Column(Storage = "_BasicInfoType", DbType = "NVarChar(120)")]
        public string BasicInfoType
        {
            get
            {
                return this._BasicInfoType;
            }
            set
            {
                if (this._BasicInfoType != value)
                {

                    this._BasicInfoType = value;
                }
            }
        }



        private string _BasicInfoTable;

        [Column(Storage = "_BasicInfoTable", DbType = "NVarChar(120)")]
        public string BasicInfoTable
        {
            get
            {
                return this._BasicInfoTable;
            }
            set
            {
                if (this._BasicInfoTable != value)
                {

                    this._BasicInfoTable = value;
                }
            }
        }



        private string _BasicInfoName;

        [Column(Storage = "_BasicInfoName", DbType = "NVarChar(120)")]
        public string BasicInfoName
        {
            get
            {
                return this._BasicInfoName;
            }
            set
            {
                if (this._BasicInfoName != value)
                {

                    this._BasicInfoName = value;
                }
            }
        }



        private string _TypeID_;

        [Column(Storage = "_TypeID_", DbType = "NVarChar(120)")]
        public string TypeID_
        {
            get
            {
                return this._TypeID_;
            }
            set
            {
                if (this._TypeID_ != value)
                {

                    this._TypeID_ = value;
                }
            }
        }



        private string _Comment;

        [Column(Storage = "_Comment", DbType = "NVarChar(120)")]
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
