-- J11 (customer sales statistics) on a clothing ERP: database J11FZData, edition FZNetII66, which sums the customer's posted lines
-- of sales (SaleBillData), retail (RetailBillData), consignment (CommStockBillData) and delivery bills (SendBillData), each with
-- its colour and size lines (...Detail), here all in the layout the report reads.
IF OBJECT_ID('BType') IS NULL CREATE TABLE BType (TypeID varchar(50), ParID varchar(50), Sonnum int, UserCode varchar(50), FullName nvarchar(100), UserType int)
IF OBJECT_ID('PType') IS NULL CREATE TABLE PType (TypeID varchar(50), FullName nvarchar(100))
IF OBJECT_ID('SaleBillData') IS NULL CREATE TABLE SaleBillData (Vchcode int, DlyOrder int, VchType int, Date varchar(30), RedOld char(1), Draft int, BtypeId varchar(50), EtypeId varchar(50), PtypeId varchar(50), KtypeId varchar(50), DtypeId varchar(50), BranchId varchar(50), OrdVchcode int, OrdDlyorder int)
IF OBJECT_ID('SaleBillDataDetail') IS NULL CREATE TABLE SaleBillDataDetail (Vchcode int, DlyOrder int, Qty numeric(18,4), BargainTotal numeric(18,4), TaxTotal numeric(18,4), Tax_Total numeric(18,4), Total numeric(18,4), CostTotal numeric(18,4))
IF OBJECT_ID('RetailBillData') IS NULL CREATE TABLE RetailBillData (Vchcode int, DlyOrder int, VchType int, Date varchar(30), RedOld char(1), Draft int, BtypeId varchar(50), EtypeId varchar(50), PtypeId varchar(50), KtypeId varchar(50), DtypeId varchar(50), BranchId varchar(50), OrdVchcode int, OrdDlyorder int)
IF OBJECT_ID('RetailBillDataDetail') IS NULL CREATE TABLE RetailBillDataDetail (Vchcode int, DlyOrder int, Qty numeric(18,4), BargainTotal numeric(18,4), TaxTotal numeric(18,4), Tax_Total numeric(18,4), Total numeric(18,4), CostTotal numeric(18,4))
IF OBJECT_ID('CommStockBillData') IS NULL CREATE TABLE CommStockBillData (Vchcode int, DlyOrder int, VchType int, Date varchar(30), RedOld char(1), Draft int, BtypeId varchar(50), EtypeId varchar(50), PtypeId varchar(50), KtypeId varchar(50), DtypeId varchar(50), BranchId varchar(50), OrdVchcode int, OrdDlyorder int)
IF OBJECT_ID('CommStockBillDataDetail') IS NULL CREATE TABLE CommStockBillDataDetail (Vchcode int, DlyOrder int, Qty numeric(18,4), BargainTotal numeric(18,4), TaxTotal numeric(18,4), Tax_Total numeric(18,4), Total numeric(18,4), CostTotal numeric(18,4))
IF OBJECT_ID('IniCommStockBillData') IS NULL CREATE TABLE IniCommStockBillData (Vchcode int, DlyOrder int)
IF OBJECT_ID('SendBillData') IS NULL CREATE TABLE SendBillData (Vchcode int, DlyOrder int, VchType int, Date varchar(30), RedOld char(1), Draft int, BtypeId varchar(50), EtypeId varchar(50), PtypeId varchar(50), KtypeId varchar(50), DtypeId varchar(50), BranchId varchar(50), OrdVchcode int, OrdDlyorder int)
IF OBJECT_ID('SendBillDataDetail') IS NULL CREATE TABLE SendBillDataDetail (Vchcode int, DlyOrder int, Qty numeric(18,4), BargainTotal numeric(18,4), TaxTotal numeric(18,4), Tax_Total numeric(18,4), Total numeric(18,4), CostTotal numeric(18,4))
GO
DELETE FROM BType; DELETE FROM PType; DELETE FROM SaleBillData; DELETE FROM SaleBillDataDetail; DELETE FROM RetailBillData; DELETE FROM RetailBillDataDetail
DELETE FROM CommStockBillData; DELETE FROM CommStockBillDataDetail; DELETE FROM IniCommStockBillData; DELETE FROM SendBillData; DELETE FROM SendBillDataDetail
GO
INSERT INTO BType VALUES ('00001', '00000', 0, 'C01', N'华东超市', 2)
INSERT INTO PType VALUES ('00001', N'T恤')
-- in May, customer 00001 bought 3 on a sale bill of employee 00001 and took 2 on a delivery bill (224) of employee 00002
INSERT INTO SaleBillData VALUES (900, 1, 11, '2026-05-10', 'F', 2, '00001', '00001', '00001', '00001', '', '00001', 0, 0)
INSERT INTO SaleBillDataDetail VALUES (900, 1, -3, -300, 0, -300, -300, 150)
INSERT INTO SendBillData VALUES (901, 1, 224, '2026-05-11', 'F', 2, '00001', '00002', '00001', '00001', '', '00001', 0, 0)
INSERT INTO SendBillDataDetail VALUES (901, 1, -2, -200, 0, -200, -200, 100)
