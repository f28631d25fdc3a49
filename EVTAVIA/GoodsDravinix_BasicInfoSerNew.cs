/*
 * Maps rows of a second table with the same shape to a LINQ to SQL entity. Column attributes bind
 * each property to a column and name a private field as storage, so rows read from the database
 * fill the fields directly without calling the setters. The key is generated by the database and
 * the text values pass through unchanged.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// Same columns and sizes as GoodsDravinix_BasicInfoSer but mapped to its own table, so a change
    /// to one mapping must be repeated in the other by hand.
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_BasicInfoSerNew")]
    public class GoodsDravinix_BasicInfoSerNew{

        #region 属性列表



        private long _Num;

        /// <summary>
        /// Identity key filled by the database on insert and copied back by AutoSync.OnInsert; it is
        /// read back, not written.
        /// </summary>
        [Column(Storage = "_Num", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public long Num
        {
            get
            {
                return this._Num;
            }
            set
            {
                // Setting the same value again leaves the field untouched; real edits are still
                // detected because, without change notification, LINQ to SQL compares against a
                // snapshot taken when the row was loaded.
                if (this._Num != value)
                {

                    this._Num = value;
                }
            }
        }



        private string _BasicInfoType;

        /// <summary>
        /// Null is a legal value for each of these string columns, since none is marked NOT NULL or
        /// CanBeNull = false.
        /// </summary>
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

        /// <summary>
        /// TypeID_ is stored as NVarChar(120) text rather than a number, so filtering on it
        /// compares strings; for example "10" does not equal "010".
        /// </summary>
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

        /// <summary>
        /// A Comment longer than 120 characters is accepted by the property and only rejected by
        /// the server when changes are submitted.
        /// </summary>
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
