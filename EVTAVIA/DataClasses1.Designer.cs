namespace EVTAVIA {

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Qp_IntendingTalkBack_Bill")]
	public class Qp_IntendingTalkBack_Bill {
		
		private decimal _BillNumberId;
		
		private string _ETypeID;
		
		private string _RepairContentmentDegree;
		
		private string _CompContentmentDegree;
		
		private string _CustomerQuestion;
		
		private string _DealResult;
		
		private string _Comment;
		
		public Qp_IntendingTalkBack_Bill() {
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillNumberId", DbType="Decimal(18,0) NOT NULL")]
		public decimal BillNumberId {
			get {
				return this._BillNumberId;
			}
			set {
				if ((this._BillNumberId != value)) {
					this._BillNumberId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ETypeID", DbType="VarChar(50)")]
		public string ETypeID {
			get {
				return this._ETypeID;
			}
			set {
				if ((this._ETypeID != value)) {
					this._ETypeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RepairContentmentDegree", DbType="VarChar(200)")]
		public string RepairContentmentDegree {
			get {
				return this._RepairContentmentDegree;
			}
			set {
				if ((this._RepairContentmentDegree != value)) {
					this._RepairContentmentDegree = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompContentmentDegree", DbType="VarChar(200)")]
		public string CompContentmentDegree {
			get {
				return this._CompContentmentDegree;
			}
			set {
				if ((this._CompContentmentDegree != value)) {
					this._CompContentmentDegree = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerQuestion", DbType="VarChar(2000)")]
		public string CustomerQuestion {
			get {
				return this._CustomerQuestion;
			}
			set {
				if ((this._CustomerQuestion != value)) {
					this._CustomerQuestion = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DealResult", DbType="VarChar(2000)")]
		public string DealResult {
			get {
				return this._DealResult;
			}
			set {
				if ((this._DealResult != value)) {
					this._DealResult = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(2000)")]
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Qp_MulStockConfig")]
	public class Qp_MulStockConfig {
		
		private System.Nullable<int> _BillType;
		
		private System.Nullable<int> _IsChecked;
		
		public Qp_MulStockConfig() {
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillType", DbType="Int")]
		public System.Nullable<int> BillType {
			get {
				return this._BillType;
			}
			set {
				if ((this._BillType != value)) {
					this._BillType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsChecked", DbType="Int")]
		public System.Nullable<int> IsChecked {
			get {
				return this._IsChecked;
			}
			set {
				if ((this._IsChecked != value)) {
					this._IsChecked = value;
				}
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.QP_nVipCardSign_RemindEvent")]
	public class QP_nVipCardSign_RemindEvent {
		
		private int _VipCardID;
		
		private int _ID;
		
		private string _RemindContent;
		
		private System.DateTime _RemindDate;
		
		private string _Comment;
		
		public QP_nVipCardSign_RemindEvent() {
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VipCardID", DbType="Int NOT NULL")]
		public int VipCardID {
			get {
				return this._VipCardID;
			}
			set {
				if ((this._VipCardID != value)) {
					this._VipCardID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
		public int ID {
			get {
				return this._ID;
			}
			set {
				if ((this._ID != value)) {
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemindContent", DbType="VarChar(200) NOT NULL", CanBeNull=false)]
		public string RemindContent {
			get {
				return this._RemindContent;
			}
			set {
				if ((this._RemindContent != value)) {
					this._RemindContent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemindDate", DbType="DateTime NOT NULL")]
		public System.DateTime RemindDate {
			get {
				return this._RemindDate;
			}
			set {
				if ((this._RemindDate != value)) {
					this._RemindDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Comment", DbType="VarChar(250)")]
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
}
