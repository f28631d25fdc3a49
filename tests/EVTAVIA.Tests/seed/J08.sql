-- J08 (approving bills from the phone), account set J08 on database J08Data, edition LanriRix: the ERP's bills waiting for
-- approval (AuditingBill: AudType 1 waiting, 3 approved) with their approval log (AuditingLog), and a stand-in for the
-- ERP's approval procedure PR_BelratorAddDataToAuditingBill (@cMode MYAUDIT = list / one bill's log, DOAUDIT = approve,
-- CANCELAUDIT = un-approve).
IF OBJECT_ID('AuditingBill') IS NULL CREATE TABLE AuditingBill (Vchcode int, BillCode varchar(50), BillDate varchar(30), VchType int, BillTypeName nvarchar(50), BtypeName nvarchar(100), DealBTypeId varchar(50), Total numeric(18,4), EtypeName nvarchar(50), Auditor varchar(50), AuditorName nvarchar(50), Summary nvarchar(200), Reason nvarchar(200), AudType int)
GO
IF OBJECT_ID('AuditingLog') IS NULL CREATE TABLE AuditingLog (Vchcode int, AudDate varchar(30), Auditor varchar(50), AuditorName nvarchar(50), AudState int)
GO
DELETE FROM AuditingBill; DELETE FROM AuditingLog
GO
-- two sales waiting for employee 00001's approval, one approved already
INSERT INTO AuditingBill VALUES (801, 'XS-2026-0801', '2026-12-12', 11, '销售单', '东方商贸', '00001', 360, '李四', '00001', '张三', '门店补货', '', 1)
INSERT INTO AuditingBill VALUES (802, 'XS-2026-0802', '2026-12-12', 11, '销售单', '南方超市', '00002', 120, '李四', '00001', '张三', '', '', 1)
INSERT INTO AuditingBill VALUES (803, 'XS-2026-0803', '2026-12-11', 11, '销售单', '南方超市', '00002', 80, '李四', '00001', '张三', '', '', 3)
INSERT INTO AuditingLog VALUES (803, '2026-12-11 10:00:00', '00001', '张三', 1)
GO
IF OBJECT_ID('PR_BelratorAddDataToAuditingBill') IS NOT NULL DROP PROCEDURE PR_BelratorAddDataToAuditingBill
GO
CREATE PROCEDURE PR_BelratorAddDataToAuditingBill @cMode varchar(20), @vchcode varchar(50), @OperatorID varchar(50), @lpower varchar(10), @IfAudit varchar(10), @vcchcode varchar(50) AS
IF @cMode = 'MYAUDIT' AND @vchcode = '0'
  SELECT Vchcode AS BillNumberID, BillDate, BillCode, VchType AS BillType, Reason, Summary AS summary, Total AS Totalmoney, EtypeName AS Efullname, AuditorName AS CheckeName, BtypeName AS BType, DealBTypeId, AudType
  FROM AuditingBill WHERE Auditor = @OperatorID AND (@IfAudit = '' OR AudType = @IfAudit) AND BillCode LIKE '%' + @vcchcode + '%' ORDER BY Vchcode
IF @cMode = 'MYAUDIT' AND @vchcode <> '0'
  SELECT CASE WHEN b.AudType = 3 THEN 0 ELSE 1 END AS ICanDo, b.Reason, l.AuditorName AS Auditing, l.AudDate AS BillDate, l.AuditorName AS EFullName
  FROM AuditingBill b JOIN AuditingLog l ON l.Vchcode = b.Vchcode WHERE b.Vchcode = @vchcode ORDER BY l.AudDate DESC
IF @cMode = 'DOAUDIT'
BEGIN
  INSERT INTO AuditingLog (Vchcode, AudDate, Auditor, AuditorName, AudState) SELECT Vchcode, CONVERT(varchar(19), GETDATE(), 120), @OperatorID, AuditorName, @IfAudit FROM AuditingBill WHERE Vchcode = @vchcode AND AudType <> 3
  UPDATE AuditingBill SET AudType = CASE WHEN @IfAudit = '1' THEN 3 ELSE 1 END WHERE Vchcode = @vchcode AND AudType <> 3
END
IF @cMode = 'CANCELAUDIT'
BEGIN
  DELETE FROM AuditingLog WHERE Vchcode = @vchcode
  UPDATE AuditingBill SET AudType = 1 WHERE Vchcode = @vchcode
END
