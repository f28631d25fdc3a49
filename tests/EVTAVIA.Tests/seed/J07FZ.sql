-- J07 (requisition queries) on a clothing ERP: database J07FZData, edition FZNetII66, which reads the bill course from the ERP's
-- tables (DlyNdx with its lines in DlyData/BakDly, VchType, Branch, Stock, Employee) and the stores of FN_GetStockListOfBranchIni.
IF OBJECT_ID('DlyNdx') IS NULL CREATE TABLE DlyNdx (Vchcode int, Number varchar(50), VchType int, Date varchar(30), AccountTime varchar(30), BranchId varchar(50), BranchId2 varchar(50), BtypeId varchar(50), EtypeId varchar(50), KtypeId varchar(50), KtypeId2 varchar(50), InputNo varchar(50), InputNo1 varchar(50), InputNo2 varchar(50), InputNo3 varchar(50), InputNo4 varchar(50), Draft int, CheckAndAccept int, VerifyFlow int, AcceptState int, RedOld char(1), RedWord char(1), VipCardId varchar(50), IfCheck int, Qty numeric(18,4), Total numeric(18,4), Summary nvarchar(200), Comment nvarchar(200))
IF OBJECT_ID('DlyData') IS NULL CREATE TABLE DlyData (Vchcode int, AtypeId varchar(50), PtypeId varchar(50), Comment nvarchar(200), CustValue1 varchar(50), CustValue2 varchar(50), CustValue3 varchar(50), CustValue4 varchar(50), CustValue5 varchar(50), CustValue6 varchar(50))
IF OBJECT_ID('BakDly') IS NULL CREATE TABLE BakDly (Vchcode int, AtypeId varchar(50), PtypeId varchar(50), Comment nvarchar(200), CustValue1 varchar(50), CustValue2 varchar(50), CustValue3 varchar(50), CustValue4 varchar(50), CustValue5 varchar(50), CustValue6 varchar(50))
IF OBJECT_ID('VchType') IS NULL CREATE TABLE VchType (VchType int, Name nvarchar(50))
IF OBJECT_ID('Branch') IS NULL CREATE TABLE Branch (BranchId varchar(50), Name nvarchar(100), FullName nvarchar(100))
IF OBJECT_ID('Stock') IS NULL CREATE TABLE Stock (TypeId varchar(50), FullName nvarchar(100))
IF OBJECT_ID('Employee') IS NULL CREATE TABLE Employee (TypeId varchar(50), FullName nvarchar(100))
GO
IF OBJECT_ID('FN_GetStockListOfBranchIni') IS NOT NULL DROP FUNCTION FN_GetStockListOfBranchIni
GO
CREATE FUNCTION FN_GetStockListOfBranchIni (@BranchId varchar(50), @a varchar(50), @b varchar(50)) RETURNS TABLE AS RETURN (SELECT TypeId AS ktypeid FROM Stock)
GO
DELETE FROM DlyNdx; DELETE FROM DlyData; DELETE FROM BakDly; DELETE FROM VchType; DELETE FROM Branch; DELETE FROM Stock; DELETE FROM Employee
GO
INSERT INTO VchType VALUES (224, N'配货单')
INSERT INTO VchType VALUES (230, N'调拨单')
INSERT INTO Branch VALUES ('00002', N'一店', N'一店')
INSERT INTO Stock VALUES ('00001', N'总仓')
INSERT INTO Stock VALUES ('00002', N'一店')
INSERT INTO Employee VALUES ('00001', N'王五')
-- approved in December: distribution bill 800 (vchtype 224) and transfer 801 (vchtype 230, checked and accepted)
INSERT INTO DlyNdx VALUES (800, 'PH-2026-0800', 224, '2026-12-10', '2026-12-10', '00002', '00002', '', '00001', '00001', '00002', '00001', '', '', '', '', 2, 0, 0, 0, 'F', 'F', '', 0, 12, 1200, '', '')
INSERT INTO DlyNdx VALUES (801, 'DB-2026-0801', 230, '2026-12-11', '2026-12-11', '00002', '00002', '', '00001', '00001', '00002', '00001', '', '', '', '', 2, 2, 0, 0, 'F', 'F', '', 0, 5, 500, '', '')
INSERT INTO DlyData (Vchcode, AtypeId, PtypeId) VALUES (800, '', '00001')
INSERT INTO DlyData (Vchcode, AtypeId, PtypeId) VALUES (801, '', '00001')
