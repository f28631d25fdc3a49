/*
 * LINQ to SQL entity for one row of a named column-order table. The Column Storage names let the
 * DataContext read and write the three private fields directly, so the property setters run only
 * when application code assigns values.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    /// <summary>
    /// Maps dbo.Custom_DisplayColumnOrder: named order entries with an identity id that the
    /// database generates and AutoSync copies back after insert or update.
    /// </summary>
    [Table(Name = "dbo.Custom_DisplayColumnOrder")]
    public class Custom_DisplayColumnOrder
    {
        private int _id;

        private string _OrderName;

        private string _Comment;

        public Custom_DisplayColumnOrder()
        {
        }

        /// <summary>
        /// Because the column is IsDbGenerated, any id set before an insert is not sent, and the
        /// generated value is available only after SubmitChanges.
        /// </summary>
        [Column(Storage = "_id", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int id
        {
            get
            {
                return this._id;
            }
            set
            {
                // The setter skips equal values but raises no change notification either way.
                if ((this._id != value))
                {
                    this._id = value;
                }
            }
        }

        /// <summary>
        /// Neither DbType is NOT NULL, so OrderName and Comment may be null.
        /// </summary>
        [Column(Storage = "_OrderName", DbType = "VarChar(100)")]
        public string OrderName
        {
            get
            {
                return this._OrderName;
            }
            set
            {
                if ((this._OrderName != value))
                {
                    this._OrderName = value;
                }
            }
        }

        [Column(Storage = "_Comment", DbType = "VarChar(200)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                if ((this._Comment != value))
                {
                    this._Comment = value;
                }
            }
        }
    }
}
