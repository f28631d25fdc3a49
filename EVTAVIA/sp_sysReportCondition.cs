/*
 * Maps rows of dbo.sp_sysReportCondition to objects for LINQ to SQL. Each row has a
 * database-generated ID, an sp_Id, a function name of up to 256 characters, and the two nullable
 * integers orderId and sortId. Each property wraps a private field that LINQ to SQL fills directly
 * through its Storage name; no value is checked or defaulted.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.sp_sysReportCondition")]
    public class sp_sysReportCondition
    {
        private int _ID;

        private System.Nullable<int> _sp_Id;

        private string _funName;

        private System.Nullable<int> _orderId;

        private System.Nullable<int> _sortId;

        public sp_sysReportCondition()
        {
        }

        /// <summary>
        /// With IsDbGenerated and AutoSync.Always, the database assigns ID and LINQ to SQL copies
        /// it back into _ID after each insert or update, replacing any value set beforehand.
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
                if ((this._sp_Id != value))
                {
                    this._sp_Id = value;
                }
            }
        }

        /// <summary>
        /// Held as text of up to 256 characters; the class does nothing else with it.
        /// </summary>
        [Column(Storage = "_funName", DbType = "VarChar(256)")]
        public string funName
        {
            get
            {
                return this._funName;
            }
            set
            {
                if ((this._funName != value))
                {
                    this._funName = value;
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
        /// Nullable like orderId, so a row may lack either value independently of the other.
        /// </summary>
        [Column(Storage = "_sortId", DbType = "Int")]
        public System.Nullable<int> sortId
        {
            get
            {
                return this._sortId;
            }
            set
            {
                // The int? comparison treats null and 0 as different values, so either replaces
                // the other.
                if ((this._sortId != value))
                {
                    this._sortId = value;
                }
            }
        }
    }
}
