-- Job J09 on the ERPA8Top90 edition: its customer database J09AData, with the ERP's tables a bill's lines and
-- attachments are read from (BillIndex, SaleBill, PType, Stock, PType_Units, Employee, BillAttachFiles) as the host
-- holds them, and the add-on's Belrator_Units. Sale bill 5001 (two lines, two attachments: a picture and a PDF).
-- Customer B01 (BType) for J20's visit plans, whose tests add the plans.
IF OBJECT_ID('BillIndex') IS NULL CREATE TABLE BillIndex (BillNumberId int, BillCode varchar(50), BillType int, BillDate varchar(10), ETypeId varchar(50), KTypeId varchar(50), ATypeId varchar(50), PreferenceMoney numeric(18,4) DEFAULT 0, Comment nvarchar(200))
GO
IF OBJECT_ID('SaleBill') IS NULL CREATE TABLE SaleBill (ID int IDENTITY(1,1), BillNumberId int, OrderID int DEFAULT 0, PTypeId varchar(50), KTypeId varchar(50), MUnitID int, MUnitRate numeric(18,4) DEFAULT 1, MQty numeric(18,4), MSalePrice numeric(18,4), Discount numeric(18,4) DEFAULT 1, MDiscountPrice numeric(18,4), GoodsNumber varchar(50) DEFAULT '', Serial varchar(200) DEFAULT '', Comment nvarchar(200))
GO
IF OBJECT_ID('PType') IS NULL CREATE TABLE PType (TypeId varchar(50), UserCode varchar(50), FullName nvarchar(100), Standard nvarchar(50), Type nvarchar(50), Unit1 nvarchar(20), Unit2 nvarchar(20), EntryCode varchar(50))
GO
IF OBJECT_ID('Stock') IS NULL CREATE TABLE Stock (TypeId varchar(50), UserCode varchar(50), FullName nvarchar(100))
GO
IF OBJECT_ID('PType_Units') IS NULL CREATE TABLE PType_Units (UnitsId int, FullName nvarchar(20))
GO
IF OBJECT_ID('Employee') IS NULL CREATE TABLE Employee (TypeId varchar(50), UserCode varchar(50), FullName nvarchar(100), Comment nvarchar(200))
GO
IF OBJECT_ID('BillAttachFiles') IS NULL CREATE TABLE BillAttachFiles (BillNumberId int, FileName nvarchar(200), FileType varchar(50), Size int, ETypeId varchar(50), AttachDate varchar(20), Comment nvarchar(200), Data varbinary(max))
GO
IF OBJECT_ID('BType') IS NULL CREATE TABLE BType (TypeId varchar(50), UserCode varchar(50), FullName nvarchar(100), Person nvarchar(50), Tel1 varchar(50), LinkMobile1 varchar(50), Area nvarchar(100), TelAndAddress nvarchar(200))
GO
DELETE FROM BillIndex
DELETE FROM SaleBill
DELETE FROM PType
DELETE FROM Stock
DELETE FROM PType_Units
DELETE FROM Belrator_Units
DELETE FROM Employee
DELETE FROM BillAttachFiles
DELETE FROM BType
DELETE FROM Belrator_EmBaiCusPlan
DELETE FROM Belrator_EmBaiCusPlan_List
GO
INSERT INTO Stock VALUES ('00001', 'K01', N'总仓')
INSERT INTO PType VALUES ('00001', 'P01', N'矿泉水', '550ml', N'瓶装', N'瓶', N'箱', '6901234500011')
INSERT INTO PType VALUES ('00002', 'P02', N'绿茶', '500ml', N'瓶装', N'瓶', N'箱', '6901234500028')
INSERT INTO PType_Units VALUES (1, N'瓶')
INSERT INTO PType_Units VALUES (2, N'箱')
INSERT INTO Belrator_Units (UnitID_, UserCode, FullName) VALUES ('U01', '01', N'瓶')
INSERT INTO Belrator_Units (UnitID_, UserCode, FullName) VALUES ('U02', '02', N'箱')
INSERT INTO Employee VALUES ('00001', 'E01', N'张三', '')
INSERT INTO BType VALUES ('B01', 'C01', N'华联超市', N'王', '010-1', '13900000001', N'朝阳区', N'朝阳路1号')
INSERT INTO BillIndex (BillNumberId, BillCode, BillType, BillDate, ETypeId, KTypeId) VALUES (5001, 'XS-2026-0501', 11, '2026-05-10', '00001', '00001')
INSERT INTO SaleBill (BillNumberId, PTypeId, KTypeId, MUnitID, MUnitRate, MQty, MSalePrice, Discount, MDiscountPrice, Comment) VALUES (5001, '00001', '00001', 1, 1, 10, 2, 1, 2, '')
INSERT INTO SaleBill (BillNumberId, PTypeId, KTypeId, MUnitID, MUnitRate, MQty, MSalePrice, Discount, MDiscountPrice, Comment) VALUES (5001, '00002', '00001', 2, 12, 3, 36, 0.9, 32.4, N'赠品另计')
INSERT INTO BillAttachFiles VALUES (5001, 'receipt.jpg', 'image/jpeg', 3, '00001', '2026-05-10 09:30', N'签收单', 0x010203)
INSERT INTO BillAttachFiles VALUES (5001, 'contract.pdf', 'application/pdf', 4, '00001', '2026-05-10 09:31', N'合同', 0x25504446)
