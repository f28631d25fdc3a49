using System;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// Head of a bill sent from the phone (Belrator_BillIndex).
    /// </summary>
    public class Belrator_BillIndex
    {
        public string Num { get; set; }
        public string BillNumberID { get; set; }
        public string LoginId { get; set; }
        public string LoginName { get; set; }
        public string UserTypeID { get; set; }
        public string UserFullName { get; set; }
        public string LoginDate { get; set; }
        public string BillDate { get; set; }
        public string BillType { get; set; }
        public string BillTypeID { get; set; }
        public string BTypeID_ { get; set; }
        public string KTypeID_ { get; set; }
        public string KTypeID2_ { get; set; }
        public string ETypeID_ { get; set; }
        public string DTypeID_ { get; set; }
        public string PreferenceMoney { get; set; }
        public string PayATypeID_ { get; set; }
        public string PayATypeName { get; set; }
        public string PayMoney { get; set; }
        public string PriceTrack { get; set; }
        public string Comment { get; set; }
        public string State { get; set; }
        public string CargoID { get; set; }
        public string CargoID2 { get; set; }
        public string CargoName { get; set; }
        public string CargoName2 { get; set; }
        public string PosID { get; set; }
        public string IfEditBill { get; set; }
        public string BillCode { get; set; }
        public string sumQty { get; set; }
        public string sumTotal { get; set; }
        public string Stypeid { get; set; }
        public string Stypeid2 { get; set; }
        public string VipCardID { get; set; }
        public string OrderCode { get; set; }
        public string Explain { get; set; }
        public string PHID { get; set; }
        public string BarterType { get; set; }
        public string BillCheckID { get; set; }
        public string BillImage { get; set; }
    }

    /// <summary>
    /// Detail line of a bill sent from the phone (Belrator_BillIndex_List).
    /// </summary>
    public class Belrator_BillIndex_List
    {
        public int Num { get; set; }
        public string BillNumberID { get; set; }
        public string DetailRowID { get; set; }
        public string PTypeID_ { get; set; }
        public string PTypeName { get; set; }
        public string KTypeID_ { get; set; }
        public string KTypeID2_ { get; set; }
        public string UnitID_ { get; set; }
        public string UintNum { get; set; }
        public string UintName { get; set; }
        public string UintRate { get; set; }
        public string PDAQty { get; set; }
        public string PDAPrice { get; set; }
        public string PDADiscount { get; set; }
        public string PDADistPrice { get; set; }
        public string Comment { get; set; }
        public string StockQty { get; set; }
        public string Stockuniqueid { get; set; }
        public string DistTotal { get; set; }
        public string PreferenTotal { get; set; }
        public string UsedType { get; set; }
        public string DetailType_ { get; set; }
        public string GoodSorder { get; set; }
        public string GoodsNumber { get; set; }
        public string ProduceDate { get; set; }
        public string ValidDate { get; set; }
        public string Serial { get; set; }
        public string ColorID { get; set; }
        public string ColorName { get; set; }
        public string SizeID { get; set; }
        public string SizeName { get; set; }
        public string OrderID { get; set; }
        public string STypeID_ { get; set; }
        public string ParBarcode { get; set; }
        public string PackQty { get; set; }
    }

    /// <summary>
    /// Head of a customer card bill (Belrator_CusCard).
    /// </summary>
    public class Belrator_CusCard
    {
        public string Num { get; set; }
        public string BillNumberID { get; set; }
        public string LoginId { get; set; }
        public string LoginName { get; set; }
        public string UserTypeID { get; set; }
        public string UserFullName { get; set; }
        public DateTime? LoginDate { get; set; }
        public string BillDate { get; set; }
        public string BillType { get; set; }
        public string BillTypeID { get; set; }
        public string BTypeID_ { get; set; }
        public string KTypeID_ { get; set; }
        public string KTypeID2_ { get; set; }
        public string ETypeID_ { get; set; }
        public string DTypeID_ { get; set; }
        public string PreferenceMoney { get; set; }
        public string PayATypeID_ { get; set; }
        public string PayATypeName { get; set; }
        public string PayMoney { get; set; }
        public string PriceTrack { get; set; }
        public string Comment { get; set; }
        public string State { get; set; }
    }

    /// <summary>
    /// Detail line of a customer card bill (Belrator_CusCard_list).
    /// </summary>
    public class Belrator_CusCard_list
    {
        public int Num { get; set; }
        public string BillNumberID { get; set; }
        public string DetailRowID { get; set; }
        public string PTypeID_ { get; set; }
        public string PTypeName { get; set; }
        public string KTypeID_ { get; set; }
        public string KTypeID2_ { get; set; }
        public string UnitID_ { get; set; }
        public string UintNum { get; set; }
        public string UintName { get; set; }
        public string UintRate { get; set; }
        public string PDAQty { get; set; }
        public string PDAPrice { get; set; }
        public string PDADiscount { get; set; }
        public string PDADistPrice { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// Head of a customer stock bill (belrator_cusstock).
    /// </summary>
    public class belrator_cusstock
    {
        public string Num { get; set; }
        public string BillNumberID { get; set; }
        public string LoginId { get; set; }
        public string LoginName { get; set; }
        public string UserTypeID { get; set; }
        public string UserFullName { get; set; }
        public DateTime? LoginDate { get; set; }
        public string BillDate { get; set; }
        public string BillType { get; set; }
        public string BillTypeID { get; set; }
        public string BTypeID_ { get; set; }
        public string KTypeID_ { get; set; }
        public string KTypeID2_ { get; set; }
        public string ETypeID_ { get; set; }
        public string DTypeID_ { get; set; }
        public string PreferenceMoney { get; set; }
        public string PayATypeID_ { get; set; }
        public string PayATypeName { get; set; }
        public string PayMoney { get; set; }
        public string PriceTrack { get; set; }
        public string Comment { get; set; }
        public string State { get; set; }
    }

    /// <summary>
    /// Detail line of a customer stock bill (belrator_cusstock_list).
    /// </summary>
    public class belrator_cusstock_list
    {
        public int Num { get; set; }
        public string BillNumberID { get; set; }
        public string DetailRowID { get; set; }
        public string DetailType_ { get; set; }
        public string PTypeID_ { get; set; }
        public string PTypeName { get; set; }
        public string KTypeID_ { get; set; }
        public string KTypeID2_ { get; set; }
        public string UnitID_ { get; set; }
        public string UintNum { get; set; }
        public string UintName { get; set; }
        public string UintRate { get; set; }
        public string PDAQty { get; set; }
        public string PDAPrice { get; set; }
        public string PDADiscount { get; set; }
        public string PDADistPrice { get; set; }
        public string Comment { get; set; }
        public string ColorID { get; set; }
        public string ColorName { get; set; }
        public string SizeID { get; set; }
        public string SizeName { get; set; }
    }

    /// <summary>
    /// A notice sent by a manager to employees.
    /// </summary>
    public class Belrator_ManageNotice
    {
        public string NoticeTitle { get; set; }
        public string Content { get; set; }
        public string ReciveID { get; set; }
        public string ReciveName { get; set; }
        public string Time { get; set; }
        public string EmployeeID { get; set; }
        public string EmployeeName { get; set; }
    }

    /// <summary>
    /// A product a user has marked as a favourite (Belrator_PtypeCollection).
    /// </summary>
    public class Belrator_PtypeCollectionEntity
    {
        public string Nub { get; set; }
        public string Ptypeid_ { get; set; }
        public string LoginId { get; set; }
        public string Createdate { get; set; }
    }

    /// <summary>
    /// Registration data of an account set (Belrator_Register).
    /// </summary>
    public class Belrator_Register
    {
        public string RegisterTime { get; set; }
        public string RegisterEndTime { get; set; }
        public string RegisterUsercount { get; set; }
        public string RegisterHardWareInfo { get; set; }
        public string Type { get; set; }
        public string IsStop { get; set; }
        public string Pchardware { get; set; }
    }

    /// <summary>
    /// Sign-in count row of an employee.
    /// </summary>
    public class Belrator_SignCount
    {
        public string EmployeeID { get; set; }
        public string EmployeeName { get; set; }
        public string DepartmentID { get; set; }
        public string DepartmentName { get; set; }
        public string Time { get; set; }
        public string obligate { get; set; }
    }

    /// <summary>
    /// One sign-in or sign-out of an employee, with place and time (Belrator_Signing).
    /// </summary>
    public class Belrator_Signing
    {
        public string EmployeeID { get; set; }
        public string BtypeId { get; set; }
        public string EmployeeName { get; set; }
        public string DepartmentID { get; set; }
        public string DepartmentName { get; set; }
        public string Time { get; set; }
        public string longitude { get; set; }
        public string latitude { get; set; }
        public string QianType { get; set; }
        public string OnLinetype { get; set; }
        public string Endtime { get; set; }
        public string Address { get; set; }
        public string Accuracy { get; set; }
        public string obligate { get; set; }
        public string obligate1 { get; set; }
        public string obligate2 { get; set; }
        public string obligate3 { get; set; }
        public string Comment { get; set; }
        public string BTypeName { get; set; }
        public string Lodeid { get; set; }
        public string Mileage { get; set; }
        public string DayMileage { get; set; }
        public string LoadTime { get; set; }
        public string BetweenTime { get; set; }
    }

    /// <summary>
    /// One uploaded photo in a photo query result.
    /// </summary>
    public class Belrator_UpimageDetaModel
    {
        public string ImgIn { get; set; }
        public string typename { get; set; }
        public string loginname { get; set; }
        public string times { get; set; }
        public string address { get; set; }
        public string publicId { get; set; }
        public string pageType { get; set; }
    }

    /// <summary>
    /// Photos uploaded for one customer visit, grouped for the photo query.
    /// </summary>
    public class Belrator_UpimageModel
    {
        public string viewId { get; set; }
        public string viewName { get; set; }
        public string billdate { get; set; }
        public List<Belrator_UpimageDetaModel> Lupimage { get; set; }
    }

    /// <summary>
    /// One limit setting of a user (belrator_userlimit); also sent to the phone by
    /// UpdateWltCYDatabase, so every property is a string.
    /// </summary>
    public class Belrator_UserLimit
    {
        public string Num { get; set; }
        public string TypeID_ { get; set; }
        public string Sort { get; set; }
        public string SortName { get; set; }
        public string LimitType { get; set; }
        public string LimitName { get; set; }
        public string LimitValue { get; set; }
        public string Comment { get; set; }
        public string xiwamaxtime { get; set; }
    }

    /// <summary>
    /// Company and PC server data of a WeChat assistant registration.
    /// </summary>
    public class Belrator_UserPCInfoModel
    {
        public string Codenumber { get; set; }
        public string SysID { get; set; }
        public string Compary { get; set; }
        public string Industry { get; set; }
        public string Area { get; set; }
        public string Person { get; set; }
        public string Mobile { get; set; }
        public string PCUrl { get; set; }
        public string PCPort { get; set; }
        public string Comment { get; set; }
        public string WXSerUrl { get; set; }
        public string Version { get; set; }
    }

    /// <summary>
    /// A WeChat account bound to a login of an account set.
    /// </summary>
    public class Belrator_UserWeChatModel
    {
        public string Codenumber { get; set; }
        public string ZTDBName { get; set; }
        public string ZTName { get; set; }
        public string SysID { get; set; }
        public string WeChatID { get; set; }
        public string LoginID { get; set; }
        public string Mobile { get; set; }
        public string Person { get; set; }
        public string State { get; set; }
        public string Comment { get; set; }
        public string Cfilldt { get; set; }
    }

    /// <summary>
    /// A work diary entry of an employee.
    /// </summary>
    public class Daily
    {
        public int Nub { get; set; }
        public string EmployeeID { get; set; }
        public string EmployeeName { get; set; }
        public string DepartmentID { get; set; }
        public string DepartmentName { get; set; }
        public string Theme { get; set; }
        public string Time { get; set; }
        public string PlanTime { get; set; }
        public string Content { get; set; }
        public string CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string obligate { get; set; }
        public string obligate1 { get; set; }
        public string obligate2 { get; set; }
        public string obligate3 { get; set; }
        public string obligate4 { get; set; }
    }

    /// <summary>
    /// A new member card sent from the phone.
    /// </summary>
    public class InsertVip
    {
        public string SexType { get; set; }
        public string LoginID { get; set; }
        public string CardNO { get; set; }
        public string Person { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
        public string ETypeID { get; set; }
        public string CardTypeID { get; set; }
        public string Birthday { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public string IDCard { get; set; }
        public string Comment { get; set; }
        public string BTypeID { get; set; }
        public string Email { get; set; }
        public string Company { get; set; }
        public string PWD { get; set; }
        public string STypeID { get; set; }
        public string Graph { get; set; }
    }

    /// <summary>
    /// A record of a talk with a customer in the salesman's own network.
    /// </summary>
    public class MyCustomerCommunicate
    {
        public string LoginID { get; set; }
        public string CusName { get; set; }
        public string Person { get; set; }
        public string Tel { get; set; }
        public string Content { get; set; }
        public string Date { get; set; }
    }

    /// <summary>
    /// A customer in the salesman's own network.
    /// </summary>
    public class MyCustomerNetwork
    {
        public string BillNumberID { get; set; }
        public string LoginID { get; set; }
        public string Person { get; set; }
        public string TypeName { get; set; }
        public string LoginName { get; set; }
        public string CustomID { get; set; }
        public string CustomName { get; set; }
        public string Tel { get; set; }
        public string Address { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string Comment { get; set; }
        public string Deleted { get; set; }
        public string Isstop { get; set; }
    }

    /// <summary>
    /// Push registration of a device (access id, secret key, device token).
    /// </summary>
    public class Pigeon
    {
        public string IMIE { get; set; }
        public string AccessId { get; set; }
        public string SecretKey { get; set; }
        public string Logindate { get; set; }
        public string DeviceToken { get; set; }
        public string LoginId { get; set; }
        public string LoginName { get; set; }
        public string TAG { get; set; }
    }

    /// <summary>
    /// A work plan entry of an employee (Belrator_Plan).
    /// </summary>
    public class Plan
    {
        public int Nub { get; set; }
        public string EmployeeID { get; set; }
        public string EmployeeName { get; set; }
        public string DepartmentID { get; set; }
        public string DepartmentName { get; set; }
        public string Theme { get; set; }
        public string Time { get; set; }
        public string Content { get; set; }
        public string CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string obligate { get; set; }
        public string obligate1 { get; set; }
        public string obligate2 { get; set; }
        public string obligate3 { get; set; }
        public string obligate4 { get; set; }
        public string obligate5 { get; set; }
    }

    /// <summary>
    /// A registered device and its state.
    /// </summary>
    public class RegisterUserInfo
    {
        public string DeviceID { get; set; }
        public string State { get; set; }
        public string BeginDate { get; set; }
    }

    /// <summary>
    /// Head of an image upload from the phone.
    /// </summary>
    public class UploadImage
    {
        public string BillID { get; set; }
        public string BtypeID { get; set; }
        public string BillDate { get; set; }
        public string ETypeID { get; set; }
        public string DeviceID { get; set; }
        public string GPS { get; set; }
        public string Comment { get; set; }
        public string Address { get; set; }
    }

    /// <summary>
    /// One image of an image upload from the phone.
    /// </summary>
    public class UploadImage_list
    {
        public string BillID { get; set; }
        public string ImgIn { get; set; }
        public string Detailrowid { get; set; }
        public string ImageTypeid { get; set; }
        public string Times { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// An account set of a PC server, as listed for the WeChat assistant.
    /// </summary>
    public class UserPCZTModel
    {
        public string Comment { get; set; }
        public string PCID { get; set; }
        public string StartDate { get; set; }
        public string State { get; set; }
        public string SysID { get; set; }
        public string ZTDBName { get; set; }
        public string ZTName { get; set; }
        public string LastDate { get; set; }
    }
}
