-- Customer database J02Data: operators (Belrator_User) and the phones bound to the licence (Belrator_RegisterUser).
-- One phone is bound to a member of staff who has left (Deleted '1').
IF OBJECT_ID('Belrator_User') IS NULL CREATE TABLE Belrator_User (num int IDENTITY(1,1), STypeID_ varchar(50), LoginID varchar(50), LoginName nvarchar(50), TypeID_ varchar(50), PassWord varchar(50), SysID varchar(50), SysType varchar(10), IsStop varchar(10), Deleted varchar(10), loginset varchar(10), xiwamaxtime varchar(30), BindingPnoneMode nvarchar(1000))
GO
DELETE FROM Belrator_User
GO
INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted, BindingPnoneMode) VALUES ('00001', 'U01', N'张三', '00001', '123', '1', '0', '0', '')
GO
INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted, BindingPnoneMode) VALUES ('00001', 'U02', N'李四', '00002', '456', '0', '0', '0', '')
GO
IF OBJECT_ID('Belrator_RegisterUser') IS NULL CREATE TABLE Belrator_RegisterUser (Num int IDENTITY(1,1), Guid nvarchar(100), Loginid nvarchar(500), UserName nvarchar(500), UsePeople nvarchar(500), Imie nvarchar(1000), PhoneType nvarchar(1000), UniqueNum nvarchar(1000), PhoneTel nvarchar(1000), IsStop nvarchar(3000), Virtual varchar(1000), UpID varchar(100), Deleted varchar(100) DEFAULT '0', logindate varchar(400))
GO
DELETE FROM Belrator_RegisterUser
GO
INSERT INTO Belrator_RegisterUser (Guid, Loginid, UserName, UsePeople, Imie, PhoneType, PhoneTel, Virtual, UpID, Deleted, logindate) VALUES ('g-left', 'U09', N'王五', N'王五', 'IMEI-LEFT', 'MI 6', '13900000009', '', '', '1', '2026-01-05')
