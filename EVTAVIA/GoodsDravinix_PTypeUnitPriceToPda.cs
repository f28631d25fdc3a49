/*
 * Maps rows of the dbo.GoodsDravinix_PTypeUnitPriceToPda table to objects for LINQ to SQL, one
 * object per row. Each column attribute names a private field as storage, so the DataContext reads
 * and writes those fields directly when it loads or saves a row, and the public properties serve
 * other code only. The database assigns Id itself, and the mapping reads it back after a save.
 * Every other column is nullable, so a value missing in the row arrives as null rather than zero
 * or an empty string.
 */
using System;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// The dbo prefix binds the class to the table in that schema rather than to one found through
    /// the connection's default schema.
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_PTypeUnitPriceToPda")]
    public class GoodsDravinix_PTypeUnitPriceToPda
    {
        /// <summary>
        /// Holds 0 on a new object; the identity value arrives only once the row is inserted and
        /// read back.
        /// </summary>
        private long _Id;
        private string _UserTypeID;
        private string _PTypeID_;
        private string _PFullName;
        private string _PUserCode;
        private string _Standard;
        private int? _UCode;
        private string _UName;
        private decimal? _URate;
        private string _BarCode;
        private decimal? _PrepriceSale;
        private decimal? _RetailPrice;
        private decimal? _preprice1;
        private decimal? _preprice2;
        private decimal? _preprice3;
        private decimal? _preprice4;
        private decimal? _recPrice1;
        private decimal? _recPrice;
        private decimal? _minPrice;

        public GoodsDravinix_PTypeUnitPriceToPda()
        {
        }

        /// <summary>
        /// IsDbGenerated leaves Id out of the INSERT, and AutoSync.Always re-reads it after inserts
        /// and updates, so a value assigned before saving does not reach the database.
        /// </summary>
        [Column(Storage = "_Id", AutoSync = AutoSync.Always, DbType = "BigInt NOT NULL IDENTITY", IsDbGenerated = true)]
        public long Id
        {
            get { return this._Id; }
            set
            {
                // The check only skips storing an equal value, and no change event is raised
                // either way, so LINQ to SQL finds edits by comparing fields against the copy it
                // took when it began tracking the object.
                if (this._Id != value)
                {
                    this._Id = value;
                }
            }
        }

        /// <summary>
        /// VarChar columns are non-Unicode, so characters outside the database code page may not
        /// survive a save and reload, and text over 150 characters does not fit.
        /// </summary>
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

        [Column(Storage = "_PTypeID_", DbType = "VarChar(150)")]
        public string PTypeID_
        {
            get { return this._PTypeID_; }
            set
            {
                if (this._PTypeID_ != value)
                {
                    this._PTypeID_ = value;
                }
            }
        }

        [Column(Storage = "_PFullName", DbType = "VarChar(150)")]
        public string PFullName
        {
            get { return this._PFullName; }
            set
            {
                if (this._PFullName != value)
                {
                    this._PFullName = value;
                }
            }
        }

        [Column(Storage = "_PUserCode", DbType = "VarChar(150)")]
        public string PUserCode
        {
            get { return this._PUserCode; }
            set
            {
                if (this._PUserCode != value)
                {
                    this._PUserCode = value;
                }
            }
        }

        [Column(Storage = "_Standard", DbType = "VarChar(150)")]
        public string Standard
        {
            get { return this._Standard; }
            set
            {
                if (this._Standard != value)
                {
                    this._Standard = value;
                }
            }
        }

        [Column(Storage = "_UCode", DbType = "Int")]
        public int? UCode
        {
            get { return this._UCode; }
            set
            {
                // Lifted != treats null and null as equal and null against any number as
                // different, so setting UCode to null after 5 stores the null.
                if (this._UCode != value)
                {
                    this._UCode = value;
                }
            }
        }

        /// <summary>
        /// UName allows 100 characters, fewer than the 150 of the other text columns in this table.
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

        /// <summary>
        /// URate keeps four decimal places while the price columns keep six, so 1.23456 saved here
        /// becomes 1.2346.
        /// </summary>
        [Column(Storage = "_URate", DbType = "Decimal(28,4)")]
        public decimal? URate
        {
            get { return this._URate; }
            set
            {
                if (this._URate != value)
                {
                    this._URate = value;
                }
            }
        }

        [Column(Storage = "_BarCode", DbType = "VarChar(150)")]
        public string BarCode
        {
            get { return this._BarCode; }
            set
            {
                if (this._BarCode != value)
                {
                    this._BarCode = value;
                }
            }
        }

        /// <summary>
        /// The price columns share Decimal(28,6), which allows up to 22 digits before the point and
        /// six after, so 12.3456789 is saved as 12.345679.
        /// </summary>
        [Column(Storage = "_PrepriceSale", DbType = "Decimal(28,6)")]
        public decimal? PrepriceSale
        {
            get { return this._PrepriceSale; }
            set
            {
                if (this._PrepriceSale != value)
                {
                    this._PrepriceSale = value;
                }
            }
        }

        [Column(Storage = "_RetailPrice", DbType = "Decimal(28,6)")]
        public decimal? RetailPrice
        {
            get { return this._RetailPrice; }
            set
            {
                if (this._RetailPrice != value)
                {
                    this._RetailPrice = value;
                }
            }
        }

        /// <summary>
        /// preprice1 through preprice4 are independent nullable columns; nothing here relates them
        /// or requires them to be set together.
        /// </summary>
        [Column(Storage = "_preprice1", DbType = "Decimal(28,6)")]
        public decimal? preprice1
        {
            get { return this._preprice1; }
            set
            {
                if (this._preprice1 != value)
                {
                    this._preprice1 = value;
                }
            }
        }

        [Column(Storage = "_preprice2", DbType = "Decimal(28,6)")]
        public decimal? preprice2
        {
            get { return this._preprice2; }
            set
            {
                if (this._preprice2 != value)
                {
                    this._preprice2 = value;
                }
            }
        }

        [Column(Storage = "_preprice3", DbType = "Decimal(28,6)")]
        public decimal? preprice3
        {
            get { return this._preprice3; }
            set
            {
                if (this._preprice3 != value)
                {
                    this._preprice3 = value;
                }
            }
        }

        [Column(Storage = "_preprice4", DbType = "Decimal(28,6)")]
        public decimal? preprice4
        {
            get { return this._preprice4; }
            set
            {
                if (this._preprice4 != value)
                {
                    this._preprice4 = value;
                }
            }
        }

        [Column(Storage = "_recPrice1", DbType = "Decimal(28,6)")]
        public decimal? recPrice1
        {
            get { return this._recPrice1; }
            set
            {
                if (this._recPrice1 != value)
                {
                    this._recPrice1 = value;
                }
            }
        }

        [Column(Storage = "_recPrice", DbType = "Decimal(28,6)")]
        public decimal? recPrice
        {
            get { return this._recPrice; }
            set
            {
                if (this._recPrice != value)
                {
                    this._recPrice = value;
                }
            }
        }

        /// <summary>
        /// The class enforces no ordering between minPrice and the other prices, so a minPrice
        /// above RetailPrice is saved as given.
        /// </summary>
        [Column(Storage = "_minPrice", DbType = "Decimal(28,6)")]
        public decimal? minPrice
        {
            get { return this._minPrice; }
            set
            {
                if (this._minPrice != value)
                {
                    this._minPrice = value;
                }
            }
        }
    }
}
