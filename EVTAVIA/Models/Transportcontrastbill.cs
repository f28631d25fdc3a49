/*
 * Maps dbo.Transportcontrastbill rows through LINQ to SQL attributes. Each row ties a billNumberID
 * to a sale bill, given by type and number, and carries a display order. The database generates ID
 * and LINQ to SQL syncs it back after insert and update. The other setters store a value only when
 * it differs from the current one.
 */
namespace EVTAVIA.Models
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table(Name="dbo.Transportcontrastbill")]
    public class Transportcontrastbill
    {
        private int _ID;

        private decimal _billNumberID;

        private int? _ShowOrder;

        private int? _saleBillType;

        private decimal? _saleBillNumberID;

        public Transportcontrastbill()
        {
        }

        /// <summary>
        /// IsDbGenerated keeps ID out of insert statements, and AutoSync.Always refreshes it from
        /// the database afterwards.
        /// </summary>
        [Column(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
        /// The NOT NULL column maps to a plain decimal, so an unset billNumberID holds 0.
        /// Decimal(18,0) allows whole numbers of up to 18 digits.
        /// </summary>
        [Column(Storage="_billNumberID", DbType="Decimal(18,0) NOT NULL")]
        public decimal billNumberID
        {
            get
            {
                return this._billNumberID;
            }
            set
            {
                if (this._billNumberID != value)
                {
                    this._billNumberID = value;
                }
            }
        }

        [Column(Storage="_ShowOrder", DbType="Int")]
        public int? ShowOrder
        {
            get
            {
                return this._ShowOrder;
            }
            set
            {
                int? nullable = this._ShowOrder;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._ShowOrder = value;
                }
            }
        }

        [Column(Storage="_saleBillType", DbType="Int")]
        public int? saleBillType
        {
            get
            {
                return this._saleBillType;
            }
            set
            {
                int? nullable = this._saleBillType;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._saleBillType = value;
                }
            }
        }

        /// <summary>
        /// saleBillNumberID is a nullable Decimal(10,0), narrower than billNumberID, so a value
        /// longer than 10 digits does not fit the column.
        /// </summary>
        [Column(Storage="_saleBillNumberID", DbType="Decimal(10,0)")]
        public decimal? saleBillNumberID
        {
            get
            {
                return this._saleBillNumberID;
            }
            set
            {
                // The value is checked before the field, but the test is symmetric, so the order
                // does not change which assignments happen.
                decimal? nullable = value;
                decimal? nullable2 = this._saleBillNumberID;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._saleBillNumberID = value;
                }
            }
        }
    }
}
