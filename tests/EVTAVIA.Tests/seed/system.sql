-- The product's own databases as a new installation holds them: the account sets (RalmevelSystemData.Belrator_ZT).
-- Run on RalmevelSystemData. Each job's seed adds its own account set row and its own customer database.
IF OBJECT_ID('Belrator_ZT') IS NULL CREATE TABLE Belrator_ZT (ZTCode varchar(50), ZTName nvarchar(100), EditionName varchar(50), SqlDatatBase varchar(100), State varchar(10), Virtual varchar(100))
GO
IF OBJECT_ID('Belrator_UserPCInfo') IS NULL CREATE TABLE Belrator_UserPCInfo (SysID varchar(50), Compary nvarchar(200), Industry nvarchar(100), Area nvarchar(100), Person nvarchar(50), Mobile varchar(50), PCUrl varchar(200), PCPort varchar(20), Comment nvarchar(200), WXSerUrl varchar(200), Virtual varchar(100))
