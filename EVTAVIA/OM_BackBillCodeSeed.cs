/*
 * Maps rows of the dbo.OM_BackBillCodeSeed table for LINQ to SQL, pairing an eight-character
 * FlowDate string with a nullable integer Seed under a database-generated ID. Each setter stores
 * its value only when it differs from the current one.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OM_BackBillCodeSeed")]
	public class OM_BackBillCodeSeed
	{
		
		private int _ID;
		
		private string _FlowDate;
		
		private System.Nullable<int> _Seed;

		public OM_BackBillCodeSeed()
		{
		}

		/// <summary>
		/// IsDbGenerated leaves ID out of inserts, and AutoSync.Always reads the identity back into
		/// _ID after each insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FlowDate", DbType="VarChar(8)")]
		public string FlowDate
		{
			get
			{
				return this._FlowDate;
			}
			set
			{
				if ((this._FlowDate != value))
				{
					this._FlowDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Seed", DbType="Int")]
		public System.Nullable<int> Seed
		{
			get
			{
				return this._Seed;
			}
			set
			{
				if ((this._Seed != value))
				{
					this._Seed = value;
				}
			}
		}
	}
}
