/*
 * Maps the dbo.nVipJfRule table for LINQ to SQL: a database-generated integer key and a free-text
 * Explain column of up to 1024 characters.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    /// <summary>
    /// nVipJfRule实体类
    /// </summary>
    [Table(Name = "dbo.nVipJfRule")]
    public class nVipJfRule
    {
        public nVipJfRule()
        {
        }

        private int _ID;
        /// <summary>
        /// IDENTITY with IsDbGenerated means the database assigns ID on insert and any value set
        /// here is not sent; AutoSync.Always reads the stored value back into _ID after each insert
        /// or update.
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

        private string _Explain;
        [Column(Storage = "_Explain", DbType = "VarChar(1024)")]
        public string Explain
        {
            get
            {
                return this._Explain;
            }
            set
            {
                if ((this._Explain != value))
                {
                    this._Explain = value;
                }
            }
        }
    }
}
