/*
 * Maps rows of dbo.FZ_Size to objects through LINQ to SQL attributes, with one property per column
 * over a private backing field.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    [Table(Name = "dbo.FZ_Size")]
    public class FZ_Size
    {
        private int _SizeID;
        private string _SizeName;
        private bool _Del;

        public FZ_Size()
        {
        }

        /// <summary>
        /// The key is not database generated, so callers must set SizeID before insert; a new
        /// object starts at 0.
        /// </summary>
        [Column(Storage = "_SizeID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int SizeID { get { return this._SizeID; } set { if (this._SizeID != value) { this._SizeID = value; } } }

        [Column(Storage = "_SizeName", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
        public string SizeName { get { return this._SizeName; } set { if (this._SizeName != value) { this._SizeName = value; } } }

        [Column(Storage = "_Del", DbType = "Bit NOT NULL")]
        public bool Del { get { return this._Del; } set { if (this._Del != value) { this._Del = value; } } }
    }
}
