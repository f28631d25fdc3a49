-- Customer database of jobs J04/J05 (edition LanriRix), as the host holds it: the ERP's base data (products PType with
-- units xw_PtypeUnit and barcodes xw_PtypeBarCode, price types xw_P_PriceType, customers BType, employees, stores,
-- departments, accounts AType, stock GoodsStocks, VIP cards, remark types mtype) and the add-on's tables that the phone's
-- package (UpdateWltDatabase) copies (Belrator_Sysdata, _Servers, _PDAConfig, _BasicInfoType, _ItemType, _User,
-- _UserLimitType, _UserLimit, _BillName, _Units, _PriceType, _UserPriceLimit, _PTypeUnits, rights _B/P/K/ERight,
-- product pictures _PtypeImage) or the per-table download (UpdateWltCYDatabase) sends (rights _A/SRight, _DealersUserLimit,
-- _DealersSysdata, customer coordinates _Latitude, read with BType's change number xiwamaxnumber), with the ERP's
-- procedure pr_Belrator_Updateunitsprice (stand-in statement).
IF OBJECT_ID('PType') IS NULL CREATE TABLE PType (PTypeID varchar(50), ParID varchar(50), Leveal int, psonnum int, Soncount int, pUserCode varchar(50), pFullName nvarchar(100), Standard nvarchar(50), Type nvarchar(50), Area nvarchar(50), pnamepy varchar(50), UseFulLifeDay int, PComment nvarchar(100), ROWINDEX int, updatetag int, isstop varchar(5), deleted varchar(5))
GO
DELETE FROM PType
GO
INSERT INTO PType VALUES ('00001', '00000', 1, 2, 2, 'P', N'饮料', '', '', '', 'yl', 0, '', 1, 1, '0', '0')
GO
INSERT INTO PType VALUES ('0000100001', '00001', 2, 0, 0, 'P01', N'可乐', '330ml', N'罐', N'上海', 'kl', 365, '', 2, 2, '0', '0')
GO
INSERT INTO PType VALUES ('0000100002', '00001', 2, 0, 0, 'P02', N'橙汁', '1L', N'瓶', N'广州', 'cz', 180, '', 3, 3, '0', '0')
GO
INSERT INTO PType VALUES ('0000100003', '00001', 2, 0, 0, 'P03', N'停售茶', '500ml', N'瓶', '', 'tsc', 0, '', 4, 4, '1', '0')
GO
IF OBJECT_ID('xw_PtypeUnit') IS NULL CREATE TABLE xw_PtypeUnit (PTypeID varchar(50), OrdID int, Unit1 nvarchar(20), URate decimal(18,4), IsBase varchar(5), Comment nvarchar(100))
GO
DELETE FROM xw_PtypeUnit
GO
INSERT INTO xw_PtypeUnit VALUES ('0000100001', 0, N'罐', 1, '1', '')
GO
INSERT INTO xw_PtypeUnit VALUES ('0000100001', 1, N'箱 ', 24, '0', '')
GO
INSERT INTO xw_PtypeUnit VALUES ('0000100002', 0, N'瓶', 1, '1', '')
GO
IF OBJECT_ID('xw_PtypeBarCode') IS NULL CREATE TABLE xw_PtypeBarCode (PTypeID varchar(50), UnitID int, OrdID int, BarCode varchar(50))
GO
DELETE FROM xw_PtypeBarCode
GO
INSERT INTO xw_PtypeBarCode VALUES ('0000100001', 0, 0, '6900000000011')
GO
INSERT INTO xw_PtypeBarCode VALUES ('0000100001', 1, 0, '6900000000028')
GO
DELETE FROM Belrator_PtypeStockStandards
GO
INSERT INTO Belrator_PtypeStockStandards VALUES ('0000100001', '10', '2')
GO
IF OBJECT_ID('xw_P_PriceType') IS NULL CREATE TABLE xw_P_PriceType (PRTypeID varchar(10), PRDisName nvarchar(50), PRType varchar(5), Isbasevis varchar(5))
GO
DELETE FROM xw_P_PriceType
GO
INSERT INTO xw_P_PriceType VALUES ('0101', N'零售价', '0', '1')
GO
INSERT INTO xw_P_PriceType VALUES ('0102', N'进价', '1', '0')
GO
INSERT INTO xw_P_PriceType VALUES ('0104', N'批发价', '0', '1')
GO
IF OBJECT_ID('xw_P_PtypeBPrice') IS NULL CREATE TABLE xw_P_PtypeBPrice (BTypeID varchar(50), PRTypeID varchar(10))
GO
DELETE FROM xw_P_PtypeBPrice
GO
INSERT INTO xw_P_PtypeBPrice VALUES ('0000100001', '0104')
GO
IF OBJECT_ID('BType') IS NULL CREATE TABLE BType (BTypeID varchar(50), ParID varchar(50), Leveal int, Bsonnum int, Soncount int, BUserCode varchar(50), BFullName nvarchar(100), Area nvarchar(50), Telandaddress nvarchar(100), Person nvarchar(50), MoPhone varchar(50), PostCode varchar(10), TaxNumber varchar(50), BankAccounts varchar(50), BankAndAcount nvarchar(50), Fax varchar(50), Email varchar(50), bNamePy varchar(50), BComment nvarchar(100), ROWINDEX int, ARTotal decimal(18,2), APTotal decimal(18,2), SKQX int, updatetag int, DefInput varchar(50), deleted varchar(5), isstop varchar(5), xiwamaxnumber int)
GO
DELETE FROM BType
GO
INSERT INTO BType VALUES ('00001', '00000', 1, 2, 2, 'B', N'批发客户', '', '', '', '', '', '', '', '', '', '', 'pfkh', '', 1, 0, 0, 0, 1, '', '0', '0', 1)
GO
INSERT INTO BType VALUES ('0000100001', '00001', 2, 0, 0, 'B01', N'华联超市', N'上海', N'南京路1号', N'王经理', '13800000001', '200000', '', '', '', '', '', 'hlcs', '', 2, 150.5, 0, 30, 2, '00002', '0', '0', 2)
GO
INSERT INTO BType VALUES ('0000100002', '00001', 2, 0, 0, 'B02', N'好又多', N'广州', N'天河路2号', N'李经理', '13800000002', '510000', '', '', '', '', '', 'hyd', '', 3, 0, 20, 0, 3, '00002', '0', '0', 3)
GO
IF OBJECT_ID('Employee') IS NULL CREATE TABLE Employee (ETypeID varchar(50), ParID varchar(50), Leveal int, Esonnum int, Soncount int, EUserCode varchar(50), EFullName nvarchar(50), Tel varchar(50), address nvarchar(100), Birthday varchar(20), eNamePy varchar(50), EComment nvarchar(100), updatetag int, RowIndex int, deleted varchar(5), isStop varchar(5))
GO
DELETE FROM Employee
GO
INSERT INTO Employee VALUES ('00002', '00000', 1, 0, 0, 'E01', N'张三', '13700000001', N'上海', '1990-01-01', 'zs', '', 1, 1, '0', '0')
GO
INSERT INTO Employee VALUES ('00003', '00000', 1, 0, 0, 'E02', N'李四', '13700000002', N'广州', '1991-02-02', 'ls', '', 2, 2, '0', '0')
GO
IF OBJECT_ID('Stock') IS NULL CREATE TABLE Stock (KTypeID varchar(50), ParID varchar(50), Leveal int, Ksonnum int, Soncount int, KUserCode varchar(50), KFullName nvarchar(50), KNamePy varchar(50), KComment nvarchar(100), updatetag int, RowIndex int, deleted varchar(5), isStop varchar(5))
GO
DELETE FROM Stock
GO
INSERT INTO Stock VALUES ('00001', '00000', 1, 0, 0, 'K01', N'总仓', 'zc', '', 1, 1, '0', '0')
GO
INSERT INTO Stock VALUES ('00002', '00000', 1, 0, 0, 'K02', N'分仓', 'fc', '', 2, 2, '0', '0')
GO
IF OBJECT_ID('Department') IS NULL CREATE TABLE Department (DTypeID varchar(50), ParID varchar(50), Leveal int, Dsonnum int, Soncount int, DUserCode varchar(50), DFullName nvarchar(50), DNamePy varchar(50), DComment nvarchar(100), updatetag int, RowIndex int, deleted varchar(5))
GO
DELETE FROM Department
GO
INSERT INTO Department VALUES ('00001', '00000', 1, 0, 0, 'D01', N'销售部', 'xsb', '', 1, 1, '0')
GO
IF OBJECT_ID('AType') IS NULL CREATE TABLE AType (ATypeID varchar(50), ParId varchar(50), Leveal int, ASonnum int, Soncount int, AUserCode varchar(50), AFullName nvarchar(50), ANamePy varchar(50), AComment nvarchar(100), updatetag int, Deleted varchar(5))
GO
DELETE FROM AType
GO
INSERT INTO AType VALUES ('0000100003', '00001', 2, 0, 0, 'A01', N'现金', 'xj', '', 1, '0')
GO
INSERT INTO AType VALUES ('0000400003', '00004', 2, 0, 0, 'A02', N'差旅费', 'clf', '', 2, '0')
GO
IF OBJECT_ID('GoodsStocks') IS NULL CREATE TABLE GoodsStocks (KTypeID varchar(50), PTypeID varchar(50), Qty decimal(18,4), Price decimal(18,4), Total decimal(18,4), JobNumber varchar(50), OutFactoryDate datetime, GoodsOrder int)
GO
DELETE FROM GoodsStocks
GO
INSERT INTO GoodsStocks VALUES ('00001', '0000100001', 48, 2.5, 120, '', '2026-10-01', 1)
GO
IF OBJECT_ID('VIPCardTypes') IS NULL CREATE TABLE VIPCardTypes (CardTypeID varchar(50), CardTypeName nvarchar(50), VipPrice varchar(5), DiscountCard varchar(5), Integral varchar(10), Comment nvarchar(100))
GO
IF OBJECT_ID('VIPCards') IS NULL CREATE TABLE VIPCards (CardID varchar(50), CardNo varchar(50), HolderName nvarchar(50), BTypeID varchar(50), CardTypeID varchar(50), HolderBirthday varchar(20), HolderTel varchar(50), HolderAdd nvarchar(100), HolderID varchar(50), HandOutDate varchar(20), ValidDate varchar(20), Comment nvarchar(100), updatetag int, CardState varchar(5))
GO
IF OBJECT_ID('mtype') IS NULL CREATE TABLE mtype (mtypeid varchar(50), parid varchar(50), leveal int, msonnum int, soncount int, musercode varchar(50), mfullname nvarchar(50), mcomment nvarchar(100), deleted varchar(5), rowindex int, updatetag int)
GO
DELETE FROM Belrator_Sysdata
GO
INSERT INTO Belrator_Sysdata (TypeClass, TypeName, FullName, TypeValues) VALUES (N'系统', 'IfNewDataUpdate', N'是否有数据更新', N'是')
GO
INSERT INTO Belrator_Sysdata (TypeClass, TypeName, FullName, TypeValues) VALUES (N'系统', 'UpdateDBTimer', N'数据包生成时间', '')
GO
INSERT INTO Belrator_Sysdata (TypeClass, TypeName, FullName, TypeValues) VALUES (N'系统', 'DbDateTimer', N'数据包时间', '')
GO
INSERT INTO Belrator_Sysdata (TypeClass, TypeName, FullName, TypeValues) VALUES (N'格式', 'TotalPoint', N'金额小数位', '2')
GO
INSERT INTO Belrator_Sysdata (TypeClass, TypeName, FullName, TypeValues) VALUES (N'权限', 'UserPower', N'启用操作员权限', N'是')
GO
DELETE FROM Belrator_User
GO
INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted, loginset) VALUES ('00001', 'U01', N'张三', '00002', '123', '1', '0', '0', '0')
GO
INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted, loginset) VALUES ('00001', 'U02', N'李四', '00003', '456', '0', '0', '0', '0')
GO
INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted, loginset) VALUES ('00001', 'U03', N'停用', '00004', '789', '0', '1', '0', '0')
GO
DELETE FROM Belrator_UserLimitType
GO
INSERT INTO Belrator_UserLimitType (Sort, SortName, LimitType, LimitName, IsUsed) VALUES (1, N'报表', 'Report', N'销售报表', '1')
GO
DELETE FROM Belrator_UserLimit
GO
INSERT INTO Belrator_UserLimit (TypeID_, Sort, SortName, LimitType, LimitName, LimitValue) VALUES ('U01', 1, N'报表', 'Report', N'销售报表', '1')
GO
INSERT INTO Belrator_UserLimit (TypeID_, Sort, SortName, LimitType, LimitName, LimitValue) VALUES ('U01', 2, N'单据', 'Bill', N'销售单', '1')
GO
INSERT INTO Belrator_UserLimit (TypeID_, Sort, SortName, LimitType, LimitName, LimitValue) VALUES ('U02', 1, N'报表', 'Report', N'销售报表', '0')
GO
DELETE FROM Belrator_BillName
GO
INSERT INTO Belrator_BillName (BillType, BillTypeID, BillName, Type, TypeName, InOutType, Say) VALUES ('Sale', '11', N'销售单', 'Bill', N'销售', 'Out', 'XS')
GO
INSERT INTO Belrator_BillName (BillType, BillTypeID, BillName, Type, TypeName, InOutType, Say) VALUES ('SaleOrder', '151', N'销售订单', 'Order', N'销售', 'Out', 'XD')
GO
DELETE FROM Belrator_Units
GO
DELETE FROM Belrator_PTypeUnits
GO
DELETE FROM Belrator_BRight
GO
DELETE FROM Belrator_PRight
GO
DELETE FROM Belrator_KRight
GO
INSERT INTO Belrator_PRight (Etypeid, RightID, RState) VALUES ('U02', '0000100001', '1')
GO
INSERT INTO Belrator_BRight (Etypeid, RightID, RState) VALUES ('U02', '0000100002', '1')
GO
INSERT INTO Belrator_KRight (Etypeid, RightID, RState) VALUES ('U02', '00001', '2')
GO
DELETE FROM Belrator_ARight
GO
INSERT INTO Belrator_ARight (Etypeid, RightID, RState, xiwamaxtime) VALUES ('U02', '0000100003', '1', '2026-12-01 10:00:00')
GO
DELETE FROM Belrator_SRight
GO
INSERT INTO Belrator_SRight (Etypeid, RightID, RState, xiwamaxtime) VALUES ('U02', '00001', '1', '2026-12-01 10:00:00')
GO
DELETE FROM Belrator_DealersUserLimit
GO
INSERT INTO Belrator_DealersUserLimit (TypeID_, Sort, SortName, LimitType, LimitName, LimitValue, Deleted, xiwamaxtime) VALUES ('D01', '1', N'报表', 'DealerReport', N'经销商报表', '1', '0', '2026-12-01 10:00:00')
GO
DELETE FROM Belrator_DealersSysdata
GO
INSERT INTO Belrator_DealersSysdata (TypeClass, TypeName, FullName, TypeValues, ValueType, xiwamaxtime) VALUES (N'库存', 'StockStandards', N'库存标准', N'是', 'bool', '2026-12-01 10:00:00')
GO
DELETE FROM Belrator_Latitude
GO
INSERT INTO Belrator_Latitude (Btypeid, Longitude, Latitude, xiwamaxtime) VALUES ('0000100001', '121.4737', '31.2304', '2026-12-01 10:00:00')
GO
DELETE FROM Belrator_PtypeImage
GO
INSERT INTO Belrator_PtypeImage (PtypeID_, NubCount, Image, XiwamaxTime) VALUES ('0000100001', '1', 0x89504E470D0A1A0A, '2026-12-01 10:00:00')
GO
IF OBJECT_ID('pr_Belrator_Updateunitsprice') IS NOT NULL DROP PROCEDURE pr_Belrator_Updateunitsprice
GO
CREATE PROCEDURE pr_Belrator_Updateunitsprice AS INSERT INTO Belrator_PTypeUnits (PTypeID_, UnitID_, unitprice) SELECT c.PTypeID, b.UnitID_, 0 FROM xw_PtypeUnit c, Belrator_Units b WHERE b.FullName=LTRIM(RTRIM(c.Unit1)) AND NOT EXISTS (SELECT 1 FROM Belrator_PTypeUnits u WHERE u.PTypeID_=c.PTypeID AND u.UnitID_=b.UnitID_)
