using System;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机接口
    /// </summary>
    public abstract partial class BasePhoneInterface
    {

        #region 手机接1.0
        /// <summary>
        /// 获取商品明细账数据
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="SortID">排序</param>
        /// <param name="PTypeID_">商品编号</param>
        /// <param name="BTypeID_">客户编号</param>
        /// <param name="ETypeID_">经手人编号</param>
        /// <param name="KTypeID_">仓库编号</param>
        /// <param name="STypeID_">分店编号</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <returns>DataTable对象</returns>
        public virtual DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {
            return null;
        }


        /// <summary>
        /// 商品库存数量查询
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="PTypeid">商品编号</param>
        /// <param name="KTypeid">仓库编号</param>
        /// <returns></returns>
        public virtual DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            return null;
        }

        /// <summary>
        /// 库存查询
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="SortID">排序ID</param>
        /// <param name="KTypeID_">仓库编号</param>
        /// <param name="PTypeID_">商品编号</param>
        /// <param name="STypeID_">分店编号</param>
        /// <param name="j"></param>
        /// <param name="UserId">UserId值</param>
        /// <returns></returns>
        public abstract DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo);

        /// <summary>
        /// 查询库存明细表
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="KTypeID_">仓库编号</param>
        /// <param name="PTypeID_">商品编号</param>
        /// <param name="ColorID">颜色</param>
        /// <param name="SizeID">尺码</param>
        /// <param name="STypeID_">商铺编号</param>
        /// <returns></returns>
        public virtual DataTable GetStockMXReport(string DbName, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, string LoginID, string PNum, string KNum, int NotZreo, string STypeID_)
        {
            return null;
        }


        public virtual DataTable GetSTypeCYList(string DbName, string strWhere)
        {
            return null;
        }

        /// <summary>
        /// 显示刷新时间
        /// </summary>
        /// <returns></returns>
        public virtual string GetTimesDealers(string DbName)
        {
            return null;
        }

        public virtual string GetTimes(string DbName)
        {
            return null;
        }

        #endregion

        #region 手机接口2.0
        /// <summary>
        /// 获取会员列表
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="VipCardCode">会员卡号</param>
        /// <param name="VipCardName">会员姓名</param>
        /// <param name="VipCardPhone">联系电话</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="STypeID_">分店编号</param>
        /// <param name="CardType">卡类型</param>
        /// <param name="CardZT">卡状态</param>
        /// <returns></returns>
        public virtual DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            return null;
        }

        /// <summary>
        /// 会员生日提醒
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public virtual DataTable GetVipCardBirthday(string DbName, string STypeID_, string BeginDate, string EndDate)
        {
            return null;
        }

        /// <summary>
        /// 获取当日营业统计数据
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="StypeId">店铺编号</param>
        /// <param name="Cmode">类型（P|S）</param>
        /// <param name="Operatorid">操作员ID</param>
        /// <returns></returns>
        public virtual DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            return null;
        }

        /// <summary>
        /// 获取会员消费信息
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="VipCardCode">会员卡号</param>
        /// <param name="LoginId">用户编码</param>
        /// <param name="StratDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="CardType">卡类型</param>
        /// <param name="VipCardName">姓名</param>
        /// <param name="VipCardPhone">电话</param>
        /// <returns></returns>
        public virtual DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
        {
            return null;
        }

        /// <summary>
        /// 会员卡充值查询
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="VipCardCode">会员卡号</param>
        /// <param name="LoginId">用户编码</param>
        /// <param name="StratDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <returns></returns>
        public virtual DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate)
        {
            return null;
        }

        /// <summary>
        /// 获得业务员拜访计划中的客户数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="LoginID"></param>
        /// <param name="ConditionType"></param>
        /// <param name="Condition"></param>
        /// <returns></returns>
        public virtual DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition)
        {
            return null;
        }

        public abstract DataTable GetWeifang(string ename, string edate, string DbName);
        #endregion

        #region 各版本实现的接口
        public abstract string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID);

        public virtual bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            return false;
        }

        public virtual DataTable GetATypeCYList(string DbName, string strWhere)
        {
            return null;
        }

        public virtual DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            return null;
        }

        public virtual DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            return null;
        }

        public virtual DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            return null;
        }

        public virtual DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
        {
            return null;
        }

        public abstract DataTable GetBelratorLatitudeCYList(string DbName, string strWhere);

        public virtual DataTable GetBelratorVipCardInfoCYList(string DbName, string strWhere)
        {
            return null;
        }

        public virtual DataTable GetBelratorVipCardTypeCYList(string DbName, string strWhere)
        {
            return null;
        }

        public virtual DataTable GetBillDateorPerson(string DbName, string STypeID_, string billtypeid, string Etypeid, string Billid)
        {
            return null;
        }

        public virtual DataTable GetBillLookFujin(string DbName, string BillNumberID)
        {
            return null;
        }

        public abstract DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum);

        public virtual DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            return null;
        }

        public abstract DataTable GetBTypeCYList(string DbName, string strWhere);

        public abstract DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo);

        public virtual DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid)
        {
            return null;
        }

        public virtual DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            return null;
        }

        public virtual DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            return null;
        }

        public abstract DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_);

        public virtual DataTable GetColorCYList(string DbName, string strWhere)
        {
            return null;
        }

        public virtual DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid)
        {
            return null;
        }

        public virtual DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum)
        {
            return null;
        }

        public abstract DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname, string tel, string py);

        public abstract DataTable GetCYListDealers(string DbName, string strWhere);

        public virtual DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            return null;
        }

        public virtual DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            return null;
        }

        public virtual DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            return null;
        }

        public virtual DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string LoginID, string DbName)
        {
            return null;
        }

        public virtual DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            return null;
        }

        public abstract DataTable GetDepartmentList(string DBName, string loginid, string Parid);

        public virtual DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            return null;
        }

        public abstract DataTable GetEmployeeList(string DBName, string loginid, string parid);

        public virtual DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int j, string ENum)
        {
            return null;
        }

        public virtual DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            return null;
        }

        public virtual DataTable GetFZFZGetBillCourse(string DbName, string BeginDate, string EndDate, string State, string EtypeID_, string BillCode, string KtypeID_, string KtypeID2_, string PtypeID_, string SaveBeginDate, string SaveEnddate, string LoginID, string StypeID_)
        {
            return null;
        }

        public virtual DataTable GetFZFZGetBillCourseDetail(string DbName, string Vchcode)
        {
            return null;
        }

        public virtual DataTable GetFZSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            return null;
        }

        public virtual DataTable GetFZSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            return null;
        }

        public virtual DataTable GetFZStockAreaDetailReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, ref DataTable kdt, ref DataTable dts)
        {
            return null;
        }

        public virtual DataTable GetFZStockAreaReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, int j, ref DataTable kdt, ref DataTable dts)
        {
            return null;
        }

        public virtual DataTable GetFZVipCardConsumptionDetail(string DBName, string LoginID, string BillType, string BillID)
        {
            return null;
        }

        public virtual DataTable GetGetBillCodeFromGrasp(string DbName, string LoginID, string nWork, string BillType, string oldBillCode, string BillDate)
        {
            return null;
        }

        public virtual DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            return null;
        }

        public virtual DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            return null;
        }

        public abstract bool GetIfAudit(string DbName, string ETypeID_);

        public virtual DataTable GetKTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            return null;
        }

        public abstract DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo);

        public virtual DataSet GetListBySignType(string DbName, string strWhere, string SignType)
        {
            return null;
        }

        public virtual DataTable GetListFZ(string DbName, string editionname, string stypeid, string StartTime, string EndTime, string type, string LoginID, ref DataTable atypeDt, ref DataTable dts)
        {
            return null;
        }

        public virtual DataTable GetListTrack(string DbName, string KTypeid, string PTypeid, string JobNumber, string BeginDate, string EndDate, string LoginId)
        {
            return null;
        }

        public virtual DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            return null;
        }

        public virtual DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            return null;
        }

        public virtual DataTable GetPayableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            return null;
        }

        public virtual DataTable GetPayableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            return null;
        }

        public abstract DataTable GetPhotoList(string DbName, string bdate, string edate, string imagetype, string userid, string btypeid, string sortid);

        public virtual DataTable GetPriceTrack(string DbName, string BTypeID_, string PTypeID_, string UCode, string UintRate)
        {
            return null;
        }

        public abstract DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID);

        public abstract DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId);

        public abstract DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId);

        public abstract DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId);

        public virtual DataTable GetProductionBillDetail(string DbName, string LoginID, string BillId)
        {
            return null;
        }

        public virtual DataTable GetProductionBillList(string DbName, string LoginID, string BeginDate, string EndDate, string BillCode, string WTypeID_, string PTypeID_, string ScanBar, string Comment)
        {
            return null;
        }

        public abstract DataTable GetPTypeBarCodeCYList(string DbName, string strWhere);

        public abstract DataTable GetPTypeCYList(string DbName, string strWhere);

        public abstract DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type);

        public abstract DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo);

        public abstract DataTable GetPTypeUnitCYList(string DbName, string strWhere);

        public virtual DataTable GetRalvetix(string ename, string edate, string DbName)
        {
            return null;
        }

        public virtual DataTable GetReceivableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            return null;
        }

        public virtual DataTable GetReceivableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            return null;
        }

        public virtual bool GetReview(string DbName, string STypeID_, string OperatorId, string nBillID, string AudStat, string AudExplain, string BillIndexType, string strReturnBillCode)
        {
            return false;
        }

        public virtual DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            return null;
        }

        public abstract DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo);

        public virtual DataTable GetSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            return null;
        }

        public virtual DataTable GetSaleOrderPTypeDetailReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            return null;
        }

        public virtual DataTable GetSaleOrderPTypeSumReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            return null;
        }

        public virtual DataTable GetSaleTotalReport(string DbName, string stypeid, string BeginDate, string EndDate)
        {
            return null;
        }

        public virtual DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial)
        {
            return null;
        }

        public virtual DataTable GetSerialBill(string DbName, string STypeID_, string BillNumberId, string BillType, string IsBusiness, string PtypeId)
        {
            return null;
        }

        public virtual DataTable GetSerialStock(string DbName, string STypeID_, string KtypeId, string PtypeId)
        {
            return null;
        }

        public virtual DataTable GetSerialTrackOnLine(string DbName, string STypeID_, string PTypeSerial)
        {
            return null;
        }

        public virtual DataTable GetSIZECYList(string DbName, string strWhere)
        {
            return null;
        }

        public virtual DataTable GetSizeGroupCYList(string DbName, string strWhere)
        {
            return null;
        }

        public virtual DataTable GetSizeGroupRelationCYList(string DbName, string strWhere)
        {
            return null;
        }

        public virtual DataTable GetSplit(string DbName, string STYPEID_, string OperatorId, string BillNumberId, string BillIndexType, string jj)
        {
            return null;
        }

        public abstract DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID);

        public abstract DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid);

        public virtual DataTable GetStockCargoReport(string DbName, string KTypeID_, string LoginID, string CargoID)
        {
            return null;
        }

        public virtual DataTable GetStockCYList(string DbName, string strWhere)
        {
            return null;
        }

        public abstract DataTable GetStockList(string DBName, string loginid, string parid);

        public abstract DataTable GetSTypeList(string DBName, string loginid, string parid);

        public virtual DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            return null;
        }

        public virtual DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            return null;
        }

        public virtual DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            return null;
        }

        public virtual bool ifDataTrue(string DbName, string billnumberid, string BillTypeID)
        {
            return false;
        }

        public virtual bool IfEXistsBillcode(string DbName, string billnumberid, string billtypeid)
        {
            return false;
        }

        public virtual bool ifoverExists(string DbName, string billtypeid, string vchcode)
        {
            return false;
        }

        public virtual bool ifusedExists(string DbName, string billtypeid, string vchcode)
        {
            return false;
        }

        public virtual bool ifztExists(string DbName, string billtypeid, string vchcode)
        {
            return false;
        }

        public abstract string images(string DbName, string ptypeid);

        public abstract string InsertPtype(string DbName, string BelratorValue);

        public virtual string InsertVipCard(string DbName, Model.InsertVip back)
        {
            return null;
        }

        public virtual DataTable IsAndits(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillIndexType)
        {
            return null;
        }

        public virtual DataTable IsApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string IfAudit)
        {
            return null;
        }

        public virtual bool IsAudit(string DbName, string STypeID_, string OperatorId, string BillNumberId, string BillType)
        {
            return false;
        }

        public virtual DataTable IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            return null;
        }

        public virtual DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
        {
            return null;
        }

        public virtual DataTable JsonGetWeifang(string DbName, string ename, string bdate, string edate)
        {
            return null;
        }

        public virtual DataTable JsonGetXuBaifang(string DbName, string ename, string bdate, string edate)
        {
            return null;
        }

        public virtual DataTable JsonGetXuyifang(string DbName, string ename, string bdate, string edate)
        {
            return null;
        }

        public virtual DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
            return null;
        }

        public virtual DataTable TodayDataa(string DbName, string stypeid, string StartTime, string EndTime)
        {
            return null;
        }

        public virtual string UpdatePtype(string DbName, string BelratorValue)
        {
            return null;
        }

        public virtual string UpdatePtypeFZ(string DbName, string BelratorValue)
        {
            return null;
        }

        public virtual string VipCardRecharge(string DbName, string CardNO, string ETypeID_, string STypeID_, string PayAtypeID_, string PayMoney, string Preferential, string Comment, string LoginID, string BillCode)
        {
            return null;
        }
        #endregion

        #region 公用
        /// <summary>
        /// 操作员的权限标志（getUserPower 填写）："1" 表示该类资料全部可见，"0" 表示只看授权表
        /// Belrator_PRight/BRight/KRight/ARight/SRight/ERight 中列给他的那些。
        /// </summary>
        protected string PNum, BNum, KNum, ANum, SNum, ENum;

        /// <summary>
        /// 版本名：PhoneInterfaceManger 按 "DBUtility.PhoneInterface." + 版本名 建出实例，所以就是类名。
        /// </summary>
        public string EditionName
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// 取操作员的商品(P)、单位(B)、仓库(K)、科目(A)、分店(S)、职员(E)权限。
        /// 授权表中 RightID='00000' 的根行 RState 为 '2' 时（网页授权页写的“全部”）得 "1"，否则 "0"；
        /// 操作员 "00000" 全部为 "1"。
        /// </summary>
        protected void getUserPower(string DbName, string UserId, ref string PNum, ref string BNum, ref string KNum, ref string ANum, ref string SNum, ref string ENum)
        {
            PNum = UserRight(DbName, UserId, "Belrator_PRight");
            BNum = UserRight(DbName, UserId, "Belrator_BRight");
            KNum = UserRight(DbName, UserId, "Belrator_KRight");
            ANum = UserRight(DbName, UserId, "Belrator_ARight");
            SNum = UserRight(DbName, UserId, "Belrator_SRight");
            ENum = UserRight(DbName, UserId, "Belrator_ERight");
        }

        private static string UserRight(string DbName, string UserId, string RightTable)
        {
            if (UserId == "00000")
            {
                return "1";
            }
            object state = GetValue(DbName, "Select RState From " + RightTable + " where Etypeid=@Etypeid and RightID='00000'",
                new SqlParameter("@Etypeid", (object)UserId ?? DBNull.Value));
            return state != null && state.ToString().Trim() == "2" ? "1" : "0";
        }

        /// <summary>
        /// 保存新增单位的经纬度（Belrator_Latitude 每个单位一行：有则改，无则加）。
        /// </summary>
        protected void savedata(string DbName, string btypeid, string Longitude, string Latitude)
        {
            string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            int n = SQLDBManger.getDbHelper(DbName).ExecuteSql("update Belrator_Latitude set Longitude=@Longitude,Latitude=@Latitude,xiwamaxtime=@xiwamaxtime where Btypeid=@Btypeid",
                Params("@Btypeid", btypeid, "@Longitude", Longitude, "@Latitude", Latitude, "@xiwamaxtime", time));
            if (n <= 0)
            {
                SQLDBManger.getDbHelper(DbName).ExecuteSql("insert into Belrator_Latitude(Btypeid,Longitude,Latitude,xiwamaxtime) values(@Btypeid,@Longitude,@Latitude,@xiwamaxtime)",
                    Params("@Btypeid", btypeid, "@Longitude", Longitude, "@Latitude", Latitude, "@xiwamaxtime", time));
            }
        }

        /// <summary>
        /// 把新增单位排到线路 LineID 的末尾（Belrator_BtypeCusLode），已在该线路中则不再加。
        /// </summary>
        protected void insertnewbtypeid(string DbName, string btypeid, string LineID, string loginid)
        {
            object n = GetValue(DbName, "select count(*) from Belrator_BtypeCusLode where Btypeid=@Btypeid and Lodeid=@Lodeid",
                Params("@Btypeid", btypeid, "@Lodeid", LineID));
            if (n != null && Convert.ToInt32(n) > 0)
            {
                return;
            }
            SQLDBManger.getDbHelper(DbName).ExecuteSql("insert into Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) select @Btypeid,@Lodeid,@loginid,@xiwamaxtime,count(*)+1 from Belrator_BtypeCusLode where Lodeid=@Lodeid",
                Params("@Btypeid", btypeid, "@Lodeid", LineID, "@loginid", loginid, "@xiwamaxtime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
        }

        /// <summary>
        /// 单位是否已有待审核的资料修改（Belrator_UpdateCustomer）。
        /// </summary>
        public bool UpdateCustomerifexists(string DbName, string id)
        {
            object n = GetValue(DbName, "select count(*) from Belrator_UpdateCustomer where Btypeid=@Btypeid", Params("@Btypeid", id));
            return n != null && Convert.ToInt32(n) > 0;
        }

        /// <summary>
        /// 改写单位已有的资料修改记录，并重新置为未审核、未上传（网页审核后写回 btype）。
        /// 网页审核读写的 Belrator_UpdateCustomer 各列中没有价格类型，所以 PriceType 不保存。
        /// </summary>
        public bool UpdateCustomerupdate(string DbName, string btypeid, string loginid, string OldAddress, string NewAddress, string UpdateReason,
            string Person, string Mobile, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance,
            string LineID, string BtypeName, string Phone, string PriceType)
        {
            string sql = "update Belrator_UpdateCustomer set loginid=@loginid,OldAddress=@OldAddress,NewAddress=@NewAddress,UpdateReason=@UpdateReason,"
                + "Person=@Person,Mobile=@Mobile,Image1=@Image1,Image2=@Image2,Image3=@Image3,Longitude=@Longitude,Latitude=@Latitude,Distance=@Distance,"
                + "LineID=@LineID,BtypeName=@BtypeName,Phone=@Phone,date=@date,Checkzt='0',Uploadzt='0' where Btypeid=@Btypeid";
            return SQLDBManger.getDbHelper(DbName).ExecuteSql(sql, Params("@Btypeid", btypeid, "@loginid", loginid, "@OldAddress", OldAddress,
                "@NewAddress", NewAddress, "@UpdateReason", UpdateReason, "@Person", Person, "@Mobile", Mobile, "@Image1", Image1, "@Image2", Image2,
                "@Image3", Image3, "@Longitude", Longitude, "@Latitude", Latitude, "@Distance", Distance, "@LineID", LineID, "@BtypeName", BtypeName,
                "@Phone", Phone, "@date", DateTime.Now.ToString("yyyy-MM-dd"))) > 0;
        }

        /// <summary>
        /// 新增一条待审核的单位资料修改记录（Belrator_UpdateCustomer，Checkzt='0'、Uploadzt='0'）。
        /// 调用处第二个参数传 ""、第十七个参数再传一次登录人，两者都不另存。
        /// </summary>
        public void UpdateCustomerinsertdatashenhe(string DbName, string Num, string btypeid, string loginid, string OldAddress, string NewAddress,
            string UpdateReason, string Person, string Mobile, string Image1, string Image2, string Image3, string Longitude, string Latitude,
            string Distance, string LineID, string EtypeID, string BtypeName, string Phone)
        {
            string sql = "insert into Belrator_UpdateCustomer(Btypeid,loginid,OldAddress,NewAddress,UpdateReason,Person,Mobile,Image1,Image2,Image3,"
                + "Longitude,Latitude,Distance,LineID,BtypeName,Phone,date,Checkzt,Uploadzt) values(@Btypeid,@loginid,@OldAddress,@NewAddress,@UpdateReason,"
                + "@Person,@Mobile,@Image1,@Image2,@Image3,@Longitude,@Latitude,@Distance,@LineID,@BtypeName,@Phone,@date,'0','0')";
            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql, Params("@Btypeid", btypeid, "@loginid", loginid, "@OldAddress", OldAddress,
                "@NewAddress", NewAddress, "@UpdateReason", UpdateReason, "@Person", Person, "@Mobile", Mobile, "@Image1", Image1, "@Image2", Image2,
                "@Image3", Image3, "@Longitude", Longitude, "@Latitude", Latitude, "@Distance", Distance, "@LineID", LineID, "@BtypeName", BtypeName,
                "@Phone", Phone, "@date", DateTime.Now.ToString("yyyy-MM-dd")));
        }

        /// <summary>
        /// 名、值成对给出的参数表；null 值作 DBNull。
        /// </summary>
        private static SqlParameter[] Params(params string[] nameValues)
        {
            SqlParameter[] ps = new SqlParameter[nameValues.Length / 2];
            for (int i = 0; i < ps.Length; i++)
            {
                ps[i] = new SqlParameter(nameValues[2 * i], (object)nameValues[2 * i + 1] ?? DBNull.Value);
            }
            return ps;
        }

        /// <summary>
        /// 带参数查询的第一行第一列，没有行时为 null。
        /// </summary>
        private static object GetValue(string DbName, string sql, params SqlParameter[] ps)
        {
            using (SqlConnection conn = new SqlConnection(SQLDBManger.getDbHelper(DbName).connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(ps);
                conn.Open();
                object value = cmd.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }
        #endregion

    }
}
