/*
 * Maps rows of dbo.Ac_Voucher_Group for LINQ to SQL. Each property wraps the private field named
 * in its Column attribute's Storage, which the mapper fills directly when it reads rows. Setters
 * assign only when the value differs and raise no change notifications.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_Voucher_Group")]
	public class Ac_Voucher_Group
	{
		
		private int _VgId;
		
		private string _FullName;
		
		private System.Nullable<int> _IsMulVourchLimit;
		
		private string _PyCode;
		
		private int _IsDefault;
		
		public Ac_Voucher_Group()
		{
		}
		
		/// <summary>
		/// The database assigns this identity value. AutoSync.Always makes LINQ to SQL copy the
		/// generated value back into _VgId after it submits the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VgId", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int VgId
		{
			get
			{
				return this._VgId;
			}
			set
			{
				if ((this._VgId != value))
				{
					this._VgId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsMulVourchLimit", DbType="Int")]
		public System.Nullable<int> IsMulVourchLimit
		{
			get
			{
				return this._IsMulVourchLimit;
			}
			set
			{
				if ((this._IsMulVourchLimit != value))
				{
					this._IsMulVourchLimit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PyCode", DbType="VarChar(200)")]
		public string PyCode
		{
			get
			{
				return this._PyCode;
			}
			set
			{
				if ((this._PyCode != value))
				{
					this._PyCode = value;
				}
			}
		}
		
		/// <summary>
		/// This is a plain int rather than a nullable one, so a newly constructed object holds 0
		/// here until it is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDefault", DbType="Int NOT NULL")]
		public int IsDefault
		{
			get
			{
				return this._IsDefault;
			}
			set
			{
				if ((this._IsDefault != value))
				{
					this._IsDefault = value;
				}
			}
		}
	}
}
