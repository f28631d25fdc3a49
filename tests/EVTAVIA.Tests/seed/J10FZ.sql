-- J10 (stock) on a clothing ERP: database J10FZData, edition FZNetII66: a product with its colour and size lists (PType),
-- warehouses (Stock), its stock per warehouse (GoodsStocks) and per colour and size (Goodsstockdetail).
IF OBJECT_ID('PType') IS NULL CREATE TABLE PType (TypeID varchar(50), ParID varchar(50), sonnum int, UserCode varchar(50), FullName nvarchar(100), Unit1 nvarchar(20), RetailPrice numeric(18,4), Deleted int, ColorIdList varchar(200), SizeIdList varchar(200))
IF OBJECT_ID('Color') IS NULL CREATE TABLE Color (ColorID int, Name nvarchar(50))
IF OBJECT_ID('Size') IS NULL CREATE TABLE Size (SizeID int, Name nvarchar(50))
IF OBJECT_ID('Stock') IS NULL CREATE TABLE Stock (TypeID varchar(50), FullName nvarchar(100), BranchID varchar(50))
IF OBJECT_ID('GoodsStocks') IS NULL CREATE TABLE GoodsStocks (OrderId int, PtypeId varchar(50), KtypeId varchar(50), Qty numeric(18,4), Total numeric(18,4))
IF OBJECT_ID('Goodsstockdetail') IS NULL CREATE TABLE Goodsstockdetail (OrderId int, ColorID int, SizeID int, Qty numeric(18,4), Total numeric(18,4))
GO
DELETE FROM PType; DELETE FROM Color; DELETE FROM Size; DELETE FROM Stock; DELETE FROM GoodsStocks; DELETE FROM Goodsstockdetail
GO
INSERT INTO PType VALUES ('0000100001', '00000', 0, 'T01', N'T恤', N'件', 50, 0, '1', '1')
INSERT INTO Color VALUES (1, N'红')
INSERT INTO Size VALUES (1, 'M')
INSERT INTO Stock VALUES ('00001', N'一号仓', '00001')
INSERT INTO Stock VALUES ('00002', N'二号仓', '00001')
INSERT INTO Stock VALUES ('00003', N'三号仓', '00001')
-- red M: 3 in warehouse 00001, 4 in 00002, 5 in 00003
INSERT INTO GoodsStocks VALUES (1, '0000100001', '00001', 3, 90)
INSERT INTO GoodsStocks VALUES (2, '0000100001', '00002', 4, 120)
INSERT INTO GoodsStocks VALUES (3, '0000100001', '00003', 5, 150)
INSERT INTO Goodsstockdetail VALUES (1, 1, 1, 3, 90)
INSERT INTO Goodsstockdetail VALUES (2, 1, 1, 4, 120)
INSERT INTO Goodsstockdetail VALUES (3, 1, 1, 5, 150)
