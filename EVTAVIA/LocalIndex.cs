/*
 * Maps rows of the dbo.LocalIndex table to objects for LINQ to SQL, one property per column.
 * Because each column attribute names a private backing field as its Storage, LINQ to SQL writes
 * query results straight into those fields when it materializes a row and reads them when it
 * builds insert or update commands, so the setters run only when application code assigns a value.
 * The class raises no change notifications, so any change tracking relies on LINQ to SQL comparing
 * current values against the values it originally loaded.
 */
namespace EVTAVIA
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System;

    /// <summary>
    /// Binds the class to the dbo-schema table; the Name here must match the database object
    /// exactly, or generated SQL will reference a missing table.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LocalIndex")]
    public class LocalIndex
    {
        
        /// <summary>
        /// Filled by the database rather than the caller; see the BillNumberID mapping below.
        /// </summary>
        private decimal _BillNumberID;
        
        private decimal _BillType;
        
        private string _BillCode;
        
        private System.DateTime _BillDate;
        
        private string _KTypeID;
        
        private string _ETypeID;
        
        private string _IfCheck;
        
        /// <summary>
        /// Nullable because the column allows NULL; a null here is sent as SQL NULL, not as zero.
        /// </summary>
        private System.Nullable<decimal> _TotalQty;
        
        private System.Nullable<decimal> _BID;
        
        private string _BCode;
        
        private System.Nullable<short> _Period;
        
        private string _Comment;
        
        private string _Explain;
        
        private int _RedWord;
        
        private bool _Draft;
        
        private string _Assessor;
        
        private string _ETypeID1;
        
        private string _EtypeID2;

        /// <summary>
        /// Leaves every field at its CLR default, so BillDate starts as DateTime.MinValue and the
        /// strings start as null until a query or the caller fills them.
        /// </summary>
        public LocalIndex()
        {
        }
        
        /// <summary>
        /// IsDbGenerated with the IDENTITY type means SQL Server assigns this value on insert, and
        /// AutoSync.Always makes LINQ to SQL read it back into _BillNumberID after each insert and
        /// update; a value set by the caller before insert is not what the row ends up with.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberID", AutoSync=AutoSync.Always, DbType="Decimal(18,0) NOT NULL IDENTITY", IsDbGenerated=true)]
        public decimal BillNumberID
        {
            get
            {
                return this._BillNumberID;
            }
            set
            {
                // Every setter in this class uses the same guard, and since assignment has no side
                // effect here, skipping an equal value changes nothing observable.
                if ((this._BillNumberID != value))
                {
                    this._BillNumberID = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(4,0) holds whole numbers of at most four digits, so a value such as 12345 or 1.5
        /// cannot be stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Decimal(4,0) NOT NULL")]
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
        /// CanBeNull=false tells LINQ to SQL the column rejects NULL; a null BillCode is not
        /// stopped by the setter and fails only when the row is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillCode", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
        public string BillCode
        {
            get
            {
                return this._BillCode;
            }
            set
            {
                // String inequality in C# compares contents, so assigning an equal but separate
                // string instance is skipped.
                if ((this._BillCode != value))
                {
                    this._BillCode = value;
                }
            }
        }
        
        /// <summary>
        /// SQL Server datetime starts in the year 1753, so the default DateTime.MinValue left by
        /// the constructor cannot be written to this NOT NULL column; a real date must be assigned
        /// first.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillDate", DbType="DateTime NOT NULL")]
        public System.DateTime BillDate
        {
            get
            {
                return this._BillDate;
            }
            set
            {
                if ((this._BillDate != value))
                {
                    this._BillDate = value;
                }
            }
        }
        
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(50)")]
        public string ETypeID
        {
            get
            {
                return this._ETypeID;
            }
            set
            {
                if ((this._ETypeID != value))
                {
                    this._ETypeID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IfCheck", DbType="VarChar(25)")]
        public string IfCheck
        {
            get
            {
                return this._IfCheck;
            }
            set
            {
                if ((this._IfCheck != value))
                {
                    this._IfCheck = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(24,10) keeps ten digits after the point and fourteen before it, so 12.3456789012
        /// loses its last two digits on storage.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalQty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> TotalQty
        {
            get
            {
                return this._TotalQty;
            }
            set
            {
                // Lifted comparison on Nullable<decimal>: null against null is equal and skips the
                // write, while null against any number counts as a change.
                if ((this._TotalQty != value))
                {
                    this._TotalQty = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BID", DbType="Decimal(10,0)")]
        public System.Nullable<decimal> BID
        {
            get
            {
                return this._BID;
            }
            set
            {
                if ((this._BID != value))
                {
                    this._BID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BCode", DbType="VarChar(25)")]
        public string BCode
        {
            get
            {
                return this._BCode;
            }
            set
            {
                if ((this._BCode != value))
                {
                    this._BCode = value;
                }
            }
        }
        
        /// <summary>
        /// SmallInt matches short, so the column's range is the same as the property's, from -32768
        /// to 32767.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Period", DbType="SmallInt")]
        public System.Nullable<short> Period
        {
            get
            {
                return this._Period;
            }
            set
            {
                if ((this._Period != value))
                {
                    this._Period = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(256)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Explain", DbType="VarChar(256)")]
        public string Explain
        {
            get
            {
                return this._Explain;
            }
            set
            {
                if ((this._Explain != value))
                {
                    this._Explain = value;
                }
            }
        }
        
        /// <summary>
        /// A NOT NULL Int column, so the property is a plain int and defaults to 0 on a new object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RedWord", DbType="Int NOT NULL")]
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
        /// Bit NOT NULL maps to a non-nullable bool, which defaults to false on a new object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Draft", DbType="Bit NOT NULL")]
        public bool Draft
        {
            get
            {
                return this._Draft;
            }
            set
            {
                if ((this._Draft != value))
                {
                    this._Draft = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Assessor", DbType="VarChar(50)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID1", DbType="VarChar(50)")]
        public string ETypeID1
        {
            get
            {
                return this._ETypeID1;
            }
            set
            {
                if ((this._ETypeID1 != value))
                {
                    this._ETypeID1 = value;
                }
            }
        }
        
        /// <summary>
        /// Backed by _EtypeID2; Storage names the field exactly, and renaming the field without
        /// updating Storage breaks the mapping at runtime.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EtypeID2", DbType="VarChar(50)")]
        public string EtypeID2
        {
            get
            {
                return this._EtypeID2;
            }
            set
            {
                if ((this._EtypeID2 != value))
                {
                    this._EtypeID2 = value;
                }
            }
        }
    }
}
