-- Jobs J01-J03: account sets on RalmevelSystemData. J01 and J02 are in use (State '0'); J01X is
-- closed (state '3'), as the registry holds a removed set. All three use the customer databases of their job.
DELETE FROM Belrator_ZT WHERE ZTCode IN ('J01', 'J01X', 'J02')
GO
INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J01', N'J01 账套', 'LanriRix', 'J01Data', '0', '')
GO
INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J01X', N'J01 停用账套', 'LanriRix', 'J01Data', '3', '')
GO
INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J02', N'J02 账套', 'LanriRix', 'J02Data', '0', '')
