/*
 * Maps each row of dbo.GoodsDravinix_PType to one object for LINQ to SQL, with a private field per
 * column that the DataContext reads and writes directly through each Storage setting, bypassing
 * the property setters. Num is the identity primary key and DBTimesTamp the rowversion; both are
 * set by the database and copied back after each insert or update. Because every other column is
 * marked UpdateCheck.Never, only the rowversion guards concurrent updates. The remaining columns
 * are codes and text, whole-number counters held as Decimal(5,0), and six Decimal(28,6) values.
 * Edits are tracked by comparing against the values loaded.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Xml.Serialization;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Data.Common;

namespace EVTAVIA.Models
{
    /// <summary>
    /// 表[dbo].[GoodsDravinix_PType] 的数据实体类
    /// </summary>
    [Table(Name = "dbo.GoodsDravinix_PType")]
    public class GoodsDravinix_PType
    {

        #region Model

        private int _Num;

        private string _STypeID_;

        private string _TypeID_;

        private string _ParID;

        private decimal? _Leveal;

        private decimal? _Sonnum;

        private decimal? _Soncount;

        private string _UserCode;

        private string _FullName;

        private string _BarCode;

        private string _Standard;

        private string _Type;

        private string _Area;

        private string _NamePy;

        private string _Unit1;

        private string _Unit2;

        private string _ColorIdList;

        private string _SizeIdList;

        private decimal? _Preprice1;

        private decimal? _Preprice2;

        private decimal? _Preprice3;

        private decimal? _RetailPrice;

        private decimal? _BuyPrice;

        private decimal? _MinSalePrice;

        private Binary _DBTimesTamp;

        private string _Comment;

        public GoodsDravinix_PType()
        { }
        /// <summary>
        /// IDENTITY primary key: a new object holds 0 until SubmitChanges inserts it, and then
        /// AutoSync.Always copies the generated number into _Num. Rows with the same Num come back
        /// as the same tracked instance within one DataContext. Changing Num on a loaded object
        /// makes SubmitChanges throw, since a member that defines identity cannot change.
        /// </summary>
        [Column(Storage = "_Num", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
        public int Num
        {
            get { return _Num; }
            set
            {
                if (_Num != value)
                {
                    _Num = value;
                }
            }
        }
        /// <summary>
        /// A nullable VarChar(100), unlike TypeID_ and ParID. VarChar is non-Unicode, so characters
        /// outside the column's code page are not kept as entered.
        /// </summary>
        [Column(Storage = "_STypeID_", DbType = "VarChar(100)", UpdateCheck = UpdateCheck.Never)]
        public string STypeID_
        {
            get { return _STypeID_; }
            set
            {
                if (_STypeID_ != value)
                {
                    _STypeID_ = value;
                }
            }
        }
        /// <summary>
        /// The column is NOT NULL and the field starts as null, so TypeID_ must be assigned before
        /// SubmitChanges inserts a new object, or the database refuses the row.
        /// </summary>
        [Column(Storage = "_TypeID_", DbType = "VarChar(100) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string TypeID_
        {
            get { return _TypeID_; }
            set
            {
                if (_TypeID_ != value)
                {
                    _TypeID_ = value;
                }
            }
        }
        /// <summary>
        /// Like TypeID_, required by the column, so it too must be assigned before an insert.
        /// </summary>
        [Column(Storage = "_ParID", DbType = "VarChar(100) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public string ParID
        {
            get { return _ParID; }
            set
            {
                if (_ParID != value)
                {
                    _ParID = value;
                }
            }
        }
        /// <summary>
        /// Decimal(5,0) holds whole numbers of at most five digits, from -99999 to 99999. The C#
        /// decimal? type accepts values beyond that range, and such a value fails when the row is
        /// submitted.
        /// </summary>
        [Column(Storage = "_Leveal", DbType = "Decimal(5,0)", UpdateCheck = UpdateCheck.Never)]
        public decimal? Leveal
        {
            get { return _Leveal; }
            set
            {
                // For decimal? the != test is lifted: null against 0 counts as different and null
                // against null as equal, so assigning null to a field that is already null changes
                // nothing.
                if (_Leveal != value)
                {
                    _Leveal = value;
                }
            }
        }
        /// <summary>
        /// Same Decimal(5,0) range as Leveal; a value read back has no fractional part.
        /// </summary>
        [Column(Storage = "_Sonnum", DbType = "Decimal(5,0)", UpdateCheck = UpdateCheck.Never)]
        public decimal? Sonnum
        {
            get { return _Sonnum; }
            set
            {
                if (_Sonnum != value)
                {
                    _Sonnum = value;
                }
            }
        }
        [Column(Storage = "_Soncount", DbType = "Decimal(5,0)", UpdateCheck = UpdateCheck.Never)]
        public decimal? Soncount
        {
            get { return _Soncount; }
            set
            {
                if (_Soncount != value)
                {
                    _Soncount = value;
                }
            }
        }
        [Column(Storage = "_UserCode", DbType = "VarChar(100)", UpdateCheck = UpdateCheck.Never)]
        public string UserCode
        {
            get { return _UserCode; }
            set
            {
                if (_UserCode != value)
                {
                    _UserCode = value;
                }
            }
        }
        /// <summary>
        /// FullName is non-Unicode VarChar(300), while Standard, Type, Area, NamePy and the unit
        /// columns are Unicode NVarChar(60), so a name that fits here may be too long for them.
        /// </summary>
        [Column(Storage = "_FullName", DbType = "VarChar(300)", UpdateCheck = UpdateCheck.Never)]
        public string FullName
        {
            get { return _FullName; }
            set
            {
                if (_FullName != value)
                {
                    _FullName = value;
                }
            }
        }
        [Column(Storage = "_BarCode", DbType = "VarChar(100)", UpdateCheck = UpdateCheck.Never)]
        public string BarCode
        {
            get { return _BarCode; }
            set
            {
                if (_BarCode != value)
                {
                    _BarCode = value;
                }
            }
        }
        [Column(Storage = "_Standard", DbType = "NVarChar(60)", UpdateCheck = UpdateCheck.Never)]
        public string Standard
        {
            get { return _Standard; }
            set
            {
                if (_Standard != value)
                {
                    _Standard = value;
                }
            }
        }
        [Column(Storage = "_Type", DbType = "NVarChar(60)", UpdateCheck = UpdateCheck.Never)]
        public string Type
        {
            get { return _Type; }
            set
            {
                if (_Type != value)
                {
                    _Type = value;
                }
            }
        }
        [Column(Storage = "_Area", DbType = "NVarChar(60)", UpdateCheck = UpdateCheck.Never)]
        public string Area
        {
            get { return _Area; }
            set
            {
                if (_Area != value)
                {
                    _Area = value;
                }
            }
        }
        [Column(Storage = "_NamePy", DbType = "NVarChar(60)", UpdateCheck = UpdateCheck.Never)]
        public string NamePy
        {
            get { return _NamePy; }
            set
            {
                if (_NamePy != value)
                {
                    _NamePy = value;
                }
            }
        }
        [Column(Storage = "_Unit1", DbType = "NVarChar(60)", UpdateCheck = UpdateCheck.Never)]
        public string Unit1
        {
            get { return _Unit1; }
            set
            {
                if (_Unit1 != value)
                {
                    _Unit1 = value;
                }
            }
        }
        [Column(Storage = "_Unit2", DbType = "NVarChar(60)", UpdateCheck = UpdateCheck.Never)]
        public string Unit2
        {
            get { return _Unit2; }
            set
            {
                if (_Unit2 != value)
                {
                    _Unit2 = value;
                }
            }
        }
        /// <summary>
        /// A single NVarChar(500) text value. Any structure inside it is up to the code that reads
        /// and writes it, and a query can reach a single item only through string matching.
        /// </summary>
        [Column(Storage = "_ColorIdList", DbType = "NVarChar(500)", UpdateCheck = UpdateCheck.Never)]
        public string ColorIdList
        {
            get { return _ColorIdList; }
            set
            {
                if (_ColorIdList != value)
                {
                    _ColorIdList = value;
                }
            }
        }
        [Column(Storage = "_SizeIdList", DbType = "NVarChar(500)", UpdateCheck = UpdateCheck.Never)]
        public string SizeIdList
        {
            get { return _SizeIdList; }
            set
            {
                if (_SizeIdList != value)
                {
                    _SizeIdList = value;
                }
            }
        }
        /// <summary>
        /// Decimal(28,6) allows up to 22 digits before the point and 6 after, so the column cannot
        /// keep more than six decimal places of a C# decimal.
        /// </summary>
        [Column(Storage = "_Preprice1", DbType = "Decimal(28,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? Preprice1
        {
            get { return _Preprice1; }
            set
            {
                if (_Preprice1 != value)
                {
                    _Preprice1 = value;
                }
            }
        }
        [Column(Storage = "_Preprice2", DbType = "Decimal(28,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? Preprice2
        {
            get { return _Preprice2; }
            set
            {
                if (_Preprice2 != value)
                {
                    _Preprice2 = value;
                }
            }
        }
        [Column(Storage = "_Preprice3", DbType = "Decimal(28,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? Preprice3
        {
            get { return _Preprice3; }
            set
            {
                if (_Preprice3 != value)
                {
                    _Preprice3 = value;
                }
            }
        }
        /// <summary>
        /// Nullable like the other amounts: a row with no value reads back as null, and arithmetic
        /// on decimal? yields null rather than 0 if any operand is null.
        /// </summary>
        [Column(Storage = "_RetailPrice", DbType = "Decimal(28,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? RetailPrice
        {
            get { return _RetailPrice; }
            set
            {
                if (_RetailPrice != value)
                {
                    _RetailPrice = value;
                }
            }
        }
        [Column(Storage = "_BuyPrice", DbType = "Decimal(28,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? BuyPrice
        {
            get { return _BuyPrice; }
            set
            {
                if (_BuyPrice != value)
                {
                    _BuyPrice = value;
                }
            }
        }
        [Column(Storage = "_MinSalePrice", DbType = "Decimal(28,6)", UpdateCheck = UpdateCheck.Never)]
        public decimal? MinSalePrice
        {
            get { return _MinSalePrice; }
            set
            {
                if (_MinSalePrice != value)
                {
                    _MinSalePrice = value;
                }
            }
        }
        /// <summary>
        /// SQL Server gives this rowversion a new value on every change to the row. LINQ to SQL
        /// adds the loaded value to the WHERE clause of each UPDATE and DELETE; if another writer
        /// changed the row first, no row matches and SubmitChanges throws ChangeConflictException.
        /// AutoSync.Always then reloads the new version, so the next update is checked against it.
        /// </summary>
        [Column(Storage = "_DBTimesTamp", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
        public Binary DBTimesTamp
        {
            get { return _DBTimesTamp; }
            set
            {
                if (_DBTimesTamp != value)
                {
                    _DBTimesTamp = value;
                }
            }
        }
        /// <summary>
        /// Comment allows 150 characters here, against 200 or 120 in the other mappings, so text
        /// copied between them may not fit.
        /// </summary>
        [Column(Storage = "_Comment", DbType = "NVarChar(150)", UpdateCheck = UpdateCheck.Never)]
        public string Comment
        {
            get { return _Comment; }
            set
            {
                if (_Comment != value)
                {
                    _Comment = value;
                }
            }
        }

        #endregion Model

    }
}
