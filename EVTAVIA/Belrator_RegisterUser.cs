/*
 * Defines a LINQ to SQL mapping for registered users, holding login and display names, phone
 * fields, status text and several other string columns. Every column except Num is text. Flags
 * such as IsStop, Virtual and Deleted, and the date in logindate, therefore come back as strings
 * for callers to compare or parse. Num is produced by the database on insert and copied back into
 * _Num because AutoSync is Always.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA
{
	/// <summary>
	/// Maps dbo.Belrator_RegisterUser. Num is an identity read back after insert, but it is not
	/// marked as a key, so these rows cannot be updated or deleted through change tracking.
	/// </summary>
	[Table(Name="dbo.Belrator_RegisterUser")]
	public class Belrator_RegisterUser
	{
		
		private int _Num;
		
		/// <summary>
		/// Kept as a string rather than a System.Guid, so lookups compare text, not Guid values.
		/// Two spellings of the same Guid are different strings to C# code.
		/// </summary>
		private string _Guid;
		
		private string _Loginid;
		
		private string _UserName;
		
		private string _UsePeople;
		
		private string _Imie;
		
		private string _PhoneType;
		
		private string _UniqueNum;
		
		private string _PhoneTel;
		
		private string _IsStop;
		
		private string _Virtual;
		
		private string _UpID;
		
		private string _Deleted;
		
		private string _logindate;
		
		public Belrator_RegisterUser()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int Num
		{
			get
			{
				return this._Num;
			}
			set
			{
				if ((this._Num != value))
				{
					this._Num = value;
				}
			}
		}
		
		/// <summary>
		/// The property named Guid hides the System.Guid type inside this class. Code here that
		/// needs the type must write System.Guid, or a call like Guid.NewGuid() resolves to this
		/// string property and fails to compile.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Guid", DbType="NVarChar(100)")]
		public string Guid
		{
			get
			{
				return this._Guid;
			}
			set
			{
				if ((this._Guid != value))
				{
					this._Guid = value;
				}
			}
		}
		
		/// <summary>
		/// Nothing in the mapping makes Loginid unique. A lookup by login may return more than one
		/// row, so callers should not assume a single match.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Loginid", DbType="NVarChar(500)")]
		public string Loginid
		{
			get
			{
				return this._Loginid;
			}
			set
			{
				if ((this._Loginid != value))
				{
					this._Loginid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(500)")]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this._UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsePeople", DbType="NVarChar(500)")]
		public string UsePeople
		{
			get
			{
				return this._UsePeople;
			}
			set
			{
				if ((this._UsePeople != value))
				{
					this._UsePeople = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Imie", DbType="NVarChar(1000)")]
		public string Imie
		{
			get
			{
				return this._Imie;
			}
			set
			{
				if ((this._Imie != value))
				{
					this._Imie = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneType", DbType="NVarChar(1000)")]
		public string PhoneType
		{
			get
			{
				return this._PhoneType;
			}
			set
			{
				if ((this._PhoneType != value))
				{
					this._PhoneType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UniqueNum", DbType="NVarChar(1000)")]
		public string UniqueNum
		{
			get
			{
				return this._UniqueNum;
			}
			set
			{
				if ((this._UniqueNum != value))
				{
					this._UniqueNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneTel", DbType="NVarChar(1000)")]
		public string PhoneTel
		{
			get
			{
				return this._PhoneTel;
			}
			set
			{
				if ((this._PhoneTel != value))
				{
					this._PhoneTel = value;
				}
			}
		}
		
		/// <summary>
		/// IsStop is NVarChar(3000) text, while Belrator_PtypeClass uses VarChar(10) for Isstop.
		/// Checks must compare strings, not test a boolean.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsStop", DbType="NVarChar(3000)")]
		public string IsStop
		{
			get
			{
				return this._IsStop;
			}
			set
			{
				if ((this._IsStop != value))
				{
					this._IsStop = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Virtual", DbType="VarChar(1000)")]
		public string Virtual
		{
			get
			{
				return this._Virtual;
			}
			set
			{
				if ((this._Virtual != value))
				{
					this._Virtual = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpID", DbType="VarChar(100)")]
		public string UpID
		{
			get
			{
				return this._UpID;
			}
			set
			{
				if ((this._UpID != value))
				{
					this._UpID = value;
				}
			}
		}
		
		/// <summary>
		/// Deleted is VarChar(100) text here, while Belrator_PtypeGroup uses a nullable Int. A
		/// filter written for one table does not carry over to the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="VarChar(100)")]
		public string Deleted
		{
			get
			{
				return this._Deleted;
			}
			set
			{
				if ((this._Deleted != value))
				{
					this._Deleted = value;
				}
			}
		}
		
		/// <summary>
		/// A date held as up to 400 characters of text. Comparisons in queries are string
		/// comparisons, so only a fixed, sortable format orders rows correctly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logindate", DbType="VarChar(400)")]
		public string logindate
		{
			get
			{
				return this._logindate;
			}
			set
			{
				if ((this._logindate != value))
				{
					this._logindate = value;
				}
			}
		}
	}
}
