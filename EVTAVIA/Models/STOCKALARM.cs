/*
 * Maps each row of dbo.STOCKALARM to a plain LINQ to SQL object: two VarChar(50) text columns and
 * three Decimal(24,10) quantity columns, each kept in a private field named as its storage. The
 * class raises no change events, so a DataContext finds edits by comparing against the values it
 * loaded. With no column marked as primary key, LINQ to SQL can query these rows but refuses to
 * insert, update or delete them through SubmitChanges.
 */
namespace EVTAVIA.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.STOCKALARM")]
	    public class STOCKALARM
	    {

/// <summary>
/// Without a modifier a class field is private, like the fields below.
/// </summary>
string _PTypeId;
	        
	private string _KTypeId;
	        
	private System.Nullable<decimal> _UpLimitQty;
	        
	private System.Nullable<decimal> _DownLimitQty;
	        
	private System.Nullable<decimal> _OrderQty;
	        public STOCKALARM()
	        {
	        }
	
	    /// <summary>
	    /// Storage makes LINQ to SQL fill _PTypeId directly when loading rows, so loading never
	    /// runs this setter.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeId", DbType="VarChar(50)")]
	    public string PTypeId
	    {
	            get
	            {
	                return this._PTypeId;
	            }
	            set
	            {
	                // String inequality compares contents, so assigning an equal string keeps the
	                // current reference, and null equals only null.
	                if ((this._PTypeId != value))
	                {
	                    this._PTypeId = value;
	                }
	            }
	        }
	
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeId", DbType="VarChar(50)")]
	    public string KTypeId
	    {
	            get
	            {
	                return this._KTypeId;
	            }
	            set
	            {
	                if ((this._KTypeId != value))
	                {
	                    this._KTypeId = value;
	                }
	            }
	        }
	
	    /// <summary>
	    /// Decimal(24,10) allows 14 digits before the point and 10 after, so 12345.6789 fits but
	    /// 10^14 does not.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpLimitQty", DbType="Decimal(24,10)")]
	    public System.Nullable<decimal> UpLimitQty
	    {
	            get
	            {
	                return this._UpLimitQty;
	            }
	            set
	            {
	                if ((this._UpLimitQty != value))
	                {
	                    this._UpLimitQty = value;
	                }
	            }
	        }
	
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DownLimitQty", DbType="Decimal(24,10)")]
	    public System.Nullable<decimal> DownLimitQty
	    {
	            get
	            {
	                return this._DownLimitQty;
	            }
	            set
	            {
	                if ((this._DownLimitQty != value))
	                {
	                    this._DownLimitQty = value;
	                }
	            }
	        }
	
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderQty", DbType="Decimal(24,10)")]
	    public System.Nullable<decimal> OrderQty
	    {
	            get
	            {
	                return this._OrderQty;
	            }
	            set
	            {
	                if ((this._OrderQty != value))
	                {
	                    this._OrderQty = value;
	                }
	            }
	        }
	}
}
#pragma warning restore 1591
