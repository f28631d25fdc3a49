-- Customer database J01Data: the add-on's settings (Belrator_Sysdata) with the server's version and edition.
IF OBJECT_ID('Belrator_Sysdata') IS NULL CREATE TABLE Belrator_Sysdata (SysID int IDENTITY(1,1), TypeClass nvarchar(50), SysValues nvarchar(100), TypeName varchar(100), FullName nvarchar(100), TypeValues nvarchar(500), Comment nvarchar(200), Say nvarchar(200), xiwamaxtime varchar(30), TypeImage image)
GO
DELETE FROM Belrator_Sysdata
GO
INSERT INTO Belrator_Sysdata (TypeClass, TypeName, FullName, TypeValues) VALUES (N'系统', 'SerVer', N'服务器版本', '7.0.0')
GO
INSERT INTO Belrator_Sysdata (TypeClass, TypeName, FullName, TypeValues) VALUES (N'系统', 'SerEdition', N'服务器版本名称', 'LanriRix')
