-- Jobs J09-J14 (the phone's reports): the customer database J11Data (edition LanriRix), with the add-on's
-- Belrator_* right tables and the ERP's tables (PType, BType, Stock, Employee, Dlyndx, GoodsStocks...) as the host holds them,
-- and the ERP's procedures the reports call, as plain statements over those tables.
IF OBJECT_ID('Vchtype') IS NULL CREATE TABLE Vchtype (Vchtype int, VName nvarchar(50))
GO
IF OBJECT_ID('Employee') IS NULL CREATE TABLE Employee (ETypeID varchar(50), ParID varchar(50), ESonnum int, EUserCode varchar(50), EFullName nvarchar(100), Department nvarchar(100), Deleted int DEFAULT 0)
GO
IF OBJECT_ID('Department') IS NULL CREATE TABLE Department (DTypeID varchar(50), ParID varchar(50), DUserCode varchar(50), DFullName nvarchar(100), Deleted int DEFAULT 0)
GO
IF OBJECT_ID('BType') IS NULL CREATE TABLE BType (BTypeID varchar(50), ParID varchar(50), BSonnum int, BUserCode varchar(50), BFullName nvarchar(100), ARTotal numeric(18,4) DEFAULT 0, APTotal numeric(18,4) DEFAULT 0, YRTotal numeric(18,4) DEFAULT 0, YPTotal numeric(18,4) DEFAULT 0, ARTotal00Year numeric(18,4) DEFAULT 0, APTotal00Year numeric(18,4) DEFAULT 0, Deleted int DEFAULT 0)
GO
IF OBJECT_ID('Stock') IS NULL CREATE TABLE Stock (KTypeID varchar(50), ParID varchar(50), KSonnum int, KUserCode varchar(50), KFullName nvarchar(100), Deleted int DEFAULT 0)
GO
IF OBJECT_ID('PType') IS NULL CREATE TABLE PType (PTypeID varchar(50), RowIndex int, ParID varchar(50), PSonnum int, PUserCode varchar(50), PFullName nvarchar(100), Standard nvarchar(50), Type nvarchar(50), UsefulLifeDay int DEFAULT 0, Ptypetype int DEFAULT 0, Deleted int DEFAULT 0)
GO
IF OBJECT_ID('xw_PtypeUnit') IS NULL CREATE TABLE xw_PtypeUnit (PTypeID varchar(50), Ordid int, Unit1 nvarchar(20), URate numeric(18,4), IsBase int)
GO
IF OBJECT_ID('GoodsStocks') IS NULL CREATE TABLE GoodsStocks (KTypeID varchar(50), PTypeID varchar(50), JobNumber varchar(50), OutFactoryDate varchar(10) DEFAULT '', GoodsOrder int DEFAULT 0, Qty numeric(18,4), Price numeric(18,4), Total numeric(18,4))
GO
IF OBJECT_ID('IniGoodsStocks') IS NULL CREATE TABLE IniGoodsStocks (KTypeID varchar(50), PTypeID varchar(50), Qty numeric(18,4), Price numeric(18,4), Total numeric(18,4))
GO
IF OBJECT_ID('Dlyndx') IS NULL CREATE TABLE Dlyndx (Vchcode int, Vchtype int, Number varchar(50), Date varchar(10), BTypeID varchar(50), ETypeID varchar(50), KTypeID varchar(50), KTypeID2 varchar(50), DeptID varchar(50), InputNo varchar(50), Summary nvarchar(200), Comment nvarchar(200), Total numeric(18,4), Draft int, RedOld char(1) DEFAULT 'F', RedWord char(1) DEFAULT 'F', YearPeriod int DEFAULT 1)
GO
IF OBJECT_ID('DlySale') IS NULL CREATE TABLE DlySale (Dlycode int IDENTITY(1,1), Vchcode int, Vchtype int, Date varchar(10), BTypeID varchar(50), ETypeID varchar(50), KTypeID varchar(50), KTypeID2 varchar(50), PTypeID varchar(50), ATypeID varchar(50), DeptID varchar(50), UsedType int DEFAULT 1, RedWord char(1) DEFAULT 'F', YearPeriod int DEFAULT 1, Qty numeric(18,4), SideQty numeric(18,4) DEFAULT 0, PDetail int DEFAULT 1, AssQty numeric(18,4), Price numeric(18,4), AssPrice numeric(18,4), Total numeric(18,4), DiscountPrice numeric(18,4), DiscountTotal numeric(18,4), Discount numeric(18,4) DEFAULT 1, CostPrice numeric(18,4), CostTotal numeric(18,4), TaxTotal numeric(18,4) DEFAULT 0, UnitRate numeric(18,4) DEFAULT 1, JobNumber varchar(50), OutFactoryDate varchar(10), Comment nvarchar(200))
GO
IF OBJECT_ID('DlyBuy') IS NULL CREATE TABLE DlyBuy (Dlycode int IDENTITY(1,1), Vchcode int, Vchtype int, Date varchar(10), BTypeID varchar(50), ETypeID varchar(50), KTypeID varchar(50), KTypeID2 varchar(50), PTypeID varchar(50), ATypeID varchar(50), DeptID varchar(50), UsedType int DEFAULT 1, RedWord char(1) DEFAULT 'F', YearPeriod int DEFAULT 1, Qty numeric(18,4), SideQty numeric(18,4) DEFAULT 0, PDetail int DEFAULT 1, AssQty numeric(18,4), Price numeric(18,4), AssPrice numeric(18,4), Total numeric(18,4), DiscountPrice numeric(18,4), DiscountTotal numeric(18,4), Discount numeric(18,4) DEFAULT 1, CostPrice numeric(18,4), CostTotal numeric(18,4), TaxTotal numeric(18,4) DEFAULT 0, UnitRate numeric(18,4) DEFAULT 1, JobNumber varchar(50), OutFactoryDate varchar(10), Comment nvarchar(200))
GO
IF OBJECT_ID('DlyOther') IS NULL CREATE TABLE DlyOther (Dlycode int IDENTITY(1,1), Vchcode int, Vchtype int, Date varchar(10), BTypeID varchar(50), ETypeID varchar(50), KTypeID varchar(50), KTypeID2 varchar(50), PTypeID varchar(50), ATypeID varchar(50), DeptID varchar(50), UsedType int DEFAULT 1, RedWord char(1) DEFAULT 'F', YearPeriod int DEFAULT 1, Qty numeric(18,4), SideQty numeric(18,4) DEFAULT 0, PDetail int DEFAULT 1, AssQty numeric(18,4), Price numeric(18,4), AssPrice numeric(18,4), Total numeric(18,4), DiscountPrice numeric(18,4), DiscountTotal numeric(18,4), Discount numeric(18,4) DEFAULT 1, CostPrice numeric(18,4), CostTotal numeric(18,4), TaxTotal numeric(18,4) DEFAULT 0, UnitRate numeric(18,4) DEFAULT 1, JobNumber varchar(50), OutFactoryDate varchar(10), Comment nvarchar(200))
GO
IF OBJECT_ID('BakDly') IS NULL CREATE TABLE BakDly (Dlycode int IDENTITY(1,1), Vchcode int, Vchtype int, Date varchar(10), BTypeID varchar(50), ETypeID varchar(50), KTypeID varchar(50), KTypeID2 varchar(50), PTypeID varchar(50), ATypeID varchar(50), DeptID varchar(50), UsedType int DEFAULT 1, RedWord char(1) DEFAULT 'F', YearPeriod int DEFAULT 1, Qty numeric(18,4), SideQty numeric(18,4) DEFAULT 0, PDetail int DEFAULT 1, AssQty numeric(18,4), Price numeric(18,4), AssPrice numeric(18,4), Total numeric(18,4), DiscountPrice numeric(18,4), DiscountTotal numeric(18,4), Discount numeric(18,4) DEFAULT 1, CostPrice numeric(18,4), CostTotal numeric(18,4), TaxTotal numeric(18,4) DEFAULT 0, UnitRate numeric(18,4) DEFAULT 1, JobNumber varchar(50), OutFactoryDate varchar(10), Comment nvarchar(200))
GO
IF OBJECT_ID('DlyA') IS NULL CREATE TABLE DlyA (Dlycode int IDENTITY(1,1), Vchcode int, Vchtype int, Date varchar(10), BTypeID varchar(50), ETypeID varchar(50), KTypeID varchar(50), KTypeID2 varchar(50), PTypeID varchar(50), ATypeID varchar(50), DeptID varchar(50), UsedType int DEFAULT 1, RedWord char(1) DEFAULT 'F', YearPeriod int DEFAULT 1, Qty numeric(18,4), SideQty numeric(18,4) DEFAULT 0, PDetail int DEFAULT 1, AssQty numeric(18,4), Price numeric(18,4), AssPrice numeric(18,4), Total numeric(18,4), DiscountPrice numeric(18,4), DiscountTotal numeric(18,4), Discount numeric(18,4) DEFAULT 1, CostPrice numeric(18,4), CostTotal numeric(18,4), TaxTotal numeric(18,4) DEFAULT 0, UnitRate numeric(18,4) DEFAULT 1, JobNumber varchar(50), OutFactoryDate varchar(10), Comment nvarchar(200))
GO
IF OBJECT_ID('BakDlyOrder') IS NULL CREATE TABLE BakDlyOrder (Dlycode int IDENTITY(1,1), Vchcode int, Vchtype int, Date varchar(10), BTypeID varchar(50), ETypeID varchar(50), KTypeID varchar(50), KTypeID2 varchar(50), PTypeID varchar(50), ATypeID varchar(50), DeptID varchar(50), UsedType int DEFAULT 1, RedWord char(1) DEFAULT 'F', YearPeriod int DEFAULT 1, Qty numeric(18,4), SideQty numeric(18,4) DEFAULT 0, PDetail int DEFAULT 1, AssQty numeric(18,4), Price numeric(18,4), AssPrice numeric(18,4), Total numeric(18,4), DiscountPrice numeric(18,4), DiscountTotal numeric(18,4), Discount numeric(18,4) DEFAULT 1, CostPrice numeric(18,4), CostTotal numeric(18,4), TaxTotal numeric(18,4) DEFAULT 0, UnitRate numeric(18,4) DEFAULT 1, JobNumber varchar(50), OutFactoryDate varchar(10), Comment nvarchar(200))
GO
IF OBJECT_ID('DlyNdxOrder') IS NULL CREATE TABLE DlyNdxOrder (Vchcode int, Vchtype int, Number varchar(50), Date varchar(10), ToDate varchar(10), BTypeID varchar(50), ETypeID varchar(50), KTypeID varchar(50), DeptID varchar(50), InputNo varchar(50), Summary nvarchar(200), Comment nvarchar(200), Total numeric(18,4), RedOld char(1) DEFAULT 'F', OrderOver int DEFAULT 0)
GO
IF OBJECT_ID('Atype') IS NULL CREATE TABLE Atype (ATypeID varchar(50), RowIndex int, Leveal int, ParID varchar(50), ASonnum int, AUserCode varchar(50), AName nvarchar(100), AFullName nvarchar(100), TTL00 numeric(18,4) DEFAULT 0, TTL01 numeric(18,4) DEFAULT 0, Total numeric(18,4) DEFAULT 0, Deleted int DEFAULT 0)
GO
IF OBJECT_ID('Xw_Accessory') IS NULL CREATE TABLE Xw_Accessory (MoudleNo int, Accessory nvarchar(200))
GO
IF OBJECT_ID('Sn_GoodsSerial') IS NULL CREATE TABLE Sn_GoodsSerial (SnNo varchar(50), PTypeID varchar(50), KTypeID varchar(50), STypeID varchar(50))
GO
IF OBJECT_ID('Sn_Trace') IS NULL CREATE TABLE Sn_Trace (SnNo varchar(50), PTypeID varchar(50), KTypeID varchar(50), BTypeID varchar(50), ETypeID varchar(50), VchType int, Vchcode int, DlyDate varchar(10))
GO
IF OBJECT_ID('xw_P_PriceFollow') IS NULL CREATE TABLE xw_P_PriceFollow (PTypeId varchar(50), BTypeId varchar(50), UnitID int, PRTypeId varchar(10), Price numeric(18,4), BillDt varchar(23))
GO
IF OBJECT_ID('Sn_DlySale') IS NULL CREATE TABLE Sn_DlySale (Vchcode int, PTypeID varchar(50), SnNo varchar(50))
GO
IF OBJECT_ID('Sn_DlyBuy') IS NULL CREATE TABLE Sn_DlyBuy (Vchcode int, PTypeID varchar(50), SnNo varchar(50))
GO
IF OBJECT_ID('Sn_BakDly') IS NULL CREATE TABLE Sn_BakDly (Vchcode int, PTypeID varchar(50), SnNo varchar(50))
GO
DELETE FROM Belrator_PTypeUnits
GO
DELETE FROM Belrator_Units
GO
DELETE FROM xw_P_PriceFollow
GO
DELETE FROM Sn_DlySale
GO
DELETE FROM Sn_DlyBuy
GO
DELETE FROM Sn_BakDly
GO
DELETE FROM Belrator_PRight
GO
DELETE FROM Belrator_BRight
GO
DELETE FROM Belrator_KRight
GO
DELETE FROM Belrator_ARight
GO
DELETE FROM Belrator_ERight
GO
DELETE FROM Belrator_SRight
GO
DELETE FROM Vchtype
GO
DELETE FROM Employee
GO
DELETE FROM Department
GO
DELETE FROM BType
GO
DELETE FROM Stock
GO
DELETE FROM PType
GO
DELETE FROM xw_PtypeUnit
GO
DELETE FROM GoodsStocks
GO
DELETE FROM IniGoodsStocks
GO
DELETE FROM Dlyndx
GO
DELETE FROM DlySale
GO
DELETE FROM DlyBuy
GO
DELETE FROM DlyOther
GO
DELETE FROM BakDly
GO
DELETE FROM DlyA
GO
DELETE FROM BakDlyOrder
GO
DELETE FROM DlyNdxOrder
GO
DELETE FROM Atype
GO
DELETE FROM Xw_Accessory
GO
DELETE FROM Sn_GoodsSerial
GO
DELETE FROM Sn_Trace
GO
INSERT INTO Belrator_PRight (ETypeID, RightID, RState) VALUES ('00001', '00000', '2')
GO
INSERT INTO Belrator_BRight (ETypeID, RightID, RState) VALUES ('00001', '00000', '2')
GO
INSERT INTO Belrator_KRight (ETypeID, RightID, RState) VALUES ('00001', '00000', '2')
GO
INSERT INTO Belrator_ARight (ETypeID, RightID, RState) VALUES ('00001', '00000', '2')
GO
INSERT INTO Belrator_ERight (ETypeID, RightID, RState) VALUES ('00001', '00000', '2')
GO
INSERT INTO Belrator_SRight (ETypeID, RightID, RState) VALUES ('00001', '00000', '2')
GO
INSERT INTO Belrator_PRight (ETypeID, RightID, RState) VALUES ('00002', '00000', '2')
GO
INSERT INTO Belrator_KRight (ETypeID, RightID, RState) VALUES ('00002', '00000', '1'), ('00002', '00002', '2')
GO
INSERT INTO Vchtype (Vchtype, VName) VALUES (11, N'销售单'), (45, N'销售退货单'), (34, N'进货单'), (6, N'进货退货单'), (4, N'收款单'), (66, N'付款单'), (36, N'费用单'), (8, N'销售订单'), (7, N'进货订单'), (17, N'同价调拨单'), (139, N'其他出库单'), (126, N'其他入库单')
GO
INSERT INTO Employee (ETypeID, ParID, ESonnum, EUserCode, EFullName, Department) VALUES ('00001', '00000', 0, 'E01', N'张三', N'销售部'), ('00002', '00000', 0, 'E02', N'李四', N'销售部')
GO
INSERT INTO Department (DTypeID, ParID, DUserCode, DFullName) VALUES ('00001', '00000', 'D01', N'销售部')
GO
INSERT INTO BType (BTypeID, ParID, BSonnum, BUserCode, BFullName, ARTotal, APTotal, ARTotal00Year, APTotal00Year) VALUES ('00001', '00000', 0, 'B01', N'华东超市', 500, 0, 100, 0), ('00002', '00000', 0, 'B02', N'华北商行', 300, 0, 0, 0), ('00003', '00000', 0, 'B03', N'饮料厂', 0, 800, 0, 300)
GO
INSERT INTO Stock (KTypeID, ParID, KSonnum, KUserCode, KFullName) VALUES ('00001', '00000', 0, 'K01', N'总仓'), ('00002', '00000', 0, 'K02', N'分仓')
GO
INSERT INTO PType (PTypeID, RowIndex, ParID, PSonnum, PUserCode, PFullName, Standard, Type, UsefulLifeDay) VALUES
  ('00001', 1, '00000', 0, 'P01', N'商品01', '500ml', N'瓶', 30),
  ('00002', 2, '00000', 0, 'P02', N'商品02', '500ml', N'瓶', 0),
  ('00003', 3, '00000', 0, 'P03', N'商品03', '500ml', N'瓶', 0),
  ('00004', 4, '00000', 0, 'P04', N'商品04', '500ml', N'瓶', 0),
  ('00005', 5, '00000', 0, 'P05', N'商品05', '500ml', N'瓶', 0),
  ('00006', 6, '00000', 0, 'P06', N'商品06', '500ml', N'瓶', 0),
  ('00007', 7, '00000', 0, 'P07', N'商品07', '500ml', N'瓶', 0),
  ('00008', 8, '00000', 0, 'P08', N'商品08', '500ml', N'瓶', 0),
  ('00009', 9, '00000', 0, 'P09', N'商品09', '500ml', N'瓶', 0),
  ('00010', 10, '00000', 0, 'P10', N'商品10', '500ml', N'瓶', 0),
  ('00011', 11, '00000', 0, 'P11', N'商品11', '500ml', N'瓶', 0),
  ('00012', 12, '00000', 0, 'P12', N'商品12', '500ml', N'瓶', 0),
  ('00013', 13, '00000', 0, 'P13', N'商品13', '500ml', N'瓶', 0),
  ('00014', 14, '00000', 0, 'P14', N'商品14', '500ml', N'瓶', 0),
  ('00015', 15, '00000', 0, 'P15', N'商品15', '500ml', N'瓶', 0),
  ('00016', 16, '00000', 0, 'P16', N'商品16', '500ml', N'瓶', 0),
  ('00017', 17, '00000', 0, 'P17', N'商品17', '500ml', N'瓶', 0),
  ('00018', 18, '00000', 0, 'P18', N'商品18', '500ml', N'瓶', 0),
  ('00019', 19, '00000', 0, 'P19', N'商品19', '500ml', N'瓶', 0),
  ('00020', 20, '00000', 0, 'P20', N'商品20', '500ml', N'瓶', 0),
  ('00021', 21, '00000', 0, 'P21', N'商品21', '500ml', N'瓶', 0),
  ('00022', 22, '00000', 0, 'P22', N'商品22', '500ml', N'瓶', 0),
  ('00023', 23, '00000', 0, 'P23', N'商品23', '500ml', N'瓶', 0),
  ('00024', 24, '00000', 0, 'P24', N'商品24', '500ml', N'瓶', 0),
  ('00025', 25, '00000', 0, 'P25', N'商品25', '500ml', N'瓶', 0)
GO
INSERT INTO xw_PtypeUnit (PTypeID, Ordid, Unit1, URate, IsBase) VALUES
  ('00001', 1, N'瓶', 1, 1),
  ('00002', 1, N'瓶', 1, 1),
  ('00003', 1, N'瓶', 1, 1),
  ('00004', 1, N'瓶', 1, 1),
  ('00005', 1, N'瓶', 1, 1),
  ('00006', 1, N'瓶', 1, 1),
  ('00007', 1, N'瓶', 1, 1),
  ('00008', 1, N'瓶', 1, 1),
  ('00009', 1, N'瓶', 1, 1),
  ('00010', 1, N'瓶', 1, 1),
  ('00011', 1, N'瓶', 1, 1),
  ('00012', 1, N'瓶', 1, 1),
  ('00013', 1, N'瓶', 1, 1),
  ('00014', 1, N'瓶', 1, 1),
  ('00015', 1, N'瓶', 1, 1),
  ('00016', 1, N'瓶', 1, 1),
  ('00017', 1, N'瓶', 1, 1),
  ('00018', 1, N'瓶', 1, 1),
  ('00019', 1, N'瓶', 1, 1),
  ('00020', 1, N'瓶', 1, 1),
  ('00021', 1, N'瓶', 1, 1),
  ('00022', 1, N'瓶', 1, 1),
  ('00023', 1, N'瓶', 1, 1),
  ('00024', 1, N'瓶', 1, 1),
  ('00025', 1, N'瓶', 1, 1)
GO
INSERT INTO GoodsStocks (KTypeID, PTypeID, JobNumber, Qty, Price, Total) VALUES
  ('00001', '00001', '', 10, 2, 20),
  ('00001', '00002', '', 20, 2, 45),
  ('00001', '00003', '', 30, 2, 60),
  ('00001', '00004', '', 40, 2, 80),
  ('00001', '00005', '', 50, 2, 100),
  ('00001', '00006', '', 60, 2, 120),
  ('00001', '00007', '', 70, 2, 140),
  ('00001', '00008', '', 80, 2, 160),
  ('00001', '00009', '', 90, 2, 180),
  ('00001', '00010', '', 100, 2, 200),
  ('00001', '00011', '', 110, 2, 220),
  ('00001', '00012', '', 120, 2, 240),
  ('00001', '00013', '', 130, 2, 260),
  ('00001', '00014', '', 140, 2, 280),
  ('00001', '00015', '', 150, 2, 300),
  ('00001', '00016', '', 160, 2, 320),
  ('00001', '00017', '', 170, 2, 340),
  ('00001', '00018', '', 180, 2, 360),
  ('00001', '00019', '', 190, 2, 380),
  ('00001', '00020', '', 200, 2, 400),
  ('00001', '00021', '', 210, 2, 420),
  ('00001', '00022', '', 220, 2, 440),
  ('00001', '00023', '', 230, 2, 460),
  ('00001', '00024', '', 240, 2, 480),
  ('00001', '00025', '', 250, 2, 500)
GO
INSERT INTO GoodsStocks (KTypeID, PTypeID, JobNumber, OutFactoryDate, Qty, Price, Total) VALUES ('00002', '00001', 'PH2026A', '2026-03-01', 5, 2, 10)
GO
INSERT INTO IniGoodsStocks (KTypeID, PTypeID, Qty, Price, Total) VALUES ('00001', '00001', 20, 2, 40)
GO
INSERT INTO Atype (ATypeID, RowIndex, Leveal, ParID, ASonnum, AUserCode, AName, AFullName, TTL00, Total) VALUES
  ('0000100003', 3, 2, '00001', 0, '1001', N'现金', N'现金', 100, 50), ('0000100004', 4, 2, '00001', 0, '1002', N'银行存款', N'银行存款', 1000, 200),
  ('0000400003', 3, 2, '00004', 1, '5003', N'管理费用', N'管理费用', 0, 0),
  ('000040000300001', 1, 3, '0000400003', 0, '500301', N'办公费', N'办公费', 0, 300), ('000040000300002', 2, 3, '0000400003', 0, '500302', N'差旅费', N'差旅费', 0, 120)
GO
INSERT INTO Dlyndx (Vchcode, Vchtype, Number, Date, BTypeID, ETypeID, KTypeID, DeptID, InputNo, Summary, Comment, Total, Draft) VALUES
  (1001, 11, 'XS-2026-0001', '2026-05-10', '00001', '00001', '00001', '00001', '00001', N'五月销售', '', 120, 2),
  (1002, 11, 'XS-2026-0002', '2026-05-12', '00002', '00002', '00001', '00001', '00001', N'五月销售', '', 60, 2),
  (1003, 34, 'JH-2026-0001', '2026-05-03', '00003', '00001', '00001', '00001', '00001', N'进货', '', 200, 2),
  (1004, 11, 'XS-2026-0003', '2026-05-15', '00001', '00001', '00001', '00001', '00001', N'草稿', '', 40, 1),
  (1005, 11, 'XS-2025-0009', '2025-12-20', '00001', '00001', '00001', '00001', '00001', N'去年', '', 80, 2),
  (1006, 11, 'XS-TODAY-01', CONVERT(varchar(10), GETDATE(), 121), '00002', '00001', '00001', '00001', '00001', N'今日', '', 90, 2)
GO
INSERT INTO DlySale (Vchcode, Vchtype, Date, BTypeID, ETypeID, KTypeID, PTypeID, Qty, Price, Total, DiscountPrice, DiscountTotal, CostPrice, CostTotal) VALUES
  (1001, 11, '2026-05-10', '00001', '00001', '00001', '00001', -30, 3, -90, 3, -90, 2, -60),
  (1001, 11, '2026-05-10', '00001', '00001', '00001', '00002', -10, 3, -30, 3, -30, 2, -20),
  (1002, 11, '2026-05-12', '00002', '00002', '00001', '00001', -20, 3, -60, 3, -60, 2, -40),
  (1005, 11, '2025-12-20', '00001', '00001', '00001', '00003', -40, 2, -80, 2, -80, 1, -40),
  (1006, 11, CONVERT(varchar(10), GETDATE(), 121), '00002', '00001', '00001', '00004', -30, 3, -90, 3, -90, 2, -60)
GO
INSERT INTO DlyBuy (Vchcode, Vchtype, Date, BTypeID, ETypeID, KTypeID, PTypeID, Qty, Price, Total, DiscountPrice, DiscountTotal, CostPrice, CostTotal) VALUES
  (1003, 34, '2026-05-03', '00003', '00001', '00001', '00001', 100, 2, 200, 2, 200, 2, 200)
GO
INSERT INTO BakDly (Vchcode, Vchtype, Date, BTypeID, ETypeID, KTypeID, PTypeID, Qty, Price, Total, DiscountPrice, DiscountTotal) VALUES
  (1004, 11, '2026-05-15', '00001', '00001', '00001', '00005', -20, 2, -40, 2, -40)
GO
UPDATE DlySale SET AssQty = Qty, AssPrice = Price
GO
UPDATE DlyBuy SET AssQty = Qty, AssPrice = Price
GO
UPDATE BakDly SET AssQty = Qty, AssPrice = Price
GO
-- the bills' postings to the receivable (0000100005) and payable (0000200001) accounts; 1005 is before May
INSERT INTO DlyA (Vchcode, Vchtype, Date, BTypeID, ETypeID, ATypeID, Total) VALUES
  (1001, 11, '2026-05-10', '00001', '00001', '0000100005', 120), (1002, 11, '2026-05-12', '00002', '00002', '0000100005', 60),
  (1003, 34, '2026-05-03', '00003', '00001', '0000200001', 200), (1005, 11, '2025-12-20', '00001', '00001', '0000100005', 80)
GO
INSERT INTO Sn_GoodsSerial (SnNo, PTypeID, KTypeID, STypeID) VALUES ('SN0001', '00001', '00001', ''), ('SN0002', '00001', '00002', '')
GO
INSERT INTO Sn_Trace (SnNo, PTypeID, KTypeID, BTypeID, ETypeID, VchType, Vchcode, DlyDate) VALUES ('SN0001', '00001', '00001', '00003', '00001', 34, 1003, '2026-05-03')
GO
INSERT INTO Belrator_Units (UnitID_, UserCode, FullName) VALUES ('0001', '01', N'瓶')
GO
INSERT INTO Belrator_PTypeUnits (PTypeID_, UnitID_, UnitName, UnitRate, IsDefault) VALUES ('00001', '0001', N'瓶', '1', '1'), ('00002', '0001', N'瓶', '1', '1')
GO
INSERT INTO xw_P_PriceFollow (PTypeId, BTypeId, UnitID, PRTypeId, Price, BillDt) VALUES ('00001', '00001', 1, '0007', 3, '2026-05-10 00:00:00.000'), ('00001', '00003', 1, '0005', 2, '2026-05-03 00:00:00.000')
GO
INSERT INTO Sn_DlyBuy (Vchcode, PTypeID, SnNo) VALUES (1003, '00001', 'SN0001'), (1003, '00001', 'SN0002')
GO
IF OBJECT_ID('pr_TodaySaleInfo') IS NOT NULL DROP PROCEDURE pr_TodaySaleInfo
GO
CREATE PROCEDURE pr_TodaySaleInfo @CMODE varchar(10), @VCHTYPE1 int, @VCHTYPE2 int, @VCHTYPE3 int, @VCHTYPE4 int, @VCHTYPE5 int, @INCLTAX int, @BEGINDATE varchar(10), @ENDDATE varchar(10),
  @PTYPEID varchar(50), @BTYPEID varchar(50), @ETYPEID varchar(50), @KTYPEID varchar(50), @RTYPEID varchar(50), @DTYPEID varchar(50), @OPERATOR varchar(50)
AS SELECT s.PTypeID AS PTYPEID, p.PFullName AS pfullname, -SUM(s.Qty) AS QTY, -SUM(s.DiscountTotal) AS TOTAL,
  (SELECT MAX(t) FROM (SELECT -SUM(x.DiscountTotal) AS t FROM DlySale x, Dlyndx y WHERE x.Vchcode = y.Vchcode AND y.Draft = 2 AND y.RedOld = 'F' AND y.Vchtype IN (@VCHTYPE1, @VCHTYPE2, @VCHTYPE3, @VCHTYPE4, @VCHTYPE5) AND y.Date >= @BEGINDATE AND y.Date <= @ENDDATE GROUP BY x.PTypeID) m) AS ToadymAX
  FROM DlySale s, Dlyndx a, PType p WHERE s.Vchcode = a.Vchcode AND p.PTypeID = s.PTypeID AND a.Draft = 2 AND a.RedOld = 'F'
  AND a.Vchtype IN (@VCHTYPE1, @VCHTYPE2, @VCHTYPE3, @VCHTYPE4, @VCHTYPE5) AND a.Date >= @BEGINDATE AND a.Date <= @ENDDATE AND a.ETypeID LIKE @ETYPEID + '%'
  GROUP BY s.PTypeID, p.PFullName ORDER BY TOTAL DESC
GO
IF OBJECT_ID('pr_MonthSaleInfo') IS NOT NULL DROP PROCEDURE pr_MonthSaleInfo
GO
CREATE PROCEDURE pr_MonthSaleInfo @CMODE varchar(10), @VCHTYPE1 int, @VCHTYPE2 int, @VCHTYPE3 int, @VCHTYPE4 int, @VCHTYPE5 int, @INCLTAX int, @BEGINDATE varchar(10), @ENDDATE varchar(10),
  @PTYPEID varchar(50), @BTYPEID varchar(50), @ETYPEID varchar(50), @KTYPEID varchar(50), @RTYPEID varchar(50), @DTYPEID varchar(50), @OPERATOR varchar(50)
AS SELECT s.PTypeID AS PTYPEID, p.PFullName AS pfullname, -SUM(s.Qty) AS QTY, -SUM(s.DiscountTotal) AS TOTAL,
  (SELECT MAX(t) FROM (SELECT -SUM(x.DiscountTotal) AS t FROM DlySale x, Dlyndx y WHERE x.Vchcode = y.Vchcode AND y.Draft = 2 AND y.RedOld = 'F' AND y.Vchtype IN (@VCHTYPE1, @VCHTYPE2, @VCHTYPE3, @VCHTYPE4, @VCHTYPE5) AND LEFT(y.Date, 7) >= @BEGINDATE AND LEFT(y.Date, 7) <= @ENDDATE GROUP BY x.PTypeID) m) AS MonthmAX
  FROM DlySale s, Dlyndx a, PType p WHERE s.Vchcode = a.Vchcode AND p.PTypeID = s.PTypeID AND a.Draft = 2 AND a.RedOld = 'F'
  AND a.Vchtype IN (@VCHTYPE1, @VCHTYPE2, @VCHTYPE3, @VCHTYPE4, @VCHTYPE5) AND LEFT(a.Date, 7) >= @BEGINDATE AND LEFT(a.Date, 7) <= @ENDDATE AND a.ETypeID LIKE @ETYPEID + '%'
  GROUP BY s.PTypeID, p.PFullName ORDER BY TOTAL DESC
GO
IF OBJECT_ID('Belrator_VirtualStockStatus') IS NOT NULL DROP PROCEDURE Belrator_VirtualStockStatus
GO
CREATE PROCEDURE Belrator_VirtualStockStatus @Cmode varchar(10), @Fiktypeid varchar(50), @Fiptypeid varchar(50), @ptypeid varchar(50), @OperatorID varchar(50), @ORDER varchar(200)
AS SELECT p.PUserCode AS PTypeCode, p.PTypeID AS PTypeID_, p.ParID AS ParID_, p.PSonnum AS Sonnum, p.PFullName AS PTypeName, p.Standard AS PStandard, p.Type AS PType,
  u.Unit1 AS Unit, u.Unit1 AS Unit1, ISNULL(g.Qty, 0) AS Qty, '' AS Qty1, CASE WHEN ISNULL(g.Qty, 0) <> 0 THEN g.Total / g.Qty ELSE 0 END AS Price, ISNULL(g.Total, 0) AS Total
  FROM PType p LEFT JOIN (SELECT PTypeID, SUM(Qty) AS Qty, SUM(Total) AS Total FROM GoodsStocks WHERE KTypeID LIKE @Fiktypeid + '%' GROUP BY PTypeID) g ON g.PTypeID = p.PTypeID
  LEFT JOIN xw_PtypeUnit u ON u.PTypeID = p.PTypeID AND u.IsBase = 1
  WHERE p.Deleted = 0 AND (p.ParID = @ptypeid OR (p.PTypeID = @ptypeid AND p.PSonnum = 0)) ORDER BY p.PTypeID
GO
IF OBJECT_ID('Belrator_GetOnePFenBu') IS NOT NULL DROP PROCEDURE Belrator_GetOnePFenBu
GO
CREATE PROCEDURE Belrator_GetOnePFenBu @szptypeid varchar(50), @szktypeid varchar(50), @szparid varchar(50), @szPeriod varchar(10), @norighy int, @OperatorID varchar(50)
AS SELECT k.KTypeID AS KTypeID_, k.KFullName AS KTypeName, p.PTypeID AS PTypeID_, p.PFullName AS PTypeName, u.Unit1 AS Unit, SUM(g.Qty) AS Qty,
  CASE WHEN SUM(g.Qty) <> 0 THEN SUM(g.Total) / SUM(g.Qty) ELSE 0 END AS Price, SUM(g.Total) AS Total
  FROM GoodsStocks g, Stock k, PType p LEFT JOIN xw_PtypeUnit u ON u.PTypeID = p.PTypeID AND u.IsBase = 1
  WHERE g.KTypeID = k.KTypeID AND g.PTypeID = p.PTypeID AND g.PTypeID = @szptypeid AND g.KTypeID LIKE @szktypeid + '%'
  GROUP BY k.KTypeID, k.KFullName, p.PTypeID, p.PFullName, u.Unit1 ORDER BY k.KTypeID
GO
IF OBJECT_ID('fn_btype') IS NOT NULL DROP FUNCTION fn_btype
GO
-- the ERP's units (customers and suppliers) under a parent: @Mode 'L' the leaves (the units bills name), @ParID '00000' the root
-- (all units), @Level unused here (the reports pass -1)
CREATE FUNCTION fn_btype (@Mode char(1), @ParID varchar(50), @Level int)
RETURNS TABLE AS RETURN (
  SELECT BTypeID AS btypeid, ParID AS parid, BSonnum AS bsonnum, BUserCode AS busercode, BFullName AS bfullname FROM BType
  WHERE Deleted = 0 AND (@Mode <> 'L' OR BSonnum = 0) AND BTypeID <> @ParID AND (@ParID = '00000' OR BTypeID LIKE @ParID + '%'))
GO
