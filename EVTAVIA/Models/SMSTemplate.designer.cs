#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SMSTemplate")]
	public class SMSTemplate
	{
		
		private int _id;
		
		private string _smstemplatecode;
		
		private string _smstemplatename;
		
		private string _smstemplatecontent;
		
		private string _smsbeizhu;
		
		private System.Nullable<int> _templatetype;
		
		private System.Nullable<int> _smsbilltype;
		
		public SMSTemplate()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smstemplatecontent", DbType="VarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smsbeizhu", DbType="VarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templatetype", DbType="Int")]
		public System.Nullable<int> templatetype
		{
			get
			{
				return this._templatetype;
			}
			set
			{
				if ((this._templatetype != value))
				{
					this._templatetype = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smsbilltype", DbType="Int")]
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
#pragma warning restore 1591
