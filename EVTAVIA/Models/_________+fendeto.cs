/*
 * Maps two stock tables, dbo.FactStocks and dbo.FactStocks_Qty, to plain objects with LINQ to SQL
 * attributes written with fully qualified attribute and Nullable type names. Each property's
 * Column attribute names a private Storage field that the DataContext writes directly when it
 * loads a row. Each setter only assigns when the value changes, and it raises no notification.
 * Neither class marks a primary key or a database-generated column, so LINQ to SQL lets both be
 * queried but not inserted, updated or deleted through a DataContext.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA.Models
{
    /// <summary>
    /// FactStocks has no NOT NULL column, so every property may come back null, including the id
    /// strings and Qty.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.FactStocks")]
    public class FactStocks
    {

        private string _PtypeId;

        private string _KtypeId;

        private string _JobNumber;

        /// <summary>
        /// OutFactoryDate is the only DateTime column in this file. The ProduceDate and ValidDate
        /// strings stay VarChar(50) text, so only OutFactoryDate compares as a date in a query.
        /// </summary>
        private System.Nullable<System.DateTime> _OutFactoryDate;

        private System.Nullable<decimal> _Qty;

        private System.Nullable<int> _GoodsOrder;

        private string _GoodsNumber;

        private string _ProduceDate;

        private string _ValidDate;

        /// <summary>
        /// LINQ to SQL creates one object per returned row through this parameterless constructor.
        /// Every field stays null until the mapped column values are copied in.
        /// </summary>
        public FactStocks()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PtypeId", DbType = "VarChar(50)")]
        public string PtypeId
        {
            get
            {
                return this._PtypeId;
            }
            set
            {
                if ((this._PtypeId != value))
                {
                    this._PtypeId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_KtypeId", DbType = "VarChar(50)")]
        public string KtypeId
        {
            get
            {
                return this._KtypeId;
            }
            set
            {
                if ((this._KtypeId != value))
                {
                    this._KtypeId = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_JobNumber", DbType = "VarChar(20)")]
        public string JobNumber
        {
            get
            {
                return this._JobNumber;
            }
            set
            {
                if ((this._JobNumber != value))
                {
                    this._JobNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OutFactoryDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
            set
            {
                // Lifted Nullable<DateTime> equality treats null against null as equal and null
                // against a date as different. Two dates compare by ticks alone, so a value with a
                // different Kind but the same ticks counts as unchanged and is not stored.
                if ((this._OutFactoryDate != value))
                {
                    this._OutFactoryDate = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) gives 14 integer and 10 fractional digits. A quantity such as 3.25 reads
        /// back as 3.2500000000, which still equals 3.25 in C# decimal comparison.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Qty", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GoodsOrder", DbType = "Int")]
        public System.Nullable<int> GoodsOrder
        {
            get
            {
                return this._GoodsOrder;
            }
            set
            {
                if ((this._GoodsOrder != value))
                {
                    this._GoodsOrder = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GoodsNumber", DbType = "VarChar(100)")]
        public string GoodsNumber
        {
            get
            {
                return this._GoodsNumber;
            }
            set
            {
                if ((this._GoodsNumber != value))
                {
                    this._GoodsNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ProduceDate", DbType = "VarChar(50)")]
        public string ProduceDate
        {
            get
            {
                return this._ProduceDate;
            }
            set
            {
                if ((this._ProduceDate != value))
                {
                    this._ProduceDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ValidDate", DbType = "VarChar(50)")]
        public string ValidDate
        {
            get
            {
                return this._ValidDate;
            }
            set
            {
                if ((this._ValidDate != value))
                {
                    this._ValidDate = value;
                }
            }
        }
    }

    /// <summary>
    /// FactStocks_Qty maps dbo.FactStocks_Qty. Beside the text ids, CargoID, ItemID and the goods
    /// and date strings, it holds two quantities, Qty and NQty, both nullable Decimal(24,10).
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.FactStocks_Qty")]
    public class FactStocks_Qty
    {

        private string _PTypeID;

        private string _KTypeID;

        private System.Nullable<int> _CargoID;

        /// <summary>
        /// ItemID here is an Int column read as int?. It is narrower than the BigInt ItemID in
        /// FactInOut, so values above int.MaxValue (2,147,483,647) cannot be held in this column.
        /// </summary>
        private System.Nullable<int> _ItemID;

        private System.Nullable<bool> _Iscombined;

        private string _GoodsNumber;

        private string _ProduceDate;

        private string _ValidDate;

        private System.Nullable<decimal> _Qty;

        private System.Nullable<decimal> _NQty;

        public FactStocks_Qty()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PTypeID", DbType = "VarChar(50)")]
        public string PTypeID
        {
            get
            {
                return this._PTypeID;
            }
            set
            {
                if ((this._PTypeID != value))
                {
                    this._PTypeID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_KTypeID", DbType = "VarChar(50)")]
        public string KTypeID
        {
            get
            {
                return this._KTypeID;
            }
            set
            {
                if ((this._KTypeID != value))
                {
                    this._KTypeID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CargoID", DbType = "Int")]
        public System.Nullable<int> CargoID
        {
            get
            {
                return this._CargoID;
            }
            set
            {
                if ((this._CargoID != value))
                {
                    this._CargoID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemID", DbType = "Int")]
        public System.Nullable<int> ItemID
        {
            get
            {
                return this._ItemID;
            }
            set
            {
                if ((this._ItemID != value))
                {
                    this._ItemID = value;
                }
            }
        }

        /// <summary>
        /// Iscombined is a Bit column mapped to bool?, so it has three states on load: true, false,
        /// or null when the column is NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Iscombined", DbType = "Bit")]
        public System.Nullable<bool> Iscombined
        {
            get
            {
                return this._Iscombined;
            }
            set
            {
                // With lifted bool? comparison, assigning null when the field holds false counts
                // as a change and is stored.
                if ((this._Iscombined != value))
                {
                    this._Iscombined = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GoodsNumber", DbType = "VarChar(100)")]
        public string GoodsNumber
        {
            get
            {
                return this._GoodsNumber;
            }
            set
            {
                if ((this._GoodsNumber != value))
                {
                    this._GoodsNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ProduceDate", DbType = "VarChar(50)")]
        public string ProduceDate
        {
            get
            {
                return this._ProduceDate;
            }
            set
            {
                if ((this._ProduceDate != value))
                {
                    this._ProduceDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ValidDate", DbType = "VarChar(50)")]
        public string ValidDate
        {
            get
            {
                return this._ValidDate;
            }
            set
            {
                if ((this._ValidDate != value))
                {
                    this._ValidDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Qty", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }

        /// <summary>
        /// NQty follows the same nullable Decimal(24,10) mapping as Qty. The two are independent
        /// fields, and nothing in this class keeps them consistent with each other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NQty", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> NQty
        {
            get
            {
                return this._NQty;
            }
            set
            {
                if ((this._NQty != value))
                {
                    this._NQty = value;
                }
            }
        }
    }
}
