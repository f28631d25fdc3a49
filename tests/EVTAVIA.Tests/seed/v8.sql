-- The site's screens: account set V8's customer database as the host holds it for the LanriRix edition. Run on V8Data.
DELETE FROM Belrator_User
GO
INSERT INTO Belrator_User (LoginID, LoginName, PassWord, IsStop, Deleted, SysType, ETypeID, STypeID) VALUES ('00001', 'admin', '123', '0', '0', '1', '00001', '00001')
GO
IF OBJECT_ID('btype') IS NULL CREATE TABLE btype (btypeid varchar(50), parid varchar(50), leveal int, bsonnum int, busercode varchar(50), bfullname nvarchar(100), bname nvarchar(100), bcomment nvarchar(200), Area nvarchar(100), AreaTypeID varchar(50), TelAndAddress nvarchar(200), person nvarchar(50), mophone varchar(50), deleted varchar(5), isStop varchar(5))
GO
DELETE FROM btype
GO
INSERT INTO btype (btypeid, parid, leveal, bsonnum, busercode, bfullname, bname, bcomment, Area, AreaTypeID, TelAndAddress, person, deleted, isStop) VALUES ('00001', '00000', 1, 0, 'C001', N'客户一', N'客户一', '', N'北京', '', '010-1', N'王', '0', '0')
GO
IF OBJECT_ID('AreaType') IS NULL CREATE TABLE AreaType (rtypeid varchar(50), rfullname nvarchar(100))
GO
DELETE FROM Belrator_Signing
GO
INSERT INTO Belrator_Signing (EmployeeID, EmployeeName, DepartmentID, DepartmentName, BtypeID, Time, longitude, latitude, Address, Accuracy, SignTimeCount, Comment) VALUES ('00001', 'admin', '', '', '00001', '2026-01-05 09:00:00', '116.40', '39.90', N'北京', '30', '1', '')
GO
DELETE FROM Belrator_UpdateCustomer
GO
INSERT INTO Belrator_UpdateCustomer (Btypeid, loginid, OldAddress, NewAddress, UpdateReason, Person, Mobile, Phone, BtypeName, date, Checkzt, Uploadzt, Checkid, CheckDate) VALUES ('00001', '00001', N'北京', N'上海', N'搬迁', N'李', '13800000000', '010-2', N'客户一', '2026-01-05 10:00:00', '0', '0', '', '')
GO
IF OBJECT_ID('LoginUser') IS NULL CREATE TABLE LoginUser (ETypeID varchar(50), LoginName nvarchar(50))
GO
IF OBJECT_ID('Employee') IS NULL CREATE TABLE Employee (ETypeID varchar(50), ParID varchar(50), Leveal int, SonNum int, UserCode varchar(50), EFullName nvarchar(100), Deleted int DEFAULT 0, IsStop int DEFAULT 0)
GO
DELETE FROM Belrator_DealersNotice
GO
INSERT INTO Belrator_DealersNotice (NOTICEID, LOGINID, CREATETIME, BEGINDATE, ENDDATE, NOTICETITLE, NOTICECONTENT, PRIORITY, [IMAGE], COMMENT) VALUES ('N1', '00001', '2026-01-05 09:00:00', '2026-01-05', '2026-01-31', N'通知', N'内容', '1', '', '')
GO
DELETE FROM LoginUser
GO
INSERT INTO LoginUser (ETypeID, LoginName) VALUES ('00001', 'admin')
GO
DELETE FROM Employee
GO
INSERT INTO Employee (ETypeID, ParID, Leveal, SonNum, UserCode, EFullName, Deleted, IsStop) VALUES ('00001', '00000', 1, 0, 'E001', N'张三', 0, 0)
GO
DELETE FROM Belrator_EmBaiCusPlan
GO
INSERT INTO Belrator_EmBaiCusPlan (BillId, Name, ETypeid, ETypeName, BillDate, EndDate, Days, LoginId, comment, deleted, isstop) VALUES ('P1', N'计划', '00001', N'张三', '2026-01-05', '2026-01-11', '7', '00001', '', '0', '0')
GO
DELETE FROM Belrator_EmBaiCusPlan_list
GO
INSERT INTO Belrator_EmBaiCusPlan_list (BillId, Customerid, CustomerName, LodeId, Sort, comment, deleted, isstop) VALUES ('P1', '00001', N'客户一', '1', 1, '', '0', '0')
GO
DELETE FROM belrator_wxusertable
GO
INSERT INTO belrator_wxusertable (wxuserid, codenumber, Wxno, Mobile, Person, userid, Cfilldt, Cstatus, Cmarks) VALUES ('W1', 'C1', 'wx001', '13800000000', N'李', '00001', '2026-01-05', '1', '')
GO
