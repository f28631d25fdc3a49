-- Jobs J09 and J11 on a clothing edition (FZSIIV30): its customer database J11SData, with the ERP's tables the business history
-- and the purchase statistics read (Dlyndx, BakDly, DlyData, dlya, PType, Branch, Stock, Employee, VchType, BType, Department, Atype)
-- as the host holds them, and the add-on's rights. Two draft sale bills in May 2026, the first one's summary and comment naming
-- O'Neil; three purchases of goods 00001, in branches 00001, 00002 and 00003, the last one from supplier 00002.
-- User 00001 may see every unit, user 00002 only unit 00001; both may see every goods and every warehouse.
IF OBJECT_ID('Dlyndx') IS NULL CREATE TABLE Dlyndx (Vchcode int, Number varchar(50), VchType int, Date varchar(10), BranchId varchar(50), BtypeId varchar(50), EtypeId varchar(50), KtypeId varchar(50), DtypeId varchar(50), InputNo varchar(50), Draft int, RedOld char(1) DEFAULT 'F', RedWord char(1) DEFAULT 'F', Total numeric(18,4), Summary nvarchar(200), Comment nvarchar(200))
GO
IF OBJECT_ID('BakDly') IS NULL CREATE TABLE BakDly (Vchcode int, PtypeId varchar(50), AtypeId varchar(50), UsedType int, Total numeric(18,4))
GO
IF OBJECT_ID('DlyData') IS NULL CREATE TABLE DlyData (Vchcode int, PtypeId varchar(50), BtypeId varchar(50), Qty numeric(18,4), Tax_total numeric(18,4), DiscountTotal numeric(18,4))
GO
IF OBJECT_ID('dlya') IS NULL CREATE TABLE dlya (Vchcode int)
GO
IF OBJECT_ID('PType') IS NULL CREATE TABLE PType (TypeId varchar(50), ParID varchar(50), Sonnum int, UserCode varchar(50), FullName nvarchar(100), Standard nvarchar(50), Type nvarchar(50), Unit1 nvarchar(20), Deleted int)
GO
IF OBJECT_ID('Branch') IS NULL CREATE TABLE Branch (BranchId varchar(50), UserCode varchar(50), FullName nvarchar(100))
GO
IF OBJECT_ID('Stock') IS NULL CREATE TABLE Stock (TypeId varchar(50), UserCode varchar(50), FullName nvarchar(100))
GO
IF OBJECT_ID('Employee') IS NULL CREATE TABLE Employee (TypeId varchar(50), UserCode varchar(50), FullName nvarchar(100))
GO
IF OBJECT_ID('VchType') IS NULL CREATE TABLE VchType (Vchtype int, Name nvarchar(50))
GO
IF OBJECT_ID('BType') IS NULL CREATE TABLE BType (TypeId varchar(50), ParID varchar(50), Sonnum int, UserCode varchar(50), FullName nvarchar(100), UserType int)
GO
IF OBJECT_ID('Department') IS NULL CREATE TABLE Department (TypeId varchar(50), UserCode varchar(50), FullName nvarchar(100))
GO
IF OBJECT_ID('Atype') IS NULL CREATE TABLE Atype (TypeId varchar(50), UserCode varchar(50), FullName nvarchar(100))
GO
DELETE FROM Dlyndx
DELETE FROM BakDly
DELETE FROM DlyData
DELETE FROM PType
DELETE FROM Branch
DELETE FROM Stock
DELETE FROM Employee
DELETE FROM VchType
DELETE FROM BType
DELETE FROM Department
DELETE FROM Atype
DELETE FROM Belrator_PRight
DELETE FROM Belrator_BRight
DELETE FROM Belrator_KRight
GO
INSERT INTO Branch VALUES ('00001', 'S01', N'总店')
INSERT INTO Stock VALUES ('00001', 'K01', N'总仓')
INSERT INTO Employee VALUES ('00001', 'E01', N'张三')
INSERT INTO VchType VALUES (11, N'销售单')
INSERT INTO BType VALUES ('00001', '00000', 0, 'B01', N'华东超市', 2)
INSERT INTO BType VALUES ('00002', '00000', 0, 'B02', N'饮料厂', 2)
INSERT INTO Belrator_PRight (ETypeID, RightID, RState) VALUES ('00001', '00000', '2'), ('00002', '00000', '2')
INSERT INTO Belrator_BRight (ETypeID, RightID, RState) VALUES ('00001', '00000', '2'), ('00002', '00000', '1'), ('00002', '00001', '2')
INSERT INTO Belrator_KRight (ETypeID, RightID, RState) VALUES ('00001', '00000', '2'), ('00002', '00000', '2')
INSERT INTO Department VALUES ('00001', 'D01', N'销售部')
INSERT INTO Dlyndx VALUES (3001, 'XS-2026-0101', 11, '2026-05-10', '00001', '00001', '00001', '00001', '00001', '00001', 1, 'F', 'F', 120, N'O''Neil 订货', N'O''Neil 自提')
INSERT INTO Dlyndx VALUES (3002, 'XS-2026-0102', 11, '2026-05-12', '00001', '00001', '00001', '00001', '00001', '00001', 1, 'F', 'F', 80, N'门店补货', N'')
INSERT INTO BakDly VALUES (3001, '00001', '', 1, 120)
INSERT INTO BakDly VALUES (3002, '00001', '', 1, 80)
INSERT INTO PType VALUES ('00001', '00000', 0, 'P01', N'T恤', 'XL', N'短袖', N'件', 0)
INSERT INTO Dlyndx VALUES (3101, 'JH-2026-0101', 34, '2026-05-03', '00001', '00001', '00001', '00001', '00001', '00001', 2, 'F', 'F', 100, N'', N'')
INSERT INTO Dlyndx VALUES (3102, 'JH-2026-0102', 34, '2026-05-04', '00002', '00001', '00001', '00001', '00001', '00001', 2, 'F', 'F', 50, N'', N'')
INSERT INTO Dlyndx VALUES (3103, 'JH-2026-0103', 34, '2026-05-05', '00003', '00002', '00001', '00001', '00001', '00001', 2, 'F', 'F', 70, N'', N'')
INSERT INTO DlyData VALUES (3101, '00001', '00001', 10, 100, 100)
INSERT INTO DlyData VALUES (3102, '00001', '00001', 5, 50, 50)
INSERT INTO DlyData VALUES (3103, '00001', '00002', 7, 70, 70)
