/*
 * Maps rows of dbo.SMSConfig to objects for LINQ to SQL: an SMS platform account code, password,
 * signature, short company name and API key, plus an identity id. Each property only wraps a
 * private field, and the Column attributes point LINQ to SQL at those fields, so values move
 * between row and object without passing through the setters.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.SMSConfig")]
    public class SMSConfig  // 用于包装读出来的数据
    {
        // SMSConfig表对象
        /// <summary>
        /// 自动增长
        /// </summary>
        private int _id;
        /// <summary>
        /// 账号
        /// </summary>
        private string _SMSUserCode;
        /// <summary>
        /// 密码
        /// </summary>
        private string _SMSUserPassword;
        /// <summary>
        /// 签名
        /// </summary>
        private string _SMSCompany;
        /// <summary>
        /// 简称
        /// </summary>
        private string _SMSCompanyname;
        /// <summary>
        /// 短信平台秘钥
        /// </summary>
        private string _apikey;
        /// <summary>
        /// Required by LINQ to SQL, which creates each object with this constructor before copying
        /// column values into its fields.
        /// </summary>
        public SMSConfig()
        {
        }
        /// <summary>
        /// The database assigns this identity, so no id is sent on insert; AutoSync.Always copies
        /// the stored value back into _id after each insert or update.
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

        /// <summary>
        /// All text columns in this class are VarChar(500); the class itself enforces no length and
        /// accepts null.
        /// </summary>
        [Column(Storage = "_SMSUserCode", DbType = "VarChar(500)")]
        public string SMSUserCode
        {
            get
            {
                return this._SMSUserCode;
            }
            set
            {
                // Plain string != compares content, so assigning an equal string leaves the field
                // untouched.
                if ((this._SMSUserCode != value))
                {
                    this._SMSUserCode = value;
                }
            }
        }

        [Column(Storage = "_SMSUserPassword", DbType = "VarChar(500)")]
        public string SMSUserPassword
        {
            get
            {
                return this._SMSUserPassword;
            }
            set
            {
                if ((this._SMSUserPassword != value))
                {
                    this._SMSUserPassword = value;
                }
            }
        }

        [Column(Storage = "_SMSCompany", DbType = "VarChar(500)")]
        public string SMSCompany
        {
            get
            {
                return this._SMSCompany;
            }
            set
            {
                if ((this._SMSCompany != value))
                {
                    this._SMSCompany = value;
                }
            }
        }

        [Column(Storage = "_SMSCompanyname", DbType = "VarChar(500)")]
        public string SMSCompanyname
        {
            get
            {
                return this._SMSCompanyname;
            }
            set
            {
                if ((this._SMSCompanyname != value))
                {
                    this._SMSCompanyname = value;
                }
            }
        }

        [Column(Storage = "_apikey", DbType = "VarChar(500)")]
        public string apikey
        {
            get
            {
                return this._apikey;
            }
            set
            {
                if ((this._apikey != value))
                {
                    this._apikey = value;
                }
            }
        }
    }
}
