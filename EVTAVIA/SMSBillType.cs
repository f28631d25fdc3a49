/*
 * Maps each row of the dbo.SMSBillType table to one object for LINQ to SQL. A row holds an SMS
 * bill type and its name, template code, name and content, a remark, a flag, a selected bit and a
 * template id. Each property wraps a private field named as its Column Storage, so LINQ to SQL
 * fills and reads those fields directly when loading and saving rows. The setters run only when
 * application code assigns a value. The class checks, trims and defaults no value.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.SMSBillType")]
    public class SMSBillType
    {
        // 配置表对象  SMSBillType!!
        /// <summary>
        /// 自增长字段
        /// </summary>
        private int _id;
        /// <summary>
        /// 短信单据类型
        /// </summary>
        private string _SMSBillType1;
        /// <summary>
        /// 短信类型名称
        /// </summary>
        private string _SMSBillName;//短信类型名称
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
        /// 备用标志字段
        /// </summary>
        private string _flag;
        /// <summary>
        /// Nullable so that a NULL in the Bit column loads as null rather than false, giving three
        /// distinct states: null, true and false.
        /// </summary>
        private System.Nullable<bool> _selected;
        private string _templateid;
        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create an instance for each row
        /// it materializes.
        /// </summary>
        public SMSBillType()
        {
        }

        /// <summary>
        /// The database fills this identity column. IsDbGenerated keeps LINQ to SQL from sending a
        /// value on insert, and AutoSync.Always reads the stored value back into _id after each
        /// insert or update, so an id set before an insert is overwritten.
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
                // The field is written only when the value differs; for strings != compares
                // content, so assigning an equal string keeps the reference already held.
                if ((this._id != value))
                {
                    this._id = value;
                }
            }
        }

        /// <summary>
        /// The database column is named SMSBillType, but C# forbids a member with the same name as
        /// its enclosing class, so the property is SMSBillType1 and Name maps it back to the real
        /// column.
        /// </summary>
        [Column(Name = "SMSBillType", Storage = "_SMSBillType1", DbType = "VarChar(500)")]
        public string SMSBillType1
        {
            get
            {
                return this._SMSBillType1;
            }
            set
            {
                if ((this._SMSBillType1 != value))
                {
                    this._SMSBillType1 = value;
                }
            }
        }

        [Column(Storage = "_SMSBillName", DbType = "VarChar(500)")]
        public string SMSBillName
        {
            get
            {
                return this._SMSBillName;
            }
            set
            {
                if ((this._SMSBillName != value))
                {
                    this._SMSBillName = value;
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
        /// This column holds at most 500 characters, while dbo.SMSTemplate declares its content
        /// column as VarChar(MAX); nothing in this class shortens longer text.
        /// </summary>
        [Column(Storage = "_smstemplatecontent", DbType = "VarChar(500)")]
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

        [Column(Storage = "_smsbeizhu", DbType = "VarChar(500)")]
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

        [Column(Storage = "_flag", DbType = "VarChar(500)")]
        public string flag
        {
            get
            {
                return this._flag;
            }
            set
            {
                if ((this._flag != value))
                {
                    this._flag = value;
                }
            }
        }

        [Column(Storage = "_selected", DbType = "Bit")]
        public System.Nullable<bool> selected
        {
            get
            {
                return this._selected;
            }
            set
            {
                // The lifted != on Nullable<bool> treats null and false as different, so switching
                // between them is stored.
                if ((this._selected != value))
                {
                    this._selected = value;
                }
            }
        }

        /// <summary>
        /// Limited to 50 characters, unlike the 500 of the other text columns here.
        /// </summary>
        [Column(Storage = "_templateid", DbType = "VarChar(50)")]
        public string templateid
        {
            get
            {
                return this._templateid;
            }
            set
            {
                if ((this._templateid != value))
                {
                    this._templateid = value;
                }
            }
        }
    }
}
