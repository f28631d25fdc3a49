/*
 * Maps rows of dbo.SMSTemplate to objects for LINQ to SQL, one message template per row with its
 * code, name, content, remark, template type and bill type. Each property wraps a private field
 * that its Column attribute names as Storage, so LINQ to SQL loads and saves the fields directly.
 * Both int columns are nullable, so a row may carry neither value.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.SMSTemplate")]
    public class SMSTemplate
    {
        // SMSTemplate表SMS短信模板对象
        /// <summary>
        /// 自动增长
        /// </summary>
        private int _id;
        /// <summary>
        /// 短信模板编号
        /// </summary>
        private string _smstemplatecode;
        /// <summary>
        /// 短信模板名称
        /// </summary>
        private string _smstemplatename;
        /// <summary>
        /// 短信模板内容
        /// </summary>
        private string _smstemplatecontent;
        /// <summary>
        /// 备注
        /// </summary>
        private string _smsbeizhu;
        /// <summary>
        /// 模板类型(1：短信模板、0邮件模板)
        /// </summary>
        private System.Nullable<int> _templatetype;
        /// <summary>
        /// 单据类型
        /// </summary>
        private System.Nullable<int> _smsbilltype;
        public SMSTemplate()
        {
        }
        /// <summary>
        /// The database assigns this identity; after each insert or update AutoSync.Always copies
        /// the stored value back into _id.
        /// </summary>
        [Column(Storage = "_id", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                if ((this._id != value))
                {
                    this._id = value;
                }
            }
        }

        [Column(Storage = "_smstemplatecode", DbType = "VarChar(500)")]
        public string smstemplatecode
        {
            get
            {
                return this._smstemplatecode;
            }
            set
            {
                if ((this._smstemplatecode != value))
                {
                    this._smstemplatecode = value;
                }
            }
        }

        [Column(Storage = "_smstemplatename", DbType = "VarChar(500)")]
        public string smstemplatename
        {
            get
            {
                return this._smstemplatename;
            }
            set
            {
                if ((this._smstemplatename != value))
                {
                    this._smstemplatename = value;
                }
            }
        }

        /// <summary>
        /// Content and remark are VarChar(MAX) here, unlike the 500-character columns with the same
        /// names in SMSBillType, so template text longer than 500 characters fits in this table.
        /// </summary>
        [Column(Storage = "_smstemplatecontent", DbType = "VarChar(MAX)")]
        public string smstemplatecontent
        {
            get
            {
                return this._smstemplatecontent;
            }
            set
            {
                if ((this._smstemplatecontent != value))
                {
                    this._smstemplatecontent = value;
                }
            }
        }

        [Column(Storage = "_smsbeizhu", DbType = "VarChar(MAX)")]
        public string smsbeizhu
        {
            get
            {
                return this._smsbeizhu;
            }
            set
            {
                if ((this._smsbeizhu != value))
                {
                    this._smsbeizhu = value;
                }
            }
        }

        /// <summary>
        /// Null when the column is NULL, which is neither of the two values the field comment
        /// lists, so readers face a third case.
        /// </summary>
        [Column(Storage = "_templatetype", DbType = "Int")]
        public System.Nullable<int> templatetype
        {
            get
            {
                return this._templatetype;
            }
            set
            {
                // The lifted comparison on int? counts null against 0 as a change, so setting 0
                // over null is stored.
                if ((this._templatetype != value))
                {
                    this._templatetype = value;
                }
            }
        }

        /// <summary>
        /// Stored as Int, while dbo.SMSBillType keeps its bill type column as VarChar(500).
        /// </summary>
        [Column(Storage = "_smsbilltype", DbType = "Int")]
        public System.Nullable<int> smsbilltype
        {
            get
            {
                return this._smsbilltype;
            }
            set
            {
                if ((this._smsbilltype != value))
                {
                    this._smsbilltype = value;
                }
            }
        }
    }
}
