/*
 * Builds T-SQL for reports and a data export, runs it against the SQL Server helper that
 * DBManager.SQLDBManger.getDbHelper returns for DbName, and returns the results as DataTables. The
 * class overrides members of CMBV13 that cover several areas: stock detail through a stored
 * procedure, partner balances and sales, bill line and header views, bill searches and two
 * virtual-stock reports. It also overrides a routine that rebuilds price-type, price-limit and
 * unit helper tables and then copies a fixed series of queries into a SQLite store through
 * SQLiteFill. Most report methods first call getUserPower, which receives the permission flags
 * PNum, BNum, KNum, ANum, SNum and ENum by reference. Those flags then choose which
 * Belrator_*Right tables are joined, so that rows are limited to the user. Each statement is
 * assembled piece by piece, and a fragment that ends in "where" or "and" relies on the next
 * appended condition to complete it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using DBUtility.PhoneInterface;

namespace DBUtility.PhoneInterface
{
   /// <summary>
   /// Inherits from CMBV13 and replaces some of its report and export members. Members it reads
   /// without declaring are not declared in this class. These include EditionName, Billtype,
   /// SqlText, SafeIdList, getUserPower, XNStockRightsWhere and the permission flags.
   /// </summary>
   class CMBV148 : DBUtility.PhoneInterface.CMBV13
    {
       /// <summary>
       /// Returns the stock detail rows produced by the stored procedure PR_Belrator_StockDetail,
       /// run through sql_table_cm with a dictionary of named arguments. Only PTypeID_, KTypeID_,
       /// BeginDate and EndDate come from the caller. Mode 3, operator "00001", paging off and '%'
       /// for the remaining filter fields are fixed values.
       /// </summary>
       public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
       {
           DataTable dt = new DataTable();
           // Keys in this dictionary are the procedure's argument names, so a renamed key no
           // longer matches its argument.
           Dictionary<string, object> parameter = new Dictionary<string, object>();
           parameter["cMode"] = 3;
           parameter["szPtypeID"] = PTypeID_;
           // A blank or all-space warehouse id is sent as '%', and any other value is sent
           // trimmed. KTypeID_ must not be null, because Trim is called on it directly.
           parameter["szKtypeID"] = KTypeID_.Trim().Length == 0 ? "%" : KTypeID_.Trim();
           parameter["szBeginDate"] = BeginDate;
           parameter["szEndDate"] = EndDate;
           parameter["IncludeNotAudit"] = 0;
           parameter["OperatorID"] = "00001";
           // Paging is switched off through IsPaging 0, while PageSize, PageIndex and PageTotal
           // are still sent with fixed values.
           parameter["IsPaging"] = 0;
           parameter["PageSize"] = 50;
           parameter["PageIndex"] = 0;
           parameter["PageTotal"] = 0;
           parameter["ZFTypeID"] = "%";
           parameter["ZSTypeID"] = "%";
           parameter["brandid"] = "%";
           parameter["guige"] = "%";
           parameter["xinhao"] = "%";
           parameter["blockno"] = "%";
           parameter["overdate"] = "%";
           // sql_table_cm receives the empty table dt together with the arguments, and the table
           // it returns replaces dt.
           dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table_cm("PR_Belrator_StockDetail", dt, parameter);
           // DataTable.Copy creates a new table with the same schema and rows, so the caller gets
           // a table separate from the one sql_table_cm returned.
           dt = dt.Copy();
           return dt;
       }
       /// <summary>
       /// Rebuilds helper tables in the SQL Server database for DbName, then copies thirteen query
       /// results into the SQLite store named by connectstr. Each step that checks its outcome
       /// returns false at the first failure; later steps stay undone and earlier changes stay in
       /// place. True comes back only after the last copy succeeds. Order matters: units are
       /// inserted into Belrator_Units before the barcode query joins on them, and price types
       /// exist before the user price-limit rows are built from them.
       /// </summary>
       public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
       {

           // result starts false, so every early return before the stored-procedure step reports
           // failure.
           bool result = false;
           StringBuilder insert = new StringBuilder();
           // Clearing the table first makes the method repeatable: each run rebuilds the
           // price-type list instead of adding to it.
           insert.Append(" Delete From Belrator_PriceType;");
           // These four EditionName values read the visible price columns from
           // T_JXC_PtypePriceColumn; every other edition gets the fixed list of seven types below.
           // The same four names are tested again further down to refresh display names, so adding
           // an edition here also means adding it to that second test.
           if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
           {
               insert.Append("  insert into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName) ");
               // The five-character price-type code is derived from DataField: RetailPrice maps to
               // '88888', MinSalePrice maps to '88881', and TradePriceN keeps its number padded
               // with zeros.
               insert.Append(" select case when  DataField='RetailPrice' then '88888' when DataField='MinSalePrice'  then  '88881' else ");
               // Worked cases: TradePrice3 strips to 3, which is not above 9, so it becomes
               // '00003'. TradePrice12 strips to 12, which is above 9, so it becomes '00012'.
               insert.Append(" case when  REPLACE(DataField,'TradePrice','')>9 then REPLACE(DataField,'TradePrice','000') else REPLACE(DataField,'TradePrice','0000') end  end DataFieldid, ");
               // Every row is marked 'Sale' and takes FieldName as its first FullName. Rows are
               // ordered by the derived code alias DataFieldid.
               insert.Append(" DataField,'Sale',FieldName from  T_JXC_PtypePriceColumn  where Visible='1' order by  DataFieldid ");


           }
           else
           {
               // The fixed list uses the same codes the derived branch produces. '00001' to
               // '00005' go with TradePrice1 to TradePrice5, '88888' with RetailPrice and '88881'
               // with MinSalePrice, each as a 'Sale' type with a Chinese display name.
               insert.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
               insert.Append(" Select '00001','TradePrice1','Sale','批发价1';");
               insert.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
               insert.Append(" Select '00002','TradePrice2','Sale','批发价2';");
               insert.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
               insert.Append(" Select '00003','TradePrice3','Sale','批发价3';");
               insert.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
               insert.Append(" Select '00004','TradePrice4','Sale','批发价4';");
               insert.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
               insert.Append(" Select '00005','TradePrice5','Sale','批发价5';");
               insert.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
               insert.Append(" Select '88888','RetailPrice','Sale','参考零售价';");
               insert.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
               insert.Append(" Select '88881','MinSalePrice','Sale','最低售价';");


           }
           // The delete and the inserts go as one batch. A negative ExecuteSql result counts as
           // failure and ends the method with false.
           if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(insert.ToString()) < 0)
           {
               return result;
           }

           // Setting Length to 0 empties the builder, so the same instance carries the next
           // statement.
           insert.Length = 0;
           // PriceTypeID mirrors PriceType, so the price-limit insert below, which orders by
           // PriceTypeID, follows the five-character codes.
           insert.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
           if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(insert.ToString()) < 0)
           {
               return result;
           }
           if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
           {
               insert.Length = 0;
               // For the same four editions, the display name becomes ShowName when it is
               // non-empty and FieldName otherwise. Rows are matched where DataField equals the
               // stored PriceName.
               insert.Append(" update belrator_pricetype set fullname=case when isnull(tp.ShowName,'')=''  then tp.FieldName else tp.ShowName END from  T_JXC_PtypePriceColumn tp where tp.DataField=belrator_pricetype.pricename  ");
               if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(insert.ToString()) < 0)
               {
                   return result;
               }
           }

           insert = new StringBuilder();
           // Rebuilds the price-limit rows of login '00001' so that it holds every price type. The
           // ExecuteSql result here is not checked, so this step never stops the method.
           insert.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00001';  ");
           insert.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");
           insert.Append("    select '00001', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");
           DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(insert.ToString());

           insert = new StringBuilder();
           insert.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName ,xiwamaxtime) ");
           // Each distinct trimmed unit name from T_Jxc_PtypeUnit gets one new row. The row has a
           // fresh NewID key, a blank UserCode, and this process's local time in yyyy-MM-dd
           // HH:mm:ss form as xiwamaxtime.
           insert.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(UnitName)) AS FullName ,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  From T_Jxc_PtypeUnit ");
           // Names already in Belrator_Units are skipped, and Group By merges repeats within this
           // run, so calling the method again adds only new names. Example: with 'Box' already
           // stored, unit names ' Box', 'Box' and 'Bag' add only 'Bag'.
           insert.Append(" Where UnitName Is Not Null and LTrim(RTrim(UnitName)) Not In ");
           insert.Append(" (Select Distinct FullName From Belrator_Units) ");
           insert.Append(" Group By LTrim(RTrim(UnitName)) ");
           if (DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(insert.ToString()) < 0)
           {
               return result;
           }
           // The stored procedure pr_Belrator_Updateunitsprice runs through sql_table_run. Its
           // bool result decides whether the SQLite copies start.
           result = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice");
           if (!result)
           {
               return result;
           }
           // TypeSql and TypeFYSql hold the selections for the AType and FeiYong copies; TypeSql
           // is reused afterwards for each later copy.
           StringBuilder TypeSql = new StringBuilder();
           StringBuilder TypeFYSql = new StringBuilder();
           StringBuilder querychk = new StringBuilder();
           // The SetMeeting value in Belrator_Sysdata selects which ATypecw rows feed the AType
           // and FeiYong copies. Tables[0] expects Query to return at least one table.
           querychk.Append(" select TypeValues from Belrator_Sysdata where TypeName='SetMeeting' ");
           DataTable dnotetype = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(querychk.ToString()).Tables[0];
           // With no SetMeeting row, the final else branch supplies both queries. With a row, only
           // the first column of its first row is compared.
           if (dnotetype.Rows.Count > 0)
           {
               // A blank value uses leaf rows (sonnum '0', not deleted) under three TypeID
               // prefixes for both AType and FeiYong. The two queries differ only in the Type
               // column, which FeiYong sets to '0' for every row.
               if (dnotetype.Rows[0][0].ToString() == "")
               {
                   // ParID is remapped before copying: parent '00004' becomes '00002', and TypeID
                   // '0000200007' is placed under '00001'. Type is '1' for '0000200007', '2' for
                   // '0000100016' and '0' otherwise. STypeID_ is '00001' on every row, and
                   // updatetag travels as IxveRixMaxNumber.
                   TypeSql = new StringBuilder(@"Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'
                                        or TypeID like '0000100001%'
                                        or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';");
                   TypeFYSql = new StringBuilder(@"Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,'0' Type From ATypecw Where (TypeID like '0000100003%'
                                        or TypeID like '0000100001%'
                                        or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';");

               }
               else if (dnotetype.Rows[0][0].ToString() == "商品流通企业")
               {
                   // For this SetMeeting value, AType takes leaf rows under the prefixes
                   // '0000100003' and '0000100004', plus the single ids '0000100016' and
                   // '0000200007'. Parents starting with '00001' or '00002' are flattened to
                   // '00000'.
                   TypeSql = new StringBuilder(@"  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber ,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw  
   Where (TYPEID like '0000100003%'
                                        or  TYPEID LIKE'0000100004%'   or (typeid='0000100016' or  typeid='0000200007'))  and Deleted='0' and sonnum='0' ");
                   // The FeiYong query for this setting reads leaf rows under three '00004'
                   // prefixes and moves parents starting with '00004' to '00000'. It has no Type
                   // column, so the SQLite copy receives one column fewer than in the
                   // blank-setting branch.
                   TypeFYSql = new StringBuilder(@"  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw  
    Where (  typeid like '0000400006%'  
                                        or typeid like '0000400007%' or typeid like '0000400008%')  and Deleted='0' and sonnum='0' ");
               }
               else if (dnotetype.Rows[0][0].ToString() == "07会计准则")
               {
                   // Here the single ids '0000100123' and '0000200203' are included whatever their
                   // Deleted and sonnum values, because they sit in an OR group outside the leaf
                   // filter. They are also the ids marked '2' and '1' in Type.
                   TypeSql = new StringBuilder(@"   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000' 
     Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200203'  then '1' when typeid='0000100123' then '2' else '0' end Type From ATypecw 
   Where  ( (typeid like '0000100001%' or  typeid LIKE'0000100002%'  or  typeid LIKE'0000100003%')   and Deleted='0' and sonnum='0' )  or ( typeid='0000100123' or  typeid='0000200203')");
                   // FeiYong for this setting takes leaf rows under '0000700013', '0000700014',
                   // '0000700015' and every TypeID starting with '00006'. Parents starting with
                   // '00007', and the row '00006' itself, get parent '00000'.
                   TypeFYSql = new StringBuilder(@"   Select '00001' as STypeID_,TypeID as TypeID_, Case  When ParId like '00007%' Then '00000'  when TypeID='00006'   Then '00000'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw 
   Where  (typeid LIKE'0000700013%'   or typeid LIKE'00006%'    or typeid LIKE'0000700014%'  or typeid LIKE'0000700015%')   and Deleted='0' and sonnum='0' ");
               }
               else if (dnotetype.Rows[0][0].ToString() == "工业企业")
               {
                   // AType adds the longer prefix '000010001600001' to three shorter ones. Type
                   // marks '0000200004' as '1' and '0000100007' as '2'.
                   TypeSql = new StringBuilder(@" Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000' When TypeID='0000200007' Then '00001'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'    then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw 
    Where (TypeID like '0000100003%'
                                        or TypeID like '0000100004%'
                                        or TypeID like '0000100005%' or TypeID like '000010001600001%' )  
    and Deleted='0' and sonnum='0' ");
                   // FeiYong here has no sonnum filter, so parent rows under the three '00004'
                   // prefixes are copied along with their leaves, and this branch keeps a Type
                   // column.
                   TypeFYSql = new StringBuilder(@"   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw   Where (TypeID like '0000400006%'
                                        or TypeID like '0000400007%'
                                        or TypeID like '0000400008%'   )  and Deleted='0'  ");
               }
               else if (dnotetype.Rows[0][0].ToString() == "2012会计准则")
               {
                   // AType leaves out the row '0000100003' but keeps its descendants, and has no
                   // sonnum filter. The rows '0000100001' and '0000100002', and any row whose
                   // parent equals '000020020200001', become top level under '00000'.
                   TypeSql = new StringBuilder(@"  Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='0000100001' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId like '000020020200001' Then '00000'   When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'    then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw   Where (TypeID like '0000100003%'
                                        or TypeID like '0000100002%'
                                        or TypeID like '0000100001%'  or TypeID like '000020020200001%' )   AND typeId !='0000100003'  
                                         and Deleted='0'  ");
                   // FeiYong covers eight prefixes. These rows are placed under '00000':
                   // '0000600004', '0000600005', '0000700013', '0000700014' and '0000700015', plus
                   // any row whose parent starts with '00001' or '00004'. The LIKE tests without a
                   // wildcard act as equality.
                   TypeFYSql = new StringBuilder(@"  Select '00001' as STypeID_,TypeID as TypeID_, Case WHEN  ParId like '00001%' then '00000' WHEN typeid='0000600004'  then '00000'   WHEN typeid='0000600005'  then '00000'  When ParId like '00004%' then '00000' 
WHEN   typeId like '0000700013'   Then '00000'  when  typeId like '0000700014'   Then '00000'  when  typeId like '0000700015'   Then '00000'  
When TypeID='0000200007' Then '00001'    
Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'      then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw   
Where (TypeID like '0000400006%'
                                        or TypeID like '0000400007%'
                                        or TypeID like '0000700014%'
                                        or TypeID like '0000700013%'  
                                         or TypeID like '0000700015%' 
                                           or TypeID like '0000400008%' OR typeId LIKE '0000600004%' OR typeId LIKE '0000600005%'   )  
    and Deleted='0' ");
               }
               else
               {
                   // Any other SetMeeting value takes leaf rows under '0000100001' and
                   // '0000100002'. It also takes the two single ids '0000100007' and '0000200004',
                   // whatever their flags.
                   TypeSql = new StringBuilder(@"   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     
Where ((TYPEID like '0000100001%' or  TYPEID LIKE'0000100002%' )  and Deleted='0' and sonnum='0') or  (typeid='0000100007' or  typeid='0000200004') ");
                   // FeiYong then reads leaf rows under three '00006' prefixes and moves parents
                   // starting with '00004' under '00000'.
                   TypeFYSql = new StringBuilder(@"   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw     
Where (  typeid like '0000600004%'  
                                        or typeid like '0000600005%'
                                        or typeid like '0000600006%')  
    and Deleted='0' and sonnum='0' ");
               }
           }
           else
           {
               // Without a SetMeeting row, the queries match the blank-setting branch with two
               // differences: Type marks '0000200004' and '0000100007', and FeiYong carries no
               // Type column.
               TypeSql = new StringBuilder(@"Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'
                                        or TypeID like '0000100001%'
                                        or TypeID like '0000100002%' )  
    and Deleted='0' and sonnum='0';");
               TypeFYSql = new StringBuilder(@"Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw Where (TypeID like '0000100003%'
                                        or TypeID like '0000100001%'
                                        or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';");
           }

           // SQLiteDataFill receives the SQL Server helper, the selection text, the SQLite table
           // name, connectstr and EditionName. A false result stops the method, so tables after
           // the failing one are not refreshed.
           result = SQLiteFill.SQLiteDataFill(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName), TypeSql.ToString(), "AType", connectstr, EditionName);
           if (!result)
           {
               return false;
           }
           // FeiYong is copied only after AType succeeds. Every copy below follows the same
           // stop-on-false pattern in a fixed order, ending with Belrator_Comment.
           result = SQLiteFill.SQLiteDataFill(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName), TypeFYSql.ToString(), "FeiYong", connectstr, EditionName);
           if (!result)
           {
               return false;
           }
           // Income takes every non-deleted row whose TypeID starts with '00005', parents included
           // since there is no sonnum filter. The row '00005' itself is placed under '00000'.
           TypeSql = new StringBuilder(@"    Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='00005' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId
   like '000020020200001' Then '00000'   When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'   then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     
Where (TypeID like '00005%'
                                        or TypeID like '00005%'
                                        or TypeID like '00005%'
                                        or TypeID like '00005%' )     and Deleted='0'    ");


           result = SQLiteFill.SQLiteDataFill(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName), TypeSql.ToString(), "Income", connectstr, EditionName);
           if (!result)
           {
               return false;
           }
           // Products leave out the root '00000' and deleted rows. Preprice4 is copied as
           // RetailPrice, recprice as BuyPrice and rec as ROWINDEX, and fields with no source here
           // are sent as empty strings or '0'. The left join keeps products that have no
           // Belrator_PtypeStockStandards row.
           TypeSql = new StringBuilder(@" Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)) as BarCode,FullName, Standard,Type,Area,NamePy,Unit1,'0' as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3, Preprice4 AS RetailPrice,recprice AS BuyPrice,MinSalePrice,Comment,rec ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber,'' Vendor,HaveStandard,NoStandard,'' SizeGroupid,'' ColorGroupid,'' BTypeID_,'' BarPlan
   From PType  LEFT JOIN Belrator_PtypeStockStandards p ON PType.typeid=p.PtypeId   where  TypeID<>'00000' and   deleted='0'");

           result = SQLiteFill.SQLiteDataFill(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName), TypeSql.ToString(), "PType", connectstr, EditionName);
           if (!result)
           {
               return false;
           }
           // PTypeUnit copies Belrator_PTypeUnits as it stands after pr_Belrator_Updateunitsprice
           // ran earlier in this method.
           TypeSql = new StringBuilder(@" Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits;");


           result = SQLiteFill.SQLiteDataFill(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName), TypeSql.ToString(), "PTypeUnit", connectstr, EditionName);
           if (!result)
           {
               return false;
           }
           // Barcodes come from T_Jxc_PtypeUnit rows with a non-empty BarCode, joined to
           // Belrator_Units by unit name to get UnitID_. This join is the reason the unit insert
           // must run first. A unit name with no matching Belrator_Units row drops its barcode
           // from the copy.
           TypeSql = new StringBuilder(@" SELECT gp.PTypeID as PTypeID_, rtrim(ltrim(gp.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar,   '' as SizeID,'' as SizeBar,p.UnitID_ as UnitID_,'1' as SysRow,'' as Comment   From T_Jxc_PtypeUnit gp ,Belrator_Units p  where  gp.UnitName=p.FULLNAME   AND  gp.BarCode<>'' ORDER BY GP.PtypeId  ;");


           result = SQLiteFill.SQLiteDataFill(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName), TypeSql.ToString(), "PTypeBarCode", connectstr, EditionName);
           if (!result)
           {
               return false;
           }
           // Partner rows skip the root and deleted rows. Several columns are renamed on the way:
           // Telandaddress into Area, Area into Tel, Mobile into MoPhone and BankAndAcount into
           // BankName. ZT is '1' for clients and '2' otherwise.
           TypeSql = new StringBuilder(@"  Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Telandaddress as Area,Area as Tel,Person,Mobile as MoPhone, PostCode,TaxNumber,BankAcount as BankAccount,BankAndAcount as BankName,Fax,Email,NamePy,
  case when PrePrice='7'  then '88888'  else     case when  (CAST(PrePrice AS INT)-3)>=10 then           
    '000'+cast  ((CAST(PrePrice AS INT)-3) AS  varchar(100))  else        case when CAST(PrePrice AS INT)-1>5 then   case when CAST(PrePrice AS INT)-1>6 then        '0000'+cast  (( CAST(PrePrice AS INT)-3) AS  varchar(100)) else '0000'+cast  ((CAST(PrePrice AS INT)-2) AS  varchar(100)) end  
              else '0000'+cast  ((CAST(PrePrice AS INT)-1) AS  varchar(100)) end        end  end   
  AS PriceType,  Comment,rec ROWINDEX,ARTotal,APTotal,RDate AS ArApDate,IsClient as IsClient ,TelAndAddress address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber ,etypeid ETypeID  From BType where TypeID<>'00000' and deleted='0';");


           result = SQLiteFill.SQLiteDataFill(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName), TypeSql.ToString(), "BType", connectstr, EditionName);
           if (!result)
           {
               return false;
           }
           // Employees are flagged IsEmployee '1', and their address is sent in the Area column.
           // The root '00000' and deleted rows are left out.
           TypeSql = new StringBuilder(@"Select '00001' as STypeID_,'1' as IsEmployee,TypeID as TypeID_,ParID,Leveal,Sonnum, Soncount,UserCode,FullName,Tel,address as Area,Birthday,NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Employee where deleted='0' and TypeID<>'00000';");


           result = SQLiteFill.SQLiteDataFill(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName), TypeSql.ToString(), "Employee", connectstr, EditionName);
           if (!result)
           {
               return false;
           }
           // Warehouse rows are filtered only on deleted. Unlike the product, partner and employee
           // copies, there is no TypeID<>'00000' condition.
           TypeSql = new StringBuilder(@"Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Stock where deleted='0'; ");


           result = SQLiteFill.SQLiteDataFill(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName), TypeSql.ToString(), "Stock", connectstr, EditionName);
           if (!result)
           {
               return false;
           }

           // Departments use the same column set and filter as warehouses.
           TypeSql = new StringBuilder(@" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Department where deleted='0';");


           result = SQLiteFill.SQLiteDataFill(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName), TypeSql.ToString(), "Department", connectstr, EditionName);
           if (!result)
           {
               return false;
           }

           // PriceTrack copies every Price row with CostPrice '0', BuyDiscount '1' and Ucode '1',
           // and moves Discount into SaleDiscount.
           TypeSql = new StringBuilder(@"Select BTypeID as BTypeID_,PTypeID as PTypeID_,'1' as Ucode,'0' as CostPrice,SalePrice,'1' as BuyDiscount,Discount as SaleDiscount,'' as BuyDate,'' as SaleDate From Price;");


           result = SQLiteFill.SQLiteDataFill(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName), TypeSql.ToString(), "PriceTrack", connectstr, EditionName);
           if (!result)
           {
               return false;
           }

           // Stock lines come from GoodsStocks, with BlockNo as GoodsNumber and ProDate formatted
           // by CONVERT style 120. The GROUP BY over the selected source columns returns one row
           // per distinct combination, which also folds any repeats produced by the join to
           // GoodsStocksCost.
           TypeSql = new StringBuilder(@" Select GS.KTypeID as KTypeID_,GS.PTypeID as PTypeID_,GS.Qty, '0' AS Price,  '0' AS Total,'' as ColorID,'' as SizeID,GS.BlockNo as GoodsNumber,   '' as ProduceDate,Convert(varchar(100),ISNULL(GS.ProDate,''),120) as ValidDate,   '' as InOutFactoryDate,'0' as GoodsOrder,'0' as IsPrivateAdd From GoodsStocks GS   LEFT JOIN GoodsStocksCost GSC ON GS.PtypeId=GSC.PtypeId AND GS.BlockNo=GSC.BlockNo group by  GS.KTypeID,GS.PTypeID ,gs.qty,gs.BlockNo,gs.ProDate; ");


           result = SQLiteFill.SQLiteDataFill(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName), TypeSql.ToString(), "GoodsStocks", connectstr, EditionName);
           if (!result)
           {
               return false;
           }

           // Summaries come from T_CW_Abstract, with parent '0' rewritten to '00000'. Sonnum
           // counts children by grouping rows on their rewritten parent and joining that count
           // back on id; a summary with no children gets '0' through isnull. Example: two rows
           // whose parid is 5 give id 5 a Sonnum of 2.
           TypeSql = new StringBuilder(@"select   id TypeID_,case when  T_CW_Abstract.parid='0' then '00000'  else T_CW_Abstract.parid end ParID,''  Leveal,isnull(sonnum,'0') Sonnum,''  Soncount,  UserCode  ,Abstract  FullName ,''   Comment,'' deleted,'0' RowIndex,'0' tag     from T_CW_Abstract  left join   (select case when  parid='0' then '00000'  else parid end ParID,count(*) sonnum from T_CW_Abstract group by parid )d   on d.parid=T_CW_Abstract.id  ");


           result = SQLiteFill.SQLiteDataFill(DBUtility.DBManager.SQLDBManger.getDbHelper(DbName), TypeSql.ToString(), "Belrator_Comment", connectstr, EditionName);
           if (!result)
           {
               return false;
           }

           // Reached only when every checked step above succeeded.
           return true;

       }
       /// <summary>
       /// Lists the children of partner BTypeID_, or the partner itself when it has no children.
       /// Each row shows receivable and payable totals summed over every partner whose TypeID
       /// starts with that row's TypeID. The rollup works by prefix length: with BTypeID_ '00001'
       /// and j 5, the inner query groups on the first 10 characters, so '000010000200003' adds to
       /// child '0000100002'.
       /// </summary>
       public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
       {
           // BNum is passed by reference and is this method's own parameter, so whatever
           // getUserPower stores replaces the caller's BNum before the branches below read it.
           // PNum, KNum, ANum, SNum and ENum are members not declared in this method.
           getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
           // UserId and BTypeID_ pass through SqlText before being spliced into the SQL text; j is
           // spliced in as a number.
           UserId = SqlText(UserId);
           BTypeID_ = SqlText(BTypeID_);
           DataTable tb = new DataTable();
           StringBuilder strJoin = new StringBuilder();
           string Left = "";
           string Where = "";
           if (UserId == "00000")
           {
               Left = " BType B ";
               Where = " where ";
           }
           // When BNum is '1', all partners are read. Otherwise both the outer list and the inner
           // sums are limited to partners listed in Belrator_BRight for UserId.
           if (BNum == "1")
           {
               Left = " BType B ";
               Where = " where ";
           }
           else
           {
               // Here the outer FROM starts at Belrator_BRight and left joins BType. Rows for
               // other users, or for missing partners, therefore carry a null B and are dropped by
               // the later B.Deleted='0' test.
               Left = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
               // Where begins with a comma, so it adds a second table to the inner FROM Btype and
               // then opens the WHERE. Its trailing 'and' is completed by the Deleted='0' appended
               // after it.
               Where = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + UserId + "' and  ";
           }
           strJoin.Append(" Select distinct B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
           // Both CASE branches yield the total cast to decimal(18,2), so ARTotal and YRTotal
           // always come back with two decimals; the same holds for APTotal and YPTotal.
           strJoin.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
           strJoin.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal , ");
           strJoin.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END as YRTotal ,  ");
           strJoin.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YPTotal as decimal(18,2))  END  as YPTotal  ");
           // The left join keeps children that have no totals; their total columns are null.
           strJoin.Append("  From " + Left + " Left Join (  ");
           strJoin.Append("  Select SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal    From Btype " + Where + " Deleted='0' and typeId Like '%'  ");
           strJoin.Append("  Group By SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");
           // The outer filter keeps direct children of BTypeID_, or BTypeID_ itself only when its
           // sonnum is '0', so a leaf partner lists itself.
           strJoin.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "' Or (B.typeId='" + BTypeID_ + "' and B.sonnum='0'))  ");
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strJoin.ToString(), tb);
       }
       /// <summary>
       /// Reports sales by partner for the children of BTypeID_, rolled up by TypeID prefix of
       /// length len(BTypeID_)+j as in GetBTypeAPTotalReport. Only vouchers of type 11 or 45 with
       /// Draft '2' and RedOld 'F' in the date range are counted. Product, warehouse, department
       /// and employee ids act as prefix filters, and the permission flags decide which right
       /// tables join. The left join keeps children with no sales, which show '0'.
       /// </summary>
       public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
       {
           // PNum, BNum and ENum are parameters here, so the values getUserPower writes by
           // reference replace the caller's ones. KNum, ANum and SNum are members.
           getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
           // Every text filter passes through SqlText before being spliced into the statement.
           BeginDate = SqlText(BeginDate);
           EndDate = SqlText(EndDate);
           KTypeID_ = SqlText(KTypeID_);
           PTypeID_ = SqlText(PTypeID_);
           ETypeID = SqlText(ETypeID);
           BTypeID_ = SqlText(BTypeID_);
           DTypeID_ = SqlText(DTypeID_);
           DataTable tb = new DataTable();
           StringBuilder strJoin = new StringBuilder();
           string Left = "";
           string Where = "";
           string order = "";
           // Qty, Total and Price leave the query as varchar(20), so each sort casts back to
           // decimal to order by number rather than by text. A null SortID, or one outside 1 to 6,
           // leaves the rows unordered.
           if (SortID != null)
           {
               if (SortID.ToString().Trim() == "1")
               {
                   order = " order by cast(Qty as DECIMAL(10,2)) desc ";
               }
               else if (SortID.ToString().Trim() == "2")
               {
                   order = " order by cast(Qty as DECIMAL(10,2)) asc  ";
               }
               else if (SortID.ToString().Trim() == "3")
               {
                   order = " order by cast(Total as DECIMAL(10,2)) desc  ";
               }
               else if (SortID.ToString().Trim() == "4")
               {
                   order = " order by cast(Total as DECIMAL(10,2)) asc  ";
               }
               else if (SortID.ToString().Trim() == "5")
               {
                   order = " order by cast(Price as DECIMAL(10,2)) desc  ";
               }
               else if (SortID.ToString().Trim() == "6")
               {
                   order = " order by cast(Price as DECIMAL(10,2)) asc  ";
               }
           }

           // left, leftWhere and E_sql stay empty for user '00000', so that user gets no right
           // joins.
           string left = "";
           string leftWhere = "";
           string E_sql = "";

           // User '00000' sees every partner and product and gets no employee filter. For other
           // users, each flag below adds one join and a matching condition.
           if (UserId == "00000")
           {
               Left = " BType BT ";
               Where = " PType P where ";
           }
           else
           {
               if (BNum == "1")
               {
                   Left = " BType BT ";

               }
               else
               {

                   // The partner right is a left join whose Etypeid test sits in leftWhere, which
                   // is appended to the outer WHERE at the end. Partners without a right row for
                   // this user therefore fall out.
                   Left = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId   ";
                   leftWhere = "  and w.Etypeid='" + UserId + "' ";
               }

               // PNum '1' leaves products open. When PNum is not '1' but BNum is, only the product
               // right table joins. Otherwise both right tables join inside the sales subquery,
               // where b is the sale detail alias.
               if (PNum == "1")
               {
                   Where = " PType P Where";
               }
               else if (BNum == "1")
               {
                   Where = " Belrator_PRight wp , PType P where wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and ";
               }
               else
               {
                   Where = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
               }

               if (ENum == "1")
               {
                   left = "  ";
               }
               else
               {
                   // Without full employee rights, the voucher's EtypeId must appear in
                   // Belrator_ERight for the user; E_sql carries that test into the subquery's
                   // WHERE.
                   left = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                   E_sql = " and WE.Etypeid='" + UserId + "' ";
               }
           }


           strJoin.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,   ");
           strJoin.Append("    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");
           // Both CASE branches render the value as decimal(18,2) text, so Qty, Price, Total and
           // MTotal always show two decimals, and '0' for children without sales.
           strJoin.Append("    CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,   ");
           strJoin.Append("   CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price,   ");
           strJoin.Append("   CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total, ");
           strJoin.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
           strJoin.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
           // Quantities and totals are negated on the way out, while Price divides the raw sums of
           // Total and Qty so the two signs cancel. Example: detail rows summing to Qty -4 and
           // Total -200 show Qty 4 and Price 50. Total itself is the negated DiscountTotal, and
           // MTotal is the negated DiscountTotal minus CostTotal.
           strJoin.Append("   From " + Left + " Left Join (  Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty,   ");
           strJoin.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  -Sum(B.DiscountTotal) as Total,-Sum(B.DiscountTotal-CostTotal) as MTotal ");
           // Only vouchers of type 11 or 45 with Draft '2' and RedOld 'F' count. Lines with zero
           // quantity are skipped by the B.Qty<>0 test further on.
           strJoin.Append("  From DlyNdx A  " + left + ",DlySale B," + Where + " (A.VchType='11' Or A.VchType='45') and A.Draft='2' and A.RedOld='F'  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   " + E_sql);
           strJoin.Append("  and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "' and P.TypeID LIKE '" + PTypeID_ + "%'  ");
           strJoin.Append("   And A.KTypeID like '" + KTypeID_ + "%' AND A.projectid like  '" + DTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") ) B On BT.TypeID=SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");

           // The outer rows are the children of BTypeID_, or BTypeID_ itself when it is a leaf.
           // leftWhere adds the partner-right test and order adds the sort.
           strJoin.Append("   Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "' and BT.sonnum='0'))   " + leftWhere + order);
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strJoin.ToString(), tb);
       }
       /// <summary>
       /// Returns the detail lines of the bills whose codes are in BillNumberID. IsBusiness picks
       /// the source tables, and BillTypeID chooses between account-line and product-line bills.
       /// BillNumberID goes through SafeIdList and is then placed inside IN (...) lists. Quantities
       /// are shown in the line's unit: base quantity divided by UnitRate, base price multiplied by
       /// it. Example: Qty 24 and Price 5 with UnitRate 12 show UnitQty 2 and Price 60.
       /// </summary>
       public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
       {
           string FileBillID = Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
           BillTypeID = SqlText(BillTypeID);
           BillNumberID = SafeIdList(BillNumberID);
           StringBuilder strJoin = new StringBuilder();
           DataTable tb = new DataTable();
           string order = "";
           // SortID 1 and 2 sort by unit quantity, 3 and 4 by total, and 5 and 6 by unit price,
           // descending then ascending. Any other value leaves the order to the database.
           if (SortID != null)
           {
               if (SortID.ToString().Trim() == "1")
               {
                   order = " order by abs(a.Qty/t.UnitRate) desc ";
               }
               else if (SortID.ToString().Trim() == "2")
               {
                   order = " order by abs(a.Qty/t.UnitRate) asc  ";
               }
               else if (SortID.ToString().Trim() == "3")
               {
                   order = " order by abs(a.Total) desc  ";
               }
               else if (SortID.ToString().Trim() == "4")
               {
                   order = " order by abs(a.Total) asc  ";
               }
               else if (SortID.ToString().Trim() == "5")
               {
                   order = " order by abs(a.Price*t.UnitRate) desc  ";
               }
               else if (SortID.ToString().Trim() == "6")
               {
                   order = " order by abs(a.Price*t.UnitRate) asc  ";
               }
           }
           // Wooldraft reads bakdly, Woolaudit and Woolprocess read posted detail tables, and
           // Woolorder reads BakDlyOrder. Any other IsBusiness sends a single space to sql_table.
           switch (IsBusiness)
           {
               case "Wooldraft":
                   // Bill types 66, 4, 35 and 36 list account lines from bakdly joined to atypecw,
                   // so product and unit columns are empty literals. The sort is kept only when it
                   // names Total, because the other sorts refer to the unit table t, which this
                   // query does not join.
                   if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                   {
                       strJoin.Append(" select  a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'' PassQty, '' AS PTypeId,at.UserCode PTypeCode, at.name PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' unitID_,'' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                       strJoin.Append(" THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  ");
                       strJoin.Append(" as decimal(22,8)) as varchar(200)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from bakdly a,atypecw at  where a.vchcode in ( " + BillNumberID + ") and a.vchtype='" + BillTypeID + "' ");
                       strJoin.Append(" and a.atypeid=at.typeid  " + (order.Contains("Total") ? order : ""));

                   }
                   else
                   {

                       // Product lines get warehouse and product names through left joins and the
                       // unit rate from T_Jxc_PtypeUnit where a.Unit matches nUnit. The unit id
                       // comes from Belrator_Units by unit name, and a serial list is built by
                       // FN_Belrator_BillSerial per voucher line. Lines with usedtype '2' are left
                       // out by the WHERE below.
                       strJoin.Append(" select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,a.Blockno,a.detailsign DetailType, a.usedtype UsedType,t.UnitRate,a.Vchcode Vchcode,a.comment,ss.snlist Serial, a.ordercode   OrderID,a.dlyorder   dlyorder,'0' PassQty, b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,   t.UnitName AS Unit,ws. unitID_, ");
                       // Every CASE in this select yields the same expression in both branches, so
                       // each number is its absolute value rendered through decimal(22,8) as text.
                       // Signs stored in the rows do not reach the caller.
                       strJoin.Append(" CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                       strJoin.Append(" CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price*t.UnitRate)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                       strJoin.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                       strJoin.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                       strJoin.Append(" CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                       strJoin.Append(" CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                       strJoin.Append(" CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                       strJoin.Append(" a.comment AS Remark,b.Type AS BarCode  from bakdly a LEFT JOIN stock d ON a.ktypeid=d.typeid   left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + BillNumberID + ")  ");
                       strJoin.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder   left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit  left join Belrator_Units ws on ws.FullName=t.UnitName   ");

                       strJoin.Append(" where  a.usedtype<>'2' and a.vchcode in (" + BillNumberID + ") and a.vchtype='" + BillTypeID + "' " + order);
                   }
                   tb = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strJoin.ToString(), tb);
                   break;
               case "Woolaudit":
               case "Woolprocess":
                   // In the audited and processed views, bill type 93 joins the account-line
                   // group, whose lines come from DlyA rows with usedtype '1'.
                   if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36" || BillTypeID == "93")
                   {
                       strJoin.Append(" select  a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'0' PassQty,  '' AS PTypeId,at.UserCode PTypeCode, at.name PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' unitID_,'' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                       strJoin.Append(" THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  ");
                       strJoin.Append(" as decimal(22,8)) as varchar(200)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from DlyA a,atypecw at  where a.vchcode in (" + BillNumberID + ") and a.vchtype='" + BillTypeID + "' ");
                       strJoin.Append(" and a.atypeid=at.typeid and a.usedtype='1'  " + (order.Contains("Total") ? order : ""));
                       tb = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strJoin.ToString(), tb);
                   }
                   else
                   {
                       // The detail table follows the bill type: 34 and 6 read Dlybuy, 11 and 45
                       // read Dlysale, and anything else reads DlyOther. Type 21 also limits lines
                       // to usedtype '1'.
                       string billTable = "DlyOther a";
                       string usedTypeSql = string.Empty;
                       if (BillTypeID == "21")
                       {
                           usedTypeSql = " and usedtype='1'  ";
                       }
                       if (BillTypeID == "34" || BillTypeID == "6")
                       {
                           billTable = "Dlybuy a";
                       }
                       else if (BillTypeID == "11" || BillTypeID == "45")
                       {
                           billTable = "Dlysale a";
                       }
                       string detailType = "";
                       // DlyOther lines get an empty DetailType; the buy and sale tables supply
                       // detailsign.
                       if (billTable == "DlyOther a")
                       {
                           detailType = " '' DetailType,";
                       }
                       else
                       {
                           detailType = " a.detailsign DetailType,";
                       }
                       strJoin.Append("  select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,t.UnitRate,   " + detailType + "a.usedtype UsedType,ss.snlist Serial,a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'0' PassQty,  b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,   t.UnitName AS Unit,ws.unitID_, ");
                       strJoin.Append("  CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                       strJoin.Append("  CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                       strJoin.Append("  CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                       strJoin.Append("  CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                       strJoin.Append("  CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                       strJoin.Append("  CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                       strJoin.Append("  CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                       strJoin.Append("  a.comment AS Remark,b.Type AS BarCode  ");
                       strJoin.Append("  from " + billTable + " LEFT JOIN stock d ON a.ktypeid=d.typeid   left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + BillNumberID + ")  ");
                       strJoin.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder   left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit left join Belrator_Units ws on ws.FullName=t.UnitName  ");
                       // All lines of the selected bills are read in one statement and ordered by
                       // the SortID choice.
                       strJoin.Append("  where  a.vchcode in (" + BillNumberID + ") and a.vchtype='" + BillTypeID + "' " + usedTypeSql + "  " + order);
                       tb = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strJoin.ToString(), tb);
                       // The two extra columns are added only when the query did not return them,
                       // so the row assignments below never meet a missing column.
                       if (!tb.Columns.Contains("PayMoneyAccount"))
                       {
                           tb.Columns.Add("PayMoneyAccount", typeof(string));
                       }
                       if (!tb.Columns.Contains("distotal"))
                       {
                           tb.Columns.Add("distotal", typeof(string));
                       }
                       // Both lookups inside the loop depend only on BillNumberID and BillTypeID,
                       // not on the row. Every row therefore receives the same PayMoneyAccount and
                       // distotal, and the two queries run once per row.
                       foreach (DataRow row in tb.Rows)
                       {
                           if (BillNumberID != "" || BillTypeID != "")
                           {
                               string payAccounts = "";
                               // Payment accounts are the DlyA rows with usedtype '2' for these
                               // bills, named through atypecw.
                               string accountSql = "  select acw.FullName,da.lendtotal from DlyA da,atypecw acw where da.atypeid=acw.typeId and da.vchcode in(" + BillNumberID + ") and da.vchtype='" + BillTypeID + "'  and da.usedtype='2'  ";
                               DataTable accounts = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(accountSql).Tables[0];
                               if (accounts.Rows.Count > 0)
                               {
                                   for (int k = 0; k < accounts.Rows.Count; k++)
                                   {
                                       // Names are joined with a leading comma that Substring(1)
                                       // removes: accounts 'Cash' and 'Bank' give ',Cash,Bank' and
                                       // then 'Cash,Bank'. With no account rows, the column is
                                       // left unset.
                                       payAccounts = payAccounts + "," + accounts.Rows[k]["FullName"].ToString();
                                   }
                                   row["PayMoneyAccount"] = payAccounts.Substring(1);
                               }
                               // distotal is the absolute gap between the voucher total and the
                               // summed absolute DlyA totals whose usedtype is '2' or blank.
                               // Example: a total of 100 against lines summing to 80 gives 20.
                               // Only the first result row is used.
                               string disTotalSql = " select abs((abs(dx.Total)- sum(abs(da.total)) )) as distotal from DlyA da,DlyNdx dx where dx.Vchcode=da.vchcode and da.vchcode in(" + BillNumberID + ") and (da.usedtype='2' or da.usedtype='')  group by dx.Total ";
                               DataTable disTotal = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(disTotalSql).Tables[0];
                               if (disTotal.Rows.Count > 0)
                               {
                                   row["distotal"] = disTotal.Rows[0][0].ToString();
                               }
                           }
                       }
                   }
                   break;
               case "Woolorder":
                   // Order types 301 and 300 are translated to 150 and 151 before they are
                   // compared with vchtype.
                   if (BillTypeID == "301")
                   {
                       BillTypeID = "150";
                   }
                   if (BillTypeID == "300")
                   {
                       BillTypeID = "151";
                   }
                   strJoin.Append(" select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,t.UnitRate,'' DetailType,a.Vchcode Vchcode,a.comment,ss.snlist Serial, a.dlyorder   OrderID ,  a.dlyorder,b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,   t.UnitName AS Unit,  ws. unitid_, ");
                   strJoin.Append(" CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(20)) END as UnitQty,  ");
                   strJoin.Append(" CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price*t.UnitRate)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                   strJoin.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                   strJoin.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                   strJoin.Append(" CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                   strJoin.Append(" CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                   strJoin.Append(" CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                   // Remark carries toqty in the line unit, while BarCode and PassQty both carry
                   // the absolute difference between the unit quantity and that amount. Example:
                   // Qty 24, toqty 12 and UnitRate 12 give UnitQty 2, Remark 1 and PassQty 1.
                   strJoin.Append("  CASE WHEN Cast( abs(a.toqty/t.UnitRate) as int)= abs(a.toqty/t.UnitRate) THEN Cast(Cast(abs(a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))   ");
                   strJoin.Append(" ELSE Cast(Cast( abs(a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as Remark,    ");
                   strJoin.Append(" CASE WHEN Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))    ");
                   strJoin.Append(" ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as int)= abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)=  ");
                   strJoin.Append("  abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                   strJoin.Append("  END-a.toqty/t.UnitRate) THEN Cast(Cast(abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8))  ");
                   strJoin.Append("   as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                   strJoin.Append("    ELSE Cast(Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                   strJoin.Append("     ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as BarCode,  ");
                   strJoin.Append(" CASE WHEN Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))    ");
                   strJoin.Append(" ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as int)= abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)=  ");
                   strJoin.Append("  abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                   strJoin.Append("  END-a.toqty/t.UnitRate) THEN Cast(Cast(abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8))  ");
                   strJoin.Append("   as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                   strJoin.Append("    ELSE Cast(Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                   strJoin.Append("     ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as PassQty  ");
                   strJoin.Append(" from BakDlyOrder a LEFT JOIN stock d ON a.ktypeid=d.typeid   left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + BillNumberID + ")  ");
                   strJoin.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid  left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit left join Belrator_Units ws on ws.FullName=t.UnitName   ");
                   strJoin.Append(" where a.vchcode in (" + BillNumberID + ") and a.vchtype='" + BillTypeID + "' " + order);

                   tb = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strJoin.ToString(), tb);
                   break;
               // An IsBusiness value outside the listed cases still makes one call, with blank SQL
               // text.
               default:
                   strJoin.Append(" ");
                   tb = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strJoin.ToString(), tb);
                   break;
           }

           return tb;
       }
       /// <summary>
       /// Returns the header of the bills in BillNumberID, with partner, employee, department,
       /// warehouse and checker names, quantity and amount summaries, and one image attachment
       /// name. IsBusiness and BillTypeID choose both the source tables and how SumQty, FreeTotal,
       /// BillTotal and ReTotal are computed. The finished statement runs once at the end, and
       /// unknown IsBusiness values run a blank string.
       /// </summary>
       public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
       {
           string FileBillID = Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
           StringBuilder strJoin = new StringBuilder();
           string order = "";
           // SortID 1 and 2 order by the absolute summed quantity g.qty, and 3 and 4 by a.Total.
           // The Woolorder branch rewrites a.Total to g.Total.
           if (SortID != null)
           {
               if (SortID.ToString().Trim() == "1")
               {
                   order = " order by abs(g.qty) desc ";
               }
               else if (SortID.ToString().Trim() == "2")
               {
                   order = " order by abs(g.qty) asc  ";
               }
               else if (SortID.ToString().Trim() == "3")
               {
                   order = " order by a.Total desc  ";
               }
               else if (SortID.ToString().Trim() == "4")
               {
                   order = " order by a.Total asc  ";
               }
           }
           switch (IsBusiness)
           {
               case "Wooldraft":
                   // Bill types 66, 4 and 35 cross join the two single-row aggregates g and h.
                   // SumQty, FreeTotal and BillTotal are left empty, and ReTotal shows the
                   // absolute voucher total.
                   if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35")
                   {
                       strJoin.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                       strJoin.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                       strJoin.Append(" '' as SumQty , ");
                       strJoin.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                       strJoin.Append("  ''  as FreeTotal , ");
                       strJoin.Append(" '' as BillTotal ,  ");
                       strJoin.Append(" case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                       strJoin.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                       // The image subquery picks at most one jpg, png or jpeg attachment and is
                       // joined on 1=1, so every header row gets the same FileName, or null when
                       // there is none. It compares ndx.VchCode with the whole BillNumberID text,
                       // whereas the rest of the query uses BillNumberID as an IN list.
                       strJoin.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory  img ");
                       strJoin.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                       strJoin.Append("  WHERE ndx.Id=Dl.ParId  ");
                       strJoin.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                       strJoin.Append("  AND ndx.VchCode='" + BillNumberID + "') img ON  1=1  left join Stock d on a.ktypeid=d.typeId , ");
                       strJoin.Append(" (select SUM(QTY) AS qty FROM BakDly where Vchcode in(" + BillNumberID + ")) g,  ");
                       strJoin.Append(" (select SUM(total*(1-discount)) AS YouHui FROM BakDly where Vchcode in(" + BillNumberID + ")) h ");
                       strJoin.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + order);
                   }
                   else if (BillTypeID == "36")
                   {
                       // Type 36 groups the quantity and discount sums by voucher. It also adds
                       // the first usedtype '2' line of BakDly as the paying account and its id.
                       strJoin.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                       strJoin.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                       strJoin.Append(" '' as SumQty , ");
                       strJoin.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                       strJoin.Append("  ''  as FreeTotal , ");
                       strJoin.Append(" '' as BillTotal ,  ");
                       strJoin.Append(" case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,w.PayATypeID, w.PayMoneyAccount,img.img FileName  ");
                       strJoin.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                       strJoin.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                       strJoin.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                       strJoin.Append("  WHERE ndx.Id=Dl.ParId  ");
                       strJoin.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                       strJoin.Append("  AND ndx.VchCode='" + BillNumberID + "') img ON  1=1  left join Stock d on a.ktypeid=d.typeId   ");
                       strJoin.Append("  LEFT JOIN  (select Vchcode,SUM(QTY) AS qty FROM BakDly where Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) g ON g.Vchcode=a.Vchcode  ");
                       strJoin.Append("  LEFT JOIN  (select Vchcode,SUM(total*(1-discount)) AS YouHui FROM BakDly where Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) h ON h.Vchcode=a.Vchcode  ");
                       strJoin.Append("   LEFT JOIN  ( select TOP 1 b.Vchcode,a.FullName PayMoneyAccount,b.atypeid PayATypeID FROM BakDly b LEFT JOIN atypecw a ON a.typeId=b.atypeid where Vchcode in(" + BillNumberID + ") AND usedtype='2')w  ON w.Vchcode=a.Vchcode ");
                       strJoin.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + order);
                   }
                   else
                   {
                       // Other draft bills look up the paying account through scalar subqueries
                       // over lines with usedtype '2' and goodsno '0', leaving out the account id
                       // '000040000390000'.
                       strJoin.Append(" select '' STypeID,  (select top 1 ac.fullname  from BakDly c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                       strJoin.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from BakDly c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                       strJoin.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayATypeID, a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                       strJoin.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_,  ");
                       // SumQty sums absolute line-unit quantities from g. FreeTotal is the
                       // absolute YouHui, the negated debittotal of usedtype '6' DlyA rows, and
                       // BillTotal is a.Total minus YouHui. Example: a.Total 500 with debittotal
                       // summing to -20 gives YouHui 20, FreeTotal 20 and BillTotal 480. With no
                       // usedtype '6' rows, h.YouHui is null, so FreeTotal and BillTotal come back
                       // null.
                       strJoin.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                       strJoin.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                       strJoin.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                       strJoin.Append(" CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                       strJoin.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                       strJoin.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                       strJoin.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                       strJoin.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                       strJoin.Append("  WHERE ndx.Id=Dl.ParId  ");
                       strJoin.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                       strJoin.Append("  AND ndx.VchCode='" + BillNumberID + "') img ON  1=1  left join Stock d on a.ktypeid=d.typeId  ");
                       strJoin.Append(" LEFT JOIN (select BakDly.Vchcode, SUM(ABS(QTY/T.UnitRate))  AS qty FROM BakDly left join T_Jxc_PtypeUnit t on BakDly.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + BillNumberID + ") GROUP BY BakDly.Vchcode) g ON g.Vchcode=a.Vchcode  ");
                       strJoin.Append(" LEFT JOIN (select Vchcode, -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) h ON h.Vchcode=a.Vchcode ");
                       strJoin.Append(" LEFT JOIN (select Vchcode, -SUM(TOTAL) AS SKTOTAL FROM BakDly  ");
                       strJoin.Append(" where  usedtype='2'  AND Vchcode in(" + BillNumberID + ") GROUP BY Vchcode) i ON i.Vchcode=a.Vchcode  ");
                       strJoin.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + order);
                   }
                   break;
               case "Woolaudit":
               case "Woolprocess":
                   // Audited and processed account bills read quantities from Dlybuy and discounts
                   // from usedtype '1' DlyA rows, while ReTotal is still the absolute voucher
                   // total.
                   if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                   {
                       strJoin.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                       strJoin.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                       strJoin.Append(" '' as SumQty , ");
                       strJoin.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                       strJoin.Append(" '' as FreeTotal , ");
                       strJoin.Append(" '' as BillTotal ,  ");
                       strJoin.Append("  case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                       strJoin.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId ");
                       strJoin.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img");
                       strJoin.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                       strJoin.Append("  WHERE ndx.Id=Dl.ParId  ");
                       strJoin.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                       strJoin.Append("  AND ndx.VchCode='" + BillNumberID + "') img ON  1=1  left join Stock d on a.ktypeid=d.typeId left join Btype c on a.btypeid=c.typeId, ");
                       strJoin.Append(" (select SUM(QTY) AS qty FROM Dlybuy where Vchcode in(" + BillNumberID + ")) g,  ");
                       strJoin.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='1' and Vchcode in(" + BillNumberID + ")) h, ");
                       strJoin.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA  ");
                       strJoin.Append(" where( ATypeid LIKE '0000100005%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + BillNumberID + ") ) i ");
                       strJoin.Append("  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + order);
                   }
                   else
                   {
                       // The table behind SumQty follows the same bill-type rule as the detail
                       // list: 34 and 6 use Dlybuy, 11 and 45 use Dlysale, and anything else uses
                       // DlyOther.
                       string tytable = "DlyOther A ";
                       if (BillTypeID == "34" || BillTypeID == "6")
                       {
                           tytable = "Dlybuy A";
                       }
                       else if (BillTypeID == "11" || BillTypeID == "45")
                       {
                           tytable = "Dlysale A";
                       }
                       strJoin.Append(" select '' STypeID, (select top 1 ac.fullname  from dlya c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                       strJoin.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'     and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from dlya c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                       strJoin.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'    and  c.usedtype='2'   ) as PayATypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                       strJoin.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                       strJoin.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                       strJoin.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                       strJoin.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                       strJoin.Append("  CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                       strJoin.Append("  case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                       strJoin.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                       strJoin.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                       strJoin.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                       strJoin.Append("  WHERE ndx.Id=Dl.ParId  ");
                       strJoin.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                       strJoin.Append("  AND ndx.VchCode='" + BillNumberID + "') img ON  1=1  left join Stock d on a.ktypeid=d.typeId , ");
                       // g, h and i are single-row aggregates cross joined to the header. When
                       // BillNumberID holds several codes, each header row therefore shows sums
                       // taken over all of them.
                       strJoin.Append(" (select SUM(ABS(QTY/T.UnitRate)) AS qty FROM " + tytable + "  left join T_Jxc_PtypeUnit t on A.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + BillNumberID + ")) g,  ");
                       strJoin.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + BillNumberID + ")) h, ");
                       strJoin.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA");
                       strJoin.Append(" where  Vchcode in(" + BillNumberID + ")  AND usedtype='2' ) i ");
                       strJoin.Append("  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + order);
                   }
                   break;
               case "Woolorder":
                   if (BillTypeID == "301")
                   {
                       BillTypeID = "150";
                   }
                   if (BillTypeID == "300")
                   {
                       BillTypeID = "151";
                   }
                   // Order headers come from DlyndxOrder. isUsed is 1 when the summed ToQty of the
                   // order's lines is positive. SumQty and SumTotal come from the lines' unit
                   // quantities and discounttotal rather than from the header total.
                   strJoin.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,CASE WHEN gg.ToQty>0 THEN 1 ELSE 0 END AS isUsed,'' kTypeID2_,'' KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                   strJoin.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.btypeid AS bTypeID_,a.etypeid AS eTypeID_,a.ktypeid AS kTypeID_,a.ProjectID AS dTypeID_,a.NUMBER as BillCode,a.date as BillDate, ");
                   strJoin.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                   strJoin.Append("  CASE WHEN Cast( g.Total as int)= g.Total THEN Cast(Cast( g.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(g.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                   strJoin.Append("  '' as FreeTotal , ");
                   strJoin.Append(" '' as BillTotal ,  ");
                   strJoin.Append(" case WHEN Cast( abs(g.Total) as int)= abs(g.Total) THEN Cast(Cast( abs(g.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                   strJoin.Append(" from DlyndxOrder a  LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                   strJoin.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                   strJoin.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                   strJoin.Append("  WHERE ndx.Id=Dl.ParId  ");
                   strJoin.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                   strJoin.Append("  AND ndx.VchCode='" + BillNumberID + "') img ON  1=1  left join Stock d on a.ktypeid=d.typeId left join (select Vchcode, SUM(toqty) ToQty  FROM    ");
                   strJoin.Append(" BakDlyOrder   ");
                   strJoin.Append(" where Vchcode in(" + BillNumberID + ") group by  Vchcode  ) gg on gg.vchcode=a.vchcode left join    ");
                   strJoin.Append(" (select Vchcode,SUM(QTY/T.UnitRate) AS qty,sum(discounttotal) as Total FROM BakDlyOrder  left join T_Jxc_PtypeUnit t  on BakDlyOrder.PtypeId=t.PtypeId and BakDlyOrder.Unit=t.nUnit  where Vchcode in(" + BillNumberID + ") group by Vchcode) g on g.Vchcode=a.Vchcode  ");
                   // The GROUP BY over the header and joined columns returns one row per distinct
                   // combination. Ordering swaps a.Total for g.Total because SumTotal here is
                   // built from g.
                   strJoin.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   GROUP   BY a.orderover, a.auditleveal, a.vchcode,a.btypeid,a.Number,a.vchtype,");
                   strJoin.Append(" a.inputno,E2.fullname ,c.typeId ,  a.date, c.usercode,c.fullname");
                   strJoin.Append(" ,  a.etypeid,a.ktypeid,a.ProjectID,b.fullname,DE.usercode,DE.fullname , ");
                   strJoin.Append(" d.usercode,d.fullname,gg.ToQty,g.qty,g.Total,a.summary ,a.total ,img.img      " + order.Replace("a.Total", "g.Total"));
                   break;
               default:
                   strJoin.Append(" ");
                   break;

           }
           // Every branch above only builds strJoin; the statement runs once, here.
           DataTable tb = new DataTable();
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strJoin.ToString(), tb);
       }
       public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
       {
           // PNum, BNum, KNum, ANum, SNum and ENum are all members here, filled through
           // getUserPower before any branch reads them.
           getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
           string FileBillID = Billtype.GetBillTypeid(BillType, EditionName).Trim();
           BillCode = SqlText(BillCode);
           Comment = SqlText(Comment);
           StringBuilder strJoin = new StringBuilder();
           string order = "";
           // SortID 3 and 4 order by Total as a number, and 5 orders by BillDate newest first.
           // Other values add no ordering.
           if (SortID != null)
           {

               if (SortID.ToString().Trim() == "3")
               {
                   order = " order by cast(Total as DECIMAL(10,2)) desc  ";
               }
               else if (SortID.ToString().Trim() == "4")
               {
                   order = " order by cast(Total as DECIMAL(10,2)) asc  ";
               }
               else if (SortID.ToString().Trim() == "5")
               {
                   order = " order by BillDate   desc  ";
               }
           }

           string Left = "";
           string Tw_left = "";
           string lxp_sql = "";
           string jhsql = string.Empty;
           string Ty_BillType = "";
           // Bill types 7 and 8 are mapped to 150 and 151 before Ty_BillType compares vchtype with
           // @BillType.
           if (BillType == "7")
           {
               BillType = "150";
           }
           if (BillType == "8")
           {
               BillType = "151";
           }
           // Ty_BillType filters on vchtype only when a bill type was given; the value itself
           // arrives through @BillType.
           if (BillType != "")
           {
               Ty_BillType = " and a.vchtype = @BillType";
           }
           string leftWhere = "";
           // joinSql stays empty unless a product filter is given; when one is, it carries an IN
           // subquery on vchcode.
           string joinSql = "";
           DataTable tb;


           switch (IsBusiness.Trim())
           {
               case "Woolorder":
                   string Left2 = "";
                   string Where2 = "";
                   string Where = "";
                   // With a product filter, joinSql keeps only orders that have a BakDlyOrder line
                   // whose PtypeId starts with PTypeID_ and that also match the other filters.
                   // PTypeID_ must not be null, because ToString is called on it here.
                   if (PTypeID_.ToString() != "")
                   {
                       // User '00001' gets no right joins. Other users get Belrator_BRight,
                       // Belrator_KRight, Belrator_pRight and Belrator_ERight joins according to
                       // BNum, KNum, PNum and ENum, each with an Etypeid=@UserID test.
                       if (UserID == "00001")
                       {
                           Left2 = "  ";
                           Where2 = "   ";
                       }
                       else
                       {
                           if (BNum == "1")
                           {
                               Left2 = "  ";
                           }
                           else
                           {
                               Left2 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                               Where = " and wb.Etypeid=@UserID ";
                               if (KNum != "1")
                               {
                                   Left2 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                                   Where = " and wb.Etypeid=@UserID ";
                               }
                           }
                           if (PNum == "1")
                           {
                               Where2 = "  ";
                           }
                           else
                           {
                               Where2 = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                               Where = Where + " and kk.Etypeid=@UserID  ";
                           }
                           if (ENum == "1")
                           {
                               Left = "";
                           }
                           else
                           {
                               Left = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                               leftWhere = " and kE.Etypeid=@UserID ";
                           }
                           if (ENum == "1")
                           {
                               Left = "";
                           }
                           else
                           {
                               Left = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                               leftWhere = " and kE.Etypeid=@UserID ";
                           }
                       }
                       string PTypeDjSql = "";
                       joinSql = " and  a.vchcode in (   select a.Vchcode from BakDlyOrder b " + Where2 + ",DlyNdxOrder a " + Left + Left2 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'  " +
                          " and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (a.VchType='150'  or  a.VchType='151' )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'    " + Where + leftWhere +
                               " and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate " + PTypeDjSql + "  group by a.Vchcode) ";
                   }

                   if (ZT != "")
                   {
                       if (ZT == "0")
                       {
                           lxp_sql = " and a.draft='1' ";
                       }
                       else if (ZT == "1")
                       {
                           lxp_sql = " and a.draft='1' ";  
                       }

                   }

                   // ZT '0' keeps orders where both orderover and userover are '0'. ZT '1' keeps
                   // orders where either one is '1'. An empty ZT adds no status filter.
                   if (ZT != "")
                   {

                       if (ZT == "0")
                       {
                           lxp_sql = " and a.orderover='0' and a.userover='0' ";

                       }
                       else if (ZT == "1")
                       {
                           lxp_sql = " and (a.orderover='1' or a.userover='1') ";
                       }

                   }
                   // Left, Left2, Where and Where2 are reset because the outer query builds its
                   // own right joins. leftWhere keeps whatever the employee-right block last set.
                   Left = "";
                   Left2 = "";
                   Where = "";
                   Where2 = "";
                   if (UserID == "00001")
                   {
                       Left2 = "  ";
                       Where2 = "   ";
                   }
                   else
                   {
                       if (BNum == "1")
                       {
                           Left2 = "  ";
                       }
                       else
                       {
                           // Without full partner rights, the partner right is required. When
                           // warehouse rights are not full as well, the warehouse right is also
                           // required.
                           Left2 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                           Where = " and wb.Etypeid=@UserID ";
                           if (KNum != "1")
                           {
                               Left2 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                               Where = " and wb.Etypeid=@UserID and k.Etypeid=@UserID ";
                           }
                       }
                       if (PNum == "1")
                       {
                           Where2 = "  ";
                       }
                       else
                       {
                           Where2 = " , Belrator_pRight kk     ";
                       }
                       if (ENum == "1")
                       {

                           Left = "";
                       }
                       else
                       {
                           Left = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                           leftWhere = " and kE.Etypeid=@UserID ";
                       }
                       if (ENum == "1")
                       {

                           Left = "";
                       }
                       else
                       {
                           Left = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                           leftWhere = " and kE.Etypeid=@UserID ";
                       }
                   }
                   // The order search joins Vchtype for the bill type name and employee g for the
                   // entering user through InputNo. It formats the date with CONVERT style 121 cut
                   // to 10 characters, giving yyyy-mm-dd, and renders Total with two decimals.
                   strJoin.Append(" select  a.orderover IsOver, a.auditleveal Ifaudit, a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,c.typeId btypeid,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                   strJoin.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");
                   strJoin.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.Total as decimal(18,2)) as varchar(20)) END as Total    ");
                   strJoin.Append(" from Vchtype e ,employee g  ,DlyndxOrder a  " + Left + Left2 + " left join employee f on  f.typeid=a.etypeid left join  btype c on  a.btypeid=c.typeId left join Department DE on a.projectid=DE.typeId ");
                   strJoin.Append(" left join Stock d on  d.typeid=a.ktypeId   ");
                   strJoin.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' ");
                   strJoin.Append(" and a.ktypeid like @KTypeID + '%'   AND a.projectid like @DTypeID + '%' ");
                   strJoin.Append(" and a.etypeid like @ETypeID + '%'  and a.Number like '" + BillCode + "%' " + leftWhere + Ty_BillType + " and a.summary like '" + Comment + "%'    ");
                   // Only orders of types 150 and 151 with draft '2' are listed. joinSql, lxp_sql
                   // and Where append the product, status and right filters.
                   strJoin.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate and (a.vchtype='150' or a.vchtype='151') and " + " " + " A.draft='2'     " + joinSql + Tw_left + lxp_sql + Where);
                   strJoin.Append("    " + order);
                   break;
               default:
                   // joinSql2 holds the draft value the query compares: '2' for Woolprocess and
                   // '1' for Wooldraft. For any other IsBusiness it keeps its initial text, and
                   // that text is what draft is compared with.
                   string joinSql2 = "aabbccdd";
                   string Left3 = "";
                   string Where3 = "";
                   string lxp_Left2 = "";
                   string LeftWhare = "";
                   string Wherealias = "";
                   string LeftWhare2 = "";
                   // A product filter restricts results to vouchers that have a matching detail
                   // line. The right joins for that inner query are built first.
                   if (PTypeID_.ToString() != "")
                   {
                       string PTypeDjSql = "";
                       if (UserID == "00001")
                       {
                           Where3 = "  ";
                           Left3 = "   ";
                       }
                       else
                       {
                           if (BNum == "1")
                           {
                               Where3 = "  ";
                           }
                           else
                           {
                               Where3 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   ";
                               PTypeDjSql = "  and wb.Etypeid=@UserID  ";
                               if (KNum != "1")
                               {
                                   Where3 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   left join Belrator_KRight k on a.ktypeid=k.RightID    ";
                                   PTypeDjSql = "  and wb.Etypeid=@UserID and k.Etypeid=@UserID    ";
                               }
                           }
                           if (PNum == "1")
                           {
                               Left3 = "  ";
                           }
                           else
                           {
                               Left3 = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                               PTypeDjSql = PTypeDjSql + "  and kk.Etypeid=@UserID   ";
                           }
                           if (ENum == "1")
                           {
                               Left = "";
                           }
                           else
                           {
                               Left = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                               leftWhere = " and kE.Etypeid=@UserID ";
                           }
                       }
                       // For processed bills, the matching line may be in Dlybuy (types 34 and 6),
                       // Dlysale (45 and 11) or DlyOther (17, 12 and 21). The three selections are
                       // combined with union all.
                       if (IsBusiness.Trim() == "Woolprocess")
                       {
                           joinSql2 = "2";
                           joinSql = " and  a.vchcode in (   select a.Vchcode from Dlybuy b " + Left3 + ",DlyNdx a " + Left + Where3 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'  " +
                              " and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (a.vchtype='34' or  a.vchtype='6'      )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + PTypeDjSql + leftWhere + "   group by a.Vchcode " +
                               "     union all " +
                               "   select a.Vchcode from Dlysale b " + Left3 + ",DlyNdx a " + Left + Where3 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'  " +
                               " and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (  a.vchtype='45' or a.vchtype='11' or a.vchtype='45'     )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + PTypeDjSql + leftWhere + "  group by a.Vchcode " +
                               "      union all " +
                               "   select a.Vchcode from DlyOther b " + Left3 + ",DlyNdx a " + Left + Where3 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'  " +
                               " and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (    a.vchtype='17' or a.vchtype='12' or a.vchtype='21' )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + PTypeDjSql + leftWhere + "   group by a.Vchcode" +
                               "   ) ";
                       }
                       else if (IsBusiness.Trim() == "Wooldraft")
                       {
                           // Draft bills look for the line in BakDly across the full type list and
                           // require AuditState '-1' on the header.
                           joinSql2 = "1";
                           joinSql = " and  a.vchcode in (   select a.Vchcode from BakDly b " + Left3 + ",DlyNdx a " + Left + Where3 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'  " +
                                " and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='17' or a.vchtype='12' or a.vchtype='6' or a.vchtype='12' or a.vchtype='21'  or a.vchtype='140'  or a.vchtype='141' )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + PTypeDjSql + leftWhere + " and a.AuditState='-1' group by a.Vchcode) ";
                       }
                   }

                   if (IsBusiness.Trim() == "Woolprocess")
                   {
                       joinSql2 = "2";
                   }
                   else if (IsBusiness.Trim() == "Wooldraft")
                   {
                       joinSql2 = "1";
                   }
                   // DJTQ '0' limits the list to bills entered by ETypeID2_, matched against
                   // InputNo.
                   if (DJTQ == "0")
                   {
                       jhsql = " and a.InputNo=@ETypeID2 ";
                   }
                   // For the outer query, user '00001' gets plain partner and warehouse joins.
                   // Other users get right joins and tests according to BNum, KNum and ENum;
                   // product rights are applied only inside joinSql.
                   if (UserID == "00001")
                   {
                       LeftWhare = " left join  btype c on  a.btypeid=c.typeId ";
                       LeftWhare2 = "";
                       lxp_Left2 = " left join Stock d on  d.typeid=a.ktypeId ";
                       Wherealias = "";
                   }
                   else
                   {
                       if (BNum == "1")
                       {
                           LeftWhare = " left join  btype c on  a.btypeid=c.typeId ";
                           LeftWhare2 = "";
                       }
                       else
                       {
                           LeftWhare = " left join  btype c on  a.btypeid=c.typeId left join Belrator_BRight wb on c.typeid=wb.RightID   ";
                           LeftWhare2 = " and wb.Etypeid=@UserID   ";
                       }
                       if (KNum == "1")
                       {
                           lxp_Left2 = " left join Stock d on  d.typeid=a.ktypeId ";
                           Wherealias = "";
                       }
                       else
                       {
                           lxp_Left2 = " left join Stock d on  d.typeid=a.ktypeId left join Belrator_KRight k on d.typeid=k.RightID  ";
                           Wherealias = "  and k.Etypeid=@UserID  ";
                       }
                       if (ENum == "1")
                       {
                           Left = "";
                       }
                       else
                       {
                           Left = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                           leftWhere = " and kE.Etypeid=@UserID ";
                       }
                   }
                   // The union is wrapped as the derived table AA, so a single ORDER BY on its
                   // output columns covers both parts.
                   strJoin.Append(" SELECT * FROM( ");
                   strJoin.Append(" select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                   strJoin.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");
                   strJoin.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.Total as decimal(18,2)) as varchar(20)) END as Total    ");
                   strJoin.Append(" from Vchtype e ,employee g,Dlyndx a " + Left + " left join employee f on  f.typeid=a.etypeid " + LeftWhare + lxp_Left2 + " left join Department DE on a.projectid=DE.typeId ");
                   strJoin.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' " + leftWhere);
                   strJoin.Append(" and draft='" + joinSql2 + "'   and a.ktypeid like @KTypeID + '%'   AND a.projectid like @DTypeID + '%' ");
                   strJoin.Append(" and a.etypeid like @ETypeID + '%' " + jhsql + "  and a.Number like '" + BillCode + "%'  and a.RedWord='F' " + Ty_BillType + " and a.summary like '" + Comment + "%' " + LeftWhare2 + Wherealias);
                   // The first part lists bills of types 34, 45, 11, 6, 21, 140, 12, 141 and 17
                   // whose RedWord is 'F'.
                   strJoin.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate   and (  a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='6' or a.vchtype='21'  or a.vchtype='140' or a.vchtype='12' or a.vchtype='141' or a.vchtype='17' ) " + joinSql + "   ");
                   // Bills of types 66, 93, 4, 36 and 35 are added only when no product filter is
                   // given. Their warehouse code and name are empty strings.
                   if (PTypeID_.ToString() == "")
                   {
                       strJoin.Append("  union all   select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                       strJoin.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,'' as KTypeCode, '' as KTypeName,g.fullname UserName,a.summary Comment,    ");
                       strJoin.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.Total as decimal(18,2)) as varchar(20)) END as Total    ");
                       strJoin.Append(" from Vchtype e ,employee g,Dlyndx a  " + Left + " left join employee f on  f.typeid=a.etypeid " + LeftWhare + lxp_Left2 + " left join Department DE on a.projectid=DE.typeId ");
                       strJoin.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' " + leftWhere);
                       strJoin.Append(" and draft='" + joinSql2 + "'   and a.ktypeid like @KTypeID + '%'  AND a.projectid like @DTypeID + '%'  ");
                       strJoin.Append(" and a.etypeid like @ETypeID + '%' " + jhsql + "  and a.Number like '" + BillCode + "%'  and a.RedWord='F' " + Ty_BillType + " and a.summary like '" + Comment + "%' " + LeftWhare2 + Wherealias);
                       strJoin.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate   and (a.vchtype='66' or a.vchtype='93' or a.vchtype='4' or a.vchtype='36' or a.vchtype='35')    ");
                   }
                   strJoin.Append(" )AA   " + order);
                   break;
           }
           tb = new DataTable();
           // Every @ name used in the SQL text is supplied here, and a null argument becomes an
           // empty string.
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strJoin.ToString(), tb, new SqlParameter("@BTypeID", BTypeID_ ?? ""), new SqlParameter("@ETypeID", ETypeID_ ?? ""), new SqlParameter("@ETypeID2", ETypeID2_ ?? ""),
               new SqlParameter("@KTypeID", KTypeID_ ?? ""), new SqlParameter("@DTypeID", DTypeID_ ?? ""), new SqlParameter("@PTypeID", PTypeID_ ?? ""), new SqlParameter("@BillType", BillType ?? ""),
               new SqlParameter("@BeginDate", BeginDate ?? ""), new SqlParameter("@EndDate", EndDate ?? ""), new SqlParameter("@UserID", UserID ?? ""));

       }
       /// <summary>
       /// Reports virtual stock per product and warehouse. It combines on-hand stock from
       /// GoodsStocks with outstanding order quantities and movements of draft-4 vouchers. Each
       /// source is limited to the requested product and warehouse prefixes and to products and
       /// warehouses other than '00000'. The rights condition from XNStockRightsWhere, built from
       /// PNum and KNum, is applied to the combined rows.
       /// </summary>
       public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
       {
           // PNum and KNum are parameters here, so the by-reference results of getUserPower
           // replace the caller's values before XNStockRightsWhere uses them.
           getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
           DataTable tb = new DataTable();
           StringBuilder strJoin = new StringBuilder();
           string order = "";
           // Sorts 1 and 2 use Qty as a number, and 3 to 6 use Total and Price. Other values leave
           // the rows unordered.
           if (SortID != null)
           {
               if (SortID.ToString().Trim() == "1")
               {
                   order = " order by cast(Qty as DECIMAL(10,2)) desc ";
               }
               else if (SortID.ToString().Trim() == "2")
               {
                   order = " order by cast(Qty as DECIMAL(10,2)) asc  ";
               }
               else if (SortID.ToString().Trim() == "3")
               {
                   order = " order by Total desc  ";
               }
               else if (SortID.ToString().Trim() == "4")
               {
                   order = " order by Total asc  ";
               }
               else if (SortID.ToString().Trim() == "5")
               {
                   order = " order by Price desc  ";
               }
               else if (SortID.ToString().Trim() == "6")
               {
                   order = " order by Price asc  ";
               }
           }
           string leftWhere = "";
           string Where2 = "";
           string Where3 = "";
           // '00000' stands for the whole tree and becomes '%'; any other id becomes a prefix
           // pattern. The queries append another '%', so '0000100001' ends up as '0000100001%%',
           // which LIKE treats as the same prefix.
           if (PTypeID_.Trim() == "00000")
           {
               Where2 = "%";
           }
           else
           {
               Where2 = PTypeID_ + "%";
           }
           if (KTypeID_.Trim() == "00000")
           {
               Where3 = "%";
           }
           else
           {
               Where3 = KTypeID_ + "%";
           }

           // The same prefixes are applied again to the combined rows in leftWhere, except for
           // blank or '00000' ids.
           if (PTypeID_.Trim() != "" && PTypeID_.Trim() != "00000")
           {
               leftWhere = leftWhere + " and mm.ptypeid like '" + PTypeID_ + "%'";
           }
           if (KTypeID_.Trim() != "" && KTypeID_.Trim() != "00000")
           {
               leftWhere = leftWhere + " and mm.ktypeid like '" + KTypeID_ + "%'";
           }
           leftWhere = leftWhere + XNStockRightsWhere("mm.ptypeid", "mm.ktypeid", LoginID, PNum, KNum);
           // Price is the absolute total divided by the absolute quantity, so 300 over 12 gives
           // 25. A zero quantity returns the total instead of dividing.
           strJoin.Append(" select ff.ptypeid PTypeID_,ptype.FullName PTypeName,ff.KtypeId KTypeID_,stock.FullName KTypeName,'' Unit,abs(ff.total) Total,ff.qty Qty ,case when abs(ff.qty)='0' then ff.total else abs(ff.total)/abs(ff.qty) END Price from   ( ");

           // Virtual quantity: waitoutordrqty is added and then subtracted, so the result is Qty +
           // waitinordrqty + inqty + InOrderQty - OutOrderQty - outqty. Example: Qty 100, waitin
           // 5, in 10, InOrder 20, OutOrder 30 and out 8 give 97.
           strJoin.Append(" select mm.ptypeid ,mm.KtypeId, sum((mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty)) qty, ");
           strJoin.Append(" sum(mm.total) total from ( ");
           strJoin.Append(" SELECT ptypeid ptypeid,s.KtypeId, SUM(qty) Qty, SUM(InOrderQty) ");
           strJoin.Append(" AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty,	SUM(inqty) as inqty, SUM(outqty) as outqty ,  ");
           strJoin.Append("  SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty,	SUM(scQty) AS scQty, ");
           strJoin.Append("  SUM(wwQty) AS wwQty,sum(s.total) total ");
           strJoin.Append("  FROM ( ");
           // On-hand rows carry the GoodsStocks qty with zeros in every other quantity column and
           // '0' as total.
           strJoin.Append(" SELECT g.ptypeid,g.KtypeId, g.qty, 0 as InOrderqty, 0 as OutOrderqty   , 0 as inqty,   ");
           strJoin.Append(" 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty,'0' total  FROM   GoodsStocks g  ");
           strJoin.Append(" where   (g.ptypeid LIKE '" + Where2 + "%') AND ( g.Ktypeid LIKE '" + Where3 + "%')  AND EXISTS(SELECT * FROM (select typeId KTypeID  ");
           strJoin.Append(" from  Stock where   typeid!='00000'  	) t WHERE g.KtypeId = t.KtypeID ) 	AND EXISTS(SELECT * FROM ");
           strJoin.Append(" (select typeid PTypeID from   ptype where 	 typeId!='00000') t WHERE g.PtypeId = t.PTypeID) ");

           strJoin.Append("   UNION ALL  ");
           // Open orders with draft 2 and userover 0 contribute their remaining quantity, Qty -
           // ToQty - iniToQty: type 150 into InOrderQty and type 151 into OutOrderQty. Lines where
           // Qty is not above toqty plus iniToQty are skipped.
           strJoin.Append("  Select t.Ptypeid ,t.ktypeid, 0 as Qty,  	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else  ");
           strJoin.Append(" 0 End) as Inorderqty, 	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as  ");
           strJoin.Append(" OutOrderQty 	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 ");
           strJoin.Append(" AS wwQty,sum(t.total) total ");
           strJoin.Append("  FROM(  SELECT b.PtypeId,b.ktypeid, SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype");
           strJoin.Append("  ,sum(b.total) total From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
           strJoin.Append("   Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + Where2 + "%') and  ( b.Ktypeid LIKE '" + Where3 + "%')  ");
           strJoin.Append("  and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM (  	select typeId KTypeID ");
           strJoin.Append(" from   Stock where 	  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) 	AND EXISTS(SELECT * FROM ( 	 ");
           strJoin.Append("  select typeid PTypeID from    ptype where 	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID)   ");
           strJoin.Append("   Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID,t.ktypeid");

           strJoin.Append("  UNION ALL  ");
           // Orders with draft 4 feed the same remaining quantity into waitinordrqty and
           // waitoutordrqty instead.
           strJoin.Append("   Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
           strJoin.Append("   Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , 	Sum(Case When t.VchType=150 Then ");
           strJoin.Append("  Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, 	Sum(Case When t.VchType=151 Then Qty - ");
           strJoin.Append("  ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  FROM( ");
           strJoin.Append("   SELECT b.PtypeId,b.ktypeid, SUM(Qty) ");
           strJoin.Append("  AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total  From bakdlyorder b INNER JOIN  ");
           strJoin.Append("  dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType Where o.Draft = 4 and o.Vchtype in  ");
           strJoin.Append("  (150,151)  and  ( b.Ptypeid LIKE '" + Where2 + "%') and  ( b.Ktypeid LIKE '" + Where3 + "%') and o.userover = 0 	");
           strJoin.Append("  AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( 	select typeId KTypeID from   Stock where 	  ");
           strJoin.Append("   typeid!='00000'		) t WHERE b.ktypeid = t.KtypeID ) 	AND EXISTS(SELECT * FROM ( 	");
           strJoin.Append("   select typeid PTypeID from    ptype where 	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
           strJoin.Append("Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID ,t.ktypeid  ");

           strJoin.Append("UNION ALL   ");
           strJoin.Append(" Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
           strJoin.Append(" Inorderqty, 0 as OutOrderQty	,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,   0 as waitinordrqty, ");
           strJoin.Append("0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");

           // Purchase detail rows with draft 4, pdetail 0 and a vchtype other than 38 count as
           // incoming quantity.
           strJoin.Append("		  SELECT  PtypeId,ktypeid, SUM(ISNULL(QTY,0)) AS InQTY,  ");
           strJoin.Append("	0 AS OutQTY ,sum(total) total FROM      DlyBuy where 	   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ");
           strJoin.Append("	  ( ktypeid LIKE '" + Where3 + "%')  	  AND  (Ptypeid LIKE '" + Where2 + "%')         AND EXISTS(SELECT * FROM ( 		 ");
           strJoin.Append(" select typeId KTypeID from  Stock where 	typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )	 ");
           strJoin.Append("		AND EXISTS(SELECT * FROM (	 	select typeid PTypeID from    ptype where 	  typeId!='00000') 	");
           strJoin.Append("	t WHERE dlybuy.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");

           strJoin.Append("   UNION ALL  ");
           // Sale detail rows count as outgoing with the sign flipped, so a stored -6 becomes an
           // outqty of 6.
           strJoin.Append("   SELECT  PtypeId,ktypeid, 0 AS ");
           strJoin.Append("	InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY,sum(total) total  FROM        DlySale where     draft =4 AND  pdetail = 0   ");
           strJoin.Append("	 AND ( ktypeid LIKE '" + Where3 + "%')  AND  (Ptypeid LIKE '" + Where2 + "%')   AND EXISTS(SELECT * FROM (  	  ");
           strJoin.Append("	select typeId KTypeID from   Stock where 	typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
           strJoin.Append("	AND EXISTS(SELECT * FROM ( 	select typeid PTypeID from   ptype where 	  typeId!='00000') t ");
           strJoin.Append("	 WHERE dlysale.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");

           strJoin.Append("	 UNION ALL  ");
           strJoin.Append("	  SELECT  PtypeId,a.ktypeid, SUM(InQty)  ");
           strJoin.Append("	 AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  FROM    (  ");
           strJoin.Append("	 SELECT    PtypeId,a.ktypeid, Vchtype, 				 ");
           // DlyOther rows are classified as follows. Types 14, 140, 174, 184 and 214 are
           // incoming, and so are types 16 and 21 when the quantity is positive and not red or
           // negative and red. Every other type except 57 is outgoing with the sign flipped.
           // Example: type 21, qty -5, redword 'F' gives OutQty 5. Type 57 rows count in neither
           // column.
           strJoin.Append("	 CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 ");
           strJoin.Append("	  AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    	   THEN  (ISNULL(a.[qty],0)) ");
           strJoin.Append("	  ELSE 0 END AS InQty, CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR ");
           strJoin.Append("	 (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND ");
           strJoin.Append("     a.[redword]='T'))))     THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty ,a.total total	  FROM     ");
           strJoin.Append("   DlyOther a where   a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + Where3 + "%')  AND  ");
           strJoin.Append("	  (Ptypeid LIKE '" + Where2 + "%')  	   AND EXISTS(SELECT * FROM (   select typeId KTypeID from    ");
           strJoin.Append("	   Stock where   typeid!='00000') t WHERE a.ktypeid = t.KtypeID )  AND EXISTS(SELECT * FROM  ");
           strJoin.Append("	  ( 	select typeid PTypeID from   ptype where 	 typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID) ");
           strJoin.Append("		) a GROUP BY PTypeID, Vchtype,a.ktypeid  ");
           strJoin.Append("	");
           strJoin.Append("		) t GROUP BY PTypeID ,t.ktypeid ");
           strJoin.Append("		 ) s GROUP BY ptypeid ,s.KtypeId ");
           // leftWhere applies the prefix and rights filters after all sources are summed per
           // warehouse and product. Names come from left joins, so ids without a ptype or Stock
           // row still appear.
           strJoin.Append(" )mm where 1=1  " + leftWhere + "	group by mm.KtypeId,mm.ptypeid	) ff left join ptype on ff.ptypeid=ptype.typeId  left join Stock on Stock.typeId=ff.KtypeId   " + order);
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strJoin.ToString(), tb);
       }
       /// <summary>
       /// Reports virtual stock per product for the children of PTypeID_, or PTypeID_ itself when
       /// it is a leaf, rolling quantities up to the first j characters of each product id. It uses
       /// the same sources and formula as GetXNStockAreaReport. Product and warehouse rights,
       /// however, apply inside every source through the FROM fragments chosen below, and a
       /// two-unit text column Qty1 is added.
       /// </summary>
       public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
       {
           // PNum and KNum are parameters, so the by-reference results of getUserPower replace the
           // caller's values before the fragments are chosen.
           getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
           DataTable tb = new DataTable();
           StringBuilder strJoin = new StringBuilder();
           string order = "";
           // SortID 1 to 4 sort by Qty or Total as numbers, and any other non-null SortID sorts by
           // PTypeCode. A null SortID adds no ordering.
           if (SortID != null)
           {
               if (SortID.ToString().Trim() == "1")
               {
                   order = " order by cast(Qty as DECIMAL(10,2)) desc ";
               }
               else if (SortID.ToString().Trim() == "2")
               {
                   order = " order by cast(Qty as DECIMAL(10,2)) asc  ";
               }
               else if (SortID.ToString().Trim() == "3")
               {
                   order = " order by cast(Total as DECIMAL(10,2)) desc  ";
               }
               else if (SortID.ToString().Trim() == "4")
               {
                   order = " order by cast(Total as DECIMAL(10,2)) asc  ";
               }
               else
               {
                   order = " order by  PTypeCode ";
               }
           }
           string Left = "";
           string Where = "";
           string lxp_sql = "";
           string lxp_Type = "";
           string lxp_HHH = "";
           string PTypeSql = "";
           string leftWhere = "";
           string Where2 = "";
           string Where3 = "";
           if (PTypeID_.Trim() == "00000")
           {
               Where2 = "%";
           }
           else
           {
               Where2 = PTypeID_ + "%";
           }
           if (KTypeID_.Trim() == "00000")
           {
               Where3 = "%";
           }
           else
           {
               Where3 = KTypeID_ + "%";
           }
           // Each fragment ends with 'where' or with a condition followed by 'and', so the text
           // appended after it completes the WHERE clause. User '00001' reads every table without
           // rights joins.
           if (UserId == "00001")
           {
               Left = " PType P ";
               lxp_sql = " GoodsStocks g where ";
               lxp_Type = " Stock where ";
               lxp_HHH = "  ptype where ";
               PTypeSql = " DlyBuy where ";
               leftWhere = "  DlySale where ";
               Where = " DlyOther a where ";
           }
           else
           {
               // Without full product rights, both the outer product list and the product
               // existence checks go through Belrator_PRight for the user.
               if (PNum == "1")
               {
                   Left = " PType P ";
                   lxp_HHH = " ptype where ";
               }
               else
               {
                   lxp_HHH = "  ptype , Belrator_PRight W  where W.RightID=ptype.typeid and w.Etypeid='" + UserId + "' and ";
                   Left = " (select * from PType P , Belrator_PRight W  where W.RightID=P.typeId and w.Etypeid='" + UserId + "')p ";
               }
               // KNum '1' leaves warehouses open. When only PNum is '1', the detail tables and
               // GoodsStocks join Belrator_KRight; otherwise they join both the warehouse and the
               // product rights.
               if (KNum == "1")
               {
                   Where = " DlyOther a where ";
                   PTypeSql = " DlyBuy where  ";
                   leftWhere = " DlySale where ";
                   lxp_sql = " GoodsStocks g where ";
                   lxp_Type = " Stock where ";
               }
               else if (PNum == "1")
               {
                   Where = " DlyOther a,Belrator_KRight W  where w.RightID=a.KtypeId and w.Etypeid='" + UserId + "' and ";
                   leftWhere = " DlySale,Belrator_KRight W  where w.RightID=DlySale.ktypeId and w.Etypeid='" + UserId + "' and ";
                   PTypeSql = " DlyBuy,Belrator_KRight W  where w.RightID=DlyBuy.ktypeId and w.Etypeid='" + UserId + "' and ";
                   lxp_Type = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                   lxp_sql = "  Belrator_KRight W , GoodsStocks g where w.RightID=g.Ktypeid and w.Etypeid='" + UserId + "' and ";
               }
               else
               {
                   Where = " DlyOther a,Belrator_KRight W,Belrator_PRight wp where w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                   leftWhere = " DlySale,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlySale.KtypeId and DlySale.PtypeId=wp.RightID  and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                   PTypeSql = " DlyBuy,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlyBuy.KtypeId and DlyBuy.PtypeId=wp.RightID  and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                   lxp_Type = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                   lxp_sql = "  Belrator_KRight W , GoodsStocks g,Belrator_PRight wp where w.RightID=g.KtypeId and g.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
               }
           }
           strJoin.Append("  select p.typeId PTypeID_,p.ParId ParID_,p.sonnum Sonnum, p.UserCode PTypeCode,p.FullName PTypeName, ");
           // Qty1 writes the quantity in the second unit followed by the remainder in the first
           // unit. It is empty when Unit2 is blank or UnitRate1 is 0. Example: Qty 27, UnitRate1
           // 12, Unit2 'box' and Unit1 'pc' give '2box3pc'.
           strJoin.Append(" p.Standard PStandard,p.Type PType,p.Unit1 Unit,p.Unit2 Unit2,g.qty Qty  ,g.total ,   CASE WHEN LEN(ISNULL(p.unit2,''))='0' THEN '' WHEN CAST(p.UnitRate1  ");
           strJoin.Append(" AS INT)=0 THEN '' ELSE   ");
           strJoin.Append("  CASE when   CAST(Cast( Cast( g.Qty AS DECIMAL(10,0))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(10,0)) as int) AS  varchar(20))='0'  ");
           strJoin.Append("  THEN    CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
           strJoin.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=CAST(IsNull(g.Qty%p.UnitRate1,'0') AS INT) THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
           strJoin.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1  ");
           strJoin.Append("  ELSE  CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
           strJoin.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=IsNull(g.Qty%p.UnitRate1,'0') THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
           strJoin.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1 END   ");
           strJoin.Append(" end as Qty1   ");
           // The product list is the left side, so products without stock rows still appear, with
           // null Qty.
           strJoin.Append(" FROM   " + Left);
           strJoin.Append(" LEFT JOIN ( ");
           strJoin.Append("     	select mm.ptypeid,(mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty) qty,mm.total total from ( ");
           // LEFT(ptypeid, j) rolls quantities up to the child level: with j 10, products
           // '000010000200001' and '000010000200002' both add to '0000100002'.
           strJoin.Append(" 	SELECT LEFT(ptypeid, " + j + ") ptypeid, SUM(qty) Qty, SUM(InOrderQty) AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, ");
           strJoin.Append("	SUM(inqty) as inqty, SUM(outqty) as outqty , SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, ");
           strJoin.Append("	SUM(scQty) AS scQty,SUM(wwQty) AS wwQty,sum(s.total ) total FROM (SELECT g.ptypeid, g.qty, 0 as InOrderqty, 0 as OutOrderqty  ");
           strJoin.Append(" , 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,'0' total ");
           strJoin.Append(" FROM  " + lxp_sql);
           // Where2 and Where3 already end in '%', so no further wildcard is added in this method.
           strJoin.Append("  (g.ptypeid LIKE '" + Where2 + "') AND ( g.Ktypeid LIKE '" + Where3 + "') ");
           strJoin.Append(" AND EXISTS(SELECT * FROM (select typeId KTypeID from " + lxp_Type + " ");
           strJoin.Append("  typeid!='00000' ");
           strJoin.Append(" 	) t WHERE g.KtypeId = t.KtypeID ) ");
           strJoin.Append("	AND EXISTS(SELECT * FROM (select typeid PTypeID from " + lxp_HHH);
           strJoin.Append("	 typeId!='00000') t WHERE g.PtypeId = t.PTypeID) UNION ALL ");
           strJoin.Append(" Select t.Ptypeid , 0 as Qty, ");
           strJoin.Append(" 	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as Inorderqty, ");
           strJoin.Append("	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as OutOrderQty ");
           strJoin.Append("	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,sum(t.total) total FROM( ");
           strJoin.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype ,sum(b.total) total ");
           strJoin.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
           strJoin.Append(" Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + Where2 + "') and  ( b.Ktypeid LIKE '" + Where3 + "') ");
           strJoin.Append(" and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM ( ");
           strJoin.Append(" 	select typeId KTypeID from  " + lxp_Type);
           strJoin.Append("	  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) ");
           strJoin.Append("	AND EXISTS(SELECT * FROM ( ");
           strJoin.Append("	select typeid PTypeID from  " + lxp_HHH);
           strJoin.Append("	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
           strJoin.Append(" Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID	 ");
           strJoin.Append(" UNION ALL  ");
           strJoin.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , ");
           strJoin.Append("	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, ");
           strJoin.Append("	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  ");
           strJoin.Append(" FROM( ");
           strJoin.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total ");
           strJoin.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType");
           strJoin.Append(" Where o.Draft = 4 and o.Vchtype in (150,151)  and  ( b.Ptypeid LIKE '" + Where2 + "') and  ( b.Ktypeid LIKE '" + Where3 + "') and o.userover = 0");
           strJoin.Append(" 	AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( ");
           strJoin.Append("	select typeId KTypeID from  " + lxp_Type);
           strJoin.Append("	  typeid!='00000'	");
           strJoin.Append("	) t WHERE b.ktypeid = t.KtypeID ) ");
           strJoin.Append("	AND EXISTS(SELECT * FROM ( ");
           strJoin.Append("	select typeid PTypeID from  " + lxp_HHH);
           strJoin.Append("	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID ");
           strJoin.Append(" UNION ALL ");
           strJoin.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty	,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,  ");
           strJoin.Append(" 0 as waitinordrqty, 0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
           strJoin.Append(" SELECT  PtypeId, SUM(ISNULL(QTY,0)) AS InQTY, 0 AS OutQTY,sum(total) total ");
           strJoin.Append(" FROM     " + PTypeSql);
           strJoin.Append("	   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ( ktypeid LIKE '" + Where3 + "')  ");
           strJoin.Append("	  AND  (Ptypeid LIKE '" + Where2 + "')         AND EXISTS(SELECT * FROM ( ");
           strJoin.Append("		select typeId KTypeID from " + lxp_Type);
           strJoin.Append("	typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )");
           strJoin.Append("		AND EXISTS(SELECT * FROM (	 ");
           strJoin.Append("	select typeid PTypeID from  " + lxp_HHH);
           strJoin.Append("	  typeId!='00000') t WHERE dlybuy.PtypeId = t.PTypeID)  ");
           strJoin.Append(" GROUP BY PTypeID, Vchtype UNION ALL SELECT  PtypeId, 0 AS InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY ,sum(total) total");
           strJoin.Append(" FROM      " + leftWhere);
           strJoin.Append("    draft =4 AND  pdetail = 0      AND ( ktypeid LIKE '" + Where3 + "')  AND  (Ptypeid LIKE '" + Where2 + "')  ");
           strJoin.Append(" AND EXISTS(SELECT * FROM (  ");
           strJoin.Append("	 select typeId KTypeID from  " + lxp_Type);
           strJoin.Append("	typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
           strJoin.Append("	 AND EXISTS(SELECT * FROM ( ");
           strJoin.Append("	select typeid PTypeID from " + lxp_HHH);
           strJoin.Append("	  typeId!='00000') t WHERE dlysale.PtypeId = t.PTypeID) ");
           strJoin.Append(" GROUP BY PTypeID, Vchtype UNION ALL ");
           strJoin.Append(" SELECT  PtypeId, SUM(InQty) AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  ");
           strJoin.Append(" FROM    ( SELECT    PtypeId, Vchtype, ");
           strJoin.Append("					CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    ");
           strJoin.Append("	   THEN  (ISNULL(a.[qty],0)) ELSE 0 END AS InQty, ");
           strJoin.Append("					CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T'))))    ");
           strJoin.Append("	   THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty,a.total  total ");
           strJoin.Append("		  FROM      " + Where);
           strJoin.Append("		     a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + Where3 + "')  AND  ");
           strJoin.Append("	   (Ptypeid LIKE '" + Where2 + "')  	   AND EXISTS(SELECT * FROM (  ");
           strJoin.Append("  select typeId KTypeID from  " + lxp_Type);
           strJoin.Append("  typeid!='00000' ) t WHERE a.ktypeid = t.KtypeID )AND EXISTS(SELECT * FROM ( ");
           strJoin.Append("	select typeid PTypeID from " + lxp_HHH);
           strJoin.Append("	 typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID)	) a ");
           strJoin.Append("GROUP BY PTypeID, Vchtype) t GROUP BY PTypeID ");
           // The outer WHERE keeps the direct children of PTypeID_, or PTypeID_ itself when its
           // sonnum is '0'; order is appended last.
           strJoin.Append(" ) s GROUP BY LEFT(ptypeid, " + j + ") )mm	 ) g ON p.TypeID = g.PTypeID ");
           strJoin.Append(" WHERE (P.ParID ='" + PTypeID_ + "' Or (P.TypeID='" + PTypeID_ + "' and P.sonnum='0'))  " + order);
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strJoin.ToString(), tb);
          
       }
    }
}
