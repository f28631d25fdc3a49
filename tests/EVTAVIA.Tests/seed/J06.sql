-- J06 (bills from the phone), account set J06 on database J06Data, edition LanriRix: the tables the phone's bills are
-- written to (Belrator_BillIndex(_List), customer stock belrator_cusstock(_list), customer cards Belrator_BtypeCardBillindex(_list)),
-- the ERP's drafts and orders, and stand-ins for the ERP's submit procedures (plain statements over these tables).
IF OBJECT_ID('DlyNdx') IS NULL CREATE TABLE DlyNdx (Vchcode int, Number varchar(50), VchType int, Date varchar(30), BtypeId varchar(50), EtypeId varchar(50), KtypeId varchar(50), Draft int, Total numeric(18,4), Comment nvarchar(200))
GO
IF OBJECT_ID('DlyNdxOrder') IS NULL CREATE TABLE DlyNdxOrder (Vchcode int, Number varchar(50), VchType int, Date varchar(30), BtypeId varchar(50), Comment nvarchar(200), OrderOver int, UserOver int)
GO
IF OBJECT_ID('BakDlyOrder') IS NULL CREATE TABLE BakDlyOrder (Vchcode int, PtypeId varchar(50), Qty numeric(18,4), ToQty numeric(18,4))
GO
DELETE FROM Belrator_BillIndex; DELETE FROM Belrator_BillIndex_List; DELETE FROM belrator_cusstock; DELETE FROM belrator_cusstock_list;
DELETE FROM Belrator_BtypeCardBillindex; DELETE FROM Belrator_BtypeCardBillindex_list; DELETE FROM Belrator_Units; DELETE FROM DlyNdx; DELETE FROM DlyNdxOrder; DELETE FROM BakDlyOrder
GO
INSERT INTO Belrator_Units (UnitID_, FullName) VALUES ('00001', '箱')
INSERT INTO Belrator_Units (UnitID_, FullName) VALUES ('00002', '瓶')
-- an order draft (vchcode 500) already copied into a sale (toqty 2) and one (501) still open
INSERT INTO DlyNdxOrder (Vchcode, Number, VchType, Date, BtypeId, Comment, OrderOver, UserOver) VALUES (500, 'DD-2026-0500', 8, '2026-12-01', '00001', '', 0, 0)
INSERT INTO DlyNdxOrder (Vchcode, Number, VchType, Date, BtypeId, Comment, OrderOver, UserOver) VALUES (501, 'DD-2026-0501', 8, '2026-12-01', '00001', '', 0, 0)
INSERT INTO BakDlyOrder (Vchcode, PtypeId, Qty, ToQty) VALUES (500, '00001', 5, 2)
INSERT INTO BakDlyOrder (Vchcode, PtypeId, Qty, ToQty) VALUES (501, '00001', 5, 0)
GO
-- The ERP's submit of a phone bill (PR_BelratorBillIndex; a stock-take: PR_BelratorStockCheck): the bill becomes a draft in DlyNdx (an edited bill replaces the draft it came from),
-- and the phone's bill is marked submitted (State 3) with the draft's Vchcode.
IF OBJECT_ID('PR_BelratorBillIndex') IS NOT NULL DROP PROCEDURE PR_BelratorBillIndex
GO
CREATE PROCEDURE PR_BelratorBillIndex @BillNumberID varchar(50) AS
INSERT INTO DlyNdx (Vchcode, Number, VchType, Date, BtypeId, EtypeId, KtypeId, Draft, Total, Comment)
  SELECT (SELECT ISNULL(MAX(Vchcode), 1000) + 1 FROM DlyNdx), BillCode, BillTypeID, BillDate, BTypeID_, ETypeID_, KTypeID_, 1, DlySumTotal, Comment FROM Belrator_BillIndex WHERE BillNumberID = @BillNumberID;
DELETE FROM DlyNdx WHERE Draft = 1 AND Vchcode IN (SELECT OrderCode FROM Belrator_BillIndex WHERE BillNumberID = @BillNumberID AND IfEditBill = '1');
UPDATE Belrator_BillIndex SET State = '3', Vchcode = (SELECT MAX(Vchcode) FROM DlyNdx) WHERE BillNumberID = @BillNumberID
GO
IF OBJECT_ID('PR_BelratorStockCheck') IS NOT NULL DROP PROCEDURE PR_BelratorStockCheck
GO
CREATE PROCEDURE PR_BelratorStockCheck @BillNumberID varchar(50) AS
INSERT INTO DlyNdx (Vchcode, Number, VchType, Date, BtypeId, EtypeId, KtypeId, Draft, Total, Comment)
  SELECT (SELECT ISNULL(MAX(Vchcode), 1000) + 1 FROM DlyNdx), BillCode, BillTypeID, BillDate, '', ETypeID_, KTypeID_, 1, 0, Comment FROM Belrator_BillIndex WHERE BillNumberID = @BillNumberID;
UPDATE Belrator_BillIndex SET State = '3', Vchcode = (SELECT MAX(Vchcode) FROM DlyNdx) WHERE BillNumberID = @BillNumberID
