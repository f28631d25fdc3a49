/*
 * Maps rows of the dbo.FactDepotAllot table to objects for LINQ to SQL through the Table and
 * Column attributes. Each column has a private backing field and a public property whose Column
 * attribute names that field as Storage. Rows loaded from the database are therefore written
 * straight into the fields, while application code reads and writes through the properties. Every
 * setter stores the incoming value only when it differs from the current one, and runs no
 * validation and raises no notification. The single database-generated column, ID, gets its value
 * from the database and not from callers.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.OleDb;

namespace EVTAVIA
{
	/// <summary>
	/// The Table attribute binds the class to dbo.FactDepotAllot, so queries over this type through
	/// a DataContext read that table. No Column in the class sets IsPrimaryKey.
	/// </summary>
	[Table(Name="dbo.FactDepotAllot")]
	public class FactDepotAllot
	{

        /// <summary>
        /// Backs BillNumberId. As a plain int it starts at 0 on a new object, and that 0 is what
        /// the NOT NULL column receives if a caller never sets it.
        /// </summary>
        private int _BillNumberId;

        /// <summary>
        /// Backs Comment. It is null until set, and null corresponds to SQL NULL in the nullable
        /// VarChar(256) column.
        /// </summary>
        private string _Comment;

        private string _PtypeId;

        /// <summary>
        /// Backs Qty. Nullable so that a NULL column stays distinct from a stored 0.
        /// </summary>
        private System.Nullable<decimal> _Qty;

        private System.Nullable<decimal> _Total;

        private string _Jobnumber;

        /// <summary>
        /// Backs GoodsNo. Here null stands for a NULL column, not for 0.
        /// </summary>
        private System.Nullable<int> _GoodsNo;

        /// <summary>
        /// Backs OutFactoryDate, the only DateTime-typed column in this class. ProduceDate and
        /// ValidDate are kept as strings.
        /// </summary>
        private System.Nullable<System.DateTime> _OutFactoryDate;

        /// <summary>
        /// Backs IsUnit2, a non-nullable int and not a bool, so any integer can be stored in it. It
        /// starts at 0.
        /// </summary>
        private int _IsUnit2;

        /// <summary>
        /// Backs ID, whose value the database identity column supplies.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Backs Serial, the one NVarChar(MAX) column here. It is Unicode and has no declared
        /// length, unlike the VarChar columns.
        /// </summary>
        private string _Serial;

        private System.Nullable<int> _GoodsOrder;

        private string _GoodsNumber;

        private string _ProduceDate;

        private string _ValidDate;

        /// <summary>
        /// UnitID, NUnitID and MUnitID are three separate nullable int columns. Each can be NULL
        /// independently of the others.
        /// </summary>
        private System.Nullable<int> _UnitID;

        private System.Nullable<int> _NUnitID;

        /// <summary>
        /// NQty, like Qty and MQty, is a nullable Decimal(24,10) column of its own. Setting one of
        /// them never changes the others.
        /// </summary>
        private System.Nullable<decimal> _NQty;

        private System.Nullable<decimal> _UnitRate;

        private string _NUnitMsg;

        private System.Nullable<int> _MUnitID;

        private System.Nullable<decimal> _MQty;

        private System.Nullable<decimal> _MUnitRate;

        private string _MUnitMsg;

        /// <summary>
        /// InCargoID and OutCargoID are two independent nullable int columns.
        /// </summary>
        private System.Nullable<int> _InCargoID;

        private System.Nullable<int> _OutCargoID;

        private System.Nullable<int> _ItemID;

        /// <summary>
        /// Backs IsCombined as a nullable int. Fact_InOutstocktable maps a column of the same name
        /// as a non-null bool, so values copied between the two classes need converting.
        /// </summary>
        private System.Nullable<int> _IsCombined;

        /// <summary>
        /// KTypeId and KTypeId2 are two distinct VarChar(50) columns, each nullable on its own.
        /// </summary>
        private string _KTypeId;

        private string _KTypeId2;

        /// <summary>
        /// Leaves every field at its default: strings and nullables null, and BillNumberId, IsUnit2
        /// and ID at 0. LINQ to SQL relies on a parameterless constructor to create objects before
        /// filling their fields from a row.
        /// </summary>
        public FactDepotAllot()
        {
        }

        /// <summary>
        /// Storage points LINQ to SQL at _BillNumberId, so loading a row sets the field directly
        /// and bypasses this setter. DbType describes the column as declared, here an int that
        /// cannot be NULL.
        /// </summary>
        [Column(Storage="_BillNumberId", DbType="Int NOT NULL")]
        public int BillNumberId
        {
            get
            {
                return this._BillNumberId;
            }
            set
            {
                // The inequality check turns assigning the current value into a no-op. The class
                // has no change notifications, so a DataContext finds edits by comparing fields
                // with the values it originally loaded, not by watching this setter.
                if ((this._BillNumberId != value))
                {
                    this._BillNumberId = value;
                }
            }
        }

        [Column(Storage="_Comment", DbType="VarChar(256)")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                // String != compares contents, so assigning an equal string from another instance
                // leaves the existing reference in place.
                if ((this._Comment != value))
                {
                    this._Comment = value;
                }
            }
        }

        [Column(Storage="_PtypeId", DbType="VarChar(50)")]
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

        /// <summary>
        /// Decimal(24,10) has room for 14 digits before the point and 10 after, e.g.
        /// 12345678901234.0123456789.
        /// </summary>
        [Column(Storage="_Qty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                // Lifted != on Nullable<decimal>: if both values are null they count as equal and
                // nothing is assigned. If the field holds 5 and value is null, they differ and the
                // field becomes null.
                if ((this._Qty != value))
                {
                    this._Qty = value;
                }
            }
        }

        [Column(Storage="_Total", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                if ((this._Total != value))
                {
                    this._Total = value;
                }
            }
        }

        [Column(Storage="_Jobnumber", DbType="VarChar(20)")]
        public string Jobnumber
        {
            get
            {
                return this._Jobnumber;
            }
            set
            {
                if ((this._Jobnumber != value))
                {
                    this._Jobnumber = value;
                }
            }
        }

        [Column(Storage="_GoodsNo", DbType="Int")]
        public System.Nullable<int> GoodsNo
        {
            get
            {
                return this._GoodsNo;
            }
            set
            {
                if ((this._GoodsNo != value))
                {
                    this._GoodsNo = value;
                }
            }
        }

        /// <summary>
        /// The SQL DateTime type covers a narrower range than System.DateTime, so values such as
        /// DateTime.MinValue do not fit this column.
        /// </summary>
        [Column(Storage="_OutFactoryDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> OutFactoryDate
        {
            get
            {
                return this._OutFactoryDate;
            }
            set
            {
                // Nullable DateTime comparison follows the same lifted rule: null equals null, and
                // null differs from any date.
                if ((this._OutFactoryDate != value))
                {
                    this._OutFactoryDate = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL: the column cannot hold NULL, which is why the property is int rather than
        /// int?.
        /// </summary>
        [Column(Storage="_IsUnit2", DbType="Int NOT NULL")]
        public int IsUnit2
        {
            get
            {
                return this._IsUnit2;
            }
            set
            {
                if ((this._IsUnit2 != value))
                {
                    this._IsUnit2 = value;
                }
            }
        }

        /// <summary>
        /// IsDbGenerated marks ID as filled by the IDENTITY column, so LINQ to SQL leaves it out of
        /// INSERT statements. AutoSync.Always tells it to read the column back into _ID after each
        /// insert or update.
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
                // Setting ID changes only the in-memory field. The next write that triggers
                // AutoSync replaces it with the database's value.
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) maps to string like the VarChar columns, but it keeps Unicode characters
        /// that a VarChar column's code page may not represent.
        /// </summary>
        [Column(Storage="_Serial", DbType="NVarChar(MAX)")]
        public string Serial
        {
            get
            {
                return this._Serial;
            }
            set
            {
                if ((this._Serial != value))
                {
                    this._Serial = value;
                }
            }
        }

        [Column(Storage="_GoodsOrder", DbType="Int")]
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

        [Column(Storage="_GoodsNumber", DbType="VarChar(100)")]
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

        /// <summary>
        /// ProduceDate is a VarChar(50) string, not a date, so comparisons and ordering on it in
        /// queries are textual. For example, unpadded "10" sorts before "9".
        /// </summary>
        [Column(Storage="_ProduceDate", DbType="VarChar(50)")]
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

        /// <summary>
        /// ValidDate is stored as text as well, with the same textual ordering as ProduceDate.
        /// </summary>
        [Column(Storage="_ValidDate", DbType="VarChar(50)")]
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

        [Column(Storage="_UnitID", DbType="Int")]
        public System.Nullable<int> UnitID
        {
            get
            {
                return this._UnitID;
            }
            set
            {
                if ((this._UnitID != value))
                {
                    this._UnitID = value;
                }
            }
        }

        [Column(Storage="_NUnitID", DbType="Int")]
        public System.Nullable<int> NUnitID
        {
            get
            {
                return this._NUnitID;
            }
            set
            {
                if ((this._NUnitID != value))
                {
                    this._NUnitID = value;
                }
            }
        }

        [Column(Storage="_NQty", DbType="Decimal(24,10)")]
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

        /// <summary>
        /// UnitRate shares Decimal(24,10) with the quantity columns. Nothing in this class ties its
        /// value to Qty or NQty.
        /// </summary>
        [Column(Storage="_UnitRate", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> UnitRate
        {
            get
            {
                return this._UnitRate;
            }
            set
            {
                if ((this._UnitRate != value))
                {
                    this._UnitRate = value;
                }
            }
        }

        /// <summary>
        /// NUnitMsg and MUnitMsg are plain VarChar(50) strings that nothing here derives from the
        /// unit ids or rates.
        /// </summary>
        [Column(Storage="_NUnitMsg", DbType="VarChar(50)")]
        public string NUnitMsg
        {
            get
            {
                return this._NUnitMsg;
            }
            set
            {
                if ((this._NUnitMsg != value))
                {
                    this._NUnitMsg = value;
                }
            }
        }

        [Column(Storage="_MUnitID", DbType="Int")]
        public System.Nullable<int> MUnitID
        {
            get
            {
                return this._MUnitID;
            }
            set
            {
                if ((this._MUnitID != value))
                {
                    this._MUnitID = value;
                }
            }
        }

        [Column(Storage="_MQty", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> MQty
        {
            get
            {
                return this._MQty;
            }
            set
            {
                if ((this._MQty != value))
                {
                    this._MQty = value;
                }
            }
        }

        /// <summary>
        /// MUnitRate is independent of UnitRate. Each setter touches only its own field.
        /// </summary>
        [Column(Storage="_MUnitRate", DbType="Decimal(24,10)")]
        public System.Nullable<decimal> MUnitRate
        {
            get
            {
                return this._MUnitRate;
            }
            set
            {
                if ((this._MUnitRate != value))
                {
                    this._MUnitRate = value;
                }
            }
        }

        [Column(Storage="_MUnitMsg", DbType="VarChar(50)")]
        public string MUnitMsg
        {
            get
            {
                return this._MUnitMsg;
            }
            set
            {
                if ((this._MUnitMsg != value))
                {
                    this._MUnitMsg = value;
                }
            }
        }

        [Column(Storage="_InCargoID", DbType="Int")]
        public System.Nullable<int> InCargoID
        {
            get
            {
                return this._InCargoID;
            }
            set
            {
                if ((this._InCargoID != value))
                {
                    this._InCargoID = value;
                }
            }
        }

        [Column(Storage="_OutCargoID", DbType="Int")]
        public System.Nullable<int> OutCargoID
        {
            get
            {
                return this._OutCargoID;
            }
            set
            {
                if ((this._OutCargoID != value))
                {
                    this._OutCargoID = value;
                }
            }
        }

        [Column(Storage="_ItemID", DbType="Int")]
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
        /// IsCombined is an Int column that allows NULL, so it has three states here: null, 0 and
        /// any other integer.
        /// </summary>
        [Column(Storage="_IsCombined", DbType="Int")]
        public System.Nullable<int> IsCombined
        {
            get
            {
                return this._IsCombined;
            }
            set
            {
                if ((this._IsCombined != value))
                {
                    this._IsCombined = value;
                }
            }
        }

        [Column(Storage="_KTypeId", DbType="VarChar(50)")]
        public string KTypeId
        {
            get
            {
                return this._KTypeId;
            }
            set
            {
                if ((this._KTypeId != value))
                {
                    this._KTypeId = value;
                }
            }
        }

        /// <summary>
        /// The last mapped column. Like every property here, it stores the value only when the
        /// string differs from the current one.
        /// </summary>
        [Column(Storage="_KTypeId2", DbType="VarChar(50)")]
        public string KTypeId2
        {
            get
            {
                return this._KTypeId2;
            }
            set
            {
                if ((this._KTypeId2 != value))
                {
                    this._KTypeId2 = value;
                }
            }
        }
	}
}
