-- Job J05, run on J05Data after J04Data.sql (the same base data): the WeChat accounts bound to operators
-- (belrator_wxusertable), the operator U02's employee rights, and today's bills taken on the phones (Belrator_BillIndex).
DELETE FROM belrator_wxusertable
GO
INSERT INTO belrator_wxusertable (Wxno, userid, Mobile, Person, Cstatus, Cmarks, Cfilldt) VALUES ('wx-zhang', 'U01', '13700000001', N'张三', '1', N'老板', '2026-12-01 09:00:00')
GO
INSERT INTO belrator_wxusertable (Wxno, userid, Mobile, Person, Cstatus, Cmarks, Cfilldt) VALUES ('wx-li', 'U02', '13700000002', N'李四', '1', '', '2026-12-01 09:00:00')
GO
DELETE FROM Belrator_ERight
GO
INSERT INTO Belrator_ERight (Etypeid, RightID, RState) VALUES ('U02', '00003', '1')
GO
DELETE FROM Belrator_BillIndex
GO
INSERT INTO Belrator_BillIndex (BillNumberID, BillType, BillTypeID, BillCode, BillDate, LoginId, LoginName, BTypeID_, sumQty, sumTotal) VALUES ('J05-1', 'Sale', '11', 'XS-1', '2026-12-10 10:00:00', 'U01', N'张三', '0000100001', '10', '25')
GO
INSERT INTO Belrator_BillIndex (BillNumberID, BillType, BillTypeID, BillCode, BillDate, LoginId, LoginName, BTypeID_, sumQty, sumTotal) VALUES ('J05-2', 'SaleOrder', '151', 'XD-1', '2026-12-10 11:00:00', 'U01', N'张三', '0000100002', '4', '10')
GO
INSERT INTO Belrator_BillIndex (BillNumberID, BillType, BillTypeID, BillCode, BillDate, LoginId, LoginName, BTypeID_, sumQty, sumTotal) VALUES ('J05-3', 'SaleBack', '6', 'XT-1', '2026-12-10 12:00:00', 'U01', N'张三', '0000100001', '1', '2.5')
GO
INSERT INTO Belrator_BillIndex (BillNumberID, BillType, BillTypeID, BillCode, BillDate, LoginId, LoginName, BTypeID_, sumQty, sumTotal) VALUES ('J05-4', 'CollectionBill', '4', 'SK-1', '2026-12-10 13:00:00', 'U01', N'张三', '0000100001', '', '30')
GO
INSERT INTO Belrator_BillIndex (BillNumberID, BillType, BillTypeID, BillCode, BillDate, LoginId, LoginName, BTypeID_, sumQty, sumTotal) VALUES ('J05-5', 'Sale', '11', 'XS-2', '2026-12-09 10:00:00', 'U01', N'张三', '0000100001', '99', '99')
