/*
 * Maps rows of dbo.tmpGain for LINQ to SQL, pairing a TypeID and an Stypeid with a nullable
 * decimal BqTotal. Every column is nullable, and none is a key or generated.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace EVTAVIA
{
    [Table(Name="dbo.tmpGain")]
	public class tmpGain
	{
		
		private string _TypeID;
		
		private System.Nullable<decimal> _BqTotal;
		
		private string _Stypeid;
		
		public tmpGain()
		{
		}
		
        [Column(Storage = "_TypeID", DbType = "VarChar(50)")]
        public string TypeID
        {
            get
            {
                return this._TypeID;
            }
            set
            {
                if ((this._TypeID != value))
                {
                    this._TypeID = value;
                }
            }
        }

        /// <summary>
        /// BqTotal uses Decimal(24,10), like the quantity columns of the other mappings, allowing
        /// 14 integer and 10 fractional digits. A null here stays distinct from 0.
        /// </summary>
        [Column(Storage = "_BqTotal", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> BqTotal
        {
            get
            {
                return this._BqTotal;
            }
            set
            {
                // Comparing before assigning means 0m and 0.000m count as the same value, so the
                // field is left as it was.
                if ((this._BqTotal != value))
                {
                    this._BqTotal = value;
                }
            }
        }

        [Column(Storage = "_Stypeid", DbType = "VarChar(50)")]
        public string Stypeid
        {
            get
            {
                return this._Stypeid;
            }
            set
            {
                if ((this._Stypeid != value))
                {
                    this._Stypeid = value;
                }
            }
        }
    }
}
