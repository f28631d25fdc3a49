/*
 * Maps rows of dbo.sp_sysReportCondition_Item to objects for LINQ to SQL. Each row has a
 * database-generated ID, nullable sp_Id and orderId, and a parameter value stored as text of up to
 * 256 characters. The properties wrap private fields that LINQ to SQL reads and writes directly.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.sp_sysReportCondition_Item")]
    public class sp_sysReportCondition_Item
    {
        private int _ID;

        private System.Nullable<int> _sp_Id;

        private System.Nullable<int> _orderId;

        private string _paramValue;

        public sp_sysReportCondition_Item()
        {
        }

        /// <summary>
        /// The database assigns this identity; AutoSync.Always copies it back into _ID after each
        /// insert or update.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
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
                // The int? comparison treats null and 0 as different, so either one replaces the
                // other.
                if ((this._sp_Id != value))
                {
                    this._sp_Id = value;
                }
            }
        }

        [Column(Storage = "_orderId", DbType = "Int")]
        public System.Nullable<int> orderId
        {
            get
            {
                return this._orderId;
            }
            set
            {
                if ((this._orderId != value))
                {
                    this._orderId = value;
                }
            }
        }

        /// <summary>
        /// Kept as a string whatever it represents; converting it to another type is left to the
        /// code that reads it.
        /// </summary>
        [Column(Storage = "_paramValue", DbType = "VarChar(256)")]
        public string paramValue
        {
            get
            {
                return this._paramValue;
            }
            set
            {
                if ((this._paramValue != value))
                {
                    this._paramValue = value;
                }
            }
        }
    }
}
