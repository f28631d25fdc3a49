/*
 * Serves phone-side data requests against a database named by DbName. Many report and list members
 * are either abstract or virtual with a default body that returns null or false, so the real query
 * comes from a derived class. The shared regions run their own SQL through SQLDBManger.getDbHelper
 * and cover operator rights flags, sign-in and sign-out records with time and mileage figures,
 * images, notices, favourites, customer notes, dealer logins, WeChat lookups and visit plans. Most
 * of those queries go through the private Params, GetValue and Count helpers, which pass values as
 * SqlParameters and turn null into DBNull. The exceptions splice caller-given strWhere text,
 * column names or validated identifiers straight into the SQL. The sign-in methods depend on one
 * another: BelratorSigningAdd stores an empty EndTime, and AddBtypeSign and GetBetweenTime look
 * for exactly that empty value to find the open visit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using Model;
using DBUtility.DBManager;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 手机接口
    /// </summary>
    public abstract class BasePhoneInterface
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
            // The base body returns null rather than an empty DataTable, so a caller on a class
            // that does not override it gets no table at all.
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
            // Default result is null; an edition must override this to report stock quantities for
            // the KTypeid and PTypeid pair.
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
            // Returns null unless overridden; the many filter and flag arguments take effect only
            // in a derived implementation.
            return null;
        }


        /// <summary>
        /// Default null; a derived class supplies the list for the strWhere condition.
        /// </summary>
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
            // The base returns a null string rather than a time text.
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
            // Returns null unless a derived class queries the member cards for these filters.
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
            // Default null; the date range and branch take effect only in an override.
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

        /// <summary>
        /// Every concrete subclass must implement this, because it is abstract and takes the name
        /// and date text plus the database name last.
        /// </summary>
        public abstract DataTable GetWeifang(string ename, string edate, string DbName);
        #endregion

        #region 各版本实现的接口
        /// <summary>
        /// Abstract, so each edition must provide customer creation. The protected savedata and
        /// insertnewbtypeid helpers below exist to store the coordinates and the route position for
        /// a new customer.
        /// </summary>
        public abstract string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID);

        /// <summary>
        /// Returns false by default, which a caller cannot tell apart from a failed fill.
        /// </summary>
        public virtual bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            return false;
        }

        public virtual DataTable GetATypeCYList(string DbName, string strWhere)
        {
            return null;
        }

        /// <summary>
        /// The ref dtTotal is left untouched by this default body, so it keeps whatever table the
        /// caller passed in.
        /// </summary>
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

        /// <summary>
        /// Neither ref table is assigned here; both come back exactly as the caller supplied them.
        /// </summary>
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

        /// <summary>
        /// Abstract; each edition decides whether the employee's documents need auditing.
        /// </summary>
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

        /// <summary>
        /// The default reports false, meaning no review was carried out.
        /// </summary>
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

        /// <summary>
        /// Returns null unless overridden; the InsertVip model is not read here.
        /// </summary>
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
            // GetType() gives the runtime class, so on any instance this is the derived class's
            // name and never BasePhoneInterface, which is abstract.
            get { return GetType().Name; }
        }

        /// <summary>
        /// 取操作员的商品(P)、单位(B)、仓库(K)、科目(A)、分店(S)、职员(E)权限。
        /// 授权表中 RightID='00000' 的根行 RState 为 '2' 时（网页授权页写的“全部”）得 "1"，否则 "0"；
        /// 操作员 "00000" 全部为 "1"。
        /// </summary>
        protected void getUserPower(string DbName, string UserId, ref string PNum, ref string BNum, ref string KNum, ref string ANum, ref string SNum, ref string ENum)
        {
            // Inside this method the six names refer to the ref parameters, which hide the
            // protected fields of the same names, so the fields change only if the caller passes
            // them as the arguments. Each flag costs one query.
            PNum = UserRight(DbName, UserId, "Belrator_PRight");
            BNum = UserRight(DbName, UserId, "Belrator_BRight");
            KNum = UserRight(DbName, UserId, "Belrator_KRight");
            ANum = UserRight(DbName, UserId, "Belrator_ARight");
            SNum = UserRight(DbName, UserId, "Belrator_SRight");
            ENum = UserRight(DbName, UserId, "Belrator_ERight");
        }

        /// <summary>
        /// Static and parameterised on the user id; the table name is concatenated into the SQL, so
        /// it must be one of the fixed right-table names passed by getUserPower.
        /// </summary>
        private static string UserRight(string DbName, string UserId, string RightTable)
        {
            // Login "00000" short-circuits before any database access, so it gets "1" even when no
            // right rows exist.
            if (UserId == "00000")
            {
                return "1";
            }
            // Only the root row, where RightID is '00000', is read. A missing row and a NULL
            // RState both come back from GetValue as null.
            object state = GetValue(DbName, "Select RState From " + RightTable + " where Etypeid=@Etypeid and RightID='00000'",
                new SqlParameter("@Etypeid", (object)UserId ?? DBNull.Value));
            // For example, RState "2 " trims to "2" and gives "1", while "1", a null value or no
            // row at all gives "0".
            return state != null && state.ToString().Trim() == "2" ? "1" : "0";
        }

        /// <summary>
        /// 图片文件名：文件名中不能用的字符（如路径分隔符）换成 _，文件只写在所给的文件夹下。
        /// </summary>
        protected static string SafeFileName(string name)
        {
            // GetInvalidFileNameChars depends on the platform, so the set replaced can differ. For
            // example, "x/y.jpg" becomes "x_y.jpg". A null name throws on the first Replace.
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }

        /// <summary>
        /// 虚拟库存按仓库（GetXNStockAreaReport）的权限条件：登录 00001 或权限标志为 "1" 的看全部商品（仓库），
        /// 其他人只看 Belrator_PRight（Belrator_KRight）里给该登录的，同 GetXNStockReport。
        /// </summary>
        protected static string XNStockRightsWhere(string PTypeColumn, string KTypeColumn, string LoginID, string PNum, string KNum)
        {
            // Starts empty so that an unrestricted login yields "" and the caller can append the
            // result to its where clause unchanged.
            string where = "";
            // Single quotes are doubled because the login is placed inside a quoted SQL literal
            // rather than passed as a parameter. A null LoginID stays null and concatenates as
            // nothing, giving Etypeid=''.
            string login = LoginID == null ? null : LoginID.Replace("'", "''");
            // The goods restriction is added only when the login is not "00001" and PNum is not
            // "1". For example, LoginID "A" with PNum "0" appends " and <PTypeColumn> in (select
            // RightID from Belrator_PRight where Etypeid='A')".
            if (LoginID != "00001" && PNum != "1")
            {
                where = where + " and " + PTypeColumn + " in (select RightID from Belrator_PRight where Etypeid='" + login + "')";
            }
            // This test is independent of the goods one, so a login can be limited by warehouse
            // only, by goods only, by both or by neither.
            if (LoginID != "00001" && KNum != "1")
            {
                where = where + " and " + KTypeColumn + " in (select RightID from Belrator_KRight where Etypeid='" + login + "')";
            }
            // Each added piece begins with " and ", so the result can follow an existing condition
            // directly.
            return where;
        }

        /// <summary>
        /// 单据编号列表 BillNumberID（逗号分隔）在 IN (...) 中的参数名："1001,1002" 得 "@BillNumberID0,@BillNumberID1"，
        /// null 或 "" 得 ""；其值由 BillParameters 给出。
        /// </summary>
        protected static string BillNumberInList(string BillNumberID)
        {
            // An empty list yields "", so a caller that builds "in ()" from it must itself skip
            // the filter when there are no bill numbers.
            if (string.IsNullOrEmpty(BillNumberID))
            {
                return "";
            }
            // Split keeps empty entries, so "1001," gives two names and a trailing comma still
            // adds a parameter. BillParameters splits in the same way, so the names and the values
            // stay aligned.
            string[] names = BillNumberID.Split(',');
            for (int i = 0; i < names.Length; i++)
            {
                // Names are numbered from 0 in list order. BillParameters uses the same numbering
                // for the matching values.
                names[i] = "@BillNumberID" + i;
            }
            return string.Join(",", names);
        }

        /// <summary>
        /// 单据明细和单据头查询的 SQL 参数：@BillTypeID、@BillNumberID（整个 BillNumberID，比较单张单据时用），
        /// 以及 BillNumberInList 所列的各单据编号（去掉两边的空格和引号）。每次调用都新建：一个参数同时只能属于一条命令。
        /// </summary>
        protected static SqlParameter[] BillParameters(string BillNumberID, string BillTypeID)
        {
            // A new list is built on every call, so the caller can attach the parameters to a
            // fresh command.
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter("@BillTypeID", BillTypeID));
            // The whole comma-separated text is also passed as @BillNumberID, which serves queries
            // that compare a single bill.
            parameters.Add(new SqlParameter("@BillNumberID", BillNumberID));
            // With no bill numbers only the two fixed parameters are returned, which matches
            // BillNumberInList returning "".
            if (!string.IsNullOrEmpty(BillNumberID))
            {
                string[] numbers = BillNumberID.Split(',');
                for (int i = 0; i < numbers.Length; i++)
                {
                    // Spaces and then single quotes are stripped from each entry. For example, "
                    // 'A1'" becomes A1, so a quoted list such as "'A1','B2'" gives the values A1
                    // and B2.
                    parameters.Add(new SqlParameter("@BillNumberID" + i, numbers[i].Trim().Trim('\'')));
                }
            }
            return parameters.ToArray();
        }

        /// <summary>
        /// 保存新增单位的经纬度（Belrator_Latitude 每个单位一行：有则改，无则加）。
        /// </summary>
        protected void savedata(string DbName, string btypeid, string Longitude, string Latitude)
        {
            // One timestamp is used for both the update and the insert, so the stored time matches
            // whichever branch runs.
            string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The update runs first, so a customer who already has a row is changed in place
            // rather than given a second row.
            int n = SQLDBManger.getDbHelper(DbName).ExecuteSql("update Belrator_Latitude set Longitude=@Longitude,Latitude=@Latitude,xiwamaxtime=@xiwamaxtime where Btypeid=@Btypeid",
                Params("@Btypeid", btypeid, "@Longitude", Longitude, "@Latitude", Latitude, "@xiwamaxtime", time));
            // ExecuteSql's count of zero means no row exists for the customer yet. The insert is a
            // separate statement, not a single atomic upsert.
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
            // Returns early when the customer is already on this route, so calling it twice does
            // not add a duplicate.
            if (Count(DbName, "select count(*) from Belrator_BtypeCusLode where Btypeid=@Btypeid and Lodeid=@Lodeid",
                Params("@Btypeid", btypeid, "@Lodeid", LineID)) > 0)
            {
                return;
            }
            // The sort value is computed in the same statement: count(*)+1 over the route's
            // current rows. For example, a route with 3 customers gives the new one sort 4.
            SQLDBManger.getDbHelper(DbName).ExecuteSql("insert into Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) select @Btypeid,@Lodeid,@loginid,@xiwamaxtime,count(*)+1 from Belrator_BtypeCusLode where Lodeid=@Lodeid",
                Params("@Btypeid", btypeid, "@Lodeid", LineID, "@loginid", loginid, "@xiwamaxtime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
        }

        /// <summary>
        /// 单位是否已有待审核的资料修改（Belrator_UpdateCustomer）。
        /// </summary>
        public bool UpdateCustomerifexists(string DbName, string id)
        {
            // Any existing row counts, whatever its Checkzt or Uploadzt state.
            return Count(DbName, "select count(*) from Belrator_UpdateCustomer where Btypeid=@Btypeid", Params("@Btypeid", id)) > 0;
        }

        /// <summary>
        /// 改写单位已有的资料修改记录，并重新置为未审核、未上传（网页审核后写回 btype）。
        /// 网页审核读写的 Belrator_UpdateCustomer 各列中没有价格类型，所以 PriceType 不保存。
        /// </summary>
        public bool UpdateCustomerupdate(string DbName, string btypeid, string loginid, string OldAddress, string NewAddress, string UpdateReason,
            string Person, string Mobile, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance,
            string LineID, string BtypeName, string Phone, string PriceType)
        {
            // Checkzt and Uploadzt are reset to '0' on every call, so an already handled request
            // becomes pending again.
            string sql = "update Belrator_UpdateCustomer set loginid=@loginid,OldAddress=@OldAddress,NewAddress=@NewAddress,UpdateReason=@UpdateReason,"
                + "Person=@Person,Mobile=@Mobile,Image1=@Image1,Image2=@Image2,Image3=@Image3,Longitude=@Longitude,Latitude=@Latitude,Distance=@Distance,"
                + "LineID=@LineID,BtypeName=@BtypeName,Phone=@Phone,date=@date,Checkzt='0',Uploadzt='0' where Btypeid=@Btypeid";
            // Returns false when the customer has no Belrator_UpdateCustomer row, because this
            // method never inserts. The date stored is the day only, without the time.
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
            // Both status columns are written as literal '0', so a new request starts unchecked
            // and not uploaded.
            string sql = "insert into Belrator_UpdateCustomer(Btypeid,loginid,OldAddress,NewAddress,UpdateReason,Person,Mobile,Image1,Image2,Image3,"
                + "Longitude,Latitude,Distance,LineID,BtypeName,Phone,date,Checkzt,Uploadzt) values(@Btypeid,@loginid,@OldAddress,@NewAddress,@UpdateReason,"
                + "@Person,@Mobile,@Image1,@Image2,@Image3,@Longitude,@Latitude,@Distance,@LineID,@BtypeName,@Phone,@date,'0','0')";
            // The affected-row count is discarded, so the caller cannot tell from this method
            // whether the insert succeeded.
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
            // Names and values alternate, so the array has half as many entries as strings. With
            // an odd count the last name has no value and is dropped.
            SqlParameter[] ps = new SqlParameter[nameValues.Length / 2];
            for (int i = 0; i < ps.Length; i++)
            {
                // The cast to object lets ?? substitute DBNull.Value, which SQL Server needs in
                // order to store NULL for a missing value.
                ps[i] = new SqlParameter(nameValues[2 * i], (object)nameValues[2 * i + 1] ?? DBNull.Value);
            }
            return ps;
        }

        /// <summary>
        /// 带参数查询的第一行第一列，没有行时为 null。
        /// </summary>
        private static object GetValue(string DbName, string sql, params SqlParameter[] ps)
        {
            // Only the first result set is read. For an insert followed by "select @@IDENTITY",
            // that set is the identity row.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql, ps).Tables[0];
            // No rows and a NULL first cell both become null, which lets Count and the identity
            // readers fall back to 0.
            return dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value ? null : dt.Rows[0][0];
        }
        #endregion

        #region LanriRix 实现（BLL 固定按 LanriRix 调用）
        /// <summary>
        /// 单位的三张门头照片（Image1、Image2、Image3）
        /// </summary>
        public virtual DataTable GetData(string DbName, string BTypeid)
        {
            // Default null; the existing summary says a derived class returns the three storefront
            // images.
            return null;
        }

        /// <summary>
        /// 提交单位资料修改（新旧地址、联系人、照片、经纬度），待网页审核
        /// </summary>
        public virtual bool UploadData(string DbName, string BTypeID, string ETypeID, string OldAddress, string NewAddress, string UpdateReason,
            string Person, string Mobile, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance,
            string LineID, string btypename, string phone, string priceType, string oldPriceType)
        {
            // Returns false by default, so no modification is submitted without an override.
            return false;
        }

        /// <summary>
        /// 新增拜访（拜访计划：开始、结束日期与客户列表）
        /// </summary>
        public virtual string AddBTypeVisit(string DbName, string begindate, string enddate, string BillDate, string BillNumberID, string UserID, string UserName, List<Model.JsonClass.AddBTypeVisitLisit> Visitplan)
        {
            // The base returns null for both the plan dates and the visit list; the protected
            // SaveVisitPlan is available to an override.
            return null;
        }
        #endregion

        #region 签到（Belrator_Signing、Belrator_SignCount）
        /// <summary>
        /// 签到记录列表；strWhere 为调用方给出的条件（不含 where）
        /// </summary>
        public virtual DataSet BelratorSigningGetList(string DbName, string strWhere)
        {
            // The left join keeps sign-ins whose customer has no btype row; fullname is then null.
            // A NULL EndTime is shown as ''. Empty or blank strWhere becomes "1=1", so the
            // caller's text must be a bare condition without the word where.
            string sql = "select s.EmployeeID,s.BtypeID Btypeid,s.EmployeeName,s.DepartmentID,s.DepartmentName,s.Time,isnull(s.EndTime,'') EndTime,s.longitude,s.latitude,"
                + "s.QianType QIANTYPE,s.OnLineType ONLINETYPE,s.Address,s.Accuracy,s.obligate,s.obligate1,s.obligate2,s.obligate3,s.Comment,c.bFullName fullname "
                + "from Belrator_Signing s left join btype c on c.btypeid=s.BtypeID where " + (string.IsNullOrEmpty(strWhere) || strWhere.Trim() == "" ? "1=1" : strWhere)
                + " order by s.EmployeeID,s.Time";
            // Returns the whole DataSet rather than Tables[0], unlike most methods here.
            return SQLDBManger.getDbHelper(DbName).Query(sql);
        }

        /// <summary>
        /// Belrator_SignCount 中某人某天的某个计数列（如 obligate：当天签到次数）的最大值，没有时为 0
        /// </summary>
        public virtual int GetMaxId(string DbName, string EmployeeID, string Time, string SomeID)
        {
            // The column name cannot be passed as a SQL parameter, so it is checked against a
            // plain identifier pattern before being spliced in. Anything else, including null,
            // throws ArgumentException.
            if (SomeID == null || !Regex.IsMatch(SomeID, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                throw new ArgumentException("SomeID");
            }
            // The column is cast to int, so a non-numeric value in any matching row makes the
            // query fail rather than being skipped.
            object max = GetValue(DbName, "select max(cast(" + SomeID + " as int)) from Belrator_SignCount where EmployeeID=@EmployeeID and Time=@Time",
                Params("@EmployeeID", EmployeeID, "@Time", Time));
            // max over no rows is NULL, which GetValue turns into null, giving 0. A caller adding
            // one therefore gets 1 for the first sign-in of the day.
            return max == null ? 0 : Convert.ToInt32(max);
        }

        /// <summary>
        /// 修改某人某天的签到次数
        /// </summary>
        public virtual bool BelratorSignCountUpdate(string DbName, string EmployeeID, string Time, string obligate)
        {
            // True when at least one row for that person and Time was changed; no row is inserted
            // when none exists.
            return SQLDBManger.getDbHelper(DbName).ExecuteSql("update Belrator_SignCount set obligate=@obligate where EmployeeID=@EmployeeID and Time=@Time",
                Params("@obligate", obligate, "@EmployeeID", EmployeeID, "@Time", Time)) > 0;
        }

        /// <summary>
        /// 增加一条签到统计，返回自增编号
        /// </summary>
        public virtual int Belrator_SignCountAdd(string DbName, Model.Belrator_SignCount model)
        {
            // Insert and "select @@IDENTITY" run in one batch, so the new id comes back as the
            // first cell of the result.
            object id = GetValue(DbName, "insert into Belrator_SignCount(EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,obligate) "
                + "values(@EmployeeID,@EmployeeName,@DepartmentID,@DepartmentName,@Time,@obligate);select @@IDENTITY",
                Params("@EmployeeID", model.EmployeeID, "@EmployeeName", model.EmployeeName, "@DepartmentID", model.DepartmentID,
                    "@DepartmentName", model.DepartmentName, "@Time", model.Time, "@obligate", model.obligate));
            // A missing or NULL identity gives 0, which callers can read as failure.
            return id == null ? 0 : Convert.ToInt32(id);
        }

        /// <summary>
        /// 某人某天是否已有签到统计
        /// </summary>
        public virtual bool BelratorSignCountExists(string DbName, Model.Belrator_SignCount model)
        {
            // Matches on EmployeeID and the exact Time text, so Time must be written the same way
            // here and in Belrator_SignCountAdd.
            return Count(DbName, "select count(*) from Belrator_SignCount where EmployeeID=@EmployeeID and Time=@Time",
                Params("@EmployeeID", model.EmployeeID, "@Time", model.Time)) > 0;
        }

        /// <summary>
        /// 此人当天（签到时间所在日）是否已签到过
        /// </summary>
        public virtual bool TodayExists(string DbName, Model.Belrator_Signing Signing)
        {
            // Compares the first ten characters of the stored Time with SignDay, which works while
            // Time is stored as yyyy-MM-dd followed by the time.
            return Count(DbName, "select count(*) from Belrator_Signing where EmployeeID=@EmployeeID and substring(Time,1,10)=@Day",
                Params("@EmployeeID", Signing.EmployeeID, "@Day", SignDay(Signing))) > 0;
        }

        /// <summary>
        /// 门店签退：给此人在该门店最近一次未签退的签到写上签退时间、停留时间和离开地址
        /// </summary>
        public virtual bool AddBtypeSign(string DbName, string EtypeId, string BtypeId, string BetweenTime, string LeaveAddress)
        {
            // The subquery picks the highest Nub among this person's still-open sign-ins at this
            // customer. With none open it yields NULL, nothing matches, and the method returns
            // false.
            string sql = "update Belrator_Signing set EndTime=@EndTime,BetweenTime=@BetweenTime,LeaveAddress=@LeaveAddress where Nub=("
                + "select max(Nub) from Belrator_Signing where EmployeeID=@EmployeeID and BtypeID=@BtypeID and isnull(EndTime,'')='')";
            // EndTime is taken from the server clock here, not from the phone. BetweenTime is
            // stored as the caller gives it, usually from GetBetweenTime.
            return SQLDBManger.getDbHelper(DbName).ExecuteSql(sql, Params("@EndTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                "@BetweenTime", BetweenTime, "@LeaveAddress", LeaveAddress, "@EmployeeID", EtypeId, "@BtypeID", BtypeId)) > 0;
        }

        /// <summary>
        /// 在门店的停留时间（分钟）：从此人在该门店 24 小时内最近一次未签退的签到到本次签退；没有时为 "0"
        /// </summary>
        public virtual string GetBetweenTime(string DbName, Model.Belrator_Signing model)
        {
            // Reads the same open sign-in that AddBtypeSign will close, because both order by Nub.
            object time = GetValue(DbName, "select top 1 Time from Belrator_Signing where EmployeeID=@EmployeeID and BtypeID=@BtypeID and isnull(EndTime,'')='' order by Nub desc",
                Params("@EmployeeID", model.EmployeeID, "@BtypeID", model.BtypeId));
            // A missing open row makes time null, so Minutes returns -1.
            double minutes = Minutes(time, model.Time);
            // Values below zero or above 1440 minutes (24 hours) become "0". For example, an open
            // sign-in at 09:15 and a sign-out Time of 10:00 give "45.00".
            return minutes < 0 || minutes > 24 * 60 ? "0" : minutes.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 增加一条签到，返回自增编号
        /// </summary>
        public virtual int BelratorSigningAdd(string DbName, Model.Belrator_Signing model)
        {
            // EndTime is written as '' rather than NULL. AddBtypeSign, GetBetweenTime and
            // TodayendtimeExists test isnull(EndTime,'') against '', so this value marks the visit
            // as open.
            string sql = "insert into Belrator_Signing(EmployeeID,EmployeeName,DepartmentID,DepartmentName,BtypeID,Time,EndTime,longitude,latitude,Address,Accuracy,"
                + "Comment,obligate,obligate1,obligate2,obligate3,QianType,OnLineType,Mileage,DayMileage,LoadTime,BetweenTime,LodeID) values(@EmployeeID,@EmployeeName,"
                + "@DepartmentID,@DepartmentName,@BtypeID,@Time,'',@longitude,@latitude,@Address,@Accuracy,@Comment,@obligate,@obligate1,@obligate2,@obligate3,"
                + "@QianType,@OnLineType,@Mileage,@DayMileage,@LoadTime,@BetweenTime,@LodeID);select @@IDENTITY";
            // All text fields go through Params, so a null property is stored as NULL.
            List<SqlParameter> ps = new List<SqlParameter>(Params("@EmployeeID", model.EmployeeID, "@EmployeeName", model.EmployeeName,
                "@DepartmentID", model.DepartmentID, "@DepartmentName", model.DepartmentName, "@BtypeID", model.BtypeId, "@Time", model.Time,
                "@longitude", model.longitude, "@latitude", model.latitude, "@Address", model.Address, "@Accuracy", model.Accuracy,
                "@Comment", model.Comment, "@obligate", model.obligate, "@obligate1", model.obligate1, "@obligate2", model.obligate2,
                "@obligate3", model.obligate3, "@Mileage", model.Mileage, "@DayMileage", model.DayMileage, "@LoadTime", model.LoadTime,
                "@BetweenTime", model.BetweenTime, "@LodeID", model.Lodeid));
            // QianType and OnLineType are sent as ints. Text that does not parse, or null, is
            // stored as 0.
            ps.Add(new SqlParameter("@QianType", ToInt(model.QianType)));
            ps.Add(new SqlParameter("@OnLineType", ToInt(model.OnLinetype)));
            // The batch ends with select @@IDENTITY, so the returned cell is the new Nub.
            object id = GetValue(DbName, sql, ps.ToArray());
            return id == null ? 0 : Convert.ToInt32(id);
        }

        /// <summary>
        /// 在途时间（分钟）：从此人当天最近一次签退到本次签到
        /// </summary>
        public virtual string GetLoadTime(string DbName, Model.Belrator_Signing model)
        {
            // Takes the day's most recent sign-in that has been closed, by Nub, and uses its
            // EndTime as the start of the travel interval.
            object endTime = GetValue(DbName, "select top 1 EndTime from Belrator_Signing where EmployeeID=@EmployeeID and substring(Time,1,10)=@Day and isnull(EndTime,'')<>'' order by Nub desc",
                Params("@EmployeeID", model.EmployeeID, "@Day", SignDay(model)));
            double minutes = Minutes(endTime, model.Time);
            // Unlike GetBetweenTime there is no 24-hour cap; only negative values become "0". For
            // example, a sign-out at 11:20 and a new sign-in at 11:50 give "30.00". With no closed
            // visit that day the result is "0".
            return minutes < 0 ? "0" : minutes.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 此人当天是否已有签退
        /// </summary>
        public virtual bool TodayendtimeExists(string DbName, Model.Belrator_Signing model)
        {
            // Any closed sign-in that day counts, whichever customer it was at.
            return Count(DbName, "select count(*) from Belrator_Signing where EmployeeID=@EmployeeID and substring(Time,1,10)=@Day and isnull(EndTime,'')<>''",
                Params("@EmployeeID", model.EmployeeID, "@Day", SignDay(model))) > 0;
        }

        /// <summary>
        /// 本次签到的里程（公里）：{ 与此人当天上一次签到位置的距离, 当天累计里程 }
        /// </summary>
        public virtual string[] GetDstance(string DbName, Model.Belrator_Signing model)
        {
            // The previous point is the day's highest Nub. If this runs after the new sign-in is
            // stored, it compares the new point with itself and the leg comes out as 0.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query("select top 1 longitude,latitude,DayMileage from Belrator_Signing where EmployeeID=@EmployeeID and substring(Time,1,10)=@Day order by Nub desc",
                Params("@EmployeeID", model.EmployeeID, "@Day", SignDay(model))).Tables[0];
            // Both start at zero, so with no earlier sign-in that day the result is { "0.00",
            // "0.00" }.
            double mileage = 0, dayMileage = 0;
            if (dt.Rows.Count > 0)
            {
                double lng1, lat1, lng2, lat2;
                // The leg is measured only when all four coordinates parse. A blank or DBNull
                // value leaves mileage at 0 while still carrying the day's total forward.
                if (TryNumber(dt.Rows[0]["longitude"], out lng1) && TryNumber(dt.Rows[0]["latitude"], out lat1) && TryNumber(model.longitude, out lng2) && TryNumber(model.latitude, out lat2))
                {
                    mileage = Distance(lat1, lng1, lat2, lng2);
                }
                // A failed parse sets dayMileage to 0, since TryParse writes 0 to its out
                // argument.
                TryNumber(dt.Rows[0]["DayMileage"], out dayMileage);
            }
            // For example, a previous DayMileage of 12.5 and a new leg of 3.25 give { "3.25",
            // "15.75" }.
            return new string[] { mileage.ToString("0.00", CultureInfo.InvariantCulture), (dayMileage + mileage).ToString("0.00", CultureInfo.InvariantCulture) };
        }

        /// <summary>
        /// 签到汇总：每人在期间内的签到次数、合计服务时间、合计在途时间（分钟）和合计里程（公里）。
        /// UserID 为空时是登录人可见的全部职员（本人与 Belrator_UserRight 授给他的职员；00000 为全部）
        /// </summary>
        public virtual DataTable GetSignTotalDatadal(string DbName, string BeginDate, string EndDate, string LoginID, string UserID)
        {
            // The stored times and mileage are text, so each is cast to decimal. Empty or NULL
            // values count as 0 instead of failing the cast.
            string sql = "select s.EmployeeID,max(s.EmployeeName) EmployeeName,count(*) SignCount,"
                + "sum(case when isnull(s.BetweenTime,'')='' then 0 else cast(s.BetweenTime as decimal(18,2)) end) BetweenTime,"
                + "sum(case when isnull(s.LoadTime,'')='' then 0 else cast(s.LoadTime as decimal(18,2)) end) LoadTime,"
                + "sum(case when isnull(s.Mileage,'')='' then 0 else cast(s.Mileage as decimal(18,2)) end) Mileage "
                + "from Belrator_Signing s where substring(s.Time,1,10)>=@BeginDate and substring(s.Time,1,10)<=@EndDate";
            // A given UserID narrows the result to one employee. The visibility rule below still
            // applies, so an employee the login cannot see yields no row.
            if (!string.IsNullOrEmpty(UserID))
            {
                sql += " and s.EmployeeID=@UserID";
            }
            // Login "00000" skips the restriction. Any other login sees itself and the employees
            // listed for it in Belrator_UserRight.
            if (LoginID != "00000")
            {
                sql += " and (s.EmployeeID=@LoginID or s.EmployeeID in (select RightID from Belrator_UserRight where LoginID=@LoginID))";
            }
            sql += " group by s.EmployeeID order by s.EmployeeID";
            // All four parameters are always supplied, even when the SQL text does not use @UserID
            // or @LoginID.
            return SQLDBManger.getDbHelper(DbName).Query(sql, Params("@BeginDate", BeginDate, "@EndDate", EndDate, "@UserID", UserID, "@LoginID", LoginID)).Tables[0];
        }
        #endregion

        #region 图片上传（Belrator_UpLoadImage、Belrator_UpLoadImage_list、Belrator_ImageType）、公告、促销、推荐、账套
        /// <summary>
        /// 公告列表（Belrator_ManageNotice）；strWhere 为调用方给出的条件，可为空
        /// </summary>
        public virtual DataTable ManageNoticeGetList(string DbName, string strWhere)
        {
            // Where() adds " where " only for non-blank input, so the caller passes a bare
            // condition. Newest notices come first.
            return SQLDBManger.getDbHelper(DbName).Query("select * from Belrator_ManageNotice" + Where(strWhere) + " order by Time desc").Tables[0];
        }

        /// <summary>
        /// 促销品列表（Belrator_ManagePromotion）
        /// </summary>
        public virtual DataTable ManagePromotionGetList(string DbName, string strWhere)
        {
            // No ordering is applied, so row order is whatever the server returns.
            return SQLDBManger.getDbHelper(DbName).Query("select * from Belrator_ManagePromotion" + Where(strWhere)).Tables[0];
        }

        /// <summary>
        /// 推荐品列表（Belrator_ManageRecommended）
        /// </summary>
        public virtual DataTable ManageRecommendedGetList(string DbName, string strWhere)
        {
            return SQLDBManger.getDbHelper(DbName).Query("select * from Belrator_ManageRecommended" + Where(strWhere)).Tables[0];
        }

        /// <summary>
        /// 使用该数据库的账套号（RalmevelSystemData 的 Belrator_ZT，未删除），逗号分隔
        /// </summary>
        public virtual string ZtUnique(string DbName)
        {
            // Always queries the RalmevelSystemData database, whatever DbName is, and matches
            // accounts whose SqlDatatBase equals DbName. Rows with state '3' are excluded.
            DataTable dt = SQLDBManger.getDbHelper("RalmevelSystemData").Query("select ZTCode from Belrator_ZT where state!='3' and SqlDatatBase=@SqlDatatBase order by ZTCode",
                Params("@SqlDatatBase", DbName)).Tables[0];
            List<string> codes = new List<string>();
            foreach (DataRow row in dt.Rows)
            {
                // Codes are trimmed because a fixed-width column can carry trailing spaces.
                codes.Add(row["ZTCode"].ToString().Trim());
            }
            // Returns "" when no account uses the database. Codes are in ZTCode order, for example
            // "001,003".
            return string.Join(",", codes.ToArray());
        }

        /// <summary>
        /// 增加一张上传图片的明细，返回影响的行数
        /// </summary>
        public virtual int UploadImagelistAdd(string DbName, Model.UploadImage_list model)
        {
            // Returns ExecuteSql's count, normally 1, so 0 means nothing was stored.
            return SQLDBManger.getDbHelper(DbName).ExecuteSql("insert into Belrator_UpLoadImage_list(BillId,ImgIn,Detailrowid,ImageTypeID,Times,Comment) values(@BillId,@ImgIn,@Detailrowid,@ImageTypeID,@Times,@Comment)",
                Params("@BillId", model.BillID, "@ImgIn", model.ImgIn, "@Detailrowid", model.Detailrowid, "@ImageTypeID", model.ImageTypeid,
                    "@Times", model.Times, "@Comment", model.Comment));
        }

        /// <summary>
        /// 图片类型（Belrator_ImageType，按 TypelId）
        /// </summary>
        public virtual DataTable GetImageTypeById(string DbName, string id)
        {
            // Matches the TypelId column exactly as spelled in the table.
            return SQLDBManger.getDbHelper(DbName).Query("select * from Belrator_ImageType where TypelId=@TypelId", Params("@TypelId", id)).Tables[0];
        }

        /// <summary>
        /// True when the header table already has a row for the bill, which lets a caller delete
        /// before re-adding.
        /// </summary>
        public virtual bool UploadImageExists(string DbName, string BillNumberID)
        {
            return Count(DbName, "select count(*) from Belrator_UpLoadImage where BillId=@BillId", Params("@BillId", BillNumberID)) > 0;
        }

        /// <summary>
        /// Returns false when there was nothing to delete, so false here does not necessarily mean
        /// an error.
        /// </summary>
        public virtual bool UploadImageDelete(string DbName, string BillNumberID)
        {
            return SQLDBManger.getDbHelper(DbName).ExecuteSql("delete from Belrator_UpLoadImage where BillId=@BillId", Params("@BillId", BillNumberID)) > 0;
        }

        /// <summary>
        /// Checks the detail table, which is separate from the header table checked by
        /// UploadImageExists.
        /// </summary>
        public virtual bool UpLoadImagelistExists(string DbName, string BillNumberID)
        {
            return Count(DbName, "select count(*) from Belrator_UpLoadImage_list where BillId=@BillId", Params("@BillId", BillNumberID)) > 0;
        }

        /// <summary>
        /// Deletes every image detail row of the bill. False means none existed.
        /// </summary>
        public virtual bool UpLoadImagelistDelete(string DbName, string BillNumberID)
        {
            return SQLDBManger.getDbHelper(DbName).ExecuteSql("delete from Belrator_UpLoadImage_list where BillId=@BillId", Params("@BillId", BillNumberID)) > 0;
        }

        /// <summary>
        /// 增加一张上传图片单（表头），返回影响的行数
        /// </summary>
        public virtual int UploadImageAdd(string DbName, Model.UploadImage model)
        {
            // deleted is fixed at '0', so a new header starts as not deleted. The count returned
            // is normally 1.
            return SQLDBManger.getDbHelper(DbName).ExecuteSql("insert into Belrator_UpLoadImage(BillId,Btypeid,billdate,etypeid,DeviceID,GPS,COMMENT,address,deleted) "
                + "values(@BillId,@Btypeid,@billdate,@etypeid,@DeviceID,@GPS,@COMMENT,@address,'0')",
                Params("@BillId", model.BillID, "@Btypeid", model.BtypeID, "@billdate", model.BillDate, "@etypeid", model.ETypeID,
                    "@DeviceID", model.DeviceID, "@GPS", model.GPS, "@COMMENT", model.Comment, "@address", model.Address));
        }

        /// <summary>
        /// 商品的全部图片（Belrator_PtypeImage）；Image 列存的是图片字节，这里转成 Base64 文本交给手机
        /// </summary>
        public virtual DataTable GetPtypeImages(string DbName, string Ptypeid)
        {
            // Images are ordered by NubCount, so the phone gets them in their stored sequence.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query("select Nub,PtypeID_,NubCount,Image from Belrator_PtypeImage where PtypeID_=@PtypeID_ order by NubCount",
                Params("@PtypeID_", Ptypeid)).Tables[0];
            // Clone copies only the columns, so the new table is empty. Because it is empty,
            // Image's type can still be changed to string, which is not allowed once a column
            // holds data.
            DataTable result = dt.Clone();
            result.Columns["Image"].DataType = typeof(string);
            foreach (DataRow row in dt.Rows)
            {
                // Values are added by position, so they must match the column order of the select.
                // A DBNull image becomes "" through ToString.
                result.Rows.Add(row["Nub"], row["PtypeID_"], row["NubCount"], row["Image"] is byte[] ? Convert.ToBase64String((byte[])row["Image"]) : row["Image"].ToString());
            }
            return result;
        }
        #endregion

        #region 商品收藏（Belrator_PtypeCollection）
        /// <summary>
        /// 收藏的商品；strWhere 为调用方给出的条件
        /// </summary>
        public virtual DataTable GetPtypeCollection(string DbName, string strWhere)
        {
            // Rows come back in Createdate order, oldest first.
            return SQLDBManger.getDbHelper(DbName).Query("select Nub,LoginId,Ptypeid_,Createdate from Belrator_PtypeCollection" + Where(strWhere) + " order by Createdate").Tables[0];
        }

        public virtual bool AddBelrator_PtypeCollection(string DbName, Model.Belrator_PtypeCollectionEntity model)
        {
            // Nub is taken from the model rather than generated, so the caller must supply a
            // unique value. xiwamaxtime is the server's current time.
            return SQLDBManger.getDbHelper(DbName).ExecuteSql("insert into Belrator_PtypeCollection(Nub,LoginId,Ptypeid_,Createdate,xiwamaxtime) values(@Nub,@LoginId,@Ptypeid_,@Createdate,@xiwamaxtime)",
                Params("@Nub", model.Nub, "@LoginId", model.LoginId, "@Ptypeid_", model.Ptypeid_, "@Createdate", model.Createdate,
                    "@xiwamaxtime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))) > 0;
        }

        /// <summary>
        /// 删除操作员的全部收藏（之后调用方逐条重加）
        /// </summary>
        public virtual bool DeleteBelrator_PtypeCollection(string DbName, string loginid)
        {
            // Compares with >= 0, so the result is true even when the operator had no favourites
            // to delete.
            return SQLDBManger.getDbHelper(DbName).ExecuteSql("delete from Belrator_PtypeCollection where LoginId=@LoginId", Params("@LoginId", loginid)) >= 0;
        }
        #endregion

        #region 客户维护记录（Belrator_BTypeNote，State：0 拜访 1 完成 3 取消）
        /// <summary>
        /// 新增维护记录：登录人为负责人（UserID）和跟进人（UserID2）
        /// </summary>
        public virtual bool InsertData(string DbName, string LoginID, string BtypeId, string Content, string Comment)
        {
            // @UserID fills both UserID and UserID2, so the creator is also the initial follower.
            // State starts at '0' and CompleteDate at ''.
            return SQLDBManger.getDbHelper(DbName).ExecuteSql("insert into Belrator_BTypeNote(UserID,BTypeID,NoteDate,Content,State,Comment,UserID2,CompleteDate) "
                + "values(@UserID,@BTypeID,@NoteDate,@Content,'0',@Comment,@UserID,'')",
                Params("@UserID", LoginID, "@BTypeID", BtypeId, "@NoteDate", DateTime.Now.ToString("yyyy-MM-dd"), "@Content", Content, "@Comment", Comment)) > 0;
        }

        /// <summary>
        /// 完成维护记录：登录人为完成人（UserID2）
        /// </summary>
        public virtual bool FinishData(string DbName, string LoginID, string NoteID, string Comment)
        {
            // Sets State '1' and overwrites UserID2 with whoever finishes the note. Returns false
            // if NoteID matches nothing.
            return SQLDBManger.getDbHelper(DbName).ExecuteSql("update Belrator_BTypeNote set State='1',UserID2=@UserID2,CompleteDate=@CompleteDate,Comment=@Comment where NoteID=@NoteID",
                Params("@UserID2", LoginID, "@CompleteDate", DateTime.Now.ToString("yyyy-MM-dd"), "@Comment", Comment, "@NoteID", NoteID)) > 0;
        }
        #endregion

        #region 经销商登录（Belrator_DealersUser）
        public virtual bool GetDelarsLogin(string DbName, string UserID, string PassWord)
        {
            // The same value is tried as LoginID and as LoginName. Stopped or deleted accounts
            // cannot log in.
            return Count(DbName, "select count(*) from Belrator_DealersUser where (LoginID=@UserID or LoginName=@UserID) and PassWord=@PassWord and IsStop='0' and Deleted='0'",
                Params("@UserID", UserID, "@PassWord", PassWord)) > 0;
        }

        /// <summary>
        /// 修改经销商密码："true"、"false"，原密码不对时为 "原密码不正确！"，无此账号时为 ""
        /// </summary>
        public virtual string UpdateDelarsPassword(string DbName, string userid, string oldpwd, string newpwd)
        {
            // The account is found by LoginID only, not by LoginName.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query("select PassWord from Belrator_DealersUser where LoginID=@LoginID", Params("@LoginID", userid)).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return "";
            }
            // An ordinal, case-sensitive comparison of the stored text with oldpwd. No row is
            // changed when they differ.
            if (dt.Rows[0]["PassWord"].ToString() != oldpwd)
            {
                return "原密码不正确！";
            }
            // "false" here means the update affected no row after the old password had matched.
            return SQLDBManger.getDbHelper(DbName).ExecuteSql("update Belrator_DealersUser set PassWord=@PassWord where LoginID=@LoginID",
                Params("@PassWord", newpwd, "@LoginID", userid)) > 0 ? "true" : "false";
        }

        /// <summary>
        /// 经销商手机注册：经销商许可与经销商手机表上的注册检查（NEWBelrator_Data.DealersRegister）
        /// </summary>
        public virtual string Register(string DbName, string IfUpdate, string Phonenum, string PhoneType, string PhoneTel, string logihnid, string loginname, string UsePeople)
        {
            // A new NEWBelrator_Data is created for each call, and its string result is returned
            // unchanged.
            return new NEWBelrator_Data().DealersRegister(DbName, Phonenum, PhoneType, PhoneTel, loginname, UsePeople);
        }
        #endregion

        #region 微信
        /// <summary>
        /// 单据类型（Belrator_BillName）；billtype、type、typename 为空时不作条件
        /// </summary>
        public virtual DataTable GetBillTypeList(string DBName, string loginid, string billtype, string type, string typename)
        {
            // Starting with "where 1=1" lets each optional filter be appended with " and ".
            string sql = "select Say billhead,BillName billname,BillType billtype,BillTypeID billtypeid,TypeName typename from Belrator_BillName where 1=1";
            if (!string.IsNullOrEmpty(billtype))
            {
                sql += " and BillType=@BillType";
            }
            if (!string.IsNullOrEmpty(type))
            {
                sql += " and Type=@Type";
            }
            if (!string.IsNullOrEmpty(typename))
            {
                sql += " and TypeName=@TypeName";
            }
            // All three parameters are supplied even when their filters were skipped; a null value
            // goes in as DBNull.
            return SQLDBManger.getDbHelper(DBName).Query(sql + " order by BillTypeID", Params("@BillType", billtype, "@Type", type, "@TypeName", typename)).Tables[0];
        }

        /// <summary>
        /// 微信号绑定的联系人（belrator_wxusertable），列名与网页端（getdatatable）相同
        /// </summary>
        public virtual DataTable GetUserList(string DBName, string wechatid)
        {
            // The aliases rename the table's columns to the names listed in the summary, such as
            // SysID and LoginID.
            return SQLDBManger.getDbHelper(DBName).Query("select wxuserid SysID,Wxno WeChatID,userid LoginID,Mobile,Person,Cstatus State,Cmarks Comment,Cfilldt from belrator_wxusertable where Wxno=@Wxno",
                Params("@Wxno", wechatid)).Tables[0];
        }

        /// <summary>
        /// 手机抄单汇总（Belrator_BillIndex）：每个操作员在期间内的收款单、销售退货单、销售单与销售订单（合为 saleorsaleorder）的数量与金额
        /// </summary>
        public virtual DataTable GetToDayReport(string DBName, string stradate, string enddate)
        {
            // The inner query renames Sale and SaleOrder to 'saleorsaleorder' before grouping. For
            // example, a login with a sale of 100 and an order of 50 gets one row whose total is
            // 150. Empty quantities and totals count as 0.
            string sql = "select LoginId loginid,max(LoginName) loginname,billtype,sum(qty) qty,sum(total) total from ("
                + "select LoginId,LoginName,case when BillType in ('Sale','SaleOrder') then 'saleorsaleorder' else BillType end billtype,"
                + "case when isnull(sumQty,'')='' then 0 else cast(sumQty as decimal(18,4)) end qty,"
                + "case when isnull(sumTotal,'')='' then 0 else cast(sumTotal as decimal(18,4)) end total "
                + "from Belrator_BillIndex where BillType in ('Sale','SaleOrder','SaleBack','CollectionBill') "
                + "and substring(BillDate,1,10)>=@BeginDate and substring(BillDate,1,10)<=@EndDate) t group by LoginId,billtype";
            return SQLDBManger.getDbHelper(DBName).Query(sql, Params("@BeginDate", stradate, "@EndDate", enddate)).Tables[0];
        }

        /// <summary>
        /// 在用的操作员（Belrator_User）；strWhere 为调用方给出的条件
        /// </summary>
        public virtual DataTable GetBelrator_User(string DBName, string strWhere)
        {
            // strWhere follows a fixed "and", so the caller must pass a non-empty condition for
            // the SQL to be valid.
            return SQLDBManger.getDbHelper(DBName).Query("select * from Belrator_User where IsStop='0' and Deleted='0' and " + strWhere + " order by LoginID").Tables[0];
        }

        /// <summary>
        /// 微信号（YZM）绑定的操作员的全部功能权限（Belrator_UserLimit）
        /// </summary>
        public virtual DataTable GetALLListWeChat(string DBName, string YZM)
        {
            // Joins on TypeID_ = userid, so only limits belonging to the operator bound to this
            // WeChat id are returned, ordered by Sort.
            string sql = "select l.Num,l.TypeID_,l.Sort,l.SortName,l.LimitType,l.LimitName,l.LimitValue,l.Comment from Belrator_UserLimit l "
                + "inner join belrator_wxusertable w on w.userid=l.TypeID_ where w.Wxno=@Wxno order by l.Sort";
            return SQLDBManger.getDbHelper(DBName).Query(sql, Params("@Wxno", YZM)).Tables[0];
        }

        /// <summary>
        /// 微信号（YZM）绑定的操作员在一类功能（LimitType）下的权限（Belrator_UserLimit）
        /// </summary>
        public virtual DataTable GetListWeChat(string DBName, string UserLimitType, string YZM)
        {
            // Same join as GetALLListWeChat, narrowed to one LimitType.
            string sql = "select l.Num,l.TypeID_,l.Sort,l.SortName,l.LimitType,l.LimitName,l.LimitValue,l.Comment from Belrator_UserLimit l "
                + "inner join belrator_wxusertable w on w.userid=l.TypeID_ where w.Wxno=@Wxno and l.LimitType=@LimitType order by l.Sort";
            return SQLDBManger.getDbHelper(DBName).Query(sql, Params("@Wxno", YZM, "@LimitType", UserLimitType)).Tables[0];
        }
        #endregion

        #region 拜访计划（Belrator_EmBaiCusPlan、Belrator_EmBaiCusPlan_list）
        /// <summary>
        /// 客户出现在哪些拜访计划中：计划日期与业务员
        /// </summary>
        public virtual DataTable GetBaiFangData(string DbName, string EditionName, string Btypeid)
        {
            // Plans whose deleted or isstop flag is NULL count as active. distinct collapses plans
            // that share a date and employee, so each date appears once per employee.
            string sql = "select distinct p.BillDate,p.ETypeid,p.ETypeName from Belrator_EmBaiCusPlan p inner join Belrator_EmBaiCusPlan_list l on l.BillId=p.BillId "
                + "where l.Customerid=@Customerid and isnull(p.deleted,'0')!='1' and isnull(p.isstop,'0')!='1' order by p.BillDate desc";
            return SQLDBManger.getDbHelper(DbName).Query(sql, Params("@Customerid", Btypeid)).Tables[0];
        }

        /// <summary>
        /// 拜访率：每张与期间相交的计划中，已签退拜访的客户占计划客户的百分比（lv）
        /// </summary>
        public virtual DataTable GetBaiFangLv(string DbName, string eid, string bdate, string edate)
        {
            // The CASE yields the customer id only when the plan's employee has a closed sign-in
            // at that customer between BillDate and enddate. A NULL enddate means the plan covers
            // BillDate alone.
            string sql = "select p.BillId,p.ETypeid etypeid,p.ETypeName Etypename,p.BillDate billdate,l.Customerid,"
                + "case when exists(select 1 from Belrator_Signing s where s.EmployeeID=p.ETypeid and s.BtypeID=l.Customerid and isnull(s.EndTime,'')<>'' "
                + "and substring(s.Time,1,10)>=p.BillDate and substring(s.Time,1,10)<=isnull(p.enddate,p.BillDate)) then l.Customerid end visited "
                + "from Belrator_EmBaiCusPlan p inner join Belrator_EmBaiCusPlan_list l on l.BillId=p.BillId "
                + "where isnull(p.deleted,'0')!='1' and isnull(p.isstop,'0')!='1' and p.BillDate<=@EndDate and isnull(p.enddate,p.BillDate)>=@BeginDate";
            if (!string.IsNullOrEmpty(eid))
            {
                sql += " and p.ETypeid=@ETypeid";
            }
            // count(distinct visited) ignores NULLs, so customers without a qualifying sign-in do
            // not count, and several visits to one customer count once.
            sql = "select BillId,etypeid,Etypename,billdate,count(distinct Customerid) plannum,count(distinct visited) visitnum from (" + sql
                + ") t group by BillId,etypeid,Etypename,billdate order by billdate";
            // Rows come back ordered by billdate. @ETypeid is sent even when eid is empty and
            // unused.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(sql, Params("@BeginDate", bdate, "@EndDate", edate, "@ETypeid", eid)).Tables[0];
            dt.Columns.Add("lv", typeof(string));
            foreach (DataRow row in dt.Rows)
            {
                int plan = Convert.ToInt32(row["plannum"]);
                // lv is a percentage with two decimals. For example, 8 planned and 6 visited give
                // "75.00". A plan count of 0 gives "0" rather than a division by zero.
                row["lv"] = plan == 0 ? "0" : (Convert.ToInt32(row["visitnum"]) * 100.0 / plan).ToString("0.00", CultureInfo.InvariantCulture);
            }
            return dt;
        }

        /// <summary>
        /// 拜访规划：保存一天的计划（同单号重交时先删旧的），成功 "SUC"，否则 "FAI"
        /// </summary>
        public virtual string VisitPlan(string DbName, string LoginID, string LoginName, string BillDate, string BillNumberID, string Name, string Comment, List<Model.JsonClass.VisitPlan> VisitPlan)
        {
            List<Model.JsonClass.AddBTypeVisitLisit> items = new List<Model.JsonClass.AddBTypeVisitLisit>();
            // A null VisitPlan list is treated as empty, which saves a plan header with no
            // customers.
            foreach (Model.JsonClass.VisitPlan v in VisitPlan ?? new List<Model.JsonClass.VisitPlan>())
            {
                // Each phone item is copied field by field into the shape SaveVisitPlan takes.
                items.Add(new Model.JsonClass.AddBTypeVisitLisit { CustomerID = v.CustomerID, CustomerName = v.CustomerName, Sort = v.Sort, LodeID = v.LodeID, Comment = v.Comment });
            }
            // BillDate is passed as both start and end, so a plan saved this way covers a single
            // day.
            return SaveVisitPlan(DbName, BillNumberID, LoginID, LoginName, Name, BillDate, BillDate, Comment, items);
        }

        /// <summary>
        /// 写一张拜访计划（表头与客户明细）；同单号已有时先删除
        /// </summary>
        protected string SaveVisitPlan(string DbName, string BillId, string ETypeid, string ETypeName, string Name, string BillDate, string EndDate, string Comment, List<Model.JsonClass.AddBTypeVisitLisit> items)
        {
            // One timestamp is shared by the header and all detail rows.
            string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // xact_abort makes any error roll back the whole batch. Deleting the old detail and
            // header rows and inserting the new ones therefore succeed or fail together, which is
            // how resubmitting a bill number replaces it.
            string sql = "set xact_abort on;begin tran;delete from Belrator_EmBaiCusPlan_list where BillId=@BillId;delete from Belrator_EmBaiCusPlan where BillId=@BillId;"
                + "insert into Belrator_EmBaiCusPlan(BillId,ETypeid,Name,ETypeName,BillDate,enddate,comment,deleted,isstop,xiwamaxtime) "
                + "values(@BillId,@ETypeid,@Name,@ETypeName,@BillDate,@enddate,@comment,'0','0',@xiwamaxtime);";
            // A null Name or Comment is stored as '' rather than NULL.
            List<SqlParameter> ps = new List<SqlParameter>(Params("@BillId", BillId, "@ETypeid", ETypeid, "@Name", Name ?? "", "@ETypeName", ETypeName,
                "@BillDate", BillDate, "@enddate", EndDate, "@comment", Comment ?? "", "@xiwamaxtime", time));
            // The counter numbers the detail parameters from 1 so that each row gets its own
            // names, such as @Customerid1 and @Customerid2.
            int sort = 0;
            foreach (Model.JsonClass.AddBTypeVisitLisit item in items)
            {
                sort++;
                sql += "insert into Belrator_EmBaiCusPlan_list(BillId,Customerid,CustomerName,Sort,Lodeid,comment,deleted,isstop,xiwamaxtime) "
                    + "values(@BillId,@Customerid" + sort + ",@CustomerName" + sort + ",@Sort" + sort + ",@Lodeid" + sort + ",@comment" + sort + ",'0','0',@xiwamaxtime);";
                // An empty Sort falls back to the item's position. For example, the third item
                // with no Sort gets "3". A null LodeID or Comment becomes ''.
                ps.AddRange(Params("@Customerid" + sort, item.CustomerID, "@CustomerName" + sort, item.CustomerName,
                    "@Sort" + sort, string.IsNullOrEmpty(item.Sort) ? sort.ToString() : item.Sort, "@Lodeid" + sort, item.LodeID ?? "", "@comment" + sort, item.Comment ?? ""));
            }
            // The batch is sent as one command ending with commit. "SUC" depends only on the
            // helper reporting affected rows above zero.
            return SQLDBManger.getDbHelper(DbName).ExecuteSql(sql + "commit tran", ps.ToArray()) > 0 ? "SUC" : "FAI";
        }
        #endregion

        #region 新增单位（抚州）、盘点状态
        /// <summary>
        /// 抚州版提交单位资料修改（Belrator_UpdateCustomer，待网页审核）："true" 或 "false"。
        /// 该表没有价格类型和登录账户编码列，PriceTypeid、UserCode 不保存。
        /// </summary>
        public virtual string fzUploadData(string DbName, string EditionName, string BTypeID_, string LoginID, string Address, string Person,
            string Mobile, string BTypeName, string Phone, string Comment, string PriceTypeid, string UserCode)
        {
            // The date stored is the day only, without the time.
            string date = DateTime.Now.ToString("yyyy-MM-dd");
            SqlParameter[] ps = Params("@Btypeid", BTypeID_, "@loginid", LoginID, "@NewAddress", Address, "@UpdateReason", Comment, "@Person", Person,
                "@Mobile", Mobile, "@BtypeName", BTypeName, "@Phone", Phone, "@date", date);
            // Chooses update or insert from a separate existence check, so the two steps are not
            // one atomic operation.
            string sql = UpdateCustomerifexists(DbName, BTypeID_)
                ? "update Belrator_UpdateCustomer set loginid=@loginid,NewAddress=@NewAddress,UpdateReason=@UpdateReason,Person=@Person,Mobile=@Mobile,"
                    + "BtypeName=@BtypeName,Phone=@Phone,date=@date,Checkzt='0',Uploadzt='0' where Btypeid=@Btypeid"
                : "insert into Belrator_UpdateCustomer(Btypeid,loginid,OldAddress,NewAddress,UpdateReason,Person,Mobile,Image1,Image2,Image3,Longitude,Latitude,"
                    + "Distance,LineID,BtypeName,Phone,date,Checkzt,Uploadzt) values(@Btypeid,@loginid,'',@NewAddress,@UpdateReason,@Person,@Mobile,'','','','','','','',"
                    + "@BtypeName,@Phone,@date,'0','0')";
            return SQLDBManger.getDbHelper(DbName).ExecuteSql(sql, ps) > 0 ? "true" : "false";
        }

        /// <summary>
        /// 仓库是否正在盘点：有该仓库未通过（Pass 不为 1）且单据日期不晚于 Time 的盘点单（StockCheckIndex）
        /// </summary>
        public virtual bool StockPDState(string DbName, string KTypeID_, string Time)
        {
            // A NULL Pass counts as not passed.
            string sql = "select count(*) from StockCheckIndex where KTypeID=@KTypeID and isnull(Pass,0)=0";
            // With no Time given, any unpassed check of the warehouse counts, whatever its date.
            if (!string.IsNullOrEmpty(Time))
            {
                sql += " and BillDate<=@Time";
            }
            // True as soon as one matching stock check exists.
            return Count(DbName, sql, Params("@KTypeID", KTypeID_, "@Time", Time)) > 0;
        }
        #endregion

        #region 私有
        /// <summary>
        /// A NULL or missing count becomes 0, so the "&gt; 0" tests above read it as absent.
        /// </summary>
        private static int Count(string DbName, string sql, params SqlParameter[] ps)
        {
            object n = GetValue(DbName, sql, ps);
            return n == null ? 0 : Convert.ToInt32(n);
        }

        /// <summary>
        /// Blank or whitespace-only input gives "", so no where clause is added.
        /// </summary>
        private static string Where(string strWhere)
        {
            return string.IsNullOrEmpty(strWhere) || strWhere.Trim() == "" ? "" : " where " + strWhere;
        }

        /// <summary>
        /// The day key is the first ten characters of Time. A null or shorter Time falls back to
        /// today's date in yyyy-MM-dd on the server.
        /// </summary>
        private static string SignDay(Model.Belrator_Signing model)
        {
            return model.Time != null && model.Time.Length >= 10 ? model.Time.Substring(0, 10) : DateTime.Now.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Non-numeric or null text becomes 0 instead of throwing.
        /// </summary>
        private static int ToInt(string value)
        {
            int n;
            return int.TryParse(value, out n) ? n : 0;
        }

        /// <summary>
        /// Invariant culture means "." is always the decimal point. DBNull's ToString is "", so it
        /// fails to parse, and a failed parse leaves n at 0.
        /// </summary>
        private static bool TryNumber(object value, out double n)
        {
            return double.TryParse(value == null ? "" : value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out n);
        }

        /// <summary>
        /// 两个时间文本之间的分钟数；任一无法解析时为 -1
        /// </summary>
        private static double Minutes(object from, string to)
        {
            // TryParse here uses the current culture, unlike TryNumber.
            DateTime t1, t2;
            // -1 signals a missing or unparseable time. Callers treat any negative result as "0".
            if (from == null || !DateTime.TryParse(from.ToString(), out t1) || !DateTime.TryParse(to, out t2))
            {
                return -1;
            }
            // The result can be fractional or negative. For example, from 10:00 to 10:30 gives 30.
            return (t2 - t1).TotalMinutes;
        }

        /// <summary>
        /// 两点间的球面距离（公里）
        /// </summary>
        private static double Distance(double lat1, double lng1, double lat2, double lng2)
        {
            // The haversine formula on a sphere of radius 6371.004 km, with degrees converted to
            // radians first.
            double r1 = lat1 * Math.PI / 180, r2 = lat2 * Math.PI / 180;
            // a is the sine of half the latitude difference and b the sine of half the longitude
            // difference.
            double a = Math.Sin((r2 - r1) / 2), b = Math.Sin((lng2 - lng1) * Math.PI / 180 / 2);
            // The result is in kilometres and is 0 for identical points.
            return 2 * 6371.004 * Math.Asin(Math.Sqrt(a * a + Math.Cos(r1) * Math.Cos(r2) * b * b));
        }
        #endregion

    }
}
