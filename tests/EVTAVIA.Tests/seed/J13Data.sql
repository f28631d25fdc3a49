-- The add-on's own tables in customer database J13Data (edition LanriRix), as the host holds them: operators,
-- attendance (belrator_userkaoqin*), GPS sign-ins (Belrator_Signing*), routes and visit plans (Belrator_BtypeLode, Belrator_EmBaiCusPlan*).
IF OBJECT_ID('Belrator_User') IS NULL CREATE TABLE Belrator_User (Num int IDENTITY(1,1), LoginID varchar(50), LoginName nvarchar(50), FullName nvarchar(50), PassWord varchar(50), IsStop varchar(10), Deleted varchar(10), SysType varchar(10), ETypeID varchar(50), TypeID_ varchar(50), ETypeID_ varchar(50), EFullName nvarchar(50))
GO
DELETE FROM Belrator_User
GO
INSERT INTO Belrator_User (LoginID, LoginName, FullName, PassWord, IsStop, Deleted, SysType, ETypeID) VALUES ('U01', N'张三', N'张三', '123', '0', '0', '1', '00001')
GO
INSERT INTO Belrator_User (LoginID, LoginName, FullName, PassWord, IsStop, Deleted, SysType, ETypeID) VALUES ('U02', N'李四', N'李四', '456', '0', '0', '1', '00002')
GO
IF OBJECT_ID('belrator_userkaoqin') IS NULL CREATE TABLE belrator_userkaoqin (Num int IDENTITY(1,1), LoginID varchar(50), Date varchar(20), Week nvarchar(20), SignType varchar(10), SignTimer varchar(20), State int, Longitude varchar(50), Latitude varchar(50), Address nvarchar(200), Distance varchar(50), Image1 varchar(200), Image2 varchar(200), Image3 varchar(200), Say nvarchar(200), PhoneNum varchar(50))
GO
DELETE FROM belrator_userkaoqin
GO
IF OBJECT_ID('belrator_userkaoqinset') IS NULL CREATE TABLE belrator_userkaoqinset (Num int IDENTITY(1,1), KaoqinWeeks nvarchar(100), KaoqinBeginTime varchar(20), KaoqinEndTime varchar(20), KaoqinLAteTime varchar(20), KaoqinLAteTime2 varchar(20), KaoqinoverTime varchar(20), KaoqinoverTime2 varchar(20), Kaoqincompanyaddress nvarchar(200), Kaoqincompanylat varchar(100), xiwamaxtime varchar(30), Kaoqinrange varchar(20), ifPhoto nvarchar(10))
GO
DELETE FROM belrator_userkaoqinset
GO
IF OBJECT_ID('belrator_userkaoqindate') IS NULL CREATE TABLE belrator_userkaoqindate (Num int IDENTITY(1,1), KaoqinDate varchar(20), Type varchar(10), xiwamaxtime varchar(30))
GO
DELETE FROM belrator_userkaoqindate
GO
IF OBJECT_ID('belrator_userkaoqindata') IS NULL CREATE TABLE belrator_userkaoqindata (Num int IDENTITY(1,1), Kaoqinloginid varchar(50), Kaoqinname nvarchar(50), xiwamaxtime varchar(30))
GO
DELETE FROM belrator_userkaoqindata
GO
IF OBJECT_ID('Belrator_DateTest') IS NULL CREATE TABLE Belrator_DateTest (SingDate varchar(20))
GO
IF OBJECT_ID('PR_Belrator_DateTest') IS NOT NULL DROP PROCEDURE PR_Belrator_DateTest
GO
-- ERP-side procedure: fills Belrator_DateTest with each day from @BeginDate to @EndDate (up to 40 days)
CREATE PROCEDURE PR_Belrator_DateTest @BeginDate varchar(20), @EndDate varchar(20) AS
BEGIN
DELETE FROM Belrator_DateTest;
INSERT INTO Belrator_DateTest (SingDate) SELECT CONVERT(varchar(10), DATEADD(day, n.i, @BeginDate), 120) FROM (SELECT a.i + 10 * b.i AS i FROM (SELECT 0 i UNION ALL SELECT 1 UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4 UNION ALL SELECT 5 UNION ALL SELECT 6 UNION ALL SELECT 7 UNION ALL SELECT 8 UNION ALL SELECT 9) a, (SELECT 0 i UNION ALL SELECT 1 UNION ALL SELECT 2 UNION ALL SELECT 3) b) n WHERE CONVERT(varchar(10), DATEADD(day, n.i, @BeginDate), 120) <= @EndDate
END
GO
IF OBJECT_ID('btype') IS NULL CREATE TABLE btype (btypeid varchar(50), bfullname nvarchar(100), bname nvarchar(50), area nvarchar(100), tel varchar(50), TelAndAddress nvarchar(200), bcomment nvarchar(200), busercode varchar(50), areatypeid varchar(50), isstop int DEFAULT 0, bsonnum int DEFAULT 0, person nvarchar(50), deleted int, parid varchar(50), sonnum int, usercode varchar(50))
GO
DELETE FROM btype
GO
INSERT INTO btype (btypeid, bfullname, bname, area, tel, TelAndAddress, bcomment, busercode, areatypeid, person, deleted, parid, sonnum, usercode) VALUES ('B01', N'华联超市', N'华联', N'朝阳区', '010-1', N'010-1 朝阳路1号', N'', 'K01', 'A01', N'王', 0, '00000', 0, 'K01')
GO
INSERT INTO btype (btypeid, bfullname, bname, area, tel, TelAndAddress, bcomment, busercode, areatypeid, person, deleted, parid, sonnum, usercode) VALUES ('B02', N'物美超市', N'物美', N'海淀区', '010-2', N'010-2 海淀路2号', N'', 'K02', 'A01', N'赵', 0, '00000', 0, 'K02')
GO
IF OBJECT_ID('areatype') IS NULL CREATE TABLE areatype (rtypeid varchar(50), rfullname nvarchar(100), parid varchar(50), deleted int DEFAULT 0)
GO
DELETE FROM areatype
GO
INSERT INTO areatype (rtypeid, rfullname, parid) VALUES ('A01', N'北京', '00000')
GO
IF OBJECT_ID('Belrator_Signing') IS NULL CREATE TABLE Belrator_Signing (Nub int IDENTITY(1,1), EmployeeID varchar(50), EmployeeName nvarchar(50), DepartmentID varchar(50), DepartmentName nvarchar(50), BtypeID varchar(50), Time varchar(30), EndTime varchar(30), longitude varchar(50), latitude varchar(50), Address nvarchar(200), Accuracy varchar(50), Comment nvarchar(200), obligate varchar(50), obligate1 varchar(50), obligate2 varchar(50), obligate3 varchar(50), obligate4 varchar(50), obligate5 varchar(50), obligate6 varchar(50), SignTimeCount varchar(50), QianType int, OnLineType int, Mileage varchar(50), DayMileage varchar(50), LoadTime varchar(50), BetweenTime varchar(50), LodeID varchar(50), LeaveAddress nvarchar(200))
GO
DELETE FROM Belrator_Signing
GO
IF OBJECT_ID('Belrator_SignCount') IS NULL CREATE TABLE Belrator_SignCount (Num int IDENTITY(1,1), EmployeeID varchar(50), EmployeeName nvarchar(50), DepartmentID varchar(50), DepartmentName nvarchar(50), Time varchar(30), obligate varchar(50))
GO
DELETE FROM Belrator_SignCount
GO
IF OBJECT_ID('Belrator_UserRight') IS NULL CREATE TABLE Belrator_UserRight (LoginID varchar(50), RightID varchar(50))
GO
DELETE FROM Belrator_UserRight
GO
IF OBJECT_ID('Belrator_BtypeLode') IS NULL CREATE TABLE Belrator_BtypeLode (Num int IDENTITY(1,1), Usercode varchar(50), Fullname nvarchar(100), Comment nvarchar(200), EtypeId varchar(50), Date varchar(30), obligate1 varchar(50) DEFAULT '0', obligate2 varchar(50), deleted int DEFAULT 0, xiwamaxtime varchar(30))
GO
DELETE FROM Belrator_BtypeLode
GO
IF OBJECT_ID('Belrator_BtypeCusLode') IS NULL CREATE TABLE Belrator_BtypeCusLode (Num int IDENTITY(1,1), Btypeid varchar(50), Lodeid varchar(50), loginid varchar(50), monsignnum int DEFAULT 0, deleted int DEFAULT 0, xiwamaxtime varchar(30), sort int)
GO
DELETE FROM Belrator_BtypeCusLode
GO
IF OBJECT_ID('Belrator_EmBaiCusPlan') IS NULL CREATE TABLE Belrator_EmBaiCusPlan (Num int IDENTITY(1,1), BillId varchar(50), Days varchar(20), Name nvarchar(100), ETypeid varchar(50), ETypeName nvarchar(50), BillDate varchar(30), enddate varchar(30), loginid varchar(50), comment nvarchar(200), deleted int DEFAULT 0, isstop int DEFAULT 0, obgate1 varchar(50), obgate2 varchar(50), obgate3 varchar(50), obgate4 varchar(50), obgate5 varchar(50), xiwamaxtime varchar(30))
GO
DELETE FROM Belrator_EmBaiCusPlan
GO
IF OBJECT_ID('Belrator_EmBaiCusPlan_List') IS NULL CREATE TABLE Belrator_EmBaiCusPlan_List (Num int IDENTITY(1,1), BillId varchar(50), Customerid varchar(50), CustomerName nvarchar(100), Sort int, Lodeid varchar(50), address nvarchar(200), comment nvarchar(200), deleted int DEFAULT 0, isstop int DEFAULT 0, obgate1 varchar(50), obgate2 varchar(50), obgate3 varchar(50), obgate4 varchar(50), obgate5 varchar(50), xiwamaxtime varchar(30))
GO
DELETE FROM Belrator_EmBaiCusPlan_List
GO
IF OBJECT_ID('Belrator_AutoSignSet') IS NULL CREATE TABLE Belrator_AutoSignSet (Num int IDENTITY(1,1), loginid varchar(50), loginname nvarchar(50), SignBeginDate varchar(30), SignEndDate varchar(30), SignWeeks nvarchar(100), SignSpan varchar(20), xiwamaxtime varchar(30))
GO
DELETE FROM Belrator_AutoSignSet
GO
IF OBJECT_ID('Belrator_Sysdata') IS NULL CREATE TABLE Belrator_Sysdata (TypeName varchar(50), TypeValues nvarchar(200), Comment nvarchar(200))
GO
DELETE FROM Belrator_Sysdata WHERE TypeName IN ('TimeSpanSign', 'Timeset')
GO
INSERT INTO Belrator_Sysdata (TypeName, TypeValues) VALUES ('TimeSpanSign', '60')
GO
INSERT INTO Belrator_Sysdata (TypeName, TypeValues) VALUES ('Timeset', '08:30,17:30')
GO
IF OBJECT_ID('Belrator_Latitude') IS NULL CREATE TABLE Belrator_Latitude (btypeid varchar(50), Longitude varchar(50), Latitude varchar(50))
GO
DELETE FROM Belrator_Latitude
GO
INSERT INTO Belrator_Latitude (btypeid, Longitude, Latitude) VALUES ('B01', '116.31', '39.90')
GO
IF OBJECT_ID('Belrator_Customer') IS NULL CREATE TABLE Belrator_Customer (TypeID_ varchar(50), FullName nvarchar(100))
GO
DELETE FROM Belrator_Customer
GO
INSERT INTO Belrator_Customer (TypeID_, FullName) SELECT btypeid, bfullname FROM btype
GO
IF OBJECT_ID('Belrator_CustomerSetType') IS NULL CREATE TABLE Belrator_CustomerSetType (TypeId_ varchar(50), FullName nvarchar(100), deleted int DEFAULT 0)
GO
DELETE FROM Belrator_CustomerSetType
GO
INSERT INTO Belrator_CustomerSetType (TypeId_, FullName) VALUES ('T01', N'商超')
GO
IF OBJECT_ID('Belrator_CustomerUnionType') IS NULL CREATE TABLE Belrator_CustomerUnionType (BTypeid varchar(50), TypeId varchar(50))
GO
DELETE FROM Belrator_CustomerUnionType
GO
INSERT INTO Belrator_CustomerUnionType (BTypeid, TypeId) VALUES ('B01', 'T01')
GO
-- the ERP's sales of customer B01 (visit detail: business activity)
IF OBJECT_ID('PType') IS NULL CREATE TABLE PType (PTypeID varchar(50), pfullname nvarchar(100), Deleted int DEFAULT 0)
GO
DELETE FROM PType
GO
INSERT INTO PType (PTypeID, pfullname) VALUES ('P01', N'矿泉水')
GO
IF OBJECT_ID('vchtype') IS NULL CREATE TABLE vchtype (vchtype int, vname nvarchar(50))
GO
DELETE FROM vchtype
GO
INSERT INTO vchtype (vchtype, vname) VALUES (11, N'销售单')
GO
IF OBJECT_ID('DlyNdx') IS NULL CREATE TABLE DlyNdx (Vchcode int, number varchar(50), vchtype int, Date varchar(20), RedOld char(1), Draft int)
GO
DELETE FROM DlyNdx
GO
INSERT INTO DlyNdx (Vchcode, number, vchtype, Date, RedOld, Draft) VALUES (1001, 'XS-J13-1', 11, '2026-12-10', 'F', 2)
GO
IF OBJECT_ID('DlySale') IS NULL CREATE TABLE DlySale (Vchcode int, PTypeID varchar(50), bTypeID varchar(50), Qty decimal(18,4), DiscountTotal decimal(18,4))
GO
DELETE FROM DlySale
GO
INSERT INTO DlySale (Vchcode, PTypeID, bTypeID, Qty, DiscountTotal) VALUES (1001, 'P01', 'B01', -2, -20)
