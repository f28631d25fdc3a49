/*
 * Maps each row of the dbo.LoginUserCol table to an object through LINQ to SQL attributes. It has
 * four required columns, each kept in a private field that the mapping reads and writes through
 * Storage. Setters store a value only when it differs from the current one and raise no change
 * notifications.
 */
namespace EVTAVIA
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// No column is marked IsPrimaryKey, so a DataContext can query these rows but rejects inserts,
	/// updates and deletes of them through SubmitChanges.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LoginUserCol")]
	public class LoginUserCol
	{
		private string _ETypeID;
		
		private string _BillType;
		
		private string _ColDataField;
		
		private char _Display;
		
		public LoginUserCol()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Up to 200 characters, four times the width of the two key-like columns above it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColDataField", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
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
		/// CanBeNull is not set, but char is a value type, so a NULL in the column cannot be loaded
		/// into this property; a freshly constructed object holds '\0'.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Display", DbType="Char(1) NOT NULL")]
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
