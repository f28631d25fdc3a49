/*
 * Maps rows of dbo.tempbtypeinfo for LINQ to SQL: a typeId with a ParId, a SmallInt leveal, two
 * nullable ints sonnum and soncount, a userid of up to 500 characters, and a BTypeLx. Every column
 * is nullable, and none is generated or marked as key, so each value is whatever the caller or the
 * stored row gives it. It has the same columns as tempptypeinfo plus BTypeLx.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace EVTAVIA
{
    [Table(Name="dbo.tempbtypeinfo")]
	public class tempbtypeinfo
	{
		
		private string _typeId;
		
		private string _ParId;
		
		private System.Nullable<short> _leveal;
		
		private System.Nullable<int> _sonnum;
		
		private System.Nullable<int> _soncount;
		
		private string _userid;
		
		private string _BTypeLx;
		
		public tempbtypeinfo()
		{
		}
		
        [Column(Storage = "_typeId", DbType = "VarChar(50)")]
        public string typeId
        {
            get
            {
                return this._typeId;
            }
            set
            {
                if ((this._typeId != value))
                {
                    this._typeId = value;
                }
            }
        }

        [Column(Storage = "_ParId", DbType = "VarChar(50)")]
        public string ParId
        {
            get
            {
                return this._ParId;
            }
            set
            {
                if ((this._ParId != value))
                {
                    this._ParId = value;
                }
            }
        }

        /// <summary>
        /// SmallInt maps to short, with a range of -32768 to 32767. Nullable&lt;short&gt; keeps
        /// that range and adds null for rows where the column is empty.
        /// </summary>
        [Column(Storage = "_leveal", DbType = "SmallInt")]
        public System.Nullable<short> leveal
        {
            get
            {
                return this._leveal;
            }
            set
            {
                // The lifted comparison treats null and null as equal, so clearing an already null
                // leveal leaves the field untouched. By contrast, 3 against null compares unequal,
                // and 3 is written.
                if ((this._leveal != value))
                {
                    this._leveal = value;
                }
            }
        }

        [Column(Storage = "_sonnum", DbType = "Int")]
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

        [Column(Storage = "_soncount", DbType = "Int")]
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
        /// userid is ten times wider than the other string columns here, at 500 characters rather
        /// than 50.
        /// </summary>
        [Column(Storage = "_userid", DbType = "VarChar(500)")]
        public string userid
        {
            get
            {
                return this._userid;
            }
            set
            {
                if ((this._userid != value))
                {
                    this._userid = value;
                }
            }
        }

        [Column(Storage = "_BTypeLx", DbType = "VarChar(50)")]
        public string BTypeLx
        {
            get
            {
                return this._BTypeLx;
            }
            set
            {
                if ((this._BTypeLx != value))
                {
                    this._BTypeLx = value;
                }
            }
        }
    }
}
