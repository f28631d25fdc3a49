/*
 * Maps rows tied to a terminal registration for LINQ to SQL, with PdaRegID stored beside the same
 * basic-information columns used by the Ser tables. Column attributes bind each property to its
 * column and a private storage field. Loading a row writes those fields directly, and submitting
 * changes reads them back. The identity key Num is assigned by the server and resynchronised after
 * writes.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// Maps dbo.GoodsDravinix_BasicInfoToPda: the same basic-information columns plus PdaRegID, so
    /// each row is keyed to one handheld terminal registration.
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_BasicInfoToPda")]
    public class GoodsDravinix_BasicInfoToPda{

        #region 属性列表



        private long _Num;

        /// <summary>
        /// BigInt gives Num the range of a long, up to 9,223,372,036,854,775,807, and
        /// AutoSync.Always refreshes it after both insert and update.
        /// </summary>
        [Column(Storage = "_Num", AutoSync = AutoSync.Always, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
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
        /// PdaRegID is plain nullable text with no foreign-key mapping declared, and the class lets
        /// it stay null.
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
                // As in every setter of these classes, an unchanged value is ignored; with no
                // change events raised, LINQ to SQL finds edits by comparing against the original
                // copy it keeps.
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
