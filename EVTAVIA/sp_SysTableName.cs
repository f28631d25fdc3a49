/*
 * Maps rows of dbo.sp_SysTableName to objects for LINQ to SQL. Each row has an ID, an sp_Id, a
 * table name of up to 200 characters and an OrderId. The properties only wrap private fields,
 * which LINQ to SQL reads and writes through their Storage names.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.sp_SysTableName")]
    public class sp_SysTableName
    {
        private int _ID;

        private System.Nullable<int> _sp_Id;

        private string _sp_TableName;

        private System.Nullable<int> _OrderId;

        public sp_SysTableName()
        {
        }

        /// <summary>
        /// Unlike the ID columns in the other classes here, this is a plain NOT NULL Int with no
        /// IsDbGenerated or AutoSync. The database supplies nothing through this mapping, and a new
        /// object holds 0 until the caller sets it.
        /// </summary>
        [Column(Storage = "_ID", DbType = "Int NOT NULL")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        [Column(Storage = "_sp_Id", DbType = "Int")]
        public System.Nullable<int> sp_Id
        {
            get
            {
                return this._sp_Id;
            }
            set
            {
                if ((this._sp_Id != value))
                {
                    this._sp_Id = value;
                }
            }
        }

        /// <summary>
        /// Capped at 200 characters by the column type; the class passes any string or null through
        /// unchanged.
        /// </summary>
        [Column(Storage = "_sp_TableName", DbType = "VarChar(200)")]
        public string sp_TableName
        {
            get
            {
                return this._sp_TableName;
            }
            set
            {
                if ((this._sp_TableName != value))
                {
                    this._sp_TableName = value;
                }
            }
        }

        /// <summary>
        /// Nullable, so a NULL column loads as null rather than 0.
        /// </summary>
        [Column(Storage = "_OrderId", DbType = "Int")]
        public System.Nullable<int> OrderId
        {
            get
            {
                return this._OrderId;
            }
            set
            {
                if ((this._OrderId != value))
                {
                    this._OrderId = value;
                }
            }
        }
    }
}
