/*
 * Maps rows of dbo.StockAgeTimeConfig to a plain LINQ to SQL object with three text columns,
 * several nullable Int columns, a nullable Bit, and an Int identity that the database fills. Every
 * property reads its private field, and the setter writes only when the new value differs, firing
 * no events. LINQ to SQL loads rows through the storage fields and finds changes by comparing
 * against its loaded copy. No column is the primary key, so the class can be queried but LINQ to
 * SQL will not insert, update or delete its rows through SubmitChanges. The only required value is
 * ETypeID, and ID is set by the database alone.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StockAgeTimeConfig")]
	    public class StockAgeTimeConfig
	    {

/// <summary>
/// Without a modifier a class field is private, like the fields below.
/// </summary>
string _typeID;
	        
	private string _parID;
	        
	private System.Nullable<int> _level;
	        
	private System.Nullable<int> _sonnum;
	        
	private System.Nullable<int> _soncount;
	        
	private System.Nullable<bool> _delete;
	        
	private int _ID;
	        
	private string _ETypeID;
	        
	private System.Nullable<int> _Col;
	        
	private System.Nullable<int> _Col0;
	        
	private System.Nullable<int> _Col1;
	        
	private System.Nullable<int> _Col2;
	        
	private System.Nullable<int> _Col3;
	        
	private System.Nullable<int> _Col4;
	        
	private System.Nullable<int> _Col5;
	        
	private System.Nullable<int> _Col6;
	        
	private System.Nullable<int> _Col7;
	        
	private System.Nullable<int> _Col8;
	        
	private System.Nullable<int> _Col9;
	        /// <summary>
	        /// The empty constructor leaves every field at its default, which LINQ to SQL needs to
	        /// create instances before filling their storage fields: null for strings and
	        /// nullables, zero for ID.
	        /// </summary>
	        public StockAgeTimeConfig()
	        {
	        }
	
	    /// <summary>
	    /// VarChar(MAX) puts no fixed length on the text, unlike the VarChar(50) columns of
	    /// dbo.STOCKALARM.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeID", DbType="VarChar(MAX)")]
	    public string typeID
	    {
	            get
	            {
	                return this._typeID;
	            }
	            set
	            {
	                // String inequality compares contents, so an equal string keeps the stored
	                // reference, and null is equal only to null.
	                if ((this._typeID != value))
	                {
	                    this._typeID = value;
	                }
	            }
	        }
	
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parID", DbType="VarChar(MAX)")]
	    public string parID
	    {
	            get
	            {
	                return this._parID;
	            }
	            set
	            {
	                if ((this._parID != value))
	                {
	                    this._parID = value;
	                }
	            }
	        }
	
	    /// <summary>
	    /// Name is given in square brackets so the generated SQL quotes level as a column
	    /// identifier.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Name="[level]", Storage="_level", DbType="Int")]
	    public System.Nullable<int> level
	    {
	            get
	            {
	                return this._level;
	            }
	            set
	            {
	                // Lifted int comparison treats null and 0 as different, so setting 0 over null
	                // stores 0, while null over null does nothing.
	                if ((this._level != value))
	                {
	                    this._level = value;
	                }
	            }
	        }
	
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sonnum", DbType="Int")]
	    public System.Nullable<int> sonnum
	    {
	            get
	            {
	                return this._sonnum;
	            }
	            set
	            {
	                if ((this._sonnum != value))
	                {
	                    this._sonnum = value;
	                }
	            }
	        }
	
	    /// <summary>
	    /// Like sonnum, soncount is a nullable Int, so a missing database value reads back as null,
	    /// not as 0.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_soncount", DbType="Int")]
	    public System.Nullable<int> soncount
	    {
	            get
	            {
	                return this._soncount;
	            }
	            set
	            {
	                if ((this._soncount != value))
	                {
	                    this._soncount = value;
	                }
	            }
	        }
	
	    /// <summary>
	    /// Bracketing the name quotes delete, a T-SQL keyword, so queries that select or filter
	    /// this column stay valid SQL.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Name="[delete]", Storage="_delete", DbType="Bit")]
	    public System.Nullable<bool> delete
	    {
	            get
	            {
	                return this._delete;
	            }
	            set
	            {
	                // The nullable bool has three states, so assigning false over null is a change
	                // and is stored.
	                if ((this._delete != value))
	                {
	                    this._delete = value;
	                }
	            }
	        }
	
	    /// <summary>
	    /// IsDbGenerated leaves ID out of any INSERT so SQL Server assigns the IDENTITY value, and
	    /// AutoSync.Always reads it back into _ID after every insert or update. IsPrimaryKey is
	    /// false, so the identity does not serve as the key and gives LINQ to SQL nothing to find
	    /// rows by.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=false, IsDbGenerated=true)]
	    public int ID
	    {
	            get
	            {
	                return this._ID;
	            }
	            set
	            {
	                // Any ID assigned here is kept only in memory, because a database-generated
	                // column is never written from this field.
	                if ((this._ID != value))
	                {
	                    this._ID = value;
	                }
	            }
	        }
	
	    /// <summary>
	    /// NOT NULL and CanBeNull=false mark ETypeID as required, so it must hold a string before
	    /// the row reaches the database, which rejects a null value.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(MAX) NOT NULL", CanBeNull=false)]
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
	
	    /// <summary>
	    /// Col and Col0 through Col9 are eleven nullable Int columns with the same mapping and
	    /// setter pattern, each stored in its own field.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col", DbType="Int")]
	    public System.Nullable<int> Col
	    {
	            get
	            {
	                return this._Col;
	            }
	            set
	            {
	                // A null stays distinct from 0 here, so clearing the value means assigning
	                // null.
	                if ((this._Col != value))
	                {
	                    this._Col = value;
	                }
	            }
	        }
	
	    /// <summary>
	    /// Col0 starts the numbered run; Col, with no digit, is a separate column before it.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col0", DbType="Int")]
	    public System.Nullable<int> Col0
	    {
	            get
	            {
	                return this._Col0;
	            }
	            set
	            {
	                if ((this._Col0 != value))
	                {
	                    this._Col0 = value;
	                }
	            }
	        }
	
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col1", DbType="Int")]
	    public System.Nullable<int> Col1
	    {
	            get
	            {
	                return this._Col1;
	            }
	            set
	            {
	                if ((this._Col1 != value))
	                {
	                    this._Col1 = value;
	                }
	            }
	        }
	
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col2", DbType="Int")]
	    public System.Nullable<int> Col2
	    {
	            get
	            {
	                return this._Col2;
	            }
	            set
	            {
	                if ((this._Col2 != value))
	                {
	                    this._Col2 = value;
	                }
	            }
	        }
	
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col3", DbType="Int")]
	    public System.Nullable<int> Col3
	    {
	            get
	            {
	                return this._Col3;
	            }
	            set
	            {
	                if ((this._Col3 != value))
	                {
	                    this._Col3 = value;
	                }
	            }
	        }
	
	    /// <summary>
	    /// Col4, like each of Col0 to Col9, maps to a column with the property's own name, since no
	    /// Name is given.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col4", DbType="Int")]
	    public System.Nullable<int> Col4
	    {
	            get
	            {
	                return this._Col4;
	            }
	            set
	            {
	                if ((this._Col4 != value))
	                {
	                    this._Col4 = value;
	                }
	            }
	        }
	
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col5", DbType="Int")]
	    public System.Nullable<int> Col5
	    {
	            get
	            {
	                return this._Col5;
	            }
	            set
	            {
	                if ((this._Col5 != value))
	                {
	                    this._Col5 = value;
	                }
	            }
	        }
	
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col6", DbType="Int")]
	    public System.Nullable<int> Col6
	    {
	            get
	            {
	                return this._Col6;
	            }
	            set
	            {
	                if ((this._Col6 != value))
	                {
	                    this._Col6 = value;
	                }
	            }
	        }
	
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col7", DbType="Int")]
	    public System.Nullable<int> Col7
	    {
	            get
	            {
	                return this._Col7;
	            }
	            set
	            {
	                if ((this._Col7 != value))
	                {
	                    this._Col7 = value;
	                }
	            }
	        }
	
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col8", DbType="Int")]
	    public System.Nullable<int> Col8
	    {
	            get
	            {
	                return this._Col8;
	            }
	            set
	            {
	                if ((this._Col8 != value))
	                {
	                    this._Col8 = value;
	                }
	            }
	        }
	
	    /// <summary>
	    /// Col9 is the last of the numbered columns and ends the mapped members.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Col9", DbType="Int")]
	    public System.Nullable<int> Col9
	    {
	            get
	            {
	                return this._Col9;
	            }
	            set
	            {
	                // The same lifted comparison applies: 5 over null is stored, null over null is
	                // skipped.
	                if ((this._Col9 != value))
	                {
	                    this._Col9 = value;
	                }
	            }
	        }
	}
}
#pragma warning restore 1591
