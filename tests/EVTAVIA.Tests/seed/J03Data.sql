-- Customer database J03Data: phone operators (Belrator_User) and dealers (Belrator_DealersUser); one of each stopped, one operator deleted.
IF OBJECT_ID('Belrator_User') IS NULL CREATE TABLE Belrator_User (num int IDENTITY(1,1), STypeID_ varchar(50), LoginID varchar(50), LoginName nvarchar(50), TypeID_ varchar(50), PassWord varchar(50), SysID varchar(50), SysType varchar(10), IsStop varchar(10), Deleted varchar(10), loginset varchar(10), xiwamaxtime varchar(30), BindingPnoneMode nvarchar(1000))
GO
DELETE FROM Belrator_User
GO
INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted) VALUES ('00001', 'U01', N'张三', '00001', '123', '1', '0', '0')
GO
INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted) VALUES ('00001', 'U02', N'李四', '00002', '456', '0', '1', '0')
GO
INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted) VALUES ('00001', 'U03', N'赵六', '00003', '789', '0', '0', '1')
GO
IF OBJECT_ID('Belrator_DealersUser') IS NULL CREATE TABLE Belrator_DealersUser (num int IDENTITY(1,1), STypeID_ varchar(50), LoginID varchar(50), LoginName nvarchar(50), TypeID_ varchar(50), PassWord varchar(50), SysID varchar(50), IsStop varchar(10), LoginSet varchar(10), Deleted varchar(10), xiwamaxtime varchar(30), Btypeid varchar(50), Btypename nvarchar(100), BTypePriceType varchar(50), ETypeID_ varchar(50), EFullName nvarchar(50))
GO
DELETE FROM Belrator_DealersUser
GO
INSERT INTO Belrator_DealersUser (STypeID_, LoginID, LoginName, PassWord, IsStop, Deleted, Btypeid, Btypename) VALUES ('00001', 'D01', N'华东经销商', 'abc', '0', '0', '00011', N'华东商贸')
GO
INSERT INTO Belrator_DealersUser (STypeID_, LoginID, LoginName, PassWord, IsStop, Deleted, Btypeid, Btypename) VALUES ('00001', 'D02', N'华南经销商', 'def', '1', '0', '00012', N'华南商贸')
