using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// WEB版控制代码的基类：每个版本（CMBV13、ERPA8Top90、FZNetII64、LanriRix、PELTEZA、QPTopV40、SyraNixV81 及其子类）
    /// 重写这里的成员，WEBEditionNameManger 按版本名建出实例。
    /// 七个根版本都实现的成员为 abstract；只有部分版本实现的为 virtual，未实现的版本调用时抛出 NotSupportedException。
    /// 文件末尾是没有版本实现、网页端（WeChatAssistant、Login、Register）直接调用的成员。
    /// </summary>
    public abstract class BaseWEBEditionName
    {
        private NotSupportedException NotInEdition(string member)
        {
            return new NotSupportedException(member + " is not available in edition " + GetType().Name);
        }

        #region 版本实现的成员
        public virtual string AddFastSetRightsGroup(string userid, string limitType, string limitValue)
        {
            throw NotInEdition("AddFastSetRightsGroup");
        }
        public abstract bool AddImgType(string typename, string DBName);
        public virtual bool AddLimitGroup(string limitCode, string limitName, string comment, string DBName)
        {
            throw NotInEdition("AddLimitGroup");
        }
        public abstract bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName);
        public abstract bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName);
        public abstract bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName);
        public abstract bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName);
        public abstract bool AddTrade(string tradeName, string DBName);
        public abstract bool BoolHttpBillBtype(string billnumberId, string DBName);
        public abstract bool BoolPtomoPtype(string billNumberId, string DBName);
        public abstract DataTable CheckCusPtypeAlarmSet(string btypeid, string DBName);
        public abstract bool ClearHttpPromoPtype(string DBName);
        public abstract bool ClearPromo(string DBName);
        public abstract int CopyBasicRights(string loginid, string fromid, string DBName);
        public abstract int CopyDealerPariceRights(string loginid, string fromid, string DBName);
        public abstract bool CopyHttpbill(string btypeid, string billNid, string DBName);
        public abstract int CopyWLTBasicRights(string _LoginID, string FromID, string DBName);
        public abstract bool CreateHttpPromoPtype(string DBName);
        public abstract bool CustomerCheck(string cid, string loginId, string DBName);
        public abstract int DealerIsStop(string loginid, string isstop, string DBName);
        public abstract int DealerLoginSet(string loginid, string loginset, string DBName);
        public abstract bool DealersLeavingorRestore(string Guid, string deleted, string VirualName, string DbName);
        public abstract DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName);
        public abstract bool DelAllRegisterUser(string VirualName, string DbName);
        public virtual bool delBindingPnoneMode(string loginid, string DBName)
        {
            throw NotInEdition("delBindingPnoneMode");
        }
        public virtual int DelCallPlanning(string billid, string DBName)
        {
            throw NotInEdition("DelCallPlanning");
        }
        public abstract int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName);
        public abstract int DelCollection(string nub, string DBName);
        public abstract int DelCusLode(string num, string lodeid, string DBName);
        public abstract bool DelCusPtypeAlarmSet(string btypeid, string billnumberid, string DBName);
        public abstract int DelDealerEditions(string num, string loginid, string DBName);
        public abstract bool DelDealersImieInfo(string pcid, string uniqueid, string VirualName, string DbName);
        public abstract bool DelDealersRegisterUser(string VirualName, string DbName);
        public abstract int DeleteAutoCheckInPerson(string LoginID, string Num, string DBName);
        public abstract int DeleteBtypeLode(string num, string DBName);
        public abstract int DeleteCollectionInfo(string nub, string DBName);
        public virtual int DeleteCommoditiesPhotoes(string ptypeid, string count, string DBName)
        {
            throw NotInEdition("DeleteCommoditiesPhotoes");
        }
        public abstract int DeleteCopyRights(string loginid, string fromid, string DBName);
        public virtual int DeleteImage(string typeid, string num, string DbName)
        {
            throw NotInEdition("DeleteImage");
        }
        public abstract bool deleteImgData(string BillId, string typeid, string DBName);
        public abstract int DeleteModifyBtype(string id, string DBName);
        public virtual int DeleteRelationship(string ptypeid, string DBName)
        {
            throw NotInEdition("DeleteRelationship");
        }
        public virtual int DeleteTags(string nub, string DBName)
        {
            throw NotInEdition("DeleteTags");
        }
        public abstract int DeleteUserRights(string LoginID, int Num, string DBName);
        public abstract int DeleteWLTRights(string _LoginID, string FromID, string DBName);
        public abstract int DelHolidayData(string num, string DBName);
        public abstract bool delHttpBill(string billid, string DBName);
        public abstract bool DelHttpPtype(string typeid, string billnid, string DBName);
        public abstract bool DelImageSeals(string DBName);
        public abstract bool DelImageSealsGy(string DBName);
        public abstract bool DelImieInfo(string pcid, string uniqueid, string VirualName, string DbName);
        public virtual int DelJurisdiction(string num, string rightid, string DBName)
        {
            throw NotInEdition("DelJurisdiction");
        }
        public virtual bool DelLimitGroup(string id, string DBName)
        {
            throw NotInEdition("DelLimitGroup");
        }
        public abstract int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName);
        public abstract int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName);
        public abstract int DelNotice(string noticeid, string DBName);
        public abstract int DelPersonData(string LoginID, string DBName);
        public abstract bool DelPrmnotionData(string Id, string DBName);
        public abstract bool DelPromoBtypeByID(string btypeid, string billnumberId, string DBName);
        public abstract bool DelPromoEtype(string typeid, string billNumberID, string DBName);
        public abstract bool delPromoPtype_List(string typeid, string billnumberid, string DBName);
        public abstract bool DelPromoPtypeByID(string typeid, string billNumberID, string DBName);
        public abstract bool DelPromoStockByID(string typeid, string billNumberID, string DBName);
        public abstract bool DelPtypeAlarmSetNull(string DBName);
        public abstract bool DelPtypeGroup(string ptypeId, string DBName);
        public abstract bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName);
        public abstract int DelSimpleCallPlanning(string billid, string DBName);
        public abstract bool DelTrade(int Nub, string DBName);
        public abstract bool DelUplodaLogoImg(string DBName);
        public virtual bool DeveloperLogin(string username, string password, string DBName)
        {
            throw NotInEdition("DeveloperLogin");
        }
        public abstract bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName);
        public virtual bool EditLimitGroup(string LimitId, string limitCode, string limitName, string comment, string DBName)
        {
            throw NotInEdition("EditLimitGroup");
        }
        public abstract bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName);
        public abstract bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName);
        public abstract bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName);
        public virtual bool ExistEditLimitGroup(string LimitId, string limitCode, string limitName, string DBName)
        {
            throw NotInEdition("ExistEditLimitGroup");
        }
        public virtual bool ExistLimitGroup(string limitCode, string limitName, string DBName)
        {
            throw NotInEdition("ExistLimitGroup");
        }
        public virtual int ExistsRelationship(string ptypeid, string classid, string DBName)
        {
            throw NotInEdition("ExistsRelationship");
        }
        public abstract string GenerateId();
        public virtual int GetAddressResolution(string btypeid, string Longitude, string Latitude, string DBName)
        {
            throw NotInEdition("GetAddressResolution");
        }
        public abstract DataTable GetAlertUserConfiguration(string DBName);
        public abstract DataTable GetALLAutoCheckInList(string DBName);
        public virtual DataTable GetAllCallPlanningList(string DBName)
        {
            throw NotInEdition("GetAllCallPlanningList");
        }
        public abstract DataTable GetAllRegisterInfo(string virtualname, string DbName);
        public abstract int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName);
        public abstract DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName);
        public abstract DataTable GetAttendanceSetting(string DBName);
        public abstract DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName);
        public abstract DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName);
        public abstract DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName);
        public abstract int GetBackcustomerSelect(string parid, string DBName);
        public abstract DataTable GetBackcustomerSelect(int pagesize, int page, string parid, string DBName);
        public abstract DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId);
        public virtual DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            throw NotInEdition("GetBelratorUser");
        }
        public abstract DataTable GetBelratorUserRight(int page, int pagesize, ref int count, string loginid, string DBName);
        public abstract DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName);
        public abstract DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName);
        public abstract DataTable GetBranchBack(int pagesize, int page, string parid, string DBName);
        public abstract int GetBranchCount(string selType, string nameORcode, string parid, string DBName);
        public abstract int GetBranchCountBack(string parid, string DBName);
        public virtual DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy)
        {
            throw NotInEdition("GetBtypeSignList");
        }
        public virtual DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            throw NotInEdition("GetCallPlanningDetailList");
        }
        public virtual DataTable GetCallPlanningList(int page, int pagesize, ref int count, string loginid, string date, string endDate, string DBName)
        {
            throw NotInEdition("GetCallPlanningList");
        }
        public abstract DataTable GetCollectionInfoList(string fullname, string loginname, string usercode, string DBName);
        public virtual DataTable GetCommoditiesByGroup(string PtypeCode, string DBName)
        {
            throw NotInEdition("GetCommoditiesByGroup");
        }
        public virtual DataTable GetCommoditiesInfo(int page, int pagesize, ref int count, string parid, string typeid, string contion, string search, string DBName)
        {
            throw NotInEdition("GetCommoditiesInfo");
        }
        public abstract DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName);
        public abstract DataTable GetCopyDealerRightsList(string strWhere, string DBName);
        public abstract DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn);
        public virtual DataTable GetCusByLode(string strWhere, string DBName)
        {
            throw NotInEdition("GetCusByLode");
        }
        public abstract DataTable GetCusName(string DBName);
        public abstract DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName);
        public abstract DataTable GetCusSignimageCountList(string starttime, string endtime, string btypeid, string ifs, string chk1, string chk2, string DBName);
        public abstract DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName);
        public abstract DataTable GetCustomerAdds(string parid, string DBName);
        public abstract DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName);
        public abstract DataTable GetCustomerById(string customerid, string DBName);
        public abstract DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName);
        public abstract DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName);
        public abstract int GetCustomerCount(string name, string parid, string DBName);
        public abstract int GetCustomerCountBack(string parid, string DBName);
        public abstract DataTable GetCustomeresByLode(string strWhere, string DBName);
        public virtual DataTable GetCustomersdByloginid(string lode, string billid, string DBName)
        {
            throw NotInEdition("GetCustomersdByloginid");
        }
        public abstract int GetcustomerSelect(string selType, string nameORcode, string parid, string DBName);
        public abstract DataTable GetcustomerSelect(string selType, string nameORcode, int pagesize, int page, string parid, string DBName);
        public virtual DataTable GetCustomersInfo(int page, int pagesize, ref int count, string typeid, string leveal, string DBName)
        {
            throw NotInEdition("GetCustomersInfo");
        }
        public virtual DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            throw NotInEdition("GetData");
        }
        public abstract DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName);
        public abstract DataTable GetDataBy(string virualname, string DbName);
        public abstract DataTable GetDataByCus(string contion, string DbName);
        public abstract List<Model.Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName);
        public abstract DataTable GetDataByDate(string contion, string DbName);
        public virtual List<Model.Belrator_UpimageModel> GetDataByDateDetail(string Date, string dateType, string pagetype, string DbName)
        {
            throw NotInEdition("GetDataByDateDetail");
        }
        public abstract DataTable GetDataByEmp(string contion, string DbName);
        public abstract List<Model.Belrator_UpimageModel> GetDataByEmpDetail(string eTypeid, string dateType, string pagetype, string DbName);
        public abstract DataTable GetDataByImgType(string contion, string DbName);
        public virtual List<Model.Belrator_UpimageModel> GetDataByTypeDetail(string imgType, string dateType, string pagetype, string DbName)
        {
            throw NotInEdition("GetDataByTypeDetail");
        }
        public abstract DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName);
        public abstract DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName);
        public abstract DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName);
        public abstract DataTable GetDealerEditionTableList(string DBName);
        public abstract DataTable GetDealerMobileTree(string DBName);
        public abstract DataTable GetDealersData(string VirualName, string DbName);
        public abstract DataTable GetDealerSerTree(string DBName);
        public abstract DataTable GetDealersRegisterInfo(string VirualName, string DbName);
        public abstract int GetDealersRegisterUserCount(string VirualName, string DbName);
        public abstract DataTable GetDealersSysdata(string DBName);
        public abstract DataTable GetDealerstRegisterIstop(string virtualname, string DbName);
        public abstract DataTable GetDealersUserLife(string VirualName, string DbName);
        public abstract DataTable GetDefPriceID(string DbName);
        public abstract DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName);
        public virtual DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            throw NotInEdition("GetEmBaiCusPlanById");
        }
        public abstract DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName);
        public abstract DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName);
        public abstract DataTable GetExcelData(string loginId, string cusname, string nub, string DBName);
        public abstract DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName);
        public abstract DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName);
        public abstract DataTable GetFastCommodities(string DBName);
        public virtual DataTable GetFastSetCommoditiesRights(string DBName)
        {
            throw NotInEdition("GetFastSetCommoditiesRights");
        }
        public virtual DataTable GetFastSetRightsGroup(string DBName)
        {
            throw NotInEdition("GetFastSetRightsGroup");
        }
        public abstract DataTable GetFrontDeskGlobalConfiguration(string DBName);
        public abstract DataTable GetHolidayList(string aType, string DBName);
        public abstract DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count, string DBName);
        public abstract DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName);
        public abstract string GetIfRegister(string DbName);
        public virtual DataTable GetImageByCusDETAIL(string BTYPEID, string choosetype, string DbName)
        {
            throw NotInEdition("GetImageByCusDETAIL");
        }
        public virtual DataTable GetImageByDateDetail(string Date, string choosetype, string DbName)
        {
            throw NotInEdition("GetImageByDateDetail");
        }
        public virtual DataTable GetImageByEmpDetail(string ETYPEID, string choosetype, string DbName)
        {
            throw NotInEdition("GetImageByEmpDetail");
        }
        public virtual DataTable GetImageByTypeDetail(string TYPEID, string choosetype, string DbName)
        {
            throw NotInEdition("GetImageByTypeDetail");
        }
        public abstract DataTable GetImgType(string DbName);
        public abstract DataTable GetIndustryType(string DBName);
        public abstract DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName);
        public virtual DataTable GetisstopUserRegister(string typeid, string VirualName, string DBName)
        {
            throw NotInEdition("GetisstopUserRegister");
        }
        public abstract DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName);
        public abstract DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName);
        public virtual DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            throw NotInEdition("Getlodecus");
        }
        public virtual DataTable GetLodeCusList(string lode, string DBName)
        {
            throw NotInEdition("GetLodeCusList");
        }
        public virtual DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {
            throw NotInEdition("GetLodeCusListByLodeid");
        }
        public abstract DataTable GetLoginData(string imie, string name, string type, string tel, string virual, string DbName);
        public abstract DataTable GetLoginUserList(string DbName);
        public abstract DataTable GetMaxBIllcode(string type, string DBName);
        public abstract DataTable GetModifyCustomerList(string uploadliginid, string shnehezt, string uploadzt, string stardate, string enddate, string customerId, string loginUser, string DBName);
        public abstract DataTable GetNewAutoCheckInPersonList(int page, int pagesize, ref int count, string where, string DBName);
        public virtual DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName)
        {
            throw NotInEdition("GetNewCallPlanningList");
        }
        public virtual DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            throw NotInEdition("GetNewSimpleCallPlanningList");
        }
        public abstract DataTable GetNoticeById(string noticeid, string DBName);
        public virtual DataTable GetNotInRights(string loginid, string DBName)
        {
            throw NotInEdition("GetNotInRights");
        }
        public abstract int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode, string DBName);
        public abstract DataTable GetOriginatorSList(string aSel, string aCondition, string DBName);
        public abstract DataTable GetPersonList(string DBName);
        public virtual DataTable GetPhotoDetailDataUrl(string id, string dateType, string pagetype, string DbName)
        {
            throw NotInEdition("GetPhotoDetailDataUrl");
        }
        public abstract DataTable GetPhotoQueryList(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, int pagesize, int page, ref int count, string DBName);
        public abstract DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName);
        public abstract DataTable GetPhotosById(string BillId, string typename, string DBName);
        public virtual DataTable GetPhotosList(string numcount, string ptypeid, string DBName)
        {
            throw NotInEdition("GetPhotosList");
        }
        public virtual DataTable GetPhotosWallList(string ptypeid, string DBName)
        {
            throw NotInEdition("GetPhotosWallList");
        }
        public abstract DataTable GetPricePriority(string DBName);
        public abstract DataTable GetPromoBtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName);
        public abstract DataTable GetPromoEtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName);
        public abstract DataTable GetPromoGive(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName);
        public abstract DataTable GetPromoPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName);
        public abstract DataTable GetPromoRule(string ptypeId, string strDateLD, string endDateLD, string strDateCX, string endDateCX, int pageSize, int page, ref int counts, string DBName);
        public abstract DataTable GetPromoStock(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName);
        public abstract DataTable GetPtypeById(string typeId, string DBName);
        public abstract DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName);
        public abstract DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName);
        public abstract DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName);
        public abstract DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName);
        public abstract DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName);
        public virtual DataTable GetRALMEVELCommoditiesTreeList(string DBName)
        {
            throw NotInEdition("GetRALMEVELCommoditiesTreeList");
        }
        public virtual DataTable GetRALMEVELCustomersTreeList(string DBName)
        {
            throw NotInEdition("GetRALMEVELCustomersTreeList");
        }
        public virtual DataTable GetRALMEVELUserRegisterInfo(string DbName)
        {
            throw NotInEdition("GetRALMEVELUserRegisterInfo");
        }
        public abstract DataTable GetRegisteList(string VirualName, string DbName);
        public abstract bool GetRegister(string DbName);
        public abstract DataTable GetRegisterIDIstop(string virtualname, string DbName);
        public virtual DataTable GetRightsByRightsGroupId(string id, string DBName)
        {
            throw NotInEdition("GetRightsByRightsGroupId");
        }
        public virtual DataTable GetRightsGroup(string DBName, int pagesize, int page, ref int count)
        {
            throw NotInEdition("GetRightsGroup");
        }
        public abstract DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName);
        public virtual DataTable GetSaleReportPriceDetail(string billid, string DbName)
        {
            throw NotInEdition("GetSaleReportPriceDetail");
        }
        public virtual DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
        {
            throw NotInEdition("GetSaleReportPriceList");
        }
        public virtual DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            throw NotInEdition("GetSelectCustomersToSimple");
        }
        public virtual DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            throw NotInEdition("GetSimpleCallPlanningDetailList");
        }
        public virtual DataTable GetSimpleCallPlanningList(string begindate, string enddate, string etypeid, string customerid, string DBName)
        {
            throw NotInEdition("GetSimpleCallPlanningList");
        }
        public virtual DataTable GetSimpleCallPlannings(string DBName)
        {
            throw NotInEdition("GetSimpleCallPlannings");
        }
        public abstract DataTable GetSimpleCustomeres(string customerid, string DBName);
        public abstract DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName);
        public abstract DataTable GetStoreBack(int pagesize, int page, string parid, string DBName);
        public abstract int GetStoreCount(string selType, string nameORcode, string parid, string DBName);
        public abstract int GetStoreCountBack(string parid, string DBName);
        public abstract DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string DBName);
        public abstract DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName);
        public abstract DataTable GetTableSet(string DBName);
        public abstract DataTable GetTableSetAll(string DbName);
        public virtual DataTable GetTagsList(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            throw NotInEdition("GetTagsList");
        }
        public virtual string GetTagsName(string ptypeid, string DBName)
        {
            throw NotInEdition("GetTagsName");
        }
        public abstract string GetTijiao(string DbName);
        public abstract DataTable GetTimeset(string DBName);
        public abstract DataTable GetTimeSpanSign(string DBName);
        public abstract DataTable GetTreeTabel(string DBName, string sql);
        public virtual DataTable GetUnitName(string typeid, string DBName)
        {
            throw NotInEdition("GetUnitName");
        }
        public abstract DataTable GetUpdateCustomerImage(string id, string DBName);
        public abstract DataTable GetUserDataTable(string DBName);
        public abstract DataTable GetUserLife(string VirualName, string DbName);
        public abstract DataTable GetUserList(string DBName);
        public abstract DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName);
        public abstract int GetUserRegisterCount(string VirualName, string DbName);
        public abstract DataTable GetUserRegisterInfo(string imie, string name, string type, string tel, string order, string virualname, string DbName);
        public abstract string GetVarName(System.Linq.Expressions.Expression<Func<string, string>> exp);
        public virtual DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
            throw NotInEdition("GetViewCusBaiFangList");
        }
        public virtual DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
        {
            throw NotInEdition("GetVisitDetailList");
        }
        public virtual DataTable GetWallShowPhotoes(string numcount, string ptypeid, string DBName)
        {
            throw NotInEdition("GetWallShowPhotoes");
        }
        public abstract DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName);
        public abstract DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName);
        public virtual DataTable GetWLTCommoditiesRightsList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            throw NotInEdition("GetWLTCommoditiesRightsList");
        }
        public virtual DataTable GetWLTCommoditiesTreeList(string DBName)
        {
            throw NotInEdition("GetWLTCommoditiesTreeList");
        }
        public abstract DataTable GetWLTCopyRightsList(string where, string DBName);
        public virtual DataTable GetWLTCustomersTreeList(string DBName)
        {
            throw NotInEdition("GetWLTCustomersTreeList");
        }
        public virtual DataTable GetWLTMobileTreeList(string DBName)
        {
            throw NotInEdition("GetWLTMobileTreeList");
        }
        public virtual DataTable GetWLTPriceRightsList(string userid, string DBName)
        {
            throw NotInEdition("GetWLTPriceRightsList");
        }
        public virtual DataTable GetWLTRightsSetting(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            throw NotInEdition("GetWLTRightsSetting");
        }
        public virtual DataTable GetWLTServTreeList(string DBName)
        {
            throw NotInEdition("GetWLTServTreeList");
        }
        public abstract DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName);
        public virtual DataTable GetWLTUserRegisterInfo(string DbName)
        {
            throw NotInEdition("GetWLTUserRegisterInfo");
        }
        public virtual DataTable GetWLTUserRightsList(int page, int pagesize, ref int count, string DBName)
        {
            throw NotInEdition("GetWLTUserRightsList");
        }
        public virtual DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            throw NotInEdition("GetWLTWarehousesRights");
        }
        public abstract int GetWorkDay(string DBName);
        public virtual DataTable GetWTCompaniesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            throw NotInEdition("GetWTCompaniesRights");
        }
        public abstract string GetZHOUQI(string DBName);
        public virtual int IfCommoditiesImagesExists(string ptypeid, string nubcount, string DBName)
        {
            throw NotInEdition("IfCommoditiesImagesExists");
        }
        public abstract bool ifdate(string weeks, string DBName);
        public abstract string ifdatecount(string weeks, string DBName);
        public abstract bool ifdatejiaban(string weeks, string DBName);
        public virtual DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            throw NotInEdition("IfExistDate");
        }
        public abstract int ifExistLodeName(string lodeName, string type, string etypeid, string DBName);
        public abstract bool ifweeks(string weeks, string DBName);
        public abstract DataTable ImageType(string DBName);
        public abstract DataTable ImageViewShow(string Billid, string typeName, string DBName);
        public abstract bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName);
        public abstract bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName);
        public abstract bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName);
        public abstract int InsertDealerUsers(DataTable dt, string DBName);
        public virtual int InsertImages(string typeid, string DBName)
        {
            throw NotInEdition("InsertImages");
        }
        public abstract bool InsertIntoPromo(string billNumberID, string DBName);
        public abstract bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName);
        public virtual bool IsCheckReport(string billid, string DbName)
        {
            throw NotInEdition("IsCheckReport");
        }
        public abstract string IsDealerUserPower(string DBName);
        public abstract bool IsHaveDealersData(string DbName);
        public abstract int IsHavePerson(string LoginID, string DBName);
        /// <summary>
        /// 高清晰模式：设置行 isHighModle 的 typevalues 为“是”（Home/Default 每个版本都调用；LanriRix、ERPA8Top90、SyraNixV81 用此默认）
        /// </summary>
        public virtual bool isHighModle(string DbName)
        {
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(" select * from Belrator_Sysdata where typename='isHighModle'").Tables[0];
            return dt.Rows.Count != 0 && dt.Rows[0]["typevalues"].ToString() == "是";
        }
        public abstract bool IsImgType(string typename, string DBName);
        public abstract bool IsOrStopBranch(string EditionName);
        public abstract int isrecord(string LoginID, string DBName);
        public virtual int isResolutionAddress(string btypeid, string DBName)
        {
            throw NotInEdition("isResolutionAddress");
        }
        public virtual string IsStockStandards(string DBName)
        {
            throw NotInEdition("IsStockStandards");
        }
        public virtual DataTable IsUserLimit(string loginid, string DBName)
        {
            throw NotInEdition("IsUserLimit");
        }
        public virtual string IsUserPower(string DBName)
        {
            throw NotInEdition("IsUserPower");
        }
        public abstract bool LeavingorRestong(string Guid, string deleted, string VirualName, string DbName);
        public abstract bool LoadMainImage(string DBName, int intfile);
        public abstract int NewBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string DBName);
        public virtual int NewCommoditiesPhotoes(string ptypeid, byte[] imageBytes, string DBName)
        {
            throw NotInEdition("NewCommoditiesPhotoes");
        }
        public abstract int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes, string DBName);
        public abstract int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName);
        public virtual int NewRelationship(string nub, string ptypeid, string classid, string DBName)
        {
            throw NotInEdition("NewRelationship");
        }
        public virtual int NewSeal(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            throw NotInEdition("NewSeal");
        }
        public abstract int NewSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName);
        public abstract int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID, string OperationType, string DBName);
        public virtual int OpenMessageRights(string loginid, string DBName)
        {
            throw NotInEdition("OpenMessageRights");
        }
        public virtual int Permissions(string limit, string loginid, string DBname)
        {
            throw NotInEdition("Permissions");
        }
        public virtual int PLImportEmploee(string DBName, ref string fullName, string etypeid)
        {
            throw NotInEdition("PLImportEmploee");
        }
        public abstract bool PLTJData(string typeid, string DBName);
        public abstract bool PricePrioritySetMove(string Pricekey, string Sort, string Pricekeyon, string Sorton, string DBName);
        public virtual DataTable RefreshImage(string DbName)
        {
            throw NotInEdition("RefreshImage");
        }
        public abstract int RepeatLoginID(string LoginID, string DBName);
        public abstract bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName);
        public abstract bool SaveAttendanceData(string KaoqinWeeks, string KaoqinBeginTime, string KaoqinEndTime, string KaoqinLAteTime, string KaoqinLAteTime2, string KaoqinoverTime, string KaoqinoverTime2, string Kaoqincompanyaddress, string kaoqincompanylat, string Kaoqinrange, string ifPhoto, string DBName);
        public virtual int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId, string DBName)
        {
            throw NotInEdition("SaveCallPlanning");
        }
        public abstract int SaveCustomerLine(string sql, string DBName);
        public abstract int SaveHoliday(string KaoqinDate, string type, string DBName);
        public abstract bool SaveHttpPtype(string ptypeId, string billNid, string DBName);
        public virtual int SaveLatLong(string Lat, string Long, string typeid, string DBName)
        {
            throw NotInEdition("SaveLatLong");
        }
        public abstract int SaveModifyBtype(string typeid, string newPerson, string newTel, string newPhone, string newAddress, string btypeName, string DBName);
        public abstract int SavePersonData(string[] LoginID, string[] LoginName, string DBName);
        public abstract DataTable SavePromoGive(ref int count, string btypeid, string billNid, int pagesize, int page, string DBName);
        public abstract bool SavePromoHttpPtpype(string billNid, string DBName);
        public abstract bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName);
        public abstract bool SaveSetting(string DBName, string[] setData);
        public abstract bool SaveSetting(string DBName, string TypeName, string TypeValues);
        public virtual int SaveStockStandard(string value1, string value2, string typeid, string DBName)
        {
            throw NotInEdition("SaveStockStandard");
        }
        public abstract bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName);
        public abstract bool SaveUserConfiguration(string DefaultStock, string UsePriceTrack, string IfNewDataUpdate, string DefaultPriceWay, string Defaultpriceset, string UserPower, string StockStandards, string IsDefaultPrice, string DBName);
        public abstract DataTable seleceMainImage(string DBName);
        public abstract DataTable SelectCustomersByCusId(string billid, string customerid, string DBName);
        public abstract int SetDealerProducer(string btypeid, string fullname, string DBName);
        public abstract bool SethttpPricQty(string price, string qty, string billNid, string DBName);
        public abstract int SetNextDealerUsers(string id, string name, string DBName);
        public abstract bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string billNid, string DBName);
        public abstract bool SetPrices(string price, string billNumberID, string DBName);
        public virtual int SetProducer(string btypeid, string fullname, string DBName)
        {
            throw NotInEdition("SetProducer");
        }
        public abstract bool SetPromoptype(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string billNumberID, string DBName);
        public abstract bool SetPromoptype_List(string typeid, string fieldValue, string fieldName, string fieldValue2, string fieldName2, string DBName);
        public abstract bool SetPtypeqty(string pqty, string billNumberID, string DBName);
        public abstract bool SetQty(string qty, string DBName);
        public abstract bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName);
        public virtual int TagsIsExitsts(string classname, string DBName)
        {
            throw NotInEdition("TagsIsExitsts");
        }
        public abstract bool UpdataTypeName(string typename, string num, string DBName);
        public abstract int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName);
        public abstract int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName);
        public virtual bool updateBindingPnoneMode(string loginid, string guid, string DBName)
        {
            throw NotInEdition("updateBindingPnoneMode");
        }
        public abstract int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName);
        public abstract int UpdateBtypeLode(string lodeusercode, string lodename, string etypeid, string lodecomment, string num, string DBName);
        public abstract DataTable UpdateBtypeModify(string typeid, string DBName);
        public virtual int UpdateCommoditiesImages(string ptypeid, string nub, byte[] imageBytes, string DBName)
        {
            throw NotInEdition("UpdateCommoditiesImages");
        }
        public abstract int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName);
        public abstract int updatedata(string begindate, string enddate, string weeks, string DBName);
        public abstract int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName);
        public abstract bool UpdateDealersData(Model.Belrator_Register model, string virualname, string DbName);
        public abstract bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string DbName);
        public abstract bool UpdateDealersOne(string imie, string VirualName, string DbName);
        public abstract bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName);
        public abstract bool UpdateDealersUserUpID(string Guid, string upid, string VirualName, string DbName);
        public abstract int UpdateDealerUserRights(string LoginName, string empid, string empname, string salid, string salname, string clientid, string clientname, string password, string comment, string DBName);
        public virtual int UpdateFastSetRightsGroup(string sql, string DBName)
        {
            throw NotInEdition("UpdateFastSetRightsGroup");
        }
        public abstract bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName);
        public virtual int UpdateImage2(byte[] imageBytes, string DBName)
        {
            throw NotInEdition("UpdateImage2");
        }
        public virtual int UpdateImage3(byte[] imageBytes, string DBName)
        {
            throw NotInEdition("UpdateImage3");
        }
        public abstract bool UpdateImgType(string isstop, string typeusercode, string DBName);
        public virtual int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            throw NotInEdition("UpdateJurisdiction");
        }
        public abstract bool UpdateLatitudeLongitude(string DBName, string lonLat);
        public abstract bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName);
        public abstract bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName);
        public abstract bool UpdateMainImage(string DBName, string path);
        public abstract bool UpdateMainLog(string DBName, string path);
        public abstract int UpdateNotice(string delimage, string noticeid, string title, string begindate, string enddate, string content, string loginid, string imageBytes, string DBName);
        public abstract int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName);
        public abstract bool UpdateOne(string imie, string VirualName, string DbName);
        public abstract bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName);
        public abstract int UpdatePtypeAlarmSetValue(string btypeid, string fieldValue, string fieldValue2, string type, string billnumberid, string DBName);
        public abstract bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName);
        public virtual int UpdateResolutionAddress(string btypeid, string Longitude, string Latitude, string DBName)
        {
            throw NotInEdition("UpdateResolutionAddress");
        }
        public virtual int UpdateSeal(byte[] imageBytes, string indexnum, int imagenum, string DBName)
        {
            throw NotInEdition("UpdateSeal");
        }
        public abstract int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName);
        public virtual int UpdateTags(string operation, string nub, string classname, string comment, string DBName)
        {
            throw NotInEdition("UpdateTags");
        }
        public abstract int UpdateTimeset(string tine, string DBName);
        public abstract int UpdateTimeSpanSign(string tine, string DBName);
        public abstract bool UpdateUserUpID(string Guid, string upid, string VirualName, string DbName);
        public abstract int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName);
        public abstract int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName);
        public virtual int UpdateWLTCommoditiesRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            throw NotInEdition("UpdateWLTCommoditiesRights");
        }
        public virtual int UpdateWLTCompaniesRights(string EditionName, string BCode, string BZT, string UserId, string DBName)
        {
            throw NotInEdition("UpdateWLTCompaniesRights");
        }
        public abstract bool UpdateWltdata(Model.Belrator_Register model, string virualname, string DbName);
        public abstract int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName);
        public virtual int UpdateWLTPriceRights(string userid, string pricetypeid, string pricetypename, string operation, string DBName)
        {
            throw NotInEdition("UpdateWLTPriceRights");
        }
        public abstract int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName);
        public virtual int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {
            throw NotInEdition("UpdateWLTWarehousesRights");
        }
        public abstract bool UpdatSetIsHide(string isHide, string BillName, string DBName);
        public abstract bool UploadImageSeals(string imgsrc, byte[] imgimageBytes, string DBName);
        public abstract bool UploadImageSealsGy(string imgsrc, byte[] imgimageBytes, string DBName);
        public abstract int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName);
        public abstract int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName);
        public abstract string Week(string days);
        #endregion

        #region 所有版本共用（网页端直接调用）

        /// <summary>
        /// 站点（虚拟目录）条件：虚拟目录名为空时匹配 Virtual 为空或 NULL 的行
        /// </summary>
        private const string VirtualCondition = " (Virtual=@Virtual or (@Virtual='' and Virtual is null)) ";

        /// <summary>
        /// 公司信息与账套表所在的系统库（Belrator_ZT 所在库，见 NewLoginBLL）
        /// </summary>
        private const string SystemDBName = "RalmevelSystemData";

        /// <summary>
        /// 网页登录：登录名或登录ID与密码相符、未停用、未删除的操作员（列 LoginID、SysType 等）
        /// </summary>
        public virtual DataTable Login(string username, string password, string DBname)
        {
            string sql = "select * from Belrator_User where (LoginID=@UserName or LoginName=@UserName) and PassWord=@PassWord and IsStop='0' and Deleted='0'";
            return SQLDBManger.getDbHelper(DBname).Query(sql, new SqlParameter("@UserName", username ?? ""), new SqlParameter("@PassWord", password ?? "")).Tables[0];
        }

        /// <summary>
        /// 本机硬件码（注册表 GUID 加网卡地址），与手机端 NEWBelrator_VirtualData 相同
        /// </summary>
        public virtual string GetPCMACaddress(string name)
        {
            return new global::DBUtility.PhoneInterface.NEWBelrator_VirtualData().GetPCMACaddress(name);
        }

        /// <summary>
        /// 按设备号（Imie）查本站点的登录绑定码数据
        /// </summary>
        public virtual DataTable GetLoginData(string imie, string virual, string DbName)
        {
            string sql = "select Guid,UpID,UserName,PhoneType,PhoneTel,Imie,UsePeople,LoginDate,Virtual,deleted from Belrator_RegisterUser where Imie=@Imie and " + VirtualCondition + " order by num";
            return SQLDBManger.getDbHelper(DbName).Query(sql, new SqlParameter("@Imie", imie ?? ""), new SqlParameter("@Virtual", virual ?? "")).Tables[0];
        }

        /// <summary>
        /// 激活成功而没有可停用的注册申请（DelImieInfo 未改到行）时，补记这次注册的数据，记为已用（IsStop='1'）
        /// </summary>
        public virtual bool IsNullRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company,
                    string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            string sql = "insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual)" +
                         " values(@RegisterType,@RegisterUniqueID,@PCHardWareInfo,@Cusercode,@Company,@Sheng,@Shi,@Person,@Tel,@Usercount,@Payfor,@banben,'1',@Virtual)";
            return SQLDBManger.getDbHelper(DbName).ExecuteSql(sql,
                new SqlParameter("@RegisterType", type ?? ""), new SqlParameter("@RegisterUniqueID", uniqueid ?? ""), new SqlParameter("@PCHardWareInfo", pcid ?? ""),
                new SqlParameter("@Cusercode", Cusercode ?? ""), new SqlParameter("@Company", Company ?? ""), new SqlParameter("@Sheng", Sheng ?? ""),
                new SqlParameter("@Shi", Shi ?? ""), new SqlParameter("@Person", Person ?? ""), new SqlParameter("@Tel", Tel ?? ""),
                new SqlParameter("@Usercount", Usercount ?? ""), new SqlParameter("@Payfor", PayFor ?? ""), new SqlParameter("@banben", banben ?? ""),
                new SqlParameter("@Virtual", virualname ?? "")) > 0;
        }

        /// <summary>
        /// 保存促销单后，只清除这张单据在共用临时表 HttpPromoPtype 中的数据（其他用户正在编辑的单据保留）
        /// </summary>
        protected bool ClearHttpPromoBill(string billNid, string DBName)
        {
            SQLDBManger.getDbHelper(DBName).ExecuteSql("delete HttpPromoPtype where BillNumberID=@BillNumberID", new SqlParameter("@BillNumberID", billNid ?? ""));
            return true;
        }

        /// <summary>
        /// 将数值字符串转换为SQL数值文本
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>数值文本</returns>
        protected static string SqlNumber(string value)
        {
            return decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        #region 微信助手

        /// <summary>
        /// 微信联系人（belrator_wxusertable），列名按网页端读取的名称给出：SysID、WeChatID、LoginID、Mobile、Person、State、Comment、Cfilldt
        /// </summary>
        /// <param name="where">调用方给出的条件，如 " sysid='...'"</param>
        public virtual DataTable getdatatable(string DBName, string where)
        {
            string sql = "select * from (select wxuserid SysID,Wxno WeChatID,userid LoginID,Mobile,Person,Cstatus State,Cmarks Comment,Cfilldt,codenumber Codenumber from belrator_wxusertable) wx where " + where;
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 新增微信联系人
        /// </summary>
        public virtual bool savedata(string DBName, string wxuserid, string wechatid, string loginid, string mobile, string person, string comment)
        {
            string sql = "insert into belrator_wxusertable(wxuserid,codenumber,Wxno,Mobile,Person,userid,Cfilldt,Cstatus,Cmarks) values(@wxuserid,'',@Wxno,@Mobile,@Person,@userid,@Cfilldt,'0',@Cmarks)";
            return SQLDBManger.getDbHelper(DBName).ExecuteSql(sql,
                new SqlParameter("@wxuserid", wxuserid ?? ""), new SqlParameter("@Wxno", wechatid ?? ""), new SqlParameter("@Mobile", mobile ?? ""),
                new SqlParameter("@Person", person ?? ""), new SqlParameter("@userid", loginid ?? ""),
                new SqlParameter("@Cfilldt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), new SqlParameter("@Cmarks", comment ?? "")) > 0;
        }

        /// <summary>
        /// 修改微信联系人
        /// </summary>
        public virtual bool updata(string DBName, string wxuserid, string wechatid, string loginid, string mobile, string person, string comment)
        {
            string sql = "update belrator_wxusertable set Wxno=@Wxno,userid=@userid,Mobile=@Mobile,Person=@Person,Cmarks=@Cmarks where wxuserid=@wxuserid";
            return SQLDBManger.getDbHelper(DBName).ExecuteSql(sql,
                new SqlParameter("@Wxno", wechatid ?? ""), new SqlParameter("@userid", loginid ?? ""), new SqlParameter("@Mobile", mobile ?? ""),
                new SqlParameter("@Person", person ?? ""), new SqlParameter("@Cmarks", comment ?? ""), new SqlParameter("@wxuserid", wxuserid ?? "")) > 0;
        }

        /// <summary>
        /// 解绑：删除微信联系人
        /// </summary>
        public virtual bool deletedata(string DBName, string wxuserid)
        {
            string sql = "delete from belrator_wxusertable where wxuserid=@wxuserid";
            return SQLDBManger.getDbHelper(DBName).ExecuteSql(sql, new SqlParameter("@wxuserid", wxuserid ?? "")) > 0;
        }

        /// <summary>
        /// 推送类型（Belrator_wxsendtable，列 SendID）
        /// </summary>
        public virtual DataTable getdataSendtable(string DBName, string where)
        {
            string sql = "select * from Belrator_wxsendtable where " + where;
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 给微信联系人订上一种推送（Belrator_wxuserepeatertable）
        /// </summary>
        public virtual bool saveretypeuserdata(string DBName, string sysid, string sendid, string wxuserid)
        {
            string sql = "insert into Belrator_wxuserepeatertable(Sysid,ReTypeid,wxuserid,Cstatus) values(@Sysid,@ReTypeid,@wxuserid,'0')";
            return SQLDBManger.getDbHelper(DBName).ExecuteSql(sql,
                new SqlParameter("@Sysid", sysid ?? ""), new SqlParameter("@ReTypeid", sendid ?? ""), new SqlParameter("@wxuserid", wxuserid ?? "")) > 0;
        }

        /// <summary>
        /// 解绑：删除微信联系人订的推送（没有订过也算成功）
        /// </summary>
        public virtual bool deleteretypeuserdata(string DBName, string wxuserid)
        {
            string sql = "delete from Belrator_wxuserepeatertable where wxuserid=@wxuserid";
            return SQLDBManger.getDbHelper(DBName).ExecuteSql(sql, new SqlParameter("@wxuserid", wxuserid ?? "")) >= 0;
        }

        /// <summary>
        /// 企业信息（系统库 Belrator_UserPCInfo，每个站点一行，按 Virtual 区分）
        /// </summary>
        /// <param name="where">调用方给出的条件，如 " 1=1 and virtual='...' "</param>
        public virtual DataTable Newgetdatatable(string where)
        {
            string sql = "select * from Belrator_UserPCInfo where " + where;
            return SQLDBManger.getDbHelper(SystemDBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 新增企业信息；企业信息按站点保存在系统库，不在账套库 DBName
        /// </summary>
        public virtual bool Newsavedata(string DBName, string sysid, string compary, string industry, string area, string person, string mobile,
            string PCUrl, string PCPort, string comment, string WXSerUrl, string virtualname)
        {
            string sql = "insert into Belrator_UserPCInfo(SysID,Compary,Industry,Area,Person,Mobile,PCUrl,PCPort,Comment,WXSerUrl,Virtual)" +
                         " values(@SysID,@Compary,@Industry,@Area,@Person,@Mobile,@PCUrl,@PCPort,@Comment,@WXSerUrl,@Virtual)";
            return SQLDBManger.getDbHelper(SystemDBName).ExecuteSql(sql, PCInfoParameters(sysid, compary, industry, area, person, mobile, PCUrl, PCPort, comment, WXSerUrl, virtualname)) > 0;
        }

        /// <summary>
        /// 修改企业信息
        /// </summary>
        public virtual bool Newupdata(string DBName, string sysid, string compary, string industry, string area, string person, string mobile,
            string PCUrl, string PCPort, string comment, string WXSerUrl, string virtualname)
        {
            string sql = "update Belrator_UserPCInfo set Compary=@Compary,Industry=@Industry,Area=@Area,Person=@Person,Mobile=@Mobile,PCUrl=@PCUrl,PCPort=@PCPort," +
                         "Comment=@Comment,WXSerUrl=@WXSerUrl where SysID=@SysID and " + VirtualCondition;
            return SQLDBManger.getDbHelper(SystemDBName).ExecuteSql(sql, PCInfoParameters(sysid, compary, industry, area, person, mobile, PCUrl, PCPort, comment, WXSerUrl, virtualname)) > 0;
        }

        private static SqlParameter[] PCInfoParameters(string sysid, string compary, string industry, string area, string person, string mobile,
            string PCUrl, string PCPort, string comment, string WXSerUrl, string virtualname)
        {
            return new SqlParameter[] {
                new SqlParameter("@SysID", sysid ?? ""), new SqlParameter("@Compary", compary ?? ""), new SqlParameter("@Industry", industry ?? ""),
                new SqlParameter("@Area", area ?? ""), new SqlParameter("@Person", person ?? ""), new SqlParameter("@Mobile", mobile ?? ""),
                new SqlParameter("@PCUrl", PCUrl ?? ""), new SqlParameter("@PCPort", PCPort ?? ""), new SqlParameter("@Comment", comment ?? ""),
                new SqlParameter("@WXSerUrl", WXSerUrl ?? ""), new SqlParameter("@Virtual", virtualname ?? "") };
        }

        /// <summary>
        /// 本站点的全部账套（Belrator_ZT：ZTCode、ZTName、SqlDatatBase），群发给微信服务器
        /// </summary>
        public virtual DataTable NewGetlistVirtual(string DBName, string virtualname)
        {
            string sql = "select * from Belrator_ZT where state!='3' and " + VirtualCondition + " order by ZTCode";
            return SQLDBManger.getDbHelper(SystemDBName).Query(sql, new SqlParameter("@Virtual", virtualname ?? "")).Tables[0];
        }

        /// <summary>
        /// 本站点中该版本、该库的账套（取 ZTName）
        /// </summary>
        public virtual DataTable NewGetlistVirtual(string EditionName, string virtualname, string DBName)
        {
            string sql = "select * from Belrator_ZT where state!='3' and EditionName=@EditionName and SqlDatatBase=@SqlDatatBase and " + VirtualCondition;
            return SQLDBManger.getDbHelper(SystemDBName).Query(sql, new SqlParameter("@EditionName", EditionName ?? ""),
                new SqlParameter("@SqlDatatBase", DBName ?? ""), new SqlParameter("@Virtual", virtualname ?? "")).Tables[0];
        }

        #endregion

        #endregion
    }
}
