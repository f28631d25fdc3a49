-- J10 (stock) on the CMBV158 edition: database J10CMData, for the virtual stock by warehouse (GetXNStockAreaReport): products
-- (ptype), warehouses (Stock), stock (GoodsStocks) and the order and bill tables the report adds (bakdlyorder, dlyndxorder,
-- DlyBuy, DlySale, DlyOther, left empty). 矿泉水 P01 and 绿茶 P02 lie in both warehouses K01 and K02; user 00002 has the
-- right to warehouse K02 (Belrator_KRight) and product P01 (Belrator_PRight) only.
IF OBJECT_ID('ptype') IS NULL CREATE TABLE ptype (typeId varchar(50), FullName nvarchar(100))
IF OBJECT_ID('Stock') IS NULL CREATE TABLE Stock (typeId varchar(50), FullName nvarchar(100))
IF OBJECT_ID('GoodsStocks') IS NULL CREATE TABLE GoodsStocks (PtypeId varchar(50), KtypeId varchar(50), Qty numeric(18,4), Total numeric(18,4))
IF OBJECT_ID('dlyndxorder') IS NULL CREATE TABLE dlyndxorder (Vchcode int, VchType int, Draft int, userover int)
IF OBJECT_ID('bakdlyorder') IS NULL CREATE TABLE bakdlyorder (Vchcode int, Vchtype int, PtypeId varchar(50), KtypeId varchar(50), Qty numeric(18,4), ToQty numeric(18,4), iniToQty numeric(18,4), Total numeric(18,4))
IF OBJECT_ID('DlyBuy') IS NULL CREATE TABLE DlyBuy (Vchtype int, PtypeId varchar(50), KtypeId varchar(50), Qty numeric(18,4), Total numeric(18,4), Draft int, pdetail int)
IF OBJECT_ID('DlySale') IS NULL CREATE TABLE DlySale (Vchtype int, PtypeId varchar(50), KtypeId varchar(50), Qty numeric(18,4), Total numeric(18,4), Draft int, pdetail int)
IF OBJECT_ID('DlyOther') IS NULL CREATE TABLE DlyOther (Vchtype int, PtypeId varchar(50), KtypeId varchar(50), Qty numeric(18,4), Total numeric(18,4), Draft int, pdetail int, RedWord char(1))
GO
DELETE FROM ptype; DELETE FROM Stock; DELETE FROM GoodsStocks; DELETE FROM Belrator_PRight; DELETE FROM Belrator_KRight
GO
INSERT INTO ptype VALUES ('P01', N'矿泉水')
INSERT INTO ptype VALUES ('P02', N'绿茶')
INSERT INTO Stock VALUES ('K01', N'总仓')
INSERT INTO Stock VALUES ('K02', N'分仓')
INSERT INTO GoodsStocks VALUES ('P01', 'K01', 10, 20)
INSERT INTO GoodsStocks VALUES ('P01', 'K02', 5, 10)
INSERT INTO GoodsStocks VALUES ('P02', 'K01', 4, 12)
INSERT INTO GoodsStocks VALUES ('P02', 'K02', 3, 9)
INSERT INTO Belrator_PRight (Etypeid, RightID, RState) VALUES ('00002', '00000', '1'), ('00002', 'P01', '1')
INSERT INTO Belrator_KRight (Etypeid, RightID, RState) VALUES ('00002', '00000', '1'), ('00002', 'K02', '1')
