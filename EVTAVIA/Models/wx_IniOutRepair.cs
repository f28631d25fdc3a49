/*
 * Maps each dbo.wx_IniOutRepair row to a wx_IniOutRepair object through LINQ to SQL, which reads
 * the four columns into private fields via Storage and exposes them as plain properties whose
 * setters store only a changed value. No member is marked IsPrimaryKey, so the mapped table is
 * query-only through a DataContext.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.wx_IniOutRepair")]
	public class wx_IniOutRepair
	{
		
		private string _PtypeID;
		
		private string _BtypeID;
		
		/// <summary>
		/// This decimal is not nullable, so a new object holds 0 until it is set. The Decimal(18,0)
		/// column has no fractional digits, so values read back are whole numbers such as 3, never
		/// 2.5.
		/// </summary>
		private decimal _Qty;
		
		private string _Comment;
		
		public wx_IniOutRepair()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string PtypeID
		{
			get
			{
				return this._PtypeID;
			}
			set
			{
				if ((this._PtypeID != value))
				{
					this._PtypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BtypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string BtypeID
		{
			get
			{
				return this._BtypeID;
			}
			set
			{
				if ((this._BtypeID != value))
				{
					this._BtypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(18,0) NOT NULL")]
		public decimal Qty
		{
			get
			{
				return this._Qty;
			}
			set
			{
				if ((this._Qty != value))
				{
					this._Qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(256)")]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this._Comment = value;
				}
			}
		}
	}
}
