/*
 * Maps dbo.GBtype_CustomColumns through LINQ to SQL: a database-generated 64-bit key, a typeid
 * text column and twenty interchangeable nullable VarChar(600) slots, Costom1 to Costom20. Each
 * property reads and writes a private field that the Column attribute also names as Storage, so
 * LINQ to SQL loads values straight into the fields. Setters assign only when the value differs
 * and raise no change events, so the DataContext finds edits by comparing against the values it
 * loaded.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    [Table(Name = "dbo.GBtype_CustomColumns")]
    public class GBtype_CustomColumns
    {
        /// <summary>
        /// Starts at 0 on new objects and stays 0 until an insert is submitted, when the generated
        /// identity is read back.
        /// </summary>
        private long _ID;
        /// <summary>
        /// Holds nullable text up to 100 characters; nothing in this class checks its contents.
        /// </summary>
        private string _typeid;
        /// <summary>
        /// All twenty Costom fields share one shape: nullable strings stored as non-Unicode
        /// VarChar(600), so length and character set are enforced by the database column, not here.
        /// </summary>
        private string _Costom1;
        private string _Costom2;
        private string _Costom3;
        private string _Costom4;
        private string _Costom5;
        private string _Costom6;
        private string _Costom7;
        private string _Costom8;
        private string _Costom9;
        private string _Costom10;
        private string _Costom11;
        private string _Costom12;
        private string _Costom13;
        private string _Costom14;
        private string _Costom15;
        private string _Costom16;
        private string _Costom17;
        private string _Costom18;
        private string _Costom19;
        private string _Costom20;

        /// <summary>
        /// Leaves every field at its default, ID 0 and all strings null, which the nullable columns
        /// accept on insert.
        /// </summary>
        public GBtype_CustomColumns()
        {
        }

        /// <summary>
        /// IsDbGenerated makes LINQ to SQL leave ID out of INSERT statements. AutoSync.Always makes
        /// it read the value back after both inserts and updates, so any value assigned before
        /// insert is replaced.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.Always, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public long ID { get { return this._ID; } set { if (this._ID != value) { this._ID = value; } } }

        /// <summary>
        /// CanBeNull is not set, so it keeps its default of true and a null typeid is written as
        /// NULL.
        /// </summary>
        [Column(Storage = "_typeid", DbType = "VarChar(100)")]
        public string typeid { get { return this._typeid; } set { if (this._typeid != value) { this._typeid = value; } } }

        /// <summary>
        /// Each Costom property repeats this pattern; setting an equal string again leaves the
        /// field untouched, since string != compares contents, not references.
        /// </summary>
        [Column(Storage = "_Costom1", DbType = "VarChar(600)")]
        public string Costom1 { get { return this._Costom1; } set { if (this._Costom1 != value) { this._Costom1 = value; } } }

        [Column(Storage = "_Costom2", DbType = "VarChar(600)")]
        public string Costom2 { get { return this._Costom2; } set { if (this._Costom2 != value) { this._Costom2 = value; } } }

        [Column(Storage = "_Costom3", DbType = "VarChar(600)")]
        public string Costom3 { get { return this._Costom3; } set { if (this._Costom3 != value) { this._Costom3 = value; } } }

        [Column(Storage = "_Costom4", DbType = "VarChar(600)")]
        public string Costom4 { get { return this._Costom4; } set { if (this._Costom4 != value) { this._Costom4 = value; } } }

        [Column(Storage = "_Costom5", DbType = "VarChar(600)")]
        public string Costom5 { get { return this._Costom5; } set { if (this._Costom5 != value) { this._Costom5 = value; } } }

        [Column(Storage = "_Costom6", DbType = "VarChar(600)")]
        public string Costom6 { get { return this._Costom6; } set { if (this._Costom6 != value) { this._Costom6 = value; } } }

        [Column(Storage = "_Costom7", DbType = "VarChar(600)")]
        public string Costom7 { get { return this._Costom7; } set { if (this._Costom7 != value) { this._Costom7 = value; } } }

        [Column(Storage = "_Costom8", DbType = "VarChar(600)")]
        public string Costom8 { get { return this._Costom8; } set { if (this._Costom8 != value) { this._Costom8 = value; } } }

        [Column(Storage = "_Costom9", DbType = "VarChar(600)")]
        public string Costom9 { get { return this._Costom9; } set { if (this._Costom9 != value) { this._Costom9 = value; } } }

        [Column(Storage = "_Costom10", DbType = "VarChar(600)")]
        public string Costom10 { get { return this._Costom10; } set { if (this._Costom10 != value) { this._Costom10 = value; } } }

        [Column(Storage = "_Costom11", DbType = "VarChar(600)")]
        public string Costom11 { get { return this._Costom11; } set { if (this._Costom11 != value) { this._Costom11 = value; } } }

        [Column(Storage = "_Costom12", DbType = "VarChar(600)")]
        public string Costom12 { get { return this._Costom12; } set { if (this._Costom12 != value) { this._Costom12 = value; } } }

        [Column(Storage = "_Costom13", DbType = "VarChar(600)")]
        public string Costom13 { get { return this._Costom13; } set { if (this._Costom13 != value) { this._Costom13 = value; } } }

        [Column(Storage = "_Costom14", DbType = "VarChar(600)")]
        public string Costom14 { get { return this._Costom14; } set { if (this._Costom14 != value) { this._Costom14 = value; } } }

        [Column(Storage = "_Costom15", DbType = "VarChar(600)")]
        public string Costom15 { get { return this._Costom15; } set { if (this._Costom15 != value) { this._Costom15 = value; } } }

        [Column(Storage = "_Costom16", DbType = "VarChar(600)")]
        public string Costom16 { get { return this._Costom16; } set { if (this._Costom16 != value) { this._Costom16 = value; } } }

        [Column(Storage = "_Costom17", DbType = "VarChar(600)")]
        public string Costom17 { get { return this._Costom17; } set { if (this._Costom17 != value) { this._Costom17 = value; } } }

        [Column(Storage = "_Costom18", DbType = "VarChar(600)")]
        public string Costom18 { get { return this._Costom18; } set { if (this._Costom18 != value) { this._Costom18 = value; } } }

        [Column(Storage = "_Costom19", DbType = "VarChar(600)")]
        public string Costom19 { get { return this._Costom19; } set { if (this._Costom19 != value) { this._Costom19 = value; } } }

        /// <summary>
        /// This is the last of the twenty slots; a twenty-first would need a matching column in
        /// dbo.GBtype_CustomColumns as well as a new field and property.
        /// </summary>
        [Column(Storage = "_Costom20", DbType = "VarChar(600)")]
        public string Costom20 { get { return this._Costom20; } set { if (this._Costom20 != value) { this._Costom20 = value; } } }
    }
}
