/*
 * Builds the SQL Server queries behind the phone interface's reports and the export of base data
 * into a SQLite store, overriding methods inherited from CMBV13. Most report methods call
 * getUserPower first to refresh the right flags, and most turn SortID into an ORDER BY tail. They
 * then build join and filter fragments from those flags, concatenate one statement in a
 * StringBuilder and pass it to the helper returned by DBManager.SQLDBManger.getDbHelper(DbName).
 * Tree-shaped reports take a parent ID plus a length j and group rows by the first len(parent)+j
 * characters of their IDs, so each child row carries the figures of its whole subtree. The SQLite
 * export runs its SQL Server preparation steps first and then copies one query per target table,
 * stopping at the first copy that fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Overrides report and export methods of CMBV13. Helpers called here without a declaration in
    /// this class, such as getUserPower, SqlText, BillNumberInList, BillParameters and
    /// XNStockRightsWhere, come from the base chain, as do the right flags PNum, BNum, KNum, ANum,
    /// SNum and ENum whenever a method does not receive them as parameters.
    /// </summary>
    class CMBV145 : CMBV13
    {
        /// <summary>
        /// Runs the stored procedure PR_Belrator_StockDetail through sql_table_cm, passing a
        /// dictionary of named parameters, and returns a copy of the table it yields. Of the
        /// arguments, only PTypeID_, KTypeID_ and the two dates reach the procedure; every other
        /// value in the dictionary is fixed inside this method.
        /// </summary>
        public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {

            DataTable dt = new DataTable();

            Dictionary<string, object> d = new Dictionary<string, object>();
            // cMode is sent as 3 on every call from this class.
            d["cMode"] = 3;
            d["szPtypeID"] = PTypeID_;
            // A blank or whitespace-only warehouse ID becomes the wildcard %, and any other value
            // is sent trimmed, e.g. ' 00002 ' becomes '00002'. A null KTypeID_ throws
            // NullReferenceException at Trim before any query runs.
            d["szKtypeID"] = KTypeID_.Trim().Length == 0 ? "%" : KTypeID_.Trim();
            d["szBeginDate"] = BeginDate;
            d["szEndDate"] = EndDate;



            // IncludeNotAudit and IsPaging are sent as 0 and OperatorID as the fixed '00001',
            // whatever UserId the caller passed.
            d["IncludeNotAudit"] = 0;
            d["OperatorID"] = "00001";
            d["IsPaging"] = 0;


            // The paging values are still sent, so the parameter list stays complete even though
            // IsPaging is 0.
            d["PageSize"] = 50;
            d["PageIndex"] = 0;
            d["PageTotal"] = 0;

            // The remaining filter keys are all sent as the wildcard %, so this method gives
            // callers no way to narrow the report by them.
            d["ZFTypeID"] = "%";
            d["ZSTypeID"] = "%";

            d["brandid"] = "%";
            d["guige"] = "%";
            d["xinhao"] = "%";
            d["blockno"] = "%";
            d["overdate"] = "%";

            // DataTable.Copy() makes an independent copy of the table sql_table_cm filled, so the
            // caller owns its own instance.
            dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table_cm("PR_Belrator_StockDetail", dt, d).Copy();

            return dt;

        }


        /// <summary>
        /// Prepares helper tables in the SQL Server database named by DbName, then copies base data
        /// into the store at connectstr through one SQLiteFill.SQLiteDataFill call per target name.
        /// It returns false at the first failing step that is tested and true only after the last
        /// copy succeeds. EditionName chooses between two ways of building the price-type list and
        /// is handed on to every copy call.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {

            // isflag stays false until the unit-price procedure runs, so every early return before
            // that point reports failure.
            bool isflag = false;
            StringBuilder sb = new StringBuilder();
            // The price-type table is rebuilt from scratch on every run; the delete and the
            // inserts go into one batch, so a single ExecuteSql call empties and refills it.
            sb.Append(@" Delete From Belrator_PriceType;");
            // For these four edition names the price list comes from the visible columns of
            // T_JXC_PtypePriceColumn; any other EditionName gets the fixed list of seven prices in
            // the else branch.
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
            {
                sb.Append(@"  insert into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName) ");
                // Price codes: RetailPrice becomes 88888 and MinSalePrice 88881, while TradePriceN
                // keeps N and pads it to five characters, with three leading zeros when N is above
                // 9 and four otherwise. TradePrice3 yields '3' and then '00003'; TradePrice12
                // yields '12' and then '00012'.
                sb.Append(@" select case when  DataField='RetailPrice' then '88888' when DataField='MinSalePrice'  then  '88881' else ");
                sb.Append(@" case when  REPLACE(DataField,'TradePrice','')>9 then REPLACE(DataField,'TradePrice','000') else REPLACE(DataField,'TradePrice','0000') end  end DataFieldid, ");
                // Rows are inserted in order of the derived code, and every price is tagged 'Sale'
                // with the column's FieldName as its full name.
                sb.Append(@" DataField,'Sale',FieldName from  T_JXC_PtypePriceColumn  where Visible='1' order by  DataFieldid ");
            }
            else
            {
                sb.Append(@" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                // The fixed codes 00001 to 00005, 88888 and 88881 are the same ones the query
                // branch derives, so the later steps see the same PriceType values whichever
                // branch ran.
                sb.Append(@" Select '00001','TradePrice1','Sale','批发价1';");

                sb.Append(@" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sb.Append(@" Select '00002','TradePrice2','Sale','批发价2';");

                sb.Append(@" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sb.Append(@" Select '00003','TradePrice3','Sale','批发价3';");

                sb.Append(@" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sb.Append(@" Select '00004','TradePrice4','Sale','批发价4';");

                sb.Append(@" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sb.Append(@" Select '00005','TradePrice5','Sale','批发价5';");

                sb.Append(@" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sb.Append(@" Select '88888','RetailPrice','Sale','参考零售价';");

                sb.Append(@" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sb.Append(@" Select '88881','MinSalePrice','Sale','最低售价';");
            }


            // A negative ExecuteSql result counts as failure; zero or more affected rows lets the
            // export go on.
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString()) < 0)
            {
                return isflag;
            }

            sb.Length = 0;
            // PriceTypeID is copied from PriceType, so the later ORDER BY PriceTypeID in the user
            // price step follows code order.
            sb.Append(@" Update Belrator_PriceType Set PriceTypeID=PriceType;");

            if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString()) < 0)
            {
                return isflag;
            }
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
            {
                sb.Length = 0;
                // For the same four editions, a non-empty ShowName replaces the full name and
                // FieldName is used otherwise; a row whose PriceName has no matching DataField
                // keeps the FullName it was inserted with.
                sb.Append(@" update belrator_pricetype set fullname=case when isnull(tp.ShowName,'')='' then tp.FieldName else tp.ShowName END from  T_JXC_PtypePriceColumn tp where tp.DataField=belrator_pricetype.pricename  ");
                if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString()) < 0)
                {
                    return isflag;
                }
            }

            //将价格类型中的数据导入到 Belrator_UserPriceLimit中。

            sb = new StringBuilder();
            // Only the rows of LoginId '00001' are deleted and then refilled, one row per price
            // type in PriceTypeID order.
            sb.Append(@" delete from Belrator_UserPriceLimit WHERE LoginId='00001';  ");


            sb.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");

            sb.Append("    select '00001', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");


            DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString());

            //=============单元更新脚本===========================
            sb = new StringBuilder();
            // Adds one Belrator_Units row for each distinct trimmed unit name in T_Jxc_PtypeUnit
            // that is not stored yet. Each new row gets a GUID from NewID() and an empty UserCode.
            // With names ' Box', 'Box' and 'Pcs' and 'Pcs' already stored, the GROUP BY folds the
            // first two into 'Box', NOT IN drops 'Pcs', and one row is inserted.
            sb.Append(@" Insert Into Belrator_Units(UnitID_,UserCode,FullName ,xiwamaxtime) ");
            // The current local time is formatted in .NET as yyyy-MM-dd HH:mm:ss and written as a
            // string literal into xiwamaxtime.
            sb.Append(@" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(UnitName)) AS FullName ,'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  From T_Jxc_PtypeUnit ");
            sb.Append(@" Where UnitName Is Not Null and LTrim(RTrim(UnitName)) Not In ");
            sb.Append(@" (Select Distinct FullName From Belrator_Units) ");
            sb.Append(@" Group By LTrim(RTrim(UnitName)) ");
            // This step must run before the barcode export below, which finds units by their name
            // in Belrator_Units.
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(sb.ToString()) < 0) { return isflag; }
            //=============单元更新脚本End===========================

            //更新商品单元价格
            isflag = DBManager.SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice");

            // From here on isflag holds the result of the latest step; the unit-price procedure
            // must return true before any copying starts.
            if (!isflag)
            {
                return isflag;
            }


            // atype and fytype are assigned in every branch of the SetMeeting test below, and are
            // then copied to the AType and FeiYong targets.
            string atype = "";
            string fytype = "";





            // The SetMeeting value chooses which pair of ATypecw queries is exported; only the
            // first column of the first row is read.
            string sqlse = " select TypeValues from Belrator_Sysdata where TypeName='SetMeeting' ";


            // Query returns a DataSet, and Tables[0] holds the single result set of this SELECT.
            DataTable dtse = DBManager.SQLDBManger.getDbHelper(DbName).Query(sqlse).Tables[0];



            // With no SetMeeting row the else branch at the end applies; an empty value and the
            // named settings each have their own pair below.
            if (dtse.Rows.Count > 0)
            {
                // Both queries here read the same leaf rows (sonnum '0', not deleted) under three
                // TypeID prefixes. ParId '00004' is moved under '00002' and TypeID '0000200007'
                // under '00001'; atype flags two IDs in Type, while fytype sends Type '0' for
                // every row.
                if (dtse.Rows[0][0].ToString() == "")//默认标准
                {
                    atype = @"Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                    fytype = @"Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,'0' Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                }
                else if (dtse.Rows[0][0].ToString() == "商品流通企业")//商品流通企业
                {
                    // Rows whose ParId starts with 00001 or 00002 get ParID '00000', which lifts
                    // them to the root. The two IDs flagged in Type are pulled in by name, because
                    // neither matches the two LIKE prefixes; they must still be undeleted leaves.
                    atype = @"  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber ,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw    Where (TYPEID like '0000100003%' or  TYPEID LIKE'0000100004%'   or (typeid='0000100016' or  typeid='0000200007'))  and Deleted='0' and sonnum='0' ";
                    // This fytype has no Type column, unlike the atype it is paired with.
                    fytype = @"  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw    Where (  typeid like '0000400006%'   or typeid like '0000400007%' or typeid like '0000400008%')  and Deleted='0' and sonnum='0' ";
                }
                else if (dtse.Rows[0][0].ToString() == "07会计准则")  //07会计准则
                {
                    // Here the WHERE reads (prefix rows that are undeleted leaves) OR one of the
                    // two named IDs, so those two IDs are exported even when they are deleted or
                    // have children.
                    atype = @"   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'      Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200203'  then '1' when typeid='0000100123' then '2' else '0' end Type From ATypecw   Where  (( typeid like '0000100001%' or  typeid LIKE'0000100002%'  or  typeid LIKE'0000100003%')   and Deleted='0' and sonnum='0' )  or ( typeid='0000100123' or  typeid='0000200203')";
                    // fytype moves rows under ParId 00007 and TypeID '00006' itself to the root;
                    // '00006' also matches its own LIKE '00006%' prefix.
                    fytype = @"   Select '00001' as STypeID_,TypeID as TypeID_, Case  When ParId like '00007%' Then '00000'  when TypeID='00006'   Then '00000'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw   Where  (typeid LIKE'0000700013%'   or typeid LIKE'00006%'    or typeid LIKE'0000700014%'  or typeid LIKE'0000700015%')   and Deleted='0' and sonnum='0' ";
                }
                else if (dtse.Rows[0][0].ToString() == "2012会计准则")//2012会计准则
                {
                    // This pair has no sonnum filter, so parent rows are exported as well. atype
                    // leaves out exactly '0000100003' while keeping its descendants, and a LIKE
                    // pattern without % works as an equality test.
                    atype = @"  Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='0000100001' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId like '000020020200001' Then '00000'    When TypeID='0000200007' Then '00001'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'     then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw   Where (TypeID like '0000100003%'    or TypeID like '0000100002%' or TypeID like '0000100001%'     or TypeID like '000020020200001%' )  AND typeId !='0000100003'         and Deleted='0'  ";
                    fytype = @"  Select '00001' as STypeID_,TypeID as TypeID_, Case WHEN  ParId like '00001%' then '00000' WHEN typeid='0000600004'  then '00000'    WHEN typeid='0000600005'  then '00000'  When ParId like '00004%' then '00000'  WHEN    typeId like '0000700013'   Then '00000'  when  typeId like '0000700014'   Then '00000'  when  typeId like '0000700015'   Then '00000'     When TypeID='0000200007' Then '00001'     Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'       then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw         Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000700014%'   or TypeID like '0000700013%'     or TypeID like '0000700015%'    or TypeID like '0000400008%' OR typeId LIKE '0000600004%' OR typeId LIKE '0000600005%'   )      and Deleted='0' ";
                }
                else if (dtse.Rows[0][0].ToString() == "工业企业") //工业企业
                {
                    // atype keeps the leaf filter, while the paired fytype below has no sonnum
                    // test and carries a Type column.
                    atype = @" Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000' When TypeID='0000200007' Then '00001'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'    then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '0000100003%'    or TypeID like '0000100004%'    or TypeID like '0000100005%' or TypeID like '000010001600001%' )     and Deleted='0' and sonnum='0' ";
                    fytype = @"   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw    Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000400008%'   )  and Deleted='0'  ";
                }
                else
                {
                    // Fallback for any other SetMeeting text: as in the third branch, the two
                    // named IDs are taken regardless of Deleted and sonnum.
                    atype = @"     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw      Where ((TYPEID like '0000100001%' or  TYPEID LIKE'0000100002%' )  and Deleted='0' and sonnum='0') or  (typeid='0000100007' or  typeid='0000200004') ";
                    fytype = @"     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw      Where (  typeid like '0000600004%'  or typeid like '0000600005%' or typeid like '0000600006%')   and Deleted='0' and sonnum='0' ";
                }
            }
            else
            {
                // With no SetMeeting row at all, both queries read the same leaf rows under three
                // prefixes; this fytype has no Type column.
                atype = @"Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                fytype = @"Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
            }





            // Each copy call gets the SQL Server helper, a SELECT, a target name, the SQLite
            // connection string and EditionName. A false result ends the export at once, so later
            // targets are left without a copy.
            isflag = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), atype, "AType", connectstr, EditionName);
            if (!isflag)
            {
                return false;
            }

            isflag = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), fytype, "FeiYong", connectstr, EditionName);
            if (!isflag)
            {
                return false;
            }



            //收入
            atype = @"    Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='00005' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId   like '000020020200001' Then '00000'   When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'   then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '00005%'    or TypeID like '00005%' or TypeID like '00005%'    or TypeID like '00005%' )     and Deleted='0'    ";

            // Income takes every undeleted ATypecw row under prefix 00005, parents included.
            // TypeID '00005' itself gets ParID '00000', so it becomes the root of that subtree.
            isflag = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), atype, "Income", connectstr, EditionName);
            if (!isflag)
            {
                return false;
            }

            // Products are every undeleted PType row except the root '00000'. Preprice4 is sent as
            // RetailPrice, recprice as BuyPrice and the barcode trimmed. The LEFT JOIN keeps
            // products that have no Belrator_PtypeStockStandards row, whose HaveStandard and
            // NoStandard then arrive as NULL.
            atype = @" Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)) as BarCode,FullName, Standard,Type,Area,NamePy,Unit1,'0' as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3, Preprice4 AS RetailPrice,recprice AS BuyPrice,MinSalePrice,Comment,rec ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber,'' Vendor,HaveStandard,NoStandard,'' SizeGroupid,'' ColorGroupid,'' BTypeID_,'' BarPlan   From PType  LEFT JOIN Belrator_PtypeStockStandards p ON PType.typeid=p.PtypeId   where  TypeID<>'00000' and   deleted='0'";
            isflag = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), atype, "PType", connectstr, EditionName);


            if (!isflag)
            {
                return false;
            }


            // Unit conversions, including unitprice, are copied only after
            // pr_Belrator_Updateunitsprice has returned true.
            atype = @" Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits;";
            isflag = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), atype, "PTypeUnit", connectstr, EditionName);

            if (!isflag)
            {
                return false;
            }


            //商品条码表 
            atype = @" SELECT gp.PTypeID as PTypeID_, rtrim(ltrim(gp.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar,   '' as SizeID,'' as SizeBar,p.UnitID_ as UnitID_,'1' as SysRow,'' as Comment   From T_Jxc_PtypeUnit gp ,Belrator_Units p  where  gp.UnitName=p.FULLNAME   AND  gp.BarCode<>'' ORDER BY GP.PtypeId  ;";

            // Barcodes reach their unit through an inner join on the unit name, so a name missing
            // from Belrator_Units drops that barcode. Empty barcodes are skipped, and the rows
            // come out ordered by product.
            isflag = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), atype, "PTypeBarCode", connectstr, EditionName);
            if (!isflag)
            {
                return false;
            }
            //往来单位表 

            atype = @"  Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Telandaddress as Area,Area as Tel,Person,Mobile as MoPhone, PostCode,TaxNumber,BankAcount as BankAccount,BankAndAcount as BankName,Fax,Email,NamePy,   case when PrePrice='7'  then '88888'  else     case when  (CAST(PrePrice AS INT)-3)>=10 then          '000'+cast  ((CAST(PrePrice AS INT)-3) AS  varchar(100))  else        case when CAST(PrePrice AS INT)-1>5 then   case when CAST(PrePrice AS INT)-1>6 then        '0000'+cast  (( CAST(PrePrice AS INT)-3) AS  varchar(100)) else '0000'+cast  ((CAST(PrePrice AS INT)-2) AS  varchar(100)) end          else '0000'+cast  ((CAST(PrePrice AS INT)-1) AS  varchar(100)) end        end  end       AS PriceType,  Comment,rec ROWINDEX,ARTotal,APTotal,RDate AS ArApDate,IsClient as IsClient ,TelAndAddress address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber ,etypeid ETypeID   From BType where TypeID<>'00000' and deleted='0';";

            // Business units, without the root and deleted rows. PrePrice becomes a PriceType
            // code: '7' maps to 88888. Otherwise, with n the integer value, the code is
            // '000'+(n-3) when n-3 is 10 or more, '0000'+(n-3) when n-1 is above 6, '0000'+(n-2)
            // when n-1 is 6, and '0000'+(n-1) in all other cases. So 2 gives 00001, 8 gives 00005
            // and 13 gives 00010. The '7' test has to come first, because 7 would otherwise take
            // the n-2 path and give 00005.
            isflag = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), atype, "BType", connectstr, EditionName);

            if (!isflag)
            {
                return false;
            }
            // Employees, without the root and deleted rows, each flagged IsEmployee '1', with
            // address sent as Area.
            atype = @"Select '00001' as STypeID_,'1' as IsEmployee,TypeID as TypeID_,ParID,Leveal,Sonnum, Soncount,UserCode,FullName,Tel,address as Area,Birthday,NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Employee where deleted='0' and TypeID<>'00000';";
            isflag = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), atype, "Employee", connectstr, EditionName);
            if (!isflag)
            {
                return false;
            }


            // Warehouses are filtered only on deleted, so the root row '00000' is exported here,
            // unlike with products, units and employees.
            atype = @"Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Stock where deleted='0'; ";
            isflag = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), atype, "Stock", connectstr, EditionName);
            if (!isflag)
            {
                return false;
            }


            // Departments have the same shape as Stock, and their root row is included as well.
            atype = @" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Department where deleted='0';";
            isflag = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), atype, "Department", connectstr, EditionName);
            if (!isflag)
            {
                return false;
            }


            // Price history from Price: sale price and discount per unit and product, with the
            // cost, buy-discount and date fields sent as constants.
            atype = "Select BTypeID as BTypeID_,PTypeID as PTypeID_,'1' as Ucode,'0' as CostPrice,SalePrice,'1' as BuyDiscount,Discount as SaleDiscount,'' as BuyDate,'' as SaleDate From Price;";
            isflag = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), atype, "PriceTrack", connectstr, EditionName);


            if (!isflag)
            {
                return false;
            }
            // Batch stock comes out as one row per warehouse, product, quantity, block number and
            // production date. The LEFT JOIN to GoodsStocksCost adds no column, and the GROUP BY
            // folds back the duplicates it creates when several cost rows share a product and
            // block number. It also merges stock rows that agree on all five values. Price and
            // Total are sent as '0', BlockNo becomes GoodsNumber, and ProDate is converted with
            // style 120.
            atype = @" Select GS.KTypeID as KTypeID_,GS.PTypeID as PTypeID_,GS.Qty, '0' AS Price,  '0' AS Total,'' as ColorID,'' as SizeID,GS.BlockNo as GoodsNumber,   '' as ProduceDate,Convert(varchar(100),ISNULL(GS.ProDate,''),120) as ValidDate,   '' as InOutFactoryDate,'0' as GoodsOrder,'0' as IsPrivateAdd From GoodsStocks GS   LEFT JOIN GoodsStocksCost GSC ON GS.PtypeId=GSC.PtypeId AND GS.BlockNo=GSC.BlockNo group by  GS.KTypeID,GS.PTypeID ,gs.qty,gs.BlockNo,gs.ProDate; ";

            isflag = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), atype, "GoodsStocks", connectstr, EditionName);


            if (!isflag)
            {
                return false;
            }


            //将表T_CW_Abstract中的数据导入到 Belrator_Comment中。
            atype = @"select   id TypeID_,case when  T_CW_Abstract.parid='0' then '00000'  else T_CW_Abstract.parid end ParID,'' Leveal,isnull(sonnum,'0') Sonnum,'' Soncount,  UserCode  ,Abstract FullName ,''   Comment,'' deleted,'0' RowIndex,'0' tag     from T_CW_Abstract  left join   (select case when  parid='0' then '00000'  else parid end ParID,count(*) sonnum from T_CW_Abstract group by parid )d   on d.parid=T_CW_Abstract.id  ";
            // Summary texts from T_CW_Abstract are exported as a tree. A parid of '0' becomes the
            // root '00000', and Sonnum counts the rows whose parid equals this row's id: an id
            // with two children gets 2, while a leaf finds no match in the LEFT JOIN and isnull
            // turns its NULL into '0'.
            isflag = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName), atype, "Belrator_Comment", connectstr, EditionName);
            if (!isflag)
            {
                return false;
            }
            // Reached only after every copy has returned true.
            return true;

        }



        /// <summary>
        /// Lists receivable and payable balances for the children of a BType node. Each row is a
        /// unit whose ParID is BTypeID_, or the node itself when it is a leaf. Its ARTotal,
        /// APTotal, YRTotal and YPTotal are sums over every undeleted BType row whose typeId begins
        /// with that row's ID, cut to len(BTypeID_)+j characters.
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // BNum is passed by ref, so the value tested below is whatever it holds after
            // getUserPower, which can differ from the caller's argument.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            string bbs = "";
            string ss = "";

            if (UserId == "00000")
            {
                bbs = " BType B ";
                ss = " where ";

            }
            // BNum '1' reads all of BType. Any other value builds the list from the
            // Belrator_BRight rows of UserId, and ss puts the same right into the inner sum, so
            // only permitted units are totalled. This if/else sets bbs and ss for every UserId.
            if (BNum == "1")
            {
                bbs = " BType B ";
                ss = " where ";
            }
            else
            {
                bbs = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
                ss = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + UserId + "' and  ";
            }




            sb.Append(" Select distinct B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");

            // Every money column is cast to decimal(18,2) in both CASE branches, so values come
            // back rounded to two places, e.g. 12.345 becomes 12.35.
            sb.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            sb.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal , ");


            sb.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END as YRTotal ,  ");
            sb.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YPTotal as decimal(18,2))  END  as YPTotal  ");
            // SqlText is applied once here, so every later use of BTypeID_ in this method gets the
            // processed value.
            BTypeID_ = SqlText(BTypeID_);
            sb.Append("  From " + bbs + " Left Join (  ");
            // The inner query groups BType rows by their ID prefix of length len(BTypeID_)+j. With
            // BTypeID_ '00001' and j 5, rows '000010000100003' and '000010000100004' both fall
            // into '0000100001' and are joined to the child with that typeId. This holds only
            // while child IDs are the parent ID plus j characters.
            sb.Append("  Select SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal    From Btype " + ss + " Deleted='0' and typeId Like '%'  ");
            sb.Append("  Group By SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");
            // Lists either the direct children of BTypeID_ or, when BTypeID_ has no children
            // (sonnum '0'), that node alone; a parent node never shows up as its own row.
            sb.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "' Or (B.typeId='" + BTypeID_ + "' and B.sonnum='0'))  ");

            // sql_table runs the statement against dt and its result is returned as is.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);

        }

        /// <summary>
        /// Sales by business unit for the children of BTypeID_. Sale vouchers of VchType 11 or 45,
        /// with Draft '2' and RedOld 'F' inside the date range, are summed per ID prefix of
        /// len(BTypeID_)+j and joined to the child rows. Product, warehouse, project and employee
        /// filters are prefix LIKE matches. Qty, Price, Total and MTotal come back as two-decimal
        /// text, '0.00' for a child without sales.
        /// </summary>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // PNum, BNum and ENum are both parameters and ref targets here, so the right tests
            // below use their values after getUserPower.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string bbs = "";
            string ss = "";
            String order = "";
            // SortID '1' to '6' sorts by Qty, Total or Price, descending for odd codes and
            // ascending for even ones; null or any other value leaves the rows unsorted. The cast
            // matters because the select returns these columns as varchar, which would otherwise
            // sort as text and put '10.00' before '9.00'.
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
            String ERightJoinStr = "";
            String ERightWhereStr = "";
            String BRightWhereStr = "";

            // User '00000' sees every unit and product, with no right joins. For other users,
            // BNum, PNum and ENum each decide whether Belrator_BRight, Belrator_PRight or
            // Belrator_ERight limits the rows for UserId; a flag of '1' adds no join for that
            // kind.
            if (UserId == "00000")
            {
                bbs = " BType BT ";
                ss = " PType P where ";

            }
            else
            {
                if (BNum == "1")
                {
                    bbs = " BType BT ";
                }
                else
                {
                    // The unit right is a LEFT JOIN whose UserId test sits in the outer WHERE
                    // (BRightWhereStr), and that test drops every unit without a matching right
                    // row.
                    bbs = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId   ";
                    BRightWhereStr = "  and w.Etypeid='" + UserId + "' ";

                }
                if (PNum == "1")
                {
                    ss = " PType P Where";
                }
                else if (BNum == "1")
                {
                    ss = " Belrator_PRight wp , PType P where wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and ";

                }
                else
                {
                    ss = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";

                }
                if (ENum == "1")
                {
                    ERightJoinStr = "  ";

                }
                else
                {
                    // The employee right joins on the voucher header's EtypeId and is tested in
                    // the inner WHERE, so only vouchers with a permitted handler are summed.
                    ERightJoinStr = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    ERightWhereStr = " and WE.Etypeid='" + UserId + "' ";

                }



            }
            sb.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,   ");
            sb.Append("    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");

            // Each measure goes through IsNull(...,'0') because the LEFT JOIN leaves NULLs for
            // children without sales. Both CASE branches turn the value into decimal(18,2) text,
            // so NULL gives '0.00' and 3 gives '3.00'.
            sb.Append("    CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,   ");
            sb.Append("   CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price,   ");
            sb.Append("   CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total, ");
            sb.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            sb.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            // Qty is the negated sum of line quantities, so negative stored quantities come out
            // positive: lines of -2 and -3 give 5.
            sb.Append("   From " + bbs + " Left Join (  Select SubString(B.bTypeID,1,len('" + SqlText(BTypeID_) + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty,   ");
            // Price is Sum(Total)/Sum(Qty), with a zero quantity sum returning '0' so no division
            // by zero happens; totals summing to -150 over quantity -3 give 50. Total is the
            // negated discount total, and MTotal the negated gap to cost: DiscountTotal -300 and
            // CostTotal -200 give 100.
            sb.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  -Sum(B.DiscountTotal) as Total,-Sum(B.DiscountTotal-CostTotal) as MTotal ");
            // DlyNdx is the voucher header A and DlySale its lines B. ss supplies the product
            // table with its rights and ends in where or and, so the voucher conditions that
            // follow continue its clause.
            sb.Append("  From DlyNdx A  " + ERightJoinStr + ",DlySale B," + ss + " (A.VchType='11' Or A.VchType='45') and A.Draft='2' and A.RedOld='F'  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   " + ERightWhereStr);
            sb.Append("  and A.Date>='" + SqlText(BeginDate) + "' and A.Date<='" + SqlText(EndDate) + "' and P.TypeID LIKE '" + SqlText(PTypeID_) + "%'  ");
            // B.Qty<>0 drops zero-quantity lines before grouping. The join back to BT repeats the
            // GROUP BY prefix expression, so the two must stay identical.
            sb.Append("   And A.KTypeID like '" + SqlText(KTypeID_) + "%' AND A.projectid like  '" + SqlText(DTypeID_) + "%' and A.ETypeID like '" + SqlText(ETypeID) + "%'  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + SqlText(BTypeID_) + "')+" + j + ") ) B On BT.TypeID=SubString(B.bTypeID,1,len('" + SqlText(BTypeID_) + "')+" + j + ")   ");
            // Only direct children of BTypeID_, or BTypeID_ itself when it is a leaf, are listed;
            // the unit right filter and then the sort tail come last.
            sb.Append("   Where  (BT.ParID ='" + SqlText(BTypeID_) + "' Or (BT.TypeID='" + SqlText(BTypeID_) + "' and BT.sonnum='0'))   " + BRightWhereStr + order);


            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// Returns the detail lines of the bills listed in BillNumberID for one bill type.
        /// IsBusiness picks the source: Wooldraft reads bakdly, Woolaudit and Woolprocess read DlyA
        /// or the buy, sale or other line table, Woolorder reads BakDlyOrder, and any other value
        /// runs a blank statement. Quantities and prices are converted to each line's unit through
        /// T_Jxc_PtypeUnit.UnitRate and returned as absolute values in decimal(22,8) text.
        /// </summary>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // billNumberIn is spliced into every IN (...) list below. @BillTypeID appears only as
            // a placeholder, so each statement runs with BillParameters(BillNumberID, BillTypeID).
            string billNumberIn = BillNumberInList(BillNumberID);

            string ss = "";
            // Codes 1 to 6 sort by quantity in the line's unit, by line total or by unit price,
            // descending for odd codes; the quantity and price codes name the unit alias t, which
            // only the product-line queries join.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    ss = " order by abs(a.Qty/t.UnitRate) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    ss = " order by abs(a.Qty/t.UnitRate) asc  ";

                }
                else if (SortID.ToString().Trim() == "3")
                {
                    ss = " order by abs(a.Total) desc  ";

                }
                else if (SortID.ToString().Trim() == "4")
                {
                    ss = " order by abs(a.Total) asc  ";

                }
                else if (SortID.ToString().Trim() == "5")
                {
                    ss = " order by abs(a.Price*t.UnitRate) desc  ";

                }
                else if (SortID.ToString().Trim() == "6")
                {
                    ss = " order by abs(a.Price*t.UnitRate) asc  ";

                }
            }
            switch (IsBusiness)
            {
                case "Wooldraft":
                    // These four bill types carry account lines only. Rows come from bakdly joined
                    // to atypecw, product and unit fields are empty, and the account's UserCode
                    // and name fill PTypeCode and PTypeName.
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                    {
                        sb.Append(" select  a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'' PassQty, '' AS PTypeId,at.UserCode PTypeCode, at.name PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' unitID_,'' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                        sb.Append(" THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  ");
                        sb.Append(" as decimal(22,8)) as varchar(200)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from bakdly a,atypecw at  where a.vchcode in ( " + billNumberIn + ") and a.vchtype=@BillTypeID ");
                        // Only the Total sorts are appended here, since this query has no t alias
                        // for a quantity or price sort to refer to.
                        sb.Append(" and a.atypeid=at.typeid  " + (ss.Contains("Total") ? ss : ""));
                    }
                    else
                    {
                        // Product lines: warehouse, serial list, product and unit columns are
                        // joined in, and lines with usedtype '2' are left out further down.
                        sb.Append(" select a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2, a.Blockno,a.detailsign DetailType, a.usedtype UsedType,t.UnitRate,a.Vchcode Vchcode,a.comment,ss.snlist Serial, a.ordercode   OrderID,a.dlyorder   dlyorder,'0' PassQty, b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,   t.UnitName AS Unit,ws. unitID_, ");
                        // Quantities are divided by the unit's UnitRate and prices multiplied by
                        // it: Qty 24 at UnitRate 12 shows UnitQty 2, and Price 1.5 becomes 18.
                        // Both CASE branches yield decimal(22,8) text, so 2 comes out as
                        // '2.00000000'.
                        sb.Append(" CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                        sb.Append(" CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price*t.UnitRate)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");

                        sb.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");

                        sb.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(20))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                        sb.Append(" CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                        sb.Append(" CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                        sb.Append(" CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                        // dbo.FN_Belrator_BillSerial is called once for each voucher and line
                        // number, and the GROUP BY yields one snlist per (vchcode, dlyorder) pair.
                        sb.Append(" a.comment AS Remark,b.Type AS BarCode  from bakdly a  LEFT JOIN stock d ON a.ktypeid=d.typeid  left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + billNumberIn + ")  ");
                        // The unit is found in T_Jxc_PtypeUnit by product and unit number and then
                        // in Belrator_Units by name to get unitID_. When no unit matches, UnitRate
                        // is NULL and so are the converted figures.
                        sb.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder   left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit  left join Belrator_Units ws on ws.FullName=t.UnitName   ");
                        sb.Append(" where  a.usedtype<>'2' and a.vchcode in (" + billNumberIn + ") and a.vchtype=@BillTypeID " + ss);

                    }
                    // dt is replaced by the table sql_table returns for whichever draft statement
                    // was built.
                    dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt, BillParameters(BillNumberID, BillTypeID));
                    break;
                case "Woolaudit":
                case "Woolprocess":
                    // The audit and process cases share code. Bill type 93 also belongs to the
                    // account-only group here, and those rows further require usedtype '1'.
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36" || BillTypeID == "93")
                    {
                        sb.Append(" select  a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'0' PassQty,  '' AS PTypeId,at.UserCode PTypeCode, at.name PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' unitID_,'' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                        sb.Append(" THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  ");
                        sb.Append(" as decimal(22,8)) as varchar(200)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from DlyA a,atypecw at  where a.vchcode in (" + billNumberIn + ") and a.vchtype=@BillTypeID ");
                        // Same rule as the draft account query: only a Total sort can be appended,
                        // since t is not joined.
                        sb.Append(" and a.atypeid=at.typeid and a.usedtype='1'  " + (ss.Contains("Total") ? ss : ""));

                        dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt, BillParameters(BillNumberID, BillTypeID));
                    }
                    else
                    {

                        // The line table depends on the bill type: 34 and 6 read Dlybuy, 11 and 45
                        // read Dlysale, all others DlyOther. Type 21 additionally keeps only
                        // usedtype '1'.
                        string tablename = "DlyOther a";
                        string usedTypeFilter = string.Empty;
                        if (BillTypeID == "21")
                        {
                            usedTypeFilter = " and usedtype='1'  ";
                        }
                        if (BillTypeID == "34" || BillTypeID == "6")
                        {
                            tablename = "Dlybuy a";
                        }
                        else if (BillTypeID == "11" || BillTypeID == "45")
                        {
                            tablename = "Dlysale a";
                        }
                        string sss = "";
                        // DlyOther rows get an empty DetailType in place of a.detailsign, so the
                        // select list has the same columns for all three tables.
                        if (tablename == "DlyOther a")
                            sss = " '' DetailType,";
                        else
                            sss = " a.detailsign DetailType,";
                        sb.Append("  select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,t.UnitRate, " + sss + " a.usedtype UsedType,ss.snlist Serial,a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'0' PassQty,  b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,   t.UnitName AS Unit,ws.unitID_, ");
                        sb.Append("  CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                        sb.Append("  CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                        sb.Append("  CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                        sb.Append("  CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                        sb.Append("  CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                        sb.Append("  CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                        sb.Append("  CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                        sb.Append("  a.comment AS Remark,b.Type AS BarCode  ");
                        // Apart from type 21, no usedtype filter applies here, unlike the draft
                        // product query.
                        sb.Append("  from " + tablename + " LEFT JOIN stock d ON a.ktypeid=d.typeid  left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + billNumberIn + ")  ");
                        sb.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder   left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit left join Belrator_Units ws on ws.FullName=t.UnitName  ");
                        sb.Append("  where  a.vchcode in (" + billNumberIn + ") and a.vchtype=@BillTypeID " + usedTypeFilter + "  " + ss);

                        dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt, BillParameters(BillNumberID, BillTypeID));
                        // The two extra columns are added only when the query did not return them,
                        // so callers always find PayMoneyAccount and distotal, holding DBNull
                        // wherever nothing is written below.
                        if (!dt.Columns.Contains("PayMoneyAccount"))
                        {
                            dt.Columns.Add("PayMoneyAccount", typeof(string));
                        }
                        if (!dt.Columns.Contains("distotal"))//把折扣额也返回给流程
                        {
                            dt.Columns.Add("distotal", typeof(string));
                        }


                        foreach (DataRow dr in dt.Rows)
                        {
                            // Both lookups depend only on the bill numbers and type, not on dr, so
                            // every row gets the same values and the two queries run again for
                            // each row.
                            if (BillNumberID != "" || BillTypeID != "")
                            {
                                // Payment accounts are the DlyA lines with usedtype '2' for these
                                // bills, joined to atypecw for their full names.
                                string sql_SATypename = "  select acw.FullName,da.lendtotal from DlyA da,atypecw acw where da.atypeid=acw.typeId and da.vchcode in(" + billNumberIn + ") and da.vchtype=@BillTypeID  and da.usedtype='2'  ";

                                DataTable dtSATypename = DBManager.SQLDBManger.getDbHelper(DbName).Query(sql_SATypename, BillParameters(BillNumberID, BillTypeID)).Tables[0];
                                if (dtSATypename.Rows.Count > 0)
                                {
                                    // Names are joined with commas: ',Cash' plus ',Bank' gives
                                    // ',Cash,Bank', and Substring(1) strips the leading comma to
                                    // leave 'Cash,Bank'. Without matching lines, the column keeps
                                    // DBNull.
                                    string payAccounts = "";
                                    for (int i = 0; i < dtSATypename.Rows.Count; i++)
                                    {
                                        payAccounts = payAccounts + "," + dtSATypename.Rows[i]["FullName"].ToString();
                                    }
                                    dr["PayMoneyAccount"] = payAccounts.Substring(1);
                                }

                                string sql_SADistotal = " select abs((abs(dx.Total)- sum(abs(da.total)) )) as distotal from DlyA da,DlyNdx dx where dx.Vchcode=da.vchcode and da.vchcode in(" + billNumberIn + ") and (da.usedtype='2' or da.usedtype='')  group by dx.Total ";

                                DataTable dtSADistotal = DBManager.SQLDBManger.getDbHelper(DbName).Query(sql_SADistotal, BillParameters(BillNumberID, BillTypeID)).Tables[0];
                                if (dtSADistotal.Rows.Count > 0)
                                {

                                    // Only the first result row is used, so with several bills of
                                    // different totals the first group decides the value.
                                    dr["distotal"] = dtSADistotal.Rows[0][0].ToString();
                                }
                            }


                        }







                    }

                    break;
                case "Woolorder":
                    // Order codes 301 and 300 become 150 and 151 before BillParameters builds the
                    // parameter, so the query filters on the mapped code.
                    if (BillTypeID == "301")
                    {
                        BillTypeID = "150";
                    }
                    if (BillTypeID == "300")
                    {
                        BillTypeID = "151";
                    }
                    sb.Append(" select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,t.UnitRate,'' DetailType,a.Vchcode Vchcode,a.comment,ss.snlist Serial, a.dlyorder   OrderID ,  a.dlyorder,b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,   t.UnitName AS Unit,  ws. unitid_, ");
                    sb.Append(" CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                    sb.Append(" CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price*t.UnitRate)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                    sb.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                    sb.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                    sb.Append(" CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                    sb.Append(" CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                    sb.Append(" CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");

                    // For orders, Remark carries the executed quantity toqty in the line's unit,
                    // and BarCode and PassQty both carry the remainder |Qty/UnitRate| -
                    // toqty/UnitRate as a magnitude. Ordering 10 with 4 executed at UnitRate 1
                    // gives Remark 4, BarCode 6 and PassQty 6.
                    sb.Append("  CASE WHEN Cast( abs(a.toqty/t.UnitRate) as int)= abs(a.toqty/t.UnitRate) THEN Cast(Cast(abs(a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))   ");
                    sb.Append(" ELSE Cast(Cast( abs(a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as Remark,    ");
                    sb.Append(" CASE WHEN Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))    ");
                    sb.Append(" ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as int)= abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)=  ");
                    sb.Append("  abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    sb.Append("  END-a.toqty/t.UnitRate) THEN Cast(Cast(abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8))  ");
                    sb.Append("   as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    sb.Append("    ELSE Cast(Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    sb.Append("     ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as BarCode,  ");
                    sb.Append(" CASE WHEN Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))    ");
                    sb.Append(" ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as int)= abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)=  ");
                    sb.Append("  abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    sb.Append("  END-a.toqty/t.UnitRate) THEN Cast(Cast(abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8))  ");
                    sb.Append("   as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    sb.Append("    ELSE Cast(Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    sb.Append("     ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as PassQty  ");
                    sb.Append(" from BakDlyOrder a LEFT JOIN stock d ON a.ktypeid=d.typeid  left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + billNumberIn + ")  ");
                    sb.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid  left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit left join Belrator_Units ws on ws.FullName=t.UnitName   ");
                    sb.Append(" where a.vchcode in (" + billNumberIn + ") and a.vchtype=@BillTypeID " + ss);

                    dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt, BillParameters(BillNumberID, BillTypeID));


                    break;
                default:
                    // An unknown IsBusiness value still calls sql_table, with a statement that is
                    // a single space.
                    sb.Append(@" ");
                    dt = DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
                    break;
            }

            return dt;
        }

        /// <summary>
        /// Returns the header summary of the bills in BillNumberID: unit, handler, department and
        /// warehouse names, the input employee, totals and one image attachment. IsBusiness picks
        /// Dlyndx with bakdly or DlyA details for drafts, audits and processes, or DlyndxOrder with
        /// BakDlyOrder for orders. Every case runs its statement with BillParameters, and an
        /// unknown IsBusiness runs a single space.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
            StringBuilder sb = new StringBuilder();
            string billNumberIn = BillNumberInList(BillNumberID);
            string ss = "";
            // Codes 1 and 2 sort by the quantity aggregate g.qty, and 3 and 4 by the header total;
            // any other code adds no ORDER BY.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    ss = " order by abs(g.qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    ss = " order by abs(g.qty) asc  ";

                }
                else if (SortID.ToString().Trim() == "3")
                {
                    ss = " order by a.Total desc  ";

                }
                else if (SortID.ToString().Trim() == "4")
                {
                    ss = " order by a.Total asc  ";

                }
            }
            switch (IsBusiness)
            {
                case "Wooldraft":
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                    {
                        sb.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                        sb.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        sb.Append(" '' as SumQty , ");
                        sb.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        sb.Append("  ''  as FreeTotal , ");
                        sb.Append(" '' as BillTotal ,  ");
                        sb.Append(" case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName ");
                        sb.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                        // The image subquery picks one jpg, png or jpeg attachment of
                        // @BillNumberID and is joined ON 1=1, so every result row carries the same
                        // FileName, or NULL when the bill has no image.
                        sb.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                        sb.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                        sb.Append("  WHERE ndx.Id=Dl.ParId  ");
                        sb.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        sb.Append("  AND ndx.VchCode=@BillNumberID) img ON  1=1  left join Stock d on a.ktypeid=d.typeId , ");
                        // g and h are single-row aggregates cross-joined to the header, so they
                        // add no rows; g is there for the quantity sort codes.
                        sb.Append(" (select SUM(QTY) AS qty FROM BakDly where Vchcode in(" + billNumberIn + ")) g,  ");
                        sb.Append(" (select SUM(total*(1-discount)) AS YouHui FROM BakDly where Vchcode in(" + billNumberIn + ")) h ");
                        sb.Append(" where a.vchcode in(" + billNumberIn + ")  and a.vchtype=@BillTypeID   " + ss + "");

                    }
                    else
                    {
                        // PayMoneyAccount and PayATypeID each take the first bakdly account line
                        // with usedtype '2' and goodsno '0', leaving out account
                        // '000040000390000'. With several such lines, SQL Server decides which one
                        // comes first.
                        sb.Append(" select '' STypeID,  (select top 1 ac.fullname  from BakDly c,atypecw ac where c.vchcode in(" + billNumberIn + ") and c.vchtype=@BillTypeID and  ");
                        sb.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from BakDly c,atypecw ac where c.vchcode in(" + billNumberIn + ") and c.vchtype=@BillTypeID and  ");
                        sb.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayATypeID, a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                        sb.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_,  ");
                        sb.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                        sb.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        // FreeTotal is the discount sum h.YouHui, and BillTotal is Total minus it:
                        // Total 500 with YouHui 20 gives 480. A bill without usedtype '6' lines
                        // has NULL YouHui, which makes FreeTotal and BillTotal NULL as well.
                        sb.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");

                        sb.Append(" CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                        // ReTotal is the magnitude of i.SKTOTAL, the negated total of DLYA lines
                        // whose account starts with 0000100005 or 0000100004.
                        sb.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName ");

                        sb.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId");
                        sb.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                        sb.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                        sb.Append("  WHERE ndx.Id=Dl.ParId  ");
                        sb.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        sb.Append("  AND ndx.VchCode=@BillNumberID) img ON  1=1  left join Stock d on a.ktypeid=d.typeId  ");
                        // In this branch g, h and i are grouped by Vchcode and left-joined, so
                        // each bill gets its own sums.
                        sb.Append(" LEFT JOIN (select BakDly.Vchcode, SUM(ABS(QTY/T.UnitRate))  AS qty FROM BakDly left join T_Jxc_PtypeUnit t on BakDly.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + billNumberIn + ") GROUP BY BakDly.Vchcode) g ON g.Vchcode=a.Vchcode  ");
                        sb.Append(" LEFT JOIN (select Vchcode, -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + billNumberIn + ") GROUP BY Vchcode) h ON h.Vchcode=a.Vchcode ");
                        sb.Append(" LEFT JOIN (select Vchcode, -SUM(TOTAL) AS SKTOTAL FROM DLYA  ");
                        sb.Append(" where( ATypeid LIKE '0000100005%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + billNumberIn + ") GROUP BY Vchcode) i ON i.Vchcode=a.Vchcode  ");
                        sb.Append(" where a.vchcode in(" + billNumberIn + ")  and a.vchtype=@BillTypeID   " + ss + "");

                    }

                    break;
                case "Woolaudit":
                case "Woolprocess":
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                    {
                        sb.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                        sb.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        sb.Append(" '' as SumQty , ");
                        sb.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        sb.Append(" '' as FreeTotal , ");
                        sb.Append(" '' as BillTotal ,  ");
                        sb.Append("  case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                        sb.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId");
                        sb.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                        sb.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                        sb.Append("  WHERE ndx.Id=Dl.ParId  ");
                        sb.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        sb.Append("  AND ndx.VchCode=@BillNumberID) img ON  1=1   left join Stock d on a.ktypeid=d.typeId left join Btype c on a.btypeid=c.typeId, ");
                        // In this branch g sums Dlybuy quantities, h uses usedtype '1', and all
                        // three aggregates span every bill in the list, so with several bills each
                        // header row shows the combined figures.
                        sb.Append(" (select SUM(QTY) AS qty FROM Dlybuy where Vchcode in(" + billNumberIn + ")) g,  ");
                        sb.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='1' and Vchcode in(" + billNumberIn + ")) h, ");
                        sb.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA  ");
                        sb.Append(" where( ATypeid LIKE '0000100005%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + billNumberIn + ") ) i ");
                        sb.Append("  where a.vchcode in(" + billNumberIn + ")  and a.vchtype=@BillTypeID   " + ss + "");
                    }
                    else
                    {
                        string tablename = "DlyOther A ";
                        // Same choice of line table as in the list report: 34 and 6 read Dlybuy,
                        // 11 and 45 read Dlysale, all others DlyOther.
                        if (BillTypeID == "34" || BillTypeID == "6")
                        {
                            tablename = "Dlybuy A";
                        }
                        else if (BillTypeID == "11" || BillTypeID == "45")
                        {
                            tablename = "Dlysale A";
                        }

                        sb.Append(" select '' STypeID, (select top 1 ac.fullname  from dlya c,atypecw ac where c.vchcode in(" + billNumberIn + ") and c.vchtype=@BillTypeID and  ");
                        sb.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'     and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from dlya c,atypecw ac where c.vchcode in(" + billNumberIn + ") and c.vchtype=@BillTypeID and  ");
                        sb.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'    and  c.usedtype='2'   ) as PayATypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                        sb.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        sb.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                        sb.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        sb.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");

                        sb.Append("  CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");

                        sb.Append("  case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                        sb.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                        sb.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                        sb.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                        sb.Append("  WHERE ndx.Id=Dl.ParId  ");
                        sb.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        sb.Append("  AND ndx.VchCode=@BillNumberID) img ON  1=1  left join Stock d on a.ktypeid=d.typeId , ");
                        // The quantity sum divides by UnitRate to count in each line's unit. In
                        // this branch, i is the negated total of DLYA lines with usedtype '2'.
                        sb.Append(" (select SUM(ABS(QTY/T.UnitRate)) AS qty FROM " + tablename + "  left join T_Jxc_PtypeUnit t on A.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + billNumberIn + ")) g,  ");
                        sb.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + billNumberIn + ")) h, ");
                        sb.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA");
                        sb.Append(" where  Vchcode in(" + billNumberIn + ")  AND usedtype='2' ) i ");
                        sb.Append("  where a.vchcode in(" + billNumberIn + ")  and a.vchtype=@BillTypeID   " + ss + "");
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
                    // isUsed is 1 once the order's summed executed quantity gg.ToQty is positive
                    // and 0 otherwise; an order with no lines has NULL ToQty and gets 0.
                    sb.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,CASE WHEN gg.ToQty>0 THEN 1 ELSE 0 END AS isUsed,'' kTypeID2_,'' KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                    sb.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.btypeid AS bTypeID_,a.etypeid AS eTypeID_,a.ktypeid AS kTypeID_,a.ProjectID AS dTypeID_,a.NUMBER as BillCode,a.date as BillDate, ");
                    sb.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                    // Order totals come from the line sum g.Total of discounttotal, not from the
                    // header total.
                    sb.Append("  CASE WHEN Cast( g.Total as int)= g.Total THEN Cast(Cast( g.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(g.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                    sb.Append("  '' as FreeTotal , ");
                    sb.Append(" '' as BillTotal ,  ");
                    sb.Append(" case WHEN Cast( abs(g.Total) as int)= abs(g.Total) THEN Cast(Cast( abs(g.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                    sb.Append(" from DlyndxOrder a  LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");

                    sb.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                    sb.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                    sb.Append("  WHERE ndx.Id=Dl.ParId  ");
                    sb.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                    sb.Append("  AND ndx.VchCode=@BillNumberID) img ON  1=1 left join Stock d on a.ktypeid=d.typeId left join (select Vchcode, SUM(toqty) ToQty  FROM    ");
                    sb.Append(" BakDlyOrder   ");
                    sb.Append(" where Vchcode in(" + billNumberIn + ") group by  Vchcode  ) gg on gg.vchcode=a.vchcode left join    ");
                    sb.Append(" (select Vchcode,SUM(QTY/T.UnitRate) AS qty,sum(discounttotal) as Total FROM BakDlyOrder  left join T_Jxc_PtypeUnit t  on BakDlyOrder.PtypeId=t.PtypeId and BakDlyOrder.Unit=t.nUnit  where Vchcode in(" + billNumberIn + ") group by Vchcode) g on g.Vchcode=a.Vchcode  ");
                    // The GROUP BY lists every non-aggregated column of the select, so a column
                    // added above must also be added here or SQL Server rejects the statement.
                    sb.Append(" where a.vchcode in(" + billNumberIn + ")  and a.vchtype=@BillTypeID   GROUP   BY a.orderover, a.auditleveal, a.vchcode,a.btypeid,a.Number,a.vchtype,");
                    sb.Append(" a.inputno,E2.fullname ,c.typeId ,  a.date, c.usercode,c.fullname");
                    sb.Append(" ,  b.fullname,a.etypeid,a.ktypeid,a.ProjectID,DE.usercode,DE.fullname , ");
                    // The sort tail swaps a.Total for g.Total, so sort codes 3 and 4 order by the
                    // line total shown as SumTotal.
                    sb.Append(" d.usercode,d.fullname,gg.ToQty,g.qty,g.Total,a.summary ,a.total,img.img       " + ss.Replace("a.Total", "g.Total") + "");
                    break;
                default:
                    sb.Append(@" ");

                    break;
            }

            DataTable dt = new DataTable();
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt, BillParameters(BillNumberID, BillTypeID));
        }

        /// <summary>
        /// Searches bill headers for the list screen. Woolorder searches order headers of vchtype
        /// 150 or 151 with draft '2'; other IsBusiness values search Dlyndx vouchers of the listed
        /// types, with draft '2' for Woolprocess and '1' for Wooldraft. Unit, employee, warehouse,
        /// department and date filters are bound as SqlParameters, while BillCode and Comment go
        /// through SqlText and are spliced in. A non-empty PTypeID_ keeps only bills that have a
        /// line for a product under that prefix.
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // The right flags are read after getUserPower has filled them for UserID.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            Billtype.GetBillTypeid(BillType, EditionName).Trim();
            BillCode = SqlText(BillCode);
            Comment = SqlText(Comment);
            StringBuilder sb = new StringBuilder();

            string ss = "";
            if (SortID != null)
            {
                // SortID 3 and 4 sort by the Total text cast to DECIMAL(10,2), and 5 by bill date,
                // newest first; other codes add no ORDER BY. These names are output columns, so
                // the tail also works on the wrapped union below.
                if (SortID.ToString().Trim() == "3")//金额
                {
                    ss = " order by cast(Total as DECIMAL(10,2)) desc  ";

                }
                else if (SortID.ToString().Trim() == "4")
                {
                    ss = " order by cast(Total as DECIMAL(10,2)) asc  ";

                }
                else if (SortID.ToString().Trim() == "5")//单据日期
                {
                    ss = " order by BillDate   desc  ";

                }
            }
            string kss = "";
            string ass = "";
            string eess = "";

            String ugs = "";
            // Bill type codes 7 and 8 become order types 150 and 151 before @BillType is bound; an
            // empty BillType adds no type filter.
            if (BillType == "7")
            {
                BillType = "150";
            }
            if (BillType == "8")
            {
                BillType = "151";
            }
            if (BillType != "")
            {
                ugs = " and a.vchtype = @BillType";
            }

            String jhss = "";
            DataTable dt = null;
            if (IsBusiness.Trim() == "Woolorder")
            {
                String kss1 = "";
                String ass1 = "";
                String eess1 = "";

                // With a product filter, jhss keeps only the orders that have a BakDlyOrder line
                // under @PTypeID and also meet the same header filters; the right fragments built
                // just below go into that subquery.
                if (PTypeID_.ToString() != "")
                {


                    // User '00001' skips every right join. For other users, each flag other than
                    // '1' adds a Belrator right join, and its Etypeid test is collected in kss1 or
                    // ass.
                    if (UserID == "00001")
                    {
                        ass1 = "  ";
                        eess1 = "   ";
                    }
                        
                    else
                    {
                        if (BNum == "1")
                        {
                            ass1 = "  ";
                        }
                        else
                        {
                            ass1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                            kss1 = " and wb.Etypeid=@UserID ";
                            if (KNum == "1")
                            {
                            }
                            else
                            {
                                ass1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                                kss1 = " and wb.Etypeid=@UserID ";
                            }

                        }
                        if (PNum == "1")
                        {
                            eess1 = "  ";
                        }
                        else
                        {
                            eess1 = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            kss1 = kss1 + " and kk.Etypeid=@UserID  ";
                        }
                        if (ENum == "1")
                        {
                            kss = "";
                        }
                        else
                        {
                            kss = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            ass = " and kE.Etypeid=@UserID ";
                        }
                        if (ENum == "1")
                        {
                            kss = "";
                        }
                        else
                        {
                            kss = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            ass = " and kE.Etypeid=@UserID ";
                        }
                    }
                    String aaa = "";
                    jhss = " and  a.vchcode in (   select a.Vchcode from BakDlyOrder b " + eess1 + ",DlyNdxOrder a " + kss + ass1 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (a.VchType='150'  or  a.VchType='151' )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'    " + kss1 + ass + " and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate " + aaa + "  group by a.Vchcode) ";
                }
                if (ZT != "")
                {
                    if (ZT == "0")
                    {
                        eess = " and a.draft='1' ";
                    }
                    else if (ZT == "1")
                    {
                        eess = " and a.draft='1' ";
                    }

                }
                // ZT '0' keeps orders that are neither orderover nor userover, and ZT '1' those
                // with either flag set; an empty or other ZT adds no state filter.
                if (ZT != "")
                {
                    if (ZT == "0")
                    {
                        eess = " and a.orderover='0' and a.userover='0' ";
                    }
                    else if (ZT == "1")
                    {
                        eess = " and (a.orderover='1' or a.userover='1') ";
                    }

                }


                // The right fragments are reset and rebuilt for the outer query; the versions
                // built above were only used inside jhss.
                kss1 = "";
                ass1 = "";
                kss = "";
                eess1 = "";
                if (UserID == "00001")
                {
                    ass1 = "  ";
                    eess1 = "   ";
                }
                else
                {
                    if (BNum == "1")
                    {
                        ass1 = "  ";
                    }
                    else
                    {
                        ass1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                        kss1 = " and wb.Etypeid=@UserID ";
                        if (KNum == "1")
                        {
                        }
                        else
                        {
                            ass1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                            kss1 = " and wb.Etypeid=@UserID and k.Etypeid=@UserID ";
                        }

                    }
                    if (PNum == "1")
                    {
                        eess1 = "  ";
                    }
                    else
                    {
                        eess1 = " , Belrator_pRight kk     ";
                    }
                    if (ENum == "1")
                    {
                        kss = "";
                    }
                    else
                    {
                        kss = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        ass = " and kE.Etypeid=@UserID ";
                    }
                    if (ENum == "1")
                    {
                        kss = "";
                    }
                    else
                    {
                        kss = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        ass = " and kE.Etypeid=@UserID ";
                    }
                }
                sb.Append(" select  a.orderover IsOver, a.auditleveal Ifaudit, a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,c.typeId btypeid,  CONVERT(varchar(10),a.date,121) BillDate,    ");

                sb.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");

                sb.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total    ");
                // kss and ass1 follow DlyndxOrder a directly, before the other LEFT JOINs, so
                // their ON clauses can refer to a; the matching Etypeid tests, ass and kss1, are
                // appended in the WHERE.
                sb.Append(" from Vchtype e ,employee g,  DlyndxOrder a  " + kss + ass1 + " left join employee f on  f.typeid=a.etypeid left join  btype c on  a.btypeid=c.typeId left join Department DE on a.projectid=DE.typeId ");
                sb.Append(" left join Stock d on  d.typeid=a.ktypeId   ");
                sb.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' ");
                sb.Append(" and a.ktypeid like @KTypeID + '%'   AND a.projectid like @DTypeID + '%' ");
                sb.Append(" and a.etypeid like @ETypeID + '%'  and a.Number like '" + BillCode + "%' " + ass + ugs + " and a.summary like '" + Comment + "%'    ");
                // Draft '2' and vchtype 150 or 151 are fixed for orders; the product subquery
                // jhss, the state filter eess and the rights filter kss1 come last.
                sb.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate and (a.vchtype='150' or a.vchtype='151') and  A.draft='2'     " + jhss + eess + kss1 + "");

                sb.Append("     " + ss + "");
            }
            else
            {
                // ss1 is compared with draft. Woolprocess sets '2' and Wooldraft '1'; for any
                // other IsBusiness value the initial text stays in the comparison.
                String ss1 = "aabbccdd";

                String kss1 = "";
                String ass1 = "";
                String eess1 = "";

                String type = "";
                String kss2 = "";
                String type1 = "";
                String kss3 = "";
                if (PTypeID_.ToString() != "")
                {
                    string wss = "";
                    if (UserID == "00001")
                    {
                        ass1 = "  ";
                        eess1 = "   ";
                    }
                        
                    else
                    {
                        if (BNum == "1")
                        {
                            ass1 = "  ";
                        }
                        else
                        {
                            ass1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   ";
                            wss = "  and wb.Etypeid=@UserID  ";
                            if (KNum == "1")
                            {
                            }
                            else
                            {
                                ass1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   left join Belrator_KRight k on a.ktypeid=k.RightID    ";
                                wss = "  and wb.Etypeid=@UserID and k.Etypeid=@UserID    ";
                            }
                        }
                        if (PNum == "1")
                        {
                            eess1 = "  ";
                        }
                        else
                        {
                            eess1 = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            wss = wss + "  and kk.Etypeid=@UserID   ";
                        }
                        if (ENum == "1")
                        {
                            kss = "";
                        }
                        else
                        {
                            kss = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            ass = " and kE.Etypeid=@UserID ";
                        }
                    }


                    // For Woolprocess, the product subquery unions bought (34, 6), sold (11, 45)
                    // and other (17, 12, 21) voucher lines; wss and ass carry the right tests into
                    // each part.
                    if (IsBusiness.Trim() == "Woolprocess")
                    {
                        ss1 = "2";
                        jhss = " and  a.vchcode in (   select a.Vchcode from Dlybuy b " + eess1 + ",DlyNdx a " + kss + ass1 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (a.vchtype='34' or  a.vchtype='6'      )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + wss + ass + "   group by a.Vchcode      union all   select a.Vchcode from Dlysale b " + eess1 + ",DlyNdx a " + kss + ass1 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (  a.vchtype='45' or a.vchtype='11' or a.vchtype='45'     )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + wss + ass + "  group by a.Vchcode       union all   select a.Vchcode from DlyOther b " + eess1 + ",DlyNdx a " + kss + ass1 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (    a.vchtype='17' or a.vchtype='12' or a.vchtype='21' )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + wss + ass + "   group by a.Vchcode    ) ";
                    }
                    else if (IsBusiness.Trim() == "Wooldraft")
                    {
                        ss1 = "1";
                        // For drafts, the lines come from BakDly and the voucher must also have
                        // AuditState '-1'.
                        jhss = " and  a.vchcode in (   select a.Vchcode from BakDly b " + eess1 + ",DlyNdx a " + kss + ass1 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='17' or a.vchtype='12' or a.vchtype='6' or a.vchtype='12' or a.vchtype='21'  or a.vchtype='140'  or a.vchtype='141' )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + wss + ass + " and a.AuditState='-1' group by a.Vchcode) ";
                    }


                }

                if (IsBusiness.Trim() == "Woolprocess")
                {
                    ss1 = "2";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    ss1 = "1";
                }
                // DJTQ '0' limits the list to bills entered by @ETypeID2.
                if (DJTQ == "0")
                {
                    type = " and a.InputNo=@ETypeID2 ";
                }

                // User '00001' joins btype and Stock without rights. For other users, BNum and
                // KNum each add a right join with its Etypeid test in type1 or kss3, and ENum adds
                // the employee right through kss and ass.
                if (UserID == "00001")
                {
                    kss2 = " left join  btype c on  a.btypeid=c.typeId ";
                    type1 = "";
                    ass1 = " left join Stock d on  d.typeid=a.ktypeId ";
                    kss3 = "";

                }
                else
                {
                    if (BNum == "1")
                    {
                        kss2 = " left join  btype c on  a.btypeid=c.typeId ";
                        type1 = "";
                    }
                    else
                    {
                        kss2 = " left join  btype c on  a.btypeid=c.typeId left join Belrator_BRight wb on c.typeid=wb.RightID   ";
                        type1 = " and wb.Etypeid=@UserID   ";
                    }

                    if (KNum == "1")
                    {
                        ass1 = " left join Stock d on  d.typeid=a.ktypeId ";
                        kss3 = "";
                    }
                    else
                    {
                        ass1 = " left join Stock d on  d.typeid=a.ktypeId left join Belrator_KRight k on d.typeid=k.RightID  ";
                        kss3 = "  and k.Etypeid=@UserID  ";
                    }
                    if (ENum == "1")
                    {
                        kss = "";
                    }
                    else
                    {
                        kss = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        ass = " and kE.Etypeid=@UserID ";
                    }

                }

                // The union is wrapped in SELECT * FROM (...) AA, so the ORDER BY tail, which
                // names output columns, applies to the rows of both parts together.
                sb.Append(" SELECT * FROM( ");

                sb.Append(" select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");

                sb.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");

                sb.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total    ");

                sb.Append(" from Vchtype e ,employee g,Dlyndx a " + kss + "  left join employee f on  f.typeid=a.etypeid " + kss2 + ass1 + " left join Department DE on a.projectid=DE.typeId ");
                sb.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' " + ass);
                sb.Append(" and draft='" + ss1 + "'   and a.ktypeid like @KTypeID + '%'   AND a.projectid like @DTypeID + '%' ");
                sb.Append(" and a.etypeid like @ETypeID + '%' " + type + "  and a.Number like '" + BillCode + "%'  and a.RedWord='F' " + ugs + " and a.summary like '" + Comment + "%' " + type1 + kss3 + "");
                sb.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate   and (  a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='6' or a.vchtype='21'  or a.vchtype='140' or a.vchtype='12' or a.vchtype='141' or a.vchtype='17' ) " + jhss + "   ");

                // Without a product filter, account-only vouchers (66, 4, 36, 35, 93) are added
                // with an empty warehouse code and name; with a product filter this part is not
                // appended.
                if (PTypeID_.ToString() == "")
                {
                    sb.Append("  union all   select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");

                    sb.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,'' as KTypeCode, '' as KTypeName,g.fullname UserName,a.summary Comment,    ");
                    sb.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total    ");
                    sb.Append(" from Vchtype e ,employee g,Dlyndx a  " + kss + " left join employee f on  f.typeid=a.etypeid " + kss2 + ass1 + " left join Department DE on a.projectid=DE.typeId ");
                    sb.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' " + ass);
                    sb.Append(" and draft='" + ss1 + "'   and a.ktypeid like @KTypeID + '%'  AND a.projectid like @DTypeID + '%'  ");
                    sb.Append(" and a.etypeid like @ETypeID + '%' " + type + "  and a.Number like '" + BillCode + "%'  and a.RedWord='F' " + ugs + " and a.summary like '" + Comment + "%' " + type1 + kss3 + "");

                    sb.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate   and (a.vchtype='66' or a.vchtype='4' or a.vchtype='36' or a.vchtype='35' or a.vchtype='93')    ");

                }

                sb.Append(" )AA   " + ss + "");


            }
            dt = new DataTable();
            // Every @ placeholder used in either branch is bound here, and each null argument
            // becomes an empty string. A null filter therefore acts like '', and with the appended
            // % it matches any non-null value.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt, new SqlParameter("@BTypeID", BTypeID_ ?? ""), new SqlParameter("@ETypeID", ETypeID_ ?? ""), new SqlParameter("@ETypeID2", ETypeID2_ ?? ""),
                new SqlParameter("@KTypeID", KTypeID_ ?? ""), new SqlParameter("@DTypeID", DTypeID_ ?? ""), new SqlParameter("@PTypeID", PTypeID_ ?? ""),
                new SqlParameter("@BillType", BillType ?? ""), new SqlParameter("@BeginDate", BeginDate ?? ""), new SqlParameter("@EndDate", EndDate ?? ""), new SqlParameter("@UserID", UserID ?? ""));

        }

        /// <summary>
        /// Computes virtual stock per product and warehouse. On-hand quantity from GoodsStocks is
        /// combined with open order quantities and with the quantities on draft-4 voucher lines,
        /// each UNION ALL branch filling its own column. The results are summed per product and
        /// warehouse, filtered by prefix and rights, and joined to names.
        /// </summary>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // KNum and PNum are parameters passed to getUserPower by ref, so the rights fragment
            // below uses their values after that call.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string ss = "";
            // Codes 1 to 6 sort by Qty, Total or Price, descending for odd codes; null or any
            // other value leaves the output unsorted.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    ss = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    ss = " order by cast(Qty as DECIMAL(10,2)) asc  ";

                }
                else if (SortID.ToString().Trim() == "3")
                {
                    ss = " order by Total desc  ";

                }
                else if (SortID.ToString().Trim() == "4")
                {
                    ss = " order by Total asc  ";

                }
                else if (SortID.ToString().Trim() == "5")
                {
                    ss = " order by Price desc  ";

                }
                else if (SortID.ToString().Trim() == "6")
                {
                    ss = " order by Price asc  ";

                }
            }

            string s = "";
            string s0 = "";
            string s1 = "";


            // The root ID and any other ID are turned into LIKE prefixes: '00000' gives '%',
            // '00012' gives '00012%', and an empty ID also gives '%'. The query appends one more
            // %, so '00012%%' matches the same rows.
            if (PTypeID_.Trim() == "00000")
            {
                s0 = "%";
            }
            else
            {
                s0 = PTypeID_ + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                s1 = "%";
            }
            else
            {
                s1 = KTypeID_ + "%";
            }
            // s repeats the prefix tests at the summed level, skipping empty and root IDs, and
            // then appends the condition XNStockRightsWhere builds for the mm product and
            // warehouse columns.
            if (PTypeID_.Trim() != "" && PTypeID_.Trim() != "00000")
            {
                s = s + " and mm.ptypeid like '" + PTypeID_ + "%'";
            }
            if (KTypeID_.Trim() != "" && KTypeID_.Trim() != "00000")
            {
                s = s + " and mm.ktypeid like '" + KTypeID_ + "%'";
            }
            s = s + XNStockRightsWhere("mm.ptypeid", "mm.ktypeid", LoginID, PNum, KNum);

            // Price is |total|/|qty|, or the raw total when qty is zero, so the division never
            // meets zero: total -120 over qty 8 gives 15.
            sb.Append(@" select ff.ptypeid PTypeID_,ptype.FullName PTypeName,ff.KtypeId KTypeID_,stock.FullName KTypeName,'' Unit,abs(ff.total) Total,ff.qty Qty ,case when abs(ff.qty)='0' then ff.total else abs(ff.total)/abs(ff.qty) END Price from   ( ");
            // Virtual quantity is Qty + waitinordrqty + waitoutordrqty + inqty - OutOrderQty +
            // InOrderQty - outqty - waitoutordrqty, where the two waitout terms cancel. Qty 10,
            // InOrderQty 5, OutOrderQty 3, waitinordrqty 2, inqty 4 and outqty 1 give 17.
            sb.Append(@" select mm.ptypeid ,mm.KtypeId, sum((mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty)) qty, ");
            sb.Append(@" sum(mm.total) total from ( ");
            sb.Append(@" SELECT ptypeid ptypeid,s.KtypeId, SUM(qty) Qty, SUM(InOrderQty) ");
            sb.Append(@" AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, 	SUM(inqty) as inqty, SUM(outqty) as outqty ,  ");
            sb.Append(@"  SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, 	SUM(scQty) AS scQty, ");
            sb.Append(@"  SUM(wwQty) AS wwQty,sum(s.total) total ");
            sb.Append(@"  FROM ( ");
            // The first branch adds on-hand quantity only, with total '0', so Total comes from
            // order and voucher lines alone. Every UNION ALL branch must list ptypeid, ktypeid,
            // the nine quantity columns and total in this order, because the first branch names
            // the columns.
            sb.Append(@" SELECT g.ptypeid,g.KtypeId, g.qty, 0 as InOrderqty, 0 as OutOrderqty   , 0 as inqty,   ");
            sb.Append(@" 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty,'0' total  FROM   GoodsStocks g  ");
            // The EXISTS tests drop rows whose warehouse or product is not a non-root row of Stock
            // or ptype.
            sb.Append(@" where   (g.ptypeid LIKE '" + s0 + @"%') AND ( g.Ktypeid LIKE '" + s1 + @"%')" +
                        @" AND EXISTS(SELECT * FROM (select typeId KTypeID  " +
                        @" from  Stock where   typeid!='00000'  	) t WHERE g.KtypeId = t.KtypeID ) 	AND EXISTS(SELECT * FROM ");
            sb.Append(@" (select typeid PTypeID from   ptype where " +
                        @" 	 typeId!='00000') t WHERE g.PtypeId = t.PTypeID) ");
            sb.Append(@"   UNION ALL  ");
            // Open orders with Draft 2: for each product, warehouse and type, the remaining
            // quantity Qty - ToQty - iniToQty goes to InOrderQty for type 150 and to OutOrderQty
            // for 151. Qty 10, ToQty 3 and iniToQty 2 leave 5. Lines already fully executed and
            // orders with userover set are left out.
            sb.Append(@"  Select t.Ptypeid ,t.ktypeid, 0 as Qty,  	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else  ");
            sb.Append(@" 0 End) as Inorderqty, 	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as  ");
            sb.Append(@" OutOrderQty 	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 ");
            sb.Append(@" AS wwQty,sum(t.total) total ");
            sb.Append(@"  FROM(  SELECT b.PtypeId,b.ktypeid, SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype");
            // Joining on both vchcode and Vchtype ties each line to its own order header.
            sb.Append(@"  ,sum(b.total) total From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            sb.Append(@"   Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + s0 + @"%') and  ( b.Ktypeid LIKE '" + s1 + @"%')  ");
            sb.Append(@"  and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM (  	select typeId KTypeID ");
            sb.Append(@" from   Stock where 	  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) 	AND EXISTS(SELECT * FROM ( 	 ");
            sb.Append(@"  select typeid PTypeID from    ptype where 	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID)   ");
            sb.Append(@"   Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID,t.ktypeid");
            sb.Append(@"  UNION ALL  ");
            // The same computation over Draft 4 orders fills waitinordrqty and waitoutordrqty
            // instead.
            sb.Append(@"   Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            sb.Append(@"   Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , 	Sum(Case When t.VchType=150 Then ");
            sb.Append(@"  Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, 	Sum(Case When t.VchType=151 Then Qty - ");
            sb.Append(@"  ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  FROM( ");
            sb.Append(@"   SELECT b.PtypeId,b.ktypeid, SUM(Qty) ");
            sb.Append(@"  AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total  From bakdlyorder b INNER JOIN  ");
            sb.Append(@"  dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType Where o.Draft = 4 and o.Vchtype in  ");
            sb.Append(@"  (150,151)  and  ( b.Ptypeid LIKE '" + s0 + @"%') and  ( b.Ktypeid LIKE '" + s1 + @"%') and o.userover = 0 	");
            sb.Append(@"  AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( 	select typeId KTypeID from   Stock where 	  ");
            sb.Append(@"   typeid!='00000'		) t WHERE b.ktypeid = t.KtypeID ) 	AND EXISTS(SELECT * FROM (  	");
            sb.Append(@"   select typeid PTypeID from    ptype where 	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID ,t.ktypeid  ");
            sb.Append(@"UNION ALL   ");
            sb.Append(@" Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            sb.Append(@" Inorderqty, 0 as OutOrderQty	,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,   0 as waitinordrqty, ");
            sb.Append(@"0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            // Voucher lines with draft 4 and pdetail 0: DlyBuy quantities, except Vchtype 38, add
            // to inqty, and DlySale quantities, negated, to outqty.
            sb.Append(@"		 SELECT  PtypeId,ktypeid, SUM(ISNULL(QTY,0)) AS InQTY,  ");
            sb.Append(@"	0 AS OutQTY ,sum(total) total FROM      DlyBuy where 	   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ");
            sb.Append(@"	  ( ktypeid LIKE '" + s1 + @"%')  	  AND  (Ptypeid LIKE '" + s0 + @"%')         AND EXISTS(SELECT * FROM ( 		 ");
            sb.Append(@" select typeId KTypeID from  Stock where 	typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )	 ");
            sb.Append(@"		AND EXISTS(SELECT * FROM (	 	select typeid PTypeID from    ptype where 	  typeId!='00000') ");
            sb.Append(@"	t WHERE dlybuy.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            sb.Append(@"   UNION ALL  ");
            sb.Append(@"   SELECT  PtypeId,ktypeid, 0 AS ");
            sb.Append(@"	InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY,sum(total) total  FROM        DlySale where     draft =4 AND  pdetail = 0   ");
            sb.Append(@"	 AND ( ktypeid LIKE '" + s1 + @"%')  AND  (Ptypeid LIKE '" + s0 + @"%')   AND EXISTS(SELECT * FROM (  	  ");
            sb.Append(@"	select typeId KTypeID from   Stock where 	typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            sb.Append(@"	AND EXISTS(SELECT * FROM ( 	select typeid PTypeID from   ptype where 	  typeId!='00000') t ");
            sb.Append(@"	 WHERE dlysale.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            sb.Append(@"	 UNION ALL  ");
            sb.Append(@"	  SELECT  PtypeId,a.ktypeid, SUM(InQty)  ");
            sb.Append(@"	 AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  FROM    (  ");
            sb.Append(@"	 SELECT    PtypeId,a.ktypeid, Vchtype, 				 ");
            // DlyOther lines are split by type and sign. Types 14, 140, 174, 184 and 214 count as
            // in, and 16 or 21 count as in when the quantity is positive with redword 'F' or
            // negative with 'T'. Everything else except type 57 counts as out with its sign
            // flipped. Type 16 with qty 5 and 'F' gives InQty 5, type 12 with qty -3 gives OutQty
            // 3, and type 57 counts neither way.
            sb.Append(@"	 CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 	");
            sb.Append(@"	  AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    	   THEN  (ISNULL(a.[qty],0)) 	");
            sb.Append(@"	  ELSE 0 END AS InQty, CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR 	");
            sb.Append(@"	 (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND 	");
            sb.Append(@"     a.[redword]='T'))))     THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty ,a.total total	  FROM     	");
            sb.Append(@"    DlyOther a where   a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + s1 + @"%')  AND  	");
            sb.Append(@"	  (Ptypeid LIKE '" + s0 + @"%')  	   AND EXISTS(SELECT * FROM (   select typeId KTypeID from    	");
            sb.Append(@"	   Stock where   typeid!='00000') t WHERE a.ktypeid = t.KtypeID )  AND EXISTS(SELECT * FROM  	 	");
            sb.Append(@"	  ( 	select typeid PTypeID from   ptype where 	 typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID) 		");
            sb.Append(@"		) a GROUP BY PTypeID, Vchtype,a.ktypeid  ");
            sb.Append(@"	");
            sb.Append(@"		) t GROUP BY PTypeID ,t.ktypeid ");
            sb.Append(@"		 ) s GROUP BY ptypeid ,s.KtypeId ");
            // The filters in s apply after the sums are built. ptype and Stock are LEFT JOINed, so
            // a row keeps its figures even when a name is missing.
            sb.Append(@" )mm where 1=1  " + s + @"	group by mm.KtypeId,mm.ptypeid	) ff left join ptype on ff.ptypeid=ptype.typeId  left join Stock on Stock.typeId=ff.KtypeId   " + ss + "");


            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// Runs the same virtual-stock computation as the area report, but sums over all warehouses
        /// and rolls up to tree nodes. Product IDs are cut to their first j characters, and the
        /// result is joined to the children of PTypeID_, or PTypeID_ itself when it is a leaf.
        /// Rights are applied by swapping the FROM fragments o, p, u, v, w and x, each ending in
        /// where or and so the fixed conditions continue its clause.
        /// </summary>
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string ss = "";
            // Codes 1 to 4 sort by Qty or Total; any other non-null code sorts by PTypeCode, and a
            // null SortID leaves the rows unsorted.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    ss = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    ss = " order by cast(Qty as DECIMAL(10,2)) asc  ";

                }
                else if (SortID.ToString().Trim() == "3")
                {
                    ss = " order by cast(Total as DECIMAL(10,2)) desc  ";

                }
                else if (SortID.ToString().Trim() == "4")
                {
                    ss = " order by cast(Total as DECIMAL(10,2)) asc  ";

                }
                else
                {
                    ss = " order by  PTypeCode ";

                }
            }

            string o = "";
            string p = "";
            string s = "";
            string u = "";
            string v = "";
            string w = "";
            string x = "";


            string c0 = "";
            string c1 = "";

            // Unlike in the area report, c0 and c1 are used as complete LIKE patterns: '00000'
            // gives '%', '00012' gives '00012%', and an empty ID gives '%'.
            if (PTypeID_.Trim() == "00000")
            {
                c0 = "%";
            }
            else
            {
                c0 = PTypeID_ + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                c1 = "%";
            }
            else
            {
                c1 = KTypeID_ + "%";
            }
            // User '00001' reads every table without rights. For other users, PNum decides whether
            // products go through Belrator_PRight (s for the product list, u for the EXISTS
            // checks), and KNum whether warehouses go through Belrator_KRight in the stock and
            // line tables; when both are restricted, the line tables join both rights.
            if (UserId == "00001")
            {
                s = " PType P ";
                o = " GoodsStocks g where ";
                p = " Stock where ";
                u = "  ptype where ";
                v = " DlyBuy where ";
                w = "  DlySale where ";
                x = " DlyOther a where ";
            }
            else
            {
                if (PNum == "1")
                {
                    s = " PType P ";
                    u = " ptype where ";
                }
                else
                {
                    u = "  ptype , Belrator_PRight W  where W.RightID=ptype.typeid and w.Etypeid='" + UserId + "' and ";
                    // When products are restricted, s becomes a derived table aliased p, so the
                    // outer select's p columns resolve either way.
                    s = " (select * from PType P , Belrator_PRight W  where W.RightID=P.typeId and w.Etypeid='" + UserId + "')p ";

                }

                if (KNum == "1")
                {
                    x = " DlyOther a where ";
                    v = " DlyBuy where  ";
                    w = " DlySale where ";
                    o = " GoodsStocks g where ";
                    p = " Stock where ";
                }
                else if (PNum == "1")
                {
                    x = " DlyOther a,Belrator_KRight W  where w.RightID=a.KtypeId and w.Etypeid='" + UserId + "' and ";
                    w = " DlySale,Belrator_KRight W  where w.RightID=DlySale.ktypeId and w.Etypeid='" + UserId + "' and ";
                    v = " DlyBuy,Belrator_KRight W  where w.RightID=DlyBuy.ktypeId and w.Etypeid='" + UserId + "' and ";
                    p = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                    o = "  Belrator_KRight W , GoodsStocks g where w.RightID=g.Ktypeid and w.Etypeid='" + UserId + "' and ";

                }
                else
                {
                    x = " DlyOther a,Belrator_KRight W,Belrator_PRight wp where w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    w = " DlySale,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlySale.KtypeId and DlySale.PtypeId=wp.RightID  and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    v = " DlyBuy,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlyBuy.KtypeId and DlyBuy.PtypeId=wp.RightID  and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    p = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                    o = "  Belrator_KRight W , GoodsStocks g,Belrator_PRight wp where w.RightID=g.KtypeId and g.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";

                }
            }
            sb.Append(@"  select p.typeId PTypeID_,p.ParId ParID_,p.sonnum Sonnum, p.UserCode PTypeCode,p.FullName PTypeName, ");
            // Qty1 shows the quantity in two units. It is empty when Unit2 is blank or UnitRate1
            // casts to 0; otherwise it is the whole count Qty*(1/UnitRate1) cast to int followed
            // by Unit2, then the remainder Qty % UnitRate1 followed by Unit1.
            sb.Append(@" p.Standard PStandard,p.Type PType,p.Unit1 Unit,p.Unit2 Unit2,g.qty Qty  ,g.total ,   CASE WHEN LEN(ISNULL(p.unit2,''))='0' THEN '' WHEN CAST(p.UnitRate1  ");
            sb.Append(@" AS INT)=0 THEN '' ELSE   ");
            sb.Append(@"  CASE when   CAST(Cast( Cast( g.Qty AS DECIMAL(10,0))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(10,0)) as int) AS  varchar(20))='0'  ");
            sb.Append(@"  THEN    CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            sb.Append(@" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=CAST(IsNull(g.Qty%p.UnitRate1,'0') AS INT) THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            sb.Append(@" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1  ");
            sb.Append(@"  ELSE  CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            sb.Append(@" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=IsNull(g.Qty%p.UnitRate1,'0') THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            sb.Append(@" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1 END   ");
            sb.Append(@" end as Qty1   ");
            sb.Append(@" FROM   " + s + "");
            sb.Append(@" LEFT JOIN ( ");
            sb.Append(@"     	select mm.ptypeid,(mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty) qty,mm.total total from ( ");
            // LEFT(ptypeid, j) rolls quantities up to the tree level being shown: with j 10,
            // products '000010000100003' and '000010000100007' both count toward '0000100001',
            // which has to equal a child's TypeID for the join to match.
            sb.Append(@" 	SELECT LEFT(ptypeid, " + j + ") ptypeid, SUM(qty) Qty, SUM(InOrderQty) AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, ");
            sb.Append(@"	SUM(inqty) as inqty, SUM(outqty) as outqty , SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, ");
            sb.Append(@"	SUM(scQty) AS scQty,SUM(wwQty) AS wwQty,sum(s.total ) total FROM (SELECT g.ptypeid, g.qty, 0 as InOrderqty, 0 as OutOrderqty  ");
            sb.Append(@" , 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,'0' total ");
            sb.Append(@" FROM  " + o + @"  ");
            sb.Append(@"  (g.ptypeid LIKE '" + c0 + @"') AND ( g.Ktypeid LIKE '" + c1 + @"') ");
            sb.Append(@" AND EXISTS(SELECT * FROM (select typeId KTypeID from " + p + @" ");
            sb.Append(@"  typeid!='00000' ");
            sb.Append(@" 	) t WHERE g.KtypeId = t.KtypeID ) ");
            sb.Append(@"	AND EXISTS(SELECT * FROM (select typeid PTypeID from " + u + @"");
            sb.Append(@"	 typeId!='00000') t WHERE g.PtypeId = t.PTypeID) UNION ALL ");
            sb.Append(@" Select t.Ptypeid , 0 as Qty, ");
            sb.Append(@" 	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as Inorderqty, ");
            sb.Append(@"	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as OutOrderQty ");
            sb.Append(@"	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,sum(t.total) total FROM( ");
            sb.Append(@" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype ,sum(b.total) total ");
            sb.Append(@" From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            sb.Append(@" Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + c0 + @"') and  ( b.Ktypeid LIKE '" + c1 + @"') ");
            sb.Append(@" and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM ( ");
            sb.Append(@" 	select typeId KTypeID from " + p + @" ");
            sb.Append(@"	 typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) ");
            sb.Append(@"	AND EXISTS(SELECT * FROM ( ");
            sb.Append(@"	select typeid PTypeID from " + u + @" ");
            sb.Append(@"	 typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            sb.Append(@" Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID	 ");
            sb.Append(@" UNION ALL  ");
            sb.Append(@" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , ");
            sb.Append(@"	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, ");
            sb.Append(@"	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  ");
            sb.Append(@"	FROM( ");
            sb.Append(@" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total ");
            sb.Append(@" From bakdlyorder b INNER JOIN dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType");
            sb.Append(@" Where o.Draft = 4 and o.Vchtype in (150,151)  and  ( b.Ptypeid LIKE '" + c0 + @"') and  ( b.Ktypeid LIKE '" + c1 + @"') and o.userover = 0");
            sb.Append(@" 	AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( ");
            sb.Append(@"	select typeId KTypeID from " + p + @" ");
            sb.Append(@"	 typeid!='00000'");
            sb.Append(@"	) t WHERE b.ktypeid = t.KtypeID ) ");
            sb.Append(@"	AND EXISTS(SELECT * FROM ( ");
            sb.Append(@"	select typeid PTypeID from " + u + @" ");
            sb.Append(@"	 typeId!='00000') t WHERE b.PtypeId = t.PTypeID) Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID ");
            sb.Append(@" UNION ALL ");
            sb.Append(@" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty	,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,  ");
            sb.Append(@" 0 as waitinordrqty, 0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            sb.Append(@" SELECT  PtypeId, SUM(ISNULL(QTY,0)) AS InQTY, 0 AS OutQTY,sum(total) total ");
            sb.Append(@" FROM     " + v + @" ");
            sb.Append(@"	   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ( ktypeid LIKE '" + c1 + @"')  ");
            sb.Append(@"	  AND  (Ptypeid LIKE '" + c0 + @"')         AND EXISTS(SELECT * FROM ( ");
            sb.Append(@"		select typeId KTypeID from " + p + @"");
            sb.Append(@"	typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )");
            sb.Append(@"		AND EXISTS(SELECT * FROM (	 ");
            sb.Append(@"	select typeid PTypeID from " + u + @"");
            sb.Append(@"	 typeId!='00000') t WHERE dlybuy.PtypeId = t.PTypeID) ");
            sb.Append(@"GROUP BY PTypeID, Vchtype UNION ALL SELECT  PtypeId, 0 AS InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY ,sum(total) total");
            sb.Append(@" FROM      " + w + @" ");
            sb.Append(@"    draft =4 AND  pdetail = 0      AND ( ktypeid LIKE '" + c1 + @"')  AND  (Ptypeid LIKE '" + c0 + @"') ");
            sb.Append(@" AND EXISTS(SELECT * FROM (  ");
            sb.Append(@"	 select typeId KTypeID from " + p + @"");
            sb.Append(@"typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            sb.Append(@"	 AND EXISTS(SELECT * FROM ( ");
            sb.Append(@"select typeid PTypeID from " + u + @"");
            sb.Append(@"	 typeId!='00000') t WHERE dlysale.PtypeId = t.PTypeID) ");
            sb.Append(@"GROUP BY PTypeID, Vchtype UNION ALL ");
            sb.Append(@" SELECT  PtypeId, SUM(InQty) AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  ");
            sb.Append(@" FROM    ( SELECT    PtypeId, Vchtype, ");
            sb.Append(@"					CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    ");
            sb.Append(@"	   THEN  (ISNULL(a.[qty],0)) ELSE 0 END AS InQty, ");
            sb.Append(@"					CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T'))))    ");
            sb.Append(@"	   THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty,a.total  total ");
            sb.Append(@"	  FROM      " + x + @"");
            sb.Append(@"	     a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + c1 + @"')  AND  (Ptypeid LIKE '" + c0 + @"')  ");
            sb.Append(@"	   AND EXISTS(SELECT * FROM ( ");
            sb.Append(@"  select typeId KTypeID from " + p + @" ");
            sb.Append(@" typeid!='00000' ) t WHERE a.ktypeid = t.KtypeID )AND EXISTS(SELECT * FROM ( ");
            sb.Append(@"	select typeid PTypeID from " + u + @"");
            sb.Append(@"	typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID)	) a ");
            sb.Append(@"GROUP BY PTypeID, Vchtype) t GROUP BY PTypeID ");
            sb.Append(@" ) s GROUP BY LEFT(ptypeid, " + j + @") )mm	 ) g ON p.TypeID = g.PTypeID ");

            // Only direct children of PTypeID_, or the node itself when it is a leaf, are listed.
            // Products without any movement still appear, with NULL Qty and total from the LEFT
            // JOIN.
            sb.Append(@" WHERE (P.ParID ='" + SqlText(PTypeID_) + "' Or (P.TypeID='" + SqlText(PTypeID_) + "' and P.sonnum='0'))  " + ss + "");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

    }
}
