-- Jobs J29-J38 (management screens): the customer database J15Data of account set J15 (edition LanriRix),
-- with the add-on's Belrator_* tables and the ERP's tables (Employee, LoginUser, Btype, Ptype, Stock...) as the host holds them.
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
