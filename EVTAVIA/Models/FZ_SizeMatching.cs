/*
 * Maps dbo.FZ_SizeMatching rows as pairs of integer ids. No member sets IsPrimaryKey, so LINQ to
 * SQL can query this table but will not insert, update or delete through it.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    [Table(Name = "dbo.FZ_SizeMatching")]
    public class FZ_SizeMatching
    {
        private int _SizeID;
        private int _SizeGroupID;

        public FZ_SizeMatching()
        {
        }

        [Column(Storage = "_SizeID", DbType = "Int NOT NULL")]
        public int SizeID { get { return this._SizeID; } set { if (this._SizeID != value) { this._SizeID = value; } } }

        [Column(Storage = "_SizeGroupID", DbType = "Int NOT NULL")]
        public int SizeGroupID { get { return this._SizeGroupID; } set { if (this._SizeGroupID != value) { this._SizeGroupID = value; } } }
    }
}
