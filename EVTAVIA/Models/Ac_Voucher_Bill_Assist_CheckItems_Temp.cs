/*
 * Maps each row of the dbo.Ac_Voucher_Bill_Assist_CheckItems_Temp table to an object for LINQ to
 * SQL, which reads and writes each column through the private field named in its Column
 * attribute's Storage. Every column is nullable, so a database NULL arrives as a null property
 * value.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace EVTAVIA.Models
{
	[Table(Name="dbo.Ac_Voucher_Bill_Assist_CheckItems_Temp")]
	public class Ac_Voucher_Bill_Assist_CheckItems_Temp
	{
		private int? _nid;
		private decimal? _BillNumberId;
		private int? _vbid;
		private string _usercode;
		private string _typeid;
		private string _fullname;
		private string _displayfield;
		private string _datafield;
		private int? _value;
		[Column(Storage="_nid", DbType="Int")]
		public int? nid
		{
			get
			{
				return this._nid;
			}
			set
			{
				// The field is written only when the new value differs; no change event is raised,
				// so the check only skips storing an equal value.
				if ((this._nid != value))
				{
					this._nid = value;
				}
			}
		}

		/// <summary>
		/// Decimal(18,0) holds whole numbers of up to 18 digits, so a fractional value such as 12.5
		/// is not kept as 12.5 in the database.
		/// </summary>
		[Column(Storage="_BillNumberId", DbType="Decimal(18,0)")]
		public decimal? BillNumberId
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

		[Column(Storage="_vbid", DbType="Int")]
		public int? vbid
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

		/// <summary>
		/// The database column holds at most 500 characters; the property itself does not check the
		/// length.
		/// </summary>
		[Column(Storage="_usercode", DbType="VarChar(500)")]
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

		[Column(Storage="_typeid", DbType="VarChar(50)")]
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

		[Column(Storage="_fullname", DbType="VarChar(500)")]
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

		[Column(Storage="_displayfield", DbType="VarChar(50)")]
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

		[Column(Storage="_datafield", DbType="VarChar(50)")]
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

		[Column(Storage="_value", DbType="Int")]
		public int? value
		{
			get
			{
				return this._value;
			}
			set
			{
				// Inside this setter, value is the incoming argument, not the property, so this
				// compares the stored field with the new value.
				if ((this._value != value))
				{
					this._value = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
