/*
 * Maps rows of the dbo.LimitLog table to objects through LINQ to SQL attributes, with one property
 * per column, each backed by a private field. Every property is a plain get and set pair, so an
 * instance is just a record of who made a change, to what, the old and new values, when, and the
 * event.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    [Table(Name = "dbo.LimitLog")]
    public class LimitLog
    {
        #region 额度修改日志
        private string _Operator;

        private string _Etypeid;

        private string _oldlim;

        private string _newlim;

        private System.Nullable<System.DateTime> _ChangeDatetime;

        private string _ChangeEvent;

        public LimitLog()
        {
        }

        /// <summary>
        /// Storage names the backing field, so LINQ to SQL reads and writes the field directly
        /// rather than going through this setter.
        /// </summary>
        [Column(Storage = "_Operator", DbType = "VarChar(100)")]
        public string Operator
        {
            get
            {
                return this._Operator;
            }
            set
            {
                // The inequality test only skips assigning an equal value, and string comparison
                // here is by value; no change notification is raised in either case.
                if ((this._Operator != value))
                {
                    this._Operator = value;
                }
            }
        }

        [Column(Storage = "_Etypeid", DbType = "VarChar(100)")]
        public string Etypeid
        {
            get
            {
                return this._Etypeid;
            }
            set
            {
                if ((this._Etypeid != value))
                {
                    this._Etypeid = value;
                }
            }
        }

        /// <summary>
        /// oldlim and newlim are declared VarChar(5000), far wider than the 100 used for Operator
        /// and Etypeid or the 200 for ChangeEvent.
        /// </summary>
        [Column(Storage = "_oldlim", DbType = "VarChar(5000)")]
        public string oldlim
        {
            get
            {
                return this._oldlim;
            }
            set
            {
                if ((this._oldlim != value))
                {
                    this._oldlim = value;
                }
            }
        }

        [Column(Storage = "_newlim", DbType = "VarChar(5000)")]
        public string newlim
        {
            get
            {
                return this._newlim;
            }
            set
            {
                if ((this._newlim != value))
                {
                    this._newlim = value;
                }
            }
        }

        /// <summary>
        /// The nullable type lets a row carry no timestamp, and a null value maps to a database
        /// NULL.
        /// </summary>
        [Column(Storage = "_ChangeDatetime", DbType = "DateTime")]
        public System.Nullable<System.DateTime> ChangeDatetime
        {
            get
            {
                return this._ChangeDatetime;
            }
            set
            {
                // The lifted comparison treats two nulls as equal, so setting null over null
                // assigns nothing.
                if ((this._ChangeDatetime != value))
                {
                    this._ChangeDatetime = value;
                }
            }
        }

        [Column(Storage = "_ChangeEvent", DbType = "VarChar(200)")]
        public string ChangeEvent
        {
            get
            {
                return this._ChangeEvent;
            }
            set
            {
                if ((this._ChangeEvent != value))
                {
                    this._ChangeEvent = value;
                }
            }
        }
        #endregion
    }
}
