/*
 * Maps rows of dbo.GoodsDravinix_PDACfgType to objects for LINQ to SQL, with one private field and
 * one property per column. The DataContext reads and writes the fields named in Storage directly.
 * No member is marked IsPrimaryKey, so LINQ to SQL treats this mapping as read-only: rows can be
 * queried, but inserting, updating or deleting them through a DataContext throws
 * InvalidOperationException. Every text column shares the same NVarChar(120) limit.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Xml.Serialization;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Data.Common;

namespace EVTAVIA.Models
{
    /// <summary>
    /// 表[dbo].[GoodsDravinix_PDACfgType] 的数据实体类
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_PDACfgType")]
    public class GoodsDravinix_PDACfgType
    {

        #region Model

        private long _Num;

        private int? _SysType;

        private int? _UserCfg;

        private string _ValueType;

        private string _CfgType;

        private string _CfgName;

        private string _DefaultValue;

        private string _CfgRem;

        private int? _Deleted;

        public GoodsDravinix_PDACfgType()
        { }
        /// <summary>
        /// Num is a bigint identity, so it is typed long. IsDbGenerated keeps it out of any
        /// generated INSERT, and AutoSync.Always copies the database value back into _Num. Without
        /// IsPrimaryKey it does not give objects an identity, so each query returns fresh objects
        /// rather than reusing tracked ones.
        /// </summary>
        [Column(Storage = "_Num", AutoSync = AutoSync.Always, DbType = "BigInt NOT NULL IDENTITY", IsDbGenerated = true)]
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
        /// These columns set no UpdateCheck, so each would default to Always. With no primary key,
        /// LINQ to SQL never generates an update for this table, so the setting has no effect here.
        /// </summary>
        [Column(Storage = "_SysType", DbType = "Int")]
        public int? SysType
        {
            get { return _SysType; }
            set
            {
                if (_SysType != value)
                {
                    _SysType = value;
                }
            }
        }
        [Column(Storage = "_UserCfg", DbType = "Int")]
        public int? UserCfg
        {
            get { return _UserCfg; }
            set
            {
                if (_UserCfg != value)
                {
                    _UserCfg = value;
                }
            }
        }
        [Column(Storage = "_ValueType", DbType = "NVarChar(120)")]
        public string ValueType
        {
            get { return _ValueType; }
            set
            {
                if (_ValueType != value)
                {
                    _ValueType = value;
                }
            }
        }
        [Column(Storage = "_CfgType", DbType = "NVarChar(120)")]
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
        [Column(Storage = "_CfgName", DbType = "NVarChar(120)")]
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
        [Column(Storage = "_DefaultValue", DbType = "NVarChar(120)")]
        public string DefaultValue
        {
            get { return _DefaultValue; }
            set
            {
                if (_DefaultValue != value)
                {
                    _DefaultValue = value;
                }
            }
        }
        [Column(Storage = "_CfgRem", DbType = "NVarChar(120)")]
        public string CfgRem
        {
            get { return _CfgRem; }
            set
            {
                if (_CfgRem != value)
                {
                    _CfgRem = value;
                }
            }
        }
        /// <summary>
        /// Nullable, so a row whose Deleted column is NULL reads back as null. A LINQ query
        /// filtering on Deleted == 0 does not match those rows, because a SQL comparison with NULL
        /// is never true.
        /// </summary>
        [Column(Storage = "_Deleted", DbType = "Int")]
        public int? Deleted
        {
            get { return _Deleted; }
            set
            {
                if (_Deleted != value)
                {
                    _Deleted = value;
                }
            }
        }

        #endregion Model

    }
}
