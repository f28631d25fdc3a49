-- Job J09 (production tasks): the customer database J11GData of the tobacco edition GMBV165, whose ERP tables
-- (PType/Employee/Btype keyed by typeId, DlyndxSC/DlySC production bills, T_Jxc_PtypeUnit, WorkShop) differ from LanriRix's.
IF OBJECT_ID('PType') IS NULL CREATE TABLE PType (typeId varchar(50), ParID varchar(50), UserCode varchar(50), FullName nvarchar(100), Standard nvarchar(50), Type nvarchar(50), Area nvarchar(50), Deleted int DEFAULT 0)
GO
IF OBJECT_ID('Employee') IS NULL CREATE TABLE Employee (typeId varchar(50), UserCode varchar(50), FullName nvarchar(100), Deleted int DEFAULT 0)
GO
IF OBJECT_ID('Btype') IS NULL CREATE TABLE Btype (typeId varchar(50), UserCode varchar(50), FullName nvarchar(100), Deleted int DEFAULT 0)
GO
IF OBJECT_ID('WorkShop') IS NULL CREATE TABLE WorkShop (typeid varchar(50), usercode varchar(50), FullName nvarchar(100))
GO
IF OBJECT_ID('T_Jxc_PtypeUnit') IS NULL CREATE TABLE T_Jxc_PtypeUnit (PtypeId varchar(50), nUnit int, UnitName nvarchar(20), UnitRate numeric(18,4), BarCode varchar(50))
GO
IF OBJECT_ID('DlyndxSC') IS NULL CREATE TABLE DlyndxSC (Vchcode int, Vchtype int, Number varchar(50), Date varchar(10), BtypeID varchar(50), WtypeID varchar(50), InputNo varchar(50), DateBegin varchar(10), DateEnd varchar(10), Summary nvarchar(200), Draft int, UserOver int DEFAULT 0)
GO
IF OBJECT_ID('DlySC') IS NULL CREATE TABLE DlySC (Vchcode int, Dlyorder int, Usedtype int, PtypeID varchar(50), WtypeID varchar(50), Unit int, Qty numeric(18,4), ToQty numeric(18,4), Comment nvarchar(200))
GO
DELETE FROM PType
GO
DELETE FROM Employee
GO
DELETE FROM Btype
GO
DELETE FROM WorkShop
GO
DELETE FROM T_Jxc_PtypeUnit
GO
DELETE FROM Belrator_Units
GO
DELETE FROM DlyndxSC
GO
DELETE FROM DlySC
GO
INSERT INTO PType (typeId, ParID, UserCode, FullName, Standard, Type, Area) VALUES ('00001', '00000', 'P01', N'卷烟甲', '20支', N'条', N'云南'), ('00002', '00000', 'P02', N'卷烟乙', '20支', N'条', N'云南')
GO
INSERT INTO Employee (typeId, UserCode, FullName) VALUES ('00001', 'E01', N'张三')
GO
INSERT INTO Btype (typeId, UserCode, FullName) VALUES ('00001', 'B01', N'华东超市')
GO
INSERT INTO WorkShop (typeid, usercode, FullName) VALUES ('00001', 'W01', N'一车间')
GO
INSERT INTO T_Jxc_PtypeUnit (PtypeId, nUnit, UnitName, UnitRate, BarCode) VALUES ('00001', 1, N'条', 1, '690001'), ('00002', 1, N'条', 1, '690002')
GO
INSERT INTO Belrator_Units (UnitID_, UserCode, FullName) VALUES ('0001', '01', N'条')
GO
INSERT INTO DlyndxSC (Vchcode, Vchtype, Number, Date, BtypeID, WtypeID, InputNo, DateBegin, DateEnd, Summary, Draft, UserOver) VALUES
  (2001, 171, 'SC-2026-0001', '2026-05-06', '00001', '00001', '00001', '2026-05-06', '2026-05-20', N'五月生产', 2, 0),
  (2002, 171, 'SC-2026-0002', '2026-05-08', '00001', '00001', '00001', '2026-05-08', '2026-05-22', N'已完成', 2, 0)
GO
INSERT INTO DlySC (Vchcode, Dlyorder, Usedtype, PtypeID, WtypeID, Unit, Qty, ToQty, Comment) VALUES
  (2001, 1, 1, '00001', '00001', 1, 100, 40, ''), (2001, 2, 2, '00001', '00001', 1, 100, 40, N'甲'),
  (2002, 1, 1, '00002', '00001', 1, 50, 50, '')
GO
