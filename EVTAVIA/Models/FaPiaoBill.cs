/*
 * Maps each row of the dbo.FaPiaoBill table to one FaPiaoBill object through LINQ to SQL attribute
 * mapping, with a private field per column and a public property over it. A DataContext builds
 * objects from rows by calling the parameterless constructor and writing the fields named in each
 * Storage setting. At SubmitChanges it turns new or changed objects into INSERT or UPDATE
 * statements. The class raises no change notifications, so change tracking relies on the
 * DataContext keeping each tracked object's original values and comparing them on submit. Every
 * setter only stores its value; nothing here computes or checks totals, taxes or quantities.
 */
using System;
using System.Web;

namespace EVTAVIA.Models
{
    using System.Data.Linq.Mapping;

    /// <summary>
    /// No Column attribute below sets Name, so each property maps to the database column with
    /// exactly the same name. Renaming a property therefore changes which column it reads and
    /// writes.
    /// </summary>
    [Table(Name= "dbo.FaPiaoBill")]
    public class FaPiaoBill
    {

        /// <summary>
        /// LINQ to SQL reads and writes these backing fields directly through each Column's Storage
        /// string. Renaming a field without changing that string breaks the mapping at runtime
        /// rather than at compile time.
        /// </summary>
        private decimal _BillNumberID;

        private decimal _BillType;

        /// <summary>
        /// Nullable fields match columns without NOT NULL. A null here is written as a database
        /// NULL, and a NULL in the row comes back as null rather than zero.
        /// </summary>
        private System.Nullable<decimal> _MainBillNumberID;

        /// <summary>
        /// String properties map to VarChar columns, which are non-Unicode, so characters outside
        /// the database's code page may not survive being stored.
        /// </summary>
        private string _KTypeID;

        private string _PTypeID;

        private System.Nullable<decimal> _Qty;

        private System.Nullable<decimal> _Price;

        private System.Nullable<decimal> _Total;

        private System.Nullable<decimal> _Tax;

        private System.Nullable<decimal> _TaxPrice;

        private System.Nullable<decimal> _TaxTotal;

        private string _Comment;

        /// <summary>
        /// Holds the identity key. For a new object it stays 0 until an insert is submitted and the
        /// generated value is read back into it.
        /// </summary>
        private int _ID;

        private string _Stypeid;

        private System.Nullable<decimal> _discount;

        private System.Nullable<decimal> _BeforePrice;

        private System.Nullable<decimal> _BeforeTotal;

        private int _RecordedItemId;

        private System.Nullable<decimal> _Nprice;

        private System.Nullable<decimal> _NTotal;

        private System.Nullable<decimal> _NTaxPrice;

        private System.Nullable<decimal> _NTaxTotal;

        private System.Nullable<decimal> _NTaxMoney;

        private System.Nullable<int> _CargoID;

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

        private System.Nullable<decimal> _MTaxPrice;

        private System.Nullable<decimal> _CurMPrice;

        private System.Nullable<decimal> _CurMTaxPrice;

        private System.Nullable<long> _ItemID;

        private System.Nullable<int> _IsCombined;

        private System.Nullable<decimal> _Nbeforeprice;

        private System.Nullable<decimal> _Nberoretotal;

        private string _goodsnumber;

        private System.Nullable<decimal> _saleprice;

        private System.Nullable<decimal> _saletotal;

        private System.Nullable<decimal> _nsaleprice;

        private System.Nullable<decimal> _nsaletotal;

        private System.Nullable<decimal> _curmsaleprice;

        private System.Nullable<decimal> _curmsaletotal;

        private System.Nullable<decimal> _taxmoney;

        private System.Nullable<int> _ShowOrder;

        /// <summary>
        /// Kept as text rather than a date type, so ordering by this column compares strings: "10"
        /// sorts before "9" because '1' is less than '9'.
        /// </summary>
        private string _ProduceDate;

        private string _ValidDate;

        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to create objects when reading rows. It
        /// sets nothing, so value-type columns start at 0, and nullable and string columns start at
        /// null.
        /// </summary>
        public FaPiaoBill()
        {
        }

        /// <summary>
        /// Decimal(10,0) holds whole numbers of up to ten digits, so 9999999999 is the largest
        /// storable value and a fractional part such as .5 cannot be kept.
        /// </summary>
        [Column(Storage = "_BillNumberID", DbType = "Decimal(10,0) NOT NULL")]
        public decimal BillNumberID
        {
            get
            {
                return this._BillNumberID;
            }
            set
            {
                // The comparison only skips assigning an equal value. Since no change event is
                // raised, it does not affect what LINQ to SQL later detects as changed; every
                // property below follows the same pattern.
                if ((this._BillNumberID != value))
                {
                    this._BillNumberID = value;
                }
            }
        }

        /// <summary>
        /// Decimal(4,0) limits the column to whole numbers from -9999 to 9999, far narrower than a
        /// C# decimal. Nothing in this class checks the range, so an out-of-range value is caught
        /// only by the database when the row is submitted.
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
        /// The lifted != operator treats null and null as equal, so assigning null over null stores
        /// nothing new, while null compared with 0 counts as different.
        /// </summary>
        [Column(Storage = "_MainBillNumberID", DbType = "Decimal(10,0)")]
        public System.Nullable<decimal> MainBillNumberID
        {
            get
            {
                return this._MainBillNumberID;
            }
            set
            {
                if ((this._MainBillNumberID != value))
                {
                    this._MainBillNumberID = value;
                }
            }
        }

        /// <summary>
        /// The column holds at most 100 characters, but the setter does not check length, so a
        /// longer string reaches the database unchanged when the row is submitted.
        /// </summary>
        [Column(Storage = "_KTypeID", DbType = "VarChar(100)")]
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

        [Column(Storage = "_PTypeID", DbType = "VarChar(100)")]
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
        /// Decimal(24,10) keeps ten digits after the point and fourteen before it. For example,
        /// 12.34567890123 has eleven fractional digits and cannot be stored exactly, and any
        /// magnitude of 10^14 or more does not fit. The same limits apply to every Decimal(24,10)
        /// column below.
        /// </summary>
        [Column(Storage = "_Qty", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_Price", DbType = "Decimal(24,10)")]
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
        /// No column sets UpdateCheck, so LINQ to SQL uses its default. It puts the original values
        /// of non-key columns into the WHERE clause of an UPDATE or DELETE, and SubmitChanges
        /// reports a change conflict if another writer altered the row in between.
        /// </summary>
        [Column(Storage = "_Total", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_Tax", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_TaxPrice", DbType = "Decimal(24,10)")]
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

        /// <summary>
        /// TaxTotal is not derived here from TaxPrice and Qty. All three are set independently, so
        /// keeping them consistent depends entirely on the code that fills the object.
        /// </summary>
        [Column(Storage = "_TaxTotal", DbType = "Decimal(24,10)")]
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
        /// Holds up to 255 characters in the database. Null and an empty string stay distinct: null
        /// is written as NULL, and "" as an empty value.
        /// </summary>
        [Column(Storage = "_Comment", DbType = "VarChar(255)")]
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
        /// The primary key identifies the row for updates and deletes. IsDbGenerated keeps this
        /// value out of the INSERT so the database assigns it. AutoSync.Always reads the stored
        /// value back into the object after each insert and update, so any value the caller set
        /// before inserting is replaced.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = System.Data.Linq.Mapping.AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            // SubmitChanges throws if the identity member of a tracked object has changed, so
            // assigning a new key is only meaningful before the object is attached to a
            // DataContext.
            set
            {
                if ((this._ID != value))
                {
                    this._ID = value;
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

        [Column(Storage = "_discount", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_BeforePrice", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> BeforePrice
        {
            get
            {
                return this._BeforePrice;
            }
            set
            {
                if ((this._BeforePrice != value))
                {
                    this._BeforePrice = value;
                }
            }
        }

        [Column(Storage = "_BeforeTotal", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> BeforeTotal
        {
            get
            {
                return this._BeforeTotal;
            }
            set
            {
                if ((this._BeforeTotal != value))
                {
                    this._BeforeTotal = value;
                }
            }
        }

        /// <summary>
        /// A NOT NULL int, so reading a row never yields null here. A new object that never sets it
        /// is inserted with 0.
        /// </summary>
        [Column(Storage = "_RecordedItemId", DbType = "Int NOT NULL")]
        public int RecordedItemId
        {
            get
            {
                return this._RecordedItemId;
            }
            set
            {
                if ((this._RecordedItemId != value))
                {
                    this._RecordedItemId = value;
                }
            }
        }

        /// <summary>
        /// Nullable like the other price columns, so C# arithmetic on it is lifted. For example,
        /// Nprice * NQty is null whenever either value is null, not 0.
        /// </summary>
        [Column(Storage = "_Nprice", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> Nprice
        {
            get
            {
                return this._Nprice;
            }
            set
            {
                if ((this._Nprice != value))
                {
                    this._Nprice = value;
                }
            }
        }

        [Column(Storage = "_NTotal", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NTaxPrice", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NTaxTotal", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_NTaxMoney", DbType = "Decimal(24,10)")]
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
        /// Assigning null to this nullable Int clears the stored value on the next submit, rather
        /// than leaving the column unchanged.
        /// </summary>
        [Column(Storage = "_CargoID", DbType = "Int")]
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

        [Column(Storage = "_UnitID", DbType = "Int")]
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

        [Column(Storage = "_NUnitID", DbType = "Int")]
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

        [Column(Storage = "_NQty", DbType = "Decimal(24,10)")]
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
        /// No setter links this rate to NQty, Qty or NUnitID. Changing one leaves the others as
        /// they were, so any conversion between them happens outside this class.
        /// </summary>
        [Column(Storage = "_UnitRate", DbType = "Decimal(24,10)")]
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
        /// Stored independently of NUnitID; setting either one does not touch the other.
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

        [Column(Storage = "_MUnitID", DbType = "Int")]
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

        [Column(Storage = "_MQty", DbType = "Decimal(24,10)")]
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
        /// Like UnitRate, this value is stored independently of MQty and MUnitID, and no setter
        /// updates the others.
        /// </summary>
        [Column(Storage = "_MUnitRate", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_MPrice", DbType = "Decimal(24,10)")]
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
                    this._MPrice = value;
                }
            }
        }

        [Column(Storage = "_MTaxPrice", DbType = "Decimal(24,10)")]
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

        [Column(Storage = "_CurMPrice", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> CurMPrice
        {
            get
            {
                return this._CurMPrice;
            }
            set
            {
                if ((this._CurMPrice != value))
                {
                    this._CurMPrice = value;
                }
            }
        }

        [Column(Storage = "_CurMTaxPrice", DbType = "Decimal(24,10)")]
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

        /// <summary>
        /// BigInt maps to long, so this column accepts values beyond the int range, unlike Int
        /// columns such as CargoID.
        /// </summary>
        [Column(Storage = "_ItemID", DbType = "BigInt")]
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
        /// An int rather than a bool, so null and any integer can be stored, including values other
        /// than 0 and 1.
        /// </summary>
        [Column(Storage = "_IsCombined", DbType = "Int")]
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

        [Column(Storage = "_Nbeforeprice", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> Nbeforeprice
        {
            get
            {
                return this._Nbeforeprice;
            }
            set
            {
                if ((this._Nbeforeprice != value))
                {
                    this._Nbeforeprice = value;
                }
            }
        }

        /// <summary>
        /// Since no Name is given, this property name must match the database column name exactly
        /// for the mapping to resolve.
        /// </summary>
        [Column(Storage = "_Nberoretotal", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> Nberoretotal
        {
            get
            {
                return this._Nberoretotal;
            }
            set
            {
                if ((this._Nberoretotal != value))
                {
                    this._Nberoretotal = value;
                }
            }
        }

        [Column(Storage = "_goodsnumber", DbType = "VarChar(100)")]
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

        [Column(Storage = "_saleprice", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> saleprice
        {
            get
            {
                return this._saleprice;
            }
            set
            {
                if ((this._saleprice != value))
                {
                    this._saleprice = value;
                }
            }
        }

        [Column(Storage = "_saletotal", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> saletotal
        {
            get
            {
                return this._saletotal;
            }
            set
            {
                if ((this._saletotal != value))
                {
                    this._saletotal = value;
                }
            }
        }

        /// <summary>
        /// Each of these sale price and total columns is set on its own; none is recalculated from
        /// the others when one changes.
        /// </summary>
        [Column(Storage = "_nsaleprice", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> nsaleprice
        {
            get
            {
                return this._nsaleprice;
            }
            set
            {
                if ((this._nsaleprice != value))
                {
                    this._nsaleprice = value;
                }
            }
        }

        [Column(Storage = "_nsaletotal", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> nsaletotal
        {
            get
            {
                return this._nsaletotal;
            }
            set
            {
                if ((this._nsaletotal != value))
                {
                    this._nsaletotal = value;
                }
            }
        }

        [Column(Storage = "_curmsaleprice", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> curmsaleprice
        {
            get
            {
                return this._curmsaleprice;
            }
            set
            {
                if ((this._curmsaleprice != value))
                {
                    this._curmsaleprice = value;
                }
            }
        }

        [Column(Storage = "_curmsaletotal", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> curmsaletotal
        {
            get
            {
                return this._curmsaletotal;
            }
            set
            {
                if ((this._curmsaletotal != value))
                {
                    this._curmsaletotal = value;
                }
            }
        }

        /// <summary>
        /// Stored separately from Tax and NTaxMoney, and the class keeps no relationship between
        /// these values.
        /// </summary>
        [Column(Storage = "_taxmoney", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> taxmoney
        {
            get
            {
                return this._taxmoney;
            }
            set
            {
                if ((this._taxmoney != value))
                {
                    this._taxmoney = value;
                }
            }
        }

        /// <summary>
        /// Nullable, so when SQL Server sorts by this column in ascending order, rows with NULL
        /// come first.
        /// </summary>
        [Column(Storage = "_ShowOrder", DbType = "Int")]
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
        /// Any text up to 50 characters is accepted, including an empty string; the setter does not
        /// check its format.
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
        /// Like ProduceDate, this is plain text. Range filters on it in a query compare strings
        /// character by character, not as dates.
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
    }
}
