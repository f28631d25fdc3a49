-- J10 (stock) on the ERPA8Top90 and QPTopV40 editions: database J10ERPData, for the virtual stock by warehouse
-- (GetXNStockAreaReport): products (PType), warehouses (Stock, of branch 00001), stock (GoodsStocks, GoodsStocks_Qty) and
-- stand-ins for the host's functions the report joins (the operator's products, warehouses and branches: here all of them).
-- 矿泉水 P01 and 绿茶 P02 lie in both warehouses K01 and K02; user 00002 has the right to warehouse K02 (Belrator_KRight)
-- and product P01 (Belrator_PRight) only.
IF OBJECT_ID('PType') IS NULL CREATE TABLE PType (TypeId varchar(50), FullName nvarchar(100), Standard nvarchar(50), Type nvarchar(50))
IF OBJECT_ID('Stock') IS NULL CREATE TABLE Stock (TypeId varchar(50), STypeId varchar(50), FullName nvarchar(100))
IF OBJECT_ID('GoodsStocks') IS NULL CREATE TABLE GoodsStocks (PtypeId varchar(50), KtypeId varchar(50), Qty numeric(18,4), Total numeric(18,4))
IF OBJECT_ID('GoodsStocks_Qty') IS NULL CREATE TABLE GoodsStocks_Qty (PTypeID varchar(50), KTypeID varchar(50), Qty numeric(18,4))
GO
IF OBJECT_ID('F_GetManPTypeAll') IS NOT NULL DROP FUNCTION F_GetManPTypeAll
GO
CREATE FUNCTION F_GetManPTypeAll (@OperatorID varchar(50)) RETURNS TABLE AS RETURN (SELECT TypeId AS typeid FROM PType)
GO
IF OBJECT_ID('F_GetManDetailKTypeSType') IS NOT NULL DROP FUNCTION F_GetManDetailKTypeSType
GO
CREATE FUNCTION F_GetManDetailKTypeSType (@OperatorID varchar(50)) RETURNS TABLE AS RETURN (SELECT TypeId, STypeId FROM Stock)
GO
IF OBJECT_ID('F_GetManDetailSType') IS NOT NULL DROP FUNCTION F_GetManDetailSType
GO
CREATE FUNCTION F_GetManDetailSType (@OperatorID varchar(50)) RETURNS TABLE AS RETURN (SELECT '00001' AS Typeid)
GO
IF OBJECT_ID('F_GetAllBaseTypeId') IS NOT NULL DROP FUNCTION F_GetAllBaseTypeId
GO
CREATE FUNCTION F_GetAllBaseTypeId (@TypeId varchar(50), @Kind int) RETURNS TABLE AS RETURN (SELECT '00001' AS Typeid)
GO
DELETE FROM PType; DELETE FROM Stock; DELETE FROM GoodsStocks; DELETE FROM GoodsStocks_Qty; DELETE FROM Belrator_PRight; DELETE FROM Belrator_KRight
GO
INSERT INTO PType VALUES ('P01', N'矿泉水', '', '')
INSERT INTO PType VALUES ('P02', N'绿茶', '', '')
INSERT INTO Stock VALUES ('K01', '00001', N'总仓')
INSERT INTO Stock VALUES ('K02', '00001', N'分仓')
INSERT INTO GoodsStocks VALUES ('P01', 'K01', 10, 20)
INSERT INTO GoodsStocks VALUES ('P01', 'K02', 5, 10)
INSERT INTO GoodsStocks VALUES ('P02', 'K01', 4, 12)
INSERT INTO GoodsStocks VALUES ('P02', 'K02', 3, 9)
INSERT INTO GoodsStocks_Qty SELECT PtypeId, KtypeId, Qty FROM GoodsStocks
INSERT INTO Belrator_PRight (Etypeid, RightID, RState) VALUES ('00002', '00000', '1'), ('00002', 'P01', '1')
INSERT INTO Belrator_KRight (Etypeid, RightID, RState) VALUES ('00002', '00000', '1'), ('00002', 'K02', '1')
