-- The product's own tables in database WltSystemData, as a new installation holds them: the phone licence
-- (Belrator_Data: a trial from the day the database is made, not registered) and the phones bound to it. Run once on WltSystemData.
CREATE TABLE Belrator_Data (Num int IDENTITY(1,1), PCHardWareInfo varchar(500), FirstStartTime varchar(30), RegisterTime varchar(30), RegisterEndTime varchar(30), RegisterUsercount varchar(20), RegisterHardWareInfo varchar(500), Type varchar(20), IsStop varchar(10), Virtual varchar(100))
GO
CREATE TABLE Belrator_RegisterUser (Num int IDENTITY(1,1), Guid nvarchar(100), Loginid nvarchar(500), UserName nvarchar(500), UsePeople nvarchar(500), Imie nvarchar(1000), PhoneType nvarchar(1000), UniqueNum nvarchar(1000), PhoneTel nvarchar(1000), IsStop nvarchar(3000), Virtual varchar(1000), UpID varchar(100), Deleted varchar(100) DEFAULT '0', logindate varchar(400))
GO
INSERT INTO Belrator_Data (PCHardWareInfo, FirstStartTime, RegisterTime, RegisterEndTime, RegisterUsercount, RegisterHardWareInfo, Type, IsStop, Virtual) VALUES ('', CONVERT(varchar(19), GETDATE(), 120), '', '', '', '', '', '0', '')
