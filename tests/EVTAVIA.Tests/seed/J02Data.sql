-- Customer database J02Data: operators (Belrator_User) and the phones bound to the licence (Belrator_RegisterUser).
-- One phone is bound to a member of staff who has left (Deleted '1').
DELETE FROM Belrator_User
GO
INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted, BindingPnoneMode) VALUES ('00001', 'U01', N'张三', '00001', '123', '1', '0', '0', '')
GO
INSERT INTO Belrator_User (STypeID_, LoginID, LoginName, TypeID_, PassWord, SysType, IsStop, Deleted, BindingPnoneMode) VALUES ('00001', 'U02', N'李四', '00002', '456', '0', '0', '0', '')
GO
DELETE FROM Belrator_RegisterUser
GO
INSERT INTO Belrator_RegisterUser (Guid, Loginid, UserName, UsePeople, Imie, PhoneType, PhoneTel, Virtual, UpID, Deleted, logindate) VALUES ('g-left', 'U09', N'王五', N'王五', 'IMEI-LEFT', 'MI 6', '13900000009', '', '', '1', '2026-01-05')
