/*
 * Maps each row of the dbo.A8ZTInfo table to an object for LINQ to SQL, with one property per
 * column. The Storage names in the column attributes let LINQ to SQL fill the private fields
 * directly when it reads rows, so the setters run only when application code assigns a value.
 */
namespace EVTAVIA
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;

    /// <summary>
    /// Binds the class to the table by name; no column attribute gives a Name, so each property
    /// name is used as its column name.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.A8ZTInfo")]
    public class A8ZTInfo
    {
        private string _ZTCode;
        
        private string _ZTName;
        
        private string _Display;
        
        private string _Deleted;
        
        private int _DispOrder;
        
        private string _Actived;
        
        /// <summary>
        /// Leaves every string field null and DispOrder at 0 until a query or the caller fills
        /// them, so a new object does not yet meet the NOT NULL rules of its string columns.
        /// </summary>
        public A8ZTInfo()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZTCode", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
        public string ZTCode
        {
            get
            {
                return this._ZTCode;
            }
            set
            {
                // Strings compare by content here, so assigning an equal string keeps the stored
                // reference and does nothing else.
                if ((this._ZTCode != value))
                {
                    this._ZTCode = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZTName", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
        public string ZTName
        {
            get
            {
                return this._ZTName;
            }
            set
            {
                if ((this._ZTName != value))
                {
                    this._ZTName = value;
                }
            }
        }
        
        /// <summary>
        /// The column is declared VarChar(1) NOT NULL, so the database rejects a null or a string
        /// longer than one character when this value is written; the same holds for Deleted and
        /// Actived.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Display", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
        public string Display
        {
            get
            {
                return this._Display;
            }
            set
            {
                if ((this._Display != value))
                {
                    this._Display = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Deleted", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
        public string Deleted
        {
            get
            {
                return this._Deleted;
            }
            set
            {
                if ((this._Deleted != value))
                {
                    this._Deleted = value;
                }
            }
        }
        
        /// <summary>
        /// No CanBeNull setting is needed because an int cannot hold null, so every row supplies a
        /// number here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispOrder", DbType="Int NOT NULL")]
        public int DispOrder
        {
            get
            {
                return this._DispOrder;
            }
            set
            {
                if ((this._DispOrder != value))
                {
                    this._DispOrder = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Actived", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
        public string Actived
        {
            get
            {
                return this._Actived;
            }
            set
            {
                if ((this._Actived != value))
                {
                    this._Actived = value;
                }
            }
        }
    }

}
