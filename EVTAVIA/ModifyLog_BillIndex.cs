/*
 * Maps rows of the dbo.ModifyLog_BillIndex table to objects for LINQ to SQL, with one private
 * field and one [Column] property per column. LINQ to SQL creates instances through the
 * parameterless constructor and fills the private fields named in each Storage argument directly,
 * so rows read from the database never pass through the property setters. Each setter stores the
 * incoming value only when it differs from the current one and raises no change notification. The
 * class therefore holds no state beyond the column values, and its members need no particular
 * order of calls.
 */
using System;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// The Table attribute binds the class to dbo.ModifyLog_BillIndex. No Column attribute in the
    /// class sets IsPrimaryKey, so LINQ to SQL has no identity for these rows. It can query the
    /// table and build a fresh object for each row read, but it refuses Create, Update and Delete
    /// operations submitted through a Table of this type.
    /// </summary>
    [Table(Name = "dbo.ModifyLog_BillIndex")]
    public class ModifyLog_BillIndex
    {

        /// <summary>
        /// Backing field for a DateTime NOT NULL column. As a non-nullable DateTime, a newly
        /// constructed instance holds DateTime.MinValue until something assigns it, and that value
        /// is earlier than any value a SQL Server DateTime column can hold.
        /// </summary>
        private System.DateTime _BillDate;

        /// <summary>
        /// Starts as null on a new instance even though its column is declared NOT NULL; rows read
        /// from the table fill it directly through the Storage mapping.
        /// </summary>
        private string _BillCode;

        /// <summary>
        /// Holds the value of a Decimal(4,0) column, so values from the table are whole numbers of
        /// at most four digits, for example 12 or -9999; neither 12.5 nor 10000 can appear in that
        /// column.
        /// </summary>
        private decimal _BillType;

        private string _Comment;

        private string _atypeid;

        private string _ptypeid;

        private string _btypeid;

        private string _etypeid;

        private string _ktypeid;

        private string _ktypeid2;

        /// <summary>
        /// A nullable char matches the Char(1) column: one character, or no value when the column
        /// is NULL.
        /// </summary>
        private System.Nullable<char> _ifcheck;

        private string _checke;

        private System.Nullable<decimal> _totalmoney;

        private System.Nullable<decimal> _totalinmoney;

        private System.Nullable<decimal> _totalqty;

        private System.Nullable<decimal> _tax;

        /// <summary>
        /// Nullable short for a SmallInt column, so values read lie between -32768 and 32767.
        /// </summary>
        private System.Nullable<short> _period;

        private string _explain;

        /// <summary>
        /// Plain int for an Int NOT NULL column; a new instance holds 0 until assigned.
        /// </summary>
        private int _RedWord;

        /// <summary>
        /// Plain bool for a Bit NOT NULL column: a stored 1 reads as true and 0 as false, and a new
        /// instance starts at false.
        /// </summary>
        private bool _draft;

        /// <summary>
        /// Decimal(10,0) allows whole numbers of up to ten digits, such as 9999999999, which is
        /// larger than int.MaxValue (2147483647), so a nullable decimal rather than an int carries
        /// the full range.
        /// </summary>
        private System.Nullable<decimal> _OrderId;

        private string _waybillcode;

        private string _goodsnumber;

        private string _packway;

        private string _TEL;

        private bool _Uploaded;

        /// <summary>
        /// Nullable Guid for a UniqueIdentifier column; it has no value when the column is NULL.
        /// </summary>
        private System.Nullable<System.Guid> _OFF_ID;

        private System.Nullable<int> _TeamNo;

        private System.Nullable<int> _AlertDay;

        private System.Nullable<decimal> _CompleteTotal;

        /// <summary>
        /// Decimal(10,0) NOT NULL value; a new instance holds 0m. Despite the name, it is not
        /// flagged as a primary key.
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
        /// Kept as text from a VarChar(50) column rather than as a DateTime; this class does no
        /// parsing, so whatever characters the row holds come back unchanged.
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
        /// Nullable byte for a TinyInt column, so values read lie between 0 and 255.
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
        /// Plain int for an Int NOT NULL column, as are the next two fields; each is 0 on a new
        /// instance.
        /// </summary>
        private int _PrePriceNum;

        private System.Nullable<int> _AssetBusinessTypeId;

        private int _PromoRuleId;

        private int _BeforePromoBillNumberId;

        /// <summary>
        /// Plain byte for a TinyInt NOT NULL column, 0 on a new instance; the range is 0 to 255.
        /// </summary>
        private byte _ImportType;

        private System.Nullable<byte> _NewPosBill;

        /// <summary>
        /// Backs the only NVarChar column in the class, so it can carry any Unicode text up to 500
        /// characters, unlike the VarChar columns.
        /// </summary>
        private string _PromotionMsg;

        private System.Nullable<char> _Reconciliation;

        private System.Nullable<decimal> _ARTOTAL;

        private System.Nullable<decimal> _APTOTAL;

        private System.Nullable<decimal> _YSTOTAL;

        private System.Nullable<decimal> _YFTOTAL;

        private System.Nullable<int> _IsAuto;

        private System.Nullable<bool> _IsYapi;

        /// <summary>
        /// Decimal(20,0) allows twenty-digit whole numbers, past long.MaxValue
        /// (9223372036854775807, nineteen digits), while a C# decimal holds up to 28 digits, so
        /// every stored value fits.
        /// </summary>
        private System.Nullable<decimal> _YapiOrderID;

        private string _DeliveryAddress;

        private int _AddDTypeETypeType;

        /// <summary>
        /// Kept as text from a VarChar(20) column, not as a DateTime or TimeSpan; no format is
        /// checked here.
        /// </summary>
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

        /// <summary>
        /// Plain byte for a TinyInt NOT NULL column, 0 on a new instance.
        /// </summary>
        private byte _AdPriceType;

        private System.Nullable<bool> _IsLend;

        private string _ChargeOffBtypeid;

        private int _ChargeOffType;

        private System.Nullable<decimal> _ChargeOffTotal;

        private System.Nullable<decimal> _NChargeOffTotal;

        /// <summary>
        /// The last three fields are nullable, so a row with NULL in these columns reads back as
        /// "no value" rather than 0 or DateTime.MinValue.
        /// </summary>
        private System.Nullable<int> _BillNumberID;

        private System.Nullable<System.DateTime> _ModifyTime;

        private System.Nullable<int> _ModifyCount;

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to materialize rows. This one
        /// leaves every field at its default: strings null, Nullable fields without a value, and
        /// the plain value types at 0, false or DateTime.MinValue.
        /// </summary>
        public ModifyLog_BillIndex()
        {
        }

        /// <summary>
        /// SQL Server DateTime keeps time in steps of about 3.33 milliseconds, so a value read from
        /// this column ends in .000, .003 or .007 of a second; for example, 12.345 seconds comes
        /// back as 12.347.
        /// </summary>
        [Column(Storage = "_BillDate", DbType = "DateTime NOT NULL")]
        public System.DateTime BillDate
        {
            // Returns the backing field as LINQ to SQL wrote it during materialization; there is
            // no lazy loading or conversion on read.
            get
            {
                return this._BillDate;
            }

            set
            {
                // DateTime equality compares only the tick count and ignores Kind. Assigning the
                // same ticks marked Utc over a value marked Local counts as equal, so the field
                // keeps the old Kind.
                if ((this._BillDate != value))
                {
                    this._BillDate = value;

                }
            }
        }

        /// <summary>
        /// CanBeNull = false tells LINQ to SQL that the column holds no NULL, which it relies on
        /// when translating queries over this property; the C# string itself can still be null in
        /// memory.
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
                // String inequality compares contents ordinally. "ABC" replaces "abc", a different
                // string instance with the same characters is skipped, and null versus "" counts
                // as a change.
                if ((this._BillCode != value))
                {
                    this._BillCode = value;

                }
            }
        }

        /// <summary>
        /// Decimal(4,0) NOT NULL keeps values as whole numbers from -9999 to 9999, so any fraction
        /// or fifth digit cannot come from this column.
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
                // Decimal equality ignores scale. If the field holds 5.0m and 5.00m is assigned,
                // the two compare equal, the store is skipped, and ToString still gives "5.0".
                if ((this._BillType != value))
                {
                    this._BillType = value;

                }
            }
        }

        /// <summary>
        /// VarChar(256) stores non-Unicode text, so a value read here is at most 256 characters
        /// from the server's code page.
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
        /// This and the following lowercase *typeid properties map VarChar(50) columns one to one;
        /// their values are plain strings of up to 50 characters, and the class draws no link
        /// between them.
        /// </summary>
        [Column(Storage = "_atypeid", DbType = "VarChar(50)")]
        public string atypeid
        {
            get
            {
                // Returns the string exactly as stored; no trimming, so trailing spaces saved in
                // the column remain.
                return this._atypeid;
            }

            set
            {
                // The comparison is the same ordinal string check as the other string setters;
                // only a differing value reaches the assignment.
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

        /// <summary>
        /// Second column of the ktypeid family; there is also a KTypeID3 further down with
        /// different casing, and each maps its own column.
        /// </summary>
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

        /// <summary>
        /// Char(1) maps to a nullable char: a NULL column gives a Nullable without a value, and any
        /// stored character gives that single char.
        /// </summary>
        [Column(Storage = "_ifcheck", DbType = "Char(1)")]
        public System.Nullable<char> ifcheck
        {
            get
            {
                return this._ifcheck;
            }

            set
            {
                // The lifted != on Nullable<char>: two missing values compare equal and skip the
                // store, a missing value against 'A' differs, and 'A' against 'a' differs because
                // chars compare by code point.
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
        /// Decimal(24,10) leaves 14 digits before the point and 10 after, so the largest magnitude
        /// is 99999999999999.9999999999; a C# decimal's 28 significant digits hold every such value
        /// exactly.
        /// </summary>
        [Column(Storage = "_totalmoney", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> totalmoney
        {
            get
            {
                return this._totalmoney;
            }

            set
            {
                // Lifted decimal? comparison: going from no value to 0m counts as a change and is
                // stored, while 0m to 0.00m compares equal and is skipped because scale is
                // ignored.
                if ((this._totalmoney != value))
                {
                    this._totalmoney = value;

                }
            }
        }

        [Column(Storage = "_totalinmoney", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_totalqty", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_tax", DbType = "Decimal(24,10)")]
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
        /// SmallInt maps to a nullable short, giving a range of -32768 to 32767 or no value.
        /// </summary>
        [Column(Storage = "_period", DbType = "SmallInt")]
        public System.Nullable<short> period
        {
            get
            {
                return this._period;
            }

            set
            {
                // The lifted short? comparison treats a missing value as different from 0, so
                // assigning 0 over null is stored.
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
        /// Int NOT NULL maps to a plain int; a row cannot carry NULL here, and a new object starts
        /// at 0.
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
        /// Bit NOT NULL maps to a plain bool, false on a new instance.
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
        /// Decimal(10,0) nullable: whole numbers of up to ten digits, such as 4000000000, that an
        /// int could not hold.
        /// </summary>
        [Column(Storage = "_OrderId", DbType = "Decimal(10,0)")]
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

        [Column(Storage = "_packway", DbType = "VarChar(20)")]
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

        /// <summary>
        /// Bit NOT NULL, so only true or false; compare with the nullable Bit columns below, which
        /// can also be absent.
        /// </summary>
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

        /// <summary>
        /// Guid equality compares all 16 bytes, so the setter skips only an identical identifier or
        /// a second null.
        /// </summary>
        [Column(Storage = "_OFF_ID", DbType = "UniqueIdentifier")]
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

        [Column(Storage = "_TeamNo", DbType = "Int")]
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

        [Column(Storage = "_AlertDay", DbType = "Int")]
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

        [Column(Storage = "_CompleteTotal", DbType = "Decimal(24,10)")]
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
        /// Decimal(10,0) NOT NULL, so a row always has a whole-number value of up to ten digits;
        /// not marked IsPrimaryKey, so LINQ to SQL uses it for no identity tracking.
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

        /// <summary>
        /// Another Char(1) column held as a nullable char; the same single-character rule applies
        /// to IfStopMoney, jsStyle, jsState and Reconciliation.
        /// </summary>
        [Column(Storage = "_IfAudit", DbType = "Char(1)")]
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
        /// Decimal(24,10) column like totalmoney; values keep up to ten fractional digits, so
        /// 0.0000000001 is the smallest nonzero magnitude a row can hold.
        /// </summary>
        [Column(Storage = "_preferencemoney", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_JF", DbType = "Int")]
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

        [Column(Storage = "_VipCardID", DbType = "Int")]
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

        [Column(Storage = "_vipCZMoney", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_jsStyle", DbType = "Char(1)")]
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

        [Column(Storage = "_jsState", DbType = "Char(1)")]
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

        /// <summary>
        /// Int column held as a nullable int; this and the next four related-looking Int columns
        /// are independent, and nothing here keeps them consistent with one another.
        /// </summary>
        [Column(Storage = "_JieJianBillNumberID", DbType = "Int")]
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

        [Column(Storage = "_JieJianID", DbType = "Int")]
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

        [Column(Storage = "_JieJianState", DbType = "Int")]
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

        [Column(Storage = "_BaoXiuBillNumberID", DbType = "Int")]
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

        [Column(Storage = "_BaoXiuID", DbType = "Int")]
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
        /// VarChar(50) text, not a date type; this class compares and stores it as any other
        /// string, so ordering by this property sorts by characters rather than by time.
        /// </summary>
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
        /// VarChar(3000) is the widest VarChar in the class; values read are plain strings of up to
        /// 3000 characters.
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

        [Column(Storage = "_ifWX", DbType = "Int")]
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
                    // Unlike most setters, this one has no blank line after the assignment; its
                    // behaviour is the same compare-then-store.
                    this._ifWX = value;
                }
            }
        }

        [Column(Storage = "_ifYearBill", DbType = "Int")]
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
        /// Nullable DateTime: NULL in the column reads as no value, and present values carry the
        /// same roughly 3.33 ms granularity as BillDate.
        /// </summary>
        [Column(Storage = "_LastUpdateTime", DbType = "DateTime")]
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
        /// Decimal(10,0) nullable, whereas BillNumberID further down is a nullable int. Comparing
        /// the two in C# lifts the int to decimal, so 42 and 42m compare equal.
        /// </summary>
        [Column(Storage = "_FromBillNumberID", DbType = "Decimal(10,0)")]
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
        /// Bit without NOT NULL maps to a nullable bool, giving three states: no value, false and
        /// true.
        /// </summary>
        [Column(Storage = "_CostSale", DbType = "Bit")]
        public System.Nullable<bool> CostSale
        {
            get
            {
                return this._CostSale;
            }

            set
            {
                // Lifted bool? comparison: null against false is a change and is stored, false
                // against false is skipped.
                if ((this._CostSale != value))
                {
                    this._CostSale = value;

                }
            }
        }

        [Column(Storage = "_OtherInOutType", DbType = "Int")]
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

        [Column(Storage = "_PosBillType", DbType = "Int")]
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

        [Column(Storage = "_checkTime", DbType = "DateTime")]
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

        [Column(Storage = "_posttime", DbType = "DateTime")]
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

        /// <summary>
        /// TinyInt nullable: 0 to 255 or no value.
        /// </summary>
        [Column(Storage = "_ShareMode", DbType = "TinyInt")]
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
        /// VarChar(10), the narrowest string column in the class, so values read are at most ten
        /// characters.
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

        /// <summary>
        /// Decimal(24,10) column distinct from CompleteTotal; the class computes neither from the
        /// other, and each carries whatever the row stores.
        /// </summary>
        [Column(Storage = "_NCompleteTotal", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_ATID", DbType = "Int")]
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

        [Column(Storage = "_IfCargo", DbType = "Bit")]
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

        [Column(Storage = "_InvoiceMoney", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NInvoiceMoney", DbType = "Decimal(24,10)")]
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
        /// The N-prefixed totals here and the ARTOTAL, APTOTAL, YSTOTAL and YFTOTAL columns further
        /// down are separate Decimal(24,10) columns with no relation set in code.
        /// </summary>
        [Column(Storage = "_NARTotal", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NAPTotal", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NYSTotal", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NYFTotal", DbType = "Decimal(24,10)")]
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

        /// <summary>
        /// Int NOT NULL, so reading a row always gives a number; 0 is both the default for a new
        /// object and a possible stored value, so the two cannot be told apart.
        /// </summary>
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

        /// <summary>
        /// TinyInt NOT NULL held as a plain byte, 0 to 255; assigning an int in code needs an
        /// explicit cast, and a cast of 256 wraps to 0 in unchecked context.
        /// </summary>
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
        /// NVarChar(500) NOT NULL with CanBeNull = false: the only Unicode column, and LINQ to SQL
        /// treats it as never NULL when translating queries.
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
        /// Decimal(24,10) nullable; this and the three uppercase totals that follow each hold up to
        /// 14 integer and 10 fractional digits.
        /// </summary>
        [Column(Storage = "_ARTOTAL", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_APTOTAL", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_YSTOTAL", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_YFTOTAL", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_IsAuto", DbType = "Int")]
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
                    // Here too the assignment closes the block without the trailing blank line;
                    // behaviour matches the other setters.
                    this._IsAuto = value;
                }
            }
        }

        [Column(Storage = "_IsYapi", DbType = "Bit")]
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
        /// Decimal(20,0): whole numbers of up to twenty digits, such as 12345678901234567890, which
        /// exceeds long.MaxValue but fits decimal.
        /// </summary>
        [Column(Storage = "_YapiOrderID", DbType = "Decimal(20,0)")]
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
        /// VarChar(256) NOT NULL with CanBeNull = false: rows always supply a string, possibly
        /// empty, and queries treat the column as non-null.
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

        /// <summary>
        /// Int NOT NULL like the other plain int columns: never absent in a row, 0 on a new
        /// instance.
        /// </summary>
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

        /// <summary>
        /// VarChar(20) text rather than a time type; the class checks no format, so any string up
        /// to 20 characters reads back unchanged.
        /// </summary>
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

        /// <summary>
        /// Int NOT NULL, read as a plain int.
        /// </summary>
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

        [Column(Storage = "_IfMulAccount", DbType = "Int")]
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

        [Column(Storage = "_IsFreightMoney", DbType = "Int")]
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
        /// VarChar(300), held as a plain string; FreightPerson and FreightTel below use
        /// VarChar(100).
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
        /// UF1 through UF5 share one shape, VarChar(200) nullable strings, and the class treats
        /// each as an independent column.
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

        /// <summary>
        /// Int nullable: no value when NULL, otherwise a 32-bit integer.
        /// </summary>
        [Column(Storage = "_CID", DbType = "Int")]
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
        /// Decimal(24,10) nullable; a value such as 6.1234567891 keeps all ten fractional digits
        /// when read, since the column scale is 10.
        /// </summary>
        [Column(Storage = "_Rate", DbType = "Decimal(24,10)")]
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
        /// Separate Decimal(24,10) column from totalmoney; nothing in this class multiplies either
        /// by Rate or links them otherwise.
        /// </summary>
        [Column(Storage = "_NTotalMoney", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NTotalInMoney", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NPreferenceMoney", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NVIPCZMoney", DbType = "Decimal(24,10)")]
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

        /// <summary>
        /// Nullable int with a setter that, like IsAuto, ends without a blank line; it still only
        /// stores a differing value.
        /// </summary>
        [Column(Storage = "_billproperty", DbType = "Int")]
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

        /// <summary>
        /// Int NOT NULL; this and the next two plain int columns cannot be NULL in a row.
        /// </summary>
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

        [Column(Storage = "_Discount", DbType = "Decimal(24,10)")]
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
        /// TinyInt NOT NULL as a plain byte, range 0 to 255, 0 on a new instance.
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

        /// <summary>
        /// Nullable Bit: no value, false or true.
        /// </summary>
        [Column(Storage = "_IsLend", DbType = "Bit")]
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

        /// <summary>
        /// Int NOT NULL held as a plain int, while the neighbouring charge-off totals are nullable
        /// decimals.
        /// </summary>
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

        [Column(Storage = "_NChargeOffTotal", DbType = "Decimal(24,10)")]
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
        /// Nullable int for an Int column; to match it against the Decimal(10,0) FromBillNumberID,
        /// C# lifts it to decimal, so 42 equals 42m.
        /// </summary>
        [Column(Storage = "_BillNumberID", DbType = "Int")]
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
        /// Nullable DateTime with the same millisecond rounding as the other DateTime columns; NULL
        /// reads as no value.
        /// </summary>
        [Column(Storage = "_ModifyTime", DbType = "DateTime")]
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
        /// Nullable int for an Int column: a row with NULL gives no value, which compares unequal
        /// to 0, so assigning 0 over it is stored.
        /// </summary>
        [Column(Storage = "_ModifyCount", DbType = "Int")]
        public System.Nullable<int> ModifyCount
        {
            get
            {
                return this._ModifyCount;
            }

            set
            {
                // Last of the compare-then-store setters; with no change events raised, skipping
                // an equal value has no outside effect beyond leaving the field untouched.
                if ((this._ModifyCount != value))
                {
                    this._ModifyCount = value;

                }
            }
        }
    }
}
