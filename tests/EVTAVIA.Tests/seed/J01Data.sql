-- Customer database J01Data: the add-on's settings (Belrator_Sysdata) with the server's version and edition.
DELETE FROM Belrator_Sysdata
GO
INSERT INTO Belrator_Sysdata (TypeClass, TypeName, FullName, TypeValues) VALUES (N'系统', 'SerVer', N'服务器版本', '7.0.0')
GO
INSERT INTO Belrator_Sysdata (TypeClass, TypeName, FullName, TypeValues) VALUES (N'系统', 'SerEdition', N'服务器版本名称', 'LanriRix')
