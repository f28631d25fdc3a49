/*
 * Maps one row of the dbo.BillIndex table onto a LINQ to SQL entity through attribute mapping.
 * Each private field holds one column value, and the Storage name in its Column attribute lets
 * LINQ to SQL read and write that field directly when it loads or saves a row. The public property
 * setters assign only when the new value differs, and they add no validation and raise no events.
 * No Column attribute sets a Name, so each property name is also the SQL column name. BillNumberId
 * is the identity primary key the database fills in; every other member is plain stored data.
 */
using System;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// The Table attribute binds the class to dbo.BillIndex. A DataContext reaches it through
    /// GetTable&lt;BillIndex&gt;(). Only members that carry a Column attribute are read or written,
    /// so a field or property added without one is ignored by queries and saves.
    /// </summary>
    [Table(Name = "dbo.BillIndex")]
    public class BillIndex
    {
        #region 私有字段
        /// <summary>
        /// Each field below is named exactly by the Storage string of one Column attribute further
        /// down. LINQ to SQL finds the field by that text, so renaming a field without changing its
        /// Storage value makes the mapping fail at run time.
        /// </summary>
        private decimal _BillNumberId;
        /// <summary>
        /// A new instance leaves this at DateTime.MinValue. That value lies before the earliest one
        /// the SQL DateTime type accepts, so an insert that never sets BillDate fails with an
        /// overflow error instead of storing a default.
        /// </summary>
        private DateTime _BillDate;
        /// <summary>
        /// Starts as null. BillCode, PromotionMsg and DeliveryAddress are the only string columns
        /// declared NOT NULL, so all three must be assigned before a new row is inserted or the
        /// database rejects it.
        /// </summary>
        private string _BillCode;
        /// <summary>
        /// Although the field is a decimal, its column is Decimal(4,0). Only whole numbers from
        /// -9999 to 9999 fit, so a fractional value such as 3.5 or a five-digit value such as 10000
        /// cannot be stored as given.
        /// </summary>
        private decimal _BillType;
        private string _Comment;
        /// <summary>
        /// _atypeid through _ktypeid2, like many text fields here, map nullable VarChar(50)
        /// columns. They take up to 50 characters, save null as SQL NULL, and are never checked
        /// against any other table by this class.
        /// </summary>
        private string _atypeid;
        private string _ptypeid;
        private string _btypeid;
        private string _etypeid;
        private string _ktypeid;
        private string _ktypeid2;
        /// <summary>
        /// Nullable char fields map Char(1) columns. Null stands for SQL NULL, and a non-null value
        /// is exactly one character, so code and queries must compare these with char literals
        /// rather than strings.
        /// </summary>
        private char? _ifcheck;
        private string _checke;
        /// <summary>
        /// Nullable decimal fields like this one map Decimal(24,10) columns, which hold up to 14
        /// digits before the point and 10 after. A C# decimal such as 1234567890123456m has 16
        /// integer digits, so it is a valid decimal but cannot be stored, and nothing in this class
        /// checks for that before a save.
        /// </summary>
        private decimal? _totalmoney;
        private decimal? _totalinmoney;
        private decimal? _totalqty;
        private decimal? _tax;
        /// <summary>
        /// A SmallInt column held as short?: values run from -32768 to 32767, and null saves SQL
        /// NULL.
        /// </summary>
        private short? _period;
        private string _explain;
        /// <summary>
        /// Non-nullable int fields like this one map Int NOT NULL columns. A new instance holds 0,
        /// and that 0 is written on insert unless another value is set first.
        /// </summary>
        private int _RedWord;
        /// <summary>
        /// Bit NOT NULL columns map to a plain bool, so a new instance saves false unless the
        /// property is changed.
        /// </summary>
        private bool _draft;
        private decimal? _OrderId;
        private string _waybillcode;
        private string _goodsnumber;
        private string _packway;
        private string _TEL;
        private bool _Uploaded;
        /// <summary>
        /// Guid? maps a UniqueIdentifier column. Null saves SQL NULL, and any non-null Guid is
        /// stored as given; this class generates none.
        /// </summary>
        private Guid? _OFF_ID;
        private int? _TeamNo;
        private int? _AlertDay;
        private decimal? _CompleteTotal;
        /// <summary>
        /// _ID maps a separate Decimal(10,0) NOT NULL column that is not the key. Nothing in this
        /// class fills it, so a new row saves 0 here unless a value is assigned.
        /// </summary>
        private decimal _ID;
        private string _Assessor;
        private char? _IfAudit;
        private string _Audit_explain;
        private char? _IfStopMoney;
        private decimal? _preferencemoney;
        private string _DTypeId;
        private int? _JF;
        private int? _VipCardID;
        private decimal? _vipCZMoney;
        private char? _jsStyle;
        private char? _jsState;
        private string _KTypeID3;
        private string _LinkMan;
        private string _LinkTel;
        private string _LinkAddr;
        private string _wxManID;
        /// <summary>
        /// The int? fields map nullable Int columns. They accept any value from -2147483648 to
        /// 2147483647, or null for SQL NULL.
        /// </summary>
        private int? _JieJianBillNumberID;
        private int? _JieJianID;
        private int? _JieJianState;
        private int? _BaoXiuBillNumberID;
        private int? _BaoXiuID;
        /// <summary>
        /// _BuyDate is a string mapped to VarChar(50), not a date type. Whatever text is assigned
        /// is saved without parsing or checking, and queries compare it as text, not by date.
        /// </summary>
        private string _BuyDate;
        private string _Serial;
        private decimal? _wxTotal;
        private string _ErrDes;
        private int? _ifHideJieJian;
        private int? _ifWX;
        private int? _ifYearBill;
        private string _Poster;
        /// <summary>
        /// Unlike _BillDate, this nullable DateTime saves SQL NULL when left unset, so an untouched
        /// instance raises no range error here. An explicit DateTime.MinValue would still be
        /// rejected by the column.
        /// </summary>
        private DateTime? _LastUpdateTime;
        private string _Stypeid;
        private decimal? _FromBillNumberID;
        private bool? _CostSale;
        private int? _OtherInOutType;
        private int? _PosBillType;
        private DateTime? _checkTime;
        private DateTime? _posttime;
        private string _updateE;
        /// <summary>
        /// byte? fields map TinyInt columns. TinyInt's range of 0 to 255 matches byte exactly, so
        /// every byte value fits and null saves SQL NULL.
        /// </summary>
        private byte? _ShareMode;
        private string _TransportId;
        private bool? _IsIni;
        private string _ATypeID1;
        private decimal? _NCompleteTotal;
        private int? _ATID;
        private bool? _IfCargo;
        private decimal? _InvoiceMoney;
        private decimal? _NInvoiceMoney;
        private decimal? _NARTotal;
        private decimal? _NAPTotal;
        private decimal? _NYSTotal;
        private decimal? _NYFTotal;
        private string _RedReason;
        /// <summary>
        /// _PrePriceNum, _PromoRuleId and _BeforePromoBillNumberId are non-nullable ints on Int NOT
        /// NULL columns, so each saves 0 on a new row unless set.
        /// </summary>
        private int _PrePriceNum;
        private int? _AssetBusinessTypeId;
        private int _PromoRuleId;
        private int _BeforePromoBillNumberId;
        /// <summary>
        /// _ImportType maps TinyInt NOT NULL. It starts at 0 on a new instance and cannot hold
        /// null.
        /// </summary>
        private byte _ImportType;
        private byte? _NewPosBill;
        /// <summary>
        /// _PromotionMsg is the only field bound to an NVarChar column. Every other text column is
        /// VarChar, which stores non-Unicode text in the database's code page, so characters that
        /// code page cannot represent may be replaced when saved there.
        /// </summary>
        private string _PromotionMsg;
        private char? _Reconciliation;
        private decimal? _ARTOTAL;
        private decimal? _APTOTAL;
        private decimal? _YSTOTAL;
        private decimal? _YFTOTAL;
        private int? _IsAuto;
        private bool? _IsYapi;
        /// <summary>
        /// _YapiOrderID is a decimal? because its column is Decimal(20,0). A 20-digit whole number
        /// can exceed long.MaxValue, which has 19 digits, but it fits in decimal.
        /// </summary>
        private decimal? _YapiOrderID;
        private string _DeliveryAddress;
        /// <summary>
        /// _AddDTypeETypeType and _citestate through _TransPortState map Int NOT NULL columns, so
        /// all six save 0 on a new row unless assigned.
        /// </summary>
        private int _AddDTypeETypeType;
        /// <summary>
        /// _BillTime is free text in a VarChar(20) column, stored apart from the DateTime in
        /// _BillDate. The class never keeps the two in step.
        /// </summary>
        private string _BillTime;
        private int _citestate;
        private int _ShelveRefState;
        private int _progressstate;
        private int _ShelveState;
        private int _TransPortState;
        private int? _WarehouseOutDay;
        private int? _StockInDeadline;
        private string _shipper;
        private decimal? _totalfreight;
        private decimal? _Ntotalfreight;
        private string _transportno;
        private string _Transporterid;
        private string _Transporterfullname;
        private string _shipperfullname;
        private string _shipperperson;
        private string _shippertel;
        private string _FaPiaoCode;
        private int? _InFactState;
        private int? _InFactRefState;
        private int? _OutFactState;
        private int? _OutFactRefState;
        private int _CWCheck;
        private int? _IfBargainOn;
        private int? _IfMulAccount;
        private int? _IsFreightMoney;
        private string _FreightAddr;
        private string _FreightPerson;
        private string _FreightTel;
        private int? _IfInvoice;
        private string _UF1;
        private string _UF2;
        private string _UF3;
        private string _UF4;
        private string _UF5;
        private byte? _iscombinationstyle;
        private string _DealBTypeID;
        private int? _CID;
        private decimal? _Rate;
        private decimal? _NTotalMoney;
        private decimal? _NTotalInMoney;
        private decimal? _NPreferenceMoney;
        private decimal? _NVIPCZMoney;
        private int? _billproperty;
        private string _TallyId;
        private string _StypeID2;
        /// <summary>
        /// _IfConfirm, _TransferType and _FeeDeductType, like _CWCheck above and _ChargeOffType
        /// below, are non-nullable ints on Int NOT NULL columns. Nothing in this class limits them
        /// to particular values.
        /// </summary>
        private int _IfConfirm;
        private int _TransferType;
        private int _FeeDeductType;
        private bool? _IsLend;
        private decimal? _Discount;
        /// <summary>
        /// _AdPriceType maps TinyInt NOT NULL, so it holds 0 to 255 and starts at 0 on a new
        /// instance.
        /// </summary>
        private byte _AdPriceType;
        private string _ChargeOffBtypeid;
        private int _ChargeOffType;
        private decimal? _ChargeOffTotal;
        private decimal? _NChargeOffTotal;
        private string _cwchecker;
        /// <summary>
        /// _IsNeedTransport and the other bool? fields map nullable Bit columns, so each has three
        /// states: true, false and null.
        /// </summary>
        private bool? _IsNeedTransport;

        #endregion

        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to build each entity it materializes
        /// from a query. It then fills the fields through their Storage names, so any values set
        /// here would be overwritten on every loaded row.
        /// </summary>
        public BillIndex()
        {
        }

        #region 公共属性
        /// <summary>
        /// Identity primary key. IsDbGenerated keeps the column out of INSERT statements, so a
        /// value assigned before insert is not sent. AutoSync.Always copies the database's value
        /// back into _BillNumberId after each insert or update. As the key, it is also what LINQ to
        /// SQL uses to cache and tell entities apart, and changing it on an attached instance is
        /// rejected when changes are submitted.
        /// </summary>
        [Column(Storage = "_BillNumberId", AutoSync = AutoSync.Always, DbType = "Decimal(10,0) NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public decimal BillNumberId
        {
            get
            {
                // The getters return the field unchanged. Because Storage names the field, LINQ to
                // SQL reads and writes the field directly when loading and saving, so logic placed
                // in a getter or setter would not run for those paths.
                return this._BillNumberId;
            }
            // Every setter in the class follows this pattern: it compares with the type's C#
            // equality and assigns only on a difference, raising no change events. With no change
            // notification, LINQ to SQL detects edits by comparing the fields against a copy of
            // the values it loaded.
            set
            {
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }

        /// <summary>
        /// SQL DateTime stores time in steps of about one three-hundredth of a second. A DateTime
        /// with finer ticks therefore comes back rounded after it is saved and reloaded.
        /// </summary>
        [Column(Storage = "_BillDate", DbType = "DateTime NOT NULL")]
        public DateTime BillDate
        {
            get
            {
                return this._BillDate;
            }
            set
            {
                // DateTime equality looks only at ticks, not Kind. A local value and a UTC value
                // with the same ticks count as equal, so the second assignment is skipped and the
                // field keeps the first value's Kind.
                if ((this._BillDate != value))
                {
                    this._BillDate = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false records that the column rejects NULL, yet the setter still accepts
        /// null and this class never checks it. A null or a text longer than 200 characters
        /// surfaces only when the database receives the row.
        /// </summary>
        [Column(Storage = "_BillCode", DbType = "VarChar(200) NOT NULL", CanBeNull = false)]
        public string BillCode
        {
            get
            {
                return this._BillCode;
            }
            set
            {
                // String != compares contents ordinally. Assigning an equal string from another
                // instance is skipped, while a value that differs only in letter case or trailing
                // spaces is assigned.
                if ((this._BillCode != value))
                {
                    this._BillCode = value;
                }
            }
        }

        /// <summary>
        /// The property is a decimal, so comparisons with an int rely on C#'s implicit
        /// int-to-decimal conversion. Values read from this Decimal(4,0) column always have a zero
        /// fractional part.
        /// </summary>
        [Column(Storage = "_BillType", DbType = "Decimal(4,0) NOT NULL")]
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
        /// Nullable VarChar columns like this one leave CanBeNull unset. LINQ to SQL's default for
        /// reference types then lets null through, and null is saved as SQL NULL.
        /// </summary>
        [Column(Storage = "_Comment", DbType = "VarChar(256)")]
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
        /// With no Name in the attribute, the column name is taken from the property, so this
        /// property must keep the exact spelling atypeid. Renaming it in code would point queries
        /// and saves at a column of the new name.
        /// </summary>
        [Column(Storage = "_atypeid", DbType = "VarChar(50)")]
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

        [Column(Storage = "_ptypeid", DbType = "VarChar(50)")]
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

        [Column(Storage = "_btypeid", DbType = "VarChar(50)")]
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

        [Column(Storage = "_etypeid", DbType = "VarChar(50)")]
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

        [Column(Storage = "_ktypeid", DbType = "VarChar(50)")]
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

        [Column(Storage = "_ktypeid2", DbType = "VarChar(50)")]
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

        [Column(Storage = "_ifcheck", DbType = "Char(1)")]
        public char? ifcheck
        {
            get
            {
                return this._ifcheck;
            }
            set
            {
                // Lifted != on char? treats two nulls as equal and null versus any character as
                // different. So clearing a stored character to null is always assigned, and
                // setting null again does nothing.
                if ((this._ifcheck != value))
                {
                    this._ifcheck = value;
                }
            }
        }

        [Column(Storage = "_checke", DbType = "VarChar(50)")]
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
        /// Decimal(24,10) keeps ten digits after the point. For example, 10m / 3m in C# gives
        /// 3.3333333333333333333333333333, which has 28 fractional digits, so this column cannot
        /// keep that value exactly.
        /// </summary>
        [Column(Storage = "_totalmoney", DbType = "Decimal(24,10)")]
        public decimal? totalmoney
        {
            get
            {
                return this._totalmoney;
            }
            set
            {
                // Decimal equality ignores scale. If the field holds 12.5m and 12.50m is assigned,
                // the two compare equal, nothing is written, and the field keeps 12.5m. A null
                // field and 0m compare unequal, so assigning 0m replaces null.
                if ((this._totalmoney != value))
                {
                    this._totalmoney = value;
                }
            }
        }

        [Column(Storage = "_totalinmoney", DbType = "Decimal(24,10)")]
        public decimal? totalinmoney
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

        [Column(Storage = "_totalqty", DbType = "Decimal(24,10)")]
        public decimal? totalqty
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

        [Column(Storage = "_tax", DbType = "Decimal(24,10)")]
        public decimal? tax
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

        [Column(Storage = "_period", DbType = "SmallInt")]
        public short? period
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

        [Column(Storage = "_explain", DbType = "VarChar(256)")]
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
        /// The CLR type int cannot hold null. If a row ever returned NULL for this column, LINQ to
        /// SQL would throw while materializing it; the Int NOT NULL column is what rules that out.
        /// </summary>
        [Column(Storage = "_RedWord", DbType = "Int NOT NULL")]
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
        /// DbType text such as Bit NOT NULL describes the SQL column to LINQ to SQL and is what
        /// DataContext.CreateDatabase uses to build the table. It adds no check to the property
        /// itself.
        /// </summary>
        [Column(Storage = "_draft", DbType = "Bit NOT NULL")]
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
        /// Decimal(10,0) takes whole numbers up to 9,999,999,999, the same shape as BillNumberId.
        /// This class declares no Association attribute, so LINQ to SQL treats this column as a
        /// plain value and loads nothing through it.
        /// </summary>
        [Column(Storage = "_OrderId", DbType = "Decimal(10,0)")]
        public decimal? OrderId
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

        /// <summary>
        /// In LINQ to SQL queries, comparing a nullable column with the literal null becomes IS
        /// NULL. Comparing it with a variable that happens to hold null becomes an equality test
        /// that matches no rows, so null checks on this and similar columns should use the literal
        /// or object.Equals.
        /// </summary>
        [Column(Storage = "_waybillcode", DbType = "VarChar(50)")]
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
        /// Only 20 characters fit. With BillTime, this is among the narrowest text columns; only
        /// TransportId is shorter.
        /// </summary>
        [Column(Storage = "_goodsnumber", DbType = "VarChar(20)")]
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

        [Column(Storage = "_packway", DbType = "VarChar(50)")]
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

        [Column(Storage = "_TEL", DbType = "VarChar(100)")]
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

        [Column(Storage = "_Uploaded", DbType = "Bit NOT NULL")]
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

        [Column(Storage = "_OFF_ID", DbType = "UniqueIdentifier")]
        public Guid? OFF_ID
        {
            get
            {
                return this._OFF_ID;
            }
            set
            {
                // Guid? compares by value, so assigning a Guid equal to the stored one is skipped.
                if ((this._OFF_ID != value))
                {
                    this._OFF_ID = value;
                }
            }
        }

        [Column(Storage = "_TeamNo", DbType = "Int")]
        public int? TeamNo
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

        [Column(Storage = "_AlertDay", DbType = "Int")]
        public int? AlertDay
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

        [Column(Storage = "_CompleteTotal", DbType = "Decimal(24,10)")]
        public decimal? CompleteTotal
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
        /// Despite its name, ID is not the primary key; only BillNumberId has IsPrimaryKey. LINQ to
        /// SQL therefore does not use ID to tell rows apart or to look up cached instances.
        /// </summary>
        [Column(Storage = "_ID", DbType = "Decimal(10,0) NOT NULL")]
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

        [Column(Storage = "_Assessor", DbType = "VarChar(50)")]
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

        [Column(Storage = "_IfAudit", DbType = "Char(1)")]
        public char? IfAudit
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

        [Column(Storage = "_Audit_explain", DbType = "VarChar(256)")]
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

        [Column(Storage = "_IfStopMoney", DbType = "Char(1)")]
        public char? IfStopMoney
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

        [Column(Storage = "_preferencemoney", DbType = "Decimal(24,10)")]
        public decimal? preferencemoney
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

        [Column(Storage = "_DTypeId", DbType = "VarChar(50)")]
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

        /// <summary>
        /// In int? columns, null and 0 are different stored values. The setter treats a move from
        /// one to the other as a real change and assigns it.
        /// </summary>
        [Column(Storage = "_JF", DbType = "Int")]
        public int? JF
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

        [Column(Storage = "_VipCardID", DbType = "Int")]
        public int? VipCardID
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

        [Column(Storage = "_vipCZMoney", DbType = "Decimal(24,10)")]
        public decimal? vipCZMoney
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

        [Column(Storage = "_jsStyle", DbType = "Char(1)")]
        public char? jsStyle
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

        [Column(Storage = "_jsState", DbType = "Char(1)")]
        public char? jsState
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

        [Column(Storage = "_KTypeID3", DbType = "VarChar(50)")]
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

        [Column(Storage = "_LinkMan", DbType = "VarChar(256)")]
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

        [Column(Storage = "_LinkTel", DbType = "VarChar(256)")]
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

        [Column(Storage = "_LinkAddr", DbType = "VarChar(256)")]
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

        [Column(Storage = "_wxManID", DbType = "VarChar(50)")]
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

        [Column(Storage = "_JieJianBillNumberID", DbType = "Int")]
        public int? JieJianBillNumberID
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

        [Column(Storage = "_JieJianID", DbType = "Int")]
        public int? JieJianID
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

        [Column(Storage = "_JieJianState", DbType = "Int")]
        public int? JieJianState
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

        [Column(Storage = "_BaoXiuBillNumberID", DbType = "Int")]
        public int? BaoXiuBillNumberID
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

        [Column(Storage = "_BaoXiuID", DbType = "Int")]
        public int? BaoXiuID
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

        [Column(Storage = "_BuyDate", DbType = "VarChar(50)")]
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

        [Column(Storage = "_Serial", DbType = "VarChar(200)")]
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

        [Column(Storage = "_wxTotal", DbType = "Decimal(24,10)")]
        public decimal? wxTotal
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
        /// VarChar(3000) is the widest column in the class. It stays under the 8000-byte VarChar
        /// limit, so it is an ordinary sized column rather than a max type.
        /// </summary>
        [Column(Storage = "_ErrDes", DbType = "VarChar(3000)")]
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

        [Column(Storage = "_ifHideJieJian", DbType = "Int")]
        public int? ifHideJieJian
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

        [Column(Storage = "_ifWX", DbType = "Int")]
        public int? ifWX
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

        [Column(Storage = "_ifYearBill", DbType = "Int")]
        public int? ifYearBill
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

        [Column(Storage = "_Poster", DbType = "VarChar(50)")]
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
        /// No column is marked IsVersion and none sets UpdateCheck, so LINQ to SQL's default of
        /// UpdateCheck.Always applies. An update's WHERE clause compares the original value of each
        /// mapped column, and if another writer changed any of them, SubmitChanges throws a
        /// ChangeConflictException. LastUpdateTime itself is never set by this class when other
        /// properties change.
        /// </summary>
        [Column(Storage = "_LastUpdateTime", DbType = "DateTime")]
        public DateTime? LastUpdateTime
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

        [Column(Storage = "_Stypeid", DbType = "VarChar(50)")]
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
        /// Another Decimal(10,0) whole-number column. With no association mapped, changing it loads
        /// and checks nothing.
        /// </summary>
        [Column(Storage = "_FromBillNumberID", DbType = "Decimal(10,0)")]
        public decimal? FromBillNumberID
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

        [Column(Storage = "_CostSale", DbType = "Bit")]
        public bool? CostSale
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

        [Column(Storage = "_OtherInOutType", DbType = "Int")]
        public int? OtherInOutType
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

        [Column(Storage = "_PosBillType", DbType = "Int")]
        public int? PosBillType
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

        /// <summary>
        /// checkTime and posttime are independent nullable DateTime columns. The class sets neither
        /// from the other nor from BillDate, and both share BillDate's rounding when stored.
        /// </summary>
        [Column(Storage = "_checkTime", DbType = "DateTime")]
        public DateTime? checkTime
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

        [Column(Storage = "_posttime", DbType = "DateTime")]
        public DateTime? posttime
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

        [Column(Storage = "_updateE", DbType = "VarChar(50)")]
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

        [Column(Storage = "_ShareMode", DbType = "TinyInt")]
        public byte? ShareMode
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
        /// The narrowest text column: at most ten characters.
        /// </summary>
        [Column(Storage = "_TransportId", DbType = "VarChar(10)")]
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

        [Column(Storage = "_IsIni", DbType = "Bit")]
        public bool? IsIni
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

        [Column(Storage = "_ATypeID1", DbType = "VarChar(50)")]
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

        [Column(Storage = "_NCompleteTotal", DbType = "Decimal(24,10)")]
        public decimal? NCompleteTotal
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

        [Column(Storage = "_ATID", DbType = "Int")]
        public int? ATID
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

        [Column(Storage = "_IfCargo", DbType = "Bit")]
        public bool? IfCargo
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

        [Column(Storage = "_InvoiceMoney", DbType = "Decimal(24,10)")]
        public decimal? InvoiceMoney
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

        [Column(Storage = "_NInvoiceMoney", DbType = "Decimal(24,10)")]
        public decimal? NInvoiceMoney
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

        [Column(Storage = "_NARTotal", DbType = "Decimal(24,10)")]
        public decimal? NARTotal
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

        [Column(Storage = "_NAPTotal", DbType = "Decimal(24,10)")]
        public decimal? NAPTotal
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

        [Column(Storage = "_NYSTotal", DbType = "Decimal(24,10)")]
        public decimal? NYSTotal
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

        [Column(Storage = "_NYFTotal", DbType = "Decimal(24,10)")]
        public decimal? NYFTotal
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

        [Column(Storage = "_RedReason", DbType = "VarChar(500)")]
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

        [Column(Storage = "_PrePriceNum", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_AssetBusinessTypeId", DbType = "Int")]
        public int? AssetBusinessTypeId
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

        [Column(Storage = "_PromoRuleId", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_BeforePromoBillNumberId", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_ImportType", DbType = "TinyInt NOT NULL")]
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

        [Column(Storage = "_NewPosBill", DbType = "TinyInt")]
        public byte? NewPosBill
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
        /// NVarChar(500) stores Unicode, so any .NET string survives a round trip as long as it has
        /// at most 500 UTF-16 code units. Like BillCode, it is NOT NULL, yet a new instance leaves
        /// it null.
        /// </summary>
        [Column(Storage = "_PromotionMsg", DbType = "NVarChar(500) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_Reconciliation", DbType = "Char(1)")]
        public char? Reconciliation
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
        /// ARTOTAL, APTOTAL, YSTOTAL and YFTOTAL, like their N-prefixed counterparts above, are
        /// separate stored Decimal(24,10) columns. Nothing in this class derives any of them from
        /// another.
        /// </summary>
        [Column(Storage = "_ARTOTAL", DbType = "Decimal(24,10)")]
        public decimal? ARTOTAL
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

        [Column(Storage = "_APTOTAL", DbType = "Decimal(24,10)")]
        public decimal? APTOTAL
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

        [Column(Storage = "_YSTOTAL", DbType = "Decimal(24,10)")]
        public decimal? YSTOTAL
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

        [Column(Storage = "_YFTOTAL", DbType = "Decimal(24,10)")]
        public decimal? YFTOTAL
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

        /// <summary>
        /// A nullable Int, so any integer or null is stored; the type does not restrict it to two
        /// values.
        /// </summary>
        [Column(Storage = "_IsAuto", DbType = "Int")]
        public int? IsAuto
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

        /// <summary>
        /// In a query, a filter such as IsYapi == true leaves out rows where the column is NULL as
        /// well as rows where it is false. The same holds for the other bool? columns.
        /// </summary>
        [Column(Storage = "_IsYapi", DbType = "Bit")]
        public bool? IsYapi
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

        [Column(Storage = "_YapiOrderID", DbType = "Decimal(20,0)")]
        public decimal? YapiOrderID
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
        /// Like BillCode and PromotionMsg, this is declared NOT NULL with CanBeNull = false. A new
        /// instance leaves it null, so an insert that never assigns it fails at the database.
        /// </summary>
        [Column(Storage = "_DeliveryAddress", DbType = "VarChar(256) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_AddDTypeETypeType", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_BillTime", DbType = "VarChar(20)")]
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

        [Column(Storage = "_citestate", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_ShelveRefState", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_progressstate", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_ShelveState", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_TransPortState", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_WarehouseOutDay", DbType = "Int")]
        public int? WarehouseOutDay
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

        [Column(Storage = "_StockInDeadline", DbType = "Int")]
        public int? StockInDeadline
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

        [Column(Storage = "_shipper", DbType = "VarChar(50)")]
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

        [Column(Storage = "_totalfreight", DbType = "Decimal(24,10)")]
        public decimal? totalfreight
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

        [Column(Storage = "_Ntotalfreight", DbType = "Decimal(24,10)")]
        public decimal? Ntotalfreight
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

        [Column(Storage = "_transportno", DbType = "VarChar(200)")]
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

        [Column(Storage = "_Transporterid", DbType = "VarChar(50)")]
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

        [Column(Storage = "_Transporterfullname", DbType = "VarChar(200)")]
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

        [Column(Storage = "_shipperfullname", DbType = "VarChar(100)")]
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

        [Column(Storage = "_shipperperson", DbType = "VarChar(100)")]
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

        [Column(Storage = "_shippertel", DbType = "VarChar(100)")]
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

        /// <summary>
        /// Stored as text of up to 256 characters; the class never parses or checks its format.
        /// </summary>
        [Column(Storage = "_FaPiaoCode", DbType = "VarChar(256)")]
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

        [Column(Storage = "_InFactState", DbType = "Int")]
        public int? InFactState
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

        [Column(Storage = "_InFactRefState", DbType = "Int")]
        public int? InFactRefState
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

        [Column(Storage = "_OutFactState", DbType = "Int")]
        public int? OutFactState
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

        [Column(Storage = "_OutFactRefState", DbType = "Int")]
        public int? OutFactRefState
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

        [Column(Storage = "_CWCheck", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_IfBargainOn", DbType = "Int")]
        public int? IfBargainOn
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

        [Column(Storage = "_IfMulAccount", DbType = "Int")]
        public int? IfMulAccount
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

        [Column(Storage = "_IsFreightMoney", DbType = "Int")]
        public int? IsFreightMoney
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
        /// FreightAddr is the only VarChar(300) column. Its neighbours FreightPerson and FreightTel
        /// take up to 100 characters each.
        /// </summary>
        [Column(Storage = "_FreightAddr", DbType = "VarChar(300)")]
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

        [Column(Storage = "_FreightPerson", DbType = "VarChar(100)")]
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

        [Column(Storage = "_FreightTel", DbType = "VarChar(100)")]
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

        [Column(Storage = "_IfInvoice", DbType = "Int")]
        public int? IfInvoice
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
        /// UF1 through UF5 share one shape, nullable VarChar(200). Each is an independent column,
        /// and no relation between them is kept here.
        /// </summary>
        [Column(Storage = "_UF1", DbType = "VarChar(200)")]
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

        [Column(Storage = "_UF2", DbType = "VarChar(200)")]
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

        [Column(Storage = "_UF3", DbType = "VarChar(200)")]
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

        [Column(Storage = "_UF4", DbType = "VarChar(200)")]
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

        [Column(Storage = "_UF5", DbType = "VarChar(200)")]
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
        /// A TinyInt column held as byte?, so it stores 0 to 255 or NULL; any other number cannot
        /// be assigned to the property at all.
        /// </summary>
        [Column(Storage = "_iscombinationstyle", DbType = "TinyInt")]
        public byte? iscombinationstyle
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

        [Column(Storage = "_DealBTypeID", DbType = "VarChar(50)")]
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

        [Column(Storage = "_CID", DbType = "Int")]
        public int? CID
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
        /// Rate and the N-prefixed totals are each separate stored columns. The class computes none
        /// of them from the others, so changing Rate leaves NTotalMoney and the rest as they were.
        /// </summary>
        [Column(Storage = "_Rate", DbType = "Decimal(24,10)")]
        public decimal? Rate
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

        [Column(Storage = "_NTotalMoney", DbType = "Decimal(24,10)")]
        public decimal? NTotalMoney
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

        [Column(Storage = "_NTotalInMoney", DbType = "Decimal(24,10)")]
        public decimal? NTotalInMoney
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

        [Column(Storage = "_NPreferenceMoney", DbType = "Decimal(24,10)")]
        public decimal? NPreferenceMoney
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

        [Column(Storage = "_NVIPCZMoney", DbType = "Decimal(24,10)")]
        public decimal? NVIPCZMoney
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

        [Column(Storage = "_billproperty", DbType = "Int")]
        public int? billproperty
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

        [Column(Storage = "_TallyId", DbType = "VarChar(50)")]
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

        [Column(Storage = "_StypeID2", DbType = "VarChar(50)")]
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

        [Column(Storage = "_IfConfirm", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_TransferType", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_FeeDeductType", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_IsLend", DbType = "Bit")]
        public bool? IsLend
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
        /// Discount is stored like the money columns, as Decimal(24,10). The class applies it to no
        /// total.
        /// </summary>
        [Column(Storage = "_Discount", DbType = "Decimal(24,10)")]
        public decimal? Discount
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
        /// TinyInt NOT NULL, so the value starts at 0 on a new instance and can never be null.
        /// </summary>
        [Column(Storage = "_AdPriceType", DbType = "TinyInt NOT NULL")]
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

        [Column(Storage = "_ChargeOffBtypeid", DbType = "VarChar(50)")]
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

        [Column(Storage = "_ChargeOffType", DbType = "Int NOT NULL")]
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

        [Column(Storage = "_ChargeOffTotal", DbType = "Decimal(24,10)")]
        public decimal? ChargeOffTotal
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

        [Column(Storage = "_NChargeOffTotal", DbType = "Decimal(24,10)")]
        public decimal? NChargeOffTotal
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

        [Column(Storage = "_cwchecker", DbType = "VarChar(50)")]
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
        /// This is the last mapped column. Adding a column means adding a field whose name matches
        /// a new Storage string, plus a property whose name equals the column name, or else setting
        /// Name in its Column attribute.
        /// </summary>
        [Column(Storage = "_IsNeedTransport", DbType = "Bit")]
        public bool? IsNeedTransport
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
        #endregion
    }
}
