/*
 * Maps rows of dbo.Ac_Account_L through LINQ to SQL, with the mapper filling the private fields
 * named by each Storage setting. Unlike the NOT NULL mapping elsewhere, every column here allows
 * null. The three strings simply stay null, and flag uses a nullable char.
 */
using System;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA.Models
{
	[Table(Name="dbo.Ac_Account_L")]
	public class Ac_Account_L
	{
		
		private string _etypeid;
		
		private string _stypeid;
		
		private string _typeid;
		
		private System.Nullable<char> _flag;
		
		public Ac_Account_L()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="VarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_stypeid", DbType="VarChar(100)")]
		public string stypeid
		{
			get
			{
				return this._stypeid;
			}
			set
			{
				if ((this._stypeid != value))
				{
					this._stypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeid", DbType="VarChar(100)")]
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
		/// Char(1) maps to char?, so a database NULL becomes a flag with no value rather than a
		/// default character.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_flag", DbType="Char(1)")]
		public System.Nullable<char> flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				// Lifted != on char? treats two nulls as equal and null versus any character as
				// different, so only a real change is stored.
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
	}
}
