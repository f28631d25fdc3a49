-- Jobs J24-J28: the customer database J24Data (edition LanriRix) as the host holds it: web operators and their menu rights,
-- dealer-edition users, rights, portal settings, notices and registered devices. Run on J24Data.
IF OBJECT_ID('LoginUser') IS NULL CREATE TABLE LoginUser (ETypeID varchar(50), LoginName nvarchar(50))
GO
IF OBJECT_ID('Employee') IS NULL CREATE TABLE Employee (eTypeID varchar(50), eFullName nvarchar(50))
GO
IF OBJECT_ID('Ptype') IS NULL CREATE TABLE Ptype (ptypeid varchar(50), parid varchar(50), leveal int, psonnum int, pusercode varchar(50), pfullname nvarchar(100), deleted int, isStop int)
GO
IF OBJECT_ID('ATYPE') IS NULL CREATE TABLE ATYPE (atypeid varchar(50), parid varchar(50), leveal int, asonnum int, ausercode varchar(50), afullname nvarchar(100), deleted int)
GO
IF OBJECT_ID('btype') IS NULL CREATE TABLE btype (btypeid varchar(50), parid varchar(50), soncount int, busercode varchar(50), bfullname nvarchar(100), area nvarchar(100), AreaTypeID varchar(50), deleted int, isstop int)
GO
IF OBJECT_ID('AreaType') IS NULL CREATE TABLE AreaType (rtypeId varchar(50), rFullName nvarchar(100))
GO
-- the ERP's procedure that sets a dealer user's right on a product (P), account (A) or branch (S) class: here for products
IF OBJECT_ID('Belrator_DealersSetBaseRight') IS NOT NULL DROP PROCEDURE Belrator_DealersSetBaseRight
GO
CREATE PROCEDURE Belrator_DealersSetBaseRight @RightMode varchar(5), @ETypeID varchar(50), @szTypeID varchar(50), @RState varchar(5), @EditionName varchar(50) AS INSERT INTO Belrator_DealersPRight (etypeid, rightid, rstate) SELECT @ETypeID, @szTypeID, @RState WHERE @RightMode='P'
GO
DELETE FROM Belrator_DealersUserLimittype
GO
INSERT INTO Belrator_DealersUserLimittype (Sort, SortName, LimitType, LimitName, LimitValue, Deleted) VALUES ('A', N'订单', 'A01', N'下订单', '1', '0')
GO
INSERT INTO Belrator_DealersUserLimittype (Sort, SortName, LimitType, LimitName, LimitValue, Deleted) VALUES ('G', N'服务端', 'G01', N'查询', '0', '0')
GO
DELETE FROM Ptype WHERE ptypeid LIKE 'J24%'
GO
INSERT INTO Ptype (ptypeid, parid, leveal, psonnum, pusercode, pfullname, deleted, isStop) VALUES ('J24P1', '00000', 0, 0, 'P001', N'矿泉水', 0, 0)
GO
DELETE FROM ATYPE WHERE ausercode LIKE 'J24%'
GO
INSERT INTO ATYPE (atypeid, parid, leveal, asonnum, ausercode, afullname, deleted) VALUES ('0000100001', '00001', 1, 0, 'J24A1', N'现金', 0)
GO
DELETE FROM btype WHERE btypeid LIKE 'J24%'
GO
INSERT INTO btype (btypeid, parid, soncount, busercode, bfullname, area, AreaTypeID, deleted, isstop) VALUES ('J24B3', '00000', 0, 'J24C3', N'丙超市', N'广州', '', 0, 0)
GO
DELETE FROM Belrator_User WHERE LoginID LIKE 'J24%'
GO
INSERT INTO Belrator_User (SysType, LoginID, LoginName, TypeID_, PassWord, IsStop, Deleted, loginset) VALUES ('1', 'J24A', 'j24admin', 'J24E1', 'pw24', '0', '0', '0')
GO
INSERT INTO Belrator_User (SysType, LoginID, LoginName, TypeID_, PassWord, IsStop, Deleted, loginset) VALUES ('1', 'J24S', 'j24stopped', 'J24E2', 'pw24', '1', '0', '0')
GO
DELETE FROM Belrator_UserLimit WHERE TypeID_ LIKE 'J24%'
GO
INSERT INTO Belrator_UserLimit (TypeID_, Sort, SortName, LimitType, LimitName, LimitValue) VALUES ('J24A', 'G', N'服务端', 'G01', N'销售查询', '1')
GO
INSERT INTO Belrator_UserLimit (TypeID_, Sort, SortName, LimitType, LimitName, LimitValue) VALUES ('J24A', 'G', N'服务端', 'G02', N'库存查询', '0')
GO
INSERT INTO Belrator_UserLimit (TypeID_, Sort, SortName, LimitType, LimitName, LimitValue) VALUES ('J24S', 'G', N'服务端', 'G01', N'销售查询', '1')
GO
DELETE FROM Belrator_Sysdata WHERE TypeName='isHighModle'
GO
INSERT INTO Belrator_Sysdata (TypeName, FullName, TypeValues) VALUES ('isHighModle', N'高清晰模式', N'否')
GO
DELETE FROM LoginUser WHERE ETypeID LIKE 'J24%'
GO
INSERT INTO LoginUser (ETypeID, LoginName) VALUES ('J24E1', N'张经销')
GO
DELETE FROM Employee WHERE eTypeID LIKE 'J24%'
GO
INSERT INTO Employee (eTypeID, eFullName) VALUES ('J24E1', N'张经销')
GO
DELETE FROM Belrator_DealersUser WHERE LoginID LIKE 'J24%' OR Btypeid LIKE 'J24%'
GO
INSERT INTO Belrator_DealersUser (SysType, LoginID, LoginName, TypeID_, FullName, Btypeid, Btypename, PassWord, IsStop, WeiXinIsStop, loginset, deleted) VALUES ('1', 'J24D1', N'经销甲', 'J24E1', N'张经销', 'J24B1', N'甲超市', '1', '0', '0', '0', '0')
GO
INSERT INTO Belrator_DealersUser (SysType, LoginID, LoginName, TypeID_, FullName, Btypeid, Btypename, PassWord, IsStop, WeiXinIsStop, loginset, deleted) VALUES ('1', 'J24D2', N'经销乙', 'J24E1', N'张经销', 'J24B2', N'乙超市', '1', '0', '0', '0', '0')
GO
DELETE FROM Belrator_DealersUserLimit
GO
INSERT INTO Belrator_DealersUserLimit (TypeID_, Sort, SortName, LimitType, LimitName, LimitValue, Deleted) VALUES ('J24D1', 'A', N'订单', 'A01', N'下订单', '1', '0')
GO
INSERT INTO Belrator_DealersUserLimit (TypeID_, Sort, SortName, LimitType, LimitName, LimitValue, Deleted) VALUES ('J24D1', 'A', N'订单', 'A02', N'改价格', '0', '0')
GO
INSERT INTO Belrator_DealersUserLimit (TypeID_, Sort, SortName, LimitType, LimitName, LimitValue, Deleted) VALUES ('J24D2', 'A', N'订单', 'A01', N'下订单', '0', '0')
GO
DELETE FROM Belrator_DealersPRight WHERE etypeid LIKE 'J24%'
GO
INSERT INTO Belrator_DealersPRight (etypeid, rightid, rstate) VALUES ('J24D1', '00001', '1')
GO
DELETE FROM Belrator_DealersSysdata
GO
INSERT INTO Belrator_DealersSysdata (TypeName, FullName, TypeValues, Feld1, Feld2, Feld3) VALUES ('DefaultStock', N'默认仓库', '00001', '', '', '')
GO
INSERT INTO Belrator_DealersSysdata (TypeName, FullName, TypeValues, Feld1, Feld2, Feld3) VALUES ('UserPower', N'购进价权限', N'否', '', '', '')
GO
INSERT INTO Belrator_DealersSysdata (TypeName, FullName, TypeValues, Feld1, Feld2, Feld3) VALUES ('UsePriceTrack', N'价格跟踪', N'否', '', '', '')
GO
INSERT INTO Belrator_DealersSysdata (TypeName, FullName, TypeValues, Feld1, Feld2, Feld3) VALUES ('IfNewDataUpdate', N'数据更新', N'是', '', '', '')
GO
INSERT INTO Belrator_DealersSysdata (TypeName, FullName, TypeValues, Feld1, Feld2, Feld3) VALUES ('DefaultPriceWay', N'默认价格方式', '0:1', '', '', '')
GO
INSERT INTO Belrator_DealersSysdata (TypeName, FullName, TypeValues, Feld1, Feld2, Feld3) VALUES ('Defaultpriceset', N'默认价格', 'price:retail', '', '', '')
GO
INSERT INTO Belrator_DealersSysdata (TypeName, FullName, TypeValues, Feld1, Feld2, Feld3) VALUES ('StockStandards', N'库存标准', N'否', '', '', '')
GO
INSERT INTO Belrator_DealersSysdata (TypeName, FullName, TypeValues, Feld1, Feld2, Feld3) VALUES ('IsDefaultPrice', N'默认价', N'否', '', '', '')
GO
INSERT INTO Belrator_DealersSysdata (TypeName, FullName, TypeValues, Feld1, Feld2, Feld3) VALUES ('UploadMainImage', N'首页图片', '', '', '', '')
GO
INSERT INTO Belrator_DealersSysdata (TypeName, FullName, TypeValues, Feld1, Feld2, Feld3) VALUES ('UploadMainLog', N'企业标志', '', '', '', '')
GO
DELETE FROM Belrator_DealersNotice WHERE NOTICEID LIKE 'J24%' OR LOGINID LIKE 'J24%'
GO
DELETE FROM Belrator_DealersRegisterUser
GO
INSERT INTO Belrator_DealersRegisterUser (Guid, UpID, UserName, PhoneType, PhoneTel, Imie, UsePeople, LoginDate, Deleted, Virtual) VALUES ('J24G1', '', N'经销甲', 'MI 8', '13900000001', '860000000000001', N'甲', '2026-12-01', '0', '')
GO
INSERT INTO Belrator_DealersRegisterUser (Guid, UpID, UserName, PhoneType, PhoneTel, Imie, UsePeople, LoginDate, Deleted, Virtual) VALUES ('J24G2', '', N'经销乙', 'MI 9', '13900000002', '860000000000002', N'乙', '2026-12-02', '0', '')
