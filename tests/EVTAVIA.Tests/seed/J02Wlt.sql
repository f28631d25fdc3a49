-- WltSystemData: the phone licence (Belrator_Data) as a new installation holds it: the trial from today (FirstStartTime),
-- not registered (RegisterEndTime, RegisterUsercount empty), not stopped. The row of the site itself (Virtual empty).
IF OBJECT_ID('Belrator_Data') IS NULL CREATE TABLE Belrator_Data (Num int IDENTITY(1,1), PCHardWareInfo varchar(500), FirstStartTime varchar(30), RegisterTime varchar(30), RegisterEndTime varchar(30), RegisterUsercount varchar(10), RegisterHardWareInfo varchar(500), Type varchar(20), IsStop varchar(10), Virtual varchar(100))
GO
DELETE FROM Belrator_Data WHERE Virtual IS NULL OR Virtual=''
GO
INSERT INTO Belrator_Data (PCHardWareInfo, FirstStartTime, RegisterTime, RegisterEndTime, RegisterUsercount, RegisterHardWareInfo, Type, IsStop, Virtual) VALUES ('', CONVERT(varchar(19), GETDATE(), 120), '', '', '', '', '', '0', '')
