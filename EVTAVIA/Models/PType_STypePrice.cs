/*
 * Maps the dbo.PType_STypePrice table for LINQ to SQL. Each row holds two required VarChar
 * columns, STypeID and PTypeID, an int UnitID, many nullable decimal prices and one
 * database-maintained row version. Every property is a field-backed column whose Storage name lets
 * LINQ to SQL load the private field directly. Every column carries UpdateCheck.Never, and
 * PosDataVersion is the only column flagged IsVersion. No member is marked IsPrimaryKey, so with
 * this attribute mapping LINQ to SQL reads these rows but refuses to submit inserts, updates or
 * deletes for them.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	[Table(Name = "dbo.PType_STypePrice")]
	public class PType_STypePrice
	{
		/// <summary>
		/// STypeID and PTypeID are the only string columns here. Both are NOT NULL with
		/// CanBeNull=false, so every loaded row has both values.
		/// </summary>
		private string _STypeID;

		private string _PTypeID;

		/// <summary>
		/// Decimal(24,10) allows 14 digits before the point and 10 after. A price such as
		/// 12345678901234.5 fits, but one with 15 integer digits does not. Every price column below
		/// except IxveRixMaxNumber shares this type.
		/// </summary>
		private System.Nullable<decimal> _PreBuyPrice1;

		private System.Nullable<decimal> _PreBuyPrice2;

		private System.Nullable<decimal> _PreBuyPrice3;

		private System.Nullable<decimal> _PreBuyPrice4;

		private System.Nullable<decimal> _PreBuyPrice5;

		/// <summary>
		/// PreSalePrice1 to PreSalePrice10 are ten independent nullable slots. Nothing in this
		/// class ties them to each other or to the PreBuyPrice group.
		/// </summary>
		private System.Nullable<decimal> _PreSalePrice1;

		private System.Nullable<decimal> _PreSalePrice2;

		private System.Nullable<decimal> _PreSalePrice3;

		private System.Nullable<decimal> _PreSalePrice4;

		private System.Nullable<decimal> _PreSalePrice5;

		private System.Nullable<decimal> _PreSalePrice6;

		private System.Nullable<decimal> _PreSalePrice7;

		private System.Nullable<decimal> _PreSalePrice8;

		private System.Nullable<decimal> _PreSalePrice9;

		private System.Nullable<decimal> _PreSalePrice10;

		private System.Nullable<decimal> _RetailPrice;

		/// <summary>
		/// TopSalePrice and LowSalePrice are set independently, and the setters accept any pair of
		/// values with no cross-check between them.
		/// </summary>
		private System.Nullable<decimal> _TopSalePrice;

		private System.Nullable<decimal> _LowSalePrice;

		private System.Nullable<decimal> _RecPrice;

		/// <summary>
		/// UnitID and IsDefaultUnit are plain ints, not nullable. An object that never sets them
		/// holds 0, and their NOT NULL columns never yield null on load.
		/// </summary>
		private int _UnitID;

		private int _IsDefaultUnit;

		private System.Nullable<decimal> _IxveRixMaxNumber;

		/// <summary>
		/// Holds the rowversion stamp, which SQL Server changes on every write to the row.
		/// </summary>
		private System.Data.Linq.Binary _PosDataVersion;

		private System.Nullable<decimal> _TopBuyPrice;

		private System.Nullable<decimal> _referprice;

		private System.Nullable<decimal> _RecSalePrice;

		private System.Nullable<decimal> _RecAppraisalPrice;

		private System.Nullable<decimal> _RecSendPrice;

		/// <summary>
		/// Leaves every field at its default: nullable prices are null, ints are 0, and the strings
		/// and PosDataVersion are null. A hand-built object therefore differs from any loaded row
		/// until it is populated.
		/// </summary>
		public PType_STypePrice()
		{
		}

		/// <summary>
		/// UpdateCheck.Never keeps this column out of the WHERE clause that LINQ to SQL builds to
		/// detect a conflicting change. The same setting appears on every column of this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string STypeID
		{
			get
			{
				return this._STypeID;
			}
			set
			{
				// Strings compare by content here, so assigning an equal but separate string
				// instance leaves the stored reference unchanged.
				if ((this._STypeID != value))
				{
					this._STypeID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string PTypeID
		{
			get
			{
				return this._PTypeID;
			}
			set
			{
				if ((this._PTypeID != value))
				{
					this._PTypeID = value;
				}
			}
		}

		/// <summary>
		/// LINQ to SQL translates references to this property inside queries into the mapped
		/// column, so a filter such as PreBuyPrice1 &gt; 0 runs in SQL rather than in memory.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreBuyPrice1", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreBuyPrice1
		{
			get
			{
				return this._PreBuyPrice1;
			}
			set
			{
				// Decimal equality ignores scale, so with 1.0 stored, assigning 1.00 compares
				// equal and the field keeps 1.0. Assigning 0 when the field is null does count as
				// a change, because null differs from any value.
				if ((this._PreBuyPrice1 != value))
				{
					this._PreBuyPrice1 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreBuyPrice2", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreBuyPrice2
		{
			get
			{
				return this._PreBuyPrice2;
			}
			set
			{
				if ((this._PreBuyPrice2 != value))
				{
					this._PreBuyPrice2 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreBuyPrice3", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreBuyPrice3
		{
			get
			{
				return this._PreBuyPrice3;
			}
			set
			{
				if ((this._PreBuyPrice3 != value))
				{
					this._PreBuyPrice3 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreBuyPrice4", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreBuyPrice4
		{
			get
			{
				return this._PreBuyPrice4;
			}
			set
			{
				if ((this._PreBuyPrice4 != value))
				{
					this._PreBuyPrice4 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreBuyPrice5", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreBuyPrice5
		{
			get
			{
				return this._PreBuyPrice5;
			}
			set
			{
				if ((this._PreBuyPrice5 != value))
				{
					this._PreBuyPrice5 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice1", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice1
		{
			get
			{
				return this._PreSalePrice1;
			}
			set
			{
				if ((this._PreSalePrice1 != value))
				{
					this._PreSalePrice1 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice2", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice2
		{
			get
			{
				return this._PreSalePrice2;
			}
			set
			{
				if ((this._PreSalePrice2 != value))
				{
					this._PreSalePrice2 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice3", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice3
		{
			get
			{
				return this._PreSalePrice3;
			}
			set
			{
				if ((this._PreSalePrice3 != value))
				{
					this._PreSalePrice3 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice4", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice4
		{
			get
			{
				return this._PreSalePrice4;
			}
			set
			{
				if ((this._PreSalePrice4 != value))
				{
					this._PreSalePrice4 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice5", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice5
		{
			get
			{
				return this._PreSalePrice5;
			}
			set
			{
				if ((this._PreSalePrice5 != value))
				{
					this._PreSalePrice5 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice6", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice6
		{
			get
			{
				return this._PreSalePrice6;
			}
			set
			{
				if ((this._PreSalePrice6 != value))
				{
					this._PreSalePrice6 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice7", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice7
		{
			get
			{
				return this._PreSalePrice7;
			}
			set
			{
				if ((this._PreSalePrice7 != value))
				{
					this._PreSalePrice7 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice8", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice8
		{
			get
			{
				return this._PreSalePrice8;
			}
			set
			{
				if ((this._PreSalePrice8 != value))
				{
					this._PreSalePrice8 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice9", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice9
		{
			get
			{
				return this._PreSalePrice9;
			}
			set
			{
				if ((this._PreSalePrice9 != value))
				{
					this._PreSalePrice9 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreSalePrice10", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PreSalePrice10
		{
			get
			{
				return this._PreSalePrice10;
			}
			set
			{
				if ((this._PreSalePrice10 != value))
				{
					this._PreSalePrice10 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetailPrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> RetailPrice
		{
			get
			{
				return this._RetailPrice;
			}
			set
			{
				if ((this._RetailPrice != value))
				{
					this._RetailPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TopSalePrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> TopSalePrice
		{
			get
			{
				return this._TopSalePrice;
			}
			set
			{
				if ((this._TopSalePrice != value))
				{
					this._TopSalePrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LowSalePrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> LowSalePrice
		{
			get
			{
				return this._LowSalePrice;
			}
			set
			{
				if ((this._LowSalePrice != value))
				{
					this._LowSalePrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecPrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> RecPrice
		{
			get
			{
				return this._RecPrice;
			}
			set
			{
				if ((this._RecPrice != value))
				{
					this._RecPrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitID", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int UnitID
		{
			get
			{
				return this._UnitID;
			}
			set
			{
				if ((this._UnitID != value))
				{
					this._UnitID = value;
				}
			}
		}

		/// <summary>
		/// IsDefaultUnit maps to an Int column, not a bit, so any integer round-trips. The class
		/// does not restrict it to 0 or 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDefaultUnit", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int IsDefaultUnit
		{
			get
			{
				return this._IsDefaultUnit;
			}
			set
			{
				if ((this._IsDefaultUnit != value))
				{
					this._IsDefaultUnit = value;
				}
			}
		}

		/// <summary>
		/// Decimal(18,0) has no fractional digits, unlike the price columns, so it holds only whole
		/// numbers of up to 18 digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IxveRixMaxNumber", DbType="Decimal(18,0)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> IxveRixMaxNumber
		{
			get
			{
				return this._IxveRixMaxNumber;
			}
			set
			{
				if ((this._IxveRixMaxNumber != value))
				{
					this._IxveRixMaxNumber = value;
				}
			}
		}

		/// <summary>
		/// IsDbGenerated stops LINQ to SQL from ever sending this value. AutoSync.Always makes it
		/// reload the new stamp after an insert or update, so a value assigned in code is never
		/// stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosDataVersion", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary PosDataVersion
		{
			get
			{
				return this._PosDataVersion;
			}
			set
			{
				// System.Data.Linq.Binary overloads != to compare contents, so assigning a new
				// Binary that holds the same bytes is treated as no change.
				if ((this._PosDataVersion != value))
				{
					this._PosDataVersion = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TopBuyPrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> TopBuyPrice
		{
			get
			{
				return this._TopBuyPrice;
			}
			set
			{
				if ((this._TopBuyPrice != value))
				{
					this._TopBuyPrice = value;
				}
			}
		}

		/// <summary>
		/// ColumnAttribute has no Name here, so the column name comes from the member name.
		/// Renaming this lowercase property alone would change the column it maps to.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_referprice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> referprice
		{
			get
			{
				return this._referprice;
			}
			set
			{
				if ((this._referprice != value))
				{
					this._referprice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecSalePrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> RecSalePrice
		{
			get
			{
				return this._RecSalePrice;
			}
			set
			{
				if ((this._RecSalePrice != value))
				{
					this._RecSalePrice = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecAppraisalPrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> RecAppraisalPrice
		{
			get
			{
				return this._RecAppraisalPrice;
			}
			set
			{
				if ((this._RecAppraisalPrice != value))
				{
					this._RecAppraisalPrice = value;
				}
			}
		}

		/// <summary>
		/// RecPrice, RecSalePrice, RecAppraisalPrice and RecSendPrice are separate nullable columns
		/// with no shared logic in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecSendPrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> RecSendPrice
		{
			get
			{
				return this._RecSendPrice;
			}
			set
			{
				if ((this._RecSendPrice != value))
				{
					this._RecSendPrice = value;
				}
			}
		}
	}
}
