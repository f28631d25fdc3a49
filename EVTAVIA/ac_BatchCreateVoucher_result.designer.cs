namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ac_BatchCreateVoucher_result")]
	public class ac_BatchCreateVoucher_result
	{
		
		private string _billcode;
		
		private string _txt;
		
		private System.Nullable<int> _flag;
		
		private System.Nullable<decimal> _voucherid;
		
		private System.Nullable<int> _deficitvoucher;
		
		private System.Nullable<int> _returnvalue;
		
		public ac_BatchCreateVoucher_result()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billcode", DbType="VarChar(50)")]
		public string billcode
		{
			get
			{
				return this._billcode;
			}
			set
			{
				if ((this._billcode != value))
				{
					this._billcode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_txt", DbType="VarChar(500)")]
		public string txt
		{
			get
			{
				return this._txt;
			}
			set
			{
				if ((this._txt != value))
				{
					this._txt = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flag", DbType="Int")]
		public System.Nullable<int> flag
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_voucherid", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> voucherid
		{
			get
			{
				return this._voucherid;
			}
			set
			{
				if ((this._voucherid != value))
				{
					this._voucherid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deficitvoucher", DbType="Int")]
		public System.Nullable<int> deficitvoucher
		{
			get
			{
				return this._deficitvoucher;
			}
			set
			{
				if ((this._deficitvoucher != value))
				{
					this._deficitvoucher = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_returnvalue", DbType="Int")]
		public System.Nullable<int> returnvalue
		{
			get
			{
				return this._returnvalue;
			}
			set
			{
				if ((this._returnvalue != value))
				{
					this._returnvalue = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
