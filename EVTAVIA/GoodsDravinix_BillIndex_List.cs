/*
 * Holds one detail row of a bill as a LINQ to SQL entity mapped to the table
 * dbo.GoodsDravinix_BillIndex_List. Each public property wraps the private field named in its
 * Column attribute's Storage, so the data context writes the fields directly when it loads rows,
 * while application code goes through the setters. The class has no logic tying properties
 * together: quantities, prices, totals and tax values are stored as given, and nothing here
 * derives one from another. Num is the database-generated key, and BillNumberID is the only other
 * column declared NOT NULL. No call order is required beyond setting values before the data
 * context submits them.
 */
using System; 
using System.Data; 
using System.Data.Sql; 
using System.Web;
using System.Data.SqlClient;

namespace EVTAVIA
{
    /// <summary>
    /// GoodsDravinix_BillIndex_List:实体类
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name="dbo.GoodsDravinix_BillIndex_List")]
	public class GoodsDravinix_BillIndex_List
	{
		/// <summary>
		/// The constructor sets nothing, so a new row starts with Num at 0 and every string and
		/// nullable field at null. It stays that way until code assigns values or the data context
		/// loads the row from the table.
		/// </summary>
		public GoodsDravinix_BillIndex_List()
		{}
		#region Model
        /// <summary>
        /// _Num backs the identity key. Because the column is IsDbGenerated, LINQ to SQL leaves it
        /// out of the insert, so a new object keeps 0 here until the database assigns the real
        /// value.
        /// </summary>
        private int _Num;
        /// <summary>
        /// _BillNumberID is the only string field that must be non-null when the row is saved,
        /// because its column is NOT NULL.
        /// </summary>
        private string _BillNumberID;
        private System.Nullable<int> _DetailRowID;
        private string _SourceID;
        private string _SourceRow;
        private string _STypeID_;
        private System.Nullable<int> _IsPayType;
        private System.Nullable<int> _DetailType;
        private string _ATypeID_;
        private string _KTypeID_;
        /// <summary>
        /// Names such as _KTypeName, _PTypeName and _CargoName are stored beside their ID fields.
        /// This class does not keep a name and its ID in step.
        /// </summary>
        private string _KTypeName;
        private string _KTypeID2_;
        private string _KRec_;
        private string _PRec_;
        private string _BarCode;
        private string _PTypeID_;
        private string _PTypeUserCode;
        private string _PTypeName;
        /// <summary>
        /// _UnitNum is text (VarChar(100)), while the unit conversion values _UnitRate and
        /// _Unit2Rate next to it are nullable decimals.
        /// </summary>
        private string _UnitNum;
        private string _UnitName;
        private System.Nullable<decimal> _UnitRate;
        private System.Nullable<decimal> _Unit2Rate;
        /// <summary>
        /// The quantity fields from here down to _UnitQty map to Decimal(28,2) columns. A value
        /// such as 2.345 set in the object therefore comes back with only two decimal places after
        /// a save and reload.
        /// </summary>
        private System.Nullable<decimal> _OldQty;
        private System.Nullable<decimal> _OldQtyRate;
        private System.Nullable<decimal> _UnitQty;
        /// <summary>
        /// The price fields use Decimal(28,6), so unit prices keep six decimal places while most
        /// quantities keep two.
        /// </summary>
        private System.Nullable<decimal> _PDAPrice;
        private System.Nullable<decimal> _PDADiscount;
        private System.Nullable<decimal> _PDADstPrice;
        private System.Nullable<decimal> _UnitPrice;
        /// <summary>
        /// The date fields (_InOutFactoryDate, _ProduceDate, _ValidDate) are plain strings. No
        /// parsing or format check happens here, and any sorting or comparison on these columns is
        /// textual.
        /// </summary>
        private string _InOutFactoryDate;
        private string _CargoID;
        private string _CargoName;
        private string _GoodsNumber;
        private string _ProduceDate;
        private string _ValidDate;
        private string _ItemID;
        private string _Serial;
        private System.Nullable<decimal> _CostPrice;
        private string _ColorID;
        private string _ColorName;
        private string _SizeID;
        private string _SizeName;
        private string _OrderCode;
        private string _OrderDlyID;
        private string _OrderBakID;
        private System.Nullable<decimal> _CostInPrice;
        private System.Nullable<decimal> _StockQty;
        private System.Nullable<decimal> _RetailPrice;
        private System.Nullable<decimal> _Discount;
        private System.Nullable<decimal> _BillQty;
        private System.Nullable<decimal> _BillPrice;
        private System.Nullable<decimal> _BillDstPrice;
        private System.Nullable<decimal> _BillSumQty;
        private System.Nullable<decimal> _BillSumTotal;
        private System.Nullable<decimal> _Total;
        private System.Nullable<decimal> _DistTotal;
        private System.Nullable<decimal> _TaxRate;
        private System.Nullable<decimal> _Tax;
        private System.Nullable<decimal> _TaxTotal;
        private System.Nullable<decimal> _Sameness;
        private string _Comment;
        private string _PriceTrack;
        private string _DlyOrder;
        private string _Feld1;
        private string _Feld2;
        private string _Feld3;
        private string _Feld4;
        private string _Feld5;
        /// <summary>
        /// 自增长型
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_Num", AutoSync=System.Data.Linq.Mapping.AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int Num
		{
			// The guard only skips a redundant write. No change event is raised either way, so it
			// has no visible effect. After SubmitChanges, AutoSync.Always copies the database
			// value back into _Num, replacing whatever was set here.
			set{ if(_Num != value){_Num=value;} }
			// The getter returns 0 for an object that has not yet been inserted or loaded, because
			// int cannot be null.
			get{return _Num;}
		}
        /// <summary>
        /// VarChar(100) NOT NULL: SQL Server rejects an insert or update that leaves this null. A
        /// value longer than 100 characters fails on save rather than being shortened here.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_BillNumberID", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
        public string BillNumberID
        {
            // String != compares by value, ordinal and case-sensitive. Setting "ABC" over "abc"
            // therefore assigns, while setting an equal string skips the write.
            set { if (_BillNumberID != value) { _BillNumberID = value; } }
            get { return _BillNumberID; }
        }
        /// <summary>
        /// 后台子表标识
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_DetailRowID", DbType="Int")]
        public int? DetailRowID
        {
            // For int? the != is the lifted operator. Null over null compares equal and skips,
            // null over 5 compares unequal and assigns, and 5 over 5 skips.
            set { if (_DetailRowID != value) { _DetailRowID = value; } }
            get { return _DetailRowID; }
        }
        /// <summary>
        /// 客户信息
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_SourceID", DbType="VarChar(50)")]
        public string SourceID
        {
            set { if (_SourceID != value) { _SourceID = value; } }
            get { return _SourceID; }
        }
        /// <summary>
        /// 客户订单号
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_SourceRow", DbType="VarChar(50)")]
        public string SourceRow
        {
            set { if (_SourceRow != value) { _SourceRow = value; } }
            get { return _SourceRow; }
        }
        /// <summary>
        /// 业务类型
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_STypeID_", DbType="VarChar(100)")]
        public string STypeID_
        {
            set { if (_STypeID_ != value) { _STypeID_ = value; } }
            get { return _STypeID_; }
        }
        /// <summary>
        /// 是否收付类型
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_IsPayType", DbType="Int")]
        public int? IsPayType
        {
            set { if (_IsPayType != value) { _IsPayType = value; } }
            get { return _IsPayType; }
        }
        /// <summary>
        /// 单据明细标识
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_DetailType", DbType="Int")]
        public int? DetailType
        {
            // DetailType and IsPayType are nullable ints with no range check. Any int, or null, is
            // accepted and stored.
            set { if (_DetailType != value) { _DetailType = value; } }
            get { return _DetailType; }
        }
        /// <summary>
        /// 调拨类型
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_ATypeID_", DbType="VarChar(100)")]
        public string ATypeID_
        {
            set { if (_ATypeID_ != value) { _ATypeID_ = value; } }
            get { return _ATypeID_; }
        }
        /// <summary>
        /// 库房
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_KTypeID_", DbType="VarChar(100)")]
        public string KTypeID_
        {
            // KTypeID_ and KTypeID2_ are separate columns. Nothing here requires them to differ or
            // to both be set.
            set { if (_KTypeID_ != value) { _KTypeID_ = value; } }
            get { return _KTypeID_; }
        }
        /// <summary>
        /// 库房名称
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_KTypeName", DbType="VarChar(300)")]
        public string KTypeName
        {
            // KTypeName is VarChar(300), which stores non-Unicode text in the column's code page.
            // The NVarChar columns further down keep Unicode text.
            set { if (_KTypeName != value) { _KTypeName = value; } }
            get { return _KTypeName; }
        }
        /// <summary>
        /// 调入库房
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_KTypeID2_", DbType="VarChar(100)")]
        public string KTypeID2_
        {
            set { if (_KTypeID2_ != value) { _KTypeID2_ = value; } }
            get { return _KTypeID2_; }
        }
        /// <summary>
        /// 出库帐1
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_KRec_", DbType="VarChar(100)")]
        public string KRec_
        {
            set { if (_KRec_ != value) { _KRec_ = value; } }
            get { return _KRec_; }
        }
        /// <summary>
        /// 入库帐2
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_PRec_", DbType="VarChar(100)")]
        public string PRec_
        {
            set { if (_PRec_ != value) { _PRec_ = value; } }
            get { return _PRec_; }
        }
        /// <summary>
        /// 条码
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_BarCode", DbType="VarChar(100)")]
        public string BarCode
        {
            set { if (_BarCode != value) { _BarCode = value; } }
            get { return _BarCode; }
        }
        /// <summary>
        /// 商品编号
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_PTypeID_", DbType="VarChar(100)")]
        public string PTypeID_
        {
            set { if (_PTypeID_ != value) { _PTypeID_ = value; } }
            get { return _PTypeID_; }
        }
        /// <summary>
        /// 客户商品编码
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_PTypeUserCode", DbType="VarChar(100)")]
        public string PTypeUserCode
        {
            set { if (_PTypeUserCode != value) { _PTypeUserCode = value; } }
            get { return _PTypeUserCode; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_PTypeName", DbType="VarChar(300)")]
        public string PTypeName
        {
            // PTypeName is VarChar(300) like KTypeName. Any text for it is taken as given, with no
            // lookup against PTypeID_.
            set { if (_PTypeName != value) { _PTypeName = value; } }
            get { return _PTypeName; }
        }
        /// <summary>
        /// 计量单位编号
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_UnitNum", DbType="VarChar(100)")]
        public string UnitNum
        {
            set { if (_UnitNum != value) { _UnitNum = value; } }
            get { return _UnitNum; }
        }
        /// <summary>
        /// 计量单位名称
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_UnitName", DbType="VarChar(100)")]
        public string UnitName
        {
            set { if (_UnitName != value) { _UnitName = value; } }
            get { return _UnitName; }
        }
        /// <summary>
        /// 计量单位转换率
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_UnitRate", DbType="Decimal(28,4)")]
        public decimal? UnitRate
        {
            // Decimal != ignores scale, so setting 1.00 over a stored 1.0 compares equal and skips
            // the write. The field keeps the 1.0 representation.
            set { if (_UnitRate != value) { _UnitRate = value; } }
            get { return _UnitRate; }
        }
        /// <summary>
        /// 辅计量单位转换率
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_Unit2Rate", DbType="Decimal(28,4)")]
        public decimal? Unit2Rate
        {
            set { if (_Unit2Rate != value) { _Unit2Rate = value; } }
            get { return _Unit2Rate; }
        }
        /// <summary>
        /// 原菜头单位数量
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_OldQty", DbType="Decimal(28,2)")]
        public decimal? OldQty
        {
            // OldQty, OldQtyRate and UnitQty share Decimal(28,2). Values set here are not checked
            // for sign or range before saving.
            set { if (_OldQty != value) { _OldQty = value; } }
            get { return _OldQty; }
        }
        /// <summary>
        /// 菜头单位数量
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_OldQtyRate", DbType="Decimal(28,2)")]
        public decimal? OldQtyRate
        {
            set { if (_OldQtyRate != value) { _OldQtyRate = value; } }
            get { return _OldQtyRate; }
        }
        /// <summary>
        /// 基数单位数量
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_UnitQty", DbType="Decimal(28,2)")]
        public decimal? UnitQty
        {
            set { if (_UnitQty != value) { _UnitQty = value; } }
            get { return _UnitQty; }
        }
        /// <summary>
        /// PDA标准单价
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_PDAPrice", DbType="Decimal(28,6)")]
        public decimal? PDAPrice
        {
            // PDAPrice, PDADstPrice and UnitPrice keep six decimal places, while PDADiscount below
            // keeps only two.
            set { if (_PDAPrice != value) { _PDAPrice = value; } }
            get { return _PDAPrice; }
        }
        /// <summary>
        /// PDA折扣比率
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_PDADiscount", DbType="Decimal(28,2)")]
        public decimal? PDADiscount
        {
            // PDADiscount is Decimal(28,2), while Discount further down is Decimal(28,4). A ratio
            // of 0.8765 survives a save in Discount but keeps only two places here.
            set { if (_PDADiscount != value) { _PDADiscount = value; } }
            get { return _PDADiscount; }
        }
        /// <summary>
        /// PDA折扣单价
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_PDADstPrice", DbType="Decimal(28,6)")]
        public decimal? PDADstPrice
        {
            set { if (_PDADstPrice != value) { _PDADstPrice = value; } }
            get { return _PDADstPrice; }
        }
        /// <summary>
        /// 单价
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_UnitPrice", DbType="Decimal(28,6)")]
        public decimal? UnitPrice
        {
            set { if (_UnitPrice != value) { _UnitPrice = value; } }
            get { return _UnitPrice; }
        }
        /// <summary>
        /// 进销日期
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_InOutFactoryDate", DbType="NVarChar(120)")]
        public string InOutFactoryDate
        {
            // InOutFactoryDate is NVarChar(120) text. Whatever string is set is saved as is,
            // including an empty string.
            set { if (_InOutFactoryDate != value) { _InOutFactoryDate = value; } }
            get { return _InOutFactoryDate; }
        }
        /// <summary>
        /// 配送中心编码
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_CargoID", DbType="VarChar(100)")]
        public string CargoID
        {
            set { if (_CargoID != value) { _CargoID = value; } }
            get { return _CargoID; }
        }
        /// <summary>
        /// 配送中心名称
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_CargoName", DbType="VarChar(100)")]
        public string CargoName
        {
            set { if (_CargoName != value) { _CargoName = value; } }
            get { return _CargoName; }
        }
        /// <summary>
        /// 生产批号
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_GoodsNumber", DbType="NVarChar(120)")]
        public string GoodsNumber
        {
            // GoodsNumber, ProduceDate, ValidDate and ItemID all use NVarChar(120), so they hold
            // Unicode text up to 120 characters.
            set { if (_GoodsNumber != value) { _GoodsNumber = value; } }
            get { return _GoodsNumber; }
        }
        /// <summary>
        /// 生产日期
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_ProduceDate", DbType="NVarChar(120)")]
        public string ProduceDate
        {
            set { if (_ProduceDate != value) { _ProduceDate = value; } }
            get { return _ProduceDate; }
        }
        /// <summary>
        /// 有效期
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_ValidDate", DbType="NVarChar(120)")]
        public string ValidDate
        {
            set { if (_ValidDate != value) { _ValidDate = value; } }
            get { return _ValidDate; }
        }
        /// <summary>
        /// 物资编号
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_ItemID", DbType="NVarChar(120)")]
        public string ItemID
        {
            set { if (_ItemID != value) { _ItemID = value; } }
            get { return _ItemID; }
        }
        /// <summary>
        /// 串号
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_Serial", DbType="VarChar(8000)")]
        public string Serial
        {
            // Serial is VarChar(8000), the largest non-MAX varchar length. A longer string fails
            // when the row is saved.
            set { if (_Serial != value) { _Serial = value; } }
            get { return _Serial; }
        }
        /// <summary>
        /// 价格条件进价
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_CostPrice", DbType="Decimal(28,6)")]
        public decimal? CostPrice
        {
            // CostPrice and CostInPrice are separate Decimal(28,6) columns. Neither is derived
            // from the other here.
            set { if (_CostPrice != value) { _CostPrice = value; } }
            get { return _CostPrice; }
        }
        /// <summary>
        /// 颜色编码
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_ColorID", DbType="NVarChar(100)")]
        public string ColorID
        {
            set { if (_ColorID != value) { _ColorID = value; } }
            get { return _ColorID; }
        }
        /// <summary>
        /// 颜色名称
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_ColorName", DbType="NVarChar(100)")]
        public string ColorName
        {
            set { if (_ColorName != value) { _ColorName = value; } }
            get { return _ColorName; }
        }
        /// <summary>
        /// 尺码编码
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_SizeID", DbType="NVarChar(100)")]
        public string SizeID
        {
            set { if (_SizeID != value) { _SizeID = value; } }
            get { return _SizeID; }
        }
        /// <summary>
        /// 尺码名称
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_SizeName", DbType="NVarChar(100)")]
        public string SizeName
        {
            set { if (_SizeName != value) { _SizeName = value; } }
            get { return _SizeName; }
        }
        /// <summary>
        /// 订单编号
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_OrderCode", DbType="VarChar(100)")]
        public string OrderCode
        {
            // OrderCode, OrderDlyID and OrderBakID are independent VarChar(100) strings with no
            // format check.
            set { if (_OrderCode != value) { _OrderCode = value; } }
            get { return _OrderCode; }
        }
        /// <summary>
        /// 订单行标识
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_OrderDlyID", DbType="VarChar(100)")]
        public string OrderDlyID
        {
            set { if (_OrderDlyID != value) { _OrderDlyID = value; } }
            get { return _OrderDlyID; }
        }
        /// <summary>
        /// 标识
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_OrderBakID", DbType="VarChar(100)")]
        public string OrderBakID
        {
            set { if (_OrderBakID != value) { _OrderBakID = value; } }
            get { return _OrderBakID; }
        }
        /// <summary>
        /// 商品近价
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_CostInPrice", DbType="Decimal(28,6)")]
        public decimal? CostInPrice
        {
            set { if (_CostInPrice != value) { _CostInPrice = value; } }
            get { return _CostInPrice; }
        }
        /// <summary>
        /// 库存数量
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_StockQty", DbType="Decimal(28,2)")]
        public decimal? StockQty
        {
            // StockQty is stored on the row as given. This class does not read or update any stock
            // table.
            set { if (_StockQty != value) { _StockQty = value; } }
            get { return _StockQty; }
        }
        /// <summary>
        /// 标准零售价
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_RetailPrice", DbType="Decimal(28,6)")]
        public decimal? RetailPrice
        {
            set { if (_RetailPrice != value) { _RetailPrice = value; } }
            get { return _RetailPrice; }
        }
        /// <summary>
        /// 折扣比率
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_Discount", DbType="Decimal(28,4)")]
        public decimal? Discount
        {
            // Discount keeps four decimal places, BillQty keeps four, and BillSumQty keeps two, so
            // their precision differs even though all three are decimals.
            set { if (_Discount != value) { _Discount = value; } }
            get { return _Discount; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_BillQty", DbType="Decimal(28,4)")]
        public decimal? BillQty
        {
            // BillQty is Decimal(28,4) while UnitQty is Decimal(28,2). A quantity of 1.2345
            // survives in BillQty but not in UnitQty.
            set { if (_BillQty != value) { _BillQty = value; } }
            get { return _BillQty; }
        }
        /// <summary>
        /// 标准单价
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_BillPrice", DbType="Decimal(28,6)")]
        public decimal? BillPrice
        {
            set { if (_BillPrice != value) { _BillPrice = value; } }
            get { return _BillPrice; }
        }
        /// <summary>
        /// 折扣单价
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_BillDstPrice", DbType="Decimal(28,6)")]
        public decimal? BillDstPrice
        {
            set { if (_BillDstPrice != value) { _BillDstPrice = value; } }
            get { return _BillDstPrice; }
        }
        /// <summary>
        /// 原数量
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_BillSumQty", DbType="Decimal(28,2)")]
        public decimal? BillSumQty
        {
            set { if (_BillSumQty != value) { _BillSumQty = value; } }
            get { return _BillSumQty; }
        }
        /// <summary>
        /// 原金额
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_BillSumTotal", DbType="Decimal(28,6)")]
        public decimal? BillSumTotal
        {
            // BillSumTotal and BillSumQty hold values as given. Nothing here adds them up from
            // other rows.
            set { if (_BillSumTotal != value) { _BillSumTotal = value; } }
            get { return _BillSumTotal; }
        }
        /// <summary>
        /// 标准金额
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_Total", DbType="Decimal(28,6)")]
        public decimal? Total
        {
            // Total, DistTotal, Tax and TaxTotal are independent Decimal(28,6) columns. Any
            // arithmetic linking them happens outside this class, and nothing here checks that
            // they agree.
            set { if (_Total != value) { _Total = value; } }
            get { return _Total; }
        }
        /// <summary>
        /// 折扣金额
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_DistTotal", DbType="Decimal(28,6)")]
        public decimal? DistTotal
        {
            set { if (_DistTotal != value) { _DistTotal = value; } }
            get { return _DistTotal; }
        }
        /// <summary>
        /// 税率(%)
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_TaxRate", DbType="Decimal(28,6)")]
        public decimal? TaxRate
        {
            // TaxRate is stored with six decimal places and no range check, so any value,
            // including a negative one or null, is accepted.
            set { if (_TaxRate != value) { _TaxRate = value; } }
            get { return _TaxRate; }
        }
        /// <summary>
        /// 税额
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_Tax", DbType="Decimal(28,6)")]
        public decimal? Tax
        {
            set { if (_Tax != value) { _Tax = value; } }
            get { return _Tax; }
        }
        /// <summary>
        /// 价税合计
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_TaxTotal", DbType="Decimal(28,6)")]
        public decimal? TaxTotal
        {
            set { if (_TaxTotal != value) { _TaxTotal = value; } }
            get { return _TaxTotal; }
        }
        /// <summary>
        /// 价格一致性
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_Sameness", DbType="Decimal(5,0)")]
        public decimal? Sameness
        {
            // Sameness is Decimal(5,0): whole numbers with at most five digits. A value of 100000
            // or more fails on save, and fractional digits do not survive a save and reload.
            set { if (_Sameness != value) { _Sameness = value; } }
            get { return _Sameness; }
        }
        /// <summary>
        /// 明细备注
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_Comment", DbType="VarChar(300)")]
        public string Comment
        {
            set { if (_Comment != value) { _Comment = value; } }
            get { return _Comment; }
        }
        /// <summary>
        /// 价格追踪返回代码
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_PriceTrack", DbType="NVarChar(2)")]
        public string PriceTrack
        {
            // PriceTrack is NVarChar(2), so at most two characters fit. A longer string fails when
            // the row is saved.
            set { if (_PriceTrack != value) { _PriceTrack = value; } }
            get { return _PriceTrack; }
        }
        /// <summary>
        /// 订单编号
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_DlyOrder", DbType="NVarChar(100)")]
        public string DlyOrder
        {
            // DlyOrder is NVarChar(100), while OrderCode is VarChar(100). They are separate
            // columns, and nothing here copies one into the other.
            set { if (_DlyOrder != value) { _DlyOrder = value; } }
            get { return _DlyOrder; }
        }
        /// <summary>
        /// Feld1 through Feld5 share one shape: nullable VarChar(300) columns with the same guarded
        /// setter and plain getter.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_Feld1", DbType="VarChar(300)")]
        public string Feld1
        {
            set { if (_Feld1 != value) { _Feld1 = value; } }
            get { return _Feld1; }
        }
        [System.Data.Linq.Mapping.Column(Storage="_Feld2", DbType="VarChar(300)")]
        public string Feld2
        {
            set { if (_Feld2 != value) { _Feld2 = value; } }
            get { return _Feld2; }
        }
        [System.Data.Linq.Mapping.Column(Storage="_Feld3", DbType="VarChar(300)")]
        public string Feld3
        {
            set { if (_Feld3 != value) { _Feld3 = value; } }
            get { return _Feld3; }
        }
        [System.Data.Linq.Mapping.Column(Storage="_Feld4", DbType="VarChar(300)")]
        public string Feld4
        {
            set { if (_Feld4 != value) { _Feld4 = value; } }
            get { return _Feld4; }
        }
        [System.Data.Linq.Mapping.Column(Storage="_Feld5", DbType="VarChar(300)")]
        public string Feld5
        {
            set { if (_Feld5 != value) { _Feld5 = value; } }
            // Like every nullable property here, the getter returns null until a value is set or
            // loaded from the table.
            get { return _Feld5; }
        }
		#endregion Model

	}
}
