/*
 * Maps rows of dbo.Ac_BalanceType through LINQ to SQL attributes, pairing each of its four public
 * properties with a private field by Storage name.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;


namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ac_BalanceType")]
	public class Ac_BalanceType
	{		
		private int _BtId;
		
		private string _UserCode;
		
		private string _FullName;
		
		private string _ATypeId;
		
		public Ac_BalanceType()
		{
		}
		
		/// <summary>
		/// The database identity column generates BtId. IsDbGenerated keeps LINQ to SQL from
		/// sending a value for it, and AutoSync.Always reads the stored value back into the field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BtId", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int BtId
		{
			get
			{
				return this._BtId;
			}
			set
			{
				if ((this._BtId != value))
				{
					this._BtId = value;
				}
			}
		}
		
		/// <summary>
		/// UserCode and FullName are required and at most 200 characters. CanBeNull=false tells
		/// LINQ to SQL they never hold null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string UserCode
		{
			get
			{
				return this._UserCode;
			}
			set
			{
				if ((this._UserCode != value))
				{
					this._UserCode = value;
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
		
		/// <summary>
		/// ATypeId shares its name and VarChar(50) type with Ac_Balance.ATypeId, but no association
		/// is declared, so a query must join the two tables explicitly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATypeId", DbType="VarChar(50)")]
		public string ATypeId
		{
			get
			{
				return this._ATypeId;
			}
			set
			{
				if ((this._ATypeId != value))
				{
					this._ATypeId = value;
				}
			}
		}
	}
}
