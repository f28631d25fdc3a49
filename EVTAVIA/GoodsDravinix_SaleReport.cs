/*
 * Maps rows of dbo.GoodsDravinix_SaleReport for LINQ to SQL, one object per row. Id is an identity
 * value that the database assigns on insert and the mapping reads back; every other column is
 * nullable and saved exactly as set, since the setters only assign. Because the column attributes
 * name the private fields as storage, LINQ to SQL bypasses the properties when loading or saving.
 * Several values come as both a number and text (Qty and QtyString, Price and PriceString, Total
 * and TotalString), and nothing here keeps a pair in step, so code that fills one must fill the
 * other.
 */
using System;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// The dbo prefix fixes the schema, so the mapping does not depend on the connection's default
    /// schema.
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_SaleReport")]
    public class GoodsDravinix_SaleReport
    {
        /// <summary>
        /// Holds 0 on a new object until the insert reads the generated identity back.
        /// </summary>
        private long _Id;
        private string _STypeID_;
        private string _UserTypeID;
        private string _TypeID_;
        private string _BTypeID_;
        private string _BFullName;
        private string _KTypeID_;
        private string _KFullName;
        private string _ETypeID_;
        private string _EFullName;
        private string _ParID;
        private decimal? _Sonnum;
        private string _UserCode;
        private string _FullName;
        private decimal? _UnitNum;
        private string _UnitName;
        private decimal? _UnitRate;
        private decimal? _UnitQty;
        private decimal? _UnitPrice;
        private decimal? _UnitTotal;
        private string _UName;
        /// <summary>
        /// Qty is nullable, so a missing quantity reads back as null, and C# arithmetic on it
        /// yields null too: null + 5 is null, not 5.
        /// </summary>
        private decimal? _Qty;
        private string _QtyString;
        private decimal? _Price;
        private string _PriceString;
        private decimal? _Total;
        private string _TotalString;
        private string _Unit2;
        private decimal? _Unit2Qty;
        private decimal? _TaxTotal;
        private decimal? _TaxPrice;
        private decimal? _Tax_Total;
        private string _ColorID;
        private string _ColorName;
        private string _SizeID;
        private string _SizeName;
        private string _GoodsNumber;
        private string _ProduceDate;
        private string _ValidDate;
        private string _Comment;

        public GoodsDravinix_SaleReport()
        {
        }

        /// <summary>
        /// IsDbGenerated keeps Id out of the INSERT, and AutoSync.Always re-reads it after inserts
        /// and updates, so a value assigned beforehand never reaches the database.
        /// </summary>
        [Column(Storage = "_Id", AutoSync = AutoSync.Always, DbType = "BigInt NOT NULL IDENTITY", IsDbGenerated = true)]
        public long Id
        {
            get { return this._Id; }
            set
            {
                // The equality check only skips storing the same number, and no change event is
                // raised, so LINQ to SQL detects edits by comparing fields with the copy taken
                // when tracking began.
                if (this._Id != value)
                {
                    this._Id = value;
                }
            }
        }

        /// <summary>
        /// STypeID_ allows 100 characters, while the other TypeID_ columns here allow 150.
        /// </summary>
        [Column(Storage = "_STypeID_", DbType = "VarChar(100)")]
        public string STypeID_
        {
            get { return this._STypeID_; }
            set
            {
                // String != is an ordinal, case-sensitive content comparison, so replacing a value
                // with one that differs only in case still stores it.
                if (this._STypeID_ != value)
                {
                    this._STypeID_ = value;
                }
            }
        }

        [Column(Storage = "_UserTypeID", DbType = "VarChar(150)")]
        public string UserTypeID
        {
            get { return this._UserTypeID; }
            set
            {
                if (this._UserTypeID != value)
                {
                    this._UserTypeID = value;
                }
            }
        }

        [Column(Storage = "_TypeID_", DbType = "VarChar(150)")]
        public string TypeID_
        {
            get { return this._TypeID_; }
            set
            {
                if (this._TypeID_ != value)
                {
                    this._TypeID_ = value;
                }
            }
        }

        /// <summary>
        /// The TypeID_ columns are VarChar, so they hold only non-Unicode text, and anything longer
        /// than 150 characters does not fit.
        /// </summary>
        [Column(Storage = "_BTypeID_", DbType = "VarChar(150)")]
        public string BTypeID_
        {
            get { return this._BTypeID_; }
            set
            {
                if (this._BTypeID_ != value)
                {
                    this._BTypeID_ = value;
                }
            }
        }

        /// <summary>
        /// Each FullName column sits beside a TypeID_ column, but the class never derives one from
        /// the other; a caller must set both, or the row keeps whatever each was given.
        /// </summary>
        [Column(Storage = "_BFullName", DbType = "VarChar(150)")]
        public string BFullName
        {
            get { return this._BFullName; }
            set
            {
                if (this._BFullName != value)
                {
                    this._BFullName = value;
                }
            }
        }

        [Column(Storage = "_KTypeID_", DbType = "VarChar(150)")]
        public string KTypeID_
        {
            get { return this._KTypeID_; }
            set
            {
                if (this._KTypeID_ != value)
                {
                    this._KTypeID_ = value;
                }
            }
        }

        [Column(Storage = "_KFullName", DbType = "VarChar(150)")]
        public string KFullName
        {
            get { return this._KFullName; }
            set
            {
                if (this._KFullName != value)
                {
                    this._KFullName = value;
                }
            }
        }

        [Column(Storage = "_ETypeID_", DbType = "VarChar(150)")]
        public string ETypeID_
        {
            get { return this._ETypeID_; }
            set
            {
                if (this._ETypeID_ != value)
                {
                    this._ETypeID_ = value;
                }
            }
        }

        [Column(Storage = "_EFullName", DbType = "VarChar(150)")]
        public string EFullName
        {
            get { return this._EFullName; }
            set
            {
                if (this._EFullName != value)
                {
                    this._EFullName = value;
                }
            }
        }

        [Column(Storage = "_ParID", DbType = "VarChar(150)")]
        public string ParID
        {
            get { return this._ParID; }
            set
            {
                if (this._ParID != value)
                {
                    this._ParID = value;
                }
            }
        }

        /// <summary>
        /// Decimal(12,0) holds whole numbers of up to 12 digits, and SQL Server rounds a fraction
        /// such as 2.5 to 3 on save.
        /// </summary>
        [Column(Storage = "_Sonnum", DbType = "Decimal(12,0)")]
        public decimal? Sonnum
        {
            get { return this._Sonnum; }
            set
            {
                if (this._Sonnum != value)
                {
                    this._Sonnum = value;
                }
            }
        }

        /// <summary>
        /// UserCode and FullName are VarChar(150) columns separate from UserTypeID; each is set on
        /// its own.
        /// </summary>
        [Column(Storage = "_UserCode", DbType = "VarChar(150)")]
        public string UserCode
        {
            get { return this._UserCode; }
            set
            {
                if (this._UserCode != value)
                {
                    this._UserCode = value;
                }
            }
        }

        [Column(Storage = "_FullName", DbType = "VarChar(150)")]
        public string FullName
        {
            get { return this._FullName; }
            set
            {
                if (this._FullName != value)
                {
                    this._FullName = value;
                }
            }
        }

        /// <summary>
        /// UnitNum keeps two decimal places like Qty and Unit2Qty, while UnitRate keeps four and
        /// the price, total and tax columns keep six.
        /// </summary>
        [Column(Storage = "_UnitNum", DbType = "Decimal(28,2)")]
        public decimal? UnitNum
        {
            get { return this._UnitNum; }
            set
            {
                if (this._UnitNum != value)
                {
                    this._UnitNum = value;
                }
            }
        }

        [Column(Storage = "_UnitName", DbType = "VarChar(100)")]
        public string UnitName
        {
            get { return this._UnitName; }
            set
            {
                if (this._UnitName != value)
                {
                    this._UnitName = value;
                }
            }
        }

        [Column(Storage = "_UnitRate", DbType = "Decimal(28,4)")]
        public decimal? UnitRate
        {
            get { return this._UnitRate; }
            set
            {
                if (this._UnitRate != value)
                {
                    this._UnitRate = value;
                }
            }
        }

        /// <summary>
        /// UnitQty keeps two decimal places here, fewer than the four of the SaleBuyTrack table, so
        /// a value copied from there such as 2.3456 is saved as 2.35.
        /// </summary>
        [Column(Storage = "_UnitQty", DbType = "Decimal(28,2)")]
        public decimal? UnitQty
        {
            get { return this._UnitQty; }
            set
            {
                if (this._UnitQty != value)
                {
                    this._UnitQty = value;
                }
            }
        }

        [Column(Storage = "_UnitPrice", DbType = "Decimal(28,6)")]
        public decimal? UnitPrice
        {
            get { return this._UnitPrice; }
            set
            {
                if (this._UnitPrice != value)
                {
                    this._UnitPrice = value;
                }
            }
        }

        /// <summary>
        /// UnitTotal is its own column; nothing here computes it from UnitQty and UnitPrice, so a
        /// row holds whatever total the caller stored, even one that disagrees with them.
        /// </summary>
        [Column(Storage = "_UnitTotal", DbType = "Decimal(28,6)")]
        public decimal? UnitTotal
        {
            get { return this._UnitTotal; }
            set
            {
                if (this._UnitTotal != value)
                {
                    this._UnitTotal = value;
                }
            }
        }

        /// <summary>
        /// UName and UnitName are separate VarChar(100) columns; setting one leaves the other as it
        /// was.
        /// </summary>
        [Column(Storage = "_UName", DbType = "VarChar(100)")]
        public string UName
        {
            get { return this._UName; }
            set
            {
                if (this._UName != value)
                {
                    this._UName = value;
                }
            }
        }

        [Column(Storage = "_Qty", DbType = "Decimal(28,2)")]
        public decimal? Qty
        {
            get { return this._Qty; }
            set
            {
                if (this._Qty != value)
                {
                    this._Qty = value;
                }
            }
        }

        /// <summary>
        /// The text forms are VarChar(100), so a formatted number longer than 100 characters does
        /// not fit, and nothing here checks that the text parses back to Qty.
        /// </summary>
        [Column(Storage = "_QtyString", DbType = "VarChar(100)")]
        public string QtyString
        {
            get { return this._QtyString; }
            set
            {
                if (this._QtyString != value)
                {
                    this._QtyString = value;
                }
            }
        }

        /// <summary>
        /// Price and the other money columns keep six decimal places, so 9.1234567 is saved as
        /// 9.123457.
        /// </summary>
        [Column(Storage = "_Price", DbType = "Decimal(28,6)")]
        public decimal? Price
        {
            get { return this._Price; }
            set
            {
                if (this._Price != value)
                {
                    this._Price = value;
                }
            }
        }

        [Column(Storage = "_PriceString", DbType = "VarChar(100)")]
        public string PriceString
        {
            get { return this._PriceString; }
            set
            {
                if (this._PriceString != value)
                {
                    this._PriceString = value;
                }
            }
        }

        [Column(Storage = "_Total", DbType = "Decimal(28,6)")]
        public decimal? Total
        {
            get { return this._Total; }
            set
            {
                if (this._Total != value)
                {
                    this._Total = value;
                }
            }
        }

        [Column(Storage = "_TotalString", DbType = "VarChar(100)")]
        public string TotalString
        {
            get { return this._TotalString; }
            set
            {
                if (this._TotalString != value)
                {
                    this._TotalString = value;
                }
            }
        }

        /// <summary>
        /// Unit2 and Unit2Qty are stored as given; neither is derived from UnitName, UnitQty or
        /// UnitRate here.
        /// </summary>
        [Column(Storage = "_Unit2", DbType = "VarChar(100)")]
        public string Unit2
        {
            get { return this._Unit2; }
            set
            {
                if (this._Unit2 != value)
                {
                    this._Unit2 = value;
                }
            }
        }

        [Column(Storage = "_Unit2Qty", DbType = "Decimal(28,2)")]
        public decimal? Unit2Qty
        {
            get { return this._Unit2Qty; }
            set
            {
                if (this._Unit2Qty != value)
                {
                    this._Unit2Qty = value;
                }
            }
        }

        /// <summary>
        /// TaxTotal and Tax_Total are distinct columns of the same type, each bound to its own
        /// storage field, so confusing the two names writes to the other column.
        /// </summary>
        [Column(Storage = "_TaxTotal", DbType = "Decimal(28,6)")]
        public decimal? TaxTotal
        {
            get { return this._TaxTotal; }
            set
            {
                if (this._TaxTotal != value)
                {
                    this._TaxTotal = value;
                }
            }
        }

        /// <summary>
        /// TaxPrice is stored independently of Price; nothing here derives one from the other with
        /// a tax rate.
        /// </summary>
        [Column(Storage = "_TaxPrice", DbType = "Decimal(28,6)")]
        public decimal? TaxPrice
        {
            get { return this._TaxPrice; }
            set
            {
                if (this._TaxPrice != value)
                {
                    this._TaxPrice = value;
                }
            }
        }

        [Column(Storage = "_Tax_Total", DbType = "Decimal(28,6)")]
        public decimal? Tax_Total
        {
            get { return this._Tax_Total; }
            set
            {
                // Lifted != on decimal? treats null-to-value and value-to-null as changes, so
                // assigning null clears a stored amount.
                if (this._Tax_Total != value)
                {
                    this._Tax_Total = value;
                }
            }
        }

        /// <summary>
        /// From ColorID on, the text columns are NVarChar and keep Unicode text, unlike the VarChar
        /// columns above.
        /// </summary>
        [Column(Storage = "_ColorID", DbType = "NVarChar(100)")]
        public string ColorID
        {
            get { return this._ColorID; }
            set
            {
                if (this._ColorID != value)
                {
                    this._ColorID = value;
                }
            }
        }

        [Column(Storage = "_ColorName", DbType = "NVarChar(100)")]
        public string ColorName
        {
            get { return this._ColorName; }
            set
            {
                if (this._ColorName != value)
                {
                    this._ColorName = value;
                }
            }
        }

        /// <summary>
        /// SizeID and SizeName, like ColorID and ColorName, are stored separately and never looked
        /// up from one another here.
        /// </summary>
        [Column(Storage = "_SizeID", DbType = "NVarChar(100)")]
        public string SizeID
        {
            get { return this._SizeID; }
            set
            {
                if (this._SizeID != value)
                {
                    this._SizeID = value;
                }
            }
        }

        [Column(Storage = "_SizeName", DbType = "NVarChar(100)")]
        public string SizeName
        {
            get { return this._SizeName; }
            set
            {
                if (this._SizeName != value)
                {
                    this._SizeName = value;
                }
            }
        }

        /// <summary>
        /// GoodsNumber is free text of up to 100 Unicode characters; nothing here checks its format
        /// or uniqueness.
        /// </summary>
        [Column(Storage = "_GoodsNumber", DbType = "NVarChar(100)")]
        public string GoodsNumber
        {
            get { return this._GoodsNumber; }
            set
            {
                if (this._GoodsNumber != value)
                {
                    this._GoodsNumber = value;
                }
            }
        }

        /// <summary>
        /// ProduceDate and ValidDate are strings, so queries on them compare text, and nothing
        /// checks that they hold dates or that one comes before the other.
        /// </summary>
        [Column(Storage = "_ProduceDate", DbType = "NVarChar(100)")]
        public string ProduceDate
        {
            get { return this._ProduceDate; }
            set
            {
                if (this._ProduceDate != value)
                {
                    this._ProduceDate = value;
                }
            }
        }

        /// <summary>
        /// Like every setter in this class, this one stores the value without validation, and
        /// because string != tells an empty string from null, the two are kept as distinct values.
        /// </summary>
        [Column(Storage = "_ValidDate", DbType = "NVarChar(100)")]
        public string ValidDate
        {
            get { return this._ValidDate; }
            set
            {
                if (this._ValidDate != value)
                {
                    this._ValidDate = value;
                }
            }
        }

        /// <summary>
        /// Comment allows up to 500 Unicode characters, five times the width of the other NVarChar
        /// columns.
        /// </summary>
        [Column(Storage = "_Comment", DbType = "NVarChar(500)")]
        public string Comment
        {
            get { return this._Comment; }
            set
            {
                if (this._Comment != value)
                {
                    this._Comment = value;
                }
            }
        }
    }
}
