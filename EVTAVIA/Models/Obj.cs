/*
 * Maps four SQL Server tables to LINQ to SQL entity classes, with one private field and one public
 * property for each column. Each ColumnAttribute's Storage names the backing field, so LINQ to SQL
 * fills that field directly when it reads a row and does not call the setter. The setters only
 * store a value when it differs from the current one. None of them raises a change notification or
 * touches any other field. The classes share no state, have no associations between them, and
 * contain no methods beyond constructors and accessors. A DataContext can query any of them
 * through GetTable<T>.
 */
namespace EVTAVIA.Models {

    /// <summary>
    /// Maps dbo.GoodsDravinix_PTypeUnitPriceToPda. No member is marked IsPrimaryKey, so LINQ to SQL
    /// will read rows but throws on InsertOnSubmit, update or delete through a DataContext. Rows
    /// can only be changed through SQL commands.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_PTypeUnitPriceToPda")]
    public class GoodsDravinix_PTypeUnitPriceToPda {
		
		/// <summary>
		/// Holds 0 from construction until a row is read, because the column is filled by the
		/// database rather than by this code.
		/// </summary>
		private long _Id;
		
        /// <summary>
        /// Every string column in this class is VarChar, so it is stored as non-Unicode text
        /// limited by its declared length. A null field maps to a SQL NULL.
        /// </summary>
        private string _UserTypeID;
		
		private string _PTypeID_;
		
		private string _PFullName;
		
		private string _PUserCode;
		
		private string _Standard;
		
		private System.Nullable<int> _UCode;
		
		private string _UName;
		
		private System.Nullable<decimal> _URate;
		
		private string _BarCode;
		
		private System.Nullable<decimal> _PrepriceSale;
		
		private System.Nullable<decimal> _RetailPrice;
		
		private System.Nullable<decimal> _preprice1;
		
		private System.Nullable<decimal> _preprice2;
		
		private System.Nullable<decimal> _preprice3;
		
		private System.Nullable<decimal> _preprice4;
		
		private System.Nullable<decimal> _recPrice1;
		
		private System.Nullable<decimal> _recPrice;
		
		private System.Nullable<decimal> _minPrice;
		/// <summary>
		/// The constructor does no work, so every field keeps its language default: 0 for _Id and
		/// null for each string and nullable decimal or int. Reading a row overwrites only the
		/// mapped fields.
		/// </summary>
		public GoodsDravinix_PTypeUnitPriceToPda() {
		}
		
		/// <summary>
		/// IDENTITY with IsDbGenerated means the database chooses the value. AutoSync.Always tells
		/// LINQ to SQL to copy the database's value back into _Id after any insert or update it
		/// performs, so a value set in code does not survive such a write.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="BigInt NOT NULL IDENTITY", IsDbGenerated=true)]
		public long Id {
			get {
				return this._Id;
			}
			set {
				// The guard uses the type's own != operator. For long this is numeric inequality,
				// and setting the same value leaves the field untouched. Either way nothing else
				// happens, so this setter has no side effects to rely on.
				if ((this._Id != value)) {
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserTypeID", DbType="VarChar(150)")]
		public string UserTypeID {
			get {
				return this._UserTypeID;
			}
			set {
				if ((this._UserTypeID != value)) {
					this._UserTypeID = value;
				}
			}
		}
		
		/// <summary>
		/// This column is VarChar(150) here, while GoodsDravinix_SaleBuyTrack.PTypeID_ is
		/// NVarChar(60). A value that fits here can be too long for that table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID_", DbType="VarChar(150)")]
		public string PTypeID_ {
			get {
				return this._PTypeID_;
			}
			set {
				if ((this._PTypeID_ != value)) {
					this._PTypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PFullName", DbType="VarChar(150)")]
		public string PFullName {
			get {
				return this._PFullName;
			}
			set {
				if ((this._PFullName != value)) {
					this._PFullName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PUserCode", DbType="VarChar(150)")]
		public string PUserCode {
			get {
				return this._PUserCode;
			}
			set {
				if ((this._PUserCode != value)) {
					this._PUserCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Standard", DbType="VarChar(150)")]
		public string Standard {
			get {
				return this._Standard;
			}
			set {
				if ((this._Standard != value)) {
					this._Standard = value;
				}
			}
		}
		
		/// <summary>
		/// A NULL UCode reads back as a null int?, not 0. Callers must check HasValue before using
		/// .Value, or an InvalidOperationException is thrown.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UCode", DbType="Int")]
		public System.Nullable<int> UCode {
			get {
				return this._UCode;
			}
			set {
				// Nullable != is lifted. Two nulls compare equal, so assigning null over null
				// stores nothing. Null against any number compares unequal, so that assignment is
				// stored.
				if ((this._UCode != value)) {
					this._UCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UName", DbType="VarChar(100)")]
		public string UName {
			get {
				return this._UName;
			}
			set {
				if ((this._UName != value)) {
					this._UName = value;
				}
            }
        }
		
		/// <summary>
		/// URate keeps four fractional digits. A value such as 2.00005 cannot be held at that scale
		/// and is reduced to four places when written to the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_URate", DbType="Decimal(28,4)")]
		public System.Nullable<decimal> URate {
			get {
				return this._URate;
			}
			set {
				if ((this._URate != value)) {
					this._URate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BarCode", DbType="VarChar(150)")]
		public string BarCode {
			get {
				return this._BarCode;
			}
			set {
				if ((this._BarCode != value)) {
					this._BarCode = value;
				}
			}
		}
		
		/// <summary>
		/// All nine price columns in this class share Decimal(28,6): up to 22 digits before the
		/// point and 6 after. For example, 1.2345678 is reduced to six decimals when written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrepriceSale", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> PrepriceSale {
			get {
				return this._PrepriceSale;
			}
			set {
				if ((this._PrepriceSale != value)) {
					this._PrepriceSale = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RetailPrice", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> RetailPrice {
			get {
				return this._RetailPrice;
			}
			set {
				if ((this._RetailPrice != value)) {
					this._RetailPrice = value;
				}
			}
		}
		
		/// <summary>
		/// preprice1 to preprice4 are independent nullable columns. Nothing in this class relates
		/// them to one another, to PrepriceSale or to RetailPrice, and any of them can be null
		/// while the others hold values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preprice1", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> preprice1 {
			get {
				return this._preprice1;
			}
			set {
				if ((this._preprice1 != value)) {
					this._preprice1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preprice2", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> preprice2 {
			get {
				return this._preprice2;
			}
			set {
				if ((this._preprice2 != value)) {
					this._preprice2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preprice3", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> preprice3 {
			get {
				return this._preprice3;
			}
			set {
				if ((this._preprice3 != value)) {
					this._preprice3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_preprice4", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> preprice4 {
			get {
				return this._preprice4;
			}
			set {
				if ((this._preprice4 != value)) {
					this._preprice4 = value;
				}
			}
		}
		
		/// <summary>
		/// recPrice1 and recPrice are separate columns with the same type. A query has to name the
		/// intended one, since neither property reads or writes the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recPrice1", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> recPrice1 {
			get {
				return this._recPrice1;
			}
			set {
				if ((this._recPrice1 != value)) {
					this._recPrice1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recPrice", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> recPrice {
			get {
				return this._recPrice;
			}
			set {
				if ((this._recPrice != value)) {
					this._recPrice = value;
				}
			}
		}
		
		/// <summary>
		/// No ordering between minPrice and the other prices is checked here. A row can hold a
		/// minPrice larger than RetailPrice, and it will read back unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_minPrice", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> minPrice {
			get {
				return this._minPrice;
			}
			set {
				if ((this._minPrice != value)) {
					this._minPrice = value;
				}
			}
		}
    }
    /// <summary>
    /// Maps dbo.GoodsDravinix_RegInFo. It has a rowversion column but no IsPrimaryKey member. LINQ to
    /// SQL still needs a key before it will write changes, so this type is read-only through a
    /// DataContext.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_RegInFo")]
    public class GoodsDravinix_RegInFo {
        
        /// <summary>
        /// Only _SysID and _DBTimesTamp are filled by the database; the four string fields hold
        /// whatever a row or caller put there.
        /// </summary>
        private int _SysID;
        private string _RegSysID;
        private string _RegSysModule;
        private string _RegActivationCode;
        private System.Data.Linq.Binary _DBTimesTamp;
        private string _Comment;
        /// <summary>
        /// _DBTimesTamp stays null after construction even though its column is NOT NULL. It only
        /// gains a value when a row is read or a write is synchronised back.
        /// </summary>
        public GoodsDravinix_RegInFo() {
        }
        
        /// <summary>
        /// UpdateCheck.Never keeps this column out of the WHERE clause LINQ to SQL builds to detect
        /// conflicting changes. Every column in this class is marked the same way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SysID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public int SysID {
            get {
                return this._SysID;
            }
            set {
                if ((this._SysID != value)) {
                    this._SysID = value;
                }
            }
        }
        
        /// <summary>
        /// RegSysID, RegSysModule and RegActivationCode are each VarChar(300): non-Unicode text of
        /// at most 300 characters, with NULL allowed since no NOT NULL is declared.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegSysID", DbType="VarChar(300)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string RegSysID {
            get {
                return this._RegSysID;
            }
            set {
                if ((this._RegSysID != value)) {
                    this._RegSysID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegSysModule", DbType="VarChar(300)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string RegSysModule {
            get {
                return this._RegSysModule;
            }
            set {
                if ((this._RegSysModule != value)) {
                    this._RegSysModule = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegActivationCode", DbType="VarChar(300)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string RegActivationCode {
            get {
                return this._RegActivationCode;
            }
            set {
                if ((this._RegActivationCode != value)) {
                    this._RegActivationCode = value;
                }
            }
        }
        
        /// <summary>
        /// A rowversion column is changed by SQL Server on every write to the row. IsVersion makes
        /// it the value LINQ to SQL compares to notice that a row changed since it was read.
        /// AutoSync.Always refreshes it after each write made through a DataContext.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DBTimesTamp", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public System.Data.Linq.Binary DBTimesTamp {
            get {
                return this._DBTimesTamp;
            }
            set {
                // System.Data.Linq.Binary defines != over its byte contents, so two distinct
                // Binary objects holding the same bytes count as equal here.
                if ((this._DBTimesTamp != value)) {
                    this._DBTimesTamp = value;
                }
            }
        }
        
        /// <summary>
        /// Comment here is VarChar(500), while the Comment columns of the two tables below are
        /// NVarChar(500). Text copied from them into this column moves from Unicode to non-Unicode
        /// storage.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(500)", UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        public string Comment {
            get {
                return this._Comment;
            }
            set {
                if ((this._Comment != value)) {
                    this._Comment = value;
                }
            }
        }
    }
    /// <summary>
    /// Maps dbo.GoodsDravinix_SaleBuyTrack. It has no Id column and no IsPrimaryKey member, so rows
    /// are read-only through a DataContext. Two rows can hold identical values, and nothing here
    /// tells them apart.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_SaleBuyTrack")]
    public class GoodsDravinix_SaleBuyTrack {
        
        /// <summary>
        /// STypeID_ is VarChar(100), the same type and length as GoodsDravinix_SaleReport.STypeID_.
        /// </summary>
        private string _STypeID_;
        
        private string _BTypeID_;
        
        private string _PTypeID_;
        
        private string _TrackType;
        
        private string _TrackDate;
        
        private string _UnitName;
        
        private System.Nullable<decimal> _UnitNum;
        
        private System.Nullable<decimal> _UnitRate;
        
        private System.Nullable<decimal> _UnitQty;
        
        private System.Nullable<decimal> _UnitPrice;
        
        private string _Comment;

        /// <summary>
        /// The constructor leaves every field at null. Because this class maps no
        /// database-generated column, a new instance holds no values at all until it is filled.
        /// </summary>
        public GoodsDravinix_SaleBuyTrack() {
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID_", DbType="VarChar(100)")]
        public string STypeID_ {
            get {
                return this._STypeID_;
            }
            set {
                if ((this._STypeID_ != value)) {
                    this._STypeID_ = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar(60) here, while GoodsDravinix_SaleReport.BTypeID_ is VarChar(150). A value longer
        /// than 60 characters cannot be stored in this table, and joins between the two compare
        /// different string types.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeID_", DbType="NVarChar(60)")]
        public string BTypeID_ {
            get {
                return this._BTypeID_;
            }
            set {
                if ((this._BTypeID_ != value)) {
                    this._BTypeID_ = value;
                }
            }
        }
        
        /// <summary>
        /// This PTypeID_ is NVarChar(60), while GoodsDravinix_PTypeUnitPriceToPda.PTypeID_ is
        /// VarChar(150). A value longer than 60 characters taken from that table does not fit here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTypeID_", DbType="NVarChar(60)")]
        public string PTypeID_ {
            get {
                return this._PTypeID_;
            }
            set {
                if ((this._PTypeID_ != value)) {
                    this._PTypeID_ = value;
                }
            }
        }
        
        /// <summary>
        /// TrackType is free text of up to 60 Unicode characters. No set of allowed values is
        /// defined in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrackType", DbType="NVarChar(60)")]
        public string TrackType {
            get {
                return this._TrackType;
            }
            set {
                if ((this._TrackType != value)) {
                    this._TrackType = value;
                }
            }
        }
        
        /// <summary>
        /// TrackDate is held as text, not as a date type. Sorting or comparing it follows string
        /// order, so "10" sorts before "9" unless every value uses the same fixed-width format.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrackDate", DbType="NVarChar(100)")]
        public string TrackDate {
            get {
                return this._TrackDate;
            }
            set {
                if ((this._TrackDate != value)) {
                    this._TrackDate = value;
                }
            }
        }

        /// <summary>
        /// UnitName is NVarChar(60) here but VarChar(100) in GoodsDravinix_SaleReport, so the two
        /// tables differ in both length and character storage for this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitName", DbType="NVarChar(60)")]
        public string UnitName {
            get {
                return this._UnitName;
            }
            set {
                if ((this._UnitName != value)) {
                    this._UnitName = value;
                }
            }
        }
        
        /// <summary>
        /// UnitNum keeps two decimals. For example, 1.005 is reduced to two fractional digits when
        /// written.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitNum", DbType="Decimal(28,2)")]
        public System.Nullable<decimal> UnitNum {
            get {
                return this._UnitNum;
            }
            set {
                if ((this._UnitNum != value)) {
                    this._UnitNum = value;
                }
            }
        }
        
        /// <summary>
        /// UnitRate is Decimal(28,4), the same as GoodsDravinix_SaleReport.UnitRate, so values move
        /// between the two tables without losing digits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate", DbType="Decimal(28,4)")]
        public System.Nullable<decimal> UnitRate {
            get {
                return this._UnitRate;
            }
            set {
                if ((this._UnitRate != value)) {
                    this._UnitRate = value;
                }
            }
        }
        
        /// <summary>
        /// UnitQty is Decimal(28,4) in this table but Decimal(28,2) in GoodsDravinix_SaleReport. A
        /// value copied from here to there can lose its last two decimals, for example 1.2345
        /// becomes 1.23.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitQty", DbType="Decimal(28,4)")]
        public System.Nullable<decimal> UnitQty {
            get {
                return this._UnitQty;
            }
            set {
                if ((this._UnitQty != value)) {
                    this._UnitQty = value;
                }
            }
        }
        
        /// <summary>
        /// UnitPrice is Decimal(28,6) in both this table and GoodsDravinix_SaleReport.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitPrice", DbType="Decimal(28,6)")]
        public System.Nullable<decimal> UnitPrice {
            get {
                return this._UnitPrice;
            }
            set {
                if ((this._UnitPrice != value)) {
                    this._UnitPrice = value;
                }
            }
        }
        
        /// <summary>
        /// Comment is NVarChar(500): Unicode text of up to 500 characters, or NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(500)")]
        public string Comment {
            get {
                return this._Comment;
            }
            set {
                if ((this._Comment != value)) {
                    this._Comment = value;
                }
            }
        }
    }
    /// <summary>
    /// Maps dbo.GoodsDravinix_SaleReport. It has no IsPrimaryKey member, so it can be queried but not
    /// inserted, updated or deleted through a DataContext. Numeric values and their text forms are
    /// held in separate columns, and nothing here keeps them in agreement.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GoodsDravinix_SaleReport")]
    public class GoodsDravinix_SaleReport {
        
        /// <summary>
        /// _Id is the only field in this class that is filled by the database; all the others are
        /// nullable and start as null.
        /// </summary>
        private long _Id;
        
        private string _STypeID_;
        
        private string _UserTypeID;
        
        private string _TypeID_;
        
        private string _BTypeID_;
        
        private string _BFullName;
        
        private string _KTypeID_;
        
        private string _KFullName;
        
        private string _ETypeID_;
        
        private string _EFullName;
        
        private string _ParID;
        
        private System.Nullable<decimal> _Sonnum;
        
        private string _UserCode;
        
        private string _FullName;
        
        private System.Nullable<decimal> _UnitNum;
        
        private string _UnitName;
        
        private System.Nullable<decimal> _UnitRate;
        
        private System.Nullable<decimal> _UnitQty;
        
        private System.Nullable<decimal> _UnitPrice;
        
        private System.Nullable<decimal> _UnitTotal;
        
        private string _UName;
        
        private System.Nullable<decimal> _Qty;
        
		private string _QtyString;
		
		private System.Nullable<decimal> _Price;
		
		private string _PriceString;

		private System.Nullable<decimal> _Total;
		
		private string _TotalString;
		
		private string _Unit2;
		
		private System.Nullable<decimal> _Unit2Qty;
		
		private System.Nullable<decimal> _TaxTotal;
		
		private System.Nullable<decimal> _TaxPrice;
		
		private System.Nullable<decimal> _Tax_Total;
		
		private string _ColorID;
		
		private string _ColorName;
		
		private string _SizeID;
		
		private string _SizeName;
		
		private string _GoodsNumber;
		
		private string _ProduceDate;
		
		private string _ValidDate;
		
        private string _Comment;
		
		/// <summary>
		/// The empty constructor leaves _Id at 0 and every other field null. A value that is
		/// derived from others, such as a total, is not computed here.
		/// </summary>
		public GoodsDravinix_SaleReport()
		{
		}
		
		/// <summary>
		/// Like the Id in GoodsDravinix_PTypeUnitPriceToPda, this is an IDENTITY column. The
		/// database assigns it, and AutoSync.Always copies it back after writes made through LINQ
		/// to SQL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="BigInt NOT NULL IDENTITY", IsDbGenerated=true)]
		public long Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// Every setter in this class follows the same pattern: compare with != and assign
				// only on a difference, with no validation, notification or effect on any other
				// field.
				if ((this._Id != value))
				{
					this._Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STypeID_", DbType="VarChar(100)")]
		public string STypeID_
		{
			get
			{
				return this._STypeID_;
			}
			set
			{
				if ((this._STypeID_ != value))
				{
					this._STypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserTypeID", DbType="VarChar(150)")]
		public string UserTypeID
		{
			get
			{
				return this._UserTypeID;
			}
			set
			{
				if ((this._UserTypeID != value))
				{
					this._UserTypeID = value;
				}
			}
		}
		
		/// <summary>
		/// TypeID_, BTypeID_, KTypeID_ and ETypeID_ are separate VarChar(150) columns. This class
		/// defines no association to any other table for them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeID_", DbType="VarChar(150)")]
		public string TypeID_
		{
			get
			{
				return this._TypeID_;
			}
			set
			{
				if ((this._TypeID_ != value))
				{
					this._TypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BTypeID_", DbType="VarChar(150)")]
		public string BTypeID_
		{
			get
			{
				return this._BTypeID_;
			}
			set
			{
				if ((this._BTypeID_ != value))
				{
					this._BTypeID_ = value;
				}
			}
		}
		
		/// <summary>
		/// Each FullName column sits beside an ID column (BFullName beside BTypeID_, and so on).
		/// Nothing here keeps the name in step with its ID, so both must be written together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BFullName", DbType="VarChar(150)")]
		public string BFullName
		{
			get
			{
				return this._BFullName;
			}
			set
			{
				if ((this._BFullName != value))
				{
					this._BFullName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KTypeID_", DbType="VarChar(150)")]
		public string KTypeID_
		{
			get
			{
				return this._KTypeID_;
			}
			set
			{
				if ((this._KTypeID_ != value))
				{
					this._KTypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KFullName", DbType="VarChar(150)")]
		public string KFullName
		{
			get
			{
				return this._KFullName;
			}
			set
			{
				if ((this._KFullName != value))
				{
					this._KFullName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID_", DbType="VarChar(150)")]
		public string ETypeID_
		{
			get
			{
				return this._ETypeID_;
			}
			set
			{
				if ((this._ETypeID_ != value))
				{
					this._ETypeID_ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EFullName", DbType="VarChar(150)")]
		public string EFullName
		{
			get
			{
				return this._EFullName;
			}
			set
			{
				if ((this._EFullName != value))
				{
					this._EFullName = value;
				}
			}
		}
		
		/// <summary>
		/// ParID is plain VarChar(150) text with no link to another row defined here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParID", DbType="VarChar(150)")]
		public string ParID
		{
			get
			{
				return this._ParID;
			}
			set
			{
				if ((this._ParID != value))
				{
					this._ParID = value;
				}
			}
		}
		
		/// <summary>
		/// Sonnum is Decimal(12,0), so it holds whole numbers of at most 12 digits. The C# decimal?
		/// can hold fractions, for example 3.7, but the column keeps no fractional part, so such a
		/// value does not come back as 3.7.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sonnum", DbType="Decimal(12,0)")]
		public System.Nullable<decimal> Sonnum
		{
			get
			{
				return this._Sonnum;
			}
			set
			{
				if ((this._Sonnum != value))
				{
					this._Sonnum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserCode", DbType="VarChar(150)")]
		public string UserCode
		{
			get
			{
				return this._UserCode;
			}
			set
			{
				if ((this._UserCode != value))
				{
					this._UserCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="VarChar(150)")]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this._FullName = value;
				}
			}
		}
		
		/// <summary>
		/// UnitNum, UnitQty, Qty and Unit2Qty in this class are all Decimal(28,2) and keep two
		/// decimals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitNum", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> UnitNum
		{
			get
			{
				return this._UnitNum;
			}
			set
			{
				if ((this._UnitNum != value))
				{
					this._UnitNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitName", DbType="VarChar(100)")]
		public string UnitName
		{
			get
			{
				return this._UnitName;
			}
			set
			{
				if ((this._UnitName != value))
				{
					this._UnitName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitRate", DbType="Decimal(28,4)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitQty", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> UnitQty
		{
			get
			{
				return this._UnitQty;
			}
			set
			{
				if ((this._UnitQty != value))
				{
					this._UnitQty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitPrice", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> UnitPrice
		{
			get
			{
				return this._UnitPrice;
			}
			set
			{
				if ((this._UnitPrice != value))
				{
					this._UnitPrice = value;
				}
			}
		}
		
		/// <summary>
		/// UnitTotal is not computed from UnitQty and UnitPrice anywhere in this class. If a caller
		/// stores their product, the six-decimal scale applies. For example, 1.25 × 0.123457 =
		/// 0.15432125 is held as 0.154321.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitTotal", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> UnitTotal
		{
			get
			{
				return this._UnitTotal;
			}
			set
			{
				if ((this._UnitTotal != value))
				{
					this._UnitTotal = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UName", DbType="VarChar(100)")]
		public string UName
		{
			get
			{
				return this._UName;
			}
			set
			{
				if ((this._UName != value))
				{
					this._UName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Decimal(28,2)")]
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
		/// QtyString is free VarChar(100) text. No parsing or formatting links it to Qty here, so
		/// either can be null while the other is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QtyString", DbType="VarChar(100)")]
		public string QtyString
		{
			get
			{
				return this._QtyString;
			}
			set
			{
				if ((this._QtyString != value))
				{
					this._QtyString = value;
				}
			}
		}
		
		/// <summary>
		/// Price, Total and their string forms come in pairs with the same split: a Decimal(28,6)
		/// number and a VarChar(100) text column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> Price
		{
			get
			{
				return this._Price;
			}
			set
			{
				if ((this._Price != value))
				{
					this._Price = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PriceString", DbType="VarChar(100)")]
		public string PriceString
		{
			get
			{
				return this._PriceString;
			}
			set
			{
				if ((this._PriceString != value))
				{
					this._PriceString = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Decimal(28,6)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalString", DbType="VarChar(100)")]
		public string TotalString
		{
			get
			{
				return this._TotalString;
			}
			set
			{
				if ((this._TotalString != value))
				{
					this._TotalString = value;
				}
			}
		}
		
		/// <summary>
		/// Unit2 is free text and Unit2Qty a two-decimal amount. Nothing here converts between
		/// Unit2Qty and Qty or UnitQty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit2", DbType="VarChar(100)")]
		public string Unit2
		{
			get
			{
				return this._Unit2;
			}
			set
			{
				if ((this._Unit2 != value))
				{
					this._Unit2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Unit2Qty", DbType="Decimal(28,2)")]
		public System.Nullable<decimal> Unit2Qty
		{
			get
			{
				return this._Unit2Qty;
			}
			set
			{
				if ((this._Unit2Qty != value))
				{
					this._Unit2Qty = value;
				}
			}
		}
		
		/// <summary>
		/// TaxTotal and Tax_Total differ only by an underscore, yet each maps its own column
		/// through its Storage field. A query must name the intended property, since neither reads
		/// the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTotal", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> TaxTotal
		{
			get
			{
				return this._TaxTotal;
			}
			set
			{
				if ((this._TaxTotal != value))
				{
					this._TaxTotal = value;
				}
			}
		}
		
		/// <summary>
		/// TaxPrice shares the Decimal(28,6) scale of Price, so both hold the same number of
		/// fractional digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxPrice", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> TaxPrice
		{
			get
			{
				return this._TaxPrice;
			}
			set
			{
				if ((this._TaxPrice != value))
				{
					this._TaxPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tax_Total", DbType="Decimal(28,6)")]
		public System.Nullable<decimal> Tax_Total
		{
			get
			{
				return this._Tax_Total;
			}
			set
			{
				if ((this._Tax_Total != value))
				{
					this._Tax_Total = value;
				}
			}
		}
		
		/// <summary>
		/// From ColorID onward the string columns are NVarChar, storing Unicode text. The earlier
		/// string columns of this class are VarChar.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorID", DbType="NVarChar(100)")]
		public string ColorID
		{
			get
			{
				return this._ColorID;
			}
			set
			{
				if ((this._ColorID != value))
				{
					this._ColorID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColorName", DbType="NVarChar(100)")]
		public string ColorName
		{
			get
			{
				return this._ColorName;
			}
			set
			{
				if ((this._ColorName != value))
				{
					this._ColorName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeID", DbType="NVarChar(100)")]
		public string SizeID
		{
			get
			{
				return this._SizeID;
			}
			set
			{
				if ((this._SizeID != value))
				{
					this._SizeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SizeName", DbType="NVarChar(100)")]
		public string SizeName
		{
			get
			{
				return this._SizeName;
			}
			set
			{
				if ((this._SizeName != value))
				{
					this._SizeName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GoodsNumber", DbType="NVarChar(100)")]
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
		/// ProduceDate and ValidDate are stored as text. As with TrackDate, comparisons follow
		/// string order rather than calendar order.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDate", DbType="NVarChar(100)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidDate", DbType="NVarChar(100)")]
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
		
		/// <summary>
		/// Comment is NVarChar(500), matching GoodsDravinix_SaleBuyTrack.Comment but not the
		/// VarChar(500) Comment of GoodsDravinix_RegInFo.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="NVarChar(500)")]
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
