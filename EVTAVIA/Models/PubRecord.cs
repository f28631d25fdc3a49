/*
 * Maps dbo.PubRecord rows for reading through LINQ to SQL. Each row has a required DateTime
 * PublishDate, a VarChar Version string and a Char(10) isPack field.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[Table(Name = "dbo.PubRecord")]
	public class PubRecord
	{
		private System.DateTime _PublishDate;

		private string _Version;

		private string _isPack;

		public PubRecord()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PublishDate", DbType="DateTime NOT NULL")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Version", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		/// Char(10) is fixed length, so SQL Server pads shorter values with spaces. A stored "Y"
		/// reads back as "Y" plus nine spaces, so string comparisons in C# need Trim.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isPack", DbType="Char(10) NOT NULL", CanBeNull=false)]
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
