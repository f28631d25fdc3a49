/*
 * Maps rows of dbo.Te_Period for LINQ to SQL. The database's identity column fills Id, while the
 * caller sets STypeId, FYear and FPeriod as plain nullable values. No column is marked as primary
 * key.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace EVTAVIA
{
    [Table(Name="dbo.Te_Period")]
	public class Te_Period
	{
		
		private int _Id;
		
		private string _STypeId;
		
		private System.Nullable<int> _FYear;
		
		private System.Nullable<int> _FPeriod;
		
		public Te_Period()
		{
		}

        /// <summary>
        /// Id is left out of inserts. Because AutoSync is Always, LINQ to SQL reads the generated
        /// value back into _Id after each insert and update, so it replaces any value set before
        /// submitting.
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

        [Column(Storage = "_STypeId", DbType = "VarChar(50)")]
        public string STypeId
        {
            get
            {
                return this._STypeId;
            }
            set
            {
                if ((this._STypeId != value))
                {
                    this._STypeId = value;
                }
            }
        }

        [Column(Storage = "_FYear", DbType = "Int")]
        public System.Nullable<int> FYear
        {
            get
            {
                return this._FYear;
            }
            set
            {
                // This is the lifted != on nullable ints. Assigning null when _FYear is already
                // null compares false and skips the write, while null against 5 compares true and
                // stores 5.
                if ((this._FYear != value))
                {
                    this._FYear = value;
                }
            }
        }

        [Column(Storage = "_FPeriod", DbType = "Int")]
        public System.Nullable<int> FPeriod
        {
            get
            {
                return this._FPeriod;
            }
            set
            {
                if ((this._FPeriod != value))
                {
                    this._FPeriod = value;
                }
            }
        }
    }
}
