/*
 * Maps rows of the dbo.LoseBill table to objects for LINQ to SQL, one private storage field and
 * one wrapping property per column. Identifiers are held as text, quantities and amounts as
 * nullable decimals, several groups of unit columns as nullable ints, decimals and text, plus a
 * database-generated ID. Every setter follows the same sequence: compare with the stored value,
 * then, only on a difference, call the Changing hook with the new value, assign, and call the
 * Changed hook. The hooks are declared without bodies in the second partial part. No property
 * computes or checks one value from another, so Qty, Price and Total are not kept in step here.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LoseBill")]
    public partial class LoseBill
    {
        /// <summary>
        /// Decimal(10,0) allows whole numbers of up to 10 digits, yet the field is a C# decimal,
        /// which also holds fractions. A value such as 12.5 passes the setter, while the column's
        /// scale of 0 leaves no room for the .5.
        /// </summary>
        private decimal _BillNumberId;

        private string _PtypeId;

        /// <summary>
        /// Null here stands for NULL in the column and is distinct from 0. Decimal(24,10) allows 14
        /// digits before the point and 10 after.
        /// </summary>
        private System.Nullable<decimal> _Qty;

        private string _JobNumber;

        private System.Nullable<int> _GoodsNo;

        /// <summary>
        /// The SQL DateTime type starts at the year 1753, a narrower range than System.DateTime. A
        /// value such as DateTime.MinValue therefore fits this field but not the column.
        /// </summary>
        private System.Nullable<System.DateTime> _OutFactoryDate;

        private string _comment;

        /// <summary>
        /// IsUnit2 is a non-null int, so a new object starts at 0, and the setter accepts any int,
        /// not only 0 or 1.
        /// </summary>
        private int _IsUnit2;

        /// <summary>
        /// The database fills _ID on insert; the mapping on the ID property controls how it is read
        /// back.
        /// </summary>
        private int _ID;

        private string _Serial;

        private System.Nullable<decimal> _InputCostPrice;

        private System.Nullable<int> _GoodsOrder;

        private string _GoodsNumber;

        /// <summary>
        /// ProduceDate and ValidDate are text columns of up to 50 characters, not dates, and
        /// nothing here parses or checks their format.
        /// </summary>
        private string _ProduceDate;

        private string _ValidDate;

        private string _GoodsBTypeID;

        private System.Nullable<decimal> _GoodsCostPrice;

        /// <summary>
        /// GoodsCostTotal is stored independently of GoodsCostPrice and Qty; no code in this class
        /// multiplies them.
        /// </summary>
        private System.Nullable<decimal> _GoodsCostTotal;

        /// <summary>
        /// HandZeroCost is an int? rather than a bool, so the setter accepts null or any integer.
        /// </summary>
        private System.Nullable<int> _HandZeroCost;

        private System.Nullable<decimal> _Price;

        private System.Nullable<decimal> _Total;

        private string _Stypeid;

        private System.Nullable<int> _UnitID;

        private System.Nullable<int> _NUnitID;

        private System.Nullable<decimal> _NQty;

        private System.Nullable<decimal> _UnitRate;

        private string _NUnitMsg;

        private System.Nullable<int> _MUnitID;

        private System.Nullable<decimal> _MQty;

        private System.Nullable<decimal> _MUnitRate;

        private string _MUnitMsg;

        private System.Nullable<decimal> _MPrice;

        private System.Nullable<int> _CargoID;

        /// <summary>
        /// The column is BigInt, so the field uses long. That reaches about 9.2 quintillion, far
        /// beyond int's 2,147,483,647.
        /// </summary>
        private System.Nullable<long> _ItemID;

        private System.Nullable<int> _IsCombined;

        private System.Nullable<int> _ShowOrder;

        private System.Nullable<decimal> _OutFactQty;

        /// <summary>
        /// Only OnCreated runs. Value fields stay at 0 and every nullable and string field at null,
        /// so BillNumberId reads 0 until it is set.
        /// </summary>
        public LoseBill()
        {
            OnCreated();
        }

        /// <summary>
        /// BillNumberId is NOT NULL and a plain decimal, so it can never hold null. Rows loaded
        /// from the database write _BillNumberId directly, bypassing this setter and its hooks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                if ((this._BillNumberId != value))
                {
                    this.OnBillNumberIdChanging(value);
                    this._BillNumberId = value;
                    this.OnBillNumberIdChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PtypeId", DbType="VarChar(50)")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                if ((this._PtypeId != value))
                {
                    this.OnPtypeIdChanging(value);
                    this._PtypeId = value;
                    this.OnPtypeIdChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                // Null against null counts as equal and skips the hooks; null against 0 counts as
                // a change. Decimal equality ignores trailing zeros, so setting 2.50 when 2.5 is
                // stored fires nothing and keeps 2.5.
                if ((this._Qty != value))
                {
                    this.OnQtyChanging(value);
                    this._Qty = value;
                    this.OnQtyChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNumber", DbType="VarChar(20)")]
        public string JobNumber
        {
            get
            {
                return this._JobNumber;
            }
            set
            {
                if ((this._JobNumber != value))
                {
                    this.OnJobNumberChanging(value);
                    this._JobNumber = value;
                    this.OnJobNumberChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNo", DbType="Int")]
        public System.Nullable<int> GoodsNo
        {
            get
            {
                return this._GoodsNo;
            }
            set
            {
                // Under int? comparison, assigning 5 over null or null over 5 both count as
                // changes and call the hooks.
                if ((this._GoodsNo != value))
                {
                    this.OnGoodsNoChanging(value);
                    this._GoodsNo = value;
                    this.OnGoodsNoChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactoryDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
            set
            {
                // DateTime equality compares only the tick count. Two values with the same ticks
                // but a different Kind count as equal, so the stored Kind is kept and no hook
                // runs.
                if ((this._OutFactoryDate != value))
                {
                    this.OnOutFactoryDateChanging(value);
                    this._OutFactoryDate = value;
                    this.OnOutFactoryDateChanged();
                }
            }
        }

        /// <summary>
        /// The property and column are both lower case, and this property's hooks are named
        /// Oncommentging and OncommentgedChanged. An implementation must match those exact names.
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
                    // As in the other setters, the hook sees the new value while _comment still
                    // holds the old one.
                    this.Oncommentging(value);
                    this._comment = value;
                    this.OncommentgedChanged();
                }
            }
        }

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
                    this.OnIsUnit2Changing(value);
                    this._IsUnit2 = value;
                    this.OnIsUnit2Changed();
                }
            }
        }

        /// <summary>
        /// IsDbGenerated on an IDENTITY column means LINQ to SQL leaves ID out of the INSERT and
        /// reads the generated value back. AutoSync.Always refreshes it after both inserts and
        /// updates, writing through _ID, so these hooks do not run for that refresh.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // The database chooses the identity, so a value assigned here before insert is not
                // sent; assigning it only changes the object and runs the hooks.
                if ((this._ID != value))
                {
                    this.OnIDChanging(value);
                    this._ID = value;
                    this.OnIDChanged();
                }
            }
        }

        /// <summary>
        /// VarChar(MAX) has no fixed length, unlike the other string columns, so the mapping puts
        /// no length bound on Serial.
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
                    this.OnSerialChanging(value);
                    this._Serial = value;
                    this.OnSerialChanged();
                }
            }
        }

        /// <summary>
        /// InputCostPrice, GoodsCostPrice, Price and MPrice share the Decimal(24,10) type. A value
        /// with more than 10 decimal places, such as 0.12345678901, carries more scale than the
        /// column keeps.
        /// </summary>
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
                    this.OnInputCostPriceChanging(value);
                    this._InputCostPrice = value;
                    this.OnInputCostPriceChanged();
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
                    this.OnGoodsOrderChanging(value);
                    this._GoodsOrder = value;
                    this.OnGoodsOrderChanged();
                }
            }
        }

        /// <summary>
        /// GoodsNumber is text of up to 100 characters, separate from the int? columns GoodsNo and
        /// GoodsOrder; none of the three is derived from another here.
        /// </summary>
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
                    this.OnGoodsNumberChanging(value);
                    this._GoodsNumber = value;
                    this.OnGoodsNumberChanged();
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
                    this.OnProduceDateChanging(value);
                    this._ProduceDate = value;
                    this.OnProduceDateChanged();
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
                    this.OnValidDateChanging(value);
                    this._ValidDate = value;
                    this.OnValidDateChanged();
                }
            }
        }

        /// <summary>
        /// GoodsBTypeID is held as text of up to 50 characters and compared case-sensitively, so
        /// "b1" over "B1" runs the hooks.
        /// </summary>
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
                    this.OnGoodsBTypeIDChanging(value);
                    this._GoodsBTypeID = value;
                    this.OnGoodsBTypeIDChanged();
                }
            }
        }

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
                    this.OnGoodsCostPriceChanging(value);
                    this._GoodsCostPrice = value;
                    this.OnGoodsCostPriceChanged();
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
                    this.OnGoodsCostTotalChanging(value);
                    this._GoodsCostTotal = value;
                    this.OnGoodsCostTotalChanged();
                }
            }
        }

        /// <summary>
        /// Only the exact stored integer matters to the comparison: 0 over null is a change, 0 over
        /// 0 is not.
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
                    this.OnHandZeroCostChanging(value);
                    this._HandZeroCost = value;
                    this.OnHandZeroCostChanged();
                }
            }
        }

        /// <summary>
        /// Price and Total are set independently. Assigning Price 3 while Qty is 4 leaves Total as
        /// it was, not 12.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                if ((this._Price != value))
                {
                    this.OnPriceChanging(value);
                    this._Price = value;
                    this.OnPriceChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                if ((this._Total != value))
                {
                    this.OnTotalChanging(value);
                    this._Total = value;
                    this.OnTotalChanged();
                }
            }
        }

        /// <summary>
        /// Stypeid and PtypeId are values of up to 50 characters held as text. The setter compares
        /// them case-sensitively, so "a1" over "A1" runs the hooks.
        /// </summary>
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
                    this.OnStypeidChanging(value);
                    this._Stypeid = value;
                    this.OnStypeidChanged();
                }
            }
        }

        /// <summary>
        /// UnitID, NUnitID and MUnitID are each int? and set on their own; changing one does not
        /// touch the others.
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
                    this.OnUnitIDChanging(value);
                    this._UnitID = value;
                    this.OnUnitIDChanged();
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
                    this.OnNUnitIDChanging(value);
                    this._NUnitID = value;
                    this.OnNUnitIDChanged();
                }
            }
        }

        /// <summary>
        /// NQty and UnitRate are stored separately. Nothing here derives NQty from Qty and
        /// UnitRate, so code that changes one has to set the related values itself.
        /// </summary>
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
                    this.OnNQtyChanging(value);
                    this._NQty = value;
                    this.OnNQtyChanged();
                }
            }
        }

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
                    this.OnUnitRateChanging(value);
                    this._UnitRate = value;
                    this.OnUnitRateChanged();
                }
            }
        }

        /// <summary>
        /// NUnitMsg and MUnitMsg are VarChar(50) text columns, and their setters do no length
        /// check.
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
                    this.OnNUnitMsgChanging(value);
                    this._NUnitMsg = value;
                    this.OnNUnitMsgChanged();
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
                    this.OnMUnitIDChanging(value);
                    this._MUnitID = value;
                    this.OnMUnitIDChanged();
                }
            }
        }

        /// <summary>
        /// The M-prefixed columns MUnitID, MQty, MUnitRate, MUnitMsg and MPrice form a set like the
        /// N-prefixed ones, each mapped and set on its own.
        /// </summary>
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
                    this.OnMQtyChanging(value);
                    this._MQty = value;
                    this.OnMQtyChanged();
                }
            }
        }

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
                    this.OnMUnitRateChanging(value);
                    this._MUnitRate = value;
                    this.OnMUnitRateChanged();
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
                    this.OnMUnitMsgChanging(value);
                    this._MUnitMsg = value;
                    this.OnMUnitMsgChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MPrice", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> MPrice
        {
            get
            {
                return this._MPrice;
            }
            set
            {
                if ((this._MPrice != value))
                {
                    this.OnMPriceChanging(value);
                    this._MPrice = value;
                    this.OnMPriceChanged();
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
                    this.OnCargoIDChanging(value);
                    this._CargoID = value;
                    this.OnCargoIDChanged();
                }
            }
        }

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
                    this.OnItemIDChanging(value);
                    this._ItemID = value;
                    this.OnItemIDChanged();
                }
            }
        }

        /// <summary>
        /// IsCombined and ShowOrder are int?, so null, 0 and any other integer are all distinct
        /// stored values, and the setter doesn't restrict them to 0 or 1.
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
                    this.OnIsCombinedChanging(value);
                    this._IsCombined = value;
                    this.OnIsCombinedChanged();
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
                    this.OnShowOrderChanging(value);
                    this._ShowOrder = value;
                    this.OnShowOrderChanged();
                }
            }
        }

        /// <summary>
        /// OutFactQty is a Decimal(24,10) quantity separate from Qty and NQty; no setter updates
        /// one from another.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OutFactQty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> OutFactQty
        {
            get
            {
                return this._OutFactQty;
            }
            set
            {
                if ((this._OutFactQty != value))
                {
                    this.OnOutFactQtyChanging(value);
                    this._OutFactQty = value;
                    this.OnOutFactQtyChanged();
                }
            }
        }
    }
    #region 定义所有分部方法
    public partial class LoseBill
    {
        /// <summary>
        /// All declarations below are void partial methods without bodies. When no other part
        /// implements one, C# removes every call to it, and the argument it would have received is
        /// never evaluated.
        /// </summary>
        partial void OnCreated();

        /// <summary>
        /// Changing hooks take the same type as their property, here decimal, and run before the
        /// field changes. Throwing from one leaves the old value in place.
        /// </summary>
        partial void OnBillNumberIdChanging(decimal value);

        partial void OnBillNumberIdChanged();

        partial void OnPtypeIdChanging(string value);

        partial void OnPtypeIdChanged();

        /// <summary>
        /// For nullable properties the hook receives a Nullable, so null can arrive as the proposed
        /// value.
        /// </summary>
        partial void OnQtyChanging(System.Nullable<decimal> value);

        partial void OnQtyChanged();

        partial void OnJobNumberChanging(string value);

        partial void OnJobNumberChanged();


        partial void OnGoodsNoChanging(System.Nullable<int> value);


        partial void OnGoodsNoChanged();


        partial void OnOutFactoryDateChanging(System.Nullable<System.DateTime> value);


        partial void OnOutFactoryDateChanged();


        /// <summary>
        /// These two declarations must keep matching the names called from the comment setter. If
        /// one is renamed with no matching declaration left, the setter's call no longer compiles.
        /// </summary>
        partial void Oncommentging(string value);


        partial void OncommentgedChanged();


        partial void OnIsUnit2Changing(int value);


        partial void OnIsUnit2Changed();


        /// <summary>
        /// This hook runs when code assigns ID directly, but not when the generated value is
        /// written back through _ID.
        /// </summary>
        partial void OnIDChanging(int value);


        partial void OnIDChanged();


        partial void OnSerialChanging(string value);

        partial void OnSerialChanged();

        partial void OnInputCostPriceChanging(System.Nullable<decimal> value);

        partial void OnInputCostPriceChanged();

        partial void OnGoodsOrderChanging(System.Nullable<int> value);

        partial void OnGoodsOrderChanged();

        partial void OnGoodsNumberChanging(string value);

        partial void OnGoodsNumberChanged();

        partial void OnProduceDateChanging(string value);

        partial void OnProduceDateChanged();

        partial void OnValidDateChanging(string value);

        partial void OnValidDateChanged();

        partial void OnGoodsBTypeIDChanging(string value);

        partial void OnGoodsBTypeIDChanged();

        partial void OnGoodsCostPriceChanging(System.Nullable<decimal> value);

        partial void OnGoodsCostPriceChanged();

        partial void OnGoodsCostTotalChanging(System.Nullable<decimal> value);

        partial void OnGoodsCostTotalChanged();

        partial void OnHandZeroCostChanging(System.Nullable<int> value);

        partial void OnHandZeroCostChanged();

        partial void OnPriceChanging(System.Nullable<decimal> value);

        partial void OnPriceChanged();

        partial void OnTotalChanging(System.Nullable<decimal> value);

        partial void OnTotalChanged();

        partial void OnStypeidChanging(string value);

        partial void OnStypeidChanged();

        partial void OnUnitIDChanging(System.Nullable<int> value);

        partial void OnUnitIDChanged();

        partial void OnNUnitIDChanging(System.Nullable<int> value);

        partial void OnNUnitIDChanged();

        partial void OnNQtyChanging(System.Nullable<decimal> value);

        partial void OnNQtyChanged();

        partial void OnUnitRateChanging(System.Nullable<decimal> value);

        partial void OnUnitRateChanged();

        partial void OnNUnitMsgChanging(string value);

        partial void OnNUnitMsgChanged();

        partial void OnMUnitIDChanging(System.Nullable<int> value);

        partial void OnMUnitIDChanged();

        partial void OnMQtyChanging(System.Nullable<decimal> value);

        partial void OnMQtyChanged();

        partial void OnMUnitRateChanging(System.Nullable<decimal> value);

        partial void OnMUnitRateChanged();

        partial void OnMUnitMsgChanging(string value);

        partial void OnMUnitMsgChanged();

        partial void OnMPriceChanging(System.Nullable<decimal> value);

        partial void OnMPriceChanged();

        partial void OnCargoIDChanging(System.Nullable<int> value);

        partial void OnCargoIDChanged();

        /// <summary>
        /// The ItemID hooks take long?, matching the BigInt column.
        /// </summary>
        partial void OnItemIDChanging(System.Nullable<long> value);

        partial void OnItemIDChanged();

        partial void OnIsCombinedChanging(System.Nullable<int> value);

        partial void OnIsCombinedChanged();

        partial void OnShowOrderChanging(System.Nullable<int> value);

        partial void OnShowOrderChanged();

        partial void OnOutFactQtyChanging(System.Nullable<decimal> value);

        partial void OnOutFactQtyChanged();
    }
    #endregion
}
