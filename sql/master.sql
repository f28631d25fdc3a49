-- The product's own tables in database master, as a new installation holds them: the web licence (Belrator_Data)
-- and the dealer licence (Belrator_DealersData), each a trial from the day the database is made, not registered;
-- their registration requests. Run once on master.
CREATE TABLE Belrator_Data (Num int IDENTITY(1,1), PCHardWareInfo varchar(500), FirstStartTime varchar(30), RegisterTime varchar(30), RegisterEndTime varchar(30), RegisterUsercount varchar(20), RegisterHardWareInfo varchar(500), Type varchar(20), IsStop varchar(10), Virtual varchar(100))
GO
CREATE TABLE Belrator_ImieInfo (Num int IDENTITY(1,1), RegisterType varchar(50), RegisterUniqueID varchar(200), PCHardWareInfo varchar(500), Cusercode varchar(100), Company nvarchar(200), Sheng nvarchar(50), Shi nvarchar(50), Person nvarchar(50), Tel varchar(50), Usercount varchar(20), Payfor varchar(20), banben varchar(500), IsStop varchar(5), Virtual varchar(100))
GO
CREATE TABLE Belrator_DealersData (Num int IDENTITY(1,1), PCHardWareInfo varchar(500), FirstStartTime varchar(30), RegisterTime varchar(30), RegisterEndTime varchar(30), RegisterUsercount varchar(20), RegisterHardWareInfo varchar(500), Type varchar(20), IsStop varchar(5), Virtual varchar(100))
GO
CREATE TABLE Belrator_DealersImieInfo (RegisterUniqueID varchar(200), Num int IDENTITY(1,1), RegisterType varchar(50), PCHardWareInfo varchar(500), Cusercode varchar(100), Company nvarchar(200), Sheng nvarchar(50), Shi nvarchar(50), Person nvarchar(50), Tel varchar(50), Usercount varchar(20), Payfor varchar(20), banben varchar(500), IsStop varchar(5), Virtual varchar(100))
GO
INSERT INTO Belrator_Data (PCHardWareInfo, FirstStartTime, RegisterTime, RegisterEndTime, RegisterUsercount, RegisterHardWareInfo, Type, IsStop, Virtual) VALUES ('', CONVERT(varchar(19), GETDATE(), 120), '', '', '', '', '', '0', '')
GO
INSERT INTO Belrator_DealersData (PCHardWareInfo, FirstStartTime, RegisterTime, RegisterEndTime, RegisterUsercount, RegisterHardWareInfo, Type, IsStop, Virtual) VALUES ('', CONVERT(varchar(19), GETDATE(), 120), '', '', '', '', '', '0', '')
