/*
 * Maps rows of dbo.tempptypeinfo for LINQ to SQL with the same six columns, types and sizes as
 * tempbtypeinfo, minus BTypeLx: typeId, ParId, leveal, sonnum, soncount and userid. All columns
 * are nullable, and none is marked as key or generated, so a new instance starts with every
 * property null. Because types and sizes match, these six properties can be copied one to one
 * between the two mappings.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace EVTAVIA
{
    [Table(Name="dbo.tempptypeinfo")]
	public class tempptypeinfo
	{
		
		private string _typeId;
		
		private string _ParId;
		
		private System.Nullable<short> _leveal;
		
		private System.Nullable<int> _sonnum;
		
		private System.Nullable<int> _soncount;
		
		private string _userid;
		
		public tempptypeinfo()
		{
		}
		
        /// <summary>
        /// Storage names _typeId, so LINQ to SQL fills the field directly when it materializes a
        /// row, and this setter is not called then.
        /// </summary>
        [Column(Storage = "_typeId", DbType = "VarChar(50)")]
        public string typeId
        {
            get
            {
                return this._typeId;
            }
            set
            {
                // String != compares contents ordinally, so assigning an equal but distinct string
                // instance keeps the existing reference.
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

        [Column(Storage = "_leveal", DbType = "SmallInt")]
        public System.Nullable<short> leveal
        {
            get
            {
                return this._leveal;
            }
            set
            {
                if ((this._leveal != value))
                {
                    this._leveal = value;
                }
            }
        }

        /// <summary>
        /// sonnum and soncount are both nullable Int columns. A row with either left empty in the
        /// database reads back as null, not 0.
        /// </summary>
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
    }
}
