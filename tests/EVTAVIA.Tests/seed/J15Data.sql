-- Job helper 15 (management screens J29-J38): the customer database J15Data of account set J15 (edition LanriRix),
-- with the add-on's Belrator_* tables and the ERP's tables (Employee, LoginUser, Btype, Ptype, Stock...) as the host holds them.
IF OBJECT_ID('Belrator_User') IS NULL CREATE TABLE Belrator_User (Num int IDENTITY(1,1), SysType int DEFAULT 1, LoginID varchar(50), LoginName nvarchar(50), TypeID_ varchar(50), FullName nvarchar(100), PassWord varchar(50), ETypeID_ varchar(50), EFullName nvarchar(100), STypeID_ varchar(50), loginset varchar(10) DEFAULT '1', IsStop varchar(10) DEFAULT '0', Deleted varchar(10) DEFAULT '0', BindingPnoneMode varchar(100), xiwamaxtime varchar(30), Comment nvarchar(200))
GO
IF OBJECT_ID('Belrator_UserLimitType') IS NULL CREATE TABLE Belrator_UserLimitType (Num int IDENTITY(1,1), Sort varchar(10), SortName nvarchar(50), LimitType varchar(50), LimitName nvarchar(50), LimitValue varchar(10), IsUsed varchar(10) DEFAULT '1', Deleted varchar(10) DEFAULT '0', Comment nvarchar(200))
GO
IF OBJECT_ID('Belrator_UserLimit') IS NULL CREATE TABLE Belrator_UserLimit (Num int IDENTITY(1,1), TypeID_ varchar(50), Sort varchar(10), SortName nvarchar(50), LimitType varchar(50), LimitName nvarchar(50), LimitValue varchar(10), Comment nvarchar(200))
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
IF OBJECT_ID('Employee') IS NULL CREATE TABLE Employee (ETypeID varchar(50), ParID varchar(50), Leveal int, SonNum int, UserCode varchar(50), EFullName nvarchar(100), Deleted int DEFAULT 0, IsStop int DEFAULT 0)
GO
IF OBJECT_ID('LoginUser') IS NULL CREATE TABLE LoginUser (ETypeID varchar(50), LoginName nvarchar(50))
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
GO
INSERT INTO Belrator_User (SysType, LoginID, LoginName, TypeID_, FullName, PassWord, ETypeID_, EFullName, STypeID_, loginset, IsStop, Deleted, Comment) VALUES (0, '00000', 'admin', '00000', '管理员', 'pw15', '00000', '管理员', '00000', '1', '0', '0', '')
INSERT INTO Belrator_UserLimitType (Sort, SortName, LimitType, LimitName, LimitValue) VALUES ('A', '开单', 'A01', '销售单', '1')
INSERT INTO Belrator_UserLimitType (Sort, SortName, LimitType, LimitName, LimitValue) VALUES ('A', '开单', 'A02', '订单', '1')
INSERT INTO Belrator_UserLimitType (Sort, SortName, LimitType, LimitName, LimitValue) VALUES ('G', '服务端', 'G01', '审核', '0')
INSERT INTO Belrator_UserLimit (TypeID_, Sort, SortName, LimitType, LimitName, LimitValue) SELECT '00000', Sort, SortName, LimitType, LimitName, LimitValue FROM Belrator_UserLimitType
INSERT INTO Belrator_PriceType (PriceTypeID, PriceType, FullName) VALUES ('1', '1', '零售价')
INSERT INTO Belrator_PriceType (PriceTypeID, PriceType, FullName) VALUES ('2', '2', '批发价')
INSERT INTO Employee (ETypeID, ParID, Leveal, SonNum, UserCode, EFullName) VALUES ('E001', '00000', 1, 0, 'E001', '张三')
INSERT INTO Employee (ETypeID, ParID, Leveal, SonNum, UserCode, EFullName) VALUES ('E002', '00000', 1, 0, 'E002', '李四')
INSERT INTO LoginUser (ETypeID, LoginName) VALUES ('E001', '张三')
INSERT INTO LoginUser (ETypeID, LoginName) VALUES ('E002', '李四')
