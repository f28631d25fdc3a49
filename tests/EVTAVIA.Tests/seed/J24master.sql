-- Jobs J25/J26: the web licence tables in DB master as a new installation holds them: the main site's rows (empty Virtual)
-- in trial (no RegisterEndTime) and no registration request yet. Run on master.
IF OBJECT_ID('Belrator_Data') IS NULL CREATE TABLE Belrator_Data (Num int IDENTITY(1,1), PCHardWareInfo varchar(500), FirstStartTime varchar(30), RegisterTime varchar(30), RegisterEndTime varchar(30), RegisterUsercount varchar(20), RegisterHardWareInfo varchar(500), Type varchar(20), IsStop varchar(5), Virtual varchar(100))
GO
IF OBJECT_ID('Belrator_ImieInfo') IS NULL CREATE TABLE Belrator_ImieInfo (Num int IDENTITY(1,1), RegisterType varchar(50), RegisterUniqueID varchar(200), PCHardWareInfo varchar(500), Cusercode varchar(100), Company nvarchar(200), Sheng nvarchar(50), Shi nvarchar(50), Person nvarchar(50), Tel varchar(50), Usercount varchar(20), Payfor varchar(20), banben varchar(500), IsStop varchar(5), Virtual varchar(100))
GO
IF OBJECT_ID('Belrator_DealersData') IS NULL CREATE TABLE Belrator_DealersData (Num int IDENTITY(1,1), PCHardWareInfo varchar(500), FirstStartTime varchar(30), RegisterTime varchar(30), RegisterEndTime varchar(30), RegisterUsercount varchar(20), RegisterHardWareInfo varchar(500), Type varchar(20), IsStop varchar(5), Virtual varchar(100))
GO
IF OBJECT_ID('Belrator_DealersImieInfo') IS NULL CREATE TABLE Belrator_DealersImieInfo (Num int IDENTITY(1,1), RegisterType varchar(50), RegisterUniqueID varchar(200), PCHardWareInfo varchar(500), Cusercode varchar(100), Company nvarchar(200), Sheng nvarchar(50), Shi nvarchar(50), Person nvarchar(50), Tel varchar(50), Usercount varchar(20), Payfor varchar(20), banben varchar(500), IsStop varchar(5), Virtual varchar(100))
GO
DELETE FROM Belrator_Data WHERE Virtual IS NULL OR Virtual=''
GO
INSERT INTO Belrator_Data (PCHardWareInfo, FirstStartTime, RegisterTime, RegisterEndTime, RegisterUsercount, RegisterHardWareInfo, Type, IsStop, Virtual) VALUES ('PC-MAIN', '2026-12-01 08:00:00', '', '', '3', '', '', '0', '')
GO
DELETE FROM Belrator_ImieInfo WHERE Virtual IS NULL OR Virtual=''
GO
DELETE FROM Belrator_DealersData WHERE Virtual IS NULL OR Virtual=''
GO
INSERT INTO Belrator_DealersData (PCHardWareInfo, FirstStartTime, RegisterTime, RegisterEndTime, RegisterUsercount, RegisterHardWareInfo, Type, IsStop, Virtual) VALUES ('PC-MAIN', '2026-12-01 08:00:00', '', '', '3', '', '', '0', '')
GO
DELETE FROM Belrator_DealersImieInfo WHERE Virtual IS NULL OR Virtual=''
