#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SMSBillType")]
	public class SMSBillType
	{
		
		private int _id;
		
		private string _SMSBillType1;
		
		private string _SMSBillName;
		
		private string _smstemplatecode;
		
		private string _smstemplatename;
		
		private string _smstemplatecontent;
		
		private string _smsbeizhu;
		
		private string _flag;
		
		private System.Nullable<bool> _selected;

        private string _templateid;
		
		public SMSBillType()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="SMSBillType", Storage="_SMSBillType1", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SMSBillName", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smstemplatecode", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smstemplatename", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smstemplatecontent", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smsbeizhu", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flag", DbType="VarChar(500)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_selected", DbType="Bit")]
		public System.Nullable<bool> selected
		{
			get
			{
				return this._selected;
			}
			set
			{
				if ((this._selected != value))
				{
					this._selected = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_templateid", DbType = "VarChar(50)")]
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
#pragma warning restore 1591
