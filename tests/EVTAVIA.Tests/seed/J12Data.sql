-- Account set J12 (customers, products, VIP cards, photos, work log, notices). Run on J12Data.
-- The customer database as the host holds it for the LanriRix edition: staff, the add-on's Belrator_* tables.
DELETE FROM Belrator_User
INSERT INTO Belrator_User (LoginID, LoginName, PassWord, IsStop, Deleted, SysType, ETypeID, STypeID) VALUES ('U1', 'zhang', '123', '0', '0', '1', '00001', '00001')
DELETE FROM Belrator_Plan
DELETE FROM Belrator_Daily
-- J23 notices, promoted and recommended items, push-device binding, dealer notices
DELETE FROM Belrator_ManageNotice
DELETE FROM Belrator_ManagePromotion
DELETE FROM Belrator_ManageRecommended
DELETE FROM Belrator_DevicePigeon
DELETE FROM BELRATOR_DEALERSNOTICE
INSERT INTO Belrator_ManagePromotion (PtypeID, PtypeName, Content, BeginDate, EndDate) VALUES ('P1', N'Tea 500g', N'Buy 2 get 1', '2026-12-01', '2026-12-31')
INSERT INTO Belrator_ManageRecommended (PtypeID, PtypeName, Content) VALUES ('P2', N'Coffee 250g', N'New season')
INSERT INTO BELRATOR_DEALERSNOTICE (NOTICEID, LOGINID, CREATETIME, BEGINDATE, ENDDATE, NOTICETITLE, NOTICECONTENT, PRIORITY, [IMAGE], COMMENT, XIWAMAXTIME) VALUES ('N1', 'U1', '2026-12-01', '2026-12-01', '2026-12-31', N'Price list', N'New prices from 1 Jan', '1', '', '', '2026-12-01')
-- J15 customers: the ERP's btype and its procedure p_hh_BasicInsertB, the add-on's change requests, positions, routes, memos, network
IF OBJECT_ID('btype') IS NULL CREATE TABLE btype (btypeid varchar(50), parid varchar(50), leveal int, bsonnum int, busercode varchar(50), bfullname nvarchar(100), bname nvarchar(50), Area nvarchar(200), telandaddress nvarchar(100), mophone varchar(50), person nvarchar(50), AreaTypeID varchar(50), bcomment nvarchar(200), isStop varchar(2), deleted varchar(2))
IF OBJECT_ID('AreaType') IS NULL CREATE TABLE AreaType (rtypeid varchar(50), rfullname nvarchar(100))
DELETE FROM btype
DELETE FROM AreaType
DELETE FROM Belrator_UpdateCustomer
DELETE FROM Belrator_Latitude
DELETE FROM Belrator_BtypeLode
DELETE FROM Belrator_BtypeCusLode
DELETE FROM Belrator_BTypeNote
DELETE FROM Belrator_MyCustomerNetwork
DELETE FROM Belrator_MyCustomerCommunicate
INSERT INTO AreaType (rtypeid, rfullname) VALUES ('A1', N'North')
INSERT INTO btype (btypeid, parid, leveal, bsonnum, busercode, bfullname, bname, Area, telandaddress, mophone, person, AreaTypeID, bcomment, isStop, deleted) VALUES ('00001', '00000', 1, 0, 'C001', N'Shop A', N'Shop A', N'1 Old Road', '010-1', '1391', N'Li', 'A1', '', '0', '0')
INSERT INTO Belrator_BtypeLode (Num, fullname, etypeid) VALUES (1, N'Route 1', 'U1')
IF OBJECT_ID('p_hh_BasicInsertB') IS NOT NULL DROP PROCEDURE p_hh_BasicInsertB
-- J16 products: the ERP's ptype with units, barcodes, prices, picture, p_hh_BasicInsertP and P_HH_UpRowIndex; the add-on's pictures and favourites
IF OBJECT_ID('sysdata') IS NULL CREATE TABLE sysdata (SubName varchar(50), SubValue varchar(50), SubComment nvarchar(100))
IF OBJECT_ID('ptype') IS NULL CREATE TABLE ptype (ptypeid varchar(50), parid varchar(50), leveal int, sonnum int, soncount int DEFAULT 0, pusercode varchar(50), pfullname nvarchar(100), pname nvarchar(50), pnamepy varchar(50), standard nvarchar(50), type nvarchar(50), area nvarchar(50), pcomment nvarchar(200), punitname nvarchar(50), RowIndex int, isStop int, deleted int)
IF OBJECT_ID('xw_PtypeUnit') IS NULL CREATE TABLE xw_PtypeUnit (PTypeId varchar(50), Unit1 nvarchar(20), URate numeric(18,4), IsBase int, Comment nvarchar(50), Ordid int, keyid varchar(50))
IF OBJECT_ID('xw_PtypeBarCode') IS NULL CREATE TABLE xw_PtypeBarCode (PTypeId varchar(50), UnitID int, BarCode varchar(50), Ordid int, keyid varchar(50))
IF OBJECT_ID('xw_P_PtypePrice') IS NULL CREATE TABLE xw_P_PtypePrice (PTypeId varchar(50), UnitID int, PRTypeId varchar(10), Price numeric(18,4), keyid varchar(50))
IF OBJECT_ID('PTypeGraph') IS NULL CREATE TABLE PTypeGraph (Ptypeid varchar(50), Graph image)
DELETE FROM sysdata
DELETE FROM ptype
DELETE FROM xw_PtypeUnit
DELETE FROM xw_PtypeBarCode
DELETE FROM xw_P_PtypePrice
DELETE FROM PTypeGraph
DELETE FROM Belrator_PtypeImage
DELETE FROM Belrator_PtypeCollection
INSERT INTO sysdata (SubName, SubValue, SubComment) VALUES ('CostMode', '0', N'是否采用统一成本核算法')
INSERT INTO ptype (ptypeid, parid, leveal, sonnum, pusercode, pfullname, pname, pnamepy, standard, type, area, pcomment, punitname, RowIndex, isStop, deleted) VALUES ('00001', '00000', 1, 0, 'P001', N'Tea 500g', N'Tea', 'TEA', '500g', '', '', '', N'box', 1, 0, 0)
IF OBJECT_ID('p_hh_BasicInsertP') IS NOT NULL DROP PROCEDURE p_hh_BasicInsertP
IF OBJECT_ID('P_HH_UpRowIndex') IS NOT NULL DROP PROCEDURE P_HH_UpRowIndex
-- J21 field photos: photo types, uploaded photo bills and their pictures
DELETE FROM Belrator_ImageType
DELETE FROM Belrator_UpLoadImage
DELETE FROM Belrator_UpLoadImage_list
INSERT INTO Belrator_ImageType (TypelId, Typename, Typeusercode, COMMENT, deleted, isstop) VALUES ('00001', N'货架陈列', '00001', '', '0', '0')
INSERT INTO Belrator_ImageType (TypelId, Typename, Typeusercode, COMMENT, deleted, isstop) VALUES ('00004', N'门头', '00004', '', '0', '0')
-- J16 on the site: product groups, tags (classes) and the products under them
DELETE FROM Belrator_PtypeGroup
DELETE FROM Belrator_PtypeGroupSet
DELETE FROM Belrator_PtypeClass
DELETE FROM Belrator_PtypeClass_Related
-- J17 member cards: the ERP's VIPCardTypes, VIPCards, recharges (VIPPayFee), staff (Employee); its procedure P_HH_VipCardInsertInfo
IF OBJECT_ID('VIPCardTypes') IS NULL CREATE TABLE VIPCardTypes (CardTypeID int, CardTypeName nvarchar(50), DiscountCard varchar(2), VipPrice varchar(2), discount numeric(18,4), Integral numeric(18,4), Comment nvarchar(100))
IF OBJECT_ID('VIPCards') IS NULL CREATE TABLE VIPCards (CardID int IDENTITY(1,1) PRIMARY KEY, CardNo varchar(50), CardTypeID int, CardState varchar(2), HandOutDate varchar(30), ValidDate varchar(30), HolderName nvarchar(50), HolderID varchar(50), HolderTel varchar(50), HolderBirthday varchar(30), HolderAdd nvarchar(200), BTypeID varchar(50), NowIntegralQty numeric(18,4), UsedIntegral numeric(18,4), cursave numeric(18,4), NowTotal numeric(18,4), Comment nvarchar(200), updatetag int)
IF OBJECT_ID('VIPPayFee') IS NULL CREATE TABLE VIPPayFee (vipCardId int, paydate varchar(30), paytotal numeric(18,4), LargessTotal numeric(18,4), EtypeId varchar(50), comment nvarchar(200))
IF OBJECT_ID('Employee') IS NULL CREATE TABLE Employee (eTypeId varchar(50), eFullName nvarchar(50), deleted int)
DELETE FROM VIPCardTypes
DELETE FROM VIPCards
DELETE FROM VIPPayFee
DELETE FROM Employee
INSERT INTO VIPCardTypes (CardTypeID, CardTypeName, DiscountCard, VipPrice, discount, Integral, Comment) VALUES (1, N'Gold', '1', '0', 90, 1, '')
INSERT INTO Employee (eTypeId, eFullName, deleted) VALUES ('00001', N'zhang', 0)
IF OBJECT_ID('dlyndx') IS NULL CREATE TABLE dlyndx (Vchcode int, vchtype int, Date varchar(30), number varchar(50), VipCardID int, RedWord varchar(2), lsretail int, draft int, comment nvarchar(200))
IF OBJECT_ID('dlyndxretail') IS NULL CREATE TABLE dlyndxretail (Vchcode int, vchtype int, Date varchar(30), number varchar(50), VipCardID int, RedWord varchar(2), lsretail int, draft int, comment nvarchar(200))
IF OBJECT_ID('dlysale') IS NULL CREATE TABLE dlysale (vchcode int, VipCardId int, ptypeid varchar(50), qty numeric(18,4), total numeric(18,4))
IF OBJECT_ID('vchtype') IS NULL CREATE TABLE vchtype (vchtype int, vname nvarchar(50))
DELETE FROM dlyndx
DELETE FROM dlyndxretail
DELETE FROM dlysale
DELETE FROM vchtype
INSERT INTO vchtype (vchtype, vname) VALUES (11, N'销售单')
IF OBJECT_ID('P_HH_VipCardInsertInfo') IS NOT NULL DROP PROCEDURE P_HH_VipCardInsertInfo
GO
CREATE PROCEDURE p_hh_BasicInsertB @Parid nvarchar(200), @FullName nvarchar(200), @UserCode nvarchar(200), @Name nvarchar(200), @NamePy nvarchar(200), @Address nvarchar(200), @Tel nvarchar(200), @Tel2 nvarchar(200), @moPhone nvarchar(200), @FaxNo nvarchar(200), @PostCode nvarchar(200), @Person nvarchar(200), @Person2 nvarchar(200), @defInput nvarchar(200), @Bank nvarchar(200), @BankAccounts nvarchar(200), @TaxNo nvarchar(200), @Artotal00 nvarchar(200), @Aptotal00 nvarchar(200), @YRTotal00 nvarchar(200), @YPTotal00 nvarchar(200), @AreaTypeId nvarchar(200), @ArUp nvarchar(200), @ApUp nvarchar(200), @skqx nvarchar(200), @Comment nvarchar(200), @ChangeDay nvarchar(200), @ChangeRate nvarchar(200), @EMail nvarchar(200), @PriceType nvarchar(200), @Isstop nvarchar(200) AS
IF EXISTS (SELECT 1 FROM btype WHERE busercode = @UserCode) SELECT '-1' AS ret, N'编号重复' AS msg
ELSE BEGIN
INSERT INTO btype (btypeid, parid, leveal, bsonnum, busercode, bfullname, bname, Area, telandaddress, mophone, person, AreaTypeID, bcomment, isStop, deleted) SELECT '0000' || (count(*) + 1), @Parid, 1, 0, @UserCode, @FullName, @Name, @Address, @Tel, @moPhone, @Person, '', @Comment, '0', '0' FROM btype
SELECT btypeid AS ret, '' AS msg FROM btype WHERE busercode = @UserCode
END
GO
CREATE PROCEDURE p_hh_BasicInsertP @Parid nvarchar(50), @FullName nvarchar(100), @UserCode nvarchar(50), @Name nvarchar(50), @NamePy nvarchar(50), @Replace nvarchar(50), @Type nvarchar(50), @Standard nvarchar(50), @Area nvarchar(50), @CostMode nvarchar(10), @property nvarchar(10), @LifeDay nvarchar(10), @Comment nvarchar(200), @IsStop nvarchar(10), @SideUnit nvarchar(20), @pgManCode nvarchar(10), @snManCode nvarchar(10), @Pgholunit nvarchar(20), @Pgholunitrate nvarchar(20) AS
IF EXISTS (SELECT 1 FROM ptype WHERE pusercode = @UserCode) SELECT '' AS ret, N'编号重复' AS msg
ELSE BEGIN
INSERT INTO ptype (ptypeid, parid, leveal, sonnum, pusercode, pfullname, pname, pnamepy, standard, type, area, pcomment, punitname, RowIndex, isStop, deleted) SELECT '0000' || (count(*) + 1), @Parid, 1, 0, @UserCode, @FullName, @Name, @NamePy, @Standard, @Type, @Area, @Comment, '', count(*) + 1, 0, 0 FROM ptype
SELECT ptypeid AS ret, '0' AS msg FROM ptype WHERE pusercode = @UserCode
END
GO
CREATE PROCEDURE P_HH_UpRowIndex @cTableType varchar(10), @ParentId varchar(50), @FTypid varchar(50), @Typeid varchar(50) AS
UPDATE ptype SET RowIndex = (SELECT max(RowIndex) + 1 FROM ptype) WHERE ptypeid = @Typeid
GO
CREATE PROCEDURE P_HH_VipCardInsertInfo @EditType varchar(2), @CardID varchar(50), @CardNo varchar(50), @HandOutDate varchar(30), @ValidDate varchar(30), @CardTypeID int, @CardState varchar(2), @HolderName nvarchar(50), @HolderID varchar(50), @HolderTel varchar(50), @HolderBirth varchar(30), @HolderAdd nvarchar(200), @Comment nvarchar(200), @BTypeID varchar(50), @IniTotal varchar(20), @IniSave varchar(20), @szSavePass varchar(50), @IniIntegralQty varchar(20), @SaveMenID varchar(20) AS
IF EXISTS (SELECT 1 FROM VIPCards WHERE CardNo = @CardNo) RETURN -1
INSERT INTO VIPCards (CardNo, CardTypeID, CardState, HandOutDate, ValidDate, HolderName, HolderID, HolderTel, HolderBirthday, HolderAdd, BTypeID, NowIntegralQty, UsedIntegral, cursave, NowTotal, Comment, updatetag) VALUES (@CardNo, @CardTypeID, @CardState, @HandOutDate, @ValidDate, @HolderName, @HolderID, @HolderTel, @HolderBirth, @HolderAdd, @BTypeID, 0, 0, 0, 0, @Comment, 0)
SELECT CardID FROM VIPCards WHERE CardNo = @CardNo
