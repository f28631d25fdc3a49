-- Issue 8 (the site's screens): account set V8's customer database as the host holds it for the LanriRix edition. Run on V8Data.
IF OBJECT_ID('Belrator_User') IS NULL CREATE TABLE Belrator_User (LoginID varchar(50), LoginName nvarchar(50), PassWord varchar(50), IsStop varchar(2), Deleted varchar(2), SysType varchar(10), ETypeID varchar(50), STypeID varchar(50))
GO
DELETE FROM Belrator_User
GO
INSERT INTO Belrator_User (LoginID, LoginName, PassWord, IsStop, Deleted, SysType, ETypeID, STypeID) VALUES ('00001', 'admin', '123', '0', '0', '1', '00001', '00001')
GO
IF OBJECT_ID('Belrator_Sysdata') IS NULL CREATE TABLE Belrator_Sysdata (SysID int IDENTITY(1,1), TypeName varchar(50), FullName nvarchar(100), TypeValues nvarchar(100), Comment nvarchar(200))
GO
IF OBJECT_ID('Belrator_DealersSysdata') IS NULL CREATE TABLE Belrator_DealersSysdata (SysID int IDENTITY(1,1), TypeName varchar(50), FullName nvarchar(100), TypeValues nvarchar(100), Comment nvarchar(200), Feld1 nvarchar(100), Feld2 nvarchar(100), Feld3 nvarchar(100))
GO
IF OBJECT_ID('Belrator_UserLimitType') IS NULL CREATE TABLE Belrator_UserLimitType (Num int IDENTITY(1,1), Sort varchar(5), SortName nvarchar(50), LimitType varchar(50), LimitName nvarchar(100), LimitValue varchar(10), Comment nvarchar(200), Deleted varchar(5))
GO
IF OBJECT_ID('Belrator_DealersUserLimittype') IS NULL CREATE TABLE Belrator_DealersUserLimittype (Num int IDENTITY(1,1), Sort varchar(5), SortName nvarchar(50), LimitType varchar(50), LimitName nvarchar(100), LimitValue varchar(10), Comment nvarchar(200), Deleted varchar(5))
GO
IF OBJECT_ID('Belrator_ImageType') IS NULL CREATE TABLE Belrator_ImageType (Num int IDENTITY(1,1), TypelId varchar(50), Typeusercode varchar(50), Typename nvarchar(100), COMMENT nvarchar(200), deleted int, isstop int, obligate nvarchar(100), xiwamaxtime varchar(30))
GO
IF OBJECT_ID('Belrator_PtypeImage') IS NULL CREATE TABLE Belrator_PtypeImage (Nub int IDENTITY(1,1), PtypeID_ varchar(50), NubCount varchar(10), Image image, xiwamaxtime varchar(30))
GO
IF OBJECT_ID('Belrator_PtypeGroup') IS NULL CREATE TABLE Belrator_PtypeGroup (Num int IDENTITY(1,1), Id varchar(50), PtypeCode varchar(50), PtypeName nvarchar(100), Comment nvarchar(200), Deleted int, xiwamaxtime varchar(30))
GO
IF OBJECT_ID('Belrator_AutoSignSet') IS NULL CREATE TABLE Belrator_AutoSignSet (Num int IDENTITY(1,1), BillNumberID varchar(50), SignBeginDate varchar(30), SignEndDate varchar(30), SignWeeks nvarchar(100), Loginname nvarchar(50), Loginid varchar(50), xiwamaxtime varchar(30))
GO
IF OBJECT_ID('Belrator_EmBaiCusPlan') IS NULL CREATE TABLE Belrator_EmBaiCusPlan (Num int IDENTITY(1,1), BillId varchar(50), Name nvarchar(100), ETypeid varchar(50), ETypeName nvarchar(50), BillDate varchar(30), EndDate varchar(30), Days varchar(10), LoginId varchar(50), comment nvarchar(200), deleted varchar(5), isstop varchar(5), obgate1 nvarchar(100), obgate2 nvarchar(100), obgate3 nvarchar(100), obgate4 nvarchar(100), obgate5 nvarchar(100), xiwamaxtime varchar(30))
GO
IF OBJECT_ID('Belrator_EmBaiCusPlan_list') IS NULL CREATE TABLE Belrator_EmBaiCusPlan_list (Num int IDENTITY(1,1), BillId varchar(50), Customerid varchar(50), CustomerName nvarchar(100), LodeId varchar(50), Sort int, comment nvarchar(200), deleted varchar(5), isstop varchar(5), image image, xiwamaxtime varchar(30))
GO
IF OBJECT_ID('belrator_userkaoqinset') IS NULL CREATE TABLE belrator_userkaoqinset (Num int IDENTITY(1,1), KaoqinWeeks nvarchar(100), KaoqinBeginTime varchar(20), KaoqinEndTime varchar(20), KaoqinLAteTime varchar(20), KaoqinLAteTime2 varchar(20), KaoqinoverTime varchar(20), KaoqinoverTime2 varchar(20), Kaoqincompanyaddress nvarchar(200), Kaoqincompanylat varchar(100), xiwamaxtime varchar(30), Kaoqinrange varchar(20), ifPhoto nvarchar(10))
GO
IF OBJECT_ID('btype') IS NULL CREATE TABLE btype (btypeid varchar(50), parid varchar(50), leveal int, bsonnum int, busercode varchar(50), bfullname nvarchar(100), bname nvarchar(100), bcomment nvarchar(200), Area nvarchar(100), AreaTypeID varchar(50), TelAndAddress nvarchar(200), person nvarchar(50), mophone varchar(50), deleted varchar(5), isStop varchar(5))
GO
IF OBJECT_ID('belrator_wxusertable') IS NULL CREATE TABLE belrator_wxusertable (wxuserid varchar(50), codenumber varchar(50), Wxno varchar(100), Mobile varchar(50), Person nvarchar(50), userid varchar(50), Cfilldt varchar(30), Cstatus varchar(5), Cmarks nvarchar(200))
GO
DELETE FROM btype
GO
INSERT INTO btype (btypeid, parid, leveal, bsonnum, busercode, bfullname, bname, bcomment, Area, AreaTypeID, TelAndAddress, person, deleted, isStop) VALUES ('00001', '00000', 1, 0, 'C001', N'客户一', N'客户一', '', N'北京', '', '010-1', N'王', '0', '0')
GO
IF OBJECT_ID('AreaType') IS NULL CREATE TABLE AreaType (rtypeid varchar(50), rfullname nvarchar(100))
GO
IF OBJECT_ID('Belrator_LimitGroup') IS NULL CREATE TABLE Belrator_LimitGroup (Num int IDENTITY(1,1), Id varchar(50), LimitCode varchar(50), LimitName nvarchar(50), Deleted varchar(10), Comment nvarchar(200), xiwamaxtime varchar(30))
GO
IF OBJECT_ID('Belrator_BtypeLode') IS NULL CREATE TABLE Belrator_BtypeLode (Num int IDENTITY(1,1), UserCode varchar(50), FullName nvarchar(100), ETypeID varchar(50))
GO
IF OBJECT_ID('Belrator_Signing') IS NULL CREATE TABLE Belrator_Signing (Nub int IDENTITY(1,1), EmployeeID varchar(50), EmployeeName nvarchar(50), DepartmentID varchar(50), DepartmentName nvarchar(50), BtypeID varchar(50), Time varchar(30), EndTime varchar(30), longitude varchar(30), latitude varchar(30), Address nvarchar(200), Accuracy varchar(30), SignTimeCount varchar(30), Comment nvarchar(200), obligate nvarchar(100), obligate1 nvarchar(100), obligate2 nvarchar(100), obligate3 nvarchar(100), obligate4 nvarchar(100), obligate5 nvarchar(100), obligate6 nvarchar(100), LeaveAddress nvarchar(200), Mileage varchar(30), DayMileage varchar(30), BetweenTime varchar(30), LoadTime varchar(30), QianType varchar(10), OnLineType varchar(10), LodeID varchar(50))
GO
IF OBJECT_ID('Belrator_UpdateCustomer') IS NULL CREATE TABLE Belrator_UpdateCustomer (Num int IDENTITY(1,1), Btypeid varchar(50), loginid varchar(50), OldAddress nvarchar(200), NewAddress nvarchar(200), UpdateReason nvarchar(200), Person nvarchar(50), Mobile varchar(50), Image1 varchar(200), Image2 varchar(200), Image3 varchar(200), Longitude varchar(30), Latitude varchar(30), Distance varchar(30), LineID varchar(50), BtypeName nvarchar(100), Phone varchar(50), date varchar(30), Checkzt varchar(2), Uploadzt varchar(2), Checkid varchar(50), CheckDate varchar(30))
GO
DELETE FROM Belrator_Signing
GO
INSERT INTO Belrator_Signing (EmployeeID, EmployeeName, DepartmentID, DepartmentName, BtypeID, Time, longitude, latitude, Address, Accuracy, SignTimeCount, Comment) VALUES ('00001', 'admin', '', '', '00001', '2026-01-05 09:00:00', '116.40', '39.90', N'北京', '30', '1', '')
GO
DELETE FROM Belrator_UpdateCustomer
GO
INSERT INTO Belrator_UpdateCustomer (Btypeid, loginid, OldAddress, NewAddress, UpdateReason, Person, Mobile, Phone, BtypeName, date, Checkzt, Uploadzt, Checkid, CheckDate) VALUES ('00001', '00001', N'北京', N'上海', N'搬迁', N'李', '13800000000', '010-2', N'客户一', '2026-01-05 10:00:00', '0', '0', '', '')
GO
IF OBJECT_ID('Belrator_DealersNotice') IS NULL CREATE TABLE Belrator_DealersNotice (NUM int IDENTITY(1,1), NOTICEID varchar(50), LOGINID varchar(50), CREATETIME varchar(30), BEGINDATE varchar(30), ENDDATE varchar(30), NOTICETITLE nvarchar(100), NOTICECONTENT nvarchar(1000), PRIORITY varchar(5), [IMAGE] varchar(200), COMMENT nvarchar(100), XIWAMAXTIME varchar(30))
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
IF OBJECT_ID('Belrator_CusPtypeAlarmSetting') IS NULL CREATE TABLE Belrator_CusPtypeAlarmSetting (Num int IDENTITY(1,1), BillNumberID varchar(50), Btypeid varchar(50), deleted varchar(5), isstop varchar(5))
GO
IF OBJECT_ID('Belrator_CusPtypeAlarmSetting_list') IS NULL CREATE TABLE Belrator_CusPtypeAlarmSetting_list (Num int IDENTITY(1,1), BillNumberID varchar(50), Ptypeid varchar(50), unitid varchar(50), unitname nvarchar(50), Max varchar(30), min varchar(30), deleted varchar(5), isstop varchar(5))
