/*
 * Maps rows of the dbo.LoginUserCol table to objects through LINQ to SQL attributes. A DataContext
 * fills the private field named by each Column's Storage directly, bypassing the setters. No
 * column is marked as primary key, so these rows can be queried, but the DataContext cannot submit
 * inserts, updates or deletes for them.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
	[Table(Name="dbo.LoginUserCol")]
	public class LoginUserCol
	{
		
		private string _ETypeID;
		
		private string _BillType;
		
		private string _ColDataField;
		
		private char _Display;
		
		public LoginUserCol()
		{
		}

		[Column(Storage="_ETypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string ETypeID
		{
			get
			{
				return this._ETypeID;
			}
			set
			{
				if ((this._ETypeID != value))
				{
					this._ETypeID = value;
				}
			}
		}
		
		[Column(Storage="_BillType", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string BillType
		{
			get
			{
				return this._BillType;
			}
			set
			{
				if ((this._BillType != value))
				{
					this._BillType = value;
				}
			}
		}
		
		[Column(Storage="_ColDataField", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string ColDataField
		{
			get
			{
				return this._ColDataField;
			}
			set
			{
				if ((this._ColDataField != value))
				{
					this._ColDataField = value;
				}
			}
		}
		
		/// <summary>
		/// Char(1) maps to a non-nullable .NET char, so this column has no CanBeNull setting,
		/// unlike the string columns above.
		/// </summary>
		[Column(Storage="_Display", DbType="Char(1) NOT NULL")]
		public char Display
		{
			get
			{
				return this._Display;
			}
			set
			{
				if ((this._Display != value))
				{
					this._Display = value;
				}
			}
		}
	}
}
