/*
 * Maps dbo.UFO_DefineFucType rows through LINQ to SQL attributes as an integer ID, a required type
 * name and an optional ordering value. Each setter stores only values that differ from the current
 * one.
 */
namespace EVTAVIA.Models
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table(Name="dbo.UFO_DefineFucType")]
    public class UFO_DefineFucType
    {
        private int _ID;

        private string _TypeName;

        private int? _OrderBy;

        public UFO_DefineFucType()
        {
        }
        /// <summary>
        /// Unlike the other mapped ID columns, this one is not IsDbGenerated. Its value comes only
        /// from the database row or from code, and a new instance holds 0.
        /// </summary>
        [Column(Storage="_ID", DbType="Int NOT NULL")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if (this._ID != value)
                {
                    this._ID = value;
                }
            }
        }
        /// <summary>
        /// CanBeNull=false marks TypeName as required for LINQ to SQL, but the setter itself
        /// accepts null.
        /// </summary>
        [Column(Storage="_TypeName", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string TypeName
        {
            get
            {
                return this._TypeName;
            }
            set
            {
                if (this._TypeName != value)
                {
                    this._TypeName = value;
                }
            }
        }

        /// <summary>
        /// OrderBy is a nullable Int; this type only stores the value and applies no ordering
        /// itself.
        /// </summary>
        [Column(Storage="_OrderBy", DbType="Int")]
        public int? OrderBy
        {
            get
            {
                return this._OrderBy;
            }
            set
            {
                int? nullable = this._OrderBy;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._OrderBy = value;
                }
            }
        }
    }
}
