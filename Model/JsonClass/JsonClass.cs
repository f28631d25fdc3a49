using System.Collections.Generic;

namespace Model.JsonClass
{
    /// <summary>
    /// One customer of a visit plan sent by the phone (AddBTypeVisit); written to Belrator_EmBaiCusPlan_list.
    /// </summary>
    public class AddBTypeVisitLisit
    {
        public string CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string Sort { get; set; }
        public string LodeID { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class AddBTypeVisitRootObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string BillDate { get; set; }
        public string EndDate { get; set; }
        public string BillNumberID { get; set; }
        public string UserID { get; set; }
        public string UserName { get; set; }
        public List<AddBTypeVisitLisit> Visitplan { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class AddDailyRootObject
    {
        public string DbName { get; set; }
        public string LoginID { get; set; }
        public string LoginName { get; set; }
        public string DepartmentID { get; set; }
        public string DepartmentName { get; set; }
        public string Theme { get; set; }
        public string PlanTime { get; set; }
        public string Content { get; set; }
        public string CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string obligate { get; set; }
        public string obligate1 { get; set; }
        public string CodeWord { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class AddNewBtypeRootObject
    {
        public string Image1 { get; set; }
        public string LoginID { get; set; }
        public string FullName { get; set; }
        public string Image2 { get; set; }
        public string Image3 { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string Parid { get; set; }
        public string UserCode { get; set; }
        public string TelAndAddress { get; set; }
        public string LinkMan1 { get; set; }
        public string LinkMobile1 { get; set; }
        public string LinkTel1 { get; set; }
        public string LinkComment1 { get; set; }
        public string PriceType { get; set; }
        public string ETypeID { get; set; }
        public string UpdateReason { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string Distance { get; set; }
        public string LineID { get; set; }
        public string GatherBTypeID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class AddPlanRootObject
    {
        public string LoginID { get; set; }
        public string LoginName { get; set; }
        public string DepartmentID { get; set; }
        public string DepartmentName { get; set; }
        public string Theme { get; set; }
        public string Content { get; set; }
        public string CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string obligate { get; set; }
        public string obligate1 { get; set; }
        public string CodeWord { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class AppSendNoticeRootObject
    {
        public string DbName { get; set; }
        public string CodeWord { get; set; }
        public string NoticeTitle { get; set; }
        public string Content { get; set; }
        public string Time { get; set; }
        public string LoginID { get; set; }
        public string EmplyeeName { get; set; }
        public string ReciveID { get; set; }
        public string ReciveName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class BaiduSignRootObject
    {
        public string EditionName { get; set; }
        public string CodeWord { get; set; }
        public string LoginID { get; set; }
        public string LoginName { get; set; }
        public string DepartmentID { get; set; }
        public string DepartmentName { get; set; }
        public string OnLinetype { get; set; }
        public string Datetime { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string Address { get; set; }
        public string Accuracy { get; set; }
        public string IMEI { get; set; }
        public string Phonenub { get; set; }
        public string QianType { get; set; }
        public string Obligate { get; set; }
        public string Obligate1 { get; set; }
        public string Comment { get; set; }
        public string BTypeID_ { get; set; }
        public string LodeID { get; set; }
        public string DbName { get; set; }
        public string State { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.cs.
    /// </summary>
    public class BaiFangCountRootObject
    {
        public string ZT { get; set; }
        public string EditionName { get; set; }
        public string LoginID { get; set; }
        public string Date { get; set; }
        public string CountNub { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class BaiFangRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string BTypeID_ { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class Belrator_UserObject
    {
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string WechatID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class FinishBTypeNoteRootObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string LoginID { get; set; }
        public string NoteID { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class FZSearchFZGetBillCourseRootObject
    {
        public string CodeWord { get; set; }
        public string EditionName { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string State { get; set; }
        public string EtypeID_ { get; set; }
        public string BillCode { get; set; }
        public string KtypeID_ { get; set; }
        public string KtypeID2_ { get; set; }
        public string PtypeID_ { get; set; }
        public string SaveBeginDate { get; set; }
        public string SaveEnddate { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
        public string StypeID_ { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class fzTodayDataaRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string STypeID_ { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string Type { get; set; }
        public string LoginID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class FZUploadBtypeDataRootObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string BTypeID_ { get; set; }
        public string LoginID { get; set; }
        public string Address { get; set; }
        public string Person { get; set; }
        public string Mobile { get; set; }
        public string BTypeName { get; set; }
        public string Phone { get; set; }
        public string Comment { get; set; }
        public string PriceTypeid { get; set; }
        public string UserCode { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetAnditsRootObject
    {
        public string DbName { get; set; }
        public string STypeID_ { get; set; }
        public string EditionName { get; set; }
        public string ETypeID_ { get; set; }
        public string BillNumberId { get; set; }
        public string BillIndexType { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetApprovedRootObject
    {
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string ETypeID_ { get; set; }
        public string IfAudit { get; set; }
        public string STypeID_ { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string BillCode { get; set; }
        public string BillTypeID { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class GetATypeTotalDetailReportRootObject
    {
        public string CodeWord { get; set; }
        public string ATypeID_ { get; set; }
        public string EditionName { get; set; }
        public string BeginDate { get; set; }
        public string CountNub { get; set; }
        public string EndDate { get; set; }
        public string STypeID_ { get; set; }
        public string LoginID { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class GetATypeTotalReportRootObject
    {
        public string CodeWord { get; set; }
        public string ATypeID_ { get; set; }
        public string EditionName { get; set; }
        public string SortID { get; set; }
        public string STypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetBaiduSignBySignTypeRootObject
    {
        public string CodeWord { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string LoginID { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string SignType { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetBaiduSignRootObject
    {
        public string CodeWord { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string LoginID { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetBillCodeFromGraspObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string LoginID { get; set; }
        public string nWork { get; set; }
        public string BillType { get; set; }
        public string oldBillCode { get; set; }
        public string BillDate { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetBillDateorPersonRootObject
    {
        public string DbName { get; set; }
        public string STypeID_ { get; set; }
        public string EditionName { get; set; }
        public string BillTypeID { get; set; }
        public string ETypeID_ { get; set; }
        public string NBillID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetBillLookFujinObject
    {
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string BillNumberID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetBillTypeObject
    {
        public string DbName { get; set; }
        public string LoginID { get; set; }
        public string EditionName { get; set; }
        public string Billtype { get; set; }
        public string Type { get; set; }
        public string Typename { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs,
    /// AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class GetBTypeAPTotalLinearReportRootObject
    {
        public string CodeWord { get; set; }
        public string BTypeID_ { get; set; }
        public string EditionName { get; set; }
        public string STypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs,
    /// AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class GetBTypeAPTotalReportRootObject
    {
        public string CodeWord { get; set; }
        public string BTypeID_ { get; set; }
        public string EditionName { get; set; }
        public string STypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class GetBtypeSignRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string EtypeID_ { get; set; }
        public string BTypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class GetBTypeVisitListRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string LoginID { get; set; }
        public string ConditionType { get; set; }
        public string Condition { get; set; }
        public string CountNub { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class GetBusinessBillListReportRootObject
    {
        public string EditionName { get; set; }
        public string SortID { get; set; }
        public string UsedType { get; set; }
        public string IsBusiness { get; set; }
        public string BillTypeID { get; set; }
        public string BillNumberID { get; set; }
        public string CountNub { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class GetBusinessBillReportRootObject
    {
        public string EditionName { get; set; }
        public string SortID { get; set; }
        public string IsBusiness { get; set; }
        public string BillTypeID { get; set; }
        public string BillNumberID { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs,
    /// AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class GetBusinessInReportRootObject
    {
        public string EditionName { get; set; }
        public string SortID { get; set; }
        public string STypeID_ { get; set; }
        public string IsBusiness { get; set; }
        public string BTypeID_ { get; set; }
        public string ETypeID_ { get; set; }
        public string ETypeID2_ { get; set; }
        public string KTypeID_ { get; set; }
        public string DTypeID_ { get; set; }
        public string BillCode { get; set; }
        public string BillType { get; set; }
        public string Comment { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string JHBeginDate { get; set; }
        public string JHEndDate { get; set; }
        public string ZT { get; set; }
        public string DJTQ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
        public string PTypeID_ { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetComNoticeRootObject
    {
        public string CodeWord { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class GetCostReportRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string STypeID_ { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string ETypeID_ { get; set; }
        public string ATypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class GetDBtimeRootObject
    {
        public string Version { get; set; }
        public string CodeWord { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetDealersNoticeObject
    {
        public string CodeWord { get; set; }
        public string LoginID_ { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class GetEmployeeSaleReportRootObject
    {
        public string CodeWord { get; set; }
        public string ETypeID_ { get; set; }
        public string EditionName { get; set; }
        public string SortID { get; set; }
        public string STypeID_ { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string PTypeID_ { get; set; }
        public string BTypeID_ { get; set; }
        public string KTypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class GetEmpVisitDataRootObject
    {
        public string DbName { get; set; }
        public string CodeWord { get; set; }
        public string EditionName { get; set; }
        public string ZT { get; set; }
        public string LoginID { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class GetFZFZGetBillCourseDetailRootObject
    {
        public string CodeWord { get; set; }
        public string EditionName { get; set; }
        public string Vchcode { get; set; }
        public string CountNub { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetFZStockAreaDetailReportObject
    {
        public string CodeWord { get; set; }
        public string PTypeID_ { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string LoginID { get; set; }
        public string STypeID_ { get; set; }
        public string KTypeID_ { get; set; }
        public string ColorID { get; set; }
        public string SizeID { get; set; }
        public int CountNub { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetFZStockAreaReportObject
    {
        public string CodeWord { get; set; }
        public string PTypeID_ { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string LoginID { get; set; }
        public string STypeID_ { get; set; }
        public string KTypeID_ { get; set; }
        public int CountNub { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetGoodsNumberRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string KTypeID_ { get; set; }
        public string PTypeID_ { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetGoodsNumberTrackRootObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string KTypeID_ { get; set; }
        public string PTypeID_ { get; set; }
        public string JobNumber { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string LoginID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class GetImagesRootObject
    {
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string PtypeID_ { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetPhotoListObject
    {
        public string CodeWord { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string ImageTypeID { get; set; }
        public string UserID { get; set; }
        public string BTypeID_ { get; set; }
        public string SortID { get; set; }
        public string CountNub { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class GetPlanRootObject
    {
        public string DbName { get; set; }
        public string CodeWord { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string LoginID { get; set; }
        public string CustomerID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetPriceTrackOnLineRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string PTypeID_ { get; set; }
        public string BTypeID_ { get; set; }
        public string STypeID_ { get; set; }
        public string CountNub { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetProcurementDetailObject
    {
        public string CodeWord { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string SortID { get; set; }
        public string STypeID_ { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string KTypeID_ { get; set; }
        public string PTypeID_ { get; set; }
        public string ETypeID_ { get; set; }
        public string BTypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetProcurementGoodsStatObject
    {
        public string CodeWord { get; set; }
        public string PTypeID_ { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string beginDate { get; set; }
        public string EndDate { get; set; }
        public string BTypeID_ { get; set; }
        public string ETypeID_ { get; set; }
        public string KTypeID_ { get; set; }
        public string STypeID_ { get; set; }
        public string DTypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetProcurementSupplierStatObject
    {
        public string CodeWord { get; set; }
        public string BTypeID_ { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string STypeID_ { get; set; }
        public string beginDate { get; set; }
        public string EndDate { get; set; }
        public string KTypeID_ { get; set; }
        public string PTypeID_ { get; set; }
        public string ETypeID_ { get; set; }
        public string DTypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetProductionBillDetailObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string LoginID { get; set; }
        public string BillID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetProductionBillListObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string BillCode { get; set; }
        public string WTypeID_ { get; set; }
        public string PTypeID_ { get; set; }
        public string ScanBar { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class GetPTypeImageRootObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string PtypeID_ { get; set; }
        public string NubCount { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class GetPtypeImagesRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string CountNub { get; set; }
        public string PTypeID_ { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class GetPTypeSaleReportRootObject
    {
        public string CodeWord { get; set; }
        public string PTypeID_ { get; set; }
        public string EditionName { get; set; }
        public string SortID { get; set; }
        public string STypeID_ { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string KTypeID_ { get; set; }
        public string ETypeID_ { get; set; }
        public string BTypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
        public string DTypeID_ { get; set; }
        public string DbName { get; set; }
        public int NotZreo { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class GetReceivableListReportRootObject
    {
        public string CodeWord { get; set; }
        public string EditionName { get; set; }
        public string STypeID_ { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string BTypeID_ { get; set; }
        public string CountNub { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetReportPowerObject
    {
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string UserLimitType { get; set; }
        public string YZM { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetReviewRootObject
    {
        public string DbName { get; set; }
        public string STypeID_ { get; set; }
        public string EditionName { get; set; }
        public string ETypeID_ { get; set; }
        public string NBillID { get; set; }
        public string AudStat { get; set; }
        public string AudExplain { get; set; }
        public string BillIndexType { get; set; }
        public string strReturnBillCode { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class GetSaleDetailReportRootObject
    {
        public string CodeWord { get; set; }
        public string EditionName { get; set; }
        public string SortID { get; set; }
        public string STypeID_ { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string KTypeID_ { get; set; }
        public string PTypeID_ { get; set; }
        public string ETypeID_ { get; set; }
        public string BTypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
        public string DbName { get; set; }
        public int NotZreo { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetSaleOrderPTypeReportObject
    {
        public string CodeWord { get; set; }
        public string PTypeID_ { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string LoginID { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string JHBeginDate { get; set; }
        public string JHEndDate { get; set; }
        public string STypeID_ { get; set; }
        public string KTypeID_ { get; set; }
        public string BTypeID_ { get; set; }
        public string ETypeID_ { get; set; }
        public int CountNub { get; set; }
        public int NotZreo { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetSerialBillRootObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string STypeID_ { get; set; }
        public string BillNumberId { get; set; }
        public string BillType { get; set; }
        public string IsBusiness { get; set; }
        public string PTypeID_ { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetSerialRootObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string STypeID_ { get; set; }
        public string KTypeID_ { get; set; }
        public string Serial { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetSerialStockRootObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string STypeID_ { get; set; }
        public string KTypeID_ { get; set; }
        public string PTypeID_ { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetSerialTrackOnLineRootObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string STypeID_ { get; set; }
        public string PTypeSerial { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetSignTotalDataObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string LoginID { get; set; }
        public string UserID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.cs.
    /// </summary>
    public class GetStockAreaReportRootObject
    {
        public string CodeWord { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string KTypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
        public string CargoID { get; set; }
        public string SortID { get; set; }
        public string PTypeID_ { get; set; }
        public string STypeID_ { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.cs.
    /// </summary>
    public class GetStockARTotalReport
    {
        public string CodeWord { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string STypeID_ { get; set; }
        public string KTypeID_ { get; set; }
        public string LoginID { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.cs.
    /// </summary>
    public class GetStockDetailReportRootObject
    {
        public string CodeWord { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string SortID { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string PTypeID_ { get; set; }
        public string BTypeID_ { get; set; }
        public string ETypeID_ { get; set; }
        public string KTypeID_ { get; set; }
        public string STypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.cs.
    /// </summary>
    public class GetStockFZReportRootObject
    {
        public string CodeWord { get; set; }
        public string PTypeID_ { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string KTypeID_ { get; set; }
        public string ColorID { get; set; }
        public string SizeID { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
        public int NotZreo { get; set; }
        public string STypeID_ { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.cs.
    /// </summary>
    public class GetStockReportRootObject
    {
        public string CodeWord { get; set; }
        public string PTypeID_ { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string SortID { get; set; }
        public string KTypeID_ { get; set; }
        public string STypeID_ { get; set; }
        public string LoginID { get; set; }
        public string CountNub { get; set; }
        public int NotZreo { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs,
    /// AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class GetTodaySaleInfoRootObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string STypeID_ { get; set; }
        public string Cmode { get; set; }
        public string ETypeID_ { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class GetUserKaoQinList
    {
        public string DbName { get; set; }
        public string LoginID { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string OneSelf { get; set; }
        public string UseID { get; set; }
        public string State { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class GetUserKaoQinState
    {
        public string DbName { get; set; }
        public string LoginID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class GetVipCardBirthdayObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string STypeID_ { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string CountNub { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class GetVipCardRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string VipCardCode { get; set; }
        public string VipCardName { get; set; }
        public string VipCardPhone { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string STypeID_ { get; set; }
        public string CardType { get; set; }
        public string CardZT { get; set; }
        public string CountNub { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.cs.
    /// </summary>
    public class GetXNStockReportRootObject
    {
        public string CodeWord { get; set; }
        public string PTypeID_ { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string SortID { get; set; }
        public string STypeID_ { get; set; }
        public string KTypeID_ { get; set; }
        public string CountNub { get; set; }
        public string LoginID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class InsertBTypeNoteRootObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string LoginID { get; set; }
        public string BTypeID_ { get; set; }
        public string Content { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in CMBV13.cs, CMBV151.cs, CMBV160.cs. and others.
    /// </summary>
    public class InsertP
    {
        public string EditionName { get; set; }
        public string Parid { get; set; }
        public string FullName { get; set; }
        public string UserCode { get; set; }
        public string Standard { get; set; }
        public string Type { get; set; }
        public string Unit1 { get; set; }
        public string Unit2 { get; set; }
        public string Unit3 { get; set; }
        public string UnitRate2 { get; set; }
        public string UnitRate3 { get; set; }
        public string Comment { get; set; }
        public string NamePy { get; set; }
        public string SalePrice1 { get; set; }
        public string SalePrice2 { get; set; }
        public string SalePrice3 { get; set; }
        public string SalePrice4 { get; set; }
        public string SalePrice5 { get; set; }
        public string SalePrice6 { get; set; }
        public string RetailPrice { get; set; }
        public string LowSalePrice { get; set; }
        public List<ImageList> ImageList { get; set; }
        public string BTypeID_ { get; set; }
        public string Area { get; set; }
        public string SalePrice7 { get; set; }
        public string SalePrice8 { get; set; }
        public string SalePrice9 { get; set; }
        public string SalePrice10 { get; set; }
        public string Barcode { get; set; }
        public string BuyPrice1 { get; set; }
        public string BuyPrice2 { get; set; }
        public string BuyPrice3 { get; set; }
        public string BuyPrice4 { get; set; }
        public string BuyPrice5 { get; set; }
        public string TopBuyPrice { get; set; }
        public string TopSalePrice { get; set; }
        public string BarPlan { get; set; }
        public string ColorIdList { get; set; }
        public string SizeIdList { get; set; }
        public string Sizegroupid { get; set; }
        public string Img { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs,
    /// AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class LoginRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string LoginID { get; set; }
        public string PassWord { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class LogUpdatePwdRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string LoginID { get; set; }
        public string OldPassWord { get; set; }
        public string NewPassWord { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class LookBtypeImageRootObject
    {
        public string DbName { get; set; }
        public string BTypeID_ { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class LookBTypeNoteRootObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string LoginID { get; set; }
        public string BTypeID_ { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string State { get; set; }
        public string UserID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class MyCustomerCommunicateRootObject
    {
        public string CodeWord { get; set; }
        public string LoginID { get; set; }
        public string CustomName { get; set; }
        public string Person { get; set; }
        public string tel { get; set; }
        public string Content { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class MyCustomerNetworkRootObject
    {
        public string CodeWord { get; set; }
        public string BillNumberID { get; set; }
        public string LoginID { get; set; }
        public string LoginName { get; set; }
        public string CustomID { get; set; }
        public string CustomName { get; set; }
        public string Tel { get; set; }
        public string Person { get; set; }
        public string TypeID { get; set; }
        public string Address { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string Comment { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class PBSGetObject
    {
        public string DbName { get; set; }
        public string LoginID { get; set; }
        public string EditionName { get; set; }
        public string Parid { get; set; }
        public string UserCode { get; set; }
        public string FullName { get; set; }
        public string PY { get; set; }
        public string Stand { get; set; }
        public string Type { get; set; }
        public string CountNub { get; set; }
        public string Tel { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class PhoneCheckedRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string IfUpdate { get; set; }
        public string PhoneNum { get; set; }
        public string PhoneType { get; set; }
        public string PhoneTel { get; set; }
        public string LoginID { get; set; }
        public string LoginName { get; set; }
        public string UsePeople { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class PigeonRootObject
    {
        public string CodeWord { get; set; }
        public string Imie { get; set; }
        public string AccessId { get; set; }
        public string SecretKey { get; set; }
        public string DeviceToken { get; set; }
        public string LoginID { get; set; }
        public string LoginName { get; set; }
        public string Tag { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class PtypeCollectionAddObject
    {
        public string LoginId { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public List<string> PTypeIDList { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class PtypeCollectionGetObject
    {
        public string LoginId { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class ReportDaySumObject
    {
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
    }

    /// <summary>
    /// Result row returned to the phone.
    /// </summary>
    public class ReturnList
    {
        public string Success { get; set; }
        public string MsgType { get; set; }
        public string Detail { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.asmx.cs, AndroidWebSevice.cs.
    /// </summary>
    public class RootObject
    {
        public Billndex Billndex { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public List<BillList> BillList { get; set; }
        public string BillNumberID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class StockPDStateRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string KTypeID_ { get; set; }
        public string Time { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class SubmitKaoQinSay
    {
        public string DbName { get; set; }
        public string LoginID { get; set; }
        public string SignType { get; set; }
        public string SignID { get; set; }
        public string Say { get; set; }
        public string Date { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class SubmitUserKaoQin
    {
        public string Image1 { get; set; }
        public string LoginID { get; set; }
        public string LoginName { get; set; }
        public string Image2 { get; set; }
        public string Image3 { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string SignType { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string Address { get; set; }
        public string Distance { get; set; }
        public string Say { get; set; }
        public string PhoneNum { get; set; }
    }

    /// <summary>
    /// Result returned to the phone.
    /// </summary>
    public class Successs
    {
        public string Success { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class TodayDataaRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string STypeID_ { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in CMBV13.cs, CMBV151.cs, ERPA8Top90.cs. and
    /// others.
    /// </summary>
    public class UpdateP
    {
        public string EditionName { get; set; }
        public string FullName { get; set; }
        public string Comment { get; set; }
        public string NamePy { get; set; }
        public string UserCode { get; set; }
        public string Standard { get; set; }
        public string Type { get; set; }
        public string Area { get; set; }
        public string PtypeID { get; set; }
        public string Unit1 { get; set; }
        public List<ImageList> ImageList { get; set; }
        public string SalePrice1 { get; set; }
        public string SalePrice2 { get; set; }
        public string SalePrice3 { get; set; }
        public string SalePrice4 { get; set; }
        public string SalePrice5 { get; set; }
        public string SalePrice6 { get; set; }
        public string SalePrice7 { get; set; }
        public string SalePrice8 { get; set; }
        public string SalePrice9 { get; set; }
        public string SalePrice10 { get; set; }
        public string RetailPrice { get; set; }
        public string Barcode { get; set; }
        public string Unit2 { get; set; }
        public string UnitRate2 { get; set; }
        public string Unit3 { get; set; }
        public string UnitRate3 { get; set; }
        public string BuyPrice1 { get; set; }
        public string BuyPrice2 { get; set; }
        public string BuyPrice3 { get; set; }
        public string BuyPrice4 { get; set; }
        public string BuyPrice5 { get; set; }
        public string TopSalePrice { get; set; }
        public string TopBuyPrice { get; set; }
        public string LowSalePrice { get; set; }
        public string Img { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in FZNetII66.cs, FZNetII90.cs, FZSIIV80.ProductsAndSync.cs. and
    /// others.
    /// </summary>
    public class UpdatePFZ
    {
        public string EditionName { get; set; }
        public string UserCode { get; set; }
        public string PTypeID_ { get; set; }
        public string FullName { get; set; }
        public string Barcode { get; set; }
        public string BarPlan { get; set; }
        public string ColorIdList { get; set; }
        public string SizeIdList { get; set; }
        public string NamePy { get; set; }
        public string Standard { get; set; }
        public string Type { get; set; }
        public string Area { get; set; }
        public string Unit1 { get; set; }
        public string Unit2 { get; set; }
        public string UnitRate2 { get; set; }
        public string SalePrice1 { get; set; }
        public string SalePrice2 { get; set; }
        public string SalePrice3 { get; set; }
        public string SalePrice4 { get; set; }
        public string RetailPrice { get; set; }
        public string LowSalePrice { get; set; }
        public string Comment { get; set; }
        public string Sizegroupid { get; set; }
        public string BTypeID_ { get; set; }
        public string SalePrice5 { get; set; }
        public string SalePrice6 { get; set; }
        public string BuyPrice1 { get; set; }
        public string Img { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class UpdateWltCYDatabaseRootObject
    {
        public string EditionName { get; set; }
        public string XiwamaxTime { get; set; }
        public string XiwamaxNumber { get; set; }
        public string Table { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.ReportsAndDataPackages.asmx.cs.
    /// </summary>
    public class UpdateWltDatabaseRootObject
    {
        public string Version { get; set; }
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.cs.
    /// </summary>
    public class UpLoadBtyBcardRootObject
    {
        public string DbName { get; set; }
        public string BTypeID_ { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.CustomersWorkLogAndAttendance.asmx.cs.
    /// </summary>
    public class UploadBtypeDataRootObject
    {
        public string Image1 { get; set; }
        public string LoginID { get; set; }
        public string BTypeName { get; set; }
        public string Image2 { get; set; }
        public string Image3 { get; set; }
        public string DbName { get; set; }
        public string BTypeID_ { get; set; }
        public string OldAddress { get; set; }
        public string NewAddress { get; set; }
        public string UpdateReason { get; set; }
        public string Person { get; set; }
        public string Mobile { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string Distance { get; set; }
        public string LineID { get; set; }
        public string Phone { get; set; }
        public string priceType { get; set; }
        public string oldPriceType { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class UploadImageRootObject
    {
        public Upbillindex Upbillindex { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public List<UPbillList> UPbillList { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class VipCardConsumptionObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string CardNO { get; set; }
        public string LoginId { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string CardType { get; set; }
        public string VipCardName { get; set; }
        public string VipCardPhone { get; set; }
        public string CountNub { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class VipCardFZConsumptionObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string LoginID { get; set; }
        public string BillType { get; set; }
        public string BillID { get; set; }
        public string CountNub { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class VipCardRechargeObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string CardNO { get; set; }
        public string LoginId { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string CountNub { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VipCardsAndLists.asmx.cs.
    /// </summary>
    public class VipCardRechargeoObject
    {
        public string DbName { get; set; }
        public string EditionName { get; set; }
        public string CardNO { get; set; }
        public string ETypeID_ { get; set; }
        public string STypeID_ { get; set; }
        public string PayAtypeID_ { get; set; }
        public string PayMoney { get; set; }
        public string Preferential { get; set; }
        public string Comment { get; set; }
        public string LoginID { get; set; }
        public string BillCode { get; set; }
    }

    /// <summary>
    /// One customer of a visit plan sent by the phone (VisitPlan); written to Belrator_EmBaiCusPlan_list.
    /// </summary>
    public class VisitPlan
    {
        public string CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string Sort { get; set; }
        public string LodeID { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.VisitsAndLogin.asmx.cs.
    /// </summary>
    public class VisitPlanRootObject
    {
        public string CodeWord { get; set; }
        public string DbName { get; set; }
        public string LoginID { get; set; }
        public string LoginName { get; set; }
        public string BillDate { get; set; }
        public string BillNumberID { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
        public List<VisitPlan> VisitPlan { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in AndroidWebSevice.cs.
    /// </summary>
    public class YanhuoRootObject
    {
        public string EditionName { get; set; }
        public string DbName { get; set; }
        public Billndex Billndex { get; set; }
        public List<BillList> BillList { get; set; }
        public string BillNumberID { get; set; }
    }

    /// <summary>
    /// Request posted by the phone as JSON; read in WebServiceForAndroid.asmx.cs.
    /// </summary>
    public class ZtUniqueRootObject
    {
        public string CodeWord { get; set; }
        public string EditionName { get; set; }
        public string DbName { get; set; }
    }

    /// <summary>
    /// Bill head object inside a request (RootObject/YanhuoRootObject).
    /// </summary>
    public class Billndex
    {
        public string BillNumberID { get; set; }
        public string BillType { get; set; }
        public string UserTypeID { get; set; }
        public string BillTypeID { get; set; }
        public string IfEditBill { get; set; }
        public string OrderCode { get; set; }
        public string BTypeID_ { get; set; }
        public string LoginId { get; set; }
        public string LoginName { get; set; }
        public string BarterType { get; set; }
        public string BillCode { get; set; }
        public string UserFullName { get; set; }
        public string Logindate { get; set; }
        public string BillDate { get; set; }
        public string sumQty { get; set; }
        public string sumTotal { get; set; }
        public string STypeID_ { get; set; }
        public string STypeID2_ { get; set; }
        public string KTypeID_ { get; set; }
        public string KTypeID2_ { get; set; }
        public string ETypeID_ { get; set; }
        public string DTypeID_ { get; set; }
        public string Comment { get; set; }
        public string PriceTrack { get; set; }
        public string PreferenceMoney { get; set; }
        public string VipCardID { get; set; }
        public string PayATypeID_ { get; set; }
        public string PayATypeName { get; set; }
        public string PayMoney { get; set; }
        public string CargoID { get; set; }
        public string CargoID2 { get; set; }
        public string CargoName { get; set; }
        public string CargoName2 { get; set; }
        public string PosID { get; set; }
        public string BillImage { get; set; }
        public string Explain { get; set; }
        public string PHID { get; set; }
        public string DlyAccount { get; set; }
        public string isDEALER { get; set; }
    }

    /// <summary>
    /// Bill head object inside a request (UploadImageRootObject).
    /// </summary>
    public class Upbillindex
    {
        public string BillID { get; set; }
        public string BTypeID_ { get; set; }
        public string ETypeID_ { get; set; }
        public string DeviceID { get; set; }
        public string GPS { get; set; }
        public string Comment { get; set; }
        public string Address { get; set; }
        public string BtypeName { get; set; }
        public string Obligate1 { get; set; }
    }

    /// <summary>
    /// One element of a request list, turned into a DataTable row by the reader.
    /// </summary>
    public class ImageList
    {
        public string Image { get; set; }
        public string NubCount { get; set; }
    }

    /// <summary>
    /// One element of a request list, turned into a DataTable row by the reader.
    /// </summary>
    public class BillList
    {
        public string detailRowID { get; set; }
        public string pTypeID_ { get; set; }
        public string pTypeName { get; set; }
        public string kTypeID_ { get; set; }
        public string kTypeID2_ { get; set; }
        public string sTypeID_ { get; set; }
        public string unitID_ { get; set; }
        public string unitNum { get; set; }
        public string uintName { get; set; }
        public string uintRate { get; set; }
        public string pDAQty { get; set; }
        public string pDAPrice { get; set; }
        public string StockQty { get; set; }
        public string pDADiscount { get; set; }
        public string pDADiscountPrice { get; set; }
        public string comment { get; set; }
        public string DetailType { get; set; }
        public string usedType { get; set; }
        public string colorID { get; set; }
        public string colorName { get; set; }
        public string sizeID { get; set; }
        public string sizeName { get; set; }
        public string Stockuniqueid { get; set; }
        public string serial { get; set; }
        public string orderID { get; set; }
        public string goodsorder { get; set; }
        public string goodsnumber { get; set; }
        public string producedate { get; set; }
        public string validdate { get; set; }
        public string ParBarcode { get; set; }
        public string PackQty { get; set; }
        public string PreferenTotal { get; set; }
        public string DistTotal { get; set; }
    }

    /// <summary>
    /// One element of a request list, turned into a DataTable row by the reader.
    /// </summary>
    public class UPbillList
    {
        public string ImgIn { get; set; }
        public string ImageTypeid { get; set; }
        public string Times { get; set; }
        public string Detailrowid { get; set; }
    }
}
