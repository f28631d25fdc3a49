/*
 * Maps each row of the dbo.Ac_Provision_Voucher table to an object for LINQ to SQL, which reaches
 * the private fields through the Storage names in the column attributes. The properties raise no
 * change events, so the data context finds edits by comparing against the values it loaded.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_Provision_Voucher")]
	public class Ac_Provision_Voucher
	{
		private int _Id;
		
		private System.Nullable<int> _SourceId;
		
		private System.Nullable<int> _SourceType;
		
		private System.Nullable<int> _VoucherId;

		public Ac_Provision_Voucher()
		{
		}

		/// <summary>
		/// Id is database-generated, so LINQ to SQL leaves it out of inserts and, with
		/// AutoSync.Always, reads it back after each insert and update; it is not marked as the
		/// primary key.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceId", DbType="Int")]
		public System.Nullable<int> SourceId
		{
			get
			{
				return this._SourceId;
			}
			set
			{
				if ((this._SourceId != value))
				{
					this._SourceId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceType", DbType="Int")]
		public System.Nullable<int> SourceType
		{
			get
			{
				return this._SourceType;
			}
			set
			{
				if ((this._SourceType != value))
				{
					this._SourceType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoucherId", DbType="Int")]
		public System.Nullable<int> VoucherId
		{
			get
			{
				return this._VoucherId;
			}
			set
			{
				if ((this._VoucherId != value))
				{
					this._VoucherId = value;
				}
			}
		}
	}
}
