/*
 * Maps rows of dbo.ptype_l for LINQ to SQL: two required text values, etypeid of up to 100
 * characters and typeid of up to 200, plus a required single-character flag.
 */
using System;
#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ptype_l")]
	public class ptype_l
	{
		private string _etypeid;
		
		private string _typeid;
		
		/// <summary>
		/// char maps to Char(1) NOT NULL. A new instance holds the default '\0' until the value is
		/// set or loaded.
		/// </summary>
		private char _flag;
		public ptype_l()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string etypeid
		{
			get
			{
				return this._etypeid;
			}
			set
			{
				if ((this._etypeid != value))
				{
					this._etypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flag", DbType="Char(1) NOT NULL")]
		public char flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				// Compares the character by its code value, so 'a' and 'A' count as different and
				// trigger a write.
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
