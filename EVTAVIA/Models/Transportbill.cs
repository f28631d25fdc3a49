/*
 * Maps one row of dbo.Transportbill through LINQ to SQL attributes. A row holds quantities,
 * weight, volume and a shared fee, plus links to a bill number and to a goods bill by id, number
 * and type. NOT NULL columns use plain decimal or int fields, nullable columns use nullable types,
 * and every setter writes its field only when the value changes. The database generates ID and
 * LINQ to SQL reads it back automatically. billNumberID, qty and behooveQty stay 0 until set.
 */
namespace EVTAVIA.Models
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System;

    /// <summary>
    /// The constructor is empty, so a new instance has ID, qty, behooveQty and billNumberID at 0
    /// and every nullable field null.
    /// </summary>
    [Table(Name="dbo.Transportbill")]
    public class Transportbill
    {
        /// <summary>
        /// qty, behooveQty and billNumberID are non-nullable because their columns are NOT NULL, so
        /// an instance that never sets them holds 0.
        /// </summary>
        private decimal _qty;

        private decimal? _GoodsBillID;

        private string _GoodsNumber;

        private string _ptypeid;

        private decimal? _weight;

        private int? _IsCombined;

        private decimal _behooveQty;

        private int? _GoodsOrder;

        private int _ID;

        private int? _ShowOrder;

        private string _Serial;

        private decimal _billNumberID;

        private long? _ItemID;

        private string _comment;

        private decimal? _GoodsBillNumberID;

        private int? _GoodsBillType;
        /// <summary>
        /// 分摊费用
        /// </summary>
        private decimal? _ShareFee;
        /// <summary>
        /// 总体积
        /// </summary>
        private decimal? _Volume;
        public Transportbill()
        {
        }

        /// <summary>
        /// Decimal(22,10) leaves 12 digits before the point and 10 after. That is two fewer integer
        /// digits than the Decimal(24,10) used for ShareFee and Volume.
        /// </summary>
        [Column(Storage="_qty", DbType="Decimal(22,10) NOT NULL")]
        public decimal qty
        {
            get
            {
                return this._qty;
            }
            set
            {
                // A plain != is enough for a non-nullable decimal because there is no null case.
                // Decimal equality ignores scale: assigning 1.00 over 1.0 finds them equal, so the
                // old 1.0 is kept.
                if (this._qty != value)
                {
                    this._qty = value;
                }
            }
        }

        /// <summary>
        /// Decimal(10,0) stores whole numbers of up to 10 digits, with no fractional part.
        /// </summary>
        [Column(Storage="_GoodsBillID", DbType="Decimal(10,0)")]
        public decimal? GoodsBillID
        {
            get
            {
                return this._GoodsBillID;
            }
            set
            {
                // The new value is read before the field here, the reverse of most setters; the
                // test is symmetric, so the result is unchanged.
                decimal? nullable = value;
                decimal? nullable2 = this._GoodsBillID;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._GoodsBillID = value;
                }
            }
        }

        [Column(Storage="_GoodsNumber", DbType="VarChar(100)")]
        public string GoodsNumber
        {
            get
            {
                return this._GoodsNumber;
            }
            set
            {
                if (this._GoodsNumber != value)
                {
                    this._GoodsNumber = value;
                }
            }
        }

        [Column(Storage="_ptypeid", DbType="VarChar(50)")]
        public string ptypeid
        {
            get
            {
                return this._ptypeid;
            }
            set
            {
                if (this._ptypeid != value)
                {
                    this._ptypeid = value;
                }
            }
        }

        [Column(Storage="_weight", DbType="Decimal(22,10)")]
        public decimal? weight
        {
            get
            {
                return this._weight;
            }
            set
            {
                decimal? nullable = this._weight;
                decimal? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._weight = value;
                }
            }
        }

        /// <summary>
        /// IsCombined is a nullable Int. The setter accepts any integer and treats null and 0 as
        /// different values.
        /// </summary>
        [Column(Storage="_IsCombined", DbType="Int")]
        public int? IsCombined
        {
            get
            {
                return this._IsCombined;
            }
            set
            {
                int? nullable = this._IsCombined;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._IsCombined = value;
                }
            }
        }

        [Column(Storage="_behooveQty", DbType="Decimal(22,10) NOT NULL")]
        public decimal behooveQty
        {
            get
            {
                return this._behooveQty;
            }
            set
            {
                if (this._behooveQty != value)
                {
                    this._behooveQty = value;
                }
            }
        }

        [Column(Storage="_GoodsOrder", DbType="Int")]
        public int? GoodsOrder
        {
            get
            {
                return this._GoodsOrder;
            }
            set
            {
                int? nullable = this._GoodsOrder;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._GoodsOrder = value;
                }
            }
        }

        /// <summary>
        /// IsDbGenerated stops LINQ to SQL from sending ID on insert. AutoSync.Always makes it read
        /// the column back after insert and update, so the field matches the database.
        /// </summary>
        [Column(Storage="_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            // Code can overwrite ID through this setter, but after an insert the generated value
            // read back replaces whatever was assigned.
            set
            {
                if (this._ID != value)
                {
                    this._ID = value;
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

        /// <summary>
        /// SQL Server cannot compare Text columns with =. UpdateCheck.Never therefore keeps Serial
        /// out of the WHERE clause that LINQ to SQL builds for optimistic concurrency checks.
        /// </summary>
        [Column(Storage="_Serial", DbType="Text", UpdateCheck=UpdateCheck.Never)]
        public string Serial
        {
            get
            {
                return this._Serial;
            }
            set
            {
                if (this._Serial != value)
                {
                    this._Serial = value;
                }
            }
        }

        /// <summary>
        /// billNumberID is Decimal(18,0) NOT NULL, while GoodsBillNumberID is a nullable
        /// Decimal(10,0). Nothing here converts between them.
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

        /// <summary>
        /// ItemID is the only BigInt column, mapped to long?, so it can hold values beyond the Int
        /// range used by the other integer columns.
        /// </summary>
        [Column(Storage="_ItemID", DbType="BigInt")]
        public long? ItemID
        {
            get
            {
                return this._ItemID;
            }
            set
            {
                long? nullable = this._ItemID;
                long? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._ItemID = value;
                }
            }
        }

        /// <summary>
        /// The DbType limits comment to 250 characters; the setter does not enforce this.
        /// </summary>
        [Column(Storage="_comment", DbType="VarChar(250)")]
        public string comment
        {
            get
            {
                return this._comment;
            }
            set
            {
                if (this._comment != value)
                {
                    this._comment = value;
                }
            }
        }

        [Column(Storage="_GoodsBillNumberID", DbType="Decimal(10,0)")]
        public decimal? GoodsBillNumberID
        {
            get
            {
                return this._GoodsBillNumberID;
            }
            set
            {
                decimal? nullable = value;
                decimal? nullable2 = this._GoodsBillNumberID;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._GoodsBillNumberID = value;
                }
            }
        }

        [Column(Storage="_GoodsBillType", DbType="Int")]
        public int? GoodsBillType
        {
            get
            {
                return this._GoodsBillType;
            }
            set
            {
                int? nullable = this._GoodsBillType;
                int? nullable2 = value;
                if ((nullable.GetValueOrDefault() != nullable2.GetValueOrDefault()) || (nullable.HasValue != nullable2.HasValue))
                {
                    this._GoodsBillType = value;
                }
            }
        }

        [Column(Storage="_ShareFee", DbType="Decimal(24,10)")]
        public decimal? ShareFee
        {
            get { return this._ShareFee; }
            // ShareFee uses the lifted != on decimal?, which gives the same outcome as the
            // expanded test used elsewhere. Null and null are equal, null and 0 differ, and 5 and
            // 5 are equal, so only the middle case writes.
            set
            {
                if (this._ShareFee != value)
                {
                    this._ShareFee = value;
                }
            }
        }
        /// <summary>
        /// Volume follows the same Decimal(24,10) mapping and lifted null-aware comparison as
        /// ShareFee.
        /// </summary>
        [Column(Storage = "_Volume", DbType = "Decimal(24,10)")]
        public decimal? Volume
        {
            get { return this._Volume; }
            set
            {
                if (this._Volume != value)
                {
                    this._Volume = value;
                }
            }
        }
    }
}
