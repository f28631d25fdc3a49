/*
 * Maps rows of dbo.Ac_ReceiptBill_VoucherBill for LINQ to SQL, pairing two nullable decimal ids
 * with an int flag under a database-generated key.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_ReceiptBill_VoucherBill")]
	public class Ac_ReceiptBill_VoucherBill
	{
		private int _Agvbid;
		
		private System.Nullable<decimal> _GoodsBillId;
		
		private System.Nullable<decimal> _VourchBillId;

		private int _IsCost;
		
		public Ac_ReceiptBill_VoucherBill()
		{
		}
		
		/// <summary>
		/// Agvbid is the primary key and an identity column: it stays 0 on a new object, is omitted
		/// from the insert, and AutoSync.Always refreshes it from the database after inserts and
		/// updates.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agvbid", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Agvbid
		{
			get
			{
				return this._Agvbid;
			}
			set
			{
				if ((this._Agvbid != value))
				{
					this._Agvbid = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,0) holds whole numbers only, up to eighteen digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsBillId", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> GoodsBillId
		{
			get
			{
				return this._GoodsBillId;
			}
			set
			{
				if ((this._GoodsBillId != value))
				{
					this._GoodsBillId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VourchBillId", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> VourchBillId
		{
			get
			{
				return this._VourchBillId;
			}
			set
			{
				if ((this._VourchBillId != value))
				{
					this._VourchBillId = value;
				}
			}
		}
		
		/// <summary>
		/// IsCost is not nullable, so a new object writes 0 here unless it is set first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCost", DbType="Int NOT NULL")]
		public int IsCost
		{
			get
			{
				return this._IsCost;
			}
			set
			{
				if ((this._IsCost != value))
				{
					this._IsCost = value;
				}
			}
		}
	}
}
