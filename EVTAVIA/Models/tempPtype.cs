/*
 * Maps rows of dbo.tempPtype, each pairing a required typeid string with a nullable decimal qty
 * and an optional OperatorID. Unlike every other string column in these models, typeid is
 * NVarChar(50), so it stores Unicode text of up to 50 characters.
 */
using System; 
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tempPtype")]
	public class tempPtype
	{
		
		private string _typeid;
		
		private System.Nullable<decimal> _qty;
		
		private string _OperatorID;

		public tempPtype()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Decimal(24,10) holds up to 14 digits before the point and 10 after it, and null is
		/// allowed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_qty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> qty
		{
			get
			{
				return this._qty;
			}
			set
			{
				if ((this._qty != value))
				{
					this._qty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperatorID", DbType="VarChar(50)")]
		public string OperatorID
		{
			get
			{
				return this._OperatorID;
			}
			set
			{
				if ((this._OperatorID != value))
				{
					this._OperatorID = value;
				}
			}
		}
	}
}
