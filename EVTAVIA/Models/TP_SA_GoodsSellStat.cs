/*
 * Maps rows of dbo.TP_SA_GoodsSellStat through LINQ to SQL attributes. Each row pairs a type id,
 * user code, name and unit with a quantity, several money totals, a bill date and a gift flag.
 * Values fetched by a query go straight into the private fields named by each Column Storage,
 * bypassing the setters. Code that assigns a property goes through a setter that stores the value
 * only when it differs. No column is marked as primary key, so LINQ to SQL reads rows of this type
 * but refuses to insert, update or delete them.
 */
namespace EVTAVIA.Models
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System;

    /// <summary>
    /// The constructor does nothing, so every field starts null until LINQ to SQL or the caller
    /// fills it.
    /// </summary>
    [Table(Name="dbo.TP_SA_GoodsSellStat")]
    public class TP_SA_GoodsSellStat
    {
        /// <summary>
        /// Every field is a string, nullable decimal, nullable int or nullable DateTime, so any
        /// column can come back as null without an exception.
        /// </summary>
        private string _basicunit;

        private decimal? _Qty;

        private decimal? _CostTotal;

        private DateTime? _BillDate;

        private decimal? _Total;

        private decimal? _SaleTotal;

        private string _usercode;

        private int? _isgift;

        private decimal? _TaxTotal;

        private string _TypeID;

        private int? _xid;

        private decimal? _ProtectTotal;

        private decimal? _Advantagetotal;

        private decimal? _ShareFee;

        private string _timeType;

        private string _fullname;

        public TP_SA_GoodsSellStat()
        {
        }

        /// <summary>
        /// With no Name in the Column attribute, LINQ to SQL uses the property name TypeID as the
        /// column name. This TypeID is VarChar(200), four times the length of typeid in TP_SA_Buy.
        /// </summary>
        [Column(Storage="_TypeID", DbType="VarChar(200)")]
        public string TypeID
        {
            get
            {
                return this._TypeID;
            }
            set
            {
                if (this._TypeID != value)
                {
                    this._TypeID = value;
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
        [Column(Storage="_basicunit", DbType="VarChar(200)")]
        public string basicunit
        {
            get
            {
                return this._basicunit;
            }
            set
            {
                if (this._basicunit != value)
                {
                    this._basicunit = value;
                }
            }
        }
        /// <summary>
        /// isgift is a nullable Int, so null is a third state beside any integer. The setter
        /// accepts any integer value.
        /// </summary>
        [Column(Storage="_isgift", DbType="Int")]
        public int? isgift
        {
            get
            {
                return this._isgift;
            }
            set
            {
                int? nullable = this._isgift;
                int? nullable2 = value;
                // A change from null to 0 still writes the field: both defaults are 0, but
                // HasValue differs, so the or-clause is true.
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._isgift = value;
                }
            }
        }

        /// <summary>
        /// Qty is bounded by Decimal(24,10) to 14 integer digits and 10 fractional digits.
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
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._Qty = value;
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

        /// <summary>
        /// SaleTotal, TaxTotal, CostTotal, ProtectTotal, Advantagetotal and ShareFee share the same
        /// Decimal(24,10) type and setter pattern. This class computes none of them from another.
        /// </summary>
        [Column(Storage="_SaleTotal", DbType="Decimal(24,10)")]
        public decimal? SaleTotal
        {
            get
            {
                return this._SaleTotal;
            }
            set
            {
                decimal? nullable = this._SaleTotal;
                decimal? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._SaleTotal = value;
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
        /// CostTotal is stored exactly as given; no margin or difference against Total or SaleTotal
        /// is derived here.
        /// </summary>
        [Column(Storage="_CostTotal", DbType="Decimal(24,10)")]
        public decimal? CostTotal
        {
            get
            {
                return this._CostTotal;
            }
            set
            {
                decimal? nullable = this._CostTotal;
                decimal? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._CostTotal = value;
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

        [Column(Storage="_ShareFee", DbType="Decimal(24,10)")]
        public decimal? ShareFee
        {
            get
            {
                return this._ShareFee;
            }
            set
            {
                decimal? nullable = this._ShareFee;
                decimal? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._ShareFee = value;
                }
            }
        }

        /// <summary>
        /// SQL DateTime has a narrower range than .NET DateTime and a precision of about 3.33 ms. A
        /// value read back from the database can therefore differ slightly from the one assigned.
        /// </summary>
        [Column(Storage="_BillDate", DbType="DateTime")]
        public DateTime? BillDate
        {
            get
            {
                return this._BillDate;
            }
            set
            {
                DateTime? nullable = this._BillDate;
                DateTime? nullable2 = value;
                // DateTime != compares ticks and ignores Kind. Two values with the same ticks but
                // different Kind count as equal, so the field keeps its old Kind.
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._BillDate = value;
                }
            }
        }

        /// <summary>
        /// xid here is a nullable Int with the same setter as in TP_SA_Buy, and it is not flagged
        /// as a key.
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

        /// <summary>
        /// timeType is VarChar(20), like its TP_SA_Buy counterpart, and the setter checks no
        /// length.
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
