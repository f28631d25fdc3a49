/*
 * Maps rows of dbo.TP_SA_Buy onto objects through LINQ to SQL attribute mapping. Each row carries
 * quantities and money totals alongside string keys, a name and a time-type label. Each property
 * wraps a private field named in its Column Storage, and every setter writes that field only when
 * the new value differs from the stored one. No member raises change notifications. No column is
 * marked IsPrimaryKey, so LINQ to SQL can query rows of this type but refuses to insert, update or
 * delete them.
 */
namespace EVTAVIA.Models
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System;

    /// <summary>
    /// The Table attribute binds the class to dbo.TP_SA_Buy. The empty parameterless constructor is
    /// what LINQ to SQL calls to create each row object before it fills the fields.
    /// </summary>
    [Table(Name="dbo.TP_SA_Buy")]
    public class TP_SA_Buy
    {
        /// <summary>
        /// Backing fields start as null, and a column that comes back as SQL NULL stays null here
        /// rather than becoming zero or an empty string.
        /// </summary>
        private string _fullname;

        private decimal? _Qty;

        private decimal? _Total;

        private string _usercode;

        private decimal? _TaxTotal;

        private int? _xid;

        private decimal? _zeroPriceqty;

        private string _timeType;

        private string _typeid;

        private decimal? _ProtectTotal;

        private decimal? _Advantagetotal;

        public TP_SA_Buy()
        {
        }

        /// <summary>
        /// Storage="_Qty" makes LINQ to SQL write fetched values straight into the field, so the
        /// setter runs only when code assigns Qty. Decimal(24,10) allows 14 digits before the point
        /// and 10 after.
        /// </summary>
        [Column(Storage="_Qty", DbType="Decimal(24,10)")]
        public decimal? Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                decimal? nullable = this._Qty;
                decimal? nullable2 = value;
                // Checking both GetValueOrDefault and HasValue tells null apart from zero. An old
                // null and a new 0 have equal defaults (0 and 0) but different HasValue, so the
                // field is still written. An old 5 and a new 5 skip the write.
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._Qty = value;
                }
            }
        }
        [Column(Storage="_zeroPriceqty", DbType="Decimal(24,10)")]
        public decimal? zeroPriceqty
        {
            get
            {
                return this._zeroPriceqty;
            }
            set
            {
                // The operands are read in the opposite order to the other setters, but the test
                // is symmetric, so the outcome is the same.
                decimal? nullable = value;
                decimal? nullable2 = this._zeroPriceqty;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._zeroPriceqty = value;
                }
            }
        }

        [Column(Storage="_Total", DbType="Decimal(24,10)")]
        public decimal? Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                decimal? nullable = this._Total;
                decimal? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._Total = value;
                }
            }
        }

        [Column(Storage="_TaxTotal", DbType="Decimal(24,10)")]
        public decimal? TaxTotal
        {
            get
            {
                return this._TaxTotal;
            }
            set
            {
                decimal? nullable = this._TaxTotal;
                decimal? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._TaxTotal = value;
                }
            }
        }

        /// <summary>
        /// typeid is VarChar(50), while usercode and fullname allow 200 characters. The setter
        /// checks no length.
        /// </summary>
        [Column(Storage="_typeid", DbType="VarChar(50)")]
        public string typeid
        {
            get
            {
                return this._typeid;
            }
            set
            {
                // String != compares content ordinally, so a value that differs only in letter
                // case counts as a change and is stored.
                if (this._typeid != value)
                {
                    this._typeid = value;
                }
            }
        }

        [Column(Storage="_ProtectTotal", DbType="Decimal(24,10)")]
        public decimal? ProtectTotal
        {
            get
            {
                return this._ProtectTotal;
            }
            set
            {
                decimal? nullable = this._ProtectTotal;
                decimal? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._ProtectTotal = value;
                }
            }
        }

        [Column(Storage="_Advantagetotal", DbType="Decimal(24,10)")]
        public decimal? Advantagetotal
        {
            get
            {
                return this._Advantagetotal;
            }
            set
            {
                decimal? nullable = this._Advantagetotal;
                decimal? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._Advantagetotal = value;
                }
            }
        }

        /// <summary>
        /// xid is a nullable Int with no IsPrimaryKey flag, so it does not act as the entity
        /// identity for LINQ to SQL.
        /// </summary>
        [Column(Storage="_xid", DbType="Int")]
        public int? xid
        {
            get
            {
                return this._xid;
            }
            set
            {
                int? nullable = this._xid;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._xid = value;
                }
            }
        }

        [Column(Storage="_usercode", DbType="VarChar(200)")]
        public string usercode
        {
            get
            {
                return this._usercode;
            }
            set
            {
                if (this._usercode != value)
                {
                    this._usercode = value;
                }
            }
        }

        [Column(Storage="_fullname", DbType="VarChar(200)")]
        public string fullname
        {
            get
            {
                return this._fullname;
            }
            set
            {
                if (this._fullname != value)
                {
                    this._fullname = value;
                }
            }
        }

        /// <summary>
        /// The DbType limits timeType to 20 characters; the setter enforces no limit.
        /// </summary>
        [Column(Storage="_timeType", DbType="VarChar(20)")]
        public string timeType
        {
            get
            {
                return this._timeType;
            }
            set
            {
                if (this._timeType != value)
                {
                    this._timeType = value;
                }
            }
        }
    }
}
