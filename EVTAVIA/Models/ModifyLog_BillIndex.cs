#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// TableAttribute names the schema-qualified table, so
	/// DataContext.GetTable&lt;ModifyLog_BillIndex&gt;() builds SQL against
	/// dbo.ModifyLog_BillIndex. The class implements neither INotifyPropertyChanging nor
	/// INotifyPropertyChanged. If a key column were ever flagged and the type became writable, LINQ
	/// to SQL would detect edits by keeping a snapshot of each loaded row and comparing field
	/// values at SubmitChanges, not through change events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ModifyLog_BillIndex")]
	public class ModifyLog_BillIndex
	{
		
		/// <summary>
		/// Holds the NOT NULL DateTime column. A new instance keeps DateTime.MinValue here until a
		/// value is assigned or a row is loaded, because the constructor sets nothing.
		/// </summary>
		private System.DateTime _BillDate;
		
		/// <summary>
		/// The BillCode column is NOT NULL, yet an object built with new keeps null here. Only rows
		/// read from the table guarantee a non-null string in this field.
		/// </summary>
		private string _BillCode;
		
		/// <summary>
		/// Decimal(4,0) is a whole number of at most four digits, so values read back lie between
		/// -9999 and 9999 and never carry a fractional part, even though the CLR type is decimal.
		/// </summary>
		private decimal _BillType;
		
		private string _Comment;
		
		/// <summary>
		/// This field and the string id fields after it, through _ktypeid2, each mirror a nullable
		/// VarChar(50) column. Null stands for a database NULL, and the column itself caps stored
		/// values at 50 characters.
		/// </summary>
		private string _atypeid;
		
		private string _ptypeid;
		
		private string _btypeid;
		
		private string _etypeid;
		
		private string _ktypeid;
		
		private string _ktypeid2;
		
		/// <summary>
		/// Char(1) columns are held as Nullable&lt;char&gt;. Null stands for a database NULL;
		/// otherwise the value is exactly one character.
		/// </summary>
		private System.Nullable<char> _ifcheck;
		
		private string _checke;
		
		/// <summary>
		/// The money and quantity columns in this class share Decimal(24,10): up to 14 digits
		/// before the point and 10 after, for example 12345678901234.0123456789. That fits inside
		/// the 28 to 29 significant digits of System.Decimal, so loading never loses precision.
		/// </summary>
		private System.Nullable<decimal> _totalmoney;
		
		private System.Nullable<decimal> _totalinmoney;
		
		private System.Nullable<decimal> _totalqty;
		
		private System.Nullable<decimal> _tax;
		
		/// <summary>
		/// SmallInt maps to short, so a loaded period is null or lies between -32768 and 32767.
		/// </summary>
		private System.Nullable<short> _period;
		
		private string _explain;
		
		/// <summary>
		/// Int NOT NULL columns such as this one use plain int. Materialization never leaves them
		/// null, and a new instance holds 0 until assigned.
		/// </summary>
		private int _RedWord;
		
		private bool _draft;
		
		/// <summary>
		/// Decimal(10,0) allows whole numbers up to 9,999,999,999, which is larger than
		/// int.MaxValue of 2,147,483,647. Values of this column therefore need decimal, not int, to
		/// arrive intact.
		/// </summary>
		private System.Nullable<decimal> _OrderId;
		
		private string _waybillcode;
		
		private string _goodsnumber;
		
		private string _packway;
		
		private string _TEL;
		
		private bool _Uploaded;
		
		/// <summary>
		/// A nullable UniqueIdentifier column. Null stands for a database NULL; otherwise the field
		/// holds a full Guid.
		/// </summary>
		private System.Nullable<System.Guid> _OFF_ID;
		
		private System.Nullable<int> _TeamNo;
		
		private System.Nullable<int> _AlertDay;
		
		private System.Nullable<decimal> _CompleteTotal;
		
		/// <summary>
		/// Stores the NOT NULL Decimal(10,0) ID column. Its property carries no IsPrimaryKey flag,
		/// so LINQ to SQL does not use it as the row's identity.
		/// </summary>
		private decimal _ID;
		
		private string _Assessor;
		
		private System.Nullable<char> _IfAudit;
		
		private string _Audit_explain;
		
		private System.Nullable<char> _IfStopMoney;
		
		private System.Nullable<decimal> _preferencemoney;
		
		private string _DTypeId;
		
		private System.Nullable<int> _JF;
		
		private System.Nullable<int> _VipCardID;
		
		private System.Nullable<decimal> _vipCZMoney;
		
		private System.Nullable<char> _jsStyle;
		
		private System.Nullable<char> _jsState;
		
		private string _KTypeID3;
		
		private string _LinkMan;
		
		private string _LinkTel;
		
		private string _LinkAddr;
		
		private string _wxManID;
		
		private System.Nullable<int> _JieJianBillNumberID;
		
		private System.Nullable<int> _JieJianID;
		
		private System.Nullable<int> _JieJianState;
		
		private System.Nullable<int> _BaoXiuBillNumberID;
		
		private System.Nullable<int> _BaoXiuID;
		
		/// <summary>
		/// BuyDate is kept as VarChar(50) text, not as a DateTime. No parsing or validation happens
		/// in this class; whatever text the column holds comes back unchanged.
		/// </summary>
		private string _BuyDate;
		
		private string _Serial;
		
		private System.Nullable<decimal> _wxTotal;
		
		private string _ErrDes;
		
		private System.Nullable<int> _ifHideJieJian;
		
		private System.Nullable<int> _ifWX;
		
		private System.Nullable<int> _ifYearBill;
		
		private string _Poster;
		
		private System.Nullable<System.DateTime> _LastUpdateTime;
		
		private string _Stypeid;
		
		private System.Nullable<decimal> _FromBillNumberID;
		
		private System.Nullable<bool> _CostSale;
		
		private System.Nullable<int> _OtherInOutType;
		
		private System.Nullable<int> _PosBillType;
		
		private System.Nullable<System.DateTime> _checkTime;
		
		private System.Nullable<System.DateTime> _posttime;
		
		private string _updateE;
		
		/// <summary>
		/// TinyInt maps to byte, so a loaded value is null or lies between 0 and 255.
		/// </summary>
		private System.Nullable<byte> _ShareMode;
		
		private string _TransportId;
		
		private System.Nullable<bool> _IsIni;
		
		private string _ATypeID1;
		
		private System.Nullable<decimal> _NCompleteTotal;
		
		private System.Nullable<int> _ATID;
		
		private System.Nullable<bool> _IfCargo;
		
		private System.Nullable<decimal> _InvoiceMoney;
		
		private System.Nullable<decimal> _NInvoiceMoney;
		
		private System.Nullable<decimal> _NARTotal;
		
		private System.Nullable<decimal> _NAPTotal;
		
		private System.Nullable<decimal> _NYSTotal;
		
		private System.Nullable<decimal> _NYFTotal;
		
		private string _RedReason;
		
		/// <summary>
		/// Stores an Int NOT NULL column as a plain int. An object built with new keeps 0 here.
		/// </summary>
		private int _PrePriceNum;
		
		private System.Nullable<int> _AssetBusinessTypeId;
		
		private int _PromoRuleId;
		
		private int _BeforePromoBillNumberId;
		
		/// <summary>
		/// TinyInt NOT NULL maps to a non-nullable byte, limited to 0 through 255 and defaulting to
		/// 0 on a new instance.
		/// </summary>
		private byte _ImportType;
		
		private System.Nullable<byte> _NewPosBill;
		
		/// <summary>
		/// Holds the table's NVarChar column. Its property marks it CanBeNull=false.
		/// </summary>
		private string _PromotionMsg;
		
		private System.Nullable<char> _Reconciliation;
		
		private System.Nullable<decimal> _ARTOTAL;
		
		private System.Nullable<decimal> _APTOTAL;
		
		private System.Nullable<decimal> _YSTOTAL;
		
		private System.Nullable<decimal> _YFTOTAL;
		
		private System.Nullable<int> _IsAuto;
		
		private System.Nullable<bool> _IsYapi;
		
		private System.Nullable<decimal> _YapiOrderID;
		
		private string _DeliveryAddress;
		
		private int _AddDTypeETypeType;
		
		private string _BillTime;
		
		private int _CWCheck;
		
		private System.Nullable<int> _IfBargainOn;
		
		private System.Nullable<int> _IfMulAccount;
		
		private System.Nullable<int> _IsFreightMoney;
		
		private string _FreightAddr;
		
		private string _FreightPerson;
		
		private string _FreightTel;
		
		private System.Nullable<int> _IfInvoice;
		
		private string _UF1;
		
		private string _UF2;
		
		private string _UF3;
		
		private string _UF4;
		
		private string _UF5;
		
		private string _DealBTypeID;
		
		private System.Nullable<int> _CID;
		
		private System.Nullable<decimal> _Rate;
		
		private System.Nullable<decimal> _NTotalMoney;
		
		private System.Nullable<decimal> _NTotalInMoney;
		
		private System.Nullable<decimal> _NPreferenceMoney;
		
		private System.Nullable<decimal> _NVIPCZMoney;
		
		private System.Nullable<int> _billproperty;
		
		private string _TallyId;
		
		private string _StypeID2;
		
		private int _IfConfirm;
		
		private int _TransferType;
		
		private int _FeeDeductType;
		
		private System.Nullable<decimal> _Discount;
		
		private byte _AdPriceType;
		
		private System.Nullable<bool> _IsLend;
		
		private string _ChargeOffBtypeid;
		
		private int _ChargeOffType;
		
		private System.Nullable<decimal> _ChargeOffTotal;
		
		private System.Nullable<decimal> _NChargeOffTotal;
		
		private System.Nullable<int> _BillNumberID;
		
		/// <summary>
		/// Nullable DateTime backing field. Null on a new instance and for rows where the column is
		/// NULL.
		/// </summary>
		private System.Nullable<System.DateTime> _ModifyTime;
		
		private System.Nullable<int> _ModifyCount;
		
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to create each instance before it
		/// writes column values into the fields. This one sets nothing, so every column not loaded
		/// or assigned keeps its CLR default: null, 0, false or DateTime.MinValue.
		/// </summary>
		public ModifyLog_BillIndex()
		{
		}
		
		/// <summary>
		/// Storage="_BillDate" makes LINQ to SQL read and write the field directly, bypassing this
		/// property. Logic added to the setter would therefore not run while query results are
		/// materialized.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="DateTime NOT NULL")]
		public System.DateTime BillDate
		{
			get
			{
				return this._BillDate;
			}
			set
			{
				// The inequality test only skips storing an equal value. No event, flag or side
				// effect follows in either branch, so the setter has the same result as a plain
				// assignment.
				if ((this._BillDate != value))
				{
					this._BillDate = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that the column never holds NULL, matching its NOT
		/// NULL DbType. The flag describes the column only; it does not stop the C# field from
		/// being null on an object created with new.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillCode", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string BillCode
		{
			get
			{
				return this._BillCode;
			}
			set
			{
				// String != compares contents, not references. Assigning an equal string built
				// elsewhere leaves the existing instance in the field and changes nothing
				// observable.
				if ((this._BillCode != value))
				{
					this._BillCode = value;
				}
			}
		}
		
		/// <summary>
		/// BillType uses decimal for a four-digit whole number, so code comparing it with int
		/// literals relies on the implicit int-to-decimal conversion, for example BillType == 11
		/// compiling as a decimal comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Decimal(4,0) NOT NULL")]
		public decimal BillType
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(256)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_atypeid", DbType="VarChar(50)")]
		public string atypeid
		{
			get
			{
				return this._atypeid;
			}
			set
			{
				if ((this._atypeid != value))
				{
					this._atypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ptypeid", DbType="VarChar(50)")]
		public string ptypeid
		{
			get
			{
				return this._ptypeid;
			}
			set
			{
				if ((this._ptypeid != value))
				{
					this._ptypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_btypeid", DbType="VarChar(50)")]
		public string btypeid
		{
			get
			{
				return this._btypeid;
			}
			set
			{
				if ((this._btypeid != value))
				{
					this._btypeid = value;
				}
			}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ktypeid", DbType="VarChar(50)")]
		public string ktypeid
		{
			get
			{
				return this._ktypeid;
			}
			set
			{
				if ((this._ktypeid != value))
				{
					this._ktypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ktypeid2", DbType="VarChar(50)")]
		public string ktypeid2
		{
			get
			{
				return this._ktypeid2;
			}
			set
			{
				if ((this._ktypeid2 != value))
				{
					this._ktypeid2 = value;
				}
			}
		}
		
		/// <summary>
		/// Char(1) maps to a nullable char. SQL NULL loads as null, not as a space or '\0'.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifcheck", DbType="Char(1)")]
		public System.Nullable<char> ifcheck
		{
			get
			{
				return this._ifcheck;
			}
			set
			{
				// This is the lifted nullable comparison. null != null is false, so clearing an
				// already-null value does nothing. null != 'A' is true, so the first real value is
				// stored.
				if ((this._ifcheck != value))
				{
					this._ifcheck = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checke", DbType="VarChar(50)")]
		public string checke
		{
			get
			{
				return this._checke;
			}
			set
			{
				if ((this._checke != value))
				{
					this._checke = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(24,10) keeps ten decimal places. For example, 1.5 loaded from the column can
		/// surface with trailing zeros, such as 1.5000000000, since System.Decimal preserves scale,
		/// while equality still treats it as 1.5.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalmoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> totalmoney
		{
			get
			{
				return this._totalmoney;
			}
			set
			{
				if ((this._totalmoney != value))
				{
					this._totalmoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalinmoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> totalinmoney
		{
			get
			{
				return this._totalinmoney;
			}
			set
			{
				if ((this._totalinmoney != value))
				{
					this._totalinmoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalqty", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> totalqty
		{
			get
			{
				return this._totalqty;
			}
			set
			{
				if ((this._totalqty != value))
				{
					this._totalqty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tax", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> tax
		{
			get
			{
				return this._tax;
			}
			set
			{
				if ((this._tax != value))
				{
					this._tax = value;
				}
			}
		}
		
		/// <summary>
		/// Reads of period yield short?, so arithmetic on it yields int? in C#. Assigning a result
		/// back requires an explicit cast, and that cast wraps silently outside -32768 to 32767
		/// unless a checked context is used.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_period", DbType="SmallInt")]
		public System.Nullable<short> period
		{
			get
			{
				return this._period;
			}
			set
			{
				if ((this._period != value))
				{
					this._period = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_explain", DbType="VarChar(256)")]
		public string explain
		{
			get
			{
				return this._explain;
			}
			set
			{
				if ((this._explain != value))
				{
					this._explain = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RedWord", DbType="Int NOT NULL")]
		public int RedWord
		{
			get
			{
				return this._RedWord;
			}
			set
			{
				if ((this._RedWord != value))
				{
					this._RedWord = value;
				}
			}
		}
		
		/// <summary>
		/// A Bit NOT NULL column maps to a plain bool, which is false on a new instance. Loaded
		/// rows always supply true or false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_draft", DbType="Bit NOT NULL")]
		public bool draft
		{
			get
			{
				return this._draft;
			}
			set
			{
				if ((this._draft != value))
				{
					this._draft = value;
				}
			}
		}
		
		/// <summary>
		/// OrderId, FromBillNumberID and ID all use Decimal(10,0) as whole-number decimals.
		/// Converting one to int with an explicit cast throws OverflowException for values above
		/// 2,147,483,647, because decimal-to-int conversion is always checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderId", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> OrderId
		{
			get
			{
				return this._OrderId;
			}
			set
			{
				if ((this._OrderId != value))
				{
					this._OrderId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_waybillcode", DbType="VarChar(50)")]
		public string waybillcode
		{
			get
			{
				return this._waybillcode;
			}
			set
			{
				if ((this._waybillcode != value))
				{
					this._waybillcode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_goodsnumber", DbType="VarChar(20)")]
		public string goodsnumber
		{
			get
			{
				return this._goodsnumber;
			}
			set
			{
				if ((this._goodsnumber != value))
				{
					this._goodsnumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packway", DbType="VarChar(20)")]
		public string packway
		{
			get
			{
				return this._packway;
			}
			set
			{
				if ((this._packway != value))
				{
					this._packway = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TEL", DbType="VarChar(100)")]
		public string TEL
		{
			get
			{
				return this._TEL;
			}
			set
			{
				if ((this._TEL != value))
				{
					this._TEL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Uploaded", DbType="Bit NOT NULL")]
		public bool Uploaded
		{
			get
			{
				return this._Uploaded;
			}
			set
			{
				if ((this._Uploaded != value))
				{
					this._Uploaded = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OFF_ID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> OFF_ID
		{
			get
			{
				return this._OFF_ID;
			}
			set
			{
				if ((this._OFF_ID != value))
				{
					this._OFF_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TeamNo", DbType="Int")]
		public System.Nullable<int> TeamNo
		{
			get
			{
				return this._TeamNo;
			}
			set
			{
				if ((this._TeamNo != value))
				{
					this._TeamNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AlertDay", DbType="Int")]
		public System.Nullable<int> AlertDay
		{
			get
			{
				return this._AlertDay;
			}
			set
			{
				if ((this._AlertDay != value))
				{
					this._AlertDay = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> CompleteTotal
		{
			get
			{
				return this._CompleteTotal;
			}
			set
			{
				if ((this._CompleteTotal != value))
				{
					this._CompleteTotal = value;
				}
			}
		}
		
		/// <summary>
		/// ID is mapped as NOT NULL but not as IsPrimaryKey. This is why the DataContext will not
		/// insert, update or delete through this class, and why marking the column as a key would
		/// change that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Decimal(10,0) NOT NULL")]
		public decimal ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Assessor", DbType="VarChar(50)")]
		public string Assessor
		{
			get
			{
				return this._Assessor;
			}
			set
			{
				if ((this._Assessor != value))
				{
					this._Assessor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfAudit", DbType="Char(1)")]
		public System.Nullable<char> IfAudit
		{
			get
			{
				return this._IfAudit;
			}
			set
			{
				if ((this._IfAudit != value))
				{
					this._IfAudit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Audit_explain", DbType="VarChar(256)")]
		public string Audit_explain
		{
			get
			{
				return this._Audit_explain;
			}
			set
			{
				if ((this._Audit_explain != value))
				{
					this._Audit_explain = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfStopMoney", DbType="Char(1)")]
		public System.Nullable<char> IfStopMoney
		{
			get
			{
				return this._IfStopMoney;
			}
			set
			{
				if ((this._IfStopMoney != value))
				{
					this._IfStopMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preferencemoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> preferencemoney
		{
			get
			{
				return this._preferencemoney;
			}
			set
			{
				if ((this._preferencemoney != value))
				{
					this._preferencemoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DTypeId", DbType="VarChar(50)")]
		public string DTypeId
		{
			get
			{
				return this._DTypeId;
			}
			set
			{
				if ((this._DTypeId != value))
				{
					this._DTypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JF", DbType="Int")]
		public System.Nullable<int> JF
		{
			get
			{
				return this._JF;
			}
			set
			{
				if ((this._JF != value))
				{
					this._JF = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipCardID", DbType="Int")]
		public System.Nullable<int> VipCardID
		{
			get
			{
				return this._VipCardID;
			}
			set
			{
				if ((this._VipCardID != value))
				{
					this._VipCardID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vipCZMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> vipCZMoney
		{
			get
			{
				return this._vipCZMoney;
			}
			set
			{
				if ((this._vipCZMoney != value))
				{
					this._vipCZMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jsStyle", DbType="Char(1)")]
		public System.Nullable<char> jsStyle
		{
			get
			{
				return this._jsStyle;
			}
			set
			{
				if ((this._jsStyle != value))
				{
					this._jsStyle = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jsState", DbType="Char(1)")]
		public System.Nullable<char> jsState
		{
			get
			{
				return this._jsState;
			}
			set
			{
				if ((this._jsState != value))
				{
					this._jsState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID3", DbType="VarChar(50)")]
		public string KTypeID3
		{
			get
			{
				return this._KTypeID3;
			}
			set
			{
				if ((this._KTypeID3 != value))
				{
					this._KTypeID3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkMan", DbType="VarChar(256)")]
		public string LinkMan
		{
			get
			{
				return this._LinkMan;
			}
			set
			{
				if ((this._LinkMan != value))
				{
					this._LinkMan = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkTel", DbType="VarChar(256)")]
		public string LinkTel
		{
			get
			{
				return this._LinkTel;
			}
			set
			{
				if ((this._LinkTel != value))
				{
					this._LinkTel = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkAddr", DbType="VarChar(256)")]
		public string LinkAddr
		{
			get
			{
				return this._LinkAddr;
			}
			set
			{
				if ((this._LinkAddr != value))
				{
					this._LinkAddr = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_wxManID", DbType="VarChar(50)")]
		public string wxManID
		{
			get
			{
				return this._wxManID;
			}
			set
			{
				if ((this._wxManID != value))
				{
					this._wxManID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JieJianBillNumberID", DbType="Int")]
		public System.Nullable<int> JieJianBillNumberID
		{
			get
			{
				return this._JieJianBillNumberID;
			}
			set
			{
				if ((this._JieJianBillNumberID != value))
				{
					this._JieJianBillNumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JieJianID", DbType="Int")]
		public System.Nullable<int> JieJianID
		{
			get
			{
				return this._JieJianID;
			}
			set
			{
				if ((this._JieJianID != value))
				{
					this._JieJianID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JieJianState", DbType="Int")]
		public System.Nullable<int> JieJianState
		{
			get
			{
				return this._JieJianState;
			}
			set
			{
				if ((this._JieJianState != value))
				{
					this._JieJianState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BaoXiuBillNumberID", DbType="Int")]
		public System.Nullable<int> BaoXiuBillNumberID
		{
			get
			{
				return this._BaoXiuBillNumberID;
			}
			set
			{
				if ((this._BaoXiuBillNumberID != value))
				{
					this._BaoXiuBillNumberID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BaoXiuID", DbType="Int")]
		public System.Nullable<int> BaoXiuID
		{
			get
			{
				return this._BaoXiuID;
			}
			set
			{
				if ((this._BaoXiuID != value))
				{
					this._BaoXiuID = value;
				}
			}
		}
		
		/// <summary>
		/// BuyDate is plain text. Ordering or comparing it in a query works character by character
		/// on the stored string, not by calendar value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyDate", DbType="VarChar(50)")]
		public string BuyDate
		{
			get
			{
				return this._BuyDate;
			}
			set
			{
				if ((this._BuyDate != value))
				{
					this._BuyDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(200)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_wxTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> wxTotal
		{
			get
			{
				return this._wxTotal;
			}
			set
			{
				if ((this._wxTotal != value))
				{
					this._wxTotal = value;
				}
			}
		}
		
		/// <summary>
		/// ErrDes is the widest column in the class at VarChar(3000). Nothing in the setter checks
		/// its length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrDes", DbType="VarChar(3000)")]
		public string ErrDes
		{
			get
			{
				return this._ErrDes;
			}
			set
			{
				if ((this._ErrDes != value))
				{
					this._ErrDes = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifHideJieJian", DbType="Int")]
		public System.Nullable<int> ifHideJieJian
		{
			get
			{
				return this._ifHideJieJian;
			}
			set
			{
				if ((this._ifHideJieJian != value))
				{
					this._ifHideJieJian = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifWX", DbType="Int")]
		public System.Nullable<int> ifWX
		{
			get
			{
				return this._ifWX;
			}
			set
			{
				if ((this._ifWX != value))
				{
					this._ifWX = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ifYearBill", DbType="Int")]
		public System.Nullable<int> ifYearBill
		{
			get
			{
				return this._ifYearBill;
			}
			set
			{
				if ((this._ifYearBill != value))
				{
					this._ifYearBill = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Poster", DbType="VarChar(50)")]
		public string Poster
		{
			get
			{
				return this._Poster;
			}
			set
			{
				if ((this._Poster != value))
				{
					this._Poster = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastUpdateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> LastUpdateTime
		{
			get
			{
				return this._LastUpdateTime;
			}
			set
			{
				if ((this._LastUpdateTime != value))
				{
					this._LastUpdateTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stypeid", DbType="VarChar(50)")]
		public string Stypeid
		{
			get
			{
				return this._Stypeid;
			}
			set
			{
				if ((this._Stypeid != value))
				{
					this._Stypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromBillNumberID", DbType="Decimal(10,0)")]
		public System.Nullable<decimal> FromBillNumberID
		{
			get
			{
				return this._FromBillNumberID;
			}
			set
			{
				if ((this._FromBillNumberID != value))
				{
					this._FromBillNumberID = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable Bit maps to bool? with three states. A test like CostSale == true is false
		/// for both false and null, while !CostSale.Value throws when the value is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostSale", DbType="Bit")]
		public System.Nullable<bool> CostSale
		{
			get
			{
				return this._CostSale;
			}
			set
			{
				if ((this._CostSale != value))
				{
					this._CostSale = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OtherInOutType", DbType="Int")]
		public System.Nullable<int> OtherInOutType
		{
			get
			{
				return this._OtherInOutType;
			}
			set
			{
				if ((this._OtherInOutType != value))
				{
					this._OtherInOutType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosBillType", DbType="Int")]
		public System.Nullable<int> PosBillType
		{
			get
			{
				return this._PosBillType;
			}
			set
			{
				if ((this._PosBillType != value))
				{
					this._PosBillType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checkTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> checkTime
		{
			get
			{
				return this._checkTime;
			}
			set
			{
				if ((this._checkTime != value))
				{
					this._checkTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_posttime", DbType="DateTime")]
		public System.Nullable<System.DateTime> posttime
		{
			get
			{
				return this._posttime;
			}
			set
			{
				if ((this._posttime != value))
				{
					this._posttime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateE", DbType="VarChar(50)")]
		public string updateE
		{
			get
			{
				return this._updateE;
			}
			set
			{
				if ((this._updateE != value))
				{
					this._updateE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShareMode", DbType="TinyInt")]
		public System.Nullable<byte> ShareMode
		{
			get
			{
				return this._ShareMode;
			}
			set
			{
				if ((this._ShareMode != value))
				{
					this._ShareMode = value;
				}
			}
		}
		
		/// <summary>
		/// TransportId is the narrowest string column, VarChar(10). Longer strings are not trimmed
		/// or rejected here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransportId", DbType="VarChar(10)")]
		public string TransportId
		{
			get
			{
				return this._TransportId;
			}
			set
			{
				if ((this._TransportId != value))
				{
					this._TransportId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsIni", DbType="Bit")]
		public System.Nullable<bool> IsIni
		{
			get
			{
				return this._IsIni;
			}
			set
			{
				if ((this._IsIni != value))
				{
					this._IsIni = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATypeID1", DbType="VarChar(50)")]
		public string ATypeID1
		{
			get
			{
				return this._ATypeID1;
			}
			set
			{
				if ((this._ATypeID1 != value))
				{
					this._ATypeID1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NCompleteTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NCompleteTotal
		{
			get
			{
				return this._NCompleteTotal;
			}
			set
			{
				if ((this._NCompleteTotal != value))
				{
					this._NCompleteTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATID", DbType="Int")]
		public System.Nullable<int> ATID
		{
			get
			{
				return this._ATID;
			}
			set
			{
				if ((this._ATID != value))
				{
					this._ATID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfCargo", DbType="Bit")]
		public System.Nullable<bool> IfCargo
		{
			get
			{
				return this._IfCargo;
			}
			set
			{
				if ((this._IfCargo != value))
				{
					this._IfCargo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> InvoiceMoney
		{
			get
			{
				return this._InvoiceMoney;
			}
			set
			{
				if ((this._InvoiceMoney != value))
				{
					this._InvoiceMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NInvoiceMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NInvoiceMoney
		{
			get
			{
				return this._NInvoiceMoney;
			}
			set
			{
				if ((this._NInvoiceMoney != value))
				{
					this._NInvoiceMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NARTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NARTotal
		{
			get
			{
				return this._NARTotal;
			}
			set
			{
				if ((this._NARTotal != value))
				{
					this._NARTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAPTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NAPTotal
		{
			get
			{
				return this._NAPTotal;
			}
			set
			{
				if ((this._NAPTotal != value))
				{
					this._NAPTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NYSTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NYSTotal
		{
			get
			{
				return this._NYSTotal;
			}
			set
			{
				if ((this._NYSTotal != value))
				{
					this._NYSTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NYFTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NYFTotal
		{
			get
			{
				return this._NYFTotal;
			}
			set
			{
				if ((this._NYFTotal != value))
				{
					this._NYFTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RedReason", DbType="VarChar(500)")]
		public string RedReason
		{
			get
			{
				return this._RedReason;
			}
			set
			{
				if ((this._RedReason != value))
				{
					this._RedReason = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrePriceNum", DbType="Int NOT NULL")]
		public int PrePriceNum
		{
			get
			{
				return this._PrePriceNum;
			}
			set
			{
				if ((this._PrePriceNum != value))
				{
					this._PrePriceNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AssetBusinessTypeId", DbType="Int")]
		public System.Nullable<int> AssetBusinessTypeId
		{
			get
			{
				return this._AssetBusinessTypeId;
			}
			set
			{
				if ((this._AssetBusinessTypeId != value))
				{
					this._AssetBusinessTypeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromoRuleId", DbType="Int NOT NULL")]
		public int PromoRuleId
		{
			get
			{
				return this._PromoRuleId;
			}
			set
			{
				if ((this._PromoRuleId != value))
				{
					this._PromoRuleId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BeforePromoBillNumberId", DbType="Int NOT NULL")]
		public int BeforePromoBillNumberId
		{
			get
			{
				return this._BeforePromoBillNumberId;
			}
			set
			{
				if ((this._BeforePromoBillNumberId != value))
				{
					this._BeforePromoBillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ImportType", DbType="TinyInt NOT NULL")]
		public byte ImportType
		{
			get
			{
				return this._ImportType;
			}
			set
			{
				if ((this._ImportType != value))
				{
					this._ImportType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NewPosBill", DbType="TinyInt")]
		public System.Nullable<byte> NewPosBill
		{
			get
			{
				return this._NewPosBill;
			}
			set
			{
				if ((this._NewPosBill != value))
				{
					this._NewPosBill = value;
				}
			}
		}
		
		
		/// <summary>
		/// PromotionMsg is the only NVarChar column in the class, so it stores Unicode text while
		/// the other string columns are VarChar. CanBeNull=false matches its NOT NULL definition.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PromotionMsg", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
		public string PromotionMsg
		{
			get
			{
				return this._PromotionMsg;
			}
			set
			{
				if ((this._PromotionMsg != value))
				{
					this._PromotionMsg = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reconciliation", DbType="Char(1)")]
		public System.Nullable<char> Reconciliation
		{
			get
			{
				return this._Reconciliation;
			}
			set
			{
				if ((this._Reconciliation != value))
				{
					this._Reconciliation = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ARTOTAL", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ARTOTAL
		{
			get
			{
				return this._ARTOTAL;
			}
			set
			{
				if ((this._ARTOTAL != value))
				{
					this._ARTOTAL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APTOTAL", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> APTOTAL
		{
			get
			{
				return this._APTOTAL;
			}
			set
			{
				if ((this._APTOTAL != value))
				{
					this._APTOTAL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_YSTOTAL", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> YSTOTAL
		{
			get
			{
				return this._YSTOTAL;
			}
			set
			{
				if ((this._YSTOTAL != value))
				{
					this._YSTOTAL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_YFTOTAL", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> YFTOTAL
		{
			get
			{
				return this._YFTOTAL;
			}
			set
			{
				if ((this._YFTOTAL != value))
				{
					this._YFTOTAL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAuto", DbType="Int")]
		public System.Nullable<int> IsAuto
		{
			get
			{
				return this._IsAuto;
			}
			set
			{
				if ((this._IsAuto != value))
				{
					this._IsAuto = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsYapi", DbType="Bit")]
		public System.Nullable<bool> IsYapi
		{
			get
			{
				return this._IsYapi;
			}
			set
			{
				if ((this._IsYapi != value))
				{
					this._IsYapi = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(20,0) holds up to 20 digits, which is more than long.MaxValue of
		/// 9,223,372,036,854,775,807 (19 digits). Decimal is the CLR type here that can hold every
		/// value of the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_YapiOrderID", DbType="Decimal(20,0)")]
		public System.Nullable<decimal> YapiOrderID
		{
			get
			{
				return this._YapiOrderID;
			}
			set
			{
				if ((this._YapiOrderID != value))
				{
					this._YapiOrderID = value;
				}
			}
		}
		
		/// <summary>
		/// DeliveryAddress is one of three string columns mapped CanBeNull=false, along with
		/// BillCode and PromotionMsg. All other string columns accept NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryAddress", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
		public string DeliveryAddress
		{
			get
			{
				return this._DeliveryAddress;
			}
			set
			{
				if ((this._DeliveryAddress != value))
				{
					this._DeliveryAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddDTypeETypeType", DbType="Int NOT NULL")]
		public int AddDTypeETypeType
		{
			get
			{
				return this._AddDTypeETypeType;
			}
			set
			{
				if ((this._AddDTypeETypeType != value))
				{
					this._AddDTypeETypeType = value;
				}
			}
		}
		
		/// <summary>
		/// BillTime is VarChar(20) text, so comparisons in queries are lexical. For example, "9"
		/// sorts after "10" because '9' is greater than '1'.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillTime", DbType="VarChar(20)")]
		public string BillTime
		{
			get
			{
				return this._BillTime;
			}
			set
			{
				if ((this._BillTime != value))
				{
					this._BillTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CWCheck", DbType="Int NOT NULL")]
		public int CWCheck
		{
			get
			{
				return this._CWCheck;
			}
			set
			{
				if ((this._CWCheck != value))
				{
					this._CWCheck = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfBargainOn", DbType="Int")]
		public System.Nullable<int> IfBargainOn
		{
			get
			{
				return this._IfBargainOn;
			}
			set
			{
				if ((this._IfBargainOn != value))
				{
					this._IfBargainOn = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfMulAccount", DbType="Int")]
		public System.Nullable<int> IfMulAccount
		{
			get
			{
				return this._IfMulAccount;
			}
			set
			{
				if ((this._IfMulAccount != value))
				{
					this._IfMulAccount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsFreightMoney", DbType="Int")]
		public System.Nullable<int> IsFreightMoney
		{
			get
			{
				return this._IsFreightMoney;
			}
			set
			{
				if ((this._IsFreightMoney != value))
				{
					this._IsFreightMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FreightAddr", DbType="VarChar(300)")]
		public string FreightAddr
		{
			get
			{
				return this._FreightAddr;
			}
			set
			{
				if ((this._FreightAddr != value))
				{
					this._FreightAddr = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FreightPerson", DbType="VarChar(100)")]
		public string FreightPerson
		{
			get
			{
				return this._FreightPerson;
			}
			set
			{
				if ((this._FreightPerson != value))
				{
					this._FreightPerson = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FreightTel", DbType="VarChar(100)")]
		public string FreightTel
		{
			get
			{
				return this._FreightTel;
			}
			set
			{
				if ((this._FreightTel != value))
				{
					this._FreightTel = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfInvoice", DbType="Int")]
		public System.Nullable<int> IfInvoice
		{
			get
			{
				return this._IfInvoice;
			}
			set
			{
				if ((this._IfInvoice != value))
				{
					this._IfInvoice = value;
				}
			}
		}
		
		/// <summary>
		/// UF1 through UF5 share the same VarChar(200) nullable mapping. Nothing in these
		/// properties enforces the 200-character limit; it applies only in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UF1", DbType="VarChar(200)")]
		public string UF1
		{
			get
			{
				return this._UF1;
			}
			set
			{
				if ((this._UF1 != value))
				{
					this._UF1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UF2", DbType="VarChar(200)")]
		public string UF2
		{
			get
			{
				return this._UF2;
			}
			set
			{
				if ((this._UF2 != value))
				{
					this._UF2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UF3", DbType="VarChar(200)")]
		public string UF3
		{
			get
			{
				return this._UF3;
			}
			set
			{
				if ((this._UF3 != value))
				{
					this._UF3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UF4", DbType="VarChar(200)")]
		public string UF4
		{
			get
			{
				return this._UF4;
			}
			set
			{
				if ((this._UF4 != value))
				{
					this._UF4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UF5", DbType="VarChar(200)")]
		public string UF5
		{
			get
			{
				return this._UF5;
			}
			set
			{
				if ((this._UF5 != value))
				{
					this._UF5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealBTypeID", DbType="VarChar(50)")]
		public string DealBTypeID
		{
			get
			{
				return this._DealBTypeID;
			}
			set
			{
				if ((this._DealBTypeID != value))
				{
					this._DealBTypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int")]
		public System.Nullable<int> CID
		{
			get
			{
				return this._CID;
			}
			set
			{
				if ((this._CID != value))
				{
					this._CID = value;
				}
			}
		}
		
		/// <summary>
		/// Rate uses the same Decimal(24,10) mapping as the money columns, so values carry up to
		/// ten decimal places when loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rate", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Rate
		{
			get
			{
				return this._Rate;
			}
			set
			{
				if ((this._Rate != value))
				{
					this._Rate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTotalMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NTotalMoney
		{
			get
			{
				return this._NTotalMoney;
			}
			set
			{
				if ((this._NTotalMoney != value))
				{
					this._NTotalMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTotalInMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NTotalInMoney
		{
			get
			{
				return this._NTotalInMoney;
			}
			set
			{
				if ((this._NTotalInMoney != value))
				{
					this._NTotalInMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NPreferenceMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NPreferenceMoney
		{
			get
			{
				return this._NPreferenceMoney;
			}
			set
			{
				if ((this._NPreferenceMoney != value))
				{
					this._NPreferenceMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NVIPCZMoney", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NVIPCZMoney
		{
			get
			{
				return this._NVIPCZMoney;
			}
			set
			{
				if ((this._NVIPCZMoney != value))
				{
					this._NVIPCZMoney = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_billproperty", DbType="Int")]
		public System.Nullable<int> billproperty
		{
			get
			{
				return this._billproperty;
			}
			set
			{
				if ((this._billproperty != value))
				{
					this._billproperty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TallyId", DbType="VarChar(50)")]
		public string TallyId
		{
			get
			{
				return this._TallyId;
			}
			set
			{
				if ((this._TallyId != value))
				{
					this._TallyId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StypeID2", DbType="VarChar(50)")]
		public string StypeID2
		{
			get
			{
				return this._StypeID2;
			}
			set
			{
				if ((this._StypeID2 != value))
				{
					this._StypeID2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfConfirm", DbType="Int NOT NULL")]
		public int IfConfirm
		{
			get
			{
				return this._IfConfirm;
			}
			set
			{
				if ((this._IfConfirm != value))
				{
					this._IfConfirm = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransferType", DbType="Int NOT NULL")]
		public int TransferType
		{
			get
			{
				return this._TransferType;
			}
			set
			{
				if ((this._TransferType != value))
				{
					this._TransferType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FeeDeductType", DbType="Int NOT NULL")]
		public int FeeDeductType
		{
			get
			{
				return this._FeeDeductType;
			}
			set
			{
				if ((this._FeeDeductType != value))
				{
					this._FeeDeductType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Discount
		{
			get
			{
				return this._Discount;
			}
			set
			{
				if ((this._Discount != value))
				{
					this._Discount = value;
				}
			}
		}
		
		/// <summary>
		/// AdPriceType is a non-nullable byte from a TinyInt NOT NULL column. A new instance starts
		/// at 0, and loaded values lie between 0 and 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AdPriceType", DbType="TinyInt NOT NULL")]
		public byte AdPriceType
		{
			get
			{
				return this._AdPriceType;
			}
			set
			{
				if ((this._AdPriceType != value))
				{
					this._AdPriceType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsLend", DbType="Bit")]
		public System.Nullable<bool> IsLend
		{
			get
			{
				return this._IsLend;
			}
			set
			{
				if ((this._IsLend != value))
				{
					this._IsLend = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChargeOffBtypeid", DbType="VarChar(50)")]
		public string ChargeOffBtypeid
		{
			get
			{
				return this._ChargeOffBtypeid;
			}
			set
			{
				if ((this._ChargeOffBtypeid != value))
				{
					this._ChargeOffBtypeid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChargeOffType", DbType="Int NOT NULL")]
		public int ChargeOffType
		{
			get
			{
				return this._ChargeOffType;
			}
			set
			{
				if ((this._ChargeOffType != value))
				{
					this._ChargeOffType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChargeOffTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> ChargeOffTotal
		{
			get
			{
				return this._ChargeOffTotal;
			}
			set
			{
				if ((this._ChargeOffTotal != value))
				{
					this._ChargeOffTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NChargeOffTotal", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> NChargeOffTotal
		{
			get
			{
				return this._NChargeOffTotal;
			}
			set
			{
				if ((this._NChargeOffTotal != value))
				{
					this._NChargeOffTotal = value;
				}
			}
		}
		
		/// <summary>
		/// BillNumberID is nullable int, while FromBillNumberID and OrderId are nullable decimal.
		/// int? converts to decimal? implicitly, so mixed comparisons compile and treat two nulls
		/// as equal under ==.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", DbType="Int")]
		public System.Nullable<int> BillNumberID
		{
			get
			{
				return this._BillNumberID;
			}
			set
			{
				if ((this._BillNumberID != value))
				{
					this._BillNumberID = value;
				}
			}
		}
		
		/// <summary>
		/// ModifyTime maps the SQL DateTime type, which stores time in steps of about 1/300 second.
		/// Loaded values end in .000, .003 or .007 seconds, and a DateTime with finer ticks is not
		/// reproduced exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifyTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ModifyTime
		{
			get
			{
				return this._ModifyTime;
			}
			set
			{
				if ((this._ModifyTime != value))
				{
					this._ModifyTime = value;
				}
			}
		}
		
		/// <summary>
		/// ModifyCount is a nullable int column. Null on a new instance or for a NULL column, so
		/// adding to it yields null unless a value is present.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifyCount", DbType="Int")]
		public System.Nullable<int> ModifyCount
		{
			get
			{
				return this._ModifyCount;
			}
			set
			{
				// Like every setter in the class, this one writes only the private field. LINQ to
				// SQL materialization writes the same field directly through Storage, so the two
				// paths never disagree.
				if ((this._ModifyCount != value))
				{
					this._ModifyCount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
