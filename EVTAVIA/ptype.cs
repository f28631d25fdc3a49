/*
 * Maps rows of the dbo.ptype table to objects for LINQ to SQL. The TableAttribute binds the class
 * to the table, and each ColumnAttribute binds one property to a column through a private backing
 * field. When a DataContext loads rows, LINQ to SQL calls the parameterless constructor and writes
 * column values straight into the fields named by Storage, so the property setters are not on the
 * load path. Other code then reads and assigns the public properties; the class keeps no shared
 * state and needs no call order. Only two columns, Pid and PosDataVersion, are marked as filled by
 * the database rather than by callers.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
namespace EVTAVIA
{
	/// <summary>
	/// No member of the class sets IsPrimaryKey, so LINQ to SQL has no identity key for these rows;
	/// it can query them, but it will not insert, update or delete them through Table&lt;ptype&gt;
	/// and SubmitChanges without one. The class implements neither INotifyPropertyChanging nor
	/// INotifyPropertyChanged, so any change tracking relies on LINQ to SQL comparing against a
	/// copy of the original values.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ptype")]
	public class ptype
	{
		
		/// <summary>
		/// LINQ to SQL reads and writes these fields directly, by the names given in each
		/// ColumnAttribute's Storage; renaming a field without changing the matching Storage string
		/// compiles fine but breaks the mapping at run time.
		/// </summary>
		private string _typeId;
		
		private string _ParId;
		
		/// <summary>
		/// Non-nullable value-type fields such as this short start at their default (0 or false) on
		/// a new instance, and that default is the value the NOT NULL column would get if nothing
		/// assigns one.
		/// </summary>
		private short _leveal;
		
		private string _sonnum;
		
		private string _soncount;
		
		/// <summary>
		/// Nullable&lt;T&gt; fields stand for columns that allow NULL; an empty Nullable maps to a
		/// database NULL both when reading and when writing.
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
        
        private System.Nullable<decimal> _IxveRixMaxNumber;
        
        private string _DwgNo;
        
        private string _ImgURL;
        
        private System.Nullable<bool> _IsDownLoad;
        
        /// <summary>
        /// Holds the row-version bytes; it is null on a fresh instance until the database supplies
        /// a value.
        /// </summary>
        private global::System.Data.Linq.Binary _PosDataVersion;
        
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
        /// Receives the IDENTITY value that the database assigns; it is 0 on an instance that has
        /// not been loaded or synchronized.
        /// </summary>
        private int _Pid;
        
        private System.Nullable<bool> _isyapi;
        
        private int _iscombinationproduct;
        
        private bool _IsScaleWeight;
        
        private int _ScaleWeightType;
		
		/// <summary>
		/// LINQ to SQL needs this public parameterless constructor to materialize query results; it
		/// sets nothing, so every field starts at its type's default.
		/// </summary>
		public ptype()
		{
		}
		
		/// <summary>
		/// UpdateCheck.Never, repeated on every column here, keeps the column out of the WHERE
		/// clause that LINQ to SQL builds for optimistic concurrency, leaving the IsVersion column
		/// PosDataVersion for that role. VarChar(50) caps the stored length at 50 characters; the
		/// setter does no length check, so the limit is enforced only on the database side.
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
				// The guard skips an assignment equal to the current value; string != compares
				// contents, so two separate but equal strings count as the same. Because no change
				// events are raised, skipping has no other visible effect.
				if ((this._typeId != value))
				{
					this._typeId = value;
				}
			}
		}
		
		/// <summary>
		/// Like typeId, this is a nullable VarChar(50) string; this class enforces no relation
		/// between the two values.
		/// </summary>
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
		/// SmallInt NOT NULL maps to a non-nullable short with a range of -32768 to 32767; the
		/// column always has a value, so no null case exists here.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sonnum", DbType="VarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string sonnum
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_soncount", DbType="VarChar(50)", UpdateCheck=UpdateCheck.Never)]
		public string soncount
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
		
		/// <summary>
		/// Char(1) maps to a nullable single character; a NULL column reads as an empty
		/// Nullable&lt;char&gt;, and assigning null writes NULL back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanModify", DbType="Char(1)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<char> CanModify
		{
			get
			{
				return this._CanModify;
			}
			set
			{
				// Lifted != on Nullable<char>: null against null gives false, so nothing is
				// assigned; null against 'a', or 'a' against 'b', gives true and the new value is
				// stored.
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
		/// FullName is the only string column marked NOT NULL with CanBeNull=false. The property
		/// type still accepts null, but LINQ to SQL treats null as invalid for this column, so
		/// callers must set a value before the object reaches the database.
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
		/// VarChar(8) is the shortest string limit in the class, and Unit2 below shares it; a
		/// 9-character value passes the setter and fails only at the database.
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
		/// Decimal(24,10) keeps 10 digits after the point out of 24 in total, which leaves 14
		/// before it: 12345678901234.5 fits, while a 15-digit whole part does not. System.Decimal
		/// covers a wider range, so out-of-range values pass the setter. The same type is used by
		/// UnitRate2, preprice1 to preprice5, recPrice, OmPrice, BuyDefaultRate, SaleDefaultRate,
		/// weight, volume and Integral.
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
		/// Nullable SmallInt has the same range as leveal, but a NULL column reads as null rather
		/// than 0; UsefulLifeDay below works the same way.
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
		
		/// <summary>
		/// VarChar(250) limit; like the other string columns except FullName, null is allowed.
		/// </summary>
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
		/// Bit NOT NULL maps to a plain bool; a new instance holds false until it is assigned.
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
		
		/// <summary>
		/// VarChar(500) is the widest fixed string limit in the class.
		/// </summary>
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
		
		/// <summary>
		/// Decimal(18,0) has no digits after the point, so it holds whole numbers of up to 18
		/// digits; a value such as 12.5 has no exact counterpart in this column.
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
		
		/// <summary>
		/// Nullable Bit has three states: null, false and true. Since null != false is true, the
		/// setter does assign when moving between null and false.
		/// </summary>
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
		/// This rowversion column is flagged IsVersion, so LINQ to SQL would use it for concurrency
		/// checks on update and delete. Because it is also IsDbGenerated with AutoSync.Always, the
		/// value is never sent by the client and is read back from the database after an insert or
		/// update. Callers should not assign it, since SQL Server produces a new rowversion on each
		/// change to the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosDataVersion", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary PosDataVersion
		{
			get
			{
				return this._PosDataVersion;
			}
			set
			{
				if ((this._PosDataVersion != value))
				{
					this._PosDataVersion = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime maps to a nullable System.DateTime; nothing in this class fills it, so it stays
		/// null on a new instance unless it is assigned.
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
		/// Int NOT NULL maps to a plain int that is 0 on a new instance; SortID,
		/// iscombinationproduct and ScaleWeightType follow the same pattern.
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
		
		/// <summary>
		/// VarChar(20) limit, shared with customitemid above.
		/// </summary>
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
		/// VarChar(MAX) has no fixed length cap, unlike the other strings; customitemrefid below
		/// uses it too.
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
		
		/// <summary>
		/// The unit id columns from AssistantUnitId through baseUnitId are all nullable ints; null
		/// reads and writes as NULL, and nothing here checks them against any other table.
		/// </summary>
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
		/// For this IDENTITY column, IsDbGenerated tells LINQ to SQL to leave the value out of
		/// INSERT statements, and AutoSync.Always refreshes the field from the database afterwards.
		/// Any value a caller assigns before an insert is therefore not what ends up stored.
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
		
		/// <summary>
		/// Int NOT NULL, so 0 on a new instance; the setter accepts any int with no range check.
		/// </summary>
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
		/// Bit NOT NULL mapped to bool, false until assigned, the same as deleted.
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
		
		/// <summary>
		/// This is the last mapped column. Adding a column needs a field, a Storage string that
		/// matches the field name exactly, and a DbType whose nullability matches the C# type.
		/// </summary>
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
