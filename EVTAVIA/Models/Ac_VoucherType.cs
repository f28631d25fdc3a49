/*
 * Maps rows of dbo.Ac_VoucherType for LINQ to SQL. Each property wraps the private field named in
 * its Column attribute's Storage, and the mapper fills those fields directly when it reads rows.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_VoucherType")]
	public class Ac_VoucherType
	{
		
		private System.Nullable<int> _Id;
		
		private string _FullName;
		
		public Ac_VoucherType()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="Int")]
		public System.Nullable<int> Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// This is a lifted nullable comparison, so null equals null and a repeated null
				// skips the write.
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(100)")]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this._FullName = value;
				}
			}
		}
	}
}
