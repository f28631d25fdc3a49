-- J06 (bills from the phone) on a clothing ERP: database J06FZData, edition FZNetII66, where a bill can be posted from the
-- phone (DlyAccount) and the ERP hands out bill numbers. The phone's bill tables, the ERP's drafts (DlyNdx) with their
-- sale lines (SaleBillData/SaleBillDataDetail), orders (DlyNdxOrder), stock (GoodsStocks), and stand-ins for the ERP's procedures.
IF OBJECT_ID('DlyNdx') IS NULL CREATE TABLE DlyNdx (Vchcode int, Number varchar(50), VchType int, Date varchar(30), BtypeId varchar(50), EtypeId varchar(50), KtypeId varchar(50), Draft int, Total numeric(18,4), Comment nvarchar(200))
GO
IF OBJECT_ID('SaleBillData') IS NULL CREATE TABLE SaleBillData (Vchcode int, DlyOrder int, PHRows int, PtypeId varchar(50), KtypeId varchar(50), Qty numeric(18,4), Price numeric(18,4))
GO
IF OBJECT_ID('SaleBillDataDetail') IS NULL CREATE TABLE SaleBillDataDetail (Vchcode int, DlyOrder int, PHRows int, ColorId varchar(50), SizeId varchar(50), Qty numeric(18,4), CostTotal numeric(18,4))
GO
IF OBJECT_ID('GoodsStocks') IS NULL CREATE TABLE GoodsStocks (PtypeId varchar(50), KtypeId varchar(50), Qty numeric(18,4))
GO
IF OBJECT_ID('DlyNdxOrder') IS NULL CREATE TABLE DlyNdxOrder (Vchcode int, Number varchar(50), VchType int, Date varchar(30), BtypeId varchar(50), ToQty numeric(18,4))
GO
DELETE FROM Belrator_BillIndex; DELETE FROM Belrator_BillIndex_List; DELETE FROM DlyNdx; DELETE FROM SaleBillData; DELETE FROM SaleBillDataDetail; DELETE FROM GoodsStocks; DELETE FROM DlyNdxOrder
GO
-- product 00001 has 10 in store 00001, product 00002 only 1
INSERT INTO GoodsStocks (PtypeId, KtypeId, Qty) VALUES ('00001', '00001', 10)
INSERT INTO GoodsStocks (PtypeId, KtypeId, Qty) VALUES ('00002', '00001', 1)
-- a sale already posted under number XS-2026-0009
INSERT INTO DlyNdx (Vchcode, Number, VchType, Date, BtypeId, EtypeId, KtypeId, Draft, Total, Comment) VALUES (900, 'XS-2026-0009', 11, '2026-12-01', '00001', '00001', '00001', 2, 10, '')
-- a sale order (vchcode 700) that no bill has drawn on yet: its ToQty is still empty
INSERT INTO DlyNdxOrder (Vchcode, Number, VchType, Date, BtypeId) VALUES (700, 'DD-2026-0700', 8, '2026-12-01', '00001')
GO
-- The ERP's next bill number for a bill type and date.
IF OBJECT_ID('PR_Belrator_GetGraspBillCode') IS NOT NULL DROP PROCEDURE PR_Belrator_GetGraspBillCode
GO
CREATE PROCEDURE PR_Belrator_GetGraspBillCode @nWork varchar(10), @BillType varchar(50), @BillDate varchar(30), @oldBillCode varchar(50), @BillCode varchar(50) AS
SELECT 1 AS ReturnType, 'XS-' + REPLACE(@BillDate, '-', '') + '-' + RIGHT('0000' + CAST(COUNT(*) + 1 AS varchar(10)), 4) AS ReturnValue FROM DlyNdx WHERE Date = @BillDate
GO
-- The ERP's submit of a phone bill: a draft in DlyNdx with its sale lines; the phone's bill gets State 3 and the Vchcode.
IF OBJECT_ID('PR_BelratorBillIndex') IS NOT NULL DROP PROCEDURE PR_BelratorBillIndex
GO
CREATE PROCEDURE PR_BelratorBillIndex @BillNumberID varchar(50) AS
INSERT INTO DlyNdx (Vchcode, Number, VchType, Date, BtypeId, EtypeId, KtypeId, Draft, Total, Comment)
  SELECT (SELECT ISNULL(MAX(Vchcode), 1000) + 1 FROM DlyNdx), BillCode, BillTypeID, BillDate, BTypeID_, ETypeID_, KTypeID_, 1, DlySumTotal, Comment FROM Belrator_BillIndex WHERE BillNumberID = @BillNumberID;
UPDATE Belrator_BillIndex SET State = '3', Vchcode = (SELECT MAX(Vchcode) FROM DlyNdx) WHERE BillNumberID = @BillNumberID;
INSERT INTO SaleBillData (Vchcode, DlyOrder, PHRows, PtypeId, KtypeId, Qty, Price)
  SELECT i.Vchcode, l.Num, l.DetailRowID, l.PTypeID_, l.KTypeID_, l.PDAQty, l.PDAPrice FROM Belrator_BillIndex_List l, Belrator_BillIndex i WHERE l.BillNumberID = @BillNumberID AND i.BillNumberID = @BillNumberID;
INSERT INTO SaleBillDataDetail (Vchcode, DlyOrder, PHRows, ColorId, SizeId, Qty, CostTotal)
  SELECT i.Vchcode, l.Num, l.DetailRowID, l.ColorID, l.SizeID, l.PDAQty, 0 FROM Belrator_BillIndex_List l, Belrator_BillIndex i WHERE l.BillNumberID = @BillNumberID AND i.BillNumberID = @BillNumberID
GO
-- The ERP's posting of a submitted bill: refused (-1) when a line has more than the store holds, else the draft is posted
-- (Draft 2) and the stock goes down.
IF OBJECT_ID('WTL_DlyAccount') IS NOT NULL DROP PROCEDURE WTL_DlyAccount
GO
CREATE PROCEDURE WTL_DlyAccount @BillNumberID varchar(50) AS
DECLARE @vchcode int = (SELECT Vchcode FROM Belrator_BillIndex WHERE BillNumberID = @BillNumberID);
DECLARE @short int = (SELECT COUNT(*) FROM SaleBillData s LEFT JOIN GoodsStocks g ON g.PtypeId = s.PtypeId AND g.KtypeId = s.KtypeId WHERE s.Vchcode = @vchcode AND ISNULL(g.Qty, 0) < s.Qty);
IF @short = 0 UPDATE GoodsStocks SET Qty = Qty - (SELECT SUM(s.Qty) FROM SaleBillData s WHERE s.Vchcode = @vchcode AND s.PtypeId = GoodsStocks.PtypeId AND s.KtypeId = GoodsStocks.KtypeId) WHERE EXISTS (SELECT 1 FROM SaleBillData s WHERE s.Vchcode = @vchcode AND s.PtypeId = GoodsStocks.PtypeId AND s.KtypeId = GoodsStocks.KtypeId);
IF @short = 0 UPDATE DlyNdx SET Draft = 2 WHERE Vchcode = @vchcode;
SELECT CASE WHEN @short = 0 THEN 1 ELSE -1 END AS Result, CASE WHEN @short = 0 THEN '' ELSE '库存不足' END AS Msg
