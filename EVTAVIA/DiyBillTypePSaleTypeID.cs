/*
 * Maps rows of dbo.DiyBillTypePSaleTypeID through LINQ to SQL, pairing two required VarChar(50)
 * identifiers with an optional VarChar(10) flag column; with no primary key marked, the rows can
 * be read but not tracked for changes.
 */
namespace EVTAVIA
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table(Name="dbo.DiyBillTypePSaleTypeID")]
    public class DiyBillTypePSaleTypeID
    {
        private string _DiyBillTypeId;
        private string _SalebillNumberId;
        private string _ifcheck;

        public DiyBillTypePSaleTypeID()
        {
        }

        [Column(Storage="_DiyBillTypeId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string DiyBillTypeId
        {
            get
            {
                return this._DiyBillTypeId;
            }
            set
            {
                // String != compares contents ordinally, so a value that differs only in letter
                // case is still stored.
                if (this._DiyBillTypeId != value)
                {
                    this._DiyBillTypeId = value;
                }
            }
        }

        /// <summary>
        /// This is the only nullable column here, and its setter does not enforce the ten-character
        /// limit.
        /// </summary>
        [Column(Storage="_ifcheck", DbType="VarChar(10)")]
        public string ifcheck
        {
            get
            {
                return this._ifcheck;
            }
            set
            {
                if (this._ifcheck != value)
                {
                    this._ifcheck = value;
                }
            }
        }

        [Column(Storage="_SalebillNumberId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string SalebillNumberId
        {
            get
            {
                return this._SalebillNumberId;
            }
            set
            {
                if (this._SalebillNumberId != value)
                {
                    this._SalebillNumberId = value;
                }
            }
        }
    }
}
