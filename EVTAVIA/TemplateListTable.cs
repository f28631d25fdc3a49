/*
 * Maps rows of dbo.TemplateListTable for LINQ to SQL, each pairing a TemplateID with a Ptypeid, a
 * nullable decimal Qty and a comment of up to 50 characters. The caller supplies TemplateID, which
 * is required, and the database does not generate it.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace EVTAVIA
{
    [Table(Name="dbo.TemplateListTable")]
	public class TemplateListTable
	{
		
		private int _TemplateID;
		
		private string _Ptypeid;
		
		private System.Nullable<decimal> _Qty;
		
		private string _comment;
		
		public TemplateListTable()
		{
		}

        /// <summary>
        /// TemplateID is a non-nullable int, so it stays 0 on a new instance until it is assigned.
        /// </summary>
        [Column(Storage = "_TemplateID", DbType = "Int NOT NULL")]
        public int TemplateID
        {
            get
            {
                return this._TemplateID;
            }
            set
            {
                if ((this._TemplateID != value))
                {
                    this._TemplateID = value;
                }
            }
        }

        [Column(Storage = "_Ptypeid", DbType = "VarChar(50)")]
        public string Ptypeid
        {
            get
            {
                return this._Ptypeid;
            }
            set
            {
                if ((this._Ptypeid != value))
                {
                    this._Ptypeid = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) keeps 10 fractional digits and so at most 14 integer digits.
        /// 12345678901234.5 fits, while 123456789012345 does not. The database rounds any
        /// fractional digits beyond the tenth.
        /// </summary>
        [Column(Storage = "_Qty", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }

        [Column(Storage = "_comment", DbType = "VarChar(50)")]
        public string comment
        {
            get
            {
                return this._comment;
            }
            set
            {
                if ((this._comment != value))
                {
                    this._comment = value;
                }
            }
        }
    }
}
