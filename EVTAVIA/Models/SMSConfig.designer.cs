#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SMSConfig")]
	public class SMSConfig
	{
		
		private int _id;
		
		private string _SMSUserCode;
		
		private string _SMSUserPassword;
		
		private string _SMSCompany;
		
		private string _SMSCompanyname;
        private string _apikey;
		
		public SMSConfig()
		{
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSUserCode", DbType="VarChar(500)")]
		public string SMSUserCode
		{
			get
			{
				return this._SMSUserCode;
			}
			set
			{
				if ((this._SMSUserCode != value))
				{
					this._SMSUserCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSUserPassword", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSCompany", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSCompanyname", DbType="VarChar(500)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_apikey", DbType = "VarChar(500)")]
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
#pragma warning restore 1591
