/*
 * Maps rows of dbo.GoodsDravinix_SaleBuyTrack for LINQ to SQL as plain value holders. Every column
 * is nullable, none is generated by the database, and the setters only store what they are given,
 * so each saved value is exactly the one the caller set. The date is kept as text, and the
 * quantities and prices are nullable decimals with different scales.
 */
using System;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
    [Table(Name = "dbo.GoodsDravinix_SaleBuyTrack")]
    public class GoodsDravinix_SaleBuyTrack
    {
        /// <summary>
        /// STypeID_ is VarChar(100) while the other text columns are NVarChar, so only this one is
        /// limited to the database's non-Unicode code page.
        /// </summary>
        private string _STypeID_;
        private string _BTypeID_;
        private string _PTypeID_;
        private string _TrackType;
        private string _TrackDate;
        private string _UnitName;
        private decimal? _UnitNum;
        private decimal? _UnitRate;
        private decimal? _UnitQty;
        private decimal? _UnitPrice;
        private string _Comment;

        public GoodsDravinix_SaleBuyTrack()
        {
        }

        [Column(Storage = "_STypeID_", DbType = "VarChar(100)")]
        public string STypeID_
        {
            get { return this._STypeID_; }
            set
            {
                // String != compares contents ordinally, so a change only in letter case still
                // counts as a new value.
                if (this._STypeID_ != value)
                {
                    this._STypeID_ = value;
                }
            }
        }

        [Column(Storage = "_BTypeID_", DbType = "NVarChar(60)")]
        public string BTypeID_
        {
            get { return this._BTypeID_; }
            set
            {
                if (this._BTypeID_ != value)
                {
                    this._BTypeID_ = value;
                }
            }
        }

        [Column(Storage = "_PTypeID_", DbType = "NVarChar(60)")]
        public string PTypeID_
        {
            get { return this._PTypeID_; }
            set
            {
                if (this._PTypeID_ != value)
                {
                    this._PTypeID_ = value;
                }
            }
        }

        [Column(Storage = "_TrackType", DbType = "NVarChar(60)")]
        public string TrackType
        {
            get { return this._TrackType; }
            set
            {
                if (this._TrackType != value)
                {
                    this._TrackType = value;
                }
            }
        }

        /// <summary>
        /// TrackDate is a string, so sorting or filtering on it in a query compares text, and
        /// values written in different formats do not order by date.
        /// </summary>
        [Column(Storage = "_TrackDate", DbType = "NVarChar(100)")]
        public string TrackDate
        {
            get { return this._TrackDate; }
            set
            {
                if (this._TrackDate != value)
                {
                    this._TrackDate = value;
                }
            }
        }

        [Column(Storage = "_UnitName", DbType = "NVarChar(60)")]
        public string UnitName
        {
            get { return this._UnitName; }
            set
            {
                if (this._UnitName != value)
                {
                    this._UnitName = value;
                }
            }
        }

        /// <summary>
        /// UnitNum keeps two decimal places, UnitRate and UnitQty keep four, and UnitPrice keeps
        /// six; 3.456 saved here becomes 3.46.
        /// </summary>
        [Column(Storage = "_UnitNum", DbType = "Decimal(28,2)")]
        public decimal? UnitNum
        {
            get { return this._UnitNum; }
            set
            {
                if (this._UnitNum != value)
                {
                    this._UnitNum = value;
                }
            }
        }

        [Column(Storage = "_UnitRate", DbType = "Decimal(28,4)")]
        public decimal? UnitRate
        {
            get { return this._UnitRate; }
            set
            {
                if (this._UnitRate != value)
                {
                    this._UnitRate = value;
                }
            }
        }

        /// <summary>
        /// Nothing here computes UnitQty from UnitNum and UnitRate or checks them against each
        /// other; each is stored as the caller sets it.
        /// </summary>
        [Column(Storage = "_UnitQty", DbType = "Decimal(28,4)")]
        public decimal? UnitQty
        {
            get { return this._UnitQty; }
            set
            {
                if (this._UnitQty != value)
                {
                    this._UnitQty = value;
                }
            }
        }

        [Column(Storage = "_UnitPrice", DbType = "Decimal(28,6)")]
        public decimal? UnitPrice
        {
            get { return this._UnitPrice; }
            set
            {
                // Lifted != on decimal? counts null-to-value and value-to-null as changes, so
                // assigning null clears a stored price.
                if (this._UnitPrice != value)
                {
                    this._UnitPrice = value;
                }
            }
        }

        /// <summary>
        /// Comment allows up to 500 Unicode characters.
        /// </summary>
        [Column(Storage = "_Comment", DbType = "NVarChar(500)")]
        public string Comment
        {
            get { return this._Comment; }
            set
            {
                if (this._Comment != value)
                {
                    this._Comment = value;
                }
            }
        }
    }
}
