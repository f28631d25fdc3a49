/*
 * Maps rows of the dbo.Ac_Voucher_Bill_Assist_CheckItems_Temp table to objects for LINQ to SQL.
 * Each ColumnAttribute ties a public property to its private field, and the Storage name lets the
 * mapper read and write that field directly. No column is marked as a primary key, so a
 * DataContext can query these rows but will not insert, update or delete them.
 */
using System;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_Voucher_Bill_Assist_CheckItems_Temp")]
	public class Ac_Voucher_Bill_Assist_CheckItems_Temp
	{
		/// <summary>
		/// Int columns use Nullable so that a SQL NULL loads as null instead of failing when the
		/// row is read.
		/// </summary>
		private System.Nullable<int> _nid;
		/// <summary>
		/// Decimal(18,0) stores whole numbers of up to 18 digits, which is why this column is read
		/// as decimal and not int.
		/// </summary>
		private System.Nullable<decimal> _BillNumberId;
		private System.Nullable<int> _vbid;
		/// <summary>
		/// String columns hold null for SQL NULL. The VarChar lengths in the attributes are not
		/// checked in this class.
		/// </summary>
		private string _usercode;
		private string _typeid;
		private string _fullname;
		private string _displayfield;
		private string _datafield;
		private System.Nullable<int> _value;
		public Ac_Voucher_Bill_Assist_CheckItems_Temp()
		{
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nid", DbType="Int")]
		public System.Nullable<int> nid
		{
			get
			{
				return this._nid;
			}
			set
			{
				// The setter only skips assigning the same value again and raises no change
				// notice. Because Storage is set, loading bypasses the setter.
				if ((this._nid != value))
				{
					this._nid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> BillNumberId
		{
			get
			{
				return this._BillNumberId;
			}
			set
			{
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vbid", DbType="Int")]
		public System.Nullable<int> vbid
		{
			get
			{
				return this._vbid;
			}
			set
			{
				if ((this._vbid != value))
				{
					this._vbid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usercode", DbType="VarChar(500)")]
		public string usercode
		{
			get
			{
				return this._usercode;
			}
			set
			{
				if ((this._usercode != value))
				{
					this._usercode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(50)")]
		public string typeid
		{
			get
			{
				return this._typeid;
			}
			set
			{
				if ((this._typeid != value))
				{
					this._typeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fullname", DbType="VarChar(500)")]
		public string fullname
		{
			get
			{
				return this._fullname;
			}
			set
			{
				if ((this._fullname != value))
				{
					this._fullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_displayfield", DbType="VarChar(50)")]
		public string displayfield
		{
			get
			{
				return this._displayfield;
			}
			set
			{
				if ((this._displayfield != value))
				{
					this._displayfield = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_datafield", DbType="VarChar(50)")]
		public string datafield
		{
			get
			{
				return this._datafield;
			}
			set
			{
				if ((this._datafield != value))
				{
					this._datafield = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_value", DbType="Int")]
		public System.Nullable<int> value
		{
			get
			{
				return this._value;
			}
			set
			{
				// Here `value` is the setter's implicit parameter, which hides the property of the
				// same name, so the field is compared with the incoming value.
				if ((this._value != value))
				{
					this._value = value;
				}
			}
		}
	}
}
