/*
 * Maps rows of dbo.tmpGain, each holding a TypeID string, a nullable decimal BqTotal and an
 * Stypeid string. All three are optional, and the strings hold up to 50 characters. No column is
 * marked IsPrimaryKey, so LINQ to SQL treats the table as read-only.
 */
using System; 
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tmpGain")]
	public class tmpGain
	{
		
		private string _TypeID;
		
		private System.Nullable<decimal> _BqTotal;
		
		private string _Stypeid;

		public tmpGain()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeID", DbType="VarChar(50)")]
		public string TypeID
		{
			get
			{
				return this._TypeID;
			}
			set
			{
				if ((this._TypeID != value))
				{
					this._TypeID = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) gives 14 integer digits and 10 fractional digits, and null is allowed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BqTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> BqTotal
		{
			get
			{
				return this._BqTotal;
			}
			set
			{
				if ((this._BqTotal != value))
				{
					this._BqTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stypeid", DbType="VarChar(50)")]
		public string Stypeid
		{
			get
			{
				return this._Stypeid;
			}
			set
			{
				if ((this._Stypeid != value))
				{
					this._Stypeid = value;
				}
			}
		}
	}
}
