-- The product's own tables (and its function FN_UpLoadImageGroup) in each customer (ERP) database, next to the ERP's own tables. No rows.
-- Run once on each customer database.
CREATE TABLE Belrator_ARight (Num int IDENTITY(1,1), ETypeID varchar(50), RightID varchar(50), RState varchar(10), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_AutoSignSet (Num int IDENTITY(1,1), loginid varchar(50), loginname nvarchar(50), SignBeginDate varchar(30), SignEndDate varchar(30), SignWeeks nvarchar(100), SignSpan varchar(20), xiwamaxtime varchar(30), BillNumberID varchar(50))
GO
CREATE TABLE Belrator_BasicInfoType (Num int IDENTITY(1,1), Type varchar(50), BasicInfoType varchar(50), BasicInfoTable varchar(50), BasicInfoName nvarchar(50), EditionName varchar(50), Comment nvarchar(100))
GO
CREATE TABLE Belrator_BillIndex (Num int IDENTITY(1,1), BillNumberID varchar(50), STypeID_ varchar(50), STypeID2_ varchar(50), LoginId varchar(50), LoginName nvarchar(50), UserTypeID varchar(50), UserFullName nvarchar(50), LoginDate varchar(30), BillDate varchar(30), DeviceName varchar(50), BillType varchar(50), BillTypeID varchar(10), BillName nvarchar(50), Vchcode int, BillCode varchar(50), BillCheckID varchar(50), BTypeID_ varchar(50), KTypeID_ varchar(50), KTypeID2_ varchar(50), ETypeID_ varchar(50), DTypeID_ varchar(50), DlySumQty varchar(30), DlySumTotal varchar(30), PreferenceMoney varchar(30), PayATypeID_ varchar(50), PayATypeName nvarchar(50), PayMoney varchar(30), PriceTrack varchar(10), Comment nvarchar(200), Deleted varchar(10), State varchar(10), IfEditBill varchar(10), OrderCode varchar(50), VipCardID varchar(50), CargoID varchar(50), CargoID2 varchar(50), CargoName nvarchar(50), CargoName2 nvarchar(50), PosID varchar(50), Explain nvarchar(200), PHID varchar(50), BillImage image, sumQty varchar(20), sumTotal varchar(20))
GO
CREATE TABLE Belrator_BillIndex_List (Num int IDENTITY(1,1), BillNumberID varchar(50), DetailRowID varchar(10), StockQty varchar(30), stockuniqueid varchar(50), DistTotal varchar(30), PreferenTotal varchar(30), UsedType varchar(10), DetailType varchar(10), PTypeID_ varchar(50), PTypeName nvarchar(100), KTypeID_ varchar(50), KTypeID2_ varchar(50), UnitID_ varchar(50), UintNum varchar(30), UintName nvarchar(20), UintRate varchar(30), PDAQty varchar(30), PDAPrice varchar(30), PDADiscount varchar(30), PDADistPrice varchar(30), Comment nvarchar(200), ColorID varchar(50), ColorName nvarchar(50), SizeID varchar(50), SizeName nvarchar(50), Serial varchar(50), OrderID varchar(50), GoodSorder varchar(50), GoodsNumber varchar(50), ProduceDate varchar(30), ValidDate varchar(30))
GO
CREATE TABLE Belrator_BillName (SysID int IDENTITY(1,1), BillType varchar(50), BillTypeID varchar(10), BillName nvarchar(50), Type varchar(20), TypeName nvarchar(50), InOutType varchar(10), Say nvarchar(50), Comment nvarchar(100))
GO
CREATE TABLE Belrator_BRight (Etypeid varchar(50), RightID varchar(50), RState varchar(10), xiwamaxtime varchar(30), Num int IDENTITY(1,1))
GO
CREATE TABLE Belrator_BtypeCardBillindex (Num int IDENTITY(1,1), BillNumberID varchar(50), Btypeid varchar(50), etypeid varchar(50), date varchar(30), loginid varchar(50), loginname nvarchar(50), Comment nvarchar(200))
GO
CREATE TABLE Belrator_BtypeCardBillindex_list (Num int IDENTITY(1,1), BillNumberID varchar(50), PTypeID varchar(50), PTypeName nvarchar(100), Qty varchar(30), UnitID varchar(50), Comment nvarchar(200))
GO
CREATE TABLE Belrator_BtypeCusLode (Num int IDENTITY(1,1), Btypeid varchar(50), Lodeid varchar(50), loginid varchar(50), monsignnum int DEFAULT 0, deleted int DEFAULT 0, xiwamaxtime varchar(30), sort int)
GO
CREATE TABLE Belrator_BtypeLode (Num int IDENTITY(1,1), Usercode varchar(50), fullname nvarchar(100), Comment nvarchar(200), etypeid varchar(50), Date varchar(30), obligate1 varchar(50) DEFAULT '0', obligate2 varchar(50), deleted int DEFAULT 0, xiwamaxtime varchar(30), LodeName nvarchar(50))
GO
CREATE TABLE Belrator_BTypeNote (NoteID int IDENTITY(1,1) PRIMARY KEY, UserID varchar(50), BTypeID varchar(50), NoteDate varchar(30), Content nvarchar(500), State varchar(2), Comment nvarchar(200), UserID2 varchar(50), CompleteDate varchar(30))
GO
CREATE TABLE Belrator_CusPtypeAlarmSetting (Num int IDENTITY(1,1), BillNumberID varchar(50), Btypeid varchar(50), deleted varchar(10), isstop varchar(10))
GO
CREATE TABLE Belrator_CusPtypeAlarmSetting_list (Num int IDENTITY(1,1), BillNumberID varchar(50), Ptypeid varchar(50), unitid varchar(50), unitname nvarchar(50), Max varchar(30), min varchar(30), deleted varchar(10), isstop varchar(10))
GO
CREATE TABLE belrator_cusstock (Num int IDENTITY(1,1), BillNumberID varchar(50), STypeID_ varchar(50), STypeID2_ varchar(50), LoginId varchar(50), LoginName nvarchar(50), UserTypeID varchar(50), UserFullName nvarchar(50), LoginDate varchar(30), BillDate varchar(30), DeviceName varchar(50), BillType varchar(50), BillTypeID varchar(10), BillName nvarchar(50), Vchcode int, BillCode varchar(50), BillCheckID varchar(50), BillCheckCode varchar(50), BTypeID_ varchar(50), BTypeName nvarchar(100), KTypeID_ varchar(50), KTypeName nvarchar(100), KTypeID2_ varchar(50), KTypeName2 nvarchar(100), ETypeID_ varchar(50), ETypeName nvarchar(50), DTypeID_ varchar(50), DTypeName nvarchar(50), ArriveDate varchar(30), DlySumQty varchar(30), DlySumTotal varchar(30), PreferenceMoney varchar(30), PayATypeID_ varchar(50), PayATypeName nvarchar(50), PayMoney varchar(30), PriceTrack varchar(10), Comment nvarchar(200), Deleted varchar(10), State varchar(10), DetailCounts int, OrderCode varchar(50), VipCardID varchar(50))
GO
CREATE TABLE belrator_cusstock_list (Num int IDENTITY(1,1), BillNumberID varchar(50), DetailRowID varchar(10), UsedType varchar(10), DetailType varchar(10), PTypeID_ varchar(50), PTypeName nvarchar(100), KTypeID_ varchar(50), KTypeID2_ varchar(50), UnitID_ varchar(50), UintNum varchar(30), UintName nvarchar(20), UintRate varchar(30), PDAQty varchar(30), PDAPrice varchar(30), PDADiscount varchar(30), PDADistPrice varchar(30), Comment nvarchar(200), ColorID varchar(50), ColorName nvarchar(50), SizeID varchar(50), SizeName nvarchar(50), Serial varchar(50), OrderID varchar(50), GoodsNumber varchar(50), ProduceDate varchar(30), ValidDate varchar(30))
GO
CREATE TABLE Belrator_Customer (TypeID_ varchar(50), FullName nvarchar(100), ParID varchar(50), Leveal int, Sonnum int, Soncount int, UserCode varchar(50), NamePy varchar(100))
GO
CREATE TABLE Belrator_CustomerSetType (TypeID_ varchar(50), FullName nvarchar(100), deleted int DEFAULT 0, TypeName nvarchar(50), TypeImage image, Comment nvarchar(200), Obligate1 varchar(50), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_CustomerUnionType (BtypeID varchar(50), TypeID varchar(50), Comment nvarchar(200), Obligate1 varchar(50), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_Daily (Nub int IDENTITY(1,1) PRIMARY KEY, EmployeeID varchar(50), EmployeeName nvarchar(50), DepartmentID varchar(50), DepartmentName nvarchar(50), Theme nvarchar(100), Time varchar(30), PlanTime varchar(30), Content nvarchar(500), CustomerID varchar(50), CustomerName nvarchar(100), obligate nvarchar(100), obligate1 nvarchar(100), obligate2 nvarchar(100), obligate3 nvarchar(100), obligate4 nvarchar(100))
GO
CREATE TABLE Belrator_DateTest (SingDate varchar(20))
GO
CREATE TABLE Belrator_DealersARight (etypeid varchar(50), rightid varchar(50), rstate varchar(5), xiwamaxtime varchar(30))
GO
CREATE TABLE BELRATOR_DEALERSNOTICE (NUM int IDENTITY(1,1) PRIMARY KEY, NOTICEID varchar(50), LOGINID varchar(50), CREATETIME varchar(30), BEGINDATE varchar(30), ENDDATE varchar(30), NOTICETITLE nvarchar(100), NOTICECONTENT nvarchar(1000), PRIORITY varchar(10), [IMAGE] varchar(200), COMMENT nvarchar(200), XIWAMAXTIME varchar(30))
GO
CREATE TABLE Belrator_DealersPRight (etypeid varchar(50), rightid varchar(50), rstate varchar(5), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_DealersRegisterUser (Num int IDENTITY(1,1), Guid varchar(50), UpID varchar(50), UserName nvarchar(50), PhoneType varchar(50), PhoneTel varchar(50), Imie varchar(50), UsePeople nvarchar(50), LoginDate varchar(30), Deleted varchar(5), Virtual varchar(100))
GO
CREATE TABLE Belrator_DealersSRight (etypeid varchar(50), rightid varchar(50), rstate varchar(5), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_DealersSysdata (SysID int IDENTITY(1,1), TypeName varchar(50), FullName nvarchar(100), TypeValues nvarchar(200), Comment nvarchar(200), Feld1 varchar(100), Feld2 varchar(100), Feld3 varchar(100), SysValues nvarchar(100), TypeClass nvarchar(50), ValueType varchar(50), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_DealersUser (num int IDENTITY(1,1), SysType varchar(10), LoginID varchar(50), LoginName nvarchar(50), TypeID_ varchar(50), FullName nvarchar(50), ETypeID_ varchar(50), EFullName nvarchar(50), xiwamaxtime varchar(30), Btypeid varchar(50), Btypename nvarchar(100), loginusername nvarchar(50), loginuserid varchar(50), PassWord varchar(50), IsStop varchar(10), WeiXinIsStop varchar(5), LoginSet varchar(10), Deleted varchar(10), Comment nvarchar(100), STypeID_ varchar(50), SysID varchar(50), BTypePriceType varchar(50))
GO
CREATE TABLE Belrator_DealersUserLimit (Num int IDENTITY(1,1), TypeID_ varchar(50), Sort varchar(10), SortName nvarchar(50), LimitType varchar(50), LimitName nvarchar(50), LimitValue varchar(10), Deleted varchar(5), Comment nvarchar(100), Feld1 varchar(50), Feld2 varchar(50), Feld3 varchar(50), Feld4 varchar(50), Feld5 varchar(50), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_DealersUserLimittype (Num int IDENTITY(1,1), Sort varchar(10), SortName nvarchar(50), LimitType varchar(50), LimitName nvarchar(100), LimitValue varchar(10), Deleted varchar(5), Comment nvarchar(200))
GO
CREATE TABLE Belrator_DevicePigeon (Nub int IDENTITY(1,1) PRIMARY KEY, IMIE varchar(100), AccessId varchar(100), SecretKey varchar(100), DeviceToken varchar(200), LoginId varchar(50), LoginName nvarchar(50), TAG varchar(100), LOGINDATE varchar(30))
GO
CREATE TABLE Belrator_EmBaiCusPlan (Num int IDENTITY(1,1), BillId varchar(50), Days varchar(20), Name nvarchar(100), ETypeid varchar(50), ETypeName nvarchar(50), BillDate varchar(30), enddate varchar(30), loginid varchar(50), comment nvarchar(200), deleted int DEFAULT 0, isstop int DEFAULT 0, obgate1 nvarchar(100), obgate2 nvarchar(100), obgate3 nvarchar(100), obgate4 nvarchar(100), obgate5 nvarchar(100), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_EmBaiCusPlan_List (Num int IDENTITY(1,1), BillId varchar(50), Customerid varchar(50), CustomerName nvarchar(100), Sort int, Lodeid varchar(50), address nvarchar(200), comment nvarchar(200), deleted int DEFAULT 0, isstop int DEFAULT 0, obgate1 varchar(50), obgate2 varchar(50), obgate3 varchar(50), obgate4 varchar(50), obgate5 varchar(50), xiwamaxtime varchar(30), BTypeID varchar(50), image image)
GO
CREATE TABLE Belrator_Employee (TypeID_ varchar(50), ParID varchar(50), Leveal int, Sonnum int, Soncount int, UserCode varchar(50), FullName nvarchar(100), NamePy varchar(100))
GO
CREATE TABLE Belrator_ERight (Etypeid varchar(50), RightID varchar(50), RState varchar(10), xiwamaxtime varchar(30), Num int IDENTITY(1,1))
GO
CREATE TABLE Belrator_HttpBillindex (Num int IDENTITY(1,1), BillId varchar(50), Billhttpname nvarchar(100), BTypeid varchar(50), BillDate varchar(30), BillArriveDate varchar(30), Etypeid varchar(50), comment nvarchar(200), deleted varchar(10), isstop varchar(10), obligate1 varchar(100), obligate2 varchar(100), obligate3 varchar(100), obligate4 varchar(100), obligate5 varchar(100), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_HttpBillindex_list (Num int IDENTITY(1,1), BillId varchar(50), PTypeid varchar(50), httpprice varchar(30), httpqty varchar(30), comment nvarchar(200), deleted varchar(10), isstop varchar(10), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_ImageType (Num int IDENTITY(1,1) PRIMARY KEY, TypelId varchar(50), Typeusercode varchar(50), Typename nvarchar(100), COMMENT nvarchar(200), deleted varchar(2), isstop varchar(2), obgate1 nvarchar(50), obgate2 nvarchar(50))
GO
CREATE TABLE Belrator_IndustryType (Nub int IDENTITY(1,1), TypeName nvarchar(50), deleted int DEFAULT 0, isstop int DEFAULT 0)
GO
CREATE TABLE Belrator_IsCheckReport (Num int IDENTITY(1,1), BillNumberId nvarchar(150), state nvarchar(150))
GO
CREATE TABLE Belrator_ItemType (Num int IDENTITY(1,1), SysType varchar(50), Type varchar(50), TypeName nvarchar(50), ItemName nvarchar(50), Deleted varchar(5), Comment nvarchar(100))
GO
CREATE TABLE Belrator_KRight (Etypeid varchar(50), RightID varchar(50), RState varchar(10), xiwamaxtime varchar(30), Num int IDENTITY(1,1))
GO
CREATE TABLE Belrator_Latitude (Btypeid varchar(50), Longitude varchar(50), Latitude varchar(50), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_LimitGroup (Num int IDENTITY(1,1), Id varchar(50), LimitCode varchar(50), LimitName nvarchar(50), Deleted varchar(10), Comment nvarchar(200), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_LimitGroupSet (Num int IDENTITY(1,1), LimitId varchar(50), Sort varchar(10), SortName nvarchar(50), LimitType varchar(50), LimitName nvarchar(50), LimitValue varchar(10), Comment nvarchar(200), Deleted varchar(10) DEFAULT '0')
GO
CREATE TABLE Belrator_ManageNotice (NoticeID int IDENTITY(1,1) PRIMARY KEY, NoticeTitle nvarchar(100), Content nvarchar(1000), ReciveID varchar(200), ReciveName nvarchar(200), Time varchar(30), EmployeeID varchar(50), EmployeeName nvarchar(50), Image varchar(200))
GO
CREATE TABLE Belrator_ManagePromotion (Nub int IDENTITY(1,1) PRIMARY KEY, PtypeID varchar(50), PtypeName nvarchar(100), Content nvarchar(500), BeginDate varchar(30), EndDate varchar(30))
GO
CREATE TABLE Belrator_ManageRecommended (Nub int IDENTITY(1,1) PRIMARY KEY, PtypeID varchar(50), PtypeName nvarchar(100), Content nvarchar(500))
GO
CREATE TABLE Belrator_MyCustomerCommunicate (Nub int IDENTITY(1,1) PRIMARY KEY, LoginID varchar(50), CustomName nvarchar(100), Person nvarchar(50), tel varchar(50), Content nvarchar(500), Date varchar(30))
GO
CREATE TABLE Belrator_MyCustomerNetwork (Nub int IDENTITY(1,1) PRIMARY KEY, BillNumberID varchar(50), LoginID varchar(50), LoginName nvarchar(50), CustomID varchar(50), CustomName nvarchar(100), tel varchar(50), Person nvarchar(50), Typeid varchar(50), address nvarchar(200), longitude varchar(30), latitude varchar(30), Comment nvarchar(200), deleted varchar(2), isstop varchar(2))
GO
CREATE TABLE Belrator_PDAConfig (Num int IDENTITY(1,1), PdaRegID varchar(50), PdaName nvarchar(50), CfgType varchar(50), CfgName nvarchar(50), CfgValue nvarchar(100), Deleted varchar(5), Comment nvarchar(100))
GO
CREATE TABLE Belrator_Plan (Nub int IDENTITY(1,1) PRIMARY KEY, EmployeeID varchar(50), EmployeeName nvarchar(50), DepartmentID varchar(50), DepartmentName nvarchar(50), Theme nvarchar(100), Time varchar(30), Content nvarchar(500), CustomerID varchar(50), CustomerName nvarchar(100), obligate nvarchar(100), obligate1 nvarchar(100), obligate2 nvarchar(100), obligate3 nvarchar(100), obligate4 nvarchar(100), obligate5 nvarchar(100))
GO
CREATE TABLE Belrator_PricePriority (Num int IDENTITY(1,1), PriceKey varchar(50), PriceName nvarchar(50), Sort int)
GO
CREATE TABLE Belrator_PriceType (PriceTypeID varchar(50), PriceType varchar(50), PriceName varchar(50), Type varchar(50), SaleOrBuy varchar(10), FullName nvarchar(50), Comment nvarchar(100), Num int IDENTITY(1,1), IsDiscount varchar(10), IsUsed varchar(10))
GO
CREATE TABLE Belrator_PRight (Etypeid varchar(50), RightID varchar(50), RState varchar(10), xiwamaxtime varchar(30), Num int IDENTITY(1,1))
GO
CREATE TABLE Belrator_PromoBtype (Nub int IDENTITY(1, 1), BillNumberID VarChar(500), BtypeID VarChar(100), type VarChar(20), xiwamaxtime VarChar(1000))
GO
CREATE TABLE Belrator_PromoEtype (Nub int IDENTITY(1, 1), BillNumberID VarChar(500), EtypeID VarChar(100), type VarChar(20), xiwamaxtime VarChar(1000))
GO
CREATE TABLE Belrator_PromoPtype (Nub int IDENTITY(1, 1), BillNumberID VarChar(500), price VarChar(500), unitid VarChar(500), unitname VarChar(500), comment VarChar(500), PtypeID VarChar(100), QTY VarChar(100), xiwamaxtime VarChar(1000))
GO
CREATE TABLE Belrator_PromoRule (Nub int IDENTITY(1, 1), BillNumberID VarChar(500), BillCode VarChar(500), PromoName VarChar(100), PromoType VarChar(100), Loginid VarChar(100), CreateDate VarChar(100), StartDate VarChar(100), EndDate VarChar(100), PromoDays VarChar(100), PromoDayDetail VarChar(100), StartTime VarChar(100), EndTime VarChar(100), PromoPtypeQty VarChar(100), Commet VarChar(500), deleted VarChar(500), isstop VarChar(500), PConfig VarChar(500), BConfig VarChar(500), SConfig VarChar(500), EConfig VarChar(500), obligate2 VarChar(100), obligate3 VarChar(100), obligate4 VarChar(100), obligate5 VarChar(100), obligate6 VarChar(100), xiwamaxtime VarChar(1000))
GO
CREATE TABLE Belrator_PromoRule_list (Nub int IDENTITY(1, 1), BillNumberID VarChar(500), PromoPrice VarChar(100), BuyCoditionQty VarChar(100), GiftId VarChar(100), GiftUsercode VarChar(100), GiftFullname VarChar(100), GiftQty VarChar(100), Commet VarChar(500), obligate2 VarChar(100), obligate3 VarChar(100), obligate4 VarChar(100), obligate5 VarChar(100), obligate6 VarChar(100), unitid VarChar(100), unitname VarChar(100), xiwamaxtime VarChar(1000))
GO
CREATE TABLE Belrator_PromoStock (Nub int IDENTITY(1, 1), BillNumberID VarChar(500), KtypeID VarChar(100), type VarChar(20), xiwamaxtime VarChar(1000))
GO
CREATE TABLE Belrator_Ptype (TypeID_ varchar(50), ParID varchar(50), FullName nvarchar(100), UserCode varchar(50), Leveal int, Sonnum int, Soncount int, BarCode varchar(100), Standard nvarchar(100), Type nvarchar(100), Area nvarchar(100), NamePy varchar(100), UseLifeDay int, PermitNo varchar(100), Unit1 nvarchar(50), ColorIdList varchar(500), SizeIdList varchar(500), Comment nvarchar(200))
GO
CREATE TABLE Belrator_PtypeClass (Nub varchar(50) NOT NULL, Classname varchar(50), Classtype varchar(50), Comment varchar(500), Deleted varchar(50), Isstop varchar(10), xiwamaxtime varchar(1000))
GO
CREATE TABLE Belrator_PtypeClass_Related (Nub varchar(50) NOT NULL, Ptypeid_ varchar(50), PtypeclassId varchar(50), Comment varchar(500), xiwamaxtime varchar(500), Deleted varchar(50))
GO
CREATE TABLE Belrator_PtypeCollection (Nub varchar(50), LoginId varchar(50), Ptypeid_ varchar(50), Createdate varchar(30), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_PtypeGroup (Num int IDENTITY(1,1) PRIMARY KEY, Id varchar(100), PtypeCode varchar(100), PtypeName varchar(120), Deleted int, Comment nvarchar(200), xiwamaxtime varchar(1000))
GO
CREATE TABLE Belrator_PtypeGroupSet (Num int IDENTITY(1,1) PRIMARY KEY, PtypeId varchar(100), typeId varchar(120), parid nvarchar(120), fullname nvarchar(120), Deleted int, Comment nvarchar(150), xiwamaxtime varchar(1000))
GO
CREATE TABLE Belrator_PtypeImage (Nub int IDENTITY(1,1), PtypeID_ varchar(50), NubCount varchar(10), Image image, XiwamaxTime varchar(30))
GO
CREATE TABLE Belrator_PTypePrice (Num int IDENTITY(1,1), PTypeID_ varchar(50), UnitID_ varchar(50), PriceType varchar(50), Price decimal(18,4), Comment nvarchar(200))
GO
CREATE TABLE Belrator_PtypeStockStandards (PtypeId varchar(50), HaveStandard varchar(20), NoStandard varchar(20))
GO
CREATE TABLE Belrator_PTypeUnits (Num int IDENTITY(1,1), PTypeID_ nvarchar(150), UnitID_ nvarchar(150), UnitNum nvarchar(150), UnitName nvarchar(150), UnitRate nvarchar(150), RateType nvarchar(150), unitprice nvarchar(4000), IsDefault nvarchar(150), Comment nvarchar(150))
GO
CREATE TABLE Belrator_RegisterUser (Num int IDENTITY(1,1), Guid nvarchar(100), Loginid nvarchar(500), UserName nvarchar(500), UsePeople nvarchar(500), Imie nvarchar(1000), PhoneType nvarchar(1000), UniqueNum nvarchar(1000), PhoneTel nvarchar(1000), IsStop nvarchar(3000), Virtual varchar(1000), UpID varchar(100), Deleted varchar(100) DEFAULT '0', logindate varchar(400))
GO
CREATE TABLE Belrator_Seal (Nub int IDENTITY(1,1), Image image)
GO
CREATE TABLE Belrator_Servers (ID int IDENTITY(1,1), FullName nvarchar(50), SqlServer varchar(50), SqlUser varchar(50), SqlPwd varchar(50), SqlDbs varchar(50), Comment nvarchar(100), Deleted varchar(5))
GO
CREATE TABLE Belrator_SignCount (Num int IDENTITY(1,1), EmployeeID varchar(50), EmployeeName nvarchar(50), DepartmentID varchar(50), DepartmentName nvarchar(50), Time varchar(30), obligate varchar(50))
GO
CREATE TABLE Belrator_Signing (Nub int IDENTITY(1,1), EmployeeID varchar(50), EmployeeName nvarchar(50), DepartmentID varchar(50), DepartmentName nvarchar(50), BtypeID varchar(50), Time varchar(30), EndTime varchar(30), longitude varchar(50), latitude varchar(50), Address nvarchar(200), Accuracy varchar(50), Comment nvarchar(200), obligate nvarchar(100), obligate1 nvarchar(100), obligate2 nvarchar(100), obligate3 nvarchar(100), obligate4 nvarchar(100), obligate5 nvarchar(100), obligate6 nvarchar(100), SignTimeCount varchar(50), QianType varchar(10), OnLineType varchar(10), Mileage varchar(50), DayMileage varchar(50), LoadTime varchar(50), BetweenTime varchar(50), LodeID varchar(50), LeaveAddress nvarchar(200))
GO
CREATE TABLE Belrator_SRight (Num int IDENTITY(1,1), ETypeID varchar(50), RightID varchar(50), RState varchar(10), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_Sysdata (SysID int IDENTITY(1,1), TypeClass nvarchar(50), SysValues nvarchar(100), TypeName varchar(100), FullName nvarchar(100), TypeValues nvarchar(500), Comment nvarchar(200), Say nvarchar(200), xiwamaxtime varchar(30), TypeImage image, image varchar(200), ValueType varchar(50))
GO
CREATE TABLE Belrator_Units (Num int IDENTITY(1,1), UnitID_ varchar(50), UserCode varchar(50), FullName nvarchar(50), Comment nvarchar(200), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_UpdateCustomer (Num int IDENTITY(1,1) PRIMARY KEY, Btypeid varchar(50), loginid varchar(50), OldAddress nvarchar(200), NewAddress nvarchar(200), UpdateReason nvarchar(200), Person nvarchar(50), Mobile varchar(50), Image1 varchar(200), Image2 varchar(200), Image3 varchar(200), Longitude varchar(30), Latitude varchar(30), Distance varchar(30), LineID varchar(50), BtypeName nvarchar(100), Phone varchar(50), date varchar(30), Checkzt varchar(2), Uploadzt varchar(2), Checkid varchar(50), CheckDate varchar(30))
GO
CREATE TABLE Belrator_UpLoadImage (BillId varchar(50), Btypeid varchar(50), billdate varchar(30), etypeid varchar(50), DeviceID varchar(100), GPS varchar(100), COMMENT nvarchar(200), address nvarchar(200), deleted varchar(2))
GO
CREATE TABLE Belrator_UpLoadImage_list (Num int IDENTITY(1,1) PRIMARY KEY, BillId varchar(50), ImgIn varchar(300), Detailrowid varchar(50), ImageTypeID varchar(50), Times varchar(30), Comment nvarchar(200), deleted varchar(2) DEFAULT '0')
GO
-- The photos (ImgIn) of one bill and photo type, joined by ',': the phone's photo list (GetPhotoList) shows them as one ImageUrl
CREATE FUNCTION dbo.FN_UpLoadImageGroup (@BillId varchar(50), @ImageTypeID varchar(50))
RETURNS varchar(8000)
AS
BEGIN
    DECLARE @ImgIn varchar(8000)
    SELECT @ImgIn = ISNULL(@ImgIn + ',', '') + ImgIn FROM Belrator_UpLoadImage_list WHERE BillId = @BillId AND ImageTypeID = @ImageTypeID
    RETURN @ImgIn
END
GO
CREATE TABLE Belrator_User (num int IDENTITY(1,1), SysType int DEFAULT 1, LoginID varchar(50), LoginName nvarchar(50), TypeID_ varchar(50), FullName nvarchar(100), PassWord varchar(50), ETypeID_ varchar(50), EFullName nvarchar(100), STypeID_ varchar(50), loginset varchar(10) DEFAULT '1', IsStop varchar(10) DEFAULT '0', Deleted varchar(10) DEFAULT '0', BindingPnoneMode nvarchar(1000), WeiXinIsStop varchar(10) DEFAULT '0', xiwamaxtime varchar(30), Comment nvarchar(200), SysID varchar(50), ETypeID varchar(50), STypeID varchar(50))
GO
CREATE TABLE belrator_userkaoqin (Num int IDENTITY(1,1), LoginID varchar(50), Date varchar(20), Week nvarchar(20), SignType varchar(10), SignTimer varchar(20), State int, Longitude varchar(50), Latitude varchar(50), Address nvarchar(200), Distance varchar(50), Image1 varchar(200), Image2 varchar(200), Image3 varchar(200), Say nvarchar(200), PhoneNum varchar(50))
GO
CREATE TABLE belrator_userkaoqindata (Num int IDENTITY(1,1), Kaoqinloginid varchar(50), Kaoqinname nvarchar(50), xiwamaxtime varchar(30))
GO
CREATE TABLE belrator_userkaoqindate (Num int IDENTITY(1,1), KaoqinDate varchar(20), Type varchar(10), xiwamaxtime varchar(30))
GO
CREATE TABLE belrator_userkaoqinset (Num int IDENTITY(1,1), KaoqinWeeks nvarchar(100), KaoqinBeginTime varchar(20), KaoqinEndTime varchar(20), KaoqinLAteTime varchar(20), KaoqinLAteTime2 varchar(20), KaoqinoverTime varchar(20), KaoqinoverTime2 varchar(20), Kaoqincompanyaddress nvarchar(200), Kaoqincompanylat varchar(100), xiwamaxtime varchar(30), Kaoqinrange varchar(20), ifPhoto nvarchar(10))
GO
CREATE TABLE Belrator_UserLimit (Num int IDENTITY(1,1), TypeID_ varchar(50), Sort varchar(10), SortName nvarchar(50), LimitType varchar(50), LimitName nvarchar(50), LimitValue varchar(10), Deleted varchar(10) DEFAULT '0', Comment nvarchar(200), Feld1 varchar(50), Feld2 varchar(50), Feld3 varchar(50), Feld4 varchar(50), Feld5 varchar(50), xiwamaxtime varchar(30), SortNum int)
GO
CREATE TABLE Belrator_UserLimitType (Num int IDENTITY(1,1), Sort varchar(10), SortName nvarchar(50), LimitType varchar(50), LimitName nvarchar(100), LimitValue varchar(10), IsUsed varchar(10) DEFAULT '1', Deleted varchar(10) DEFAULT '0', Comment nvarchar(200))
GO
CREATE TABLE Belrator_UserPriceLimit (LoginId varchar(50), PriceType varchar(50), FullName nvarchar(50), xiwamaxtime varchar(30), Num int IDENTITY(1,1))
GO
CREATE TABLE Belrator_UserRight (Num int IDENTITY(1,1), LoginID varchar(50), RightID varchar(50), xiwamaxtime varchar(30))
GO
CREATE TABLE Belrator_WorkBenchBill (Num int IDENTITY(1,1), BillName varchar(50), FullName nvarchar(50), Sort int, isHide int DEFAULT 0)
GO
CREATE TABLE Belrator_wxsendtable (SendID varchar(50), SendName nvarchar(50))
GO
CREATE TABLE Belrator_wxuserepeatertable (Sysid varchar(50), ReTypeid varchar(50), wxuserid varchar(50), Cstatus varchar(10))
GO
CREATE TABLE belrator_wxusertable (wxuserid varchar(50), codenumber varchar(100), Wxno varchar(100), Mobile varchar(50), Person nvarchar(50), userid varchar(50), Cfilldt varchar(30), Cstatus varchar(10), Cmarks nvarchar(200))
