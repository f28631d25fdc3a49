-- J06 (bills from the phone), account set J06 on database J06Data, edition LanriRix: the tables the phone's bills are
-- written to (Belrator_BillIndex(_List), customer stock belrator_cusstock(_list), customer cards Belrator_BtypeCardBillindex(_list)),
-- the ERP's drafts and orders, and stand-ins for the ERP's submit procedures (plain statements over these tables).
IF OBJECT_ID('Belrator_BillIndex') IS NULL CREATE TABLE Belrator_BillIndex (Num int IDENTITY(1,1), BillNumberID varchar(50), STypeID_ varchar(50), STypeID2_ varchar(50), LoginId varchar(50), LoginName nvarchar(50), UserTypeID varchar(50), UserFullName nvarchar(50), LoginDate varchar(30), BillDate varchar(30), DeviceName varchar(50), BillType varchar(50), BillTypeID varchar(10), BillName nvarchar(50), Vchcode int, BillCode varchar(50), BillCheckID varchar(50), BTypeID_ varchar(50), KTypeID_ varchar(50), KTypeID2_ varchar(50), ETypeID_ varchar(50), DTypeID_ varchar(50), DlySumQty varchar(30), DlySumTotal varchar(30), PreferenceMoney varchar(30), PayATypeID_ varchar(50), PayATypeName nvarchar(50), PayMoney varchar(30), PriceTrack varchar(10), Comment nvarchar(200), Deleted varchar(10), State varchar(10), IfEditBill varchar(10), OrderCode varchar(50), VipCardID varchar(50), CargoID varchar(50), CargoID2 varchar(50), CargoName nvarchar(50), CargoName2 nvarchar(50), PosID varchar(50), Explain nvarchar(200), PHID varchar(50), BillImage image)
GO
IF OBJECT_ID('Belrator_BillIndex_List') IS NULL CREATE TABLE Belrator_BillIndex_List (Num int IDENTITY(1,1), BillNumberID varchar(50), DetailRowID varchar(10), StockQty varchar(30), stockuniqueid varchar(50), DistTotal varchar(30), PreferenTotal varchar(30), UsedType varchar(10), DetailType varchar(10), PTypeID_ varchar(50), PTypeName nvarchar(100), KTypeID_ varchar(50), KTypeID2_ varchar(50), UnitID_ varchar(50), UintNum varchar(30), UintName nvarchar(20), UintRate varchar(30), PDAQty varchar(30), PDAPrice varchar(30), PDADiscount varchar(30), PDADistPrice varchar(30), Comment nvarchar(200), ColorID varchar(50), ColorName nvarchar(50), SizeID varchar(50), SizeName nvarchar(50), Serial varchar(50), OrderID varchar(50), GoodSorder varchar(50), GoodsNumber varchar(50), ProduceDate varchar(30), ValidDate varchar(30))
GO
IF OBJECT_ID('belrator_cusstock') IS NULL CREATE TABLE belrator_cusstock (Num int IDENTITY(1,1), BillNumberID varchar(50), STypeID_ varchar(50), STypeID2_ varchar(50), LoginId varchar(50), LoginName nvarchar(50), UserTypeID varchar(50), UserFullName nvarchar(50), LoginDate varchar(30), BillDate varchar(30), DeviceName varchar(50), BillType varchar(50), BillTypeID varchar(10), BillName nvarchar(50), Vchcode int, BillCode varchar(50), BillCheckID varchar(50), BillCheckCode varchar(50), BTypeID_ varchar(50), BTypeName nvarchar(100), KTypeID_ varchar(50), KTypeName nvarchar(100), KTypeID2_ varchar(50), KTypeName2 nvarchar(100), ETypeID_ varchar(50), ETypeName nvarchar(50), DTypeID_ varchar(50), DTypeName nvarchar(50), ArriveDate varchar(30), DlySumQty varchar(30), DlySumTotal varchar(30), PreferenceMoney varchar(30), PayATypeID_ varchar(50), PayATypeName nvarchar(50), PayMoney varchar(30), PriceTrack varchar(10), Comment nvarchar(200), Deleted varchar(10), State varchar(10), DetailCounts int, OrderCode varchar(50), VipCardID varchar(50))
GO
IF OBJECT_ID('belrator_cusstock_list') IS NULL CREATE TABLE belrator_cusstock_list (Num int IDENTITY(1,1), BillNumberID varchar(50), DetailRowID varchar(10), UsedType varchar(10), DetailType varchar(10), PTypeID_ varchar(50), PTypeName nvarchar(100), KTypeID_ varchar(50), KTypeID2_ varchar(50), UnitID_ varchar(50), UintNum varchar(30), UintName nvarchar(20), UintRate varchar(30), PDAQty varchar(30), PDAPrice varchar(30), PDADiscount varchar(30), PDADistPrice varchar(30), Comment nvarchar(200), ColorID varchar(50), ColorName nvarchar(50), SizeID varchar(50), SizeName nvarchar(50), Serial varchar(50), OrderID varchar(50), GoodsNumber varchar(50), ProduceDate varchar(30), ValidDate varchar(30))
GO
IF OBJECT_ID('Belrator_BtypeCardBillindex') IS NULL CREATE TABLE Belrator_BtypeCardBillindex (Num int IDENTITY(1,1), BillNumberID varchar(50), Btypeid varchar(50), etypeid varchar(50), date varchar(30), loginid varchar(50), loginname nvarchar(50), Comment nvarchar(200))
GO
IF OBJECT_ID('Belrator_BtypeCardBillindex_list') IS NULL CREATE TABLE Belrator_BtypeCardBillindex_list (Num int IDENTITY(1,1), BillNumberID varchar(50), PTypeID varchar(50), PTypeName nvarchar(100), Qty varchar(30), UnitID varchar(50), Comment nvarchar(200))
GO
IF OBJECT_ID('Belrator_Units') IS NULL CREATE TABLE Belrator_Units (UnitID_ varchar(50), FullName nvarchar(20))
GO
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
