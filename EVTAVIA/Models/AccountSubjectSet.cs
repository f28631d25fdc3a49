/*
 * Maps rows of dbo.AccountSubjectSet for LINQ to SQL as three required text columns and one
 * single-character column. No column is flagged as a primary key, and each setter writes its
 * backing field only when the new value differs.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccountSubjectSet")]
	public class AccountSubjectSet
	{
		
		private string _SoftType;
		
		private string _ATypeID;
		
		private string _SubjectCode;
		
		private char _J_D;
		
		public AccountSubjectSet()
		{
		}
		
		/// <summary>
		/// CanBeNull=false declares that the column holds no nulls. String != compares contents, so
		/// assigning an equal string leaves the field untouched.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SoftType", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string SoftType
		{
			get
			{
				return this._SoftType;
			}
			set
			{
				if ((this._SoftType != value))
				{
					this._SoftType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string ATypeID
		{
			get
			{
				return this._ATypeID;
			}
			set
			{
				if ((this._ATypeID != value))
				{
					this._ATypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubjectCode", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string SubjectCode
		{
			get
			{
				return this._SubjectCode;
			}
			set
			{
				if ((this._SubjectCode != value))
				{
					this._SubjectCode = value;
				}
			}
		}
		
		/// <summary>
		/// Char(1) maps to a CLR char, which is a value type, so an object that was never set holds
		/// '\0' here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_J_D", DbType="Char(1) NOT NULL")]
		public char J_D
		{
			get
			{
				return this._J_D;
			}
			set
			{
				if ((this._J_D != value))
				{
					this._J_D = value;
				}
			}
		}
	}
}
