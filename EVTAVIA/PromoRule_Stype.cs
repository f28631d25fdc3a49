/*
 * Maps one row of dbo.PromoRule_Stype for LINQ to SQL, pairing a PromoRuleID with a StypeID under
 * a database-generated key. A DataContext reads and writes the private fields named by each
 * Storage setting, not the property setters.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{    
    [Table(Name="dbo.PromoRule_Stype")]    
    public class PromoRule_Stype
    {        
        private decimal _ID;        
        private decimal _PromoRuleID;        
        private string _StypeID;        
        public PromoRule_Stype()        
        {
        }         
        /// <summary>
        /// The database assigns ID on insert, and AutoSync.Always copies it back into _ID after
        /// each insert and update, so a value set in code before inserting is not kept.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.Always, DbType = "Decimal(18,0) NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]        
        public decimal ID                
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }        
        [Column(Storage = "_PromoRuleID", DbType = "Decimal(18,0) NOT NULL")]        
        public decimal PromoRuleID        
        {
            get
            {
                return this._PromoRuleID;
            }
            set
            {
                if ((this._PromoRuleID != value))
                {
                    this._PromoRuleID = value;
                }
            }
        }        
        /// <summary>
        /// StypeID may be null. The != on strings compares content, so setting an equal string
        /// leaves the field as it is.
        /// </summary>
        [Column(Storage = "_StypeID", DbType = "VarChar(50)")]        
        public string StypeID        
        {
            get
            {
                return this._StypeID;
            }
            set
            {
                if ((this._StypeID != value))
                {
                    this._StypeID = value;
                }
            }
        }
    }
}
