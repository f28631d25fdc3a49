-- Jobs J18 (attendance), J19 (GPS sign-in) and J20 (visits): account set J13 on RalmevelSystemData.
DELETE FROM Belrator_ZT WHERE ZTCode='J13'
GO
INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J13', N'J13 外勤', 'LanriRix', 'J13Data', '0', '')
