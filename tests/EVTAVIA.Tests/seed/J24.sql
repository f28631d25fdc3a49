-- Jobs J24-J28 (the site's login, licence registration, dealer edition): account set J24 -> LanriRix on J24Data.
-- Run on RalmevelSystemData.
DELETE FROM Belrator_ZT WHERE ZTCode='J24'
GO
INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J24', N'J24 网站', 'LanriRix', 'J24Data', '0', '')
