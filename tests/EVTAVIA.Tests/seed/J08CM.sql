-- J08 (approving bills from the phone) on a CM edition: database J08CMData, edition CMBV13. The ERP's audit setup per bill
-- type (AuditDetail: one level for sales, 11; two for purchases, 34), each bill's current level (BillAuditProcessNdx), its
-- audit records (BillAuditDetailRecord, V_BillAuditDetailRecord), its audit opinions (AuditProcess), and stand-ins for the
-- ERP's audit procedures PR_Audit_Sale and PR_CMUnAuditing, which note each run in AuditRun, and for its list of bills to
-- audit PR_CMQuery, which gives the bills of CMQueryBill of the type asked (all for type 0).
IF OBJECT_ID('AuditDetail') IS NULL CREATE TABLE AuditDetail (Vchtype int, Leveal int, AuditType int)
IF OBJECT_ID('BillAuditProcessNdx') IS NULL CREATE TABLE BillAuditProcessNdx (Vchcode int, vchtype int, SonLeveal int)
IF OBJECT_ID('BillAuditDetailRecord') IS NULL CREATE TABLE BillAuditDetailRecord (Vchcode int, VchType int, Leveal int, Etypeid varchar(50))
IF OBJECT_ID('V_BillAuditDetailRecord') IS NULL CREATE TABLE V_BillAuditDetailRecord (Vchcode int, VchType int, Leveal int, etypeid varchar(50), IsAudit int)
IF OBJECT_ID('AuditProcess') IS NULL CREATE TABLE AuditProcess (id int, Vchcode int, Vchtype int, EtypeID varchar(50), AuditOpinion nvarchar(200))
IF OBJECT_ID('AuditRun') IS NULL CREATE TABLE AuditRun (Vchcode int, Step varchar(20))
IF OBJECT_ID('CMQueryBill') IS NULL CREATE TABLE CMQueryBill (Vchcode int, Vchtype int, VchtypeName nvarchar(20), DATE varchar(10), NUMBER varchar(30), Total varchar(20), btypeid varchar(50), efullname1 nvarchar(20), summary nvarchar(100), efullname2 nvarchar(20))
GO
DELETE FROM AuditDetail; DELETE FROM BillAuditProcessNdx; DELETE FROM BillAuditDetailRecord; DELETE FROM V_BillAuditDetailRecord; DELETE FROM AuditProcess; DELETE FROM AuditRun; DELETE FROM CMQueryBill
GO
INSERT INTO AuditDetail VALUES (11, 1, 0)
INSERT INTO AuditDetail VALUES (34, 1, 0)
INSERT INTO AuditDetail VALUES (34, 2, 0)
-- sale 901 stands at level 1; purchase 902 has no row in BillAuditProcessNdx yet
INSERT INTO BillAuditProcessNdx VALUES (901, 11, 1)
-- sale order 903's audit opinion
INSERT INTO AuditProcess VALUES (1, 903, 151, '00001', N'数量确认')
-- bills waiting for audit: sale 904, purchase 905
INSERT INTO CMQueryBill VALUES (904, 11, N'销售单', '2026-12-10', 'XS-904', '100', '', N'张三', '', N'张三')
INSERT INTO CMQueryBill VALUES (905, 34, N'进货单', '2026-12-10', 'JH-905', '200', '', N'张三', '', N'张三')
GO
IF OBJECT_ID('PR_Audit_Sale') IS NOT NULL DROP PROCEDURE PR_Audit_Sale
GO
CREATE PROCEDURE PR_Audit_Sale @Vchcode varchar(50), @Vchtype varchar(10), @Type varchar(2), @InputNo varchar(50), @ErrorMessage varchar(200) AS
INSERT INTO AuditRun VALUES (@Vchcode, 'audit')
GO
IF OBJECT_ID('PR_CMUnAuditing') IS NOT NULL DROP PROCEDURE PR_CMUnAuditing
GO
CREATE PROCEDURE PR_CMUnAuditing @cMode varchar(2), @nVchcode varchar(50), @nVchtype varchar(10), @szEtypeID varchar(50), @szDate varchar(30), @szMessage varchar(200) AS
INSERT INTO AuditRun VALUES (@nVchcode, 'unaudit')
GO
IF OBJECT_ID('PR_CMQuery') IS NOT NULL DROP PROCEDURE PR_CMQuery
GO
CREATE PROCEDURE PR_CMQuery @nVchtype varchar(10), @szBtypeID varchar(10), @szEtypeID varchar(10), @szBeginDate varchar(30), @szEndDate varchar(30), @OperatorID varchar(50), @IsAudited varchar(2), @ShowAll varchar(2), @IsPaging varchar(2), @PageSize varchar(10), @PageIndex varchar(10), @PageTotal varchar(10) AS
SELECT * FROM CMQueryBill WHERE @nVchtype = '0' OR Vchtype = @nVchtype
GO
