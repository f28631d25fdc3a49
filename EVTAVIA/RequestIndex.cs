/*
 * Maps one row of the dbo.RequestIndex table for LINQ to SQL. When a DataContext reads a row, it
 * writes each value straight into the private field named in that column's Storage setting. It
 * reads the properties back when it builds INSERT and UPDATE statements. BillNumberId is the only
 * key and the database assigns it. Every other column is plain data whose SQL type and nullability
 * are fixed in its ColumnAttribute. The class raises no change events, so a DataContext tracking
 * an instance keeps a copy of the loaded values and compares against it at SubmitChanges to find
 * what changed.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVTAVIA
{
	/// <summary>
	/// No column sets UpdateCheck, so LINQ to SQL uses its default of checking every column. An
	/// update or delete matches the row only if all loaded values are still the same in the
	/// database; otherwise SubmitChanges raises a ChangeConflictException.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RequestIndex")]
	public class RequestIndex
	{

        /// <summary>
        /// LINQ to SQL fills this field directly through the Storage setting. On a new object it
        /// stays 0 until an insert syncs the generated number back.
        /// </summary>
        private decimal _BillNumberId;

        /// <summary>
        /// Starts as DateTime.MinValue, which is earlier than the SQL Server DateTime range (that
        /// range begins in 1753). An insert with this still unset therefore fails.
        /// </summary>
        private System.DateTime _BillDate;

        private string _BillCode;

        private decimal _BillType;

        private string _Comment;

        private string _dtypeid;

        private string _etypeid;

        private string _checke;

        private System.Nullable<decimal> _totalqty;

        private System.Nullable<decimal> _totalmoney;

        private System.Nullable<short> _period;

        private string _explain;

        private string _Stypeid;

        private System.Nullable<decimal> _tax;

        private System.Nullable<bool> _IsIni;

        private System.Nullable<int> _CID;

        private System.Nullable<decimal> _Rate;

        private System.Nullable<decimal> _NTotalMoney;

        private System.Nullable<int> _ifYearBill;

        private System.Nullable<char> _IfAudit;

        private System.Nullable<decimal> _Discount;

        private System.Nullable<System.DateTime> _RequestDate;

        private System.Nullable<System.DateTime> _checkTime;

        private System.Nullable<int> _isstop;
		
		/// <summary>
		/// Leaves every field at its default: 0 for the decimals, DateTime.MinValue for BillDate,
		/// and null for the strings and nullable values.
		/// </summary>
		public RequestIndex()
		{
		}

        /// <summary>
        /// Identity column filled by SQL Server. On insert any value set here is not sent, and
        /// AutoSync.OnInsert reads the generated number back after the insert. Decimal(10,0) holds
        /// whole numbers up to 9,999,999,999.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BillNumberId", AutoSync = AutoSync.OnInsert, DbType = "Decimal(10,0) NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public decimal BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                // Changing the key of an object already tracked by a DataContext makes
                // SubmitChanges throw, because LINQ to SQL does not let the identity of a tracked
                // entity change.
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL with a non-nullable DateTime, so the column always receives a value, even the
        /// out-of-range default.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BillDate", DbType = "DateTime NOT NULL")]
        public System.DateTime BillDate
        {
            get
            {
                return this._BillDate;
            }
            set
            {
                if ((this._BillDate != value))
                {
                    this._BillDate = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false marks the column as required. A null here reaches the NOT NULL column
        /// on insert or update and the database rejects it, as it does a string longer than 200
        /// characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BillCode", DbType = "VarChar(200) NOT NULL", CanBeNull = false)]
        public string BillCode
        {
            get
            {
                return this._BillCode;
            }
            set
            {
                // String != compares by ordinal value, so a change of letter case alone counts as
                // a different value.
                if ((this._BillCode != value))
                {
                    this._BillCode = value;
                }
            }
        }

        /// <summary>
        /// Decimal(4,0) allows whole numbers from -9999 to 9999; a value outside that range cannot
        /// be stored in the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BillType", DbType = "Decimal(4,0) NOT NULL")]
        public decimal BillType
        {
            get
            {
                return this._BillType;
            }
            set
            {
                if ((this._BillType != value))
                {
                    this._BillType = value;
                }
            }
        }

        /// <summary>
        /// VarChar is a non-Unicode column type, so characters outside the database code page may
        /// not survive a save and reload; 500 characters is the limit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Comment", DbType = "VarChar(500)")]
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

        /// <summary>
        /// This and the other VarChar(50) columns (etypeid, checke, Stypeid) accept null, which is
        /// stored as NULL; the limit is 50 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_dtypeid", DbType = "VarChar(50)")]
        public string dtypeid
        {
            get
            {
                return this._dtypeid;
            }
            set
            {
                if ((this._dtypeid != value))
                {
                    this._dtypeid = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_etypeid", DbType = "VarChar(50)")]
        public string etypeid
        {
            get
            {
                return this._etypeid;
            }
            set
            {
                if ((this._etypeid != value))
                {
                    this._etypeid = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_checke", DbType = "VarChar(50)")]
        public string checke
        {
            get
            {
                return this._checke;
            }
            set
            {
                if ((this._checke != value))
                {
                    this._checke = value;
                }
            }
        }

        /// <summary>
        /// Decimal(24,10) columns, here and for totalmoney, tax, Rate, NTotalMoney and Discount,
        /// keep 10 digits after the point and 14 before it. For example, 12345678901234.0123456789
        /// is the largest positive value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_totalqty", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> totalqty
        {
            get
            {
                return this._totalqty;
            }
            set
            {
                // Nullable comparison is lifted: null against a number counts as different, and
                // two nulls count as equal. Setting null over null therefore assigns nothing.
                if ((this._totalqty != value))
                {
                    this._totalqty = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_totalmoney", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> totalmoney
        {
            get
            {
                return this._totalmoney;
            }
            set
            {
                if ((this._totalmoney != value))
                {
                    this._totalmoney = value;
                }
            }
        }

        /// <summary>
        /// SmallInt maps to short, so period holds -32768 to 32767; null stands for a NULL column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_period", DbType = "SmallInt")]
        public System.Nullable<short> period
        {
            get
            {
                return this._period;
            }
            set
            {
                if ((this._period != value))
                {
                    this._period = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_explain", DbType = "VarChar(500)")]
        public string explain
        {
            get
            {
                return this._explain;
            }
            set
            {
                if ((this._explain != value))
                {
                    this._explain = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Stypeid", DbType = "VarChar(50)")]
        public string Stypeid
        {
            get
            {
                return this._Stypeid;
            }
            set
            {
                if ((this._Stypeid != value))
                {
                    this._Stypeid = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tax", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> tax
        {
            get
            {
                return this._tax;
            }
            set
            {
                if ((this._tax != value))
                {
                    this._tax = value;
                }
            }
        }

        /// <summary>
        /// Bit maps to bool?, giving three states: true, false and NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsIni", DbType = "Bit")]
        public System.Nullable<bool> IsIni
        {
            get
            {
                return this._IsIni;
            }
            set
            {
                if ((this._IsIni != value))
                {
                    this._IsIni = value;
                }
            }
        }

        /// <summary>
        /// Int maps to int?, so CID takes any 32-bit value or NULL; the code sets no further
        /// limits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CID", DbType = "Int")]
        public System.Nullable<int> CID
        {
            get
            {
                return this._CID;
            }
            set
            {
                if ((this._CID != value))
                {
                    this._CID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Rate", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> Rate
        {
            get
            {
                return this._Rate;
            }
            set
            {
                if ((this._Rate != value))
                {
                    this._Rate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NTotalMoney", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> NTotalMoney
        {
            get
            {
                return this._NTotalMoney;
            }
            set
            {
                if ((this._NTotalMoney != value))
                {
                    this._NTotalMoney = value;
                }
            }
        }

        /// <summary>
        /// Stored as Int rather than Bit, so any 32-bit value is accepted here, not only 0 and 1.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ifYearBill", DbType = "Int")]
        public System.Nullable<int> ifYearBill
        {
            get
            {
                return this._ifYearBill;
            }
            set
            {
                if ((this._ifYearBill != value))
                {
                    this._ifYearBill = value;
                }
            }
        }

        /// <summary>
        /// Char(1) maps to a single nullable char, so the column holds one character or NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IfAudit", DbType = "Char(1)")]
        public System.Nullable<char> IfAudit
        {
            get
            {
                return this._IfAudit;
            }
            set
            {
                if ((this._IfAudit != value))
                {
                    this._IfAudit = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Discount", DbType = "Decimal(24,10)")]
        public System.Nullable<decimal> Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                if ((this._Discount != value))
                {
                    this._Discount = value;
                }
            }
        }

        /// <summary>
        /// Unlike BillDate, RequestDate and checkTime are nullable, so leaving them null stores
        /// NULL instead of failing the DateTime range check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RequestDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> RequestDate
        {
            get
            {
                return this._RequestDate;
            }
            set
            {
                if ((this._RequestDate != value))
                {
                    this._RequestDate = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_checkTime", DbType = "DateTime")]
        public System.Nullable<System.DateTime> checkTime
        {
            get
            {
                return this._checkTime;
            }
            set
            {
                if ((this._checkTime != value))
                {
                    this._checkTime = value;
                }
            }
        }

        /// <summary>
        /// Another Int column read as int?. Like ifYearBill, it is not limited to 0 and 1 by
        /// anything in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isstop", DbType = "Int")]
        public System.Nullable<int> isstop
        {
            get
            {
                return this._isstop;
            }
            set
            {
                // As in every setter here, the value is only stored in the field. No validation
                // runs, and the database enforces the type and size rules when SubmitChanges sends
                // it.
                if ((this._isstop != value))
                {
                    this._isstop = value;
                }
            }
        }

	}
}
