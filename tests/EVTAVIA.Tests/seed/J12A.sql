-- Job J12 on the ERPA8Top90 edition: its customer database J12AData, with the ERP's tables the receivables and the
-- balances read (BType, BType_ArApTotal, ListTable, AC_Items, SType, BillIndex, Stock, GoodsStocks, AType_Total) as the
-- host holds them. Units 00001 华东超市 (owes 500) and 00002 饮料厂 (is owed 800); user 00001 may see every unit.
IF OBJECT_ID('BType') IS NULL CREATE TABLE BType (TypeId varchar(50), ParId varchar(50), SonNum int, UserCode varchar(50), FullName nvarchar(100), Deleted int DEFAULT 0)
GO
IF OBJECT_ID('BType_ArApTotal') IS NULL CREATE TABLE BType_ArApTotal (BTypeID varchar(50), STypeID varchar(50), ARTotal00 numeric(18,4) DEFAULT 0, ARTotal numeric(18,4) DEFAULT 0, APTotal00 numeric(18,4) DEFAULT 0, APTotal numeric(18,4) DEFAULT 0, YSTOTAL numeric(18,4) DEFAULT 0, YFTOTAL numeric(18,4) DEFAULT 0)
GO
IF OBJECT_ID('ListTable') IS NULL CREATE TABLE ListTable (BillNumberId int, BillType int, BillDate varchar(10), BTypeId varchar(50), STypeId varchar(50), ETypeId varchar(50), AtypeID int, Total numeric(18,4), NTotal numeric(18,4), Audited int DEFAULT 1)
GO
IF OBJECT_ID('AC_Items') IS NULL CREATE TABLE AC_Items (nid int, ntypeid varchar(50), nParId varchar(50), UserCode varchar(50), FullName nvarchar(100), TypeName varchar(10), SonNum int DEFAULT 0)
GO
IF OBJECT_ID('SType') IS NULL CREATE TABLE SType (TypeId varchar(50), FullName nvarchar(100))
GO
IF OBJECT_ID('BillIndex') IS NULL CREATE TABLE BillIndex (BillNumberId int, BillType int, BillDate varchar(10), BTypeId varchar(50), STypeId varchar(50), TotalMoney numeric(18,4), totalinmoney numeric(18,4) DEFAULT 0, draft int DEFAULT 0, RedWord int DEFAULT 0, isini int DEFAULT 0, IfYearBill int DEFAULT 0)
GO
IF OBJECT_ID('Stock') IS NULL CREATE TABLE Stock (TypeId varchar(50), UserCode varchar(50), FullName nvarchar(100))
GO
IF OBJECT_ID('GoodsStocks') IS NULL CREATE TABLE GoodsStocks (KtypeId varchar(50), PtypeId varchar(50), STypeID varchar(50), Qty numeric(18,4), Total numeric(18,4))
GO
IF OBJECT_ID('AType_Total') IS NULL CREATE TABLE AType_Total (ATypeID int, Total numeric(18,4))
GO
DELETE FROM BType
DELETE FROM BType_ArApTotal
DELETE FROM ListTable
DELETE FROM AC_Items
DELETE FROM SType
DELETE FROM BillIndex
DELETE FROM Stock
DELETE FROM GoodsStocks
DELETE FROM AType_Total
DELETE FROM Belrator_BRight
GO
INSERT INTO BType VALUES ('00001', '00000', 0, 'C01', N'华东超市', 0)
INSERT INTO BType VALUES ('00002', '00000', 0, 'S01', N'饮料厂', 0)
INSERT INTO BType_ArApTotal (BTypeID, STypeID, ARTotal) VALUES ('00001', '00001', 500)
INSERT INTO BType_ArApTotal (BTypeID, STypeID, APTotal) VALUES ('00002', '00001', 800)
INSERT INTO SType VALUES ('00001', N'总店')
INSERT INTO Stock VALUES ('00001', 'K01', N'总仓')
INSERT INTO GoodsStocks VALUES ('00001', '00001', '00001', 10, 20)
INSERT INTO Belrator_BRight (Etypeid, RightID, RState) VALUES ('00001', '00000', '2')
