-- J08 (approving bills from the phone) for the approval history of one bill (GetBillDateorPerson), which the LanriRix
-- edition lacks: database J08QPData, edition QPTopV40. The ERP's approval log of its bills and a stand-in for its
-- procedure pr_belratorGetAuditingBillDetail (one bill's approvals, newest first).
IF OBJECT_ID('AuditingLog') IS NULL CREATE TABLE AuditingLog (BillNumberId varchar(50), BillIndexType int, AudDate varchar(30), Auditor varchar(50), AuditorName nvarchar(50), AudState int, AudExp nvarchar(200))
GO
DELETE FROM AuditingLog
GO
INSERT INTO AuditingLog VALUES ('803', 2, '2026-12-11 09:00:00', '00002', '王五', 0, '价格不对')
INSERT INTO AuditingLog VALUES ('803', 2, '2026-12-11 10:00:00', '00001', '张三', 1, '')
INSERT INTO AuditingLog VALUES ('300', 0, '2026-12-11 10:00:00', '00001', '张三', 1, '')
GO
IF OBJECT_ID('pr_belratorGetAuditingBillDetail') IS NOT NULL DROP PROCEDURE pr_belratorGetAuditingBillDetail
GO
CREATE PROCEDURE pr_belratorGetAuditingBillDetail @OperatorId varchar(50), @BillNumberId varchar(50), @BillIndexType varchar(10), @IfAudit varchar(10), @IsPlateAlready varchar(10) AS
SELECT AudDate AS BillDate, AudState AS Audstate, Auditor AS ETypeid, AuditorName AS FullName, AudExp FROM AuditingLog
WHERE BillNumberId = @BillNumberId AND BillIndexType = @BillIndexType ORDER BY AudDate DESC
