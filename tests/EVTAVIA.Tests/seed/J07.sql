-- J07 (goods acceptance, clothing stock-take, requisition queries), account set J07 on database J07Data, edition FZSIIV30
-- (clothing): the phone's bill tables, the ERP's bills (DlyNdx: distribution bills 212 waiting for acceptance, Draft 4),
-- stores (Stock), open stock-takes (StockCheckIndex, StockPdState), and stand-ins for the ERP's procedures.
IF OBJECT_ID('DlyNdx') IS NULL CREATE TABLE DlyNdx (Vchcode int, Number varchar(50), VchType int, Date varchar(30), BranchId varchar(50), BtypeId varchar(50), EtypeId varchar(50), KtypeId varchar(50), KtypeId2 varchar(50), InputNo varchar(50), InputNo1 varchar(50), InputNo2 varchar(50), Draft int, CheckAndAccept int, Qty numeric(18,4), Total numeric(18,4), Summary nvarchar(200), Comment nvarchar(200))
GO
IF OBJECT_ID('Stock') IS NULL CREATE TABLE Stock (TypeId varchar(50), FullName nvarchar(100))
GO
IF OBJECT_ID('Branch') IS NULL CREATE TABLE Branch (BranchId varchar(50), Name nvarchar(100))
GO
IF OBJECT_ID('StockCheckIndex') IS NULL CREATE TABLE StockCheckIndex (BillNumberID varchar(50), KTypeID varchar(50), BillDate varchar(30), Pass int)
GO
IF OBJECT_ID('StockPdState') IS NULL CREATE TABLE StockPdState (KtypeId varchar(50), PdDate varchar(30))
GO
DELETE FROM Belrator_BillIndex; DELETE FROM Belrator_BillIndex_List; DELETE FROM DlyNdx; DELETE FROM Stock; DELETE FROM Branch; DELETE FROM StockCheckIndex; DELETE FROM StockPdState
GO
INSERT INTO Stock (TypeId, FullName) VALUES ('00001', '总仓')
INSERT INTO Stock (TypeId, FullName) VALUES ('00002', '一店')
INSERT INTO Stock (TypeId, FullName) VALUES ('00003', '二店')
INSERT INTO Branch (BranchId, Name) VALUES ('00002', '一店')
-- distribution bills from the central store to shop one, waiting for acceptance
INSERT INTO DlyNdx (Vchcode, Number, VchType, Date, BranchId, EtypeId, KtypeId, KtypeId2, InputNo, InputNo1, InputNo2, Draft, CheckAndAccept, Qty, Total, Summary, Comment) VALUES (700, 'PH-2026-0700', 212, '2026-12-10', '00002', '00001', '00001', '00002', '00001', '', '', 4, 0, 12, 1200, '配货', '')
INSERT INTO DlyNdx (Vchcode, Number, VchType, Date, BranchId, EtypeId, KtypeId, KtypeId2, InputNo, InputNo1, InputNo2, Draft, CheckAndAccept, Qty, Total, Summary, Comment) VALUES (701, 'PH-2026-0701', 212, '2026-12-11', '00002', '00001', '00001', '00002', '00001', '', '', 4, 0, 5, 500, '配货', '')
-- shop one is being counted (stock-take started on 12-12), shop two is not
INSERT INTO StockCheckIndex (BillNumberID, KTypeID, BillDate, Pass) VALUES ('PD-0001', '00002', '2026-12-12', 0)
INSERT INTO StockPdState (KtypeId, PdDate) VALUES ('00002', '2026-12-12')
GO
-- The ERP's bill list for the requisition/acceptance screen: distribution bills by date, store and number;
-- BillState 1 = waiting for acceptance (Draft 4), 2 = accepted (Draft 2).
IF OBJECT_ID('pr_belratorFZGetBillCourse_CS') IS NOT NULL DROP PROCEDURE pr_belratorFZGetBillCourse_CS
GO
CREATE PROCEDURE pr_belratorFZGetBillCourse_CS @BillCenterType varchar(10), @vchtype varchar(10), @begindate varchar(30), @enddate varchar(30), @BranchId varchar(50), @Ktypeid varchar(50), @Btypeid varchar(50), @BillState varchar(10), @Ptypeid varchar(50), @Etypeid varchar(50), @InputNo varchar(50), @Atypeid varchar(50), @number varchar(50), @summary varchar(200), @Comment varchar(200), @CustField varchar(200), @InputNo2 varchar(50), @InputNo3 varchar(50), @InputNo4 varchar(50), @InputNo5 varchar(50), @PHID varchar(10), @ExpandId varchar(10), @CurrOperatorID varchar(50), @AuditStatus varchar(10), @dlyndxcomment varchar(200), @savebegindate varchar(30), @saveenddate varchar(30), @accounttime varchar(30) AS
SELECT a.Vchcode AS vchcode, a.VchType AS VCHTYPE, '配货单' AS vchname, a.Date AS date, a.Number AS number, '配货' AS phname, a.InputNo AS InputNO, '' AS inputname, a.InputNo1 AS InputNO1, '' AS inputname1, a.InputNo2 AS InputNO2, '' AS inputname2,
  a.EtypeId AS etypeid, a.KtypeId AS ktypeid, k.FullName AS KTypeName, a.KtypeId2 AS ktypeid2, k2.FullName AS KType2Name, a.Qty AS qty, a.Total AS Total, a.Summary AS Summary, a.Comment AS COMMENT, a.BranchId AS BcTypeId, b.Name AS stypename
FROM DlyNdx a LEFT JOIN Stock k ON k.TypeId = a.KtypeId LEFT JOIN Stock k2 ON k2.TypeId = a.KtypeId2 LEFT JOIN Branch b ON b.BranchId = a.BranchId
WHERE a.VchType = 212 AND a.Date >= @begindate AND a.Date <= @enddate AND a.BranchId LIKE @BranchId + '%' AND a.KtypeId LIKE @Ktypeid + '%' AND a.Number LIKE '%' + @number + '%'
  AND a.Draft = CASE WHEN @BillState = '2' THEN 2 ELSE 4 END
ORDER BY a.Vchcode
GO
-- The ERP's acceptance of a distribution bill: the bill is received into the shop (Draft 2, accepted) and the phone's
-- acceptance bill is marked done.
IF OBJECT_ID('WLT_DistributionYS') IS NOT NULL DROP PROCEDURE WLT_DistributionYS
GO
CREATE PROCEDURE WLT_DistributionYS @Branchid varchar(50), @VchCode varchar(50), @ConditionStr varchar(200), @Oprid varchar(50), @ErrorStr varchar(200), @etypeid varchar(50) AS
UPDATE DlyNdx SET Draft = 2, CheckAndAccept = 2 WHERE Vchcode = @VchCode AND Draft = 4;
UPDATE Belrator_BillIndex SET State = '3', Vchcode = @VchCode WHERE OrderCode = @VchCode
GO
-- The ERP's submit of a stock-take bill counted on the phone.
IF OBJECT_ID('PR_BelratorStockCheck') IS NOT NULL DROP PROCEDURE PR_BelratorStockCheck
GO
CREATE PROCEDURE PR_BelratorStockCheck @BillNumberID varchar(50) AS
UPDATE Belrator_BillIndex SET State = '3', Vchcode = (SELECT ISNULL(MAX(Vchcode), 1000) + 1 FROM DlyNdx) WHERE BillNumberID = @BillNumberID
