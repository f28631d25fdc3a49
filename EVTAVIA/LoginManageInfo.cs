/*
 * Maps rows of the dbo.LoginManageInfo table to objects for LINQ to SQL, one string property per
 * VarChar(50) column. As in the other mapped class, each column attribute names a private field as
 * its Storage, so LINQ to SQL fills and reads those fields directly and the setters matter only
 * for code that assigns values. ETypeID is the only column declared NOT NULL; all the others
 * accept NULL and come back as null strings.
 */
namespace EVTAVIA
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;

    /// <summary>
    /// The table name must match the database object, including the dbo schema, for generated
    /// queries to run.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LoginManageInfo")]
    public class LoginManageInfo
    {
        
        private string _ETypeID;
        
        private string _ManageType;
        
        private string _ManageType1;
        
        private string _ManageType2;
        
        private string _ManageType3;
        
        private string _ManageType4;
        
        private string _ManageType5;
        
        private string _ManageValue;

        /// <summary>
        /// Every field starts as null, including _ETypeID, which must be set before the row can be
        /// written.
        /// </summary>
        public LoginManageInfo()
        {
        }
        
        /// <summary>
        /// CanBeNull=false mirrors the NOT NULL column; a null value is not caught by the setter
        /// but by the database when the row is written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string ETypeID
        {
            get
            {
                return this._ETypeID;
            }
            set
            {
                // Assignment has no side effect, so this guard only skips a redundant write, and
                // string comparison by contents means an equal string is ignored.
                if ((this._ETypeID != value))
                {
                    this._ETypeID = value;
                }
            }
        }
        
        /// <summary>
        /// VarChar(50) limits stored text to 50 characters; the setter does not check length, so
        /// longer values are rejected by the database, not here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageType", DbType="VarChar(50)")]
        public string ManageType
        {
            get
            {
                return this._ManageType;
            }
            set
            {
                if ((this._ManageType != value))
                {
                    this._ManageType = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageType1", DbType="VarChar(50)")]
        public string ManageType1
        {
            get
            {
                return this._ManageType1;
            }
            set
            {
                if ((this._ManageType1 != value))
                {
                    this._ManageType1 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageType2", DbType="VarChar(50)")]
        public string ManageType2
        {
            get
            {
                return this._ManageType2;
            }
            set
            {
                if ((this._ManageType2 != value))
                {
                    this._ManageType2 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageType3", DbType="VarChar(50)")]
        public string ManageType3
        {
            get
            {
                return this._ManageType3;
            }
            set
            {
                if ((this._ManageType3 != value))
                {
                    this._ManageType3 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageType4", DbType="VarChar(50)")]
        public string ManageType4
        {
            get
            {
                return this._ManageType4;
            }
            set
            {
                if ((this._ManageType4 != value))
                {
                    this._ManageType4 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageType5", DbType="VarChar(50)")]
        public string ManageType5
        {
            get
            {
                return this._ManageType5;
            }
            set
            {
                if ((this._ManageType5 != value))
                {
                    this._ManageType5 = value;
                }
            }
        }
        
        /// <summary>
        /// Nullable like the ManageType columns, so a missing value reads back as null rather than
        /// an empty string.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ManageValue", DbType="VarChar(50)")]
        public string ManageValue
        {
            get
            {
                return this._ManageValue;
            }
            set
            {
                if ((this._ManageValue != value))
                {
                    this._ManageValue = value;
                }
            }
        }
    }
}
