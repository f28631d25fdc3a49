-- Customer database of job J04 on the edition QPTopV40 (J04QPData): what its price-type fill
-- (Belrator_PriceType_BasicInfoData_FillSqlite) reads, the ERP's price names PriceNameSet and products PType
-- with their units, and its procedure pr_Belrator_Updateunitsprice (stand-in statement).
IF OBJECT_ID('PriceNameSet') IS NULL CREATE TABLE PriceNameSet (oldPriceName varchar(50), NewPriceName nvarchar(50))
GO
DELETE FROM PriceNameSet
GO
INSERT INTO PriceNameSet VALUES ('PreSalePrice1', N'批发价')
GO
IF OBJECT_ID('PType') IS NULL CREATE TABLE PType (TypeID varchar(50), FullName nvarchar(100), Unit1 nvarchar(20), Unit2 nvarchar(20))
GO
DELETE FROM PType
GO
INSERT INTO PType VALUES ('0000100001', N'可乐', N'罐', N'箱')
GO
IF OBJECT_ID('pr_Belrator_Updateunitsprice') IS NOT NULL DROP PROCEDURE pr_Belrator_Updateunitsprice
GO
CREATE PROCEDURE pr_Belrator_Updateunitsprice AS SELECT 1
