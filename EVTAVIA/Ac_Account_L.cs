/*
 * Maps rows of dbo.Ac_Account_L for LINQ to SQL through four nullable columns: three string ids of
 * up to 100 characters each and a one-character flag. As in the other entity, LINQ to SQL writes
 * the private fields named by Storage directly, and the setters only store a value that differs
 * from the current one.
 */
namespace EVTAVIA
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System;

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Ac_Account_L")]
    public class Ac_Account_L
    {

        private string _etypeid;

        private string _stypeid;

        private string _typeid;

        /// <summary>
        /// Nullable so that a database NULL in the Char(1) column reads back as null rather than as
        /// a character.
        /// </summary>
        private System.Nullable<char> _flag;

        public Ac_Account_L()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_etypeid", DbType = "VarChar(100)")]
        public string etypeid
        {
            get
            {
                return this._etypeid;
            }
            set
            {
                if ((this._etypeid != value))
                {
                    this._etypeid = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_stypeid", DbType = "VarChar(100)")]
        public string stypeid
        {
            get
            {
                return this._stypeid;
            }
            set
            {
                if ((this._stypeid != value))
                {
                    this._stypeid = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_typeid", DbType = "VarChar(100)")]
        public string typeid
        {
            get
            {
                return this._typeid;
            }
            set
            {
                if ((this._typeid != value))
                {
                    this._typeid = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_flag", DbType = "Char(1)")]
        public System.Nullable<char> flag
        {
            get
            {
                return this._flag;
            }
            set
            {
                // This is a lifted comparison: two nulls count as equal, while null against any
                // character counts as different, so clearing or setting the flag always stores the
                // new value.
                if ((this._flag != value))
                {
                    this._flag = value;
                }
            }
        }
    }

}
