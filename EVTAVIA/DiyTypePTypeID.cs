/*
 * Maps rows of dbo.DiyTypePTypeID through LINQ to SQL as pairs of two required VarChar(50)
 * identifiers; neither is marked as primary key, so queries yield plain value pairs that change
 * tracking cannot write back.
 */
namespace EVTAVIA
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table(Name="dbo.DiyTypePTypeID")]
    public class DiyTypePTypeID
    {
        private string _Diytypeid;
        private string _Ptypeid;

        public DiyTypePTypeID()
        {
        }

        [Column(Storage="_Diytypeid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string Diytypeid
        {
            get
            {
                return this._Diytypeid;
            }
            set
            {
                // Assigning null passes this check and is stored, even though CanBeNull=false
                // describes the column as NOT NULL.
                if (this._Diytypeid != value)
                {
                    this._Diytypeid = value;
                }
            }
        }

        [Column(Storage="_Ptypeid", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string Ptypeid
        {
            get
            {
                return this._Ptypeid;
            }
            set
            {
                if (this._Ptypeid != value)
                {
                    this._Ptypeid = value;
                }
            }
        }
    }
}
