-- Job J34: database J15CData of account set J15C (edition CMBV13): the ERP's sales bills (Dlyndx, DlySale, dlya), its base
-- tables and price units (T_Jxc_PtypeUnit), and the add-on's Belrator_User, Belrator_Sysdata and Belrator_IsCheckReport.
-- Also sale order 2001 (DlyndxOrder, BakDlyOrder) for J09's order bill on CMBNETV135, and finished sale order 2002 (orderover 1)
-- for J09's order report by state on CMBV13.
IF OBJECT_ID('Dlyndx') IS NULL CREATE TABLE Dlyndx (Vchcode int, Vchtype int, Number varchar(50), Date varchar(30), btypeid varchar(50), etypeid varchar(50), ktypeid varchar(50), summary nvarchar(200))
GO
IF OBJECT_ID('DlySale') IS NULL CREATE TABLE DlySale (Vchcode int, Date varchar(30), ptypeid varchar(50), Qty decimal(18,4), Price decimal(18,4), DiscountPrice decimal(18,4), unit int, DetailSign varchar(10), Comment nvarchar(200))
GO
IF OBJECT_ID('dlya') IS NULL CREATE TABLE dlya (Vchcode int, usedtype int, debittotal decimal(18,2))
GO
IF OBJECT_ID('Vchtype') IS NULL CREATE TABLE Vchtype (Vchtype int, Name nvarchar(50))
GO
IF OBJECT_ID('Employee') IS NULL CREATE TABLE Employee (typeId varchar(50), UserCode varchar(50), FullName nvarchar(100))
GO
IF OBJECT_ID('Btype') IS NULL CREATE TABLE Btype (typeId varchar(50), UserCode varchar(50), FullName nvarchar(100), preprice int)
GO
IF OBJECT_ID('Stock') IS NULL CREATE TABLE Stock (typeId varchar(50), UserCode varchar(50), FullName nvarchar(100))
GO
IF OBJECT_ID('Ptype') IS NULL CREATE TABLE Ptype (typeId varchar(50), UserCode varchar(50), FullName nvarchar(100), Type nvarchar(50), Standard nvarchar(50))
GO
IF OBJECT_ID('T_Jxc_PtypeUnit') IS NULL CREATE TABLE T_Jxc_PtypeUnit (PtypeId varchar(50), nUnit int, UnitName nvarchar(20), TradePrice1 decimal(18,4), TradePrice2 decimal(18,4), TradePrice3 decimal(18,4), TradePrice4 decimal(18,4), TradePrice5 decimal(18,4), TradePrice6 decimal(18,4), TradePrice7 decimal(18,4), TradePrice8 decimal(18,4), TradePrice9 decimal(18,4), TradePrice10 decimal(18,4), TradePrice11 decimal(18,4), TradePrice12 decimal(18,4), TradePrice13 decimal(18,4), TradePrice14 decimal(18,4), TradePrice15 decimal(18,4), RetailPrice decimal(18,4), MinSalePrice decimal(18,4), UnitRate decimal(18,4))
GO
IF OBJECT_ID('Department') IS NULL CREATE TABLE Department (typeId varchar(50), UserCode varchar(50), FullName nvarchar(100))
GO
IF OBJECT_ID('DlyndxOrder') IS NULL CREATE TABLE DlyndxOrder (Vchcode int, Vchtype int, Number varchar(50), Date varchar(30), btypeid varchar(50), etypeid varchar(50), ktypeid varchar(50), ProjectID varchar(50), InputNo varchar(50), summary nvarchar(200), Total decimal(18,4), orderover int, userover int, draft int, auditleveal int)
GO
IF OBJECT_ID('BakDlyOrder') IS NULL CREATE TABLE BakDlyOrder (Vchcode int, PtypeId varchar(50), Unit int, Qty decimal(18,4), ToQty decimal(18,4), DiscountTotal decimal(18,4))
GO
DELETE FROM Belrator_User
DELETE FROM Belrator_Sysdata
DELETE FROM Belrator_IsCheckReport
DELETE FROM Dlyndx
DELETE FROM DlySale
DELETE FROM dlya
DELETE FROM Vchtype
DELETE FROM Employee
DELETE FROM Btype
DELETE FROM Stock
DELETE FROM Ptype
DELETE FROM T_Jxc_PtypeUnit
DELETE FROM Department
DELETE FROM DlyndxOrder
DELETE FROM BakDlyOrder
GO
INSERT INTO Belrator_User (SysType, LoginID, LoginName, PassWord, IsStop, Deleted) VALUES (0, '00000', 'admin', 'pw15', '0', '0')
INSERT INTO Belrator_Sysdata (TypeName, FullName, TypeValues) VALUES ('SaleReportPriceSet', '变价比较', '1,按客户预设售价类型')
INSERT INTO Vchtype (Vchtype, Name) VALUES (11, '销售单')
INSERT INTO Vchtype (Vchtype, Name) VALUES (151, '销售订单')
INSERT INTO Employee (typeId, UserCode, FullName) VALUES ('E1', 'E1', '张三')
INSERT INTO Btype (typeId, UserCode, FullName, preprice) VALUES ('B1', 'B1', '好又多超市', 1)
INSERT INTO Btype (typeId, UserCode, FullName, preprice) VALUES ('B2', 'B2', '便利店', 3)
INSERT INTO Stock (typeId, UserCode, FullName) VALUES ('K1', 'K1', '总仓')
INSERT INTO Ptype (typeId, UserCode, FullName, Type, Standard) VALUES ('P1', 'P1', '可乐', '', '330ml')
INSERT INTO T_Jxc_PtypeUnit (PtypeId, nUnit, UnitName, TradePrice1, TradePrice2, TradePrice3, TradePrice4, TradePrice5, RetailPrice, MinSalePrice, UnitRate) VALUES ('P1', 1, '箱', 10, 12, 0, 0, 0, 15, 8, 1)
INSERT INTO Dlyndx (Vchcode, Vchtype, Number, Date, btypeid, etypeid, ktypeid, summary) VALUES (101, 11, 'XS-101', '2026-12-03', 'B1', 'E1', 'K1', '降价')
INSERT INTO Dlyndx (Vchcode, Vchtype, Number, Date, btypeid, etypeid, ktypeid, summary) VALUES (102, 11, 'XS-102', '2026-12-04', 'B2', 'E1', 'K1', '原价')
INSERT INTO DlySale (Vchcode, Date, ptypeid, Qty, Price, DiscountPrice, unit, DetailSign, Comment) VALUES (101, '2026-12-03', 'P1', -10, 9, 9, 1, '0', '')
INSERT INTO DlySale (Vchcode, Date, ptypeid, Qty, Price, DiscountPrice, unit, DetailSign, Comment) VALUES (102, '2026-12-04', 'P1', -5, 12, 12, 1, '0', '')
INSERT INTO dlya (Vchcode, usedtype, debittotal) VALUES (101, 2, 90)
INSERT INTO dlya (Vchcode, usedtype, debittotal) VALUES (102, 2, 60)
INSERT INTO Department (typeId, UserCode, FullName) VALUES ('D1', 'D1', '销售部')
INSERT INTO DlyndxOrder (Vchcode, Vchtype, Number, Date, btypeid, etypeid, ktypeid, ProjectID, InputNo, summary, Total, orderover, userover, draft, auditleveal) VALUES (2001, 151, 'DD-2001', '2026-12-10', 'B1', 'E1', 'K1', 'D1', 'E1', '周五送货', 60, 0, 0, 2, 0)
INSERT INTO DlyndxOrder (Vchcode, Vchtype, Number, Date, btypeid, etypeid, ktypeid, ProjectID, InputNo, summary, Total, orderover, userover, draft, auditleveal) VALUES (2002, 151, 'DD-2002', '2026-12-11', 'B1', 'E1', 'K1', 'D1', 'E1', '', 24, 1, 0, 2, 0)
INSERT INTO BakDlyOrder (Vchcode, PtypeId, Unit, Qty, ToQty, DiscountTotal) VALUES (2001, 'P1', 1, 5, 0, 60)
