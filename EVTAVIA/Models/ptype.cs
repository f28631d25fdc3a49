/*
 * Maps rows of the SQL Server table dbo.ptype onto objects through LINQ to SQL attribute mapping,
 * so a DataContext can turn query results into ptype instances. Each public property is paired
 * with a private field named in its ColumnAttribute Storage setting. LINQ to SQL fills those
 * fields directly when it loads a row, while application code reads and writes through the
 * properties. No column is marked IsPrimaryKey, so LINQ to SQL treats this mapping as read-only:
 * queries work, but SubmitChanges cannot insert, update or delete ptype objects. The class holds
 * no logic beyond storing values and raises no change notifications.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVTAVIA.Models
{
	/// <summary>
	/// Binds the class to dbo.ptype. Only members that carry a ColumnAttribute take part in queries
	/// and materialisation, and every public property below carries one, so each property
	/// corresponds to one column of that table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ptype")]
	public class ptype
	{
		
		/// <summary>
		/// Backing field for typeId. The column's Storage setting names this field, so LINQ to SQL
		/// assigns it directly when loading a row and the typeId setter does not run during
		/// materialisation. The same holds for every field below.
		/// </summary>
		private string _typeId;
		
		private string _ParId;
		
		/// <summary>
		/// Fields of non-nullable value types, like this short, line up with NOT NULL columns. On
		/// an instance built with new they start at 0 or false, not at any default the database may
		/// define.
		/// </summary>
		private short _leveal;
		
		private int _sonnum;
		
		private int _soncount;
		
		/// <summary>
		/// Char(1) columns map to Nullable&lt;char&gt;, so a NULL in the column loads as a char?
		/// with no value instead of a placeholder character.
		/// </summary>
		private System.Nullable<char> _CanModify;
		
		private string _UserCode;
		
		private string _FullName;
		
		private string _Name;
		
		private string _Standard;
		
		private string _Type;
		
		private string _Area;
		
		private string _Unit1;
		
		private string _Unit2;
		
		/// <summary>
		/// The Decimal(24,10) columns hold up to 14 digits before the point and 10 after, for
		/// example 12345678901234.0123456789. That is 24 significant digits, within the 28 to 29
		/// that .NET decimal keeps, so such values load without rounding.
		/// </summary>
		private System.Nullable<decimal> _UnitRate1;
		
		private System.Nullable<decimal> _UnitRate2;
		
		private System.Nullable<decimal> _preprice1;
		
		private System.Nullable<decimal> _preprice2;
		
		private System.Nullable<decimal> _preprice3;
		
		private System.Nullable<decimal> _preprice4;
		
		private System.Nullable<decimal> _preprice5;
		
		private System.Nullable<short> _UsefulLifeMonth;
		
		private System.Nullable<short> _UsefulLifeDay;
		
		private string _Comment;
		
		private System.Nullable<decimal> _recPrice;
		
		private bool _deleted;
		
		private System.Nullable<int> _ColorGroupID;
		
		private System.Nullable<int> _SizeGroupID;
		
		private string _EntryCode;
		
		private System.Nullable<char> _IfSerial;
		
		private string _PyCode;
		
		private System.Nullable<int> _SerialCount;
		
		private System.Nullable<int> _ValidDays;
		
		/// <summary>
		/// Unlike the other decimal columns, this one maps to Decimal(18,0), so the database holds
		/// only whole numbers of up to 18 digits here, even though the CLR type accepts fractions.
		/// </summary>
		private System.Nullable<decimal> _IxveRixMaxNumber;
		
		private string _DwgNo;
		
		private string _ImgURL;
		
		private System.Nullable<bool> _IsDownLoad;
		
		/// <summary>
		/// Holds the rowversion stamp as System.Data.Linq.Binary, an immutable wrapper over the raw
		/// bytes, rather than as a byte array.
		/// </summary>
		private System.Data.Linq.Binary _PosDataVersion;
		
		private System.Nullable<System.DateTime> _CreateDate;
		
		private int _IsService;
		
		private int _SortID;
		
		private System.Nullable<bool> _OmUse;
		
		private System.Nullable<decimal> _OmPrice;
		
		private System.Nullable<decimal> _BuyDefaultRate;
		
		private System.Nullable<decimal> _SaleDefaultRate;
		
		private string _PtypeCategoryID;
		
		private System.Nullable<decimal> _weight;
		
		private System.Nullable<decimal> _volume;
		
		private System.Nullable<int> _InventoryTypeID;
		
		private System.Nullable<decimal> _Integral;
		
		private System.Nullable<int> _StopBuy;
		
		private System.Nullable<int> _IsOm;
		
		private string _customitemid;
		
		private string _customitemfrom;
		
		private string _customitemname;
		
		private string _customitemrefid;
		
		private System.Nullable<int> _UnitsType;
		
		private System.Nullable<int> _AssistantUnitId;
		
		private System.Nullable<int> _SaleUnitId;
		
		private System.Nullable<int> _BuyUnitId;
		
		private System.Nullable<int> _ProduceUnitId;
		
		private System.Nullable<int> _StockUnitId;
		
		private System.Nullable<int> _JobUnitId;
		
		private System.Nullable<int> _baseUnitId;
		
		private System.Nullable<bool> _IfUseEntryCode;
		
		private System.Nullable<bool> _IfUseGoodsNum;
		
		/// <summary>
		/// Stays 0 on a new instance. Its value comes from the database's IDENTITY column, as the
		/// mapping on Pid below declares.
		/// </summary>
		private int _Pid;
		
		private System.Nullable<bool> _isyapi;
		
		private int _iscombinationproduct;
		
		private bool _IsScaleWeight;
		
		private int _ScaleWeightType;
		
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to create each instance before it
		/// fills the fields from a row. This constructor sets nothing, so reference and nullable
		/// fields start null and the rest start at 0 or false.
		/// </summary>
		public ptype()
		{
		}
		
		/// <summary>
		/// UpdateCheck.Never, set on every column here, keeps the column out of the WHERE clause
		/// that LINQ to SQL builds for optimistic concurrency when it updates a row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeId", DbType="VarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string typeId
		{
			get
			{
				return this._typeId;
			}
			set
			{
				// The guard only skips an assignment of an equal value, since no change events
				// follow either way. For strings != compares contents, so assigning an equal but
				// separate string instance keeps the reference already stored.
				if ((this._typeId != value))
				{
					this._typeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParId", DbType="VarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string ParId
		{
			get
			{
				return this._ParId;
			}
			set
			{
				if ((this._ParId != value))
				{
					this._ParId = value;
				}
			}
		}
		
		/// <summary>
		/// SmallInt maps to short, so leveal ranges from -32768 to 32767. An int value must be
		/// narrowed with an explicit cast before it can be assigned here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leveal", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short leveal
		{
			get
			{
				return this._leveal;
			}
			set
			{
				if ((this._leveal != value))
				{
					this._leveal = value;
				}
			}
		}
		
		/// <summary>
		/// sonnum and soncount map to Int NOT NULL, so a loaded row always gives them a value and
		/// they can never hold null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sonnum", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int sonnum
		{
			get
			{
				return this._sonnum;
			}
			set
			{
				if ((this._sonnum != value))
				{
					this._sonnum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_soncount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int soncount
		{
			get
			{
				return this._soncount;
			}
			set
			{
				if ((this._soncount != value))
				{
					this._soncount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanModify", DbType="Char(1)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<char> CanModify
		{
			get
			{
				return this._CanModify;
			}
			set
			{
				// Comparisons on Nullable<char> are lifted. null != null is false, so assigning
				// null over null does nothing, while null != 'A' is true, so assigning null over a
				// value clears it.
				if ((this._CanModify != value))
				{
					this._CanModify = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="VarChar(200)", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// FullName is the only string column flagged CanBeNull=false, which tells LINQ to SQL the
		/// column holds no NULLs. The property is still a plain string: a new instance starts with
		/// null here, and nothing in the setter refuses null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(200) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(200)", UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Standard", DbType="VarChar(200)", UpdateCheck=UpdateCheck.Never)]
		public string Standard
		{
			get
			{
				return this._Standard;
			}
			set
			{
				if ((this._Standard != value))
				{
					this._Standard = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="VarChar(200)", UpdateCheck=UpdateCheck.Never)]
		public string Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this._Type = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Area", DbType="VarChar(200)", UpdateCheck=UpdateCheck.Never)]
		public string Area
		{
			get
			{
				return this._Area;
			}
			set
			{
				if ((this._Area != value))
				{
					this._Area = value;
				}
			}
		}
		
		/// <summary>
		/// Unit1 and Unit2 are VarChar(8), far shorter than the VarChar(200) text columns. The
		/// setters do not check string length, so a longer value is only caught, if at all, by the
		/// database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit1", DbType="VarChar(8)", UpdateCheck=UpdateCheck.Never)]
		public string Unit1
		{
			get
			{
				return this._Unit1;
			}
			set
			{
				if ((this._Unit1 != value))
				{
					this._Unit1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit2", DbType="VarChar(8)", UpdateCheck=UpdateCheck.Never)]
		public string Unit2
		{
			get
			{
				return this._Unit2;
			}
			set
			{
				if ((this._Unit2 != value))
				{
					this._Unit2 = value;
				}
			}
		}
		
		/// <summary>
		/// UnitRate1 and UnitRate2 are nullable, and lifted arithmetic with null yields null. For
		/// example, 5m * UnitRate1 gives null, not 0, when the row holds no rate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate1", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> UnitRate1
		{
			get
			{
				return this._UnitRate1;
			}
			set
			{
				if ((this._UnitRate1 != value))
				{
					this._UnitRate1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate2", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> UnitRate2
		{
			get
			{
				return this._UnitRate2;
			}
			set
			{
				if ((this._UnitRate2 != value))
				{
					this._UnitRate2 = value;
				}
			}
		}
		
		/// <summary>
		/// preprice1 to preprice5 share one mapping, nullable Decimal(24,10), and differ only in
		/// their column. A null means the row stores no value for that column, which is not the
		/// same as zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preprice1", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> preprice1
		{
			get
			{
				return this._preprice1;
			}
			set
			{
				if ((this._preprice1 != value))
				{
					this._preprice1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preprice2", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> preprice2
		{
			get
			{
				return this._preprice2;
			}
			set
			{
				if ((this._preprice2 != value))
				{
					this._preprice2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preprice3", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> preprice3
		{
			get
			{
				return this._preprice3;
			}
			set
			{
				if ((this._preprice3 != value))
				{
					this._preprice3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preprice4", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> preprice4
		{
			get
			{
				return this._preprice4;
			}
			set
			{
				if ((this._preprice4 != value))
				{
					this._preprice4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preprice5", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> preprice5
		{
			get
			{
				return this._preprice5;
			}
			set
			{
				if ((this._preprice5 != value))
				{
					this._preprice5 = value;
				}
			}
		}
		
		/// <summary>
		/// UsefulLifeMonth and UsefulLifeDay are separate nullable SmallInt columns. This class
		/// does not combine them into one span, and either one can be null while the other has a
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsefulLifeMonth", DbType="SmallInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<short> UsefulLifeMonth
		{
			get
			{
				return this._UsefulLifeMonth;
			}
			set
			{
				if ((this._UsefulLifeMonth != value))
				{
					this._UsefulLifeMonth = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsefulLifeDay", DbType="SmallInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<short> UsefulLifeDay
		{
			get
			{
				return this._UsefulLifeDay;
			}
			set
			{
				if ((this._UsefulLifeDay != value))
				{
					this._UsefulLifeDay = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(250)", UpdateCheck=UpdateCheck.Never)]
		public string Comment
		{
			get
			{
				return this._Comment;
			}
			set
			{
				if ((this._Comment != value))
				{
					this._Comment = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recPrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> recPrice
		{
			get
			{
				return this._recPrice;
			}
			set
			{
				if ((this._recPrice != value))
				{
					this._recPrice = value;
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to a plain bool. The Bit columns that allow NULL, such as IsDownLoad,
		/// OmUse and isyapi, map to bool? and can load as null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deleted", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool deleted
		{
			get
			{
				return this._deleted;
			}
			set
			{
				if ((this._deleted != value))
				{
					this._deleted = value;
				}
			}
		}
		
		/// <summary>
		/// ColorGroupID and SizeGroupID are nullable Int columns. No association attribute links
		/// them to other tables here, so they load as bare numbers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorGroupID", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ColorGroupID
		{
			get
			{
				return this._ColorGroupID;
			}
			set
			{
				if ((this._ColorGroupID != value))
				{
					this._ColorGroupID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeGroupID", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SizeGroupID
		{
			get
			{
				return this._SizeGroupID;
			}
			set
			{
				if ((this._SizeGroupID != value))
				{
					this._SizeGroupID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntryCode", DbType="VarChar(200)", UpdateCheck=UpdateCheck.Never)]
		public string EntryCode
		{
			get
			{
				return this._EntryCode;
			}
			set
			{
				if ((this._EntryCode != value))
				{
					this._EntryCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfSerial", DbType="Char(1)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<char> IfSerial
		{
			get
			{
				return this._IfSerial;
			}
			set
			{
				if ((this._IfSerial != value))
				{
					this._IfSerial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PyCode", DbType="VarChar(500)", UpdateCheck=UpdateCheck.Never)]
		public string PyCode
		{
			get
			{
				return this._PyCode;
			}
			set
			{
				if ((this._PyCode != value))
				{
					this._PyCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SerialCount", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SerialCount
		{
			get
			{
				return this._SerialCount;
			}
			set
			{
				if ((this._SerialCount != value))
				{
					this._SerialCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDays", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ValidDays
		{
			get
			{
				return this._ValidDays;
			}
			set
			{
				if ((this._ValidDays != value))
				{
					this._ValidDays = value;
				}
			}
		}
		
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
		/// DwgNo and ImgURL are stored as plain VarChar text. This class neither parses nor
		/// validates them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DwgNo", DbType="VarChar(100)", UpdateCheck=UpdateCheck.Never)]
		public string DwgNo
		{
			get
			{
				return this._DwgNo;
			}
			set
			{
				if ((this._DwgNo != value))
				{
					this._DwgNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImgURL", DbType="VarChar(200)", UpdateCheck=UpdateCheck.Never)]
		public string ImgURL
		{
			get
			{
				return this._ImgURL;
			}
			set
			{
				if ((this._ImgURL != value))
				{
					this._ImgURL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDownLoad", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> IsDownLoad
		{
			get
			{
				return this._IsDownLoad;
			}
			set
			{
				if ((this._IsDownLoad != value))
				{
					this._IsDownLoad = value;
				}
			}
		}
		
		/// <summary>
		/// IsVersion marks this rowversion as the row's version stamp, and IsDbGenerated means the
		/// database, not the application, supplies its value. AutoSync.Always asks LINQ to SQL to
		/// read the new stamp back after any insert or update it issues. CanBeNull=false matches
		/// the NOT NULL column.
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
				// Binary overloads != to compare byte contents, so assigning a different Binary
				// object with the same bytes leaves the stored stamp untouched.
				if ((this._PosDataVersion != value))
				{
					this._PosDataVersion = value;
				}
			}
		}
		
		/// <summary>
		/// CreateDate loads as DateTime? with no time zone attached, so its Kind is Unspecified.
		/// Code must not assume it is local or UTC time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> CreateDate
		{
			get
			{
				return this._CreateDate;
			}
			set
			{
				if ((this._CreateDate != value))
				{
					this._CreateDate = value;
				}
			}
		}
		
		/// <summary>
		/// IsService is stored as Int, not Bit, so any integer can appear here, not only 0 and 1.
		/// The same holds for iscombinationproduct and for the nullable StopBuy and IsOm.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsService", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int IsService
		{
			get
			{
				return this._IsService;
			}
			set
			{
				if ((this._IsService != value))
				{
					this._IsService = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SortID", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SortID
		{
			get
			{
				return this._SortID;
			}
			set
			{
				if ((this._SortID != value))
				{
					this._SortID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OmUse", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> OmUse
		{
			get
			{
				return this._OmUse;
			}
			set
			{
				if ((this._OmUse != value))
				{
					this._OmUse = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OmPrice", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> OmPrice
		{
			get
			{
				return this._OmPrice;
			}
			set
			{
				if ((this._OmPrice != value))
				{
					this._OmPrice = value;
				}
			}
		}
		
		/// <summary>
		/// BuyDefaultRate and SaleDefaultRate are nullable Decimal(24,10) values, and this class
		/// applies no default to them. A row without a rate loads as null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyDefaultRate", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> BuyDefaultRate
		{
			get
			{
				return this._BuyDefaultRate;
			}
			set
			{
				if ((this._BuyDefaultRate != value))
				{
					this._BuyDefaultRate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleDefaultRate", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> SaleDefaultRate
		{
			get
			{
				return this._SaleDefaultRate;
			}
			set
			{
				if ((this._SaleDefaultRate != value))
				{
					this._SaleDefaultRate = value;
				}
			}
		}
		
		/// <summary>
		/// PtypeCategoryID is a VarChar(50) string like typeId and ParId, not an integer, so
		/// queries compare it as text under the column's collation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeCategoryID", DbType="VarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string PtypeCategoryID
		{
			get
			{
				return this._PtypeCategoryID;
			}
			set
			{
				if ((this._PtypeCategoryID != value))
				{
					this._PtypeCategoryID = value;
				}
			}
		}
		
		/// <summary>
		/// weight and volume are nullable decimals with no unit attached in this mapping. A null
		/// means the row stores no value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_weight", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> weight
		{
			get
			{
				return this._weight;
			}
			set
			{
				if ((this._weight != value))
				{
					this._weight = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_volume", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> volume
		{
			get
			{
				return this._volume;
			}
			set
			{
				if ((this._volume != value))
				{
					this._volume = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryTypeID", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> InventoryTypeID
		{
			get
			{
				return this._InventoryTypeID;
			}
			set
			{
				if ((this._InventoryTypeID != value))
				{
					this._InventoryTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Integral", DbType="Decimal(24,10)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Integral
		{
			get
			{
				return this._Integral;
			}
			set
			{
				if ((this._Integral != value))
				{
					this._Integral = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StopBuy", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> StopBuy
		{
			get
			{
				return this._StopBuy;
			}
			set
			{
				if ((this._StopBuy != value))
				{
					this._StopBuy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsOm", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> IsOm
		{
			get
			{
				return this._IsOm;
			}
			set
			{
				if ((this._IsOm != value))
				{
					this._IsOm = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customitemid", DbType="VarChar(20)", UpdateCheck=UpdateCheck.Never)]
		public string customitemid
		{
			get
			{
				return this._customitemid;
			}
			set
			{
				if ((this._customitemid != value))
				{
					this._customitemid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customitemfrom", DbType="VarChar(20)", UpdateCheck=UpdateCheck.Never)]
		public string customitemfrom
		{
			get
			{
				return this._customitemfrom;
			}
			set
			{
				if ((this._customitemfrom != value))
				{
					this._customitemfrom = value;
				}
			}
		}
		
		/// <summary>
		/// customitemname and customitemrefid map to VarChar(MAX). Unlike customitemid and
		/// customitemfrom, which are limited to VarChar(20), they have no practical length cap in
		/// the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customitemname", DbType="VarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string customitemname
		{
			get
			{
				return this._customitemname;
			}
			set
			{
				if ((this._customitemname != value))
				{
					this._customitemname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customitemrefid", DbType="VarChar(MAX)", UpdateCheck=UpdateCheck.Never)]
		public string customitemrefid
		{
			get
			{
				return this._customitemrefid;
			}
			set
			{
				if ((this._customitemrefid != value))
				{
					this._customitemrefid = value;
				}
			}
		}
		
		/// <summary>
		/// UnitsType and the unit id columns that follow are nullable Ints with no association
		/// mapping. Turning a unit id into its unit row therefore needs a separate query.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitsType", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> UnitsType
		{
			get
			{
				return this._UnitsType;
			}
			set
			{
				if ((this._UnitsType != value))
				{
					this._UnitsType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssistantUnitId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> AssistantUnitId
		{
			get
			{
				return this._AssistantUnitId;
			}
			set
			{
				if ((this._AssistantUnitId != value))
				{
					this._AssistantUnitId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleUnitId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SaleUnitId
		{
			get
			{
				return this._SaleUnitId;
			}
			set
			{
				if ((this._SaleUnitId != value))
				{
					this._SaleUnitId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyUnitId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> BuyUnitId
		{
			get
			{
				return this._BuyUnitId;
			}
			set
			{
				if ((this._BuyUnitId != value))
				{
					this._BuyUnitId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceUnitId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ProduceUnitId
		{
			get
			{
				return this._ProduceUnitId;
			}
			set
			{
				if ((this._ProduceUnitId != value))
				{
					this._ProduceUnitId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockUnitId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> StockUnitId
		{
			get
			{
				return this._StockUnitId;
			}
			set
			{
				if ((this._StockUnitId != value))
				{
					this._StockUnitId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobUnitId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> JobUnitId
		{
			get
			{
				return this._JobUnitId;
			}
			set
			{
				if ((this._JobUnitId != value))
				{
					this._JobUnitId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_baseUnitId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> baseUnitId
		{
			get
			{
				return this._baseUnitId;
			}
			set
			{
				if ((this._baseUnitId != value))
				{
					this._baseUnitId = value;
				}
			}
		}
		
		/// <summary>
		/// IfUseEntryCode and IfUseGoodsNum are nullable bools, so a row may hold true, false or
		/// NULL. Nothing here ties IfUseEntryCode to the EntryCode string above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfUseEntryCode", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> IfUseEntryCode
		{
			get
			{
				return this._IfUseEntryCode;
			}
			set
			{
				if ((this._IfUseEntryCode != value))
				{
					this._IfUseEntryCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfUseGoodsNum", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> IfUseGoodsNum
		{
			get
			{
				return this._IfUseGoodsNum;
			}
			set
			{
				if ((this._IfUseGoodsNum != value))
				{
					this._IfUseGoodsNum = value;
				}
			}
		}
		
		/// <summary>
		/// Pid maps to an IDENTITY column: IsDbGenerated keeps LINQ to SQL from sending a value for
		/// it on insert, and AutoSync.Always refreshes the field from the database afterwards. Pid
		/// is not marked IsPrimaryKey, so LINQ to SQL does not use it as the object's identity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pid", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int Pid
		{
			get
			{
				return this._Pid;
			}
			set
			{
				if ((this._Pid != value))
				{
					this._Pid = value;
				}
			}
		}
		
		/// <summary>
		/// isyapi is a Bit column that allows NULL, so it has three possible states: true, false
		/// and null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isyapi", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> isyapi
		{
			get
			{
				return this._isyapi;
			}
			set
			{
				if ((this._isyapi != value))
				{
					this._isyapi = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iscombinationproduct", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int iscombinationproduct
		{
			get
			{
				return this._iscombinationproduct;
			}
			set
			{
				if ((this._iscombinationproduct != value))
				{
					this._iscombinationproduct = value;
				}
			}
		}
		
		/// <summary>
		/// IsScaleWeight is Bit NOT NULL and so a plain bool, while ScaleWeightType beside it is
		/// Int NOT NULL. This class does not check that the two values agree.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsScaleWeight", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsScaleWeight
		{
			get
			{
				return this._IsScaleWeight;
			}
			set
			{
				if ((this._IsScaleWeight != value))
				{
					this._IsScaleWeight = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ScaleWeightType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ScaleWeightType
		{
			get
			{
				return this._ScaleWeightType;
			}
			set
			{
				if ((this._ScaleWeightType != value))
				{
					this._ScaleWeightType = value;
				}
			}
		}
	}
}
