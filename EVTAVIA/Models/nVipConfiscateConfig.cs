/*
 * Maps rows of the dbo.nVipConfiscateConfig table for LINQ to SQL as four nullable string columns,
 * each VarChar(50), all reached through plain get/set properties. No column is marked as a primary
 * key, so a DataContext can query these rows but will not insert, update or delete them through
 * SubmitChanges.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    /// <summary>
    /// nVipConfiscateConfig实体类
    /// </summary>
    [Table(Name = "dbo.nVipConfiscateConfig")]
    public class nVipConfiscateConfig
    {
        public nVipConfiscateConfig()
        {
        }

        private string _OperatorID;
        /// <summary>
        /// Storage names the backing field, so LINQ to SQL fills _OperatorID directly when it reads
        /// a row, without running the setter below.
        /// </summary>
        [Column(Storage = "_OperatorID", DbType = "VarChar(50)")]
        public string OperatorID
        {
            get
            {
                return this._OperatorID;
            }
            set
            {
                // The check only skips a redundant write; with no change notification it changes
                // nothing else.
                if ((this._OperatorID != value))
                {
                    this._OperatorID = value;
                }
            }
        }

        private string _ETypeID;
        [Column(Storage = "_ETypeID", DbType = "VarChar(50)")]
        public string ETypeID
        {
            get
            {
                return this._ETypeID;
            }
            set
            {
                if ((this._ETypeID != value))
                {
                    this._ETypeID = value;
                }
            }
        }

        private string _DTypeID;
        [Column(Storage = "_DTypeID", DbType = "VarChar(50)")]
        public string DTypeID
        {
            get
            {
                return this._DTypeID;
            }
            set
            {
                if ((this._DTypeID != value))
                {
                    this._DTypeID = value;
                }
            }
        }

        private string _STypeID;
        [Column(Storage = "_STypeID", DbType = "VarChar(50)")]
        public string STypeID
        {
            get
            {
                return this._STypeID;
            }
            set
            {
                if ((this._STypeID != value))
                {
                    this._STypeID = value;
                }
            }
        }
    }
}
