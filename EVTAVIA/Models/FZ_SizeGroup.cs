/*
 * Maps rows of dbo.FZ_SizeGroup through LINQ to SQL: an integer key, a required name, a bit flag
 * and an optional comment, each stored in the private field named by Storage.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    [Table(Name = "dbo.FZ_SizeGroup")]
    public class FZ_SizeGroup
    {
        private int _SizeGroupID;
        private string _SizeGroupName;
        private bool _Del;
        private string _Comment;

        public FZ_SizeGroup()
        {
        }

        /// <summary>
        /// Because Storage names the field, LINQ to SQL fills _SizeGroupID directly when loading
        /// rows and skips the setter's equality check.
        /// </summary>
        [Column(Storage = "_SizeGroupID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int SizeGroupID { get { return this._SizeGroupID; } set { if (this._SizeGroupID != value) { this._SizeGroupID = value; } } }

        [Column(Storage = "_SizeGroupName", DbType = "VarChar(20) NOT NULL", CanBeNull = false)]
        public string SizeGroupName { get { return this._SizeGroupName; } set { if (this._SizeGroupName != value) { this._SizeGroupName = value; } } }

        [Column(Storage = "_Del", DbType = "Bit NOT NULL")]
        public bool Del { get { return this._Del; } set { if (this._Del != value) { this._Del = value; } } }

        /// <summary>
        /// This is the only column here without NOT NULL, so Comment may come back null.
        /// </summary>
        [Column(Storage = "_Comment", DbType = "VarChar(100)")]
        public string Comment { get { return this._Comment; } set { if (this._Comment != value) { this._Comment = value; } } }
    }
}
