/*
 * Maps each row of the dbo.A8ZTInfo table to an object through LINQ to SQL attributes. When
 * reading rows, the mapper writes column values straight into the private field named by each
 * Storage setting, bypassing the property setters. The public properties then expose those values
 * to the rest of the program. Every column here is declared NOT NULL.
 */
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;

namespace EVTAVIA.Models
{
	[Table(Name="dbo.A8ZTInfo")]
	public class A8ZTInfo
	{
		
		private string _ZTCode;
		
		private string _ZTName;
		
		private string _Display;
		
		private string _Deleted;
		
		private int _DispOrder;
		
		private string _Actived;
		
		public A8ZTInfo()
		{
		}

		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the column rejects null, matching the NOT NULL type,
		/// and VarChar(100) limits the text to 100 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZTCode", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string ZTCode
		{
			get
			{
				return this._ZTCode;
			}
			set
			{
				// Writes only when the new value differs; string != compares contents, so
				// assigning an equal string leaves the field untouched.
				if ((this._ZTCode != value))
				{
					this._ZTCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZTName", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string ZTName
		{
			get
			{
				return this._ZTName;
			}
			set
			{
				if ((this._ZTName != value))
				{
					this._ZTName = value;
				}
			}
		}
		
		/// <summary>
		/// A one-character column, like Deleted and Actived below, yet held as a string rather than
		/// a char.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Display", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string Display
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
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
		/// No CanBeNull setting is needed here because an int can never hold null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispOrder", DbType="Int NOT NULL")]
		public int DispOrder
		{
			get
			{
				return this._DispOrder;
			}
			set
			{
				if ((this._DispOrder != value))
				{
					this._DispOrder = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Actived", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string Actived
		{
			get
			{
				return this._Actived;
			}
			set
			{
				if ((this._Actived != value))
				{
					this._Actived = value;
				}
			}
		}
	}
}
