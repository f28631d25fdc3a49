-- The add-on's own tables in customer database J13Data (edition LanriRix), as the host holds them: operators,
-- attendance (belrator_userkaoqin*), GPS sign-ins (Belrator_Signing*), routes and visit plans (Belrator_BtypeLode, Belrator_EmBaiCusPlan*).
DELETE FROM Belrator_User
GO
INSERT INTO Belrator_User (LoginID, LoginName, FullName, PassWord, IsStop, Deleted, SysType, ETypeID) VALUES ('U01', N'张三', N'张三', '123', '0', '0', '1', '00001')
GO
INSERT INTO Belrator_User (LoginID, LoginName, FullName, PassWord, IsStop, Deleted, SysType, ETypeID) VALUES ('U02', N'李四', N'李四', '456', '0', '0', '1', '00002')
GO
DELETE FROM belrator_userkaoqin
GO
DELETE FROM belrator_userkaoqinset
GO
DELETE FROM belrator_userkaoqindate
GO
DELETE FROM belrator_userkaoqindata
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
IF OBJECT_ID('btype') IS NULL CREATE TABLE btype (btypeid varchar(50), bfullname nvarchar(100), bname nvarchar(50), area nvarchar(100), tel varchar(50), TelAndAddress nvarchar(200), bcomment nvarchar(200), busercode varchar(50), areatypeid varchar(50), isstop int DEFAULT 0, bsonnum int DEFAULT 0, person nvarchar(50), deleted int, parid varchar(50), sonnum int, usercode varchar(50), ARTotal decimal(18,4), moPhone varchar(50))
GO
DELETE FROM btype
GO
INSERT INTO btype (btypeid, bfullname, bname, area, tel, TelAndAddress, bcomment, busercode, areatypeid, person, deleted, parid, sonnum, usercode, ARTotal, moPhone) VALUES ('B01', N'华联超市', N'华联', N'朝阳区', '010-1', N'010-1 朝阳路1号', N'', 'K01', 'A01', N'王', 0, '00000', 0, 'K01', 123.5, '13900000001')
GO
INSERT INTO btype (btypeid, bfullname, bname, area, tel, TelAndAddress, bcomment, busercode, areatypeid, person, deleted, parid, sonnum, usercode) VALUES ('B02', N'物美超市', N'物美', N'海淀区', '010-2', N'010-2 海淀路2号', N'', 'K02', 'A01', N'赵', 0, '00000', 0, 'K02')
GO
IF OBJECT_ID('areatype') IS NULL CREATE TABLE areatype (rtypeid varchar(50), rfullname nvarchar(100), parid varchar(50), deleted int DEFAULT 0)
GO
DELETE FROM areatype
GO
INSERT INTO areatype (rtypeid, rfullname, parid) VALUES ('A01', N'北京', '00000')
GO
DELETE FROM Belrator_Signing
GO
DELETE FROM Belrator_SignCount
GO
DELETE FROM Belrator_UserRight
GO
DELETE FROM Belrator_BtypeLode
GO
DELETE FROM Belrator_BtypeCusLode
GO
DELETE FROM Belrator_EmBaiCusPlan
GO
DELETE FROM Belrator_EmBaiCusPlan_List
GO
DELETE FROM Belrator_AutoSignSet
GO
DELETE FROM Belrator_Sysdata WHERE TypeName IN ('TimeSpanSign', 'Timeset')
GO
INSERT INTO Belrator_Sysdata (TypeName, TypeValues) VALUES ('TimeSpanSign', '60')
GO
INSERT INTO Belrator_Sysdata (TypeName, TypeValues) VALUES ('Timeset', '08:30,17:30')
GO
DELETE FROM Belrator_Latitude
GO
INSERT INTO Belrator_Latitude (btypeid, Longitude, Latitude) VALUES ('B01', '116.31', '39.90')
GO
DELETE FROM Belrator_Customer
GO
INSERT INTO Belrator_Customer (TypeID_, FullName) SELECT btypeid, bfullname FROM btype
GO
DELETE FROM Belrator_CustomerSetType
GO
INSERT INTO Belrator_CustomerSetType (TypeId_, FullName) VALUES ('T01', N'商超')
GO
DELETE FROM Belrator_CustomerUnionType
GO
INSERT INTO Belrator_CustomerUnionType (BTypeid, TypeId) VALUES ('B01', 'T01')
GO
-- the ERP's sales of customers B01 and B02 (visit detail: business activity, and the customer's rank by sales)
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
INSERT INTO DlyNdx (Vchcode, number, vchtype, Date, RedOld, Draft) VALUES (1002, 'XS-J13-2', 11, '2026-12-11', 'F', 2)
GO
IF OBJECT_ID('DlySale') IS NULL CREATE TABLE DlySale (Vchcode int, PTypeID varchar(50), bTypeID varchar(50), Qty decimal(18,4), DiscountTotal decimal(18,4), CostTotal decimal(18,4))
GO
DELETE FROM DlySale
GO
INSERT INTO DlySale (Vchcode, PTypeID, bTypeID, Qty, DiscountTotal) VALUES (1001, 'P01', 'B01', -2, -20)
GO
INSERT INTO DlySale (Vchcode, PTypeID, bTypeID, Qty, DiscountTotal) VALUES (1002, 'P01', 'B02', -5, -50)
