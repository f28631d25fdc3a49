-- Jobs J25/J26: no registration request yet for the main site and the dealer edition (the rows with empty Virtual).
-- Run on master, whose licence tables come from sql/master.sql.
DELETE FROM Belrator_ImieInfo WHERE Virtual IS NULL OR Virtual=''
GO
DELETE FROM Belrator_DealersImieInfo WHERE Virtual IS NULL OR Virtual=''
