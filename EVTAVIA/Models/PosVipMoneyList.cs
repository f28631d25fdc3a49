/*
 * Maps rows of dbo.PosVipMoneyList through LINQ to SQL, linking a PosVchcode and a VipID to a
 * decimal SaveAccountSum under a database-generated BillnumberID.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PosVipMoneyList")]
	public class PosVipMoneyList
	{
		
		private decimal _BillnumberID;
		
		private int _PosVchcode;
		
		private int _VipID;
		
		private decimal _SaveAccountSum;
		
		public PosVipMoneyList()
		{
		}
		
		/// <summary>
		/// Decimal(9,0) holds whole numbers of up to nine digits, so the generated key is a decimal
		/// with no fraction, at most 999,999,999. AutoSync.Always reloads it after each submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillnumberID", AutoSync=AutoSync.Always, DbType="Decimal(9,0) NOT NULL IDENTITY", IsDbGenerated=true)]
		public decimal BillnumberID
		{
			get
			{
				return this._BillnumberID;
			}
			set
			{
				if ((this._BillnumberID != value))
				{
					this._BillnumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosVchcode", DbType="Int NOT NULL")]
		public int PosVchcode
		{
			get
			{
				return this._PosVchcode;
			}
			set
			{
				if ((this._PosVchcode != value))
				{
					this._PosVchcode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipID", DbType="Int NOT NULL")]
		public int VipID
		{
			get
			{
				return this._VipID;
			}
			set
			{
				if ((this._VipID != value))
				{
					this._VipID = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after, so
		/// 12345678901234.0123456789 is as wide as a value can be with every place used.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaveAccountSum", DbType="Decimal(24,10) NOT NULL")]
		public decimal SaveAccountSum
		{
			get
			{
				return this._SaveAccountSum;
			}
			set
			{
				if ((this._SaveAccountSum != value))
				{
					this._SaveAccountSum = value;
				}
			}
		}
	}
}
