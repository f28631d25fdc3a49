/*
 * Maps rows of dbo.PubRecord for LINQ to SQL, holding a publish date, a version string and a
 * fixed-width isPack value.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System;
using System.Data.Linq.SqlClient;

namespace EVTAVIA
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.PubRecord")]
	public class PubRecord
	{
		private System.DateTime _PublishDate;

		private string _Version;

		private string _isPack;


		public PubRecord()
		{
		}

		/// <summary>
		/// This field is not nullable, so when it is unset it holds DateTime.MinValue, which is
		/// earlier than the year 1753 minimum of SQL Server's datetime type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PublishDate", DbType = "DateTime NOT NULL")]
		public System.DateTime PublishDate
		{
			get
			{
				return this._PublishDate;
			}
			set
			{
				if ((this._PublishDate != value))
				{
					this._PublishDate = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Version", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
		public string Version
		{
			get
			{
				return this._Version;
			}
			set
			{
				if ((this._Version != value))
				{
					this._Version = value;
				}
			}
		}

		/// <summary>
		/// Char(10) is fixed width, so SQL Server pads shorter values with spaces: "Y" reads back
		/// as "Y" plus nine spaces. Trim before comparing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isPack", DbType = "Char(10) NOT NULL", CanBeNull = false)]
		public string isPack
		{
			get
			{
				return this._isPack;
			}
			set
			{
				if ((this._isPack != value))
				{
					this._isPack = value;
				}
			}
		}
	}
}
