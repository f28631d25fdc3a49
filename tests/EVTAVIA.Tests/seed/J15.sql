-- Job helper 15 (management screens J29-J38): account set J15 on RalmevelSystemData. Run on RalmevelSystemData.
DELETE FROM Belrator_ZT WHERE ZTCode='J15'
GO
INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J15', 'J15 management screens', 'LanriRix', 'J15Data', '0', '')
