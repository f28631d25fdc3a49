/*
 * Maps one row of the dbo.CommissionBill table to a LINQ to SQL entity, with one private field and
 * one public property per column. When LINQ to SQL loads a row, it writes straight into the
 * private fields named by each Column attribute's Storage setting, not through the setters. The
 * public setters store a value only when it differs from the current one, and none of them raise
 * change events. A DataContext tracking this entity therefore has to compare against a kept copy
 * of the original values to find changed columns. ID is the only primary key; the database fills
 * it on insert and it is read back afterwards.
 */
using System;
using System.Data;
using System.Data.Linq.Mapping;
using System.Web;
using System.Web.Mvc;
using BLL;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.Common;

namespace EVTAVIA
{
    /// <summary>
    /// The Table attribute binds the class to dbo.CommissionBill. No Column attribute gives a Name,
    /// so each column name is taken from its property name, and renaming a property changes which
    /// column it maps to.
    /// </summary>
    [Table(Name = "dbo.CommissionBill")]
    public class CommissionBill
    {
        /// <summary>
        /// Leaves every field at its .NET default: non-nullable decimals and ints start at 0,
        /// nullable ones and strings at null. A new instance inserted with nothing set therefore
        /// writes 0 into each NOT NULL column and NULL into every other column, except ID, which
        /// the database generates.
        /// </summary>
        public CommissionBill()
        {

        }

        /// <summary>
        /// The Storage string in the Column attribute must match this field name exactly, because
        /// LINQ to SQL writes loaded values into the field and not through the setter. Renaming the
        /// field alone breaks the mapping. With scale 0 and precision 10, only whole numbers up to
        /// 9999999999 fit, so a value such as 12.5 cannot be kept as it is.
        /// </summary>
        private decimal _BillNumberId;


        /// <summary>
        /// Decimal(10,0) NOT NULL(db info)
        /// </summary>       
        [Column(Storage = "_BillNumberId", DbType = "Decimal(10,0) NOT NULL")]
        public decimal BillNumberId
        {

            // Returns the stored field with no conversion or fallback, as every getter in this
            // class does.
            get
            {
                return this._BillNumberId;
            }

            // Skips the assignment when the new value equals the old one. Decimal equality ignores
            // trailing zeros, so setting 5.00 while 5.0 is stored keeps 5.0 with its original
            // scale.
            set
            {
                // The branch holds only the assignment, with no notification or other side effect.
                // Skipping it on equal values changes nothing observable except which decimal
                // scale is kept.
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;

                }
            }
        }

        /// <summary>
        /// Non-nullable int for a NOT NULL column, so a new entity carries 0 here unless it is set.
        /// The class places no range or allowed-value rule on it.
        /// </summary>
        private int _Type;


        /// <summary>
        /// Int NOT NULL(db info)
        /// </summary>       
        [Column(Storage = "_Type", DbType = "Int NOT NULL")]
        public int Type
        {

            get
            {
                return this._Type;
            }

            set
            {
                // For a plain int, != is an ordinary value comparison, so writing the value
                // already stored does nothing.
                if ((this._Type != value))
                {
                    this._Type = value;

                }
            }
        }

        /// <summary>
        /// The 50-character limit exists only on the database side. The property accepts a string
        /// of any length and does not check it. A null value maps to a database NULL.
        /// </summary>
        private string _PtypeId;


        /// <summary>
        /// VarChar(50)(db info)
        /// </summary>       
        [Column(Storage = "_PtypeId", DbType = "VarChar(50)")]
        public string PtypeId
        {

            get
            {
                return this._PtypeId;
            }

            set
            {
                // String != compares contents ordinally. Assigning an equal string held in a
                // different instance keeps the old instance, while null and any non-null string
                // count as different.
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;

                }
            }
        }

        /// <summary>
        /// Nullable decimal, where null stands for a database NULL and is distinct from 0. Scale 10
        /// leaves 14 digits before the decimal point, so values of 100000000000000 or more do not
        /// fit the column.
        /// </summary>
        private decimal? _Qty;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_Qty", DbType = "Decimal(24,10)")]
        public decimal? Qty
        {

            get
            {
                return this._Qty;
            }

            set
            {
                // The lifted != on decimal? treats two nulls as equal, and treats null versus any
                // number, including 0, as different. Changing null to 0 therefore does assign.
                if ((this._Qty != value))
                {
                    this._Qty = value;

                }
            }
        }

        /// <summary>
        /// The column keeps at most 10 fraction digits. A value computed with more, such as 1m/3m
        /// with its 28 threes, is stored with fewer digits than the object holds and comes back
        /// shortened.
        /// </summary>
        private decimal? _SalePrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_SalePrice", DbType = "Decimal(24,10)")]
        public decimal? SalePrice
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
        /// Starts as null on a new instance. Arithmetic that uses it must allow for that, since a
        /// lifted operation with a null operand yields null rather than treating it as 0.
        /// </summary>
        private decimal? _Discount;


        /// <summary>
        /// Decimal(24,10)(db info)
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
        /// Nothing in this class keeps this value consistent with SalePrice, Discount or any other
        /// field. It is written exactly as assigned.
        /// </summary>
        private decimal? _DiscountPrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_DiscountPrice", DbType = "Decimal(24,10)")]
        public decimal? DiscountPrice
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
        /// The lower-case property name doubles as the column name. If either the field or the
        /// property is renamed, the Storage string must keep naming _costprice's replacement.
        /// </summary>
        private decimal? _costprice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_costprice", DbType = "Decimal(24,10)")]
        public decimal? costprice
        {

            get
            {
                return this._costprice;
            }

            set
            {
                if ((this._costprice != value))
                {
                    this._costprice = value;

                }
            }
        }

        /// <summary>
        /// The setter does no trimming or validation, so surrounding spaces are passed on to the
        /// database as assigned. The column allows at most 20 characters.
        /// </summary>
        private string _jobnumber;


        /// <summary>
        /// VarChar(20)(db info)
        /// </summary>       
        [Column(Storage = "_jobnumber", DbType = "VarChar(20)")]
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
        /// A value left null is written as NULL, not as 0. The setter distinguishes the two states.
        /// </summary>
        private int? _Goodsno;


        /// <summary>
        /// Int(db info)
        /// </summary>       
        [Column(Storage = "_Goodsno", DbType = "Int")]
        public int? Goodsno
        {

            get
            {
                return this._Goodsno;
            }

            set
            {
                if ((this._Goodsno != value))
                {
                    this._Goodsno = value;

                }
            }
        }

        /// <summary>
        /// Never derived in this class from Qty or any price field. Whatever the caller assigns is
        /// what gets written.
        /// </summary>
        private decimal? _Total;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_Total", DbType = "Decimal(24,10)")]
        public decimal? Total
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
        /// Nullable DateTime mapped to SQL DateTime. DateTime equality compares ticks only, so a
        /// value that differs from the stored one only in Kind counts as equal and is not assigned.
        /// SQL DateTime keeps time to about 3 ms, so a value read back can differ slightly from the
        /// one written.
        /// </summary>
        private DateTime? _OutFactoryDate;


        /// <summary>
        /// DateTime(db info)
        /// </summary>       
        [Column(Storage = "_OutFactoryDate", DbType = "DateTime")]
        public DateTime? OutFactoryDate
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
        /// No getter in this class reads any field but its own. This value has no computed link to
        /// Tax, TaxMoney or TaxTotal.
        /// </summary>
        private decimal? _TaxPrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_TaxPrice", DbType = "Decimal(24,10)")]
        public decimal? TaxPrice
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

        /// <summary>
        /// Setting this to null clears the column when the DataContext submits changes. Leaving it
        /// untouched keeps whatever was loaded.
        /// </summary>
        private decimal? _TaxTotal;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_TaxTotal", DbType = "Decimal(24,10)")]
        public decimal? TaxTotal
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
        /// The property is named comment in lower case and holds up to 255 characters. As with
        /// every string property here, null is a valid value that maps to NULL.
        /// </summary>
        private string _comment;


        /// <summary>
        /// VarChar(255)(db info)
        /// </summary>       
        [Column(Storage = "_comment", DbType = "VarChar(255)")]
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
        /// Nullable int where 0 and null are distinct states. The setter assigns when switching
        /// between them.
        /// </summary>
        private int? _OrderID;


        /// <summary>
        /// Int(db info)
        /// </summary>       
        [Column(Storage = "_OrderID", DbType = "Int")]
        public int? OrderID
        {

            get
            {
                return this._OrderID;
            }

            set
            {
                if ((this._OrderID != value))
                {
                    this._OrderID = value;

                }
            }
        }

        /// <summary>
        /// Maps to its own column, separate from TeamNO1 below. The two names differ only in letter
        /// case and a trailing digit.
        /// </summary>
        private int? _TeamNo;


        /// <summary>
        /// Int(db info)
        /// </summary>       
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

        /// <summary>
        /// The primary key. Because IsDbGenerated is set, LINQ to SQL leaves this value out of the
        /// INSERT and lets the IDENTITY column produce it. AutoSync.Always then reads the database
        /// value back after inserts and updates. Before an insert is submitted, a new object shows
        /// 0 here. LINQ to SQL rejects a changed key value on a tracked entity when changes are
        /// submitted.
        /// </summary>
        private int _ID;


        /// <summary>
        /// Int NOT NULL IDENTITY(db info)
        /// </summary>       
        [Column(Storage = "_ID", DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, AutoSync = AutoSync.Always)]
        public int ID
        {

            get
            {
                return this._ID;
            }

            // The value written back by AutoSync goes through the Storage field, not through this
            // setter. The equality check here therefore only affects values assigned in code.
            set
            {
                if ((this._ID != value))
                {
                    this._ID = value;

                }
            }
        }

        /// <summary>
        /// Kept in step with its own field _TeamNO1. When editing this property or TeamNo, make
        /// sure each Storage string still points to the matching field.
        /// </summary>
        private int? _TeamNO1;


        /// <summary>
        /// Int(db info)
        /// </summary>       
        [Column(Storage = "_TeamNO1", DbType = "Int")]
        public int? TeamNO1
        {

            get
            {
                return this._TeamNO1;
            }

            set
            {
                if ((this._TeamNO1 != value))
                {
                    this._TeamNO1 = value;

                }
            }
        }

        /// <summary>
        /// Named IsUnit2, but the column accepts any int, and the class does not limit it to 0 or
        /// 1. A new instance writes 0.
        /// </summary>
        private int _IsUnit2;


        /// <summary>
        /// Int NOT NULL(db info)
        /// </summary>       
        [Column(Storage = "_IsUnit2", DbType = "Int NOT NULL")]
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
        /// VarChar(MAX) lifts the 8000-byte cap of a sized VarChar, so long text fits. Being
        /// non-Unicode, characters outside the column's code page may not survive the round trip.
        /// </summary>
        private string _Serial;


        /// <summary>
        /// VarChar(MAX)(db info)
        /// </summary>       
        [Column(Storage = "_Serial", DbType = "VarChar(MAX)")]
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
        /// Independent of costprice and GoodsCostPrice. The class copies nothing between these cost
        /// fields.
        /// </summary>
        private decimal? _InputCostPrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_InputCostPrice", DbType = "Decimal(24,10)")]
        public decimal? InputCostPrice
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
        /// The class does not sort or renumber anything. It only holds whatever number the caller
        /// assigns.
        /// </summary>
        private int? _GoodsOrder;


        /// <summary>
        /// Int(db info)
        /// </summary>       
        [Column(Storage = "_GoodsOrder", DbType = "Int")]
        public int? GoodsOrder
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
        /// Unlike OldBillNumberID and OldBillid below, this value is a string. Ordering on it is
        /// textual, so "10" sorts before "9".
        /// </summary>
        private string _OldID;


        /// <summary>
        /// VarChar(50)(db info)
        /// </summary>       
        [Column(Storage = "_OldID", DbType = "VarChar(50)")]
        public string OldID
        {

            get
            {
                return this._OldID;
            }

            set
            {
                if ((this._OldID != value))
                {
                    this._OldID = value;

                }
            }
        }

        /// <summary>
        /// Holds whole numbers of up to 18 digits. That is wider than the 10 digits allowed for
        /// BillNumberId, so not every value held here can be copied into BillNumberId and written
        /// back.
        /// </summary>
        private decimal? _OldBillNumberID;


        /// <summary>
        /// Decimal(18,0)(db info)
        /// </summary>       
        [Column(Storage = "_OldBillNumberID", DbType = "Decimal(18,0)")]
        public decimal? OldBillNumberID
        {

            get
            {
                return this._OldBillNumberID;
            }

            set
            {
                if ((this._OldBillNumberID != value))
                {
                    this._OldBillNumberID = value;

                }
            }
        }

        /// <summary>
        /// Nullable quantity. Any arithmetic mixing it with Qty gives null when either side is
        /// null; for example, 5 minus a null value yields null, not 5.
        /// </summary>
        private decimal? _BackQty;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_BackQty", DbType = "Decimal(24,10)")]
        public decimal? BackQty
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

        /// <summary>
        /// The property name ends in upper-case QTY. C# member lookup is case-sensitive, so code
        /// must use this exact spelling.
        /// </summary>
        private decimal? _CompleteQTY;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_CompleteQTY", DbType = "Decimal(24,10)")]
        public decimal? CompleteQTY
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
        /// Up to 100 characters at the database. The setter neither trims nor checks the value.
        /// </summary>
        private string _GoodsNumber;


        /// <summary>
        /// VarChar(100)(db info)
        /// </summary>       
        [Column(Storage = "_GoodsNumber", DbType = "VarChar(100)")]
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
        /// Kept as text rather than as a DateTime column, so nothing is parsed here and the setter
        /// compares exact characters. Two spellings of the same moment count as different, and each
        /// is stored as written.
        /// </summary>
        private string _ProduceDate;


        /// <summary>
        /// VarChar(50)(db info)
        /// </summary>       
        [Column(Storage = "_ProduceDate", DbType = "VarChar(50)")]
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
        /// Text like ProduceDate. A query ordering on it compares character by character, which
        /// follows chronological order only if every value uses one fixed-width format.
        /// </summary>
        private string _ValidDate;


        /// <summary>
        /// VarChar(50)(db info)
        /// </summary>       
        [Column(Storage = "_ValidDate", DbType = "VarChar(50)")]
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
        /// String identifier of up to 50 characters. It is not checked against any other table by
        /// this class.
        /// </summary>
        private string _GoodsBTypeID;


        /// <summary>
        /// VarChar(50)(db info)
        /// </summary>       
        [Column(Storage = "_GoodsBTypeID", DbType = "VarChar(50)")]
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
        /// Nullable decimal with scale 10. It is not computed from InputCostPrice or costprice
        /// here.
        /// </summary>
        private decimal? _GoodsCostPrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_GoodsCostPrice", DbType = "Decimal(24,10)")]
        public decimal? GoodsCostPrice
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

        /// <summary>
        /// Stored as assigned, not computed from GoodsCostPrice and a quantity. Keeping them
        /// consistent is left to callers.
        /// </summary>
        private decimal? _GoodsCostTotal;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_GoodsCostTotal", DbType = "Decimal(24,10)")]
        public decimal? GoodsCostTotal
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
        /// Nullable int, so it has three states: null, 0 and other numbers. The class gives none of
        /// them a special meaning.
        /// </summary>
        private int? _HandZeroCost;


        /// <summary>
        /// Int(db info)
        /// </summary>       
        [Column(Storage = "_HandZeroCost", DbType = "Int")]
        public int? HandZeroCost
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
        /// Upper-case BQTY is a separate property from BackQty. Each has its own field and column.
        /// </summary>
        private decimal? _BQTY;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_BQTY", DbType = "Decimal(24,10)")]
        public decimal? BQTY
        {

            get
            {
                return this._BQTY;
            }

            set
            {
                if ((this._BQTY != value))
                {
                    this._BQTY = value;

                }
            }
        }

        /// <summary>
        /// Decimal with scale 0, holding up to 18 whole digits. Its spelling differs from
        /// OldBillNumberID, and the two map to separate columns.
        /// </summary>
        private decimal? _OldBillid;


        /// <summary>
        /// Decimal(18,0)(db info)
        /// </summary>       
        [Column(Storage = "_OldBillid", DbType = "Decimal(18,0)")]
        public decimal? OldBillid
        {

            get
            {
                return this._OldBillid;
            }

            set
            {
                if ((this._OldBillid != value))
                {
                    this._OldBillid = value;

                }
            }
        }

        /// <summary>
        /// Not summed or derived from other fields. Null means the column is NULL, not zero.
        /// </summary>
        private decimal? _SaleTotal;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_SaleTotal", DbType = "Decimal(24,10)")]
        public decimal? SaleTotal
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

        /// <summary>
        /// Nullable decimal. No rate or amount in this class is calculated from it.
        /// </summary>
        private decimal? _Tax;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_Tax", DbType = "Decimal(24,10)")]
        public decimal? Tax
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
        /// Holds up to 50 characters. The setter stores the exact string given, so differences in
        /// case or spacing are preserved.
        /// </summary>
        private string _KTypeID;


        /// <summary>
        /// VarChar(50)(db info)
        /// </summary>       
        [Column(Storage = "_KTypeID", DbType = "VarChar(50)")]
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

        /// <summary>
        /// Mixed-case name used as the column name too. As for all string properties, equal content
        /// does not trigger an assignment.
        /// </summary>
        private string _Stypeid;


        /// <summary>
        /// VarChar(50)(db info)
        /// </summary>       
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
        /// Stored independently of Tax and TaxTotal. Setting one leaves the others unchanged.
        /// </summary>
        private decimal? _TaxMoney;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_TaxMoney", DbType = "Decimal(24,10)")]
        public decimal? TaxMoney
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
        /// Starts the N-prefixed nullable decimals. No property converts between an N value and its
        /// unprefixed counterpart.
        /// </summary>
        private decimal? _NSalePrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_NSalePrice", DbType = "Decimal(24,10)")]
        public decimal? NSalePrice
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

        /// <summary>
        /// Holds up to 14 integer and 10 fraction digits. A value outside that range fails at the
        /// database, not in this setter.
        /// </summary>
        private decimal? _NSaleTotal;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_NSaleTotal", DbType = "Decimal(24,10)")]
        public decimal? NSaleTotal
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

        /// <summary>
        /// Independent of DiscountPrice and MDiscountPrice. Each keeps exactly what was assigned to
        /// it.
        /// </summary>
        private decimal? _NDiscountPrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_NDiscountPrice", DbType = "Decimal(24,10)")]
        public decimal? NDiscountPrice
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

        /// <summary>
        /// Null on a new instance. It is written as NULL unless the caller supplies a value.
        /// </summary>
        private decimal? _NTotal;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_NTotal", DbType = "Decimal(24,10)")]
        public decimal? NTotal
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

        /// <summary>
        /// Mapped like the other nullable decimals. Equal values, even with different trailing
        /// zeros, leave the stored decimal untouched.
        /// </summary>
        private decimal? _NTaxPrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_NTaxPrice", DbType = "Decimal(24,10)")]
        public decimal? NTaxPrice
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

        /// <summary>
        /// No total in this class is recalculated when a price or quantity changes. This one is no
        /// exception.
        /// </summary>
        private decimal? _NTaxTotal;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_NTaxTotal", DbType = "Decimal(24,10)")]
        public decimal? NTaxTotal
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

        /// <summary>
        /// Nullable decimal. Assigning null after a number does change the field, because lifted !=
        /// sees them as different.
        /// </summary>
        private decimal? _NTaxMoney;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_NTaxMoney", DbType = "Decimal(24,10)")]
        public decimal? NTaxMoney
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
        /// NOT NULL int that defaults to 0. A new row written without setting it stores 0.
        /// </summary>
        private int _UnitID;


        /// <summary>
        /// Int NOT NULL(db info)
        /// </summary>       
        [Column(Storage = "_UnitID", DbType = "Int NOT NULL")]
        public int UnitID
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

        /// <summary>
        /// Same non-nullable shape as UnitID, with its own default of 0. The class does not tie the
        /// two together.
        /// </summary>
        private int _NUnitID;


        /// <summary>
        /// Int NOT NULL(db info)
        /// </summary>       
        [Column(Storage = "_NUnitID", DbType = "Int NOT NULL")]
        public int NUnitID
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

        /// <summary>
        /// Nullable quantity. Nothing here computes it from Qty and UnitRate.
        /// </summary>
        private decimal? _NQty;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_NQty", DbType = "Decimal(24,10)")]
        public decimal? NQty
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
        /// Kept as given. If code divides by it, note that decimal division by 0 throws
        /// DivideByZeroException, while a lifted division by null yields null.
        /// </summary>
        private decimal? _UnitRate;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_UnitRate", DbType = "Decimal(24,10)")]
        public decimal? UnitRate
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
        /// Text of up to 50 characters paired in name with NUnitID. The class does not link the
        /// two.
        /// </summary>
        private string _NUnitMsg;


        /// <summary>
        /// VarChar(50)(db info)
        /// </summary>       
        [Column(Storage = "_NUnitMsg", DbType = "VarChar(50)")]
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

        /// <summary>
        /// Third non-nullable unit id. Like the others, it is 0 until assigned.
        /// </summary>
        private int _MUnitID;


        /// <summary>
        /// Int NOT NULL(db info)
        /// </summary>       
        [Column(Storage = "_MUnitID", DbType = "Int NOT NULL")]
        public int MUnitID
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

        /// <summary>
        /// Nullable decimal with 10 fraction digits at most. Extra precision held in the object
        /// does not survive storage.
        /// </summary>
        private decimal? _MQty;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_MQty", DbType = "Decimal(24,10)")]
        public decimal? MQty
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
        /// Handle 0 and null the same way as for UnitRate. No code here applies this rate.
        /// </summary>
        private decimal? _MUnitRate;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_MUnitRate", DbType = "Decimal(24,10)")]
        public decimal? MUnitRate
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

        /// <summary>
        /// Up to 50 characters at the database. It is stored exactly as assigned.
        /// </summary>
        private string _MUnitMsg;


        /// <summary>
        /// VarChar(50)(db info)
        /// </summary>       
        [Column(Storage = "_MUnitMsg", DbType = "VarChar(50)")]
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

        /// <summary>
        /// Independent nullable price. It is not copied from SalePrice or NSalePrice.
        /// </summary>
        private decimal? _MSalePrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_MSalePrice", DbType = "Decimal(24,10)")]
        public decimal? MSalePrice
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

        /// <summary>
        /// Nullable decimal. Equality in the setter is numeric, so 2.50 and 2.5 count as the same.
        /// </summary>
        private decimal? _MDiscountPrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_MDiscountPrice", DbType = "Decimal(24,10)")]
        public decimal? MDiscountPrice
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

        /// <summary>
        /// Written as NULL when left unset. No tax formula is applied here.
        /// </summary>
        private decimal? _MTaxPrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_MTaxPrice", DbType = "Decimal(24,10)")]
        public decimal? MTaxPrice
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
        /// The Cur-prefixed group is stored as plain values, just like the M-prefixed prices above.
        /// Nothing synchronises the two groups.
        /// </summary>
        private decimal? _CurMSalePrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_CurMSalePrice", DbType = "Decimal(24,10)")]
        public decimal? CurMSalePrice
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

        /// <summary>
        /// Nullable decimal, with a range of 14 integer and 10 fraction digits. It is assigned only
        /// by callers.
        /// </summary>
        private decimal? _CurMDiscountPrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_CurMDiscountPrice", DbType = "Decimal(24,10)")]
        public decimal? CurMDiscountPrice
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

        /// <summary>
        /// Last of the Cur-prefixed prices. It is read and written only through its own field.
        /// </summary>
        private decimal? _CurMTaxPrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_CurMTaxPrice", DbType = "Decimal(24,10)")]
        public decimal? CurMTaxPrice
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

        /// <summary>
        /// NOT NULL int with a default of 0 on new instances. The class enforces no lookup against
        /// any other table.
        /// </summary>
        private int _CargoID;


        /// <summary>
        /// Int NOT NULL(db info)
        /// </summary>       
        [Column(Storage = "_CargoID", DbType = "Int NOT NULL")]
        public int CargoID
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
        /// C# long matches the SQL BigInt range, so any value stored in the column can be loaded
        /// without overflow.
        /// </summary>
        private long? _ItemID;


        /// <summary>
        /// BigInt(db info)
        /// </summary>       
        [Column(Storage = "_ItemID", DbType = "BigInt")]
        public long? ItemID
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
        /// Nullable int rather than bool, so null, 0 and other values are all possible. The class
        /// interprets none of them.
        /// </summary>
        private int? _IsCombined;


        /// <summary>
        /// Int(db info)
        /// </summary>       
        [Column(Storage = "_IsCombined", DbType = "Int")]
        public int? IsCombined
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
        /// Quantity column with scale 10. It is not derived from Qty.
        /// </summary>
        private decimal? _InvoiceQty;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_InvoiceQty", DbType = "Decimal(24,10)")]
        public decimal? InvoiceQty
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

        /// <summary>
        /// Stored amount. It is not computed from InvoiceQty and a price here.
        /// </summary>
        private decimal? _InvoiceMoney;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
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

        /// <summary>
        /// Independent of InvoiceMoney. Setting one leaves the other as it was.
        /// </summary>
        private decimal? _NInvoiceMoney;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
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

        /// <summary>
        /// Nullable price. Null stays null on write rather than becoming 0.
        /// </summary>
        private decimal? _ReferPrice;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_ReferPrice", DbType = "Decimal(24,10)")]
        public decimal? ReferPrice
        {

            get
            {
                return this._ReferPrice;
            }

            set
            {
                if ((this._ReferPrice != value))
                {
                    this._ReferPrice = value;

                }
            }
        }

        /// <summary>
        /// Non-nullable int, defaulting to 0 when a row is created from a new instance. Any int
        /// value is accepted.
        /// </summary>
        private int _PriceStyle;


        /// <summary>
        /// Int NOT NULL(db info)
        /// </summary>       
        [Column(Storage = "_PriceStyle", DbType = "Int NOT NULL")]
        public int PriceStyle
        {

            get
            {
                return this._PriceStyle;
            }

            set
            {
                if ((this._PriceStyle != value))
                {
                    this._PriceStyle = value;

                }
            }
        }

        /// <summary>
        /// Nullable int. In a SQL Server ascending ORDER BY on this column, NULL values come first.
        /// </summary>
        private int? _ShowOrder;


        /// <summary>
        /// Int(db info)
        /// </summary>       
        [Column(Storage = "_ShowOrder", DbType = "Int")]
        public int? ShowOrder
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
        /// Nullable quantity with up to 10 fraction digits. The class does not compare it against
        /// Qty.
        /// </summary>
        private decimal? _ClearQty;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_ClearQty", DbType = "Decimal(24,10)")]
        public decimal? ClearQty
        {

            get
            {
                return this._ClearQty;
            }

            set
            {
                if ((this._ClearQty != value))
                {
                    this._ClearQty = value;

                }
            }
        }

        /// <summary>
        /// Stored as assigned. The class performs no bounds check, such as keeping it at or below
        /// another quantity.
        /// </summary>
        private decimal? _SendedQty;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_SendedQty", DbType = "Decimal(24,10)")]
        public decimal? SendedQty
        {

            get
            {
                return this._SendedQty;
            }

            set
            {
                if ((this._SendedQty != value))
                {
                    this._SendedQty = value;

                }
            }
        }

        /// <summary>
        /// Nullable decimal that is null until set. Arithmetic on it must handle the null case.
        /// </summary>
        private decimal? _PickedQty;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_PickedQty", DbType = "Decimal(24,10)")]
        public decimal? PickedQty
        {

            get
            {
                return this._PickedQty;
            }

            set
            {
                if ((this._PickedQty != value))
                {
                    this._PickedQty = value;

                }
            }
        }

        /// <summary>
        /// Independent quantity column. Changes here do not touch any other field.
        /// </summary>
        private decimal? _InflowQty;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_InflowQty", DbType = "Decimal(24,10)")]
        public decimal? InflowQty
        {

            get
            {
                return this._InflowQty;
            }

            set
            {
                if ((this._InflowQty != value))
                {
                    this._InflowQty = value;

                }
            }
        }

        /// <summary>
        /// Nullable decimal. Its name is paired with OutFactQty, but each keeps its own value.
        /// </summary>
        private decimal? _InFactQty;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_InFactQty", DbType = "Decimal(24,10)")]
        public decimal? InFactQty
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

        /// <summary>
        /// Counterpart in name to InFactQty. It is not computed from it.
        /// </summary>
        private decimal? _OutFactQty;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_OutFactQty", DbType = "Decimal(24,10)")]
        public decimal? OutFactQty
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

        /// <summary>
        /// Stored amount that is not summed from CompleteQTY or any price. It is written only as
        /// assigned.
        /// </summary>
        private decimal? _CompleteTotal;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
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
        /// Last mapped column. Like every other property here, it has one private field named in
        /// Storage, and the setter skips equal values.
        /// </summary>
        private decimal? _NCompleteTotal;


        /// <summary>
        /// Decimal(24,10)(db info)
        /// </summary>       
        [Column(Storage = "_NCompleteTotal", DbType = "Decimal(24,10)")]
        public decimal? NCompleteTotal
        {

            get
            {
                return this._NCompleteTotal;
            }

            set
            {
                // Lifted comparison on decimal? means moving between null and 0 counts as a change
                // and assigns.
                if ((this._NCompleteTotal != value))
                {
                    this._NCompleteTotal = value;

                }
            }
        }
    }
}
