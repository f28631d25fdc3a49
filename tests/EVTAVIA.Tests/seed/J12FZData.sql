-- Account set J12's member cards on a clothing (FZ) edition, whose ERP keeps them in VipCards/VipCardTypes and recharges through FZCardsFillMoneyPro. Run on J12FZData.
IF OBJECT_ID('VipCardTypes') IS NULL CREATE TABLE VipCardTypes (OrderID int, name nvarchar(50))
IF OBJECT_ID('VipCards') IS NULL CREATE TABLE VipCards (CardID int, CardNo varchar(50), CardTypeID int, CardState varchar(2), HandOutDate varchar(30), HandOutDept varchar(50), HolderName nvarchar(50), HolderTel varchar(50), HolderAdd nvarchar(200), HolderID varchar(50), Holderwork nvarchar(100), Birthday varchar(30), SaveMoney numeric(18,2), AllConsume numeric(18,2))
DELETE FROM VipCardTypes
DELETE FROM VipCards
INSERT INTO VipCardTypes (OrderID, name) VALUES (1, N'Gold')
INSERT INTO VipCards (CardID, CardNo, CardTypeID, CardState, HandOutDate, HandOutDept, HolderName, HolderTel, HolderAdd, HolderID, Holderwork, Birthday, SaveMoney, AllConsume) VALUES (1, 'F001', 1, '0', '2026-01-01', '00001', N'Chen', '1380001', '', '', '', '1990-05-01', 0, 0)
INSERT INTO VipCards (CardID, CardNo, CardTypeID, CardState, HandOutDate, HandOutDept, HolderName, HolderTel, HolderAdd, HolderID, Holderwork, Birthday, SaveMoney, AllConsume) VALUES (2, 'F002', 1, '0', '2026-01-01', '00001', N'Zhou', '1380002', '', '', '', '1988-09-12', 0, 0)
IF OBJECT_ID('FZCardsFillMoneyPro') IS NOT NULL DROP PROCEDURE FZCardsFillMoneyPro
GO
CREATE PROCEDURE FZCardsFillMoneyPro @DateTime varchar(30), @CardId varchar(50), @Etypeid varchar(50), @Atypeid varchar(50), @BranchId varchar(50), @FillMoney numeric(18,2), @TVchcode varchar(10), @Comment nvarchar(200), @IfTrans varchar(2), @OperatorId varchar(50), @strNumber varchar(50), @GiveMoney numeric(18,2), @mode varchar(2) AS
UPDATE VipCards SET SaveMoney = SaveMoney + @FillMoney + @GiveMoney WHERE CardNo = @CardId
GO
IF OBJECT_ID('VIPGraph') IS NULL CREATE TABLE VIPGraph (CardID int, Graph image)
DELETE FROM VIPGraph
-- The ERP's new member card (the FZSIIV87 edition's call): the card is added and its id returned.
IF OBJECT_ID('FN_FZSetVipCard') IS NOT NULL DROP PROCEDURE FN_FZSetVipCard
GO
CREATE PROCEDURE FN_FZSetVipCard @CardId varchar(100), @HolderName varchar(100), @HolderTel varchar(100), @Birthday varchar(100), @HolderID varchar(100), @HandOutDate varchar(100), @Email varchar(100), @sex varchar(100), @HolderAdd varchar(100), @Holderwork varchar(100), @Comment varchar(100), @AllConsume varchar(100), @AllIntegral varchar(100), @LJXFJFJE varchar(100), @isover varchar(100), @PassWord varchar(100), @Custom1 varchar(100), @Custom2 varchar(100), @Custom3 varchar(100), @Custom4 varchar(100), @Custom5 varchar(100), @BranchID varchar(100), @CardNo varchar(100), @Typeid varchar(100), @makeDate varchar(100), @State varchar(100), @validDate varchar(100), @HolderPY varchar(100), @UndoIntegral varchar(100), @BirthType varchar(100), @etypeid varchar(100), @momname varchar(100), @expectbornday varchar(100), @babyname varchar(100), @babybirthday varchar(100), @babyBirthType varchar(100), @babysex varchar(100), @paperdiaper varchar(100), @Milkpowder1 varchar(100), @Milkpowder2 varchar(100), @Milkpowder3 varchar(100), @Milkpowder4 varchar(100), @RecommendVipID varchar(100), @operatorid varchar(100), @opbranchid varchar(100), @opsiteid varchar(100), @AllowdibsMoney varchar(100), @jfold varchar(100), @jfnew varchar(100) AS
INSERT INTO VipCards (CardID, CardNo, CardTypeID, CardState, HandOutDate, HandOutDept, HolderName, HolderTel, HolderAdd, HolderID, Holderwork, Birthday, SaveMoney, AllConsume) VALUES (3, @CardNo, 1, '0', @HandOutDate, @BranchID, @HolderName, @HolderTel, '', '', '', @Birthday, 0, 0)
SELECT CardID FROM VipCards WHERE CardNo = @CardNo
GO
-- The ERP's customer ledger on FZNetII66 (GetReceivableListReportfz): the opening balance (FZGetCurrentTotal_btype) and the
-- ledger's rows (FZMXZBGetAllList_CS), here sale order 5001 (vchtype 8) with its advance receipt of 100.
IF OBJECT_ID('FZGetCurrentTotal_btype') IS NOT NULL DROP PROCEDURE FZGetCurrentTotal_btype
GO
CREATE PROCEDURE FZGetCurrentTotal_btype @szSelect varchar(20), @szAtypeid varchar(50), @szPtypeid varchar(50), @szBtypeid varchar(50), @szEtypeid varchar(50), @szKtypeid varchar(50), @Enddate varchar(30), @dQty varchar(20), @dTotal varchar(20), @BranchId varchar(50), @OperatorId varchar(50), @IsStop int, @includeYS int, @includeYF int, @containsWayQty int AS
SELECT 0 AS Total
GO
IF OBJECT_ID('FZMXZBGetAllList_CS') IS NOT NULL DROP PROCEDURE FZMXZBGetAllList_CS
GO
CREATE PROCEDURE FZMXZBGetAllList_CS @cMode varchar(10), @szAtypeId varchar(50), @szPtypeId varchar(50), @szBtypeId varchar(50), @szEtypeId varchar(50), @szKtypeId varchar(50), @szPeriod varchar(20), @szBeginData varchar(30), @szEndData varchar(30), @ifjs varchar(2), @ifstop varchar(2), @ifdraft varchar(2), @ifpost varchar(2), @SaleTraitname varchar(50), @deptid varchar(50), @CustType varchar(20), @Branchid varchar(50), @OperatorId varchar(50), @IncludeYSYF varchar(2), @attrib varchar(10), @attribTypeid varchar(10) AS
SELECT 5001 AS vchcode, '2026-05-02' AS date, 'XD-5001' AS number, '' AS Comment, 8 AS vchtype, 100 AS increase, 0 AS reduce
GO
