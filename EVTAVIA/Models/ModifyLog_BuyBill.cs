/*
 * Describes one row of the dbo.ModifyLog_BuyBill table for LINQ to SQL. LINQ to SQL builds these
 * objects from query results and matches each column to a private field through the Storage name
 * in its ColumnAttribute. Each public property wraps its field: the getter returns the field, and
 * the setter assigns only when the new value differs. There is no validation, no change event and
 * no derived value. Instances share no state and need no call order; a new object holds default
 * values until a query or a caller fills it. The SQL types in the attributes set the limits that
 * values must meet when they reach the database.
 */
using System;
using System.Web;

namespace EVTAVIA.Models
{
    /// <summary>
    /// The table name carries its schema, so queries through a DataContext address
    /// dbo.ModifyLog_BuyBill directly. No ColumnAttribute below sets IsPrimaryKey, and LINQ to SQL
    /// does not insert, update or delete entities of a table that has no key. As mapped, this type
    /// supports reads; writing through a DataContext first needs a key column marked in these
    /// attributes.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ModifyLog_BuyBill")]
    public class ModifyLog_BuyBill
    {
        /// <summary>
        /// Backs BillNumberId. The column is NOT NULL, so the field is a plain decimal and a new
        /// instance holds 0 until it is set.
        /// </summary>
        private decimal _BillNumberId;
        
        private string _PtypeId;
        
        /// <summary>
        /// Nullable because the column allows NULL, so null and 0 are distinct states and both come
        /// back unchanged from the database.
        /// </summary>
        private System.Nullable<decimal> _Qty;
        
        private System.Nullable<decimal> _SalePrice;
        
        private System.Nullable<decimal> _discount;
        
        private System.Nullable<decimal> _DiscountPrice;
        
        /// <summary>
        /// Backs jobnumber, whose VarChar(20) is the tightest text limit in this mapping.
        /// </summary>
        private string _jobnumber;
        
        private System.Nullable<decimal> _total;
        
        /// <summary>
        /// Unlike _ProduceDate and _ValidDate, this is a real DateTime, so only this value arrives
        /// already parsed as a date.
        /// </summary>
        private System.Nullable<System.DateTime> _OutFactoryDate;
        
        private System.Nullable<decimal> _TaxPrice;
        
        private System.Nullable<decimal> _TaxTotal;
        
        private string _comment;
        
        /// <summary>
        /// _TeamNo1 and _TeamNo are separate nullable int columns, and nothing here ties one to the
        /// other.
        /// </summary>
        private System.Nullable<int> _TeamNo1;
        
        private System.Nullable<int> _TeamNo;
        
        /// <summary>
        /// _ID, _orderid and _IsUnit2 are NOT NULL ints, so a fresh instance holds 0 rather than
        /// null. A 0 written back is stored as a real value, not as an absent one.
        /// </summary>
        private int _ID;
        
        private int _orderid;
        
        private int _IsUnit2;
        
        /// <summary>
        /// Backs Serial, the only VarChar(MAX) column, so the mapping puts no length cap on it.
        /// </summary>
        private string _Serial;
        
        private System.Nullable<decimal> _InputCostPrice;
        
        private System.Nullable<int> _GoodsOrder;
        
        private System.Nullable<decimal> _BackQty;
        
        private string _GoodsNumber;
        
        /// <summary>
        /// _ProduceDate and _ValidDate hold dates as text of up to 50 characters, and no format is
        /// enforced. Comparing or sorting them compares strings, so "9/1" sorts after "10/1"
        /// because '9' is greater than '1'.
        /// </summary>
        private string _ProduceDate;
        
        private string _ValidDate;
        
        private string _GoodsBTypeID;
        
        private System.Nullable<decimal> _CompleteQTY;
        
        private System.Nullable<decimal> _GoodsCostPrice;
        
        private System.Nullable<decimal> _GoodsCostTotal;
        
        private System.Nullable<int> _HandZeroCost;
        
        private System.Nullable<decimal> _SaleTotal;
        
        private System.Nullable<decimal> _Tax;
        
        private string _KTypeID;
        
        private string _Stypeid;
        
        /// <summary>
        /// _FromBillNumberID and _FromBillID use the same Decimal(10,0) type as _BillNumberId but
        /// allow NULL, so either one can be absent.
        /// </summary>
        private System.Nullable<decimal> _FromBillNumberID;
        
        private System.Nullable<decimal> _FromBillID;
        
        private System.Nullable<decimal> _ShareFee;
        
        private System.Nullable<decimal> _TaxMoney;
        
        /// <summary>
        /// The N-prefixed fields from here to _NTaxMoney repeat the shape of the unprefixed price,
        /// total and tax fields. Each is stored on its own, and no value is ever copied from one
        /// set to the other.
        /// </summary>
        private System.Nullable<decimal> _NSalePrice;
        
        private System.Nullable<decimal> _NSaleTotal;
        
        private System.Nullable<decimal> _NDiscountPrice;
        
        private System.Nullable<decimal> _NTotal;
        
        private System.Nullable<decimal> _NTaxPrice;
        
        private System.Nullable<decimal> _NTaxTotal;
        
        private System.Nullable<decimal> _NTaxMoney;
        
        /// <summary>
        /// _UnitID and _NUnitID are nullable ints with no lookup. _NUnitMsg and _MUnitMsg are the
        /// only text fields in the unit groups, and each is capped at 50 characters.
        /// </summary>
        private System.Nullable<int> _UnitID;
        
        private System.Nullable<int> _NUnitID;
        
        private System.Nullable<decimal> _NQty;
        
        private System.Nullable<decimal> _UnitRate;
        
        private string _NUnitMsg;
        
        /// <summary>
        /// The M-prefixed fields, and the CurM-prefixed ones after them, form two more independent
        /// groups; no rate here is ever applied to a quantity or a price.
        /// </summary>
        private System.Nullable<int> _MUnitID;
        
        private System.Nullable<decimal> _MQty;
        
        private System.Nullable<decimal> _MUnitRate;
        
        private string _MUnitMsg;
        
        private System.Nullable<decimal> _MSalePrice;
        
        private System.Nullable<decimal> _MDiscountPrice;
        
        private System.Nullable<decimal> _MTaxPrice;
        
        private System.Nullable<decimal> _CurMSalePrice;
        
        private System.Nullable<decimal> _CurMDiscountPrice;
        
        private System.Nullable<decimal> _CurMTaxPrice;
        
        private System.Nullable<int> _CargoID;
        
        /// <summary>
        /// _ItemID is the only BigInt column, so it is a nullable long and accepts values above
        /// int.MaxValue (2,147,483,647).
        /// </summary>
        private System.Nullable<long> _ItemID;
        
        private System.Nullable<int> _IsCombined;
        
        private string _entryCode;
        
        private System.Nullable<decimal> _InvoiceQty;
        
        private System.Nullable<decimal> _InvoiceMoney;
        
        private System.Nullable<decimal> _NInvoiceMoney;
        
        /// <summary>
        /// _IsGift is NOT NULL and typed int rather than bool, so any integer is accepted, not only
        /// 0 and 1, and a new instance reports 0.
        /// </summary>
        private int _IsGift;
        
        private System.Nullable<decimal> _CompleteTotal;
        
        private System.Nullable<decimal> _NCompleteTotal;
        
        /// <summary>
        /// _LendBillNumberID and _LendBillID follow the nullable Decimal(10,0) pattern of the From
        /// pair.
        /// </summary>
        private System.Nullable<decimal> _LendBillNumberID;
        
        private System.Nullable<decimal> _LendBillID;
        
        private System.Nullable<int> _ShowOrder;
        
        /// <summary>
        /// _ModifyTime and _ModifyCount are both nullable, so a row may lack either one, and
        /// nothing in this class sets them.
        /// </summary>
        private System.Nullable<System.DateTime> _ModifyTime;
        
        private System.Nullable<int> _ModifyCount;
        
        /// <summary>
        /// Leaves every field at its CLR default: 0 for the five NOT NULL members and null for all
        /// others. LINQ to SQL calls this parameterless constructor when it builds objects from
        /// rows.
        /// </summary>
        public ModifyLog_BuyBill()
        {
        }
        
        /// <summary>
        /// Decimal(10,0) holds whole numbers of up to ten digits, so the largest value the column
        /// can store is 9,999,999,999, and it has no room for a fractional part.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            // Because Storage points at the field, LINQ to SQL fills _BillNumberId directly when
            // it loads rows. This setter runs only when application code assigns the property.
            set
            {
                // The check skips an assignment that would change nothing. With no
                // change-notification interface it has no other effect, so every setter in the
                // class behaves like a plain assignment.
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar(50) is non-Unicode, so characters outside the database code page may not survive
        /// storage, and a string longer than 50 characters does not fit the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeId", DbType="VarChar(50)")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                // String != compares contents, so assigning an equal but separate string instance
                // leaves the existing reference in place.
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(24,10) keeps 10 digits after the point and 14 before it. A quantity such as
        /// 12345678901234.5 fits, while 123456789012345, with 15 integer digits, does not.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                // The lifted != on decimal? treats null as different from every number, so both
                // null-to-0 and 0-to-null assign. It also ignores scale, so setting 2.50 over a
                // stored 2.5 skips the assignment and keeps 2.5 with its scale.
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }
        
        /// <summary>
        /// SalePrice, discount, DiscountPrice and total are stored side by side but never derived
        /// from one another here. Qty 2 with DiscountPrice 5 can sit beside a total of 7, and
        /// nothing changes it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalePrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> SalePrice
        {
            get
            {
                return this._SalePrice;
            }
            set
            {
                if ((this._SalePrice != value))
                {
                    this._SalePrice = value;
                }
            }
        }
        
        /// <summary>
        /// With no Name in the attribute, LINQ to SQL uses the member name as the column name.
        /// Renaming this property, or any other here, therefore changes the column it queries.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_discount", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> discount
        {
            get
            {
                return this._discount;
            }
            set
            {
                if ((this._discount != value))
                {
                    this._discount = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> DiscountPrice
        {
            get
            {
                return this._DiscountPrice;
            }
            set
            {
                if ((this._DiscountPrice != value))
                {
                    this._DiscountPrice = value;
                }
            }
        }
        
        /// <summary>
        /// A jobnumber of 21 characters does not fit this VarChar(20) column, and the setter does
        /// not check the length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jobnumber", DbType="VarChar(20)")]
        public string jobnumber
        {
            get
            {
                return this._jobnumber;
            }
            set
            {
                if ((this._jobnumber != value))
                {
                    this._jobnumber = value;
                }
            }
        }
        
        /// <summary>
        /// total is an independent stored value. Setting Qty or a price does not recompute it, and
        /// setting it does not change them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_total", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> total
        {
            get
            {
                return this._total;
            }
            set
            {
                if ((this._total != value))
                {
                    this._total = value;
                }
            }
        }
        
        /// <summary>
        /// SQL datetime cannot hold dates below its lower bound, such as DateTime.MinValue. It also
        /// rounds times to 1/300 of a second, so a value read back may differ slightly from the one
        /// assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactoryDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
            set
            {
                if ((this._OutFactoryDate != value))
                {
                    this._OutFactoryDate = value;
                }
            }
        }
        
        /// <summary>
        /// TaxPrice, TaxTotal, and the Tax and TaxMoney columns further down are separate stored
        /// values; nothing here computes tax from a rate.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> TaxPrice
        {
            get
            {
                return this._TaxPrice;
            }
            set
            {
                if ((this._TaxPrice != value))
                {
                    this._TaxPrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTotal", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> TaxTotal
        {
            get
            {
                return this._TaxTotal;
            }
            set
            {
                if ((this._TaxTotal != value))
                {
                    this._TaxTotal = value;
                }
            }
        }
        
        /// <summary>
        /// comment is capped at 255 non-Unicode characters, and longer text is not trimmed here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(255)")]
        public string comment
        {
            get
            {
                return this._comment;
            }
            set
            {
                if ((this._comment != value))
                {
                    this._comment = value;
                }
            }
        }
        
        /// <summary>
        /// int? maps the nullable Int column. The setter treats two nulls as equal, so assigning
        /// null over null does nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TeamNo1", DbType="Int")]
        public System.Nullable<int> TeamNo1
        {
            get
            {
                return this._TeamNo1;
            }
            set
            {
                if ((this._TeamNo1 != value))
                {
                    this._TeamNo1 = value;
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
        
        /// <summary>
        /// ID is NOT NULL and marked neither as a key nor as database-generated. Its value is
        /// whatever the caller or the loaded row supplies, and no uniqueness is checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
        public int ID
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
        
        /// <summary>
        /// orderid follows the same NOT NULL int pattern, and a value of 0 is stored as 0, not
        /// treated as missing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderid", DbType="Int NOT NULL")]
        public int orderid
        {
            get
            {
                return this._orderid;
            }
            set
            {
                if ((this._orderid != value))
                {
                    this._orderid = value;
                }
            }
        }
        
        /// <summary>
        /// IsUnit2 is an int, not a bool, so any integer passes through the setter unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUnit2", DbType="Int NOT NULL")]
        public int IsUnit2
        {
            get
            {
                return this._IsUnit2;
            }
            set
            {
                if ((this._IsUnit2 != value))
                {
                    this._IsUnit2 = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar(MAX) removes the length cap for Serial, but the non-Unicode limit of the other
        /// VarChar columns still applies.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Serial", DbType="VarChar(MAX)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InputCostPrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> InputCostPrice
        {
            get
            {
                return this._InputCostPrice;
            }
            set
            {
                if ((this._InputCostPrice != value))
                {
                    this._InputCostPrice = value;
                }
            }
        }
        
        /// <summary>
        /// GoodsOrder is a nullable int with no range check, so negative values are stored as
        /// given.
        /// </summary>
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
        
        /// <summary>
        /// BackQty has the same Decimal(24,10) limits as Qty, and nothing compares it with Qty or
        /// CompleteQTY.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackQty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> BackQty
        {
            get
            {
                return this._BackQty;
            }
            set
            {
                if ((this._BackQty != value))
                {
                    this._BackQty = value;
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
        
        /// <summary>
        /// ProduceDate is text, not DateTime, so no conversion or date check happens when it is
        /// loaded or assigned.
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
        
        /// <summary>
        /// ValidDate uses the same text form as ProduceDate, so the string-sorting caveat on its
        /// field applies here too.
        /// </summary>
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsBTypeID", DbType="VarChar(50)")]
        public string GoodsBTypeID
        {
            get
            {
                return this._GoodsBTypeID;
            }
            set
            {
                if ((this._GoodsBTypeID != value))
                {
                    this._GoodsBTypeID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteQTY", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> CompleteQTY
        {
            get
            {
                return this._CompleteQTY;
            }
            set
            {
                if ((this._CompleteQTY != value))
                {
                    this._CompleteQTY = value;
                }
            }
        }
        
        /// <summary>
        /// GoodsCostPrice and GoodsCostTotal are stored separately, so a change to one does not
        /// affect the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostPrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> GoodsCostPrice
        {
            get
            {
                return this._GoodsCostPrice;
            }
            set
            {
                if ((this._GoodsCostPrice != value))
                {
                    this._GoodsCostPrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsCostTotal", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> GoodsCostTotal
        {
            get
            {
                return this._GoodsCostTotal;
            }
            set
            {
                if ((this._GoodsCostTotal != value))
                {
                    this._GoodsCostTotal = value;
                }
            }
        }
        
        /// <summary>
        /// HandZeroCost is a nullable int with three states: null, 0 and any other number. None of
        /// them is interpreted here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HandZeroCost", DbType="Int")]
        public System.Nullable<int> HandZeroCost
        {
            get
            {
                return this._HandZeroCost;
            }
            set
            {
                if ((this._HandZeroCost != value))
                {
                    this._HandZeroCost = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleTotal", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> SaleTotal
        {
            get
            {
                return this._SaleTotal;
            }
            set
            {
                if ((this._SaleTotal != value))
                {
                    this._SaleTotal = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> Tax
        {
            get
            {
                return this._Tax;
            }
            set
            {
                if ((this._Tax != value))
                {
                    this._Tax = value;
                }
            }
        }
        
        /// <summary>
        /// KTypeID and Stypeid are free text of up to 50 characters, and this class checks them
        /// against no other table.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID", DbType="VarChar(50)")]
        public string KTypeID
        {
            get
            {
                return this._KTypeID;
            }
            set
            {
                if ((this._KTypeID != value))
                {
                    this._KTypeID = value;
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
        /// FromBillNumberID has the same Decimal(10,0) type as BillNumberId but allows NULL, so it
        /// maps to decimal? and may be absent.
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromBillID", DbType="Decimal(10,0)")]
        public System.Nullable<decimal> FromBillID
        {
            get
            {
                return this._FromBillID;
            }
            set
            {
                if ((this._FromBillID != value))
                {
                    this._FromBillID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShareFee", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> ShareFee
        {
            get
            {
                return this._ShareFee;
            }
            set
            {
                if ((this._ShareFee != value))
                {
                    this._ShareFee = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxMoney", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> TaxMoney
        {
            get
            {
                return this._TaxMoney;
            }
            set
            {
                if ((this._TaxMoney != value))
                {
                    this._TaxMoney = value;
                }
            }
        }
        
        /// <summary>
        /// The N-prefixed decimals share the Decimal(24,10) limits of their unprefixed
        /// counterparts, with 14 integer and 10 fractional digits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSalePrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> NSalePrice
        {
            get
            {
                return this._NSalePrice;
            }
            set
            {
                if ((this._NSalePrice != value))
                {
                    this._NSalePrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NSaleTotal", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> NSaleTotal
        {
            get
            {
                return this._NSaleTotal;
            }
            set
            {
                if ((this._NSaleTotal != value))
                {
                    this._NSaleTotal = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NDiscountPrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> NDiscountPrice
        {
            get
            {
                return this._NDiscountPrice;
            }
            set
            {
                if ((this._NDiscountPrice != value))
                {
                    this._NDiscountPrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTotal", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> NTotal
        {
            get
            {
                return this._NTotal;
            }
            set
            {
                if ((this._NTotal != value))
                {
                    this._NTotal = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxPrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> NTaxPrice
        {
            get
            {
                return this._NTaxPrice;
            }
            set
            {
                if ((this._NTaxPrice != value))
                {
                    this._NTaxPrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxTotal", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> NTaxTotal
        {
            get
            {
                return this._NTaxTotal;
            }
            set
            {
                if ((this._NTaxTotal != value))
                {
                    this._NTaxTotal = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NTaxMoney", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> NTaxMoney
        {
            get
            {
                return this._NTaxMoney;
            }
            set
            {
                if ((this._NTaxMoney != value))
                {
                    this._NTaxMoney = value;
                }
            }
        }
        
        /// <summary>
        /// UnitID is a nullable Int, and no unit lookup or conversion is done here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitID", DbType="Int")]
        public System.Nullable<int> UnitID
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUnitID", DbType="Int")]
        public System.Nullable<int> NUnitID
        {
            get
            {
                return this._NUnitID;
            }
            set
            {
                if ((this._NUnitID != value))
                {
                    this._NUnitID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NQty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> NQty
        {
            get
            {
                return this._NQty;
            }
            set
            {
                if ((this._NQty != value))
                {
                    this._NQty = value;
                }
            }
        }
        
        /// <summary>
        /// UnitRate is stored as given and never multiplied into NQty or Qty by this class, so a
        /// rate of 12 beside NQty 3 does not produce a Qty of 36 here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> UnitRate
        {
            get
            {
                return this._UnitRate;
            }
            set
            {
                if ((this._UnitRate != value))
                {
                    this._UnitRate = value;
                }
            }
        }
        
        /// <summary>
        /// NUnitMsg is text of up to 50 non-Unicode characters and is not built from NUnitID or
        /// UnitRate here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NUnitMsg", DbType="VarChar(50)")]
        public string NUnitMsg
        {
            get
            {
                return this._NUnitMsg;
            }
            set
            {
                if ((this._NUnitMsg != value))
                {
                    this._NUnitMsg = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitID", DbType="Int")]
        public System.Nullable<int> MUnitID
        {
            get
            {
                return this._MUnitID;
            }
            set
            {
                if ((this._MUnitID != value))
                {
                    this._MUnitID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MQty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> MQty
        {
            get
            {
                return this._MQty;
            }
            set
            {
                if ((this._MQty != value))
                {
                    this._MQty = value;
                }
            }
        }
        
        /// <summary>
        /// MUnitRate is likewise stored, not applied, so MQty keeps whatever value is assigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitRate", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> MUnitRate
        {
            get
            {
                return this._MUnitRate;
            }
            set
            {
                if ((this._MUnitRate != value))
                {
                    this._MUnitRate = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MUnitMsg", DbType="VarChar(50)")]
        public string MUnitMsg
        {
            get
            {
                return this._MUnitMsg;
            }
            set
            {
                if ((this._MUnitMsg != value))
                {
                    this._MUnitMsg = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MSalePrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> MSalePrice
        {
            get
            {
                return this._MSalePrice;
            }
            set
            {
                if ((this._MSalePrice != value))
                {
                    this._MSalePrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MDiscountPrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> MDiscountPrice
        {
            get
            {
                return this._MDiscountPrice;
            }
            set
            {
                if ((this._MDiscountPrice != value))
                {
                    this._MDiscountPrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MTaxPrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> MTaxPrice
        {
            get
            {
                return this._MTaxPrice;
            }
            set
            {
                if ((this._MTaxPrice != value))
                {
                    this._MTaxPrice = value;
                }
            }
        }
        
        /// <summary>
        /// The CurM-prefixed prices are independent columns, and setting one leaves the M-prefixed
        /// prices untouched.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMSalePrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> CurMSalePrice
        {
            get
            {
                return this._CurMSalePrice;
            }
            set
            {
                if ((this._CurMSalePrice != value))
                {
                    this._CurMSalePrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMDiscountPrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> CurMDiscountPrice
        {
            get
            {
                return this._CurMDiscountPrice;
            }
            set
            {
                if ((this._CurMDiscountPrice != value))
                {
                    this._CurMDiscountPrice = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurMTaxPrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> CurMTaxPrice
        {
            get
            {
                return this._CurMTaxPrice;
            }
            set
            {
                if ((this._CurMTaxPrice != value))
                {
                    this._CurMTaxPrice = value;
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
        /// BigInt maps to long?, so ItemID can hold values beyond int range, such as 3,000,000,000.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemID", DbType="BigInt")]
        public System.Nullable<long> ItemID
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
        /// IsCombined is a nullable int, so null, 0 and 1 are three different stored states, and
        /// none is checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsCombined", DbType="Int")]
        public System.Nullable<int> IsCombined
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
        
        /// <summary>
        /// entryCode allows up to 200 non-Unicode characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_entryCode", DbType="VarChar(200)")]
        public string entryCode
        {
            get
            {
                return this._entryCode;
            }
            set
            {
                if ((this._entryCode != value))
                {
                    this._entryCode = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceQty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> InvoiceQty
        {
            get
            {
                return this._InvoiceQty;
            }
            set
            {
                if ((this._InvoiceQty != value))
                {
                    this._InvoiceQty = value;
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
        /// IsGift is one of the five NOT NULL columns. Because int cannot be null, a loaded row
        /// never reports it as missing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsGift", DbType="Int NOT NULL")]
        public int IsGift
        {
            get
            {
                return this._IsGift;
            }
            set
            {
                if ((this._IsGift != value))
                {
                    this._IsGift = value;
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
        
        /// <summary>
        /// LendBillNumberID allows NULL and whole numbers of up to ten digits, like
        /// FromBillNumberID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LendBillNumberID", DbType="Decimal(10,0)")]
        public System.Nullable<decimal> LendBillNumberID
        {
            get
            {
                return this._LendBillNumberID;
            }
            set
            {
                if ((this._LendBillNumberID != value))
                {
                    this._LendBillNumberID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LendBillID", DbType="Decimal(10,0)")]
        public System.Nullable<decimal> LendBillID
        {
            get
            {
                return this._LendBillID;
            }
            set
            {
                if ((this._LendBillID != value))
                {
                    this._LendBillID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShowOrder", DbType="Int")]
        public System.Nullable<int> ShowOrder
        {
            get
            {
                return this._ShowOrder;
            }
            set
            {
                if ((this._ShowOrder != value))
                {
                    this._ShowOrder = value;
                }
            }
        }
        
        /// <summary>
        /// ModifyTime has the same SQL datetime limits as OutFactoryDate. Nothing here stamps it
        /// automatically, so it stays null unless a row or a caller supplies it.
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
        /// ModifyCount is a plain stored int? that the class never increments, so it changes only
        /// when assigned or reloaded.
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
                if ((this._ModifyCount != value))
                {
                    this._ModifyCount = value;
                }
            }
        }
    }
}
