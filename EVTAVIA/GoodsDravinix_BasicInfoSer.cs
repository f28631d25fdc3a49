/*
 * Maps one database table row to an object for LINQ to SQL. The Table and Column attributes tell a
 * DataContext which table and columns to use, and each Storage name points it at the backing
 * field. Because of that, it reads and writes the fields directly rather than calling the setters.
 * The identity key is produced by the server and copied back to the object, while the five text
 * columns are plain strings passed through unchanged.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// Maps one row of dbo.GoodsDravinix_BasicInfoSer for LINQ to SQL; every column except Num is a
    /// nullable string limited to 120 characters by the database.
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_BasicInfoSer")]
    public class GoodsDravinix_BasicInfoSer
    {

        #region 属性列表



        private long _Num;

        /// <summary>
        /// AutoSync.Always makes LINQ to SQL re-read Num from the database after every insert and
        /// update, so any value set in code before SubmitChanges is replaced by the stored one.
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
                // The equality check only skips redundant writes; no change notification is
                // raised, so LINQ to SQL finds edits by comparing against its own copy of the
                // values loaded with the row.
                if (this._Num != value)
                {

                    this._Num = value;
                }
            }
        }



        private string _BasicInfoType;

        /// <summary>
        /// BasicInfoType, BasicInfoTable and BasicInfoName are free strings here; nothing in this
        /// class ties them to GoodsDravinix_BasicInfoType rows.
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
                // Lengths are not checked on the client; a value over 120 characters is rejected
                // by SQL Server only when changes are submitted.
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
