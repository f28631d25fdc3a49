/*
 * Maps the single VarChar(3) NOT NULL column of dbo.distributingshowformat through LINQ to SQL, so
 * each row yields one object holding one string.
 */
namespace EVTAVIA
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table(Name="dbo.distributingshowformat")]
    public class distributingshowformat
    {
        private string _value;

        public distributingshowformat()
        {
        }

        [Column(Storage="_value", DbType="VarChar(3) NOT NULL", CanBeNull=false)]
        public string value
        {
            get
            {
                return this._value;
            }
            set
            {
                // The setter does not check length, so a value longer than three characters is
                // kept in memory.
                if (this._value != value)
                {
                    this._value = value;
                }
            }
        }
    }
}
