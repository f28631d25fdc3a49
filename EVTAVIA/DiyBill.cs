/*
 * Maps rows of the dbo.DiyBill table to objects through LINQ to SQL attribute mapping, one
 * property per column. When a DataContext reads rows it fills the private fields named in each
 * Storage setting directly, so the setters run only when application code assigns values. No
 * column is marked as primary key, so LINQ to SQL change tracking cannot insert, update or delete
 * these rows.
 */
namespace EVTAVIA
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Table(Name="dbo.DiyBill")]
    public class DiyBill
    {
        private string _Comment;
        /// <summary>
        /// Decimal(10,0) NOT NULL holds whole numbers of up to ten digits; as a non-nullable
        /// decimal it reads as 0 until set.
        /// </summary>
        private decimal _BillNumberId;
        private string _PtypeId;
        /// <summary>
        /// The three nullable amounts map Decimal(24,10) columns, which allow 14 digits before the
        /// point and 10 after; a SQL NULL reads back as null.
        /// </summary>
        private decimal? _Qty;
        private decimal? _SalePrice;
        private decimal? _SaleTotal;
        private string _typeId;

        public DiyBill()
        {
        }

        [Column(Storage="_BillNumberId", DbType="Decimal(10,0) NOT NULL")]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                // The equality check only skips a redundant assignment; the class raises no change
                // events, so storing an equal value would have the same effect.
                if (this._BillNumberId != value)
                {
                    this._BillNumberId = value;
                }
            }
        }

        [Column(Storage="_Comment", DbType="VarChar(500)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                if (this._Comment != value)
                {
                    this._Comment = value;
                }
            }
        }

        [Column(Storage="_PtypeId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                if (this._PtypeId != value)
                {
                    this._PtypeId = value;
                }
            }
        }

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
                // Both parts of the test are needed: GetValueOrDefault turns null into 0, so
                // changing null to 0 compares 0 with 0, and only the HasValue mismatch makes the
                // setter store the new value.
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._Qty = value;
                }
            }
        }

        [Column(Storage="_SalePrice", DbType="Decimal(24,10)")]
        public decimal? SalePrice
        {
            get
            {
                return this._SalePrice;
            }
            set
            {
                decimal? nullable = this._SalePrice;
                decimal? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._SalePrice = value;
                }
            }
        }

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

        /// <summary>
        /// CanBeNull=false matches the NOT NULL column, but the setter itself still accepts null.
        /// </summary>
        [Column(Storage="_typeId", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string typeId
        {
            get
            {
                return this._typeId;
            }
            set
            {
                if (this._typeId != value)
                {
                    this._typeId = value;
                }
            }
        }
    }
}
