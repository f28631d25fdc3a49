/*
 * Maps rows of dbo.tempPtype for LINQ to SQL, each holding a required typeid, a nullable decimal
 * qty and an optional OperatorID.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace EVTAVIA
{
    [Table(Name="dbo.tempPtype")]
	public class tempPtype
	{
		
		private string _typeid;
		
		private System.Nullable<decimal> _qty;
		
		private string _OperatorID;
		
		public tempPtype()
		{
		}

        /// <summary>
        /// typeid is NVarChar, so Unicode text is stored as is, unlike the VarChar columns of the
        /// other mappings. The column accepts neither null nor more than 50 characters.
        /// </summary>
        [Column(Storage = "_typeid", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
		
        [Column(Storage = "_qty", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> qty
        {
            get
            {
                return this._qty;
            }
            set
            {
                // This uses the lifted decimal comparison, and decimal equality ignores scale. So
                // 1.0m and 1.00m compare equal, and the field keeps its earlier scale.
                if ((this._qty != value))
                {
                    this._qty = value;
                }
            }
        }

        [Column(Storage = "_OperatorID", DbType = "VarChar(50)")]
        public string OperatorID
        {
            get
            {
                return this._OperatorID;
            }
            set
            {
                if ((this._OperatorID != value))
                {
                    this._OperatorID = value;
                }
            }
        }
    }
}
