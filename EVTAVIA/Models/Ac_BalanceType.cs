/*
 * Maps rows of dbo.Ac_BalanceType to a LINQ to SQL entity with a database-generated integer id, a
 * required code and name, and an optional ATypeId string of the same VarChar(50) type as the one
 * on Ac_Balance.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace EVTAVIA.Models
{
	[Table(Name = "dbo.Ac_BalanceType")]
	public class Ac_BalanceType
	{
		private int _BtId;

		private string _UserCode;

		private string _FullName;

		private string _ATypeId;

		/// <summary>
		/// IsDbGenerated with AutoSync.Always makes LINQ to SQL read BtId back from the database
		/// after each insert and update instead of sending the value set in code.
		/// </summary>
		[Column(Storage = "_BtId", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
		public int BtId
		{
			get
			{
				return this._BtId;
			}
			set
			{
				if (this._BtId != value)
				{
					this._BtId = value;
				}
			}
		}

		[Column(Storage = "_UserCode", DbType = "VarChar(200) NOT NULL", CanBeNull = false)]
		public string UserCode
		{
			get
			{
				return this._UserCode;
			}
			set
			{
				if (this._UserCode != value)
				{
					this._UserCode = value;
				}
			}
		}

		[Column(Storage = "_FullName", DbType = "VarChar(200) NOT NULL", CanBeNull = false)]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if (this._FullName != value)
				{
					this._FullName = value;
				}
			}
		}

		[Column(Storage = "_ATypeId", DbType = "VarChar(50)")]
		public string ATypeId
		{
			get
			{
				return this._ATypeId;
			}
			set
			{
				if (this._ATypeId != value)
				{
					this._ATypeId = value;
				}
			}
		}
	}
}
