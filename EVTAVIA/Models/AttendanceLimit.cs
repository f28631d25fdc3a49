/*
 * Maps rows of dbo.AttendanceLimit to objects for LINQ to SQL. Each row holds an etypeid, an
 * integer switch and three machine identifiers kept as text. Column values reach the private
 * fields through Storage. No column is marked as a primary key, so the rows can be read through a
 * data context but not written by it.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AttendanceLimit")]
	public class AttendanceLimit
	{
		
		private string _etypeid;
		
		/// <summary>
		/// Int NOT NULL maps to a plain int, so a new object holds 0 here until it is set, and a
		/// row read from the table never gives null.
		/// </summary>
		private int _Islimit;
		
		private string _MacAddress;
		
		private string _HardDiskNo;
		
		private string _IPAddress;
		
		public AttendanceLimit()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Islimit", DbType="Int NOT NULL")]
		public int Islimit
		{
			get
			{
				return this._Islimit;
			}
			set
			{
				if ((this._Islimit != value))
				{
					this._Islimit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MacAddress", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string MacAddress
		{
			get
			{
				return this._MacAddress;
			}
			set
			{
				if ((this._MacAddress != value))
				{
					this._MacAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HardDiskNo", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string HardDiskNo
		{
			get
			{
				return this._HardDiskNo;
			}
			set
			{
				if ((this._HardDiskNo != value))
				{
					this._HardDiskNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IPAddress", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string IPAddress
		{
			get
			{
				return this._IPAddress;
			}
			set
			{
				if ((this._IPAddress != value))
				{
					this._IPAddress = value;
				}
			}
		}
	}
}
