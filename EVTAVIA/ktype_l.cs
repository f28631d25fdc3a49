/*
 * Maps rows of dbo.ktype_l for LINQ to SQL: two required strings, etypeid of up to 100 characters
 * and typeid of up to 200, plus a one-character flag, each read directly into its Storage field.
 */
using System;
using System.Web;
using System.Data.SqlClient;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
namespace EVTAVIA
{
	[Table(Name = "dbo.ktype_l")]
	public class ktype_l
	{
		 				#region 私有字段


		private string _etypeid;
		
		private string _typeid;
		
		private char _flag;
		
		#endregion
	
		public ktype_l()
		{
		}
		
		#region 属性模型
		
		[Column(Storage = "_etypeid", DbType = "VarChar(100) NOT NULL", CanBeNull = false)]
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
		
		[Column(Storage = "_typeid", DbType = "VarChar(200) NOT NULL", CanBeNull = false)]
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
		/// flag is a non-nullable char, so an unset object holds '\0'; the Char(1) column keeps
		/// exactly one character.
		/// </summary>
		[Column(Storage = "_flag", DbType = "Char(1) NOT NULL")]
		public char flag
		{
			get
			{
				return this._flag;
			}
			set
			{
				if ((this._flag != value))
				{
					this._flag = value;
				}
			}
		}
		#endregion
	}
}
