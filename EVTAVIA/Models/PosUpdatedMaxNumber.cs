/*
 * Maps rows of dbo.PosUpdatedMaxNumber through LINQ to SQL, pairing a table name and an Stypeid
 * with a 64-bit MaxVersion. Every one of its three columns accepts null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PosUpdatedMaxNumber")]
	public class PosUpdatedMaxNumber
	{
		
		private string _TableName;
		
		private string _Stypeid;
		
		private System.Nullable<long> _MaxVersion;
		
		public PosUpdatedMaxNumber()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TableName", DbType="VarChar(50)")]
		public string TableName
		{
			get
			{
				return this._TableName;
			}
			set
			{
				if ((this._TableName != value))
				{
					this._TableName = value;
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
		
		/// <summary>
		/// long? mirrors the nullable BigInt column, so a missing MaxVersion reads back as null
		/// rather than 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaxVersion", DbType="BigInt")]
		public System.Nullable<long> MaxVersion
		{
			get
			{
				return this._MaxVersion;
			}
			set
			{
				// The lifted != treats two nulls as equal, so writing null over null skips the
				// assignment.
				if ((this._MaxVersion != value))
				{
					this._MaxVersion = value;
				}
			}
		}
	}
}
