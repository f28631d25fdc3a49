/*
 * Maps rows of dbo.ProxyInfo for LINQ to SQL: an identity Id plus nullable contact text fields and
 * a note. A DataContext fills and reads the private fields named by each Column Storage setting
 * rather than going through the setters. Each setter writes only when the new value differs and
 * raises no change notification.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{    
    [Table(Name="dbo.ProxyInfo")]    
    public class ProxyInfo
    {        
        private int _Id;        
        private string _CompName;        
        private string _LinkAddr;        
        private string _LinkPhone;        
        private string _Email;        
        private string _LinkMan;        
        private string _Note;        
        public ProxyInfo()        
        {
        }         
        /// <summary>
        /// No member sets IsPrimaryKey, so LINQ to SQL can query this type but throws if asked to
        /// insert, update or delete it. Id is generated by the database, and AutoSync.Always
        /// reloads it into _Id.
        /// </summary>
        [Column(Storage = "_Id", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]        
        public int Id        
        {
            get
            {
                return this._Id;
            }
            set
            {
                if ((this._Id != value))
                {
                    this._Id = value;
                }
            }
        }        
        /// <summary>
        /// Each text column here is VarChar, a non-Unicode type that allows null. Characters
        /// outside the database's code page may not be stored as given.
        /// </summary>
        [Column(Storage = "_CompName", DbType = "VarChar(500)")]        
        public string CompName        
        {
            get
            {
                return this._CompName;
            }
            set
            {
                if ((this._CompName != value))
                {
                    this._CompName = value;
                }
            }
        }        
        [Column(Storage = "_LinkAddr", DbType = "VarChar(500)")]        
        public string LinkAddr        
        {
            get
            {
                return this._LinkAddr;
            }
            set
            {
                if ((this._LinkAddr != value))
                {
                    this._LinkAddr = value;
                }
            }
        }        
        [Column(Storage = "_LinkPhone", DbType = "VarChar(500)")]        
        public string LinkPhone        
        {
            get
            {
                return this._LinkPhone;
            }
            set
            {
                if ((this._LinkPhone != value))
                {
                    this._LinkPhone = value;
                }
            }
        }        
        [Column(Storage = "_Email", DbType = "VarChar(500)")]        
        public string Email        
        {
            get
            {
                return this._Email;
            }
            set
            {
                if ((this._Email != value))
                {
                    this._Email = value;
                }
            }
        }        
        [Column(Storage = "_LinkMan", DbType = "VarChar(500)")]        
        public string LinkMan        
        {
            get
            {
                return this._LinkMan;
            }
            set
            {
                if ((this._LinkMan != value))
                {
                    this._LinkMan = value;
                }
            }
        }        
        /// <summary>
        /// Note allows up to 8000 characters, the largest fixed length VarChar permits.
        /// </summary>
        [Column(Storage = "_Note", DbType = "VarChar(8000)")]        
        public string Note        
        {
            get
            {
                return this._Note;
            }
            set
            {
                if ((this._Note != value))
                {
                    this._Note = value;
                }
            }
        }
    }
}
