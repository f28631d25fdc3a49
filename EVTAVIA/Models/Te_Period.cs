/*
 * Maps rows of dbo.Te_Period to objects holding a database-generated integer Id, an STypeId string
 * of up to 50 characters, and two nullable integers, FYear and FPeriod. As in the other mapped
 * classes here, each setter stores a value only when it differs from the current one, and no
 * change events are raised.
 */
using System; 
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Te_Period")]
	public class Te_Period
	{
		
		private int _Id;
		
		private string _STypeId;
		
		private System.Nullable<int> _FYear;
		
		private System.Nullable<int> _FPeriod;

		public Te_Period()
		{
		}
		
		/// <summary>
		/// IsDbGenerated leaves this value to the IDENTITY column, so a new object's Id stays 0
		/// until the database supplies it. AutoSync.Always makes LINQ to SQL read it back after
		/// each write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeId", DbType="VarChar(50)")]
		public string STypeId
		{
			get
			{
				return this._STypeId;
			}
			set
			{
				if ((this._STypeId != value))
				{
					this._STypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FYear", DbType="Int")]
		public System.Nullable<int> FYear
		{
			get
			{
				return this._FYear;
			}
			set
			{
				if ((this._FYear != value))
				{
					this._FYear = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FPeriod", DbType="Int")]
		public System.Nullable<int> FPeriod
		{
			get
			{
				return this._FPeriod;
			}
			set
			{
				if ((this._FPeriod != value))
				{
					this._FPeriod = value;
				}
			}
		}
	}
}
