-- Account set J12 (LanriRix, customer database J12Data). Run on RalmevelSystemData.
DELETE FROM Belrator_ZT WHERE ZTCode='J12'
INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J12', 'J12 field jobs', 'LanriRix', 'J12Data', '0', '')
