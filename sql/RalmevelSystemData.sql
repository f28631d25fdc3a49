-- The product's own tables in database RalmevelSystemData, as a new installation holds them: the account sets
-- (Belrator_ZT), the users' PC settings, and the web licence that the clothing (FZ) editions read here: a trial
-- from the day the database is made, not registered. Run once on RalmevelSystemData.
CREATE TABLE Belrator_ZT (ZTCode varchar(50), ZTName nvarchar(100), EditionName varchar(50), SqlDatatBase varchar(100), State varchar(10), Virtual varchar(100))
GO
CREATE TABLE Belrator_UserPCInfo (SysID varchar(50), Compary nvarchar(200), Industry nvarchar(100), Area nvarchar(100), Person nvarchar(50), Mobile varchar(50), PCUrl varchar(200), PCPort varchar(20), Comment nvarchar(200), WXSerUrl varchar(200), Virtual varchar(100))
GO
CREATE TABLE Belrator_Data (Num int IDENTITY(1,1), PCHardWareInfo varchar(500), FirstStartTime varchar(30), RegisterTime varchar(30), RegisterEndTime varchar(30), RegisterUsercount varchar(20), RegisterHardWareInfo varchar(500), Type varchar(20), IsStop varchar(10), Virtual varchar(100))
GO
CREATE TABLE Belrator_ImieInfo (Num int IDENTITY(1,1), RegisterType varchar(50), RegisterUniqueID varchar(200), PCHardWareInfo varchar(500), Cusercode varchar(100), Company nvarchar(200), Sheng nvarchar(50), Shi nvarchar(50), Person nvarchar(50), Tel varchar(50), Usercount varchar(20), Payfor varchar(20), banben varchar(500), IsStop varchar(5), Virtual varchar(100))
GO
INSERT INTO Belrator_Data (PCHardWareInfo, FirstStartTime, RegisterTime, RegisterEndTime, RegisterUsercount, RegisterHardWareInfo, Type, IsStop, Virtual) VALUES ('', CONVERT(varchar(19), GETDATE(), 120), '', '', '', '', '', '0', '')
