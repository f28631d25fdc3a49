/*
 * Maps each row of the dbo.Belrator_ARight table to an object through LINQ to SQL attributes, with
 * four nullable text columns held in private fields behind simple properties.
 */
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.Belrator_ARight")]//对应表名
    public class Belrator_ARight
    {
        private string _Etypeid;

        private string _RightID;

        private string _xiwamaxtime;

        private string _RState;

        /// <summary>
        /// LINQ to SQL builds each row object through this parameterless constructor and then fills
        /// the private fields named in the Column attributes.
        /// </summary>
        public Belrator_ARight()
        {
        }

        /// <summary>
        /// Storage makes LINQ to SQL read and write _Etypeid directly, so rows loaded from the
        /// database bypass this setter; NVarChar keeps Unicode text up to 150 characters.
        /// </summary>
        [Column(Storage = "_Etypeid", DbType = "NVarChar(150)")]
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

        [Column(Storage = "_RightID", DbType = "NVarChar(150)")]
        public string RightID
        {
            get
            {
                return this._RightID;
            }

            set
            {
                if ((this._RightID != value))
                {
                    this._RightID = value;
                }
            }
        }

        /// <summary>
        /// VarChar, unlike the two NVarChar columns above, stores non-Unicode text in the column's
        /// code page.
        /// </summary>
        [Column(Storage = "_xiwamaxtime", DbType = "VarChar(100)")]
        public string xiwamaxtime
        {
            get
            {
                return this._xiwamaxtime;
            }

            set
            {
                if ((this._xiwamaxtime != value))
                {
                    this._xiwamaxtime = value;
                }
            }
        }

        [Column(Storage = "_RState", DbType = "VarChar(100)")]
        public string RState
        {
            get
            {
                return this._RState;
            }

            set
            {
                if ((this._RState != value))
                {
                    this._RState = value;
                }
            }
        }
    }
}
