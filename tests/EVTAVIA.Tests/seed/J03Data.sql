-- Customer database J03Data: phone operators (Belrator_User) and dealers (Belrator_DealersUser); one of each stopped, one operator deleted.
DELETE FROM Belrator_User
GO
INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted) VALUES ('00001', 'U01', N'张三', '00001', '123', '1', '0', '0')
GO
INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted) VALUES ('00001', 'U02', N'李四', '00002', '456', '0', '1', '0')
GO
INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted) VALUES ('00001', 'U03', N'赵六', '00003', '789', '0', '0', '1')
GO
DELETE FROM Belrator_DealersUser
GO
INSERT INTO Belrator_DealersUser (STypeID_, LoginID, LoginName, PassWord, IsStop, Deleted, Btypeid, Btypename) VALUES ('00001', 'D01', N'华东经销商', 'abc', '0', '0', '00011', N'华东商贸')
GO
INSERT INTO Belrator_DealersUser (STypeID_, LoginID, LoginName, PassWord, IsStop, Deleted, Btypeid, Btypename) VALUES ('00001', 'D02', N'华南经销商', 'def', '1', '0', '00012', N'华南商贸')
