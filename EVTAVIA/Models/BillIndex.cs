#pragma warning disable 1591

namespace EVTAVIA.Models
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;


	/// <summary>
	/// Name binds the class to the table dbo.BillIndex, so DataContext.GetTable&lt;BillIndex&gt;()
	/// selects from it. Only the properties that carry ColumnAttribute take part in the mapping,
	/// and every public property below carries one.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.BillIndex")]
	public class BillIndex
	{
		
		/// <summary>
		/// LINQ to SQL reads and writes these private fields, not the properties, because each
		/// ColumnAttribute names its field in Storage. Renaming a field without changing the
		/// matching Storage string makes the mapping fail at runtime rather than at compile time.
		/// </summary>
		private decimal _BillNumberId;
		
		/// <summary>
		/// On a new object this holds DateTime.MinValue, which lies below the range of the SQL
		/// datetime type. A value must therefore be assigned before this field can be sent to the
		/// NOT NULL BillDate column.
		/// </summary>
		private System.DateTime _BillDate;
		
		/// <summary>
		/// String fields start as null. For the three columns mapped with CanBeNull=false
		/// (BillCode, PromotionMsg and DeliveryAddress) null is not a value the database column
		/// accepts, while every other string column here allows it.
		/// </summary>
		private string _BillCode;
		
		private decimal _BillType;
		
		private string _Comment;
		
		private string _atypeid;
		
		private string _ptypeid;
		
		private string _btypeid;
		
		private string _etypeid;
		
		private string _ktypeid;
		
		private string _ktypeid2;
		
		/// <summary>
		/// Char(1) columns map to Nullable&lt;char&gt;. Null stands for SQL NULL, and any other
		/// value is exactly one character, so a multi-character flag cannot be held in this field.
		/// </summary>
		private System.Nullable<char> _ifcheck;
		
		private string _checke;
		
		private System.Nullable<decimal> _totalmoney;
		
		private System.Nullable<decimal> _totalinmoney;
		
		private System.Nullable<decimal> _totalqty;
		
		private System.Nullable<decimal> _tax;
		
		private System.Nullable<short> _period;
		
		private string _explain;
		
		/// <summary>
		/// Non-nullable value-type fields such as this int start at zero on a new object. Once a
		/// row is loaded they hold whatever the NOT NULL column contains, and they can never
		/// represent SQL NULL.
		/// </summary>
		private int _RedWord;
		
		private bool _draft;
		
		private System.Nullable<decimal> _OrderId;
		
		private string _waybillcode;
		
		private string _goodsnumber;
		
		private string _packway;
		
		private string _TEL;
		
		private bool _Uploaded;
		
		/// <summary>
		/// A UniqueIdentifier column maps to Nullable&lt;Guid&gt;, where null means SQL NULL.
		/// Guid.Empty is a real value and is distinct from null here.
		/// </summary>
		private System.Nullable<System.Guid> _OFF_ID;
		
		private System.Nullable<int> _TeamNo;
		
		private System.Nullable<int> _AlertDay;
		
		private System.Nullable<decimal> _CompleteTotal;
		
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
		/// TinyInt maps to byte, so only whole numbers from 0 to 255 fit; the Nullable wrapper adds
		/// null for SQL NULL.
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
		
		private int _PrePriceNum;
		
		private System.Nullable<int> _AssetBusinessTypeId;
		
		private int _PromoRuleId;
		
		private int _BeforePromoBillNumberId;
		
		private byte _ImportType;
		
		private System.Nullable<byte> _NewPosBill;
		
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
		
		private int _citestate;
		
		private int _ShelveRefState;
		
		private int _progressstate;
		
		private int _ShelveState;
		
		private int _TransPortState;
		
		private System.Nullable<int> _WarehouseOutDay;
		
		private System.Nullable<int> _StockInDeadline;
		
		private string _shipper;
		
		private System.Nullable<decimal> _totalfreight;
		
		private System.Nullable<decimal> _Ntotalfreight;
		
		private string _transportno;
		
		private string _Transporterid;
		
		private string _Transporterfullname;
		
		private string _shipperfullname;
		
		private string _shipperperson;
		
		private string _shippertel;
		
		private string _FaPiaoCode;
		
		private System.Nullable<int> _InFactState;
		
		private System.Nullable<int> _InFactRefState;
		
		private System.Nullable<int> _OutFactState;
		
		private System.Nullable<int> _OutFactRefState;
		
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
		
		private System.Nullable<byte> _iscombinationstyle;
		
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
		
		private System.Nullable<bool> _IsLend;
		
		private System.Nullable<decimal> _Discount;
		
		private byte _AdPriceType;
		
		private string _ChargeOffBtypeid;
		
		private int _ChargeOffType;
		
		private System.Nullable<decimal> _ChargeOffTotal;
		
		private System.Nullable<decimal> _NChargeOffTotal;
		
		private string _cwchecker;
		
		private System.Nullable<bool> _IsNeedTransport;
		
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to create instances while reading
		/// query results. It sets nothing, so every field keeps its CLR default (null, zero, false
		/// or DateTime.MinValue) until a row or a caller fills it.
		/// </summary>
		public BillIndex()
		{
		}
		
		/// <summary>
		/// IDENTITY together with IsDbGenerated marks the database as the source of this number,
		/// not the caller. AutoSync.Always tells LINQ to SQL to copy the database's value back into
		/// _BillNumberId after any insert or update it performs. Decimal(10,0) holds whole numbers
		/// of up to ten digits, for example 9999999999, which fits easily in a CLR decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", AutoSync=AutoSync.Always, DbType="Decimal(10,0) NOT NULL IDENTITY", IsDbGenerated=true)]
		public decimal BillNumberId
		{
			get
			{
				// The getter returns the stored field as it is, with no conversion, lazy loading
				// or database access.
				return this._BillNumberId;
			}
			set
			{
				// The inequality guard only skips an assignment that would not change anything. No
				// event is raised in either branch, because the class implements no
				// change-notification interface, and the same pattern repeats in every setter
				// below.
				if ((this._BillNumberId != value))
				{
					this._BillNumberId = value;
				}
			}
		}
		
		/// <summary>
		/// A NOT NULL datetime column maps to a non-nullable DateTime. SQL datetime stores time in
		/// steps of roughly three milliseconds, so a value read back can differ slightly from the
		/// one first assigned.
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
				if ((this._BillDate != value))
				{
					this._BillDate = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL that the column rejects NULL. VarChar(200) limits the
		/// text to 200 characters in the column's non-Unicode code page, and the setter enforces
		/// neither the null rule nor the length.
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
				// For strings, != compares contents ordinally. Assigning an equal but separate
				// string instance therefore leaves the field untouched, and the comparison is
				// case-sensitive, so "A" and "a" count as different.
				if ((this._BillCode != value))
				{
					this._BillCode = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(4,0) allows whole numbers from -9999 to 9999. The CLR decimal can carry a
		/// fraction, but SQL Server rounds it away when storing into a scale of zero; for example,
		/// 12.6 would be stored as 13.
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
		
		/// <summary>
		/// Nullable VarChar(256): null maps to SQL NULL, and an empty string is stored as an empty
		/// value, so the two remain distinct when read back.
		/// </summary>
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
		
		/// <summary>
		/// The lowercase ...typeid properties keep the exact column names of the table. When
		/// ColumnAttribute sets no Name, LINQ to SQL uses the property name as the column name, so
		/// renaming the property also renames the column it targets.
		/// </summary>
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
		/// Comparing two Nullable&lt;char&gt; values with != is lifted. Null against null counts as
		/// equal and skips the assignment, while null against any character counts as different and
		/// stores the new value.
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
		/// Decimal(24,10) keeps 14 digits before the point and 10 after. A value such as
		/// 1.23456789012 is stored as 1.2345678901, and nothing in this class rounds it beforehand.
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
		
		/// <summary>
		/// Quantities use the same Decimal(24,10) shape as the money columns. This class does not
		/// tie totalqty to totalmoney or to any per-line data, so callers keep them in step.
		/// </summary>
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
		/// SmallInt maps to short, which limits values to -32768 through 32767. Null stands for a
		/// NULL column.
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
		
		/// <summary>
		/// Int NOT NULL maps to a plain int, so this property cannot express SQL NULL. A loaded row
		/// always carries a number here.
		/// </summary>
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
		/// Bit NOT NULL maps to bool, and a new object starts with false.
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
		/// A nullable Decimal(10,0) whole number. This class does not check that the value refers
		/// to any existing row.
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
		
		/// <summary>
		/// VarChar(20) is one of the shortest text columns. The setter accepts a string of any
		/// length, so the limit only takes effect at the database.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_packway", DbType="VarChar(50)")]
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
		
		/// <summary>
		/// VarChar(100) text; any formatting or digit rules are left to callers, because the setter
		/// stores what it is given.
		/// </summary>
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
		
		/// <summary>
		/// A second NOT NULL bit column; a new object starts with false, and this property cannot
		/// represent NULL.
		/// </summary>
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
		
		/// <summary>
		/// A nullable Decimal(24,10). It is not derived from totalmoney or any other property here,
		/// so reading it gives only what the column holds.
		/// </summary>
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
		/// ID is a separate NOT NULL Decimal(10,0) column from BillNumberId. It is not marked
		/// IsDbGenerated, so the mapping treats its value as supplied by the caller, and on a new
		/// object that value is zero.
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
		
		/// <summary>
		/// Another Char(1) flag: one character or null. The set of characters that count as
		/// meaningful is not defined in this class.
		/// </summary>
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
		
		/// <summary>
		/// This follows the same Char(1) mapping as ifcheck and IfAudit, so the lifted
		/// Nullable&lt;char&gt; comparison in its setter behaves the same way.
		/// </summary>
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
		
		/// <summary>
		/// A nullable Decimal(24,10) amount. Nothing here subtracts it from or adds it to another
		/// total.
		/// </summary>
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
		
		/// <summary>
		/// A nullable Decimal(24,10) amount with the same 14-digit integer part and 10-digit
		/// fraction as the other money columns.
		/// </summary>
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
		
		/// <summary>
		/// Its casing differs from ktypeid and ktypeid2 because each property name mirrors its
		/// column name. The three are independent columns with no link kept between them.
		/// </summary>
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
		
		/// <summary>
		/// An Int column, so values are limited to the signed 32-bit range, up to 2147483647. Null
		/// means the column is NULL.
		/// </summary>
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
		/// This date-named column is VarChar(50), not a date type. Sorting or filtering on it
		/// compares strings, so the order depends on the text format stored.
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
		/// VarChar(3000) is the widest text column in this mapping. The setter still does not check
		/// the length.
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
		
		/// <summary>
		/// A nullable DateTime that holds whatever the column holds. Setting other properties does
		/// not refresh it.
		/// </summary>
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
		
		/// <summary>
		/// A nullable Decimal(10,0), the same numeric shape as BillNumberId. The class does not
		/// check that the number names an existing row.
		/// </summary>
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
		/// Nullable&lt;bool&gt; from a nullable Bit column has three states: true, false and null.
		/// Code that tests it must handle null separately from false.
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
		
		/// <summary>
		/// A nullable DateTime with the same datetime precision rounding as BillDate, for example a
		/// value ending in .001 seconds reads back as .000.
		/// </summary>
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
		/// VarChar(10) is one of the narrowest text columns. A longer string passes the setter
		/// unchanged.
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
		
		/// <summary>
		/// The N-prefixed columns are stored independently of their unprefixed counterparts.
		/// Nothing in this class computes one from the other or checks that they agree.
		/// </summary>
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
		
		/// <summary>
		/// This is one of four N-prefixed Decimal(24,10) totals that sit next to the upper-case
		/// ARTOTAL, APTOTAL, YSTOTAL and YFTOTAL columns further down. Each pair is read and
		/// written separately.
		/// </summary>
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
		
		/// <summary>
		/// Int NOT NULL, so this property always holds a number and starts at zero on a new object.
		/// </summary>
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
		
		/// <summary>
		/// TinyInt NOT NULL maps to a plain byte: values 0 to 255 only, with no null.
		/// </summary>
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
		/// This is the only NVarChar column, so it keeps Unicode text that the VarChar columns may
		/// not be able to store in their code page. CanBeNull=false marks NULL as invalid, and the
		/// field still starts as null on a new object.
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
		
		/// <summary>
		/// This is another Char(1) flag mapped to Nullable&lt;char&gt;; the setter stores any
		/// single character.
		/// </summary>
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
		
		/// <summary>
		/// The upper-case spelling mirrors the column name. ARTOTAL and NARTotal are separate
		/// columns, and neither is derived from the other here.
		/// </summary>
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
		/// Decimal(20,0) allows whole numbers of up to 20 digits. This is beyond long.MaxValue (19
		/// digits) but within the range of the CLR decimal, so converting a large value to long can
		/// overflow.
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
		/// CanBeNull=false marks NULL as invalid for this VarChar(256) column. An empty string is
		/// accepted by both the setter and the column, so "no address" has to be stored as empty
		/// text rather than null.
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
		/// VarChar(20) text, separate from the datetime BillDate. The class does not combine the
		/// two or parse this string.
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
		
		/// <summary>
		/// These state columns, citestate through TransPortState, are Int NOT NULL. They start at
		/// zero on a new object, and the meaning of each number is not defined in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_citestate", DbType="Int NOT NULL")]
		public int citestate
		{
			get
			{
				return this._citestate;
			}
			set
			{
				if ((this._citestate != value))
				{
					this._citestate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShelveRefState", DbType="Int NOT NULL")]
		public int ShelveRefState
		{
			get
			{
				return this._ShelveRefState;
			}
			set
			{
				if ((this._ShelveRefState != value))
				{
					this._ShelveRefState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_progressstate", DbType="Int NOT NULL")]
		public int progressstate
		{
			get
			{
				return this._progressstate;
			}
			set
			{
				if ((this._progressstate != value))
				{
					this._progressstate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShelveState", DbType="Int NOT NULL")]
		public int ShelveState
		{
			get
			{
				return this._ShelveState;
			}
			set
			{
				if ((this._ShelveState != value))
				{
					this._ShelveState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransPortState", DbType="Int NOT NULL")]
		public int TransPortState
		{
			get
			{
				return this._TransPortState;
			}
			set
			{
				if ((this._TransPortState != value))
				{
					this._TransPortState = value;
				}
			}
		}
		
		/// <summary>
		/// A nullable Int, so null can be told apart from zero days here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WarehouseOutDay", DbType="Int")]
		public System.Nullable<int> WarehouseOutDay
		{
			get
			{
				return this._WarehouseOutDay;
			}
			set
			{
				if ((this._WarehouseOutDay != value))
				{
					this._WarehouseOutDay = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StockInDeadline", DbType="Int")]
		public System.Nullable<int> StockInDeadline
		{
			get
			{
				return this._StockInDeadline;
			}
			set
			{
				if ((this._StockInDeadline != value))
				{
					this._StockInDeadline = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shipper", DbType="VarChar(50)")]
		public string shipper
		{
			get
			{
				return this._shipper;
			}
			set
			{
				if ((this._shipper != value))
				{
					this._shipper = value;
				}
			}
		}
		
		/// <summary>
		/// totalfreight and Ntotalfreight are separate Decimal(24,10) columns. Neither is added
		/// into totalmoney by this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalfreight", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> totalfreight
		{
			get
			{
				return this._totalfreight;
			}
			set
			{
				if ((this._totalfreight != value))
				{
					this._totalfreight = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ntotalfreight", DbType="Decimal(24,10)")]
		public System.Nullable<decimal> Ntotalfreight
		{
			get
			{
				return this._Ntotalfreight;
			}
			set
			{
				if ((this._Ntotalfreight != value))
				{
					this._Ntotalfreight = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_transportno", DbType="VarChar(200)")]
		public string transportno
		{
			get
			{
				return this._transportno;
			}
			set
			{
				if ((this._transportno != value))
				{
					this._transportno = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(50) identifier text. Transporterfullname is a separate column, and the class
		/// does not look one up from the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Transporterid", DbType="VarChar(50)")]
		public string Transporterid
		{
			get
			{
				return this._Transporterid;
			}
			set
			{
				if ((this._Transporterid != value))
				{
					this._Transporterid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Transporterfullname", DbType="VarChar(200)")]
		public string Transporterfullname
		{
			get
			{
				return this._Transporterfullname;
			}
			set
			{
				if ((this._Transporterfullname != value))
				{
					this._Transporterfullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shipperfullname", DbType="VarChar(100)")]
		public string shipperfullname
		{
			get
			{
				return this._shipperfullname;
			}
			set
			{
				if ((this._shipperfullname != value))
				{
					this._shipperfullname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shipperperson", DbType="VarChar(100)")]
		public string shipperperson
		{
			get
			{
				return this._shipperperson;
			}
			set
			{
				if ((this._shipperperson != value))
				{
					this._shipperperson = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_shippertel", DbType="VarChar(100)")]
		public string shippertel
		{
			get
			{
				return this._shippertel;
			}
			set
			{
				if ((this._shippertel != value))
				{
					this._shippertel = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FaPiaoCode", DbType="VarChar(256)")]
		public string FaPiaoCode
		{
			get
			{
				return this._FaPiaoCode;
			}
			set
			{
				if ((this._FaPiaoCode != value))
				{
					this._FaPiaoCode = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike the NOT NULL states above, these four state columns are nullable Int. Code
		/// reading them must handle null as well as numbers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InFactState", DbType="Int")]
		public System.Nullable<int> InFactState
		{
			get
			{
				return this._InFactState;
			}
			set
			{
				if ((this._InFactState != value))
				{
					this._InFactState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InFactRefState", DbType="Int")]
		public System.Nullable<int> InFactRefState
		{
			get
			{
				return this._InFactRefState;
			}
			set
			{
				if ((this._InFactRefState != value))
				{
					this._InFactRefState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactState", DbType="Int")]
		public System.Nullable<int> OutFactState
		{
			get
			{
				return this._OutFactState;
			}
			set
			{
				if ((this._OutFactState != value))
				{
					this._OutFactState = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactRefState", DbType="Int")]
		public System.Nullable<int> OutFactRefState
		{
			get
			{
				return this._OutFactRefState;
			}
			set
			{
				if ((this._OutFactRefState != value))
				{
					this._OutFactRefState = value;
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL, independent of the cwchecker text column near the end of the class.
		/// Setting one does not affect the other.
		/// </summary>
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
		
		/// <summary>
		/// VarChar(300) text, wider than the other freight contact columns, which are VarChar(100).
		/// </summary>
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
		/// UF1 through UF5 are five identically shaped VarChar(200) columns. No rule or link
		/// between them exists in this class.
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
		
		/// <summary>
		/// A nullable TinyInt, so values are 0 to 255 or null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iscombinationstyle", DbType="TinyInt")]
		public System.Nullable<byte> iscombinationstyle
		{
			get
			{
				return this._iscombinationstyle;
			}
			set
			{
				if ((this._iscombinationstyle != value))
				{
					this._iscombinationstyle = value;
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
		/// A nullable Decimal(24,10). Nothing here multiplies another amount by it, so any
		/// converted totals are read as stored.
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
		
		/// <summary>
		/// NTotalMoney, NTotalInMoney, NPreferenceMoney and NVIPCZMoney each have an unprefixed
		/// counterpart above. All are stored separately with no consistency check.
		/// </summary>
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
		
		/// <summary>
		/// Int NOT NULL, whereas most If-prefixed columns above are nullable Int or Char(1). This
		/// one always holds a number.
		/// </summary>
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
		
		/// <summary>
		/// A nullable Decimal(24,10). Its scale allows values such as 0.95 or 95, and this class
		/// applies it to no amount.
		/// </summary>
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
		/// TinyInt NOT NULL: a plain byte from 0 to 255, starting at zero on a new object.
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
		
		/// <summary>
		/// ChargeOffTotal and NChargeOffTotal are independent Decimal(24,10) columns, following the
		/// same pattern as the other prefixed pairs.
		/// </summary>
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
		/// VarChar(50) text stored as given. It is a different column from the int CWCheck despite
		/// the similar name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cwchecker", DbType="VarChar(50)")]
		public string cwchecker
		{
			get
			{
				return this._cwchecker;
			}
			set
			{
				if ((this._cwchecker != value))
				{
					this._cwchecker = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable&lt;bool&gt; from a nullable Bit column. Null, false and true are all possible,
		/// and this is the last column mapped for dbo.BillIndex.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsNeedTransport", DbType="Bit")]
		public System.Nullable<bool> IsNeedTransport
		{
			get
			{
				return this._IsNeedTransport;
			}
			set
			{
				if ((this._IsNeedTransport != value))
				{
					this._IsNeedTransport = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
