-- J10 (stock) on the PELTEZA edition: database J10PZData, for the virtual stock by warehouse (GetXNStockAreaReport):
-- products (ptype) and warehouses (Stock) keyed by Rec as the host holds them, and their stock (GoodsStocks). 矿泉水 P01
-- and 绿茶 P02 lie in both warehouses K01 and K02; user 00002 has the right to warehouse K02 (Belrator_KRight) and
-- product P01 (Belrator_PRight) only.
IF OBJECT_ID('ptype') IS NULL CREATE TABLE ptype (Rec int, typeId varchar(50), FullName nvarchar(100), deleted int, status int)
IF OBJECT_ID('Stock') IS NULL CREATE TABLE Stock (Rec int, typeId varchar(50), FullName nvarchar(100))
IF OBJECT_ID('GoodsStocks') IS NULL CREATE TABLE GoodsStocks (PRec int, KRec int, Qty numeric(18,4), Total numeric(18,4))
GO
DELETE FROM ptype; DELETE FROM Stock; DELETE FROM GoodsStocks; DELETE FROM Belrator_PRight; DELETE FROM Belrator_KRight
GO
INSERT INTO ptype VALUES (1, 'P01', N'矿泉水', 0, 0)
INSERT INTO ptype VALUES (2, 'P02', N'绿茶', 0, 0)
INSERT INTO Stock VALUES (1, 'K01', N'总仓')
INSERT INTO Stock VALUES (2, 'K02', N'分仓')
INSERT INTO GoodsStocks VALUES (1, 1, 10, 20)
INSERT INTO GoodsStocks VALUES (1, 2, 5, 10)
INSERT INTO GoodsStocks VALUES (2, 1, 4, 12)
INSERT INTO GoodsStocks VALUES (2, 2, 3, 9)
INSERT INTO Belrator_PRight (Etypeid, RightID, RState) VALUES ('00002', '00000', '1'), ('00002', 'P01', '1')
INSERT INTO Belrator_KRight (Etypeid, RightID, RState) VALUES ('00002', '00000', '1'), ('00002', 'K02', '1')
