-- Job helper 15 (management screens J29-J38): the customer database J15Data of account set J15 (edition LanriRix),
-- with the add-on's Belrator_* tables and the ERP's tables (Employee, LoginUser, Btype, Ptype, Stock...) as the host holds them.
IF OBJECT_ID('Belrator_User') IS NULL CREATE TABLE Belrator_User (Num int IDENTITY(1,1), SysType int DEFAULT 1, LoginID varchar(50), LoginName nvarchar(50), TypeID_ varchar(50), FullName nvarchar(100), PassWord varchar(50), ETypeID_ varchar(50), EFullName nvarchar(100), STypeID_ varchar(50), loginset varchar(10) DEFAULT '1', IsStop varchar(10) DEFAULT '0', Deleted varchar(10) DEFAULT '0', BindingPnoneMode varchar(100), WeiXinIsStop varchar(10) DEFAULT '0', xiwamaxtime varchar(30), Comment nvarchar(200))
GO
IF OBJECT_ID('Belrator_UserLimitType') IS NULL CREATE TABLE Belrator_UserLimitType (Num int IDENTITY(1,1), Sort varchar(10), SortName nvarchar(50), LimitType varchar(50), LimitName nvarchar(50), LimitValue varchar(10), IsUsed varchar(10) DEFAULT '1', Deleted varchar(10) DEFAULT '0', Comment nvarchar(200))
GO
IF OBJECT_ID('Belrator_UserLimit') IS NULL CREATE TABLE Belrator_UserLimit (Num int IDENTITY(1,1), TypeID_ varchar(50), Sort varchar(10), SortName nvarchar(50), LimitType varchar(50), LimitName nvarchar(50), LimitValue varchar(10), Deleted varchar(10) DEFAULT '0', Comment nvarchar(200), Feld1 varchar(50), Feld2 varchar(50), Feld3 varchar(50), Feld4 varchar(50), Feld5 varchar(50))
GO
IF OBJECT_ID('Belrator_UserRight') IS NULL CREATE TABLE Belrator_UserRight (Num int IDENTITY(1,1), LoginID varchar(50), RightID varchar(50), xiwamaxtime varchar(30))
GO
IF OBJECT_ID('Belrator_LimitGroup') IS NULL CREATE TABLE Belrator_LimitGroup (Num int IDENTITY(1,1), Id varchar(50), LimitCode varchar(50), LimitName nvarchar(50), Deleted varchar(10), Comment nvarchar(200), xiwamaxtime varchar(30))
GO
IF OBJECT_ID('Belrator_LimitGroupSet') IS NULL CREATE TABLE Belrator_LimitGroupSet (Num int IDENTITY(1,1), LimitId varchar(50), Sort varchar(10), SortName nvarchar(50), LimitType varchar(50), LimitName nvarchar(50), LimitValue varchar(10), Comment nvarchar(200), Deleted varchar(10) DEFAULT '0')
GO
IF OBJECT_ID('Belrator_PriceType') IS NULL CREATE TABLE Belrator_PriceType (Num int IDENTITY(1,1), PriceTypeID varchar(50), PriceType varchar(50), FullName nvarchar(50))
GO
IF OBJECT_ID('Belrator_UserPriceLimit') IS NULL CREATE TABLE Belrator_UserPriceLimit (Num int IDENTITY(1,1), LoginID varchar(50), PriceType varchar(50), FullName nvarchar(50))
GO
IF OBJECT_ID('Belrator_PRight') IS NULL CREATE TABLE Belrator_PRight (Num int IDENTITY(1,1), ETypeID varchar(50), RightID varchar(50), RState varchar(10))
GO
IF OBJECT_ID('Belrator_BRight') IS NULL CREATE TABLE Belrator_BRight (Num int IDENTITY(1,1), ETypeID varchar(50), RightID varchar(50), RState varchar(10))
GO
IF OBJECT_ID('Belrator_KRight') IS NULL CREATE TABLE Belrator_KRight (Num int IDENTITY(1,1), ETypeID varchar(50), RightID varchar(50), RState varchar(10))
GO
IF OBJECT_ID('Belrator_ARight') IS NULL CREATE TABLE Belrator_ARight (Num int IDENTITY(1,1), ETypeID varchar(50), RightID varchar(50), RState varchar(10))
GO
IF OBJECT_ID('Belrator_ERight') IS NULL CREATE TABLE Belrator_ERight (Num int IDENTITY(1,1), ETypeID varchar(50), RightID varchar(50), RState varchar(10))
GO
IF OBJECT_ID('Belrator_SRight') IS NULL CREATE TABLE Belrator_SRight (Num int IDENTITY(1,1), ETypeID varchar(50), RightID varchar(50), RState varchar(10))
GO
IF OBJECT_ID('Belrator_UserKaoQinData') IS NULL CREATE TABLE Belrator_UserKaoQinData (Num int IDENTITY(1,1), KaoQinLoginID varchar(50))
GO
IF OBJECT_ID('Belrator_AutoSignSet') IS NULL CREATE TABLE Belrator_AutoSignSet (Num int IDENTITY(1,1), LoginID varchar(50), SignBeginDate varchar(30), SignEndDate varchar(30), SignWeeks varchar(50))
GO
IF OBJECT_ID('Belrator_BtypeLode') IS NULL CREATE TABLE Belrator_BtypeLode (Num int IDENTITY(1,1), LodeName nvarchar(50), ETypeID varchar(50))
GO
IF OBJECT_ID('Belrator_BtypeCusLode') IS NULL CREATE TABLE Belrator_BtypeCusLode (Num int IDENTITY(1,1), LodeID int, BTypeID varchar(50))
GO
IF OBJECT_ID('Belrator_EmBaiCusPlan') IS NULL CREATE TABLE Belrator_EmBaiCusPlan (Num int IDENTITY(1,1), BillID varchar(50), ETypeID varchar(50))
GO
IF OBJECT_ID('Belrator_EmBaiCusPlan_List') IS NULL CREATE TABLE Belrator_EmBaiCusPlan_List (Num int IDENTITY(1,1), BillID varchar(50), BTypeID varchar(50))
GO
IF OBJECT_ID('Belrator_PromoRule') IS NULL CREATE TABLE Belrator_PromoRule (Nub int IDENTITY(1, 1), BillNumberID VarChar(500), BillCode VarChar(500), PromoName VarChar(100), PromoType VarChar(100), Loginid VarChar(100), CreateDate VarChar(100), StartDate VarChar(100), EndDate VarChar(100), PromoDays VarChar(100), PromoDayDetail VarChar(100), StartTime VarChar(100), EndTime VarChar(100), PromoPtypeQty VarChar(100), Commet VarChar(500), deleted VarChar(500), isstop VarChar(500), PConfig VarChar(500), BConfig VarChar(500), SConfig VarChar(500), EConfig VarChar(500), obligate2 VarChar(100), obligate3 VarChar(100), obligate4 VarChar(100), obligate5 VarChar(100), obligate6 VarChar(100), xiwamaxtime VarChar(1000))
GO
IF OBJECT_ID('Belrator_PromoRule_list') IS NULL CREATE TABLE Belrator_PromoRule_list (Nub int IDENTITY(1, 1), BillNumberID VarChar(500), PromoPrice VarChar(100), BuyCoditionQty VarChar(100), GiftId VarChar(100), GiftUsercode VarChar(100), GiftFullname VarChar(100), GiftQty VarChar(100), Commet VarChar(500), obligate2 VarChar(100), obligate3 VarChar(100), obligate4 VarChar(100), obligate5 VarChar(100), obligate6 VarChar(100), unitid VarChar(100), unitname VarChar(100), xiwamaxtime VarChar(1000))
GO
IF OBJECT_ID('Belrator_PromoPtype') IS NULL CREATE TABLE Belrator_PromoPtype (Nub int IDENTITY(1, 1), BillNumberID VarChar(500), price VarChar(500), unitid VarChar(500), unitname VarChar(500), comment VarChar(500), PtypeID VarChar(100), QTY VarChar(100), xiwamaxtime VarChar(1000))
GO
IF OBJECT_ID('Belrator_PromoStock') IS NULL CREATE TABLE Belrator_PromoStock (Nub int IDENTITY(1, 1), BillNumberID VarChar(500), KtypeID VarChar(100), type VarChar(20), xiwamaxtime VarChar(1000))
GO
IF OBJECT_ID('Belrator_PromoEtype') IS NULL CREATE TABLE Belrator_PromoEtype (Nub int IDENTITY(1, 1), BillNumberID VarChar(500), EtypeID VarChar(100), type VarChar(20), xiwamaxtime VarChar(1000))
GO
IF OBJECT_ID('Belrator_PromoBtype') IS NULL CREATE TABLE Belrator_PromoBtype (Nub int IDENTITY(1, 1), BillNumberID VarChar(500), BtypeID VarChar(100), type VarChar(20), xiwamaxtime VarChar(1000))
GO
IF OBJECT_ID('Belrator_PTypeUnits') IS NULL CREATE TABLE Belrator_PTypeUnits (Num int IDENTITY(1, 1), PTypeID_ NVarChar(150), UnitID_ NVarChar(150), UnitNum NVarChar(150), UnitName NVarChar(150), UnitRate NVarChar(150), RateType NVarChar(150), unitprice NVarChar(4000), IsDefault NVarChar(150), Comment NVarChar(150))
GO
IF OBJECT_ID('Belrator_Sysdata') IS NULL CREATE TABLE Belrator_Sysdata (SysID int IDENTITY(1,1), TypeName varchar(100), FullName nvarchar(100), TypeValues nvarchar(500), Comment nvarchar(200))
GO
IF OBJECT_ID('Belrator_Seal') IS NULL CREATE TABLE Belrator_Seal (Image image)
GO
IF OBJECT_ID('Belrator_PricePriority') IS NULL CREATE TABLE Belrator_PricePriority (Num int IDENTITY(1,1), PriceKey varchar(50), PriceName nvarchar(50), Sort int)
GO
IF OBJECT_ID('Belrator_WorkBenchBill') IS NULL CREATE TABLE Belrator_WorkBenchBill (Num int IDENTITY(1,1), BillName varchar(50), FullName nvarchar(50), Sort int, isHide int DEFAULT 0)
GO
IF OBJECT_ID('Belrator_IndustryType') IS NULL CREATE TABLE Belrator_IndustryType (Nub int IDENTITY(1,1), TypeName nvarchar(50), deleted int DEFAULT 0, isstop int DEFAULT 0)
GO
IF OBJECT_ID('Belrator_MyCustomerNetwork') IS NULL CREATE TABLE Belrator_MyCustomerNetwork (Nub int IDENTITY(1,1), BillNumberID varchar(50), LoginID varchar(50), LoginName nvarchar(50), CustomID varchar(50), CustomName nvarchar(100), tel varchar(50), address nvarchar(200), Person nvarchar(50), typeid varchar(20), longitude varchar(30), latitude varchar(30))
GO
IF OBJECT_ID('Belrator_MyCustomerCommunicate') IS NULL CREATE TABLE Belrator_MyCustomerCommunicate (Nub int IDENTITY(1,1), LoginID varchar(50), CustomName nvarchar(100), tel varchar(50), Date varchar(30), Content nvarchar(500))
GO
IF OBJECT_ID('Belrator_BtypeCardBillindex') IS NULL CREATE TABLE Belrator_BtypeCardBillindex (Num int IDENTITY(1,1), BillNumberID varchar(50), BTypeID varchar(50), ETypeID varchar(50), Date varchar(30), LoginID varchar(50), LoginName nvarchar(50), Comment nvarchar(200))
GO
IF OBJECT_ID('Belrator_BtypeCardBillindex_list') IS NULL CREATE TABLE Belrator_BtypeCardBillindex_list (Num int IDENTITY(1,1), BillNumberID varchar(50), PTypeID varchar(50), PTypeName nvarchar(100), Qty decimal(18,2), Comment nvarchar(200))
GO
IF OBJECT_ID('Belrator_CusPtypeAlarmSetting') IS NULL CREATE TABLE Belrator_CusPtypeAlarmSetting (Num int IDENTITY(1,1), BillNumberID varchar(50), Btypeid varchar(50), deleted varchar(10), isstop varchar(10))
GO
IF OBJECT_ID('Belrator_CusPtypeAlarmSetting_list') IS NULL CREATE TABLE Belrator_CusPtypeAlarmSetting_list (Num int IDENTITY(1,1), BillNumberID varchar(50), Ptypeid varchar(50), unitid varchar(20), unitname nvarchar(20), Max varchar(20), min varchar(20), deleted varchar(10), isstop varchar(10))
GO
IF OBJECT_ID('Belrator_HttpBillindex') IS NULL CREATE TABLE Belrator_HttpBillindex (Num int IDENTITY(1,1), BillId varchar(50), Billhttpname nvarchar(100), BTypeid varchar(50), BillDate varchar(30), BillArriveDate varchar(30), Etypeid varchar(50), comment nvarchar(200), deleted varchar(10), isstop varchar(10), obligate1 varchar(100), obligate2 varchar(100), obligate3 varchar(100), obligate4 varchar(100), obligate5 varchar(100), xiwamaxtime varchar(30))
GO
IF OBJECT_ID('Belrator_HttpBillindex_list') IS NULL CREATE TABLE Belrator_HttpBillindex_list (Num int IDENTITY(1,1), BillId varchar(50), PTypeid varchar(50), httpprice varchar(30), httpqty varchar(30), comment nvarchar(200), deleted varchar(10), isstop varchar(10), xiwamaxtime varchar(30))
GO
IF OBJECT_ID('belrator_wxusertable') IS NULL CREATE TABLE belrator_wxusertable (wxuserid varchar(50), codenumber varchar(100), Wxno varchar(50), Mobile varchar(20), Person nvarchar(50), userid varchar(50), Cfilldt varchar(30), Cstatus varchar(10), Cmarks nvarchar(200))
GO
IF OBJECT_ID('Belrator_wxsendtable') IS NULL CREATE TABLE Belrator_wxsendtable (SendID varchar(50), SendName nvarchar(50))
GO
IF OBJECT_ID('Belrator_wxuserepeatertable') IS NULL CREATE TABLE Belrator_wxuserepeatertable (Sysid varchar(50), ReTypeid varchar(50), wxuserid varchar(50), Cstatus varchar(10))
GO
-- the ERP's own tables
IF OBJECT_ID('Employee') IS NULL CREATE TABLE Employee (ETypeID varchar(50), ParID varchar(50), Leveal int, SonNum int, SonCount int, ESonNum int, EUserCode varchar(50), EFullName nvarchar(100), EComment nvarchar(100), Deleted int DEFAULT 0, IsStop int DEFAULT 0)
GO
IF OBJECT_ID('LoginUser') IS NULL CREATE TABLE LoginUser (ETypeID varchar(50), LoginName nvarchar(50))
GO
IF OBJECT_ID('Ptype') IS NULL CREATE TABLE Ptype (PTypeID varchar(50), ParID varchar(50), Leveal int, SonNum int, SonCount int, PSonNum int, PUserCode varchar(50), PFullName nvarchar(100), PComment nvarchar(100), Standard nvarchar(50), Type nvarchar(50), Area nvarchar(50), Deleted int DEFAULT 0, IsStop int DEFAULT 0)
GO
IF OBJECT_ID('Btype') IS NULL CREATE TABLE Btype (BTypeID varchar(50), ParID varchar(50), Leveal int, SonNum int, SonCount int, BSonNum int, BUserCode varchar(50), BFullName nvarchar(100), BComment nvarchar(100), Area nvarchar(50), AreaTypeID varchar(50), Address nvarchar(200), Tel varchar(50), Person nvarchar(50), Deleted int DEFAULT 0, IsStop int DEFAULT 0)
GO
IF OBJECT_ID('AreaType') IS NULL CREATE TABLE AreaType (RTypeID varchar(50), ParID varchar(50), RUserCode varchar(50), RFullName nvarchar(100), Deleted int DEFAULT 0)
GO
IF OBJECT_ID('Stock') IS NULL CREATE TABLE Stock (KTypeID varchar(50), ParID varchar(50), Leveal int, SonNum int, SonCount int, KSonNum int, KUserCode varchar(50), KFullName nvarchar(100), KComment nvarchar(100), Deleted int DEFAULT 0, IsStop int DEFAULT 0)
GO
DELETE FROM Belrator_User
DELETE FROM Belrator_UserLimitType
DELETE FROM Belrator_UserLimit
DELETE FROM Belrator_UserRight
DELETE FROM Belrator_LimitGroup
DELETE FROM Belrator_LimitGroupSet
DELETE FROM Belrator_PriceType
DELETE FROM Belrator_UserPriceLimit
DELETE FROM Employee
DELETE FROM LoginUser
DELETE FROM Ptype
DELETE FROM Btype
DELETE FROM AreaType
DELETE FROM Stock
DELETE FROM Belrator_PTypeUnits
DELETE FROM Belrator_PromoRule
DELETE FROM Belrator_PromoRule_list
DELETE FROM Belrator_PromoPtype
DELETE FROM Belrator_PromoStock
DELETE FROM Belrator_PromoEtype
DELETE FROM Belrator_PromoBtype
DELETE FROM Belrator_Sysdata
DELETE FROM belrator_wxusertable
DELETE FROM Belrator_wxsendtable
DELETE FROM Belrator_wxuserepeatertable
DELETE FROM Belrator_HttpBillindex
DELETE FROM Belrator_HttpBillindex_list
DELETE FROM Belrator_BtypeCardBillindex
DELETE FROM Belrator_BtypeCardBillindex_list
DELETE FROM Belrator_CusPtypeAlarmSetting
DELETE FROM Belrator_CusPtypeAlarmSetting_list
DELETE FROM Belrator_IndustryType
DELETE FROM Belrator_MyCustomerNetwork
DELETE FROM Belrator_MyCustomerCommunicate
DELETE FROM Belrator_Seal
DELETE FROM Belrator_PricePriority
DELETE FROM Belrator_WorkBenchBill
GO
INSERT INTO Belrator_User (SysType, LoginID, LoginName, TypeID_, FullName, PassWord, ETypeID_, EFullName, STypeID_, loginset, IsStop, Deleted, Comment) VALUES (0, '00000', 'admin', '00000', '管理员', 'pw15', '00000', '管理员', '00000', '1', '0', '0', '')
INSERT INTO Belrator_UserLimitType (Sort, SortName, LimitType, LimitName, LimitValue) VALUES ('A', '开单', 'A01', '销售单', '1')
INSERT INTO Belrator_UserLimitType (Sort, SortName, LimitType, LimitName, LimitValue) VALUES ('A', '开单', 'A02', '订单', '1')
INSERT INTO Belrator_UserLimitType (Sort, SortName, LimitType, LimitName, LimitValue) VALUES ('G', '服务端', 'G01', '审核', '0')
INSERT INTO Belrator_UserLimit (TypeID_, Sort, SortName, LimitType, LimitName, LimitValue) SELECT '00000', Sort, SortName, LimitType, LimitName, LimitValue FROM Belrator_UserLimitType
INSERT INTO Belrator_PriceType (PriceTypeID, PriceType, FullName) VALUES ('1', '1', '零售价')
INSERT INTO Belrator_PriceType (PriceTypeID, PriceType, FullName) VALUES ('2', '2', '批发价')
INSERT INTO Employee (ETypeID, ParID, Leveal, SonNum, SonCount, ESonNum, EUserCode, EFullName) VALUES ('E001', '00000', 1, 0, 0, 0, 'E001', '张三')
INSERT INTO Employee (ETypeID, ParID, Leveal, SonNum, SonCount, ESonNum, EUserCode, EFullName) VALUES ('E002', '00000', 1, 0, 0, 0, 'E002', '李四')
INSERT INTO Ptype (PTypeID, ParID, Leveal, SonNum, SonCount, PSonNum, PUserCode, PFullName, PComment, Standard, Type, Area) VALUES ('P001', '00000', 1, 0, 0, 0, 'P001', '可乐', '', '330ml', '', '')
INSERT INTO Ptype (PTypeID, ParID, Leveal, SonNum, SonCount, PSonNum, PUserCode, PFullName, PComment, Standard, Type, Area) VALUES ('P002', '00000', 1, 0, 0, 0, 'P002', '雪碧', '', '330ml', '', '')
INSERT INTO Belrator_PTypeUnits (PTypeID_, UnitID_, UnitNum, UnitName, UnitRate, IsDefault) VALUES ('P001', '1', '1', '瓶', '1', '1')
INSERT INTO Belrator_PTypeUnits (PTypeID_, UnitID_, UnitNum, UnitName, UnitRate, IsDefault) VALUES ('P002', '1', '1', '瓶', '1', '1')
INSERT INTO Btype (BTypeID, ParID, Leveal, SonNum, SonCount, BSonNum, BUserCode, BFullName, Area, AreaTypeID, Address, Tel, Person) VALUES ('B001', '00000', 1, 0, 0, 0, 'B001', '好又多超市', '北京', 'R01', '北京市朝阳区', '010-1', '王五')
INSERT INTO Btype (BTypeID, ParID, Leveal, SonNum, SonCount, BSonNum, BUserCode, BFullName, Area, AreaTypeID, Address, Tel, Person) VALUES ('B002', '00000', 1, 0, 0, 0, 'B002', '便利店', '上海', 'R02', '上海市', '021-2', '赵六')
INSERT INTO AreaType (RTypeID, ParID, RUserCode, RFullName) VALUES ('R01', '00000', 'R01', '华北')
INSERT INTO AreaType (RTypeID, ParID, RUserCode, RFullName) VALUES ('R02', '00000', 'R02', '华东')
INSERT INTO Stock (KTypeID, ParID, Leveal, SonNum, SonCount, KSonNum, KUserCode, KFullName) VALUES ('K001', '00000', 1, 0, 0, 0, 'K001', '总仓')
INSERT INTO Stock (KTypeID, ParID, Leveal, SonNum, SonCount, KSonNum, KUserCode, KFullName) VALUES ('K002', '00000', 1, 0, 0, 0, 'K002', '分仓')
INSERT INTO LoginUser (ETypeID, LoginName) VALUES ('E001', '张三')
INSERT INTO LoginUser (ETypeID, LoginName) VALUES ('E002', '李四')
INSERT INTO Belrator_Sysdata (TypeName, FullName, TypeValues, Comment) VALUES ('BillPosting', '单据自动过账', '否', '')
INSERT INTO Belrator_Sysdata (TypeName, FullName, TypeValues, Comment) VALUES ('AutoUpdate', '自动更新', '', '')
INSERT INTO Belrator_Sysdata (TypeName, FullName, TypeValues, Comment) VALUES ('DefaultBillType', '默认单据', 'Sale', '')
INSERT INTO Belrator_Sysdata (TypeName, FullName, TypeValues, Comment) VALUES ('QtyPoint', '数量小数位', '2', '')
INSERT INTO Belrator_Sysdata (TypeName, FullName, TypeValues, Comment) VALUES ('UploadImageSeals', '印章', '', '')
INSERT INTO Belrator_PricePriority (PriceKey, PriceName, Sort) VALUES ('PromoPrice', '促销价', 1)
INSERT INTO Belrator_PricePriority (PriceKey, PriceName, Sort) VALUES ('LastPrice', '最近售价', 2)
INSERT INTO Belrator_PricePriority (PriceKey, PriceName, Sort) VALUES ('DefPrice', '默认价', 3)
INSERT INTO Belrator_WorkBenchBill (BillName, FullName, Sort, isHide) VALUES ('Sale', '销售单', 1, 0)
INSERT INTO Belrator_WorkBenchBill (BillName, FullName, Sort, isHide) VALUES ('Order', '销售订单', 2, 0)
INSERT INTO Belrator_WorkBenchBill (BillName, FullName, Sort, isHide) VALUES ('Back', '退货单', 3, 1)
SET IDENTITY_INSERT Belrator_IndustryType ON
GO
INSERT INTO Belrator_IndustryType (Nub, TypeName, deleted, isstop) VALUES (1, '餐饮', 0, 0)
INSERT INTO Belrator_IndustryType (Nub, TypeName, deleted, isstop) VALUES (2, '零售', 0, 0)
GO
SET IDENTITY_INSERT Belrator_IndustryType OFF
GO
INSERT INTO Belrator_MyCustomerNetwork (BillNumberID, LoginID, LoginName, CustomID, CustomName, tel, address, Person, typeid) VALUES ('N1', 'U15', 'wang', 'C1', '张记面馆', '13800000001', '北京', '张老板', '1')
INSERT INTO Belrator_MyCustomerNetwork (BillNumberID, LoginID, LoginName, CustomID, CustomName, tel, address, Person, typeid) VALUES ('N2', 'U15', 'wang', 'C2', '华联超市', '13800000002', '上海', '李经理', '2')
INSERT INTO Belrator_MyCustomerCommunicate (LoginID, CustomName, tel, Date, Content) VALUES ('U15', '张记面馆', '13800000001', '2026-12-01', '初次拜访')
INSERT INTO Belrator_BtypeCardBillindex (BillNumberID, BTypeID, ETypeID, Date, LoginID, LoginName, Comment) VALUES ('CARD1', 'B001', 'E001', '2026-12-02 10:00:00', 'U15', 'wang', '月初盘点')
INSERT INTO Belrator_BtypeCardBillindex (BillNumberID, BTypeID, ETypeID, Date, LoginID, LoginName, Comment) VALUES ('CARD2', 'B002', 'E001', '2026-12-05 10:00:00', 'U15', 'wang', '')
INSERT INTO Belrator_BtypeCardBillindex_list (BillNumberID, PTypeID, PTypeName, Qty, Comment) VALUES ('CARD1', 'P001', '可乐', 12, '')
INSERT INTO Belrator_BtypeCardBillindex_list (BillNumberID, PTypeID, PTypeName, Qty, Comment) VALUES ('CARD1', 'P002', '雪碧', 3, '')
INSERT INTO Belrator_wxsendtable (SendID, SendName) VALUES ('S1', '销售日报')
INSERT INTO Belrator_wxsendtable (SendID, SendName) VALUES ('S2', '库存预警')
