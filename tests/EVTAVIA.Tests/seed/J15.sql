-- Jobs J29-J38 (management screens): account set J15 on RalmevelSystemData. Run on RalmevelSystemData.
DELETE FROM Belrator_ZT WHERE ZTCode='J15'
GO
INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J15', 'J15 management screens', 'LanriRix', 'J15Data', '0', '')
GO
-- J34 (the sales price-change audit) is in the CMBV13 edition family only: account set J15C on database J15CData
DELETE FROM Belrator_ZT WHERE ZTCode='J15C'
GO
INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J15C', 'J15 price audit', 'CMBV13', 'J15CData', '0', '')
GO
-- J30 on a clothing web edition (FZNetII66, inheriting FZNetII64) and on SyraNixV81: account sets J15F and J15S on the same database J15CData
DELETE FROM Belrator_ZT WHERE ZTCode='J15F'
GO
INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J15F', 'J15 clothing promotions', 'FZNetII66', 'J15CData', '0', '')
GO
DELETE FROM Belrator_ZT WHERE ZTCode='J15S'
GO
INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J15S', 'J15 SyraNix promotions', 'SyraNixV81', 'J15CData', '0', '')
