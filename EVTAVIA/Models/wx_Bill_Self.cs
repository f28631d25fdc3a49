/*
 * Maps each row of the dbo.wx_Bill_Self table to one object through LINQ to SQL attributes, so a
 * DataContext can turn query results into instances of this class. Each column is a private
 * backing field paired with a public property whose Column attribute names that field as Storage
 * and gives the SQL type and nullability. The properties only get and set their fields, with no
 * validation, derived values or change notification, so any rule about the values must come from
 * callers or the database. Nullable columns use Nullable types, while NOT NULL columns use plain
 * value types or a string flagged CanBeNull = false.
 */
using System;

namespace EVTAVIA.Models
{
    /// <summary>
    /// No column in this class carries IsPrimaryKey, so LINQ to SQL can read rows of this type but
    /// refuses to insert, update or delete them through a DataContext.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.wx_Bill_Self")]
    public class wx_Bill_Self
    {
        /// <summary>
        /// LINQ to SQL fills these fields directly when it loads a row, because each Column
        /// attribute names its field as Storage, so loading does not run the property setters.
        /// Until assigned, each field keeps its C# default: null for strings and Nullable types,
        /// and 0 for the plain decimal and int fields.
        /// </summary>
        private decimal _BillNumberiD;

        private System.Nullable<char> _InOrOut;

        /// <summary>
        /// Starts as null even though the mapped column is NOT NULL, so it has to be set before the
        /// object's values are written to the table.
        /// </summary>
        private string _PTypeID;

        private System.Nullable<decimal> _Qty;

        /// <summary>
        /// A plain int because the column is NOT NULL, so an unset value is 0 rather than null.
        /// </summary>
        private int _IsUnit2;

        private System.Nullable<decimal> _Price;

        private System.Nullable<decimal> _Total;

        private string _Comment;

        private string _Serial;

        private System.Nullable<int> _wxProperty;

        private System.Nullable<System.DateTime> _OutFactoryDate;

        private System.Nullable<decimal> _InputCostPrice;

        private string _GoodsNumber;

        private string _ProduceDate;

        private string _ValidDate;

        private string _GoodsBTypeID;

        private System.Nullable<decimal> _GoodsCostPrice;

        private System.Nullable<decimal> _GoodsCostTotal;

        private System.Nullable<int> _HandZeroCost;

        private int _ID;

        private string _Stypeid;

        private System.Nullable<long> _ItemID;

        private System.Nullable<int> _IsCombined;

        private System.Nullable<int> _CargoID;

        private System.Nullable<decimal> _NQty;

        private System.Nullable<decimal> _UnitRate;

        private System.Nullable<int> _ShowOrder;

        private System.Nullable<decimal> _InFactQty;

        private System.Nullable<decimal> _OutFactQty;

        /// <summary>
        /// Assigns nothing, so a new instance has BillNumberiD, IsUnit2 and ID at 0 and every other
        /// property null.
        /// </summary>
        public wx_Bill_Self()
        {
        }

        /// <summary>
        /// Decimal(10,0) holds whole numbers of at most ten digits, although the C# decimal can
        /// carry fractions and larger values. The column is NOT NULL, which is why the property is
        /// a plain decimal and not a Nullable one.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BillNumberiD", DbType = "Decimal(10,0) NOT NULL")]
        public decimal BillNumberiD
        {
            get
            {
                return this._BillNumberiD;
            }
            set
            {
                // The inequality test only skips a redundant assignment. Nothing else happens in
                // either branch, so the setter acts as a plain store, and the same holds for every
                // property below.
                if ((this._BillNumberiD != value))
                {
                    this._BillNumberiD = value;
                }
            }
        }

        /// <summary>
        /// Char(1) maps to a nullable char: one character or null. The class accepts any character.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InOrOut", DbType = "Char(1)")]
        public System.Nullable<char> InOrOut
        {
            get
            {
                return this._InOrOut;
            }
            set
            {
                // The lifted != on Nullable values treats two nulls as equal and null versus a
                // value as unequal. Setting null over 'X' stores null, while setting null over
                // null changes nothing.
                if ((this._InOrOut != value))
                {
                    this._InOrOut = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false tells LINQ to SQL the column rejects null, but the setter itself still
        /// accepts null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PTypeID", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string PTypeID
        {
            get
            {
                return this._PTypeID;
            }
            set
            {
                // String != compares content, not reference, so assigning an equal string held in
                // a different object skips the store.
                if ((this._PTypeID != value))
                {
                    this._PTypeID = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) leaves 14 digits before the decimal point and 10 after. For example,
        /// 12345678901234.0123456789 fits the column exactly. The other Decimal(24,10) properties
        /// share this range.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Qty", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsUnit2", DbType = "Int NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Price", DbType = "Decimal(24,10)")]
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
                    this._Price = value;
                }
            }
        }

        /// <summary>
        /// Stored exactly as assigned. Nothing in this class computes it from Qty or Price.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Total", DbType = "Decimal(24,10)")]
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
                    this._Total = value;
                }
            }
        }

        /// <summary>
        /// Capped at 255 characters by the column type, while Serial below has no fixed length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Comment", DbType = "VarChar(255)")]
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
        /// VarChar(MAX) has no declared length limit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Serial", DbType = "VarChar(MAX)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_wxProperty", DbType = "Int")]
        public System.Nullable<int> wxProperty
        {
            get
            {
                return this._wxProperty;
            }
            set
            {
                if ((this._wxProperty != value))
                {
                    this._wxProperty = value;
                }
            }
        }

        /// <summary>
        /// A real DateTime column, unlike ProduceDate and ValidDate below, which are stored as
        /// strings.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OutFactoryDate", DbType = "DateTime")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InputCostPrice", DbType = "Decimal(24,10)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GoodsNumber", DbType = "VarChar(100)")]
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
        /// Kept as text of up to 50 characters with no parsing or format check here, so queries
        /// sort and compare it as a string, not as a date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ProduceDate", DbType = "VarChar(50)")]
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
        /// Same text handling as ProduceDate: no date parsing, and at most 50 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ValidDate", DbType = "VarChar(50)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GoodsBTypeID", DbType = "VarChar(50)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GoodsCostPrice", DbType = "Decimal(24,10)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GoodsCostTotal", DbType = "Decimal(24,10)")]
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
        /// Any int or null is accepted, and the class does not limit it to particular values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_HandZeroCost", DbType = "Int")]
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

        /// <summary>
        /// IDENTITY with IsDbGenerated means the database assigns this value, and AutoSync.Always
        /// makes LINQ to SQL read it back after a write. A value set in code is therefore not the
        /// one the row ends up with. It is still not marked as the key.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = global::System.Data.Linq.Mapping.AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Stypeid", DbType = "VarChar(50)")]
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
        /// BigInt maps to a 64-bit long, so it can hold values beyond the range of the int columns
        /// here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemID", DbType = "BigInt")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsCombined", DbType = "Int")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CargoID", DbType = "Int")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NQty", DbType = "Decimal(24,10)")]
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
        /// Nothing in this class relates UnitRate, NQty and Qty to one another, so each is stored
        /// independently.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UnitRate", DbType = "Decimal(24,10)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ShowOrder", DbType = "Int")]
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
        /// Same Decimal(24,10) range as Qty. Like OutFactQty below, it is not checked against or
        /// derived from any other quantity here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InFactQty", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> InFactQty
        {
            get
            {
                return this._InFactQty;
            }
            set
            {
                if ((this._InFactQty != value))
                {
                    this._InFactQty = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OutFactQty", DbType = "Decimal(24,10)")]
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
                    this._OutFactQty = value;
                }
            }
        }
    }
}
