-- Job J09 on the ERPA8Top90 edition: its account set (customer database J09AData). Run on RalmevelSystemData.
DELETE FROM Belrator_ZT WHERE ZTCode='J09A'
INSERT INTO Belrator_ZT (ZTCode, ZTName, EditionName, SqlDatatBase, State, Virtual) VALUES ('J09A', 'J09 bill lines and attachments', 'ERPA8Top90', 'J09AData', '0', '')
