/*
 * Maps one row of the SQL Server table dbo.wx_Bill_In onto a plain LINQ to SQL entity class, with
 * one private backing field and one public property per column. The Table and Column attributes
 * are what join the class to the database: a DataContext uses them to build rows into instances
 * when querying and to turn property values into SQL parameters when writing. No property does any
 * computation, checking or conversion, so all quantities, prices, totals and dates pass through
 * exactly as stored. The class keeps no shared state and raises no change events, and its members
 * can be set in any order.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;

namespace EVTAVIA
{
    /// <summary>
    /// The Name given here is the table the DataContext queries and writes. Columns are matched to
    /// members only through the ColumnAttribute on each property, so a property without one would
    /// never be loaded or saved.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.wx_Bill_In")]
    public class wx_Bill_In
    {

        /// <summary>
        /// Backs a Decimal(10,0) column, so it holds whole numbers of up to 10 digits even though
        /// the C# type is decimal. A fractional value such as 12.5 would be rounded by the database
        /// on write.
        /// </summary>
        private decimal _BillNumberID;

        private string _PTypeID;

        /// <summary>
        /// Each Nullable field maps to a column that allows NULL. A null here is written as SQL
        /// NULL, and a NULL read back arrives as null rather than 0.
        /// </summary>
        private System.Nullable<decimal> _Qty;

        /// <summary>
        /// Non-nullable value fields such as this one and _BillNumberID back NOT NULL columns. On a
        /// new instance they start at 0, and 0 is what gets written unless they are set first.
        /// </summary>
        private int _IsUnit2;

        private System.Nullable<decimal> _Price;

        private System.Nullable<decimal> _Total;

        private string _Comment;

        private string _Serial;

        private System.Nullable<System.DateTime> _OutFactoryDate;

        private System.Nullable<decimal> _InputCostPrice;

        private string _GoodsNumber;

        private string _ProduceDate;

        private string _ValidDate;

        private string _GoodsBTypeID;

        private System.Nullable<decimal> _GoodsCostPrice;

        private System.Nullable<decimal> _GoodsCostTotal;

        private System.Nullable<int> _HandZeroCost;

        /// <summary>
        /// The database fills this identity value, not the caller (see the ID property mapping).
        /// </summary>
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
        /// Leaves every field at its default: strings and Nullable fields null, and int and decimal
        /// fields 0. LINQ to SQL needs a parameterless constructor to build instances when reading
        /// rows.
        /// </summary>
        public wx_Bill_In()
        {
        }



        /// <summary>
        /// Storage names the private field that LINQ to SQL reads and writes directly. While rows
        /// are being loaded the setter below is bypassed, so the guard in it has no effect on query
        /// results.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BillNumberID", DbType = "Decimal(10,0) NOT NULL")]
        public decimal BillNumberID
        {
            get
            {
                return this._BillNumberID;
            }
            set
            {
                // The class raises no change notification, so this inequality check only skips an
                // assignment that would change nothing. The same pattern repeats in every setter
                // below.
                if ((this._BillNumberID != value))
                {
                    this._BillNumberID = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false together with NOT NULL marks this as a required string. The
        /// constructor leaves it null, so the caller must assign it before an insert, or SQL Server
        /// rejects the NULL.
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
                if ((this._PTypeID != value))
                {
                    this._PTypeID = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) allows 14 digits before the point and 10 after. A value such as
        /// 1.123456789012 is rounded to 1.1234567890 when stored, so a value read back can differ
        /// from the one assigned.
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
                // This uses lifted Nullable comparison. null != null is false, so nothing changes,
                // while null != 0 is true, so a switch between NULL and zero is still assigned.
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
        /// Text columns cannot be compared in a SQL WHERE clause, so UpdateCheck.Never leaves this
        /// column out of the optimistic concurrency check that LINQ to SQL runs on update. The
        /// other columns keep the default check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Serial", DbType = "Text", UpdateCheck = UpdateCheck.Never)]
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

        /// <summary>
        /// SQL Server datetime cannot hold DateTime.MinValue. A non-null default DateTime assigned
        /// here would fail on write, while null is stored as NULL.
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
        /// Unlike OutFactoryDate, this value and ValidDate are free text in VarChar(50). No parsing
        /// or format check takes place here, and a string longer than 50 characters is refused by
        /// the database.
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

        /// <summary>
        /// This value and GoodsCostTotal are stored independently of each other. Nothing in the
        /// class computes either one from Qty or the other, so keeping them consistent is up to the
        /// code that sets them.
        /// </summary>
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
        /// IsDbGenerated leaves this column out of INSERT statements, because SQL Server assigns
        /// the IDENTITY value. AutoSync.Always reads the stored value back into _ID after each
        /// insert or update, so any value set before insert is replaced.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // After an insert, the generated ID lands in _ID through Storage, not through this
                // setter. Assigning a different ID here does not make the database use it.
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
        /// BigInt maps to long, so this holds values beyond the int range that CargoID and
        /// ShowOrder are limited to.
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

        /// <summary>
        /// This value, UnitRate, InFactQty and OutFactQty share the Decimal(24,10) precision of
        /// Qty. The class does not link them by any formula, such as NQty being Qty times UnitRate,
        /// so none is kept in step with the others.
        /// </summary>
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

        /// <summary>
        /// A nullable int that the class never reads itself. Rows come back from a query in the
        /// order the query specifies, not by this value.
        /// </summary>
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
                // The same lifted-nullable guard as the other setters. This is the last mapped
                // column, so a new column needs a new field, property and ColumnAttribute before
                // LINQ to SQL will load or save it.
                if ((this._OutFactQty != value))
                {
                    this._OutFactQty = value;
                }
            }
        }
    }
}
