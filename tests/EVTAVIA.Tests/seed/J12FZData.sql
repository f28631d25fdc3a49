-- Job helper J12: member cards on a clothing (FZ) edition, whose ERP keeps them in VipCards/VipCardTypes and recharges through FZCardsFillMoneyPro. Run on J12FZData.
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
