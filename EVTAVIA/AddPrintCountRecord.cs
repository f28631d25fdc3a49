using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    /// <summary>
    /// Each instance maps one row of dbo.AddPrintCountRecord, and LINQ to SQL fills the private
    /// fields through the Storage names given on each column.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AddPrintCountRecord")]
    public class AddPrintCountRecord
    {
        
        /// <summary>
        /// Decimal(4,0) holds whole numbers of up to four digits, so -9999 to 9999.
        /// </summary>
        private decimal _BillType;

        private decimal _BillNumberId;

        private string _etypeid;

        private int _addprintcount;

        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to create objects when it reads rows.
        /// </summary>
        public AddPrintCountRecord()
        {
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Decimal(4,0) NOT NULL")]
        public decimal BillType
        {
            get
            {
                return this._BillType;
            }
            set
            {
                // The setter raises no change events, so a DataContext finds edits by comparing
                // against its original copy of the row.
                if ((this._BillType != value))
                {
                    this._BillType = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }
        
        /// <summary>
        /// The column is non-Unicode VarChar(50), and CanBeNull=false means a null string is not an
        /// allowed value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_etypeid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
        
        /// <summary>
        /// This is a plain int with no range limits beyond Int32.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_addprintcount", DbType="Int NOT NULL")]
        public int addprintcount
        {
            get
            {
                return this._addprintcount;
            }
            set
            {
                if ((this._addprintcount != value))
                {
                    this._addprintcount = value;
                }
            }
        }
    }
}
