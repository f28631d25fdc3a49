/*
 * Maps rows of three SQL Server tables to plain C# objects through LINQ to SQL attribute mapping.
 * A DataContext reads the Table attribute on each class and the Column attribute on each property,
 * and it fills the private fields named in each Storage setting directly when it loads rows. Each
 * property setter assigns only when the new value differs, and the setters raise no change events.
 * The two serial classes carry the same set of columns, so code that copies between them can match
 * them name by name, with the one exception of the flag column's casing.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{

	/// <summary>
	/// LINQ to SQL binds this class to the named table. No member below sets IsPrimaryKey, so a
	/// DataContext gives these objects no identity and refuses to insert, update or delete them
	/// through a Table of this type. Queries still work.
	/// </summary>
	[Table(Name="dbo.GoodsDravinix_UserLimitType")]
	public class GoodsDravinix_UserLimitType
	{
		/// <summary>
		/// This field backs an identity column. Its value comes from the database, so a new object
		/// holds 0 until a row has been saved and synced.
		/// </summary>
		private long _Num;
		/// <summary>
		/// Each ColumnAttribute names one of these fields as its Storage. LINQ to SQL finds the
		/// field by that exact name, so renaming a field without also changing the attribute string
		/// breaks the mapping.
		/// </summary>
		private string _Sort;
		private string _SortName;
		private string _LimitType;
		private string _LimitName;
		/// <summary>
		/// These nullable fields mirror Int columns that allow NULL. A null here is read from, and
		/// written as, SQL NULL rather than 0.
		/// </summary>
		private System.Nullable<int> _LimitValue;
		private System.Nullable<int> _IsUsed;
		private System.Nullable<int> _Deleted;
		private string _Comment;
		private string _Feld1;
		private string _Feld2;
		private string _Feld3;
		private string _Feld4;
		private string _Feld5;
		
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to create objects while it
		/// materializes query results. Removing it or adding parameters stops queries of this type
		/// from loading.
		/// </summary>
		public GoodsDravinix_UserLimitType()
		{
		}
		
		/// <summary>
		/// IsDbGenerated keeps the value out of INSERT statements. AutoSync.Always reads the value
		/// back after each insert or update, so after a submit this property matches the database
		/// even if code had set it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num", AutoSync=AutoSync.Always, DbType="BigInt NOT NULL IDENTITY", IsDbGenerated=true)]
		public long Num
		{
			get
			{
				return this._Num;
			}
			set
			{
				// This guard only skips a redundant assignment. No notification fires either way,
				// so LINQ to SQL notices changes only by comparing against its own copy of the
				// originally loaded values.
				if ((this._Num != value))
				{
					this._Num = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar stores non-Unicode text, and 120 is the column's limit. Nothing in this class
		/// checks the length before the value reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sort", DbType="VarChar(120)")]
		public string Sort
		{
			get
			{
				return this._Sort;
			}
			set
			{
				// String != compares contents, not references. Assigning a new string equal to "A"
				// over an existing "A" therefore leaves the field untouched.
				if ((this._Sort != value))
				{
					this._Sort = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SortName", DbType="VarChar(120)")]
		public string SortName
		{
			get
			{
				return this._SortName;
			}
			set
			{
				if ((this._SortName != value))
				{
					this._SortName = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar, unlike the VarChar columns around it, keeps Unicode text, so characters
		/// outside the server's code page survive only in this column and LimitName.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitType", DbType="NVarChar(120)")]
		public string LimitType
		{
			get
			{
				return this._LimitType;
			}
			set
			{
				if ((this._LimitType != value))
				{
					this._LimitType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitName", DbType="NVarChar(120)")]
		public string LimitName
		{
			get
			{
				return this._LimitName;
			}
			set
			{
				if ((this._LimitName != value))
				{
					this._LimitName = value;
				}
			}
		}
		
		/// <summary>
		/// The column has no NOT NULL, so the property is Nullable&lt;int&gt;. A missing limit is
		/// represented as null, distinct from a limit of 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitValue", DbType="Int")]
		public System.Nullable<int> LimitValue
		{
			get
			{
				return this._LimitValue;
			}
			set
			{
				// For nullable ints the lifted != treats two nulls as equal and null versus a
				// value as different. So null to 5 assigns, and null to null does not.
				if ((this._LimitValue != value))
				{
					this._LimitValue = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUsed", DbType="Int")]
		public System.Nullable<int> IsUsed
		{
			get
			{
				return this._IsUsed;
			}
			set
			{
				if ((this._IsUsed != value))
				{
					this._IsUsed = value;
				}
			}
		}
		
		/// <summary>
		/// The column is a nullable Int, not a Bit. Any integer, or null, can be stored here, and
		/// this class does not restrict it to 0 or 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="Int")]
		public System.Nullable<int> Deleted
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(150)")]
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
		
		/// <summary>
		/// The five Feld columns share one shape, VarChar(120) and nullable, and have no typed
		/// meaning in this class. Callers decide what each holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Feld1", DbType="VarChar(120)")]
		public string Feld1
		{
			get
			{
				return this._Feld1;
			}
			set
			{
				if ((this._Feld1 != value))
				{
					this._Feld1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Feld2", DbType="VarChar(120)")]
		public string Feld2
		{
			get
			{
				return this._Feld2;
			}
			set
			{
				if ((this._Feld2 != value))
				{
					this._Feld2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Feld3", DbType="VarChar(120)")]
		public string Feld3
		{
			get
			{
				return this._Feld3;
			}
			set
			{
				if ((this._Feld3 != value))
				{
					this._Feld3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Feld4", DbType="VarChar(120)")]
		public string Feld4
		{
			get
			{
				return this._Feld4;
			}
			set
			{
				if ((this._Feld4 != value))
				{
					this._Feld4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Feld5", DbType="VarChar(120)")]
		public string Feld5
		{
			get
			{
				return this._Feld5;
			}
			set
			{
				if ((this._Feld5 != value))
				{
					this._Feld5 = value;
				}
			}
		}
	}

	/// <summary>
	/// The mapping is attribute-based like the class above. No property is marked IsPrimaryKey, so
	/// rows of this type can be queried but not inserted, updated or deleted through a DataContext
	/// table.
	/// </summary>
	[Table(Name="dbo.gp_FactPtypeSerial")]
	public class gp_FactPtypeSerial
	{
		private string _Serial;
		private string _KtypeID;
		private string _PtypeID;
		/// <summary>
		/// InKtypeTime and OutKtypeTime are nullable because their DateTime columns allow NULL. SQL
		/// Server's DateTime type cannot store DateTime.MinValue, so an unset time should stay null
		/// rather than default.
		/// </summary>
		private System.Nullable<System.DateTime> _InKtypeTime;
		private System.Nullable<System.DateTime> _OutKtypeTime;
		/// <summary>
		/// State and Flag are the only NOT NULL columns here, and they use non-nullable C# types. A
		/// freshly constructed object therefore carries 0 and false, and those values are written
		/// as they are rather than as NULL.
		/// </summary>
		private int _State;
		private bool _Flag;
		/// <summary>
		/// The VarChar(1) column holds at most one character, so anything longer assigned here is
		/// not trimmed by this class.
		/// </summary>
		private string _CommissionState;
		private string _ETypeID;
		/// <summary>
		/// GoodsOrder, ItemID and CargoID are nullable Int columns. They are plain values with no
		/// association attributes, so no related rows load through them.
		/// </summary>
		private System.Nullable<int> _GoodsOrder;
		private string _GoodsNumber;
		private string _STypeId;
		private string _Comment1;
		private System.Nullable<int> _ItemID;
		private System.Nullable<bool> _IsCombined;
		private System.Nullable<int> _CargoID;
		/// <summary>
		/// ProduceDate and ValidDate are text columns, not dates. No parsing or format check
		/// happens here, and the strings pass through unchanged.
		/// </summary>
		private string _ProduceDate;
		private string _ValidDate;
		/// <summary>
		/// The lower-case name is part of the mapping. The Storage string below points at this
		/// exact field, and the column name defaults to the property name iniFlag, unlike IniFlag
		/// in the sister class.
		/// </summary>
		private System.Nullable<int> _iniFlag;
		private System.Nullable<int> _LendState;
		
		/// <summary>
		/// As with the other entity classes, this empty public constructor is what LINQ to SQL
		/// calls for each row before it fills the Storage fields.
		/// </summary>
		public gp_FactPtypeSerial()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(50)")]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				if ((this._Serial != value))
				{
					this._Serial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KtypeID", DbType="VarChar(50)")]
		public string KtypeID
		{
			get
			{
				return this._KtypeID;
			}
			set
			{
				if ((this._KtypeID != value))
				{
					this._KtypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeID", DbType="VarChar(50)")]
		public string PtypeID
		{
			get
			{
				return this._PtypeID;
			}
			set
			{
				if ((this._PtypeID != value))
				{
					this._PtypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InKtypeTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> InKtypeTime
		{
			get
			{
				return this._InKtypeTime;
			}
			set
			{
				if ((this._InKtypeTime != value))
				{
					this._InKtypeTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutKtypeTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> OutKtypeTime
		{
			get
			{
				return this._OutKtypeTime;
			}
			set
			{
				if ((this._OutKtypeTime != value))
				{
					this._OutKtypeTime = value;
				}
			}
		}
		
		/// <summary>
		/// A NOT NULL Int maps to int, so no null can reach the database through this property.
		/// Reading a row always yields a number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="Int NOT NULL")]
		public int State
		{
			get
			{
				return this._State;
			}
			set
			{
				if ((this._State != value))
				{
					this._State = value;
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL maps to bool, so true and false travel as 1 and 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Flag", DbType="Bit NOT NULL")]
		public bool Flag
		{
			get
			{
				return this._Flag;
			}
			set
			{
				if ((this._Flag != value))
				{
					this._Flag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommissionState", DbType="VarChar(1)")]
		public string CommissionState
		{
			get
			{
				return this._CommissionState;
			}
			set
			{
				if ((this._CommissionState != value))
				{
					this._CommissionState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsOrder", DbType="Int")]
		public System.Nullable<int> GoodsOrder
		{
			get
			{
				return this._GoodsOrder;
			}
			set
			{
				if ((this._GoodsOrder != value))
				{
					this._GoodsOrder = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNumber", DbType="VarChar(100)")]
		public string GoodsNumber
		{
			get
			{
				return this._GoodsNumber;
			}
			set
			{
				if ((this._GoodsNumber != value))
				{
					this._GoodsNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeId", DbType="VarChar(50)")]
		public string STypeId
		{
			get
			{
				return this._STypeId;
			}
			set
			{
				if ((this._STypeId != value))
				{
					this._STypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment1", DbType="VarChar(256)")]
		public string Comment1
		{
			get
			{
				return this._Comment1;
			}
			set
			{
				if ((this._Comment1 != value))
				{
					this._Comment1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="Int")]
		public System.Nullable<int> ItemID
		{
			get
			{
				return this._ItemID;
			}
			set
			{
				if ((this._ItemID != value))
				{
					this._ItemID = value;
				}
			}
		}
		
		/// <summary>
		/// This Bit column allows NULL, so the property is Nullable&lt;bool&gt;, which has three
		/// states: true, false or unknown.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCombined", DbType="Bit")]
		public System.Nullable<bool> IsCombined
		{
			get
			{
				return this._IsCombined;
			}
			set
			{
				if ((this._IsCombined != value))
				{
					this._IsCombined = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoID", DbType="Int")]
		public System.Nullable<int> CargoID
		{
			get
			{
				return this._CargoID;
			}
			set
			{
				if ((this._CargoID != value))
				{
					this._CargoID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDate", DbType="VarChar(50)")]
		public string ProduceDate
		{
			get
			{
				return this._ProduceDate;
			}
			set
			{
				if ((this._ProduceDate != value))
				{
					this._ProduceDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDate", DbType="VarChar(50)")]
		public string ValidDate
		{
			get
			{
				return this._ValidDate;
			}
			set
			{
				if ((this._ValidDate != value))
				{
					this._ValidDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iniFlag", DbType="Int")]
		public System.Nullable<int> iniFlag
		{
			get
			{
				return this._iniFlag;
			}
			set
			{
				if ((this._iniFlag != value))
				{
					this._iniFlag = value;
				}
			}
		}
		
		/// <summary>
		/// LendState is the last column of this table mapped here. Like the other nullable ints, it
		/// is written as NULL when left unset.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LendState", DbType="Int")]
		public System.Nullable<int> LendState
		{
			get
			{
				return this._LendState;
			}
			set
			{
				if ((this._LendState != value))
				{
					this._LendState = value;
				}
			}
		}
	}

	/// <summary>
	/// The columns and types match gp_FactPtypeSerial one for one. Only the field order and the
	/// casing of IniFlag differ, and field order has no effect on attribute mapping. As above, no
	/// key is declared, so the type serves queries only.
	/// </summary>
	[Table(Name="dbo.gp_iniFactPtypeSerial")]
	public class gp_iniFactPtypeSerial
	{
		private string _Serial;
		private string _KtypeID;
		private string _PtypeID;
		private System.Nullable<System.DateTime> _InKtypeTime;
		private System.Nullable<System.DateTime> _OutKtypeTime;
		private int _State;
		private bool _Flag;
		private string _CommissionState;
		private string _ETypeID;
		/// <summary>
		/// This field sits after _ETypeID, where the sister class puts _iniFlag near the end.
		/// Mapping goes by Storage name, not position, so the order is harmless.
		/// </summary>
		private System.Nullable<int> _IniFlag;
		private System.Nullable<int> _GoodsOrder;
		private string _GoodsNumber;
		private string _STypeId;
		private string _Comment1;
		private System.Nullable<int> _ItemID;
		private System.Nullable<bool> _IsCombined;
		private System.Nullable<int> _CargoID;
		private string _ProduceDate;
		private string _ValidDate;
		private System.Nullable<int> _LendState;
		
		/// <summary>
		/// Materialization calls this parameterless constructor for each row, then writes the
		/// fields named in the Storage settings.
		/// </summary>
		public gp_iniFactPtypeSerial()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(50)")]
		public string Serial
		{
			get
			{
				return this._Serial;
			}
			set
			{
				if ((this._Serial != value))
				{
					this._Serial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KtypeID", DbType="VarChar(50)")]
		public string KtypeID
		{
			get
			{
				return this._KtypeID;
			}
			set
			{
				if ((this._KtypeID != value))
				{
					this._KtypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeID", DbType="VarChar(50)")]
		public string PtypeID
		{
			get
			{
				return this._PtypeID;
			}
			set
			{
				if ((this._PtypeID != value))
				{
					this._PtypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InKtypeTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> InKtypeTime
		{
			get
			{
				return this._InKtypeTime;
			}
			set
			{
				if ((this._InKtypeTime != value))
				{
					this._InKtypeTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutKtypeTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> OutKtypeTime
		{
			get
			{
				return this._OutKtypeTime;
			}
			set
			{
				if ((this._OutKtypeTime != value))
				{
					this._OutKtypeTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="Int NOT NULL")]
		public int State
		{
			get
			{
				return this._State;
			}
			set
			{
				if ((this._State != value))
				{
					this._State = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Flag", DbType="Bit NOT NULL")]
		public bool Flag
		{
			get
			{
				return this._Flag;
			}
			set
			{
				if ((this._Flag != value))
				{
					this._Flag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommissionState", DbType="VarChar(1)")]
		public string CommissionState
		{
			get
			{
				return this._CommissionState;
			}
			set
			{
				if ((this._CommissionState != value))
				{
					this._CommissionState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(50)")]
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
		
		/// <summary>
		/// The upper-case IniFlag here and the lower-case iniFlag in gp_FactPtypeSerial are
		/// different C# members. Code copying one type to the other must name each explicitly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IniFlag", DbType="Int")]
		public System.Nullable<int> IniFlag
		{
			get
			{
				return this._IniFlag;
			}
			set
			{
				if ((this._IniFlag != value))
				{
					this._IniFlag = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsOrder", DbType="Int")]
		public System.Nullable<int> GoodsOrder
		{
			get
			{
				return this._GoodsOrder;
			}
			set
			{
				if ((this._GoodsOrder != value))
				{
					this._GoodsOrder = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNumber", DbType="VarChar(100)")]
		public string GoodsNumber
		{
			get
			{
				return this._GoodsNumber;
			}
			set
			{
				if ((this._GoodsNumber != value))
				{
					this._GoodsNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeId", DbType="VarChar(50)")]
		public string STypeId
		{
			get
			{
				return this._STypeId;
			}
			set
			{
				if ((this._STypeId != value))
				{
					this._STypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment1", DbType="VarChar(256)")]
		public string Comment1
		{
			get
			{
				return this._Comment1;
			}
			set
			{
				if ((this._Comment1 != value))
				{
					this._Comment1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="Int")]
		public System.Nullable<int> ItemID
		{
			get
			{
				return this._ItemID;
			}
			set
			{
				if ((this._ItemID != value))
				{
					this._ItemID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCombined", DbType="Bit")]
		public System.Nullable<bool> IsCombined
		{
			get
			{
				return this._IsCombined;
			}
			set
			{
				if ((this._IsCombined != value))
				{
					this._IsCombined = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CargoID", DbType="Int")]
		public System.Nullable<int> CargoID
		{
			get
			{
				return this._CargoID;
			}
			set
			{
				if ((this._CargoID != value))
				{
					this._CargoID = value;
				}
			}
		}
		
		/// <summary>
		/// The same text-typed date columns appear here. Any ordering or comparison on them is
		/// string-based unless callers convert the values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDate", DbType="VarChar(50)")]
		public string ProduceDate
		{
			get
			{
				return this._ProduceDate;
			}
			set
			{
				if ((this._ProduceDate != value))
				{
					this._ProduceDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDate", DbType="VarChar(50)")]
		public string ValidDate
		{
			get
			{
				return this._ValidDate;
			}
			set
			{
				if ((this._ValidDate != value))
				{
					this._ValidDate = value;
				}
			}
		}
		
		/// <summary>
		/// This final mapped column closes the set shared with gp_FactPtypeSerial. Adding a column
		/// to one table means adding a matching field, property and ColumnAttribute here by hand.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LendState", DbType="Int")]
		public System.Nullable<int> LendState
		{
			get
			{
				return this._LendState;
			}
			set
			{
				if ((this._LendState != value))
				{
					this._LendState = value;
				}
			}
		}
	}

}
