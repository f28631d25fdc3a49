/*
 * Maps rows of dbo.GoodsDravinix_PDAConfig to objects for LINQ to SQL. Each column is backed by a
 * private field that the DataContext fills directly through its Storage setting, and every text
 * column is limited to NVarChar(120). No member is marked IsPrimaryKey, so LINQ to SQL can query
 * this table but throws InvalidOperationException on any insert, update or delete attempted
 * through a DataContext.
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
    /// 表[dbo].[GoodsDravinix_PDAConfig] 的数据实体类
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_PDAConfig")]
    public class GoodsDravinix_PDAConfig
    {

        #region Model

        private long _Num;

        private string _PdaRegID;

        private string _CfgType;

        private string _CfgName;

        private string _CfgValue;

        private string _ShowValue;

        private int? _Deleted;

        private Binary _DBTimesTamp;

        private string _Comment;

        public GoodsDravinix_PDAConfig()
        { }
        /// <summary>
        /// A bigint identity typed as long, generated by the database and read back through
        /// AutoSync.Always. It has no IsPrimaryKey, so it does not identify objects for change
        /// tracking, and each query yields new instances.
        /// </summary>
        [Column(Storage = "_Num", AutoSync = AutoSync.Always, DbType = "BigInt NOT NULL IDENTITY", IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public long Num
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
        /// <summary>
        /// Held as text, so lookups by PdaRegID in a query compare strings under the column's
        /// collation rather than numbers.
        /// </summary>
        [Column(Storage = "_PdaRegID", DbType = "NVarChar(120)", UpdateCheck = UpdateCheck.Never)]
        public string PdaRegID
        {
            get { return _PdaRegID; }
            set
            {
                if (_PdaRegID != value)
                {
                    _PdaRegID = value;
                }
            }
        }
        [Column(Storage = "_CfgType", DbType = "NVarChar(120)", UpdateCheck = UpdateCheck.Never)]
        public string CfgType
        {
            get { return _CfgType; }
            set
            {
                if (_CfgType != value)
                {
                    _CfgType = value;
                }
            }
        }
        [Column(Storage = "_CfgName", DbType = "NVarChar(120)", UpdateCheck = UpdateCheck.Never)]
        public string CfgName
        {
            get { return _CfgName; }
            set
            {
                if (_CfgName != value)
                {
                    _CfgName = value;
                }
            }
        }
        /// <summary>
        /// CfgValue and ShowValue are separate columns, so the stored value and the text shown for
        /// it can differ; nothing in this class keeps them in step.
        /// </summary>
        [Column(Storage = "_CfgValue", DbType = "NVarChar(120)", UpdateCheck = UpdateCheck.Never)]
        public string CfgValue
        {
            get { return _CfgValue; }
            set
            {
                if (_CfgValue != value)
                {
                    _CfgValue = value;
                }
            }
        }
        [Column(Storage = "_ShowValue", DbType = "NVarChar(120)", UpdateCheck = UpdateCheck.Never)]
        public string ShowValue
        {
            get { return _ShowValue; }
            set
            {
                if (_ShowValue != value)
                {
                    _ShowValue = value;
                }
            }
        }
        /// <summary>
        /// 删除标记
        ///</summary>
        [Column(Storage = "_Deleted", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
        public int? Deleted
        {
            // Nullable: a NULL column reads back as null, and a LINQ query testing Deleted == 0
            // skips such rows.
            get { return _Deleted; }
            set
            {
                if (_Deleted != value)
                {
                    _Deleted = value;
                }
            }
        }
        /// <summary>
        /// SQL Server assigns a new rowversion on every change to the row, so a loaded value that
        /// differs from a later read shows that the row changed in between. The != test on Binary
        /// compares the bytes, not the references.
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
        [Column(Storage = "_Comment", DbType = "NVarChar(120)", UpdateCheck = UpdateCheck.Never)]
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

        #endregion Model

    }
}
