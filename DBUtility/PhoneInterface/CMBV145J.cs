/*
 * Provides the report queries and the SQLite sync for one edition by overriding CMBV13 members.
 * Each method builds SQL text and runs it through the helper returned by
 * DBManager.SQLDBManger.getDbHelper(DbName), then returns the resulting DataTable or a success
 * flag. Most report methods first call getUserPower to load the rights flags (PNum, BNum, KNum,
 * ENum and others). Unless a flag is "1" or the user is a privileged id, they splice joins against
 * the Belrator_*Right tables into the SQL. SortID codes become ORDER BY clauses, and many figures
 * come back as text, so sorts cast them back to decimal. The bill methods get their vchcode list
 * from BillNumberInList and their bound values from BillParameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Overrides CMBV13 members with SQL written for this schema. It uses inherited members without
    /// declaring them again, among them getUserPower, SqlText, BillNumberInList, BillParameters,
    /// XNStockRightsWhere, EditionName and the rights fields PNum, BNum, KNum, ANum, SNum and ENum.
    /// </summary>
    class CMBV145J : CMBV13
    {
        /// <summary>
        /// Hands the stock detail report to the stored procedure PR_Belrator_StockDetail with a
        /// fixed parameter set: cMode 3, IncludeNotAudit 0, OperatorID '00001', IsPaging 0, and '%'
        /// for every optional filter except product and warehouse. Only PTypeID_, KTypeID_,
        /// BeginDate and EndDate come from the caller; the other arguments do not reach the
        /// procedure.
        /// </summary>
        public override System.Data.DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {
            System.Data.DataTable vDT = new DataTable();

            Dictionary<string, object> htParam = new Dictionary<string, object>();
            htParam.Add("cMode", 3);
            htParam.Add("szPtypeID", PTypeID_);
            // A blank or whitespace-only warehouse id becomes the '%' wildcard, so "   " matches
            // every warehouse, and any other id is sent trimmed. A null KTypeID_ throws on Trim
            // before the procedure is called.
            htParam.Add("szKtypeID", (KTypeID_.Trim().Length == 0) ? "%" : KTypeID_.Trim());
            htParam.Add("szBeginDate", BeginDate);
            htParam.Add("szEndDate", EndDate);
            htParam.Add("IncludeNotAudit", 0);
            htParam.Add("OperatorID", "00001");
            htParam.Add("IsPaging", 0);
            htParam.Add("PageSize", 50);
            htParam.Add("PageIndex", 0);
            htParam.Add("PageTotal", 0);
            htParam.Add("ZFTypeID", "%");
            htParam.Add("ZSTypeID", "%");
            htParam.Add("brandid", "%");
            htParam.Add("guige", "%");
            htParam.Add("xinhao", "%");
            htParam.Add("blockno", "%");
            htParam.Add("overdate", "%");
            // sql_table_cm fills vDT from the procedure. DataTable.Copy then returns a separate
            // table with the same schema and rows, so the caller never holds the instance the
            // helper filled.
            vDT = DBManager.SQLDBManger.getDbHelper(DbName).sql_table_cm("PR_Belrator_StockDetail", vDT, htParam).Copy();
            return vDT;

        }

        /// <summary>
        /// Rebuilds the price-type, user price-limit and unit tables on the server. It then copies
        /// accounts, expenses, income, products, units, barcodes, partners, employees, warehouses,
        /// departments, price history, stock and comment abstracts into the SQLite target given by
        /// connectstr. The steps must keep this order, because later selects read tables that
        /// earlier statements rewrite. The first failing step ends the method.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid,string EditionName)
        {
            // result stays false until the stored procedure call, so each early return before that
            // point reports failure. After that point the method returns false explicitly on any
            // fill failure.
            bool result = false;

            StringBuilder vSqlBuild = new StringBuilder();

            // The table is cleared first, so the inserts below replace its contents instead of
            // adding a second copy of every price type on each sync.
            vSqlBuild.Append(" Delete From Belrator_PriceType;");
            // For these four edition names the price list comes from the visible rows of
            // T_JXC_PtypePriceColumn. Any other EditionName gets the fixed list of seven price
            // types in the else branch.
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
            {
                vSqlBuild.Append("  insert into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName) ");
                vSqlBuild.Append(" select case when  DataField='RetailPrice' then '88888' when DataField='MinSalePrice'  then  '88881' else ");
                // The price-type id is derived from the column name. RetailPrice gives '88888' and
                // MinSalePrice gives '88881'. TradePriceN drops its prefix and pads with '000'
                // when N exceeds 9, or '0000' otherwise, so TradePrice3 becomes '00003' and
                // TradePrice12 becomes '00012'. Rows are ordered by that id.
                vSqlBuild.Append(" case when  REPLACE(DataField,'TradePrice','')>9 then REPLACE(DataField,'TradePrice','000') else REPLACE(DataField,'TradePrice','0000') end  end DataFieldid, ");
                vSqlBuild.Append(" DataField,'Sale',FieldName from  T_JXC_PtypePriceColumn  where Visible='1' order by  DataFieldid ");
            }
            else
            {
                // The fixed list uses the same id scheme as the edition branch: '0000N' for
                // TradePrice1 to TradePrice5, '88888' for RetailPrice and '88881' for
                // MinSalePrice. All rows are marked 'Sale'.
                vSqlBuild.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                vSqlBuild.Append(" Select '00001','TradePrice1','Sale','批发价1';");
                vSqlBuild.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                vSqlBuild.Append(" Select '00002','TradePrice2','Sale','批发价2';");
                vSqlBuild.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                vSqlBuild.Append(" Select '00003','TradePrice3','Sale','批发价3';");
                vSqlBuild.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                vSqlBuild.Append(" Select '00004','TradePrice4','Sale','批发价4';");
                vSqlBuild.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                vSqlBuild.Append(" Select '00005','TradePrice5','Sale','批发价5';");
                vSqlBuild.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                vSqlBuild.Append(" Select '88888','RetailPrice','Sale','参考零售价';");
                vSqlBuild.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                vSqlBuild.Append(" Select '88881','MinSalePrice','Sale','最低售价';");
                
            }
            // A negative return from ExecuteSql counts as failure and ends the sync with false.
            // Zero or any positive count lets it continue, so a delete and insert that touch no
            // rows still pass.
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(vSqlBuild.ToString()) < 0)
            {
                return result;
            }
            // Setting Length to 0 empties the builder, so the next statement is sent alone rather
            // than appended to the batch that just ran.
            vSqlBuild.Length = 0;
            // PriceTypeID is copied from PriceType after the inserts, because neither insert form
            // sets it. The price-limit copy below orders by PriceTypeID, so this update must come
            // first.
            vSqlBuild.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(vSqlBuild.ToString()) < 0)
            {
                return result;
            }
            // For the same four editions the display name is replaced with the column's ShowName,
            // falling back to FieldName when ShowName is null or empty. Rows are matched on
            // DataField = pricename, so a price type with no matching column keeps its inserted
            // name.
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
            {
                vSqlBuild.Length = 0;
                vSqlBuild.Append(" update belrator_pricetype set fullname=case when isnull(tp.ShowName,'')='' then tp.FieldName else tp.ShowName END from  T_JXC_PtypePriceColumn tp where tp.DataField=belrator_pricetype.pricename  ");
                if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(vSqlBuild.ToString()) < 0)
                {
                    return result;
                }
            }
            vSqlBuild = new StringBuilder();
            // Regenerates the price-limit rows for login '00001' from the price types just built,
            // deleting that login's old rows first. The ExecuteSql result is not checked here, so
            // the sync goes on whatever this batch returns.
            vSqlBuild.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00001';  ");
            vSqlBuild.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");
            vSqlBuild.Append("    select '00001', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");

            DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(vSqlBuild.ToString());

            vSqlBuild = new StringBuilder();
            vSqlBuild.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName ,xiwamaxtime) ");
            // New unit rows get a NEWID() key, an empty UserCode, the trimmed unit name, and the
            // current local time in xiwamaxtime. The time is pasted into the SQL as yyyy-MM-dd
            // HH:mm:ss text.
            vSqlBuild.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(UnitName)) AS FullName ,'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  From T_Jxc_PtypeUnit ");
            // Only non-null unit names whose trimmed text is not yet in Belrator_Units are added.
            // Grouping by the trimmed name adds each distinct name once, so ' Box' and 'Box '
            // yield a single 'Box' row, and rerunning the sync adds nothing for names already
            // present.
            vSqlBuild.Append(" Where UnitName Is Not Null and LTrim(RTrim(UnitName)) Not In ");
            vSqlBuild.Append(" (Select Distinct FullName From Belrator_Units) ");
            vSqlBuild.Append(" Group By LTrim(RTrim(UnitName)) ");
            if (DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(vSqlBuild.ToString()) < 0)
            {
                return result;
            }
            // sql_table_run reports the procedure's outcome as a bool. A false stops the sync
            // before any SQLite table is touched; a true becomes the running result.
            result = DBManager.SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice");
            if (!result)
            {
                return result;
            }

            string aSql = "";
            string aSql2 = "";
            // The SetMeeting value stored in Belrator_Sysdata decides which account subtrees feed
            // the AType and FeiYong tables and how their parents are rewritten.
            string aSql3 = " select TypeValues from Belrator_Sysdata where TypeName='SetMeeting' ";
            // Tables[0] is the first result set of the query. Only row 0, column 0 of it is
            // examined below.
            System.Data.DataTable ds = DBManager.SQLDBManger.getDbHelper(DbName).Query(aSql3).Tables[0];
            // When no SetMeeting row exists, the outer else supplies the default query pair.
            // Otherwise the first row's value is compared with an empty string and four fixed
            // setting texts. A value matching none of them falls to the last inner else.
            if (ds.Rows.Count > 0)
            {
                if (ds.Rows[0][0].ToString() == "")
                {
                    // With an empty setting, leaf accounts under three '00001' subtrees are taken.
                    // ParId '00004' is rewritten to '00002' and account '0000200007' is attached
                    // under '00001'. The Type column flags two specific account ids with '1' and
                    // '2' and all others with '0'.
                    aSql = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                    // The FeiYong query for an empty setting selects the same accounts as AType
                    // but sets Type to '0' on every row, so the two SQLite tables differ only in
                    // that column.
                    aSql2 = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,'0' Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                }
                else if (ds.Rows[0][0].ToString() == "商品流通企业")
                {
                    // Parents starting with '00001' or '00002' are rewritten to '00000', so the
                    // selected leaf accounts become top-level entries. The two flagged accounts
                    // ('0000200007' as Type '1', '0000100016' as Type '2') are included through
                    // the extra OR but still need Deleted '0' and sonnum '0'.
                    aSql = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber ,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw    Where (TYPEID like '0000100003%' or  TYPEID LIKE'0000100004%'   or (typeid='0000100016' or  typeid='0000200007'))  and Deleted='0' and sonnum='0' ";
                    // Expense rows come from three '00004' subtrees, with parents under '00004'
                    // lifted to '00000'. This query returns no Type column, unlike aSql in the
                    // same branch.
                    aSql2 = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw    Where (  typeid like '0000400006%'   or typeid like '0000400007%' or typeid like '0000400008%')  and Deleted='0' and sonnum='0' ";
                }
                else if (ds.Rows[0][0].ToString() == "07会计准则")
                {
                    // Leaf, non-deleted accounts from three subtrees are taken, with '00001' and
                    // '00002' parents made roots. The Deleted and sonnum tests sit inside the
                    // first group, so the two Type-flagged ids are added by the trailing OR even
                    // when deleted or non-leaf.
                    aSql = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'      Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200203'  then '1' when typeid='0000100123' then '2' else '0' end Type From ATypecw   Where  ( (typeid like '0000100001%' or  typeid LIKE'0000100002%'  or  typeid LIKE'0000100003%')   and Deleted='0' and sonnum='0' )  or ( typeid='0000100123' or  typeid='0000200203')";
                    // FeiYong rows come from the '00006' tree and three '00007' subtrees. Children
                    // of '00007' and the node '00006' itself are attached to '00000'. No Type
                    // column is returned.
                    aSql2 = "   Select '00001' as STypeID_,TypeID as TypeID_, Case  When ParId like '00007%' Then '00000'  when TypeID='00006'   Then '00000'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw   Where  (typeid LIKE'0000700013%'   or typeid LIKE'00006%'    or typeid LIKE'0000700014%'  or typeid LIKE'0000700015%')   and Deleted='0' and sonnum='0' ";
                }
                else if (ds.Rows[0][0].ToString() == "2012会计准则")
                {
                    // This branch has no sonnum test, so parent accounts are included as well. The
                    // node '0000100003' itself is excluded by the != test. '0000100001' and
                    // '0000100002' become roots, and children of '000020020200001' are lifted to
                    // '00000'.
                    aSql = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='0000100001' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId like '000020020200001' Then '00000'    When TypeID='0000200007' Then '00001'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'     then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw   Where (TypeID like '0000100003%'    or TypeID like '0000100002%' or TypeID like '0000100001%'     or TypeID like '000020020200001%' )  AND typeId !='0000100003'         and Deleted='0'  ";
                    // The FeiYong query in this branch also keeps non-leaf accounts and returns a
                    // Type column. It lifts children of '00001' and '00004', the nodes
                    // '0000600004', '0000600005', '0000700013', '0000700014' and '0000700015', and
                    // attaches '0000200007' under '00001'.
                    aSql2 = "  Select '00001' as STypeID_,TypeID as TypeID_, Case WHEN  ParId like '00001%' then '00000' WHEN typeid='0000600004'  then '00000'    WHEN typeid='0000600005'  then '00000'  When ParId like '00004%' then '00000'  WHEN    typeId like '0000700013'   Then '00000'  when  typeId like '0000700014'   Then '00000'  when  typeId like '0000700015'   Then '00000'     When TypeID='0000200007' Then '00001'     Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'       then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw         Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000700014%'   or TypeID like '0000700013%'     or TypeID like '0000700015%'    or TypeID like '0000400008%' OR typeId LIKE '0000600004%' OR typeId LIKE '0000600005%'   )      and Deleted='0' ";

                }
                else if (ds.Rows[0][0].ToString() == "工业企业")
                {
                    // Leaf accounts from four subtrees, including the single branch
                    // '000010001600001', are taken. Parents under '00004' become roots and
                    // '0000200007' hangs under '00001'.
                    aSql = " Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000' When TypeID='0000200007' Then '00001'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'    then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '0000100003%'    or TypeID like '0000100004%'    or TypeID like '0000100005%' or TypeID like '000010001600001%' )     and Deleted='0' and sonnum='0' ";
                    // This expense query has no sonnum test, so non-leaf accounts from the three
                    // '00004' subtrees are included too. Children of '00001' are lifted to the
                    // root.
                    aSql2 = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw    Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000400008%'   )  and Deleted='0'  ";
                }
                else
                {
                    // Any other setting text lands here. Leaf accounts of two subtrees are taken,
                    // and the accounts '0000100007' and '0000200004' are added by the trailing OR
                    // regardless of Deleted and sonnum. They are flagged as Type '2' and '1'.
                    aSql = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw      Where ((TYPEID like '0000100001%' or  TYPEID LIKE'0000100002%' )  and Deleted='0' and sonnum='0') or  (typeid='0000100007' or  typeid='0000200004') ";
                    // The fallback expense list uses leaf accounts from three '00006' subtrees,
                    // with parents under '00004' lifted to '00000'. It returns no Type column.
                    aSql2 = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw      Where (  typeid like '0000600004%'  or typeid like '0000600005%' or typeid like '0000600006%')   and Deleted='0' and sonnum='0' ";
                }
            }
            else
            {
                // Used only when Belrator_Sysdata has no SetMeeting row. The accounts match the
                // empty-setting case, but Type flags '0000200004' and '0000100007' instead, and
                // the FeiYong query returns no Type column.
                aSql = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                aSql2 = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";

            }
            // Each SQLiteDataFill call gets the server helper, a select, the target table name,
            // connectstr and EditionName. The first false ends the method, so the tables after it
            // are not filled in that run.
            result = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName),
             aSql, "AType", connectstr, EditionName);
            if (!result)
            {
                return false;
            }
            result = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName),
                aSql2, "FeiYong", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            // The Income table always comes from the '00005' tree, whatever the SetMeeting value.
            // The four LIKE terms test the same prefix. '00005' itself and '0000100002' become
            // roots, and a Type column is returned.
            aSql = "    Select '00001' as STypeID_,TypeID as TypeID_, Case When typeid='00005' Then '00000'  WHEN typeid='0000100002' Then '00000' When ParId   like '000020020200001' Then '00000'   When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'   then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '00005%'    or TypeID like '00005%' or TypeID like '00005%'    or TypeID like '00005%' )     and Deleted='0'    ";
            result = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName),
                aSql, "Income", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            // Products exclude the '00000' root and deleted rows. Preprice4 is exposed as
            // RetailPrice and recprice as BuyPrice, and rec becomes ROWINDEX. The left join to
            // Belrator_PtypeStockStandards leaves HaveStandard and NoStandard null for products
            // without a standards row.
            aSql = " Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)) as BarCode,FullName, Standard,Type,Area,NamePy,Unit1,'0' as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3, Preprice4 AS RetailPrice,recprice AS BuyPrice,MinSalePrice,Comment,rec ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber,'' Vendor,HaveStandard,NoStandard,'' SizeGroupid,'' ColorGroupid,'' BTypeID_,'' BarPlan   From PType  LEFT JOIN Belrator_PtypeStockStandards p ON PType.typeid=p.PtypeId   where  TypeID<>'00000' and   deleted='0'";

            result = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName),
                aSql, "PType", connectstr, EditionName);
            if (!result)
            {
                return false;
            }
            // Unit rows are read from Belrator_PTypeUnits as they stand after
            // pr_Belrator_Updateunitsprice has run above.
            aSql = " Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits;";
            result = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName),
               aSql, "PTypeUnit", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            // Barcodes join T_Jxc_PtypeUnit to Belrator_Units by unit name to get UnitID_, so they
            // rely on the unit insert above having added every name. Rows with an empty or null
            // barcode are skipped. Each row is marked SysRow '1'.
            aSql = " SELECT gp.PTypeID as PTypeID_, rtrim(ltrim(gp.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar,   '' as SizeID,'' as SizeBar,p.UnitID_ as UnitID_,'1' as SysRow,'' as Comment   From T_Jxc_PtypeUnit gp ,Belrator_Units p  where  gp.UnitName=p.FULLNAME   AND  gp.BarCode<>'' ORDER BY GP.PtypeId  ;";
            result = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName),
             aSql, "PTypeBarCode", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            // PrePrice becomes a price-type id that follows the Belrator_PriceType scheme. '7'
            // gives '88888'. Other values are shifted down and zero-padded: 1 gives '00000', 3
            // gives '00002', 8 gives '00005', and 13 gives '00010' through the '000' prefix once
            // PrePrice-3 reaches 10. ZT is '1' for clients and '2' otherwise.
            aSql = "  Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Telandaddress as Area,Area as Tel,Person,Mobile as MoPhone, PostCode,TaxNumber,BankAcount as BankAccount,BankAndAcount as BankName,Fax,Email,NamePy,   case when PrePrice='7'  then '88888'  else     case when  (CAST(PrePrice AS INT)-3)>=10 then          '000'+cast  ((CAST(PrePrice AS INT)-3) AS  varchar(100))  else        case when CAST(PrePrice AS INT)-1>5 then   case when CAST(PrePrice AS INT)-1>6 then        '0000'+cast  (( CAST(PrePrice AS INT)-3) AS  varchar(100)) else '0000'+cast  ((CAST(PrePrice AS INT)-2) AS  varchar(100)) end          else '0000'+cast  ((CAST(PrePrice AS INT)-1) AS  varchar(100)) end        end  end       AS PriceType,  Comment,rec ROWINDEX,ARTotal,APTotal,RDate AS ArApDate,IsClient as IsClient ,TelAndAddress address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber ,etypeid ETypeID   From BType where TypeID<>'00000' and deleted='0';";
            result = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName),
                aSql, "BType", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            // Every employee row is marked IsEmployee '1'. The employee's address goes out in the
            // Area column, and deleted rows and the '00000' root are skipped.
            aSql = "Select '00001' as STypeID_,'1' as IsEmployee,TypeID as TypeID_,ParID,Leveal,Sonnum, Soncount,UserCode,FullName,Tel,address as Area,Birthday,NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Employee where deleted='0' and TypeID<>'00000';";
            result = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName),
                aSql, "Employee", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            // Warehouses are copied with the fixed STypeID_ '00001'. Only the deleted flag filters
            // them, so the '00000' row is kept here, unlike the product, partner and employee
            // queries.
            aSql = "Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Stock where deleted='0'; ";
            result = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName),
                aSql, "Stock", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            aSql = " Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Department where deleted='0';";
            result = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName),
                aSql, "Department", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            // Price history maps each partner-product pair to PriceTrack with fixed Ucode '1',
            // CostPrice '0' and BuyDiscount '1'. Discount is sent as SaleDiscount and both dates
            // are empty.
            aSql = "Select BTypeID as BTypeID_,PTypeID as PTypeID_,'1' as Ucode,'0' as CostPrice,SalePrice,'1' as BuyDiscount,Discount as SaleDiscount,'' as BuyDate,'' as SaleDate From Price;";
            result = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName),
                aSql, "PriceTrack", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            // Stock rows carry zero Price and Total and put BlockNo in GoodsNumber. The left join
            // to GoodsStocksCost can repeat a stock row per matching cost row, and the GROUP BY on
            // the selected keys collapses those repeats. ValidDate uses CONVERT style 120,
            // yyyy-mm-dd hh:mi:ss.
            aSql = " Select GS.KTypeID as KTypeID_,GS.PTypeID as PTypeID_,GS.Qty, '0' AS Price,  '0' AS Total,'' as ColorID,'' as SizeID,GS.BlockNo as GoodsNumber,   '' as ProduceDate,Convert(varchar(100),ISNULL(GS.ProDate,''),120) as ValidDate,   '' as InOutFactoryDate,'0' as GoodsOrder,'0' as IsPrivateAdd From GoodsStocks GS   LEFT JOIN GoodsStocksCost GSC ON GS.PtypeId=GSC.PtypeId AND GS.BlockNo=GSC.BlockNo group by  GS.KTypeID,GS.PTypeID ,gs.qty,gs.BlockNo,gs.ProDate; ";
            result = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName),
                aSql, "GoodsStocks", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            // Comment abstracts are sent as a tree. A parid of '0' becomes '00000'. Sonnum is the
            // number of abstracts whose parid equals this id, taken from the grouped subquery, or
            // '0' when there are none, so an abstract with three children gets Sonnum 3.
            aSql = "select   id TypeID_,case when  T_CW_Abstract.parid='0' then '00000'  else T_CW_Abstract.parid end ParID,'' Leveal,isnull(sonnum,'0') Sonnum,'' Soncount,  UserCode  ,Abstract FullName ,''   Comment,'' deleted,'0' RowIndex,'0' tag     from T_CW_Abstract  left join   (select case when  parid='0' then '00000'  else parid end ParID,count(*) sonnum from T_CW_Abstract group by parid )d   on d.parid=T_CW_Abstract.id  ";
            result = SQLiteFill.SQLiteDataFill(DBManager.SQLDBManger.getDbHelper(DbName),
                aSql, "Belrator_Comment", connectstr, EditionName);
            if (!result)
            {
                return false;
            }



            return true;
        }


        /// <summary>
        /// Returns receivable and payable totals, current and preceding (preartotal, preaptotal),
        /// for the partners one level under BTypeID_. Each row carries the sums of its whole
        /// subtree. When BTypeID_ is a leaf, that partner alone is returned.
        /// </summary>
        public override System.Data.DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {

            // BNum is a parameter passed by ref, so the caller's value is replaced by whatever
            // getUserPower writes before the rights check below. PNum, KNum and the other flags
            // are the inherited fields.
            getUserPower(DbName, UserId, ref PNum, ref  BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            System.Data.DataTable vDT = new DataTable();
            System.Text.StringBuilder vSqlBuild = new StringBuilder();
            string vquanxianA = "";
            string vquanxianB = "";
            if (UserId == "00000")
            {

                vquanxianA = " BType B ";
                vquanxianB = " where ";
            }
            // With BNum '1' the partner table is read directly. Otherwise the outer list starts
            // from this user's Belrator_BRight rows, and the inner sums count only partners the
            // user has a right row for.
            if (BNum == "1")
            {

                vquanxianA = " BType B ";
                vquanxianB = " where ";
            }
            else
            {
                // Belrator_BRight is the driving table and BType is left-joined to it. Only
                // partners with a right row for UserId can appear, and the outer Deleted and ParID
                // tests then drop right rows whose partner is absent.
                vquanxianA = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
                // vquanxianB ends with 'where' or 'and', so the fixed Deleted='0' condition can be
                // appended directly after it.
                vquanxianB = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + UserId + "' and  ";
            }


            vSqlBuild.Append(" Select distinct B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
            // Both CASE branches cast to decimal(18,2), so each total comes back rounded to two
            // places whatever its integer test gives; for example, 12.345 becomes 12.35.
            vSqlBuild.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            vSqlBuild.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal , ");
            vSqlBuild.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END as YRTotal ,  ");
            vSqlBuild.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YPTotal as decimal(18,2))  END  as YPTotal  ");
            vSqlBuild.Append("  From " + vquanxianA + " Left Join (  ");
            // Each partner id is cut to Len(BTypeID_)+j characters and summed by that prefix. With
            // BTypeID_ '00001' and j 5, the ids '0000100002' and '000010000200003' both count
            // toward '0000100002'. That sum then joins to the child row whose typeId is
            // '0000100002'.
            vSqlBuild.Append("  Select SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal    From Btype " + vquanxianB + " Deleted='0' and typeId Like '%'  ");
            vSqlBuild.Append("  Group By SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");
            // Lists the direct children of BTypeID_, plus BTypeID_ itself only when it has no
            // children. A request for a leaf partner therefore returns one row, and a child
            // without a matching sum keeps null totals.
            vSqlBuild.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "' Or (B.typeId='" + BTypeID_ + "' and B.sonnum='0'))  ");




            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(vSqlBuild.ToString(), vDT);

        }

        /// <summary>
        /// Summarises sales of vchtype 11 and 45 per partner one level under BTypeID_. Each partner
        /// is rolled up by the same prefix cut as the payable report. Quantities and totals are
        /// negated, Price is Sum(Total)/Sum(Qty), and MTotal is discount total minus cost. Product,
        /// warehouse, project and employee filters are prefix matches, and rights joins follow the
        /// flags.
        /// </summary>
        public override System.Data.DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {

            // PNum, BNum and ENum are parameters passed by ref, so the values supplied by the
            // caller are replaced by what getUserPower sets. KNum, ANum and SNum are the inherited
            // fields.
            getUserPower(DbName, UserId, ref PNum, ref  BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            System.Data.DataTable vDT = new DataTable();
            System.Text.StringBuilder vSqlBuild = new StringBuilder();
            string vquanxianA = "";
            string vquanxianB = "";
            string vOrderSql = "";

            // SortID '1' to '6' order by quantity, total or price. These columns come back as
            // varchar, so each is cast to DECIMAL(10,2) to sort by value; as text, '10' would sort
            // before '9'. A null or unknown SortID leaves the order unspecified.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    vOrderSql = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    vOrderSql = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    vOrderSql = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    vOrderSql = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    vOrderSql = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    vOrderSql = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            string EtypeID = "";
            string EtypeKuoHao = "";
            string vWhereSql = "";
            // Every value that is concatenated into the SQL text below passes through SqlText
            // first. The dates and ids are then used as literal prefixes and bounds.
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            KTypeID_ = SqlText(KTypeID_);
            PTypeID_ = SqlText(PTypeID_);
            ETypeID = SqlText(ETypeID);
            BTypeID_ = SqlText(BTypeID_);
            DTypeID_ = SqlText(DTypeID_);
            UserId = SqlText(UserId);
            // User '00000' gets the plain partner and product tables with no rights joins.
            // vWhereSql, EtypeID and EtypeKuoHao stay empty on this path.
            if (UserId == "00000")
            {

                vquanxianA = " BType BT ";
                vquanxianB = " PType P where ";

            }
            else
            {
                // BNum controls the outer partner list. Without full partner rights, BType is
                // left-joined to Belrator_BRight, and vWhereSql keeps only rows whose right
                // belongs to this user.
                if (BNum == "1")
                {
                    vquanxianA = " BType BT ";
                }
                else
                {
                    vquanxianA = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId   ";
                    vWhereSql = "  and w.Etypeid='" + UserId + "' ";
                }

                if (PNum == "1")
                {
                    vquanxianB = " PType P Where";
                }
                else
                {
                    // vquanxianB always ends with 'where' or 'and', because the vchtype condition
                    // is appended right after it in the inner FROM. When both product and partner
                    // rights are restricted, each sale line's partner must also appear in
                    // Belrator_BRight for this user.
                    if (BNum == "1")
                    {
                        vquanxianB = " Belrator_PRight wp , PType P where wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and ";
                    }
                    else
                    {
                        vquanxianB = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";

                    }
                }

                //详细用户权限
                if (ENum == "1")
                {
                    EtypeID = "  ";
                }
                else
                {
                    // Without full employee rights, a bill is kept only when its employee has a
                    // Belrator_ERight row for this user. The join is placed after DlyNdx A so its
                    // ON clause can refer to A.
                    EtypeID = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    EtypeKuoHao = " and WE.Etypeid='" + UserId + "' ";
                }
            }



            vSqlBuild.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,   ");
            vSqlBuild.Append("    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");
            // Each figure is rendered as decimal(18,2) text; both CASE branches give the same
            // result. So 3 becomes '3.00', and a partner with no sales gets '0.00' through IsNull.
            vSqlBuild.Append("    CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,   ");
            vSqlBuild.Append("   CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price,   ");
            vSqlBuild.Append("   CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total, ");
            vSqlBuild.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            vSqlBuild.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            // The inner select sums sale lines per partner prefix of length Len(BTypeID_)+j and
            // joins to the outer partner whose TypeID equals that prefix. Quantities are negated,
            // so negative stored sale quantities appear as positive figures.
            vSqlBuild.Append("   From " + vquanxianA + " Left Join (  Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty,   ");
            // Price is the summed total over the summed quantity only when that quantity is not
            // zero, which avoids dividing by zero. A partner whose lines sum to zero gets '0'. For
            // example, totals of -300 over a quantity of -10 give 30.
            vSqlBuild.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  -Sum(B.DiscountTotal) as Total,-Sum(B.DiscountTotal-CostTotal) as MTotal ");
            // Only bills with Draft '2', RedOld 'F' and vchtype 11 or 45 count, and detail lines
            // must point to a non-deleted product. The rights fragments land between the FROM list
            // and these fixed conditions.
            vSqlBuild.Append("  From DlyNdx A  " + EtypeID + ",DlySale B," + vquanxianB + " (A.VchType='11' Or A.VchType='45') and A.Draft='2' and A.RedOld='F'  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   " + EtypeKuoHao);
            vSqlBuild.Append("  and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "' and P.TypeID LIKE '" + PTypeID_ + "%'  ");
            // The product, warehouse, project and employee filters are prefix LIKE matches, so an
            // empty value matches everything. Lines with zero quantity are excluded before
            // grouping.
            vSqlBuild.Append("   And A.KTypeID like '" + KTypeID_ + "%' AND A.projectid like  '" + DTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") ) B On BT.TypeID=SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            // The same child-or-leaf rule as the payable report applies. vWhereSql and the sort
            // clause are appended last, after the outer WHERE.
            vSqlBuild.Append("   Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "' and BT.sonnum='0'))   " + vWhereSql + vOrderSql);

            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(vSqlBuild.ToString(), vDT);

        }
        /// <summary>
        /// Returns the detail lines of the requested bills. IsBusiness picks the source: BakDly for
        /// drafts, DlyA or the buy/sale/other detail tables for audited or processed bills, and
        /// BakDlyOrder for orders. Account-only bill types return account lines instead of
        /// products. Quantities and prices are converted to the line's unit through UnitRate, and
        /// amounts come back as absolute values in decimal(22,8) text.
        /// </summary>
        public override System.Data.DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            string vVchTypeId = Billtype.GetBillTypeid(BillTypeID, EditionName);
            bool isDxt = (vVchTypeId.Trim() == "" ? true : false);


            System.Text.StringBuilder vSqlBuild = new StringBuilder();
            System.Data.DataTable vDT = new DataTable();
            // BillNumberInList turns BillNumberID into the text that fills every 'vchcode in
            // (...)' clause below. The same list is used for the serial-number subquery and the
            // main filter.
            string vBillNumberIn = BillNumberInList(BillNumberID);

            string vOrderSql = "";
            // Sorts 1 and 2 order by quantity in the line unit, 3 and 4 by total, and 5 and 6 by
            // price per line unit. abs() orders by magnitude, so negative stored values do not
            // fall to the end.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    vOrderSql = " order by abs(a.Qty/t.UnitRate) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    vOrderSql = " order by abs(a.Qty/t.UnitRate) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    vOrderSql = " order by abs(a.Total) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    vOrderSql = " order by abs(a.Total) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    vOrderSql = " order by abs(a.Price*t.UnitRate) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    vOrderSql = " order by abs(a.Price*t.UnitRate) asc  ";
                }
            }

            switch (IsBusiness)
            {
                case "Wooldraft":
                    // These bill types hold account lines, so rows are built from bakdly joined to
                    // atypecw. Product and warehouse columns are left empty, and the account's
                    // code and name are returned in PTypeCode and PTypeName.
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                    {
                        vSqlBuild.Append(" select  a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'' PassQty, '' AS PTypeId,at.UserCode PTypeCode, at.name PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' unitID_,'' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                        vSqlBuild.Append(" THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  ");
                        vSqlBuild.Append(" as decimal(22,8)) as varchar(200)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from bakdly a,atypecw at  where a.vchcode in ( " + vBillNumberIn + ") and a.vchtype=@BillTypeID ");
                        // Only the Total sorts are appended here. The other sort expressions refer
                        // to alias t, which this account query does not join.
                        vSqlBuild.Append(" and a.atypeid=at.typeid  " + (vOrderSql.Contains("Total") ? vOrderSql : ""));

                    }
                    else
                    {

                        // Product lines join T_Jxc_PtypeUnit on product and unit number to get
                        // UnitRate and the unit name, then Belrator_Units by that name to get
                        // unitID_. Serial numbers come from FN_Belrator_BillSerial, one value per
                        // bill line, joined on dlyorder.
                        vSqlBuild.Append(" select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,a.Blockno,a.detailsign DetailType, a.usedtype UsedType,t.UnitRate,a.Vchcode Vchcode,a.comment,ss.snlist Serial,a.ordercode   OrderID,a.dlyorder   dlyorder,'0' PassQty, b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,   t.UnitName AS Unit,ws. unitID_, ");
                        // UnitQty is the base quantity divided by the unit rate, so 24 stored with
                        // a rate of 12 shows as '2.00000000'. Both CASE branches produce the same
                        // decimal(22,8) text. Price and DiscountPrice are multiplied by the rate
                        // instead.
                        vSqlBuild.Append(" CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                        vSqlBuild.Append(" CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price*t.UnitRate)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                        vSqlBuild.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                        vSqlBuild.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                        vSqlBuild.Append(" CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                        vSqlBuild.Append(" CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                        vSqlBuild.Append(" CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                        // Remark repeats the line comment and BarCode is filled from the product's
                        // Type column. The serial subquery is limited to the same vchcode list, so
                        // it only scans the requested bills.
                        vSqlBuild.Append(" a.comment AS Remark,b.Type AS BarCode  from bakdly a LEFT JOIN stock d ON a.ktypeid=d.typeid  left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + vBillNumberIn + ")  ");
                        vSqlBuild.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder   left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit  left join Belrator_Units ws on ws.FullName=t.UnitName   ");
                        // Draft product lines with usedtype '2' are excluded. vchtype is bound
                        // through @BillTypeID rather than pasted.
                        vSqlBuild.Append(" where  a.usedtype<>'2' and a.vchcode in (" + vBillNumberIn + ") and a.vchtype=@BillTypeID " + vOrderSql);

                    }

                    // BillParameters(BillNumberID, BillTypeID) supplies the bound values that the
                    // SQL text refers to, such as @BillTypeID.
                    vDT = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(vSqlBuild.ToString(), vDT, BillParameters(BillNumberID, BillTypeID));
                    break;
                case "Woolaudit":
                case "Woolprocess":
                    // For audited or processed account bills, type 93 is treated as account-only
                    // too. Only usedtype '1' lines of DlyA are returned.
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36" || BillTypeID == "93")
                    {
                        vSqlBuild.Append(" select  a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'0' PassQty,  '' AS PTypeId,at.UserCode PTypeCode, at.name PTypeName,'' KTypeCode,'' KTypeName,'' Unit,'' unitID_,'' UnitQty,'' Price,CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)");
                        vSqlBuild.Append(" THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  ");
                        vSqlBuild.Append(" as decimal(22,8)) as varchar(200)) END as Total,'' Discount,'' DiscountPrice,'' DiscountTotal,'' Retailprice, a.comment AS Remark,'' BarCode from DlyA a,atypecw at  where a.vchcode in (" + vBillNumberIn + ") and a.vchtype=@BillTypeID ");
                        vSqlBuild.Append(" and a.atypeid=at.typeid and a.usedtype='1'  " + (vOrderSql.Contains("Total") ? vOrderSql : ""));
                        vDT = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(vSqlBuild.ToString(), vDT, BillParameters(BillNumberID, BillTypeID));
                    }
                    else
                    {
                        // The detail table follows the bill type: 34 and 6 read Dlybuy, 11 and 45
                        // read Dlysale, and every other type reads DlyOther. Type 21 is further
                        // limited to usedtype '1' lines.
                        string vBusinessNotInFrom = "DlyOther a";
                        string vUsedTypeSql = string.Empty;
                        if (BillTypeID == "21")
                        {
                            vUsedTypeSql = " and usedtype='1'  ";
                        }
                        if (BillTypeID == "34" || BillTypeID == "6")
                        {
                            vBusinessNotInFrom = "Dlybuy a";
                        }
                        else if (BillTypeID == "11" || BillTypeID == "45")
                        {
                            vBusinessNotInFrom = "Dlysale a";
                        }
                        string vDetailTypeSql = "";
                        // DlyOther rows return an empty DetailType, while Dlybuy and Dlysale
                        // supply a.detailsign. The column is therefore always present whichever
                        // table is read.
                        if (vBusinessNotInFrom == "DlyOther a")
                        {
                            vDetailTypeSql = " '' DetailType,";
                        }
                        else
                        {
                            vDetailTypeSql = " a.detailsign DetailType,";
                        }

                        vSqlBuild.Append("  select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,t.UnitRate,  " + vDetailTypeSql + "a.usedtype UsedType,ss.snlist Serial,a.Vchcode Vchcode,a.comment, a.dlyorder   OrderID,'0' PassQty,  b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,   t.UnitName AS Unit,ws.unitID_, ");
                        vSqlBuild.Append("  CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                        vSqlBuild.Append("  CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                        vSqlBuild.Append("  CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                        vSqlBuild.Append("  CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                        vSqlBuild.Append("  CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                        vSqlBuild.Append("  CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                        vSqlBuild.Append("  CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                        vSqlBuild.Append("  a.comment AS Remark,b.Type AS BarCode  ");
                        vSqlBuild.Append("  from " + vBusinessNotInFrom + " LEFT JOIN stock d ON a.ktypeid=d.typeid  left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + vBillNumberIn + ")  ");
                        vSqlBuild.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder   left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit left join Belrator_Units ws on ws.FullName=t.UnitName  ");
                        vSqlBuild.Append("  where  a.vchcode in (" + vBillNumberIn + ") and a.vchtype=@BillTypeID " + vUsedTypeSql + "  " + vOrderSql);
                        // The product query runs first. The payment account and discount columns
                        // are then added to its result table and filled row by row below.
                        vDT = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(vSqlBuild.ToString(), vDT, BillParameters(BillNumberID, BillTypeID));

                        // Each column is added only if the query did not already return it, so the
                        // loop below can write to both without a missing-column error.
                        if (!vDT.Columns.Contains("PayMoneyAccount"))
                        {
                            vDT.Columns.Add("PayMoneyAccount", typeof(string));
                        }
                        if (!vDT.Columns.Contains("distotal"))
                        {
                            vDT.Columns.Add("distotal", typeof(string));
                        }
                        string vPayMoneyAccount = "";
                        foreach (System.Data.DataRow vRow in vDT.Rows)
                        {
                            // The account and discount queries depend only on the bill list and
                            // type, not on the row. Every row therefore receives the same
                            // PayMoneyAccount and distotal values.
                            if (BillNumberID != "" || BillTypeID != "")
                            {
                                vPayMoneyAccount = "";
                                string vAccountSql = "  select acw.FullName,da.lendtotal from DlyA da,atypecw acw where da.atypeid=acw.typeId and da.vchcode in(" + vBillNumberIn + ") and da.vchtype=@BillTypeID  and da.usedtype='2'  ";
                                System.Data.DataTable vAccountDT = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(vAccountSql, BillParameters(BillNumberID, BillTypeID)).Tables[0];
                                if (vAccountDT.Rows.Count > 0)
                                {
                                    for (int k = 0; k < vAccountDT.Rows.Count; k++)
                                    {
                                        // Account names are joined with a leading comma, and
                                        // Substring(1) strips it: names A and B give ',A,B' and
                                        // then 'A,B'. When no usedtype '2' account line exists,
                                        // the column stays DBNull.
                                        vPayMoneyAccount = vPayMoneyAccount + "," + vAccountDT.Rows[k]["FullName"].ToString();
                                    }
                                    vRow["PayMoneyAccount"] = vPayMoneyAccount.Substring(1);
                                }
                                // distotal is the gap between the bill's header total and the sum
                                // of its account amounts with usedtype '2' or empty. A header
                                // total of 100 against lines of 60 and 30 gives 10. Only the first
                                // result row is used.
                                string vDisTotalSql = " select abs((abs(dx.Total)- sum(abs(da.total)) )) as distotal from DlyA da,DlyNdx dx where dx.Vchcode=da.vchcode and da.vchcode in(" + vBillNumberIn + ") and (da.usedtype='2' or da.usedtype='')  group by dx.Total ";
                                System.Data.DataTable vDisTotalDT = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(vDisTotalSql, BillParameters(BillNumberID, BillTypeID)).Tables[0];
                                if (vDisTotalDT.Rows.Count > 0)
                                {
                                    vRow["distotal"] = vDisTotalDT.Rows[0][0].ToString();
                                }
                            }
                        }
                    }
                    break;
                case "Woolorder":
                    // Order bill types 301 and 300 are mapped to the stored vchtypes 150 and 151
                    // before BillParameters is called, so @BillTypeID carries the mapped value.
                    if (BillTypeID == "301")
                    {
                        BillTypeID = "150";
                    }
                    if (BillTypeID == "300")
                    {
                        BillTypeID = "151";
                    }
                    vSqlBuild.Append(" select  a.ktypeid KTypeID_,d .fullname KTypeName,'' KTypeID2_, '' KTypeName2,t.UnitRate,'' DetailType,a.Vchcode Vchcode,a.comment,ss.snlist Serial, a.dlyorder   OrderID ,  a.dlyorder,b.TypeId AS PTypeId,b.Standard AS PStandard,b.Type AS PType,b.usercode AS PTypeCode,b.fullname AS PTypeName,s.usercode KTypeCode,   t.UnitName AS Unit,  ws. unitid_, ");
                    vSqlBuild.Append(" CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END as UnitQty,  ");
                    vSqlBuild.Append(" CASE WHEN Cast( abs(a.Price*t.UnitRate)  as int)=abs(a.Price*t.UnitRate)  THEN Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Price*t.UnitRate)   as decimal(22,8)) as varchar(200)) END AS Price, ");
                    vSqlBuild.Append(" CASE WHEN Cast( abs(a.total)  as int)=  abs(a.total)  THEN Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(  abs(a.total)  as decimal(22,8)) as varchar(200)) END as Total, ");
                    vSqlBuild.Append(" CASE WHEN Cast( abs(a.Discount) as int)= abs(a.Discount) THEN Cast(Cast(abs(a.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Discount)  as decimal(22,8)) as varchar(200)) END AS Discount, ");
                    vSqlBuild.Append(" CASE WHEN Cast(abs(a.DiscountPrice*t.UnitRate)  as int)= abs(a.DiscountPrice*t.UnitRate) THEN Cast(Cast(abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.DiscountPrice*t.UnitRate)  as decimal(22,8)) as varchar(200)) END AS DiscountPrice,  ");
                    vSqlBuild.Append(" CASE WHEN Cast( abs(a.discounttotal)  as int)= abs(a.discounttotal)  THEN Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.discounttotal)  as decimal(22,8)) as varchar(200)) END AS DiscountTotal, ");
                    vSqlBuild.Append(" CASE WHEN Cast( abs(isnull(b.preprice4,'0') )  as int)=abs(isnull(b.preprice4,'0') ) THEN Cast(Cast( abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(isnull(b.preprice4,'0') ) as decimal(22,8)) as varchar(200)) END AS Retailprice, ");
                    // For orders, Remark holds the executed quantity toqty in the line unit.
                    // BarCode and PassQty both hold the remaining quantity, UnitQty minus
                    // toqty/UnitRate. With Qty 24, toqty 12 and a rate of 12, UnitQty is 2, Remark
                    // 1 and PassQty 1.
                    vSqlBuild.Append("  CASE WHEN Cast( abs(a.toqty/t.UnitRate) as int)= abs(a.toqty/t.UnitRate) THEN Cast(Cast(abs(a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))   ");
                    vSqlBuild.Append(" ELSE Cast(Cast( abs(a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as Remark,    ");
                    vSqlBuild.Append(" CASE WHEN Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))    ");
                    vSqlBuild.Append(" ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as int)= abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)=  ");
                    vSqlBuild.Append("  abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    vSqlBuild.Append("  END-a.toqty/t.UnitRate) THEN Cast(Cast(abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8))  ");
                    vSqlBuild.Append("   as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    vSqlBuild.Append("    ELSE Cast(Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    vSqlBuild.Append("     ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as BarCode,  ");
                    vSqlBuild.Append(" CASE WHEN Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))    ");
                    vSqlBuild.Append(" ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as int)= abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)=  ");
                    vSqlBuild.Append("  abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    vSqlBuild.Append("  END-a.toqty/t.UnitRate) THEN Cast(Cast(abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8))  ");
                    vSqlBuild.Append("   as varchar(200))  ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    vSqlBuild.Append("    ELSE Cast(Cast( abs(CASE WHEN Cast( abs(a.Qty/t.UnitRate) as int)= abs(a.Qty/t.UnitRate) THEN Cast(Cast(abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200))  ");
                    vSqlBuild.Append("     ELSE Cast(Cast( abs(a.Qty/t.UnitRate) as decimal(22,8)) as varchar(200)) END-a.toqty/t.UnitRate) as decimal(22,8)) as decimal(22,8)) END as PassQty  ");

                    vSqlBuild.Append(" from BakDlyOrder a LEFT JOIN stock d ON a.ktypeid=d.typeid  left join (select vchcode,dlyorder,dbo.FN_Belrator_BillSerial(vchcode,dlyorder) as snlist from DlySN where vchcode  in ( " + vBillNumberIn + ")  ");
                    vSqlBuild.Append("   group by vchcode,dlyorder)ss on ss.dlyorder=a.dlyorder left join ptype b on a.ptypeid=b.typeId left join Stock  s on s.typeid =a.ktypeid  left join T_Jxc_PtypeUnit t on a.PtypeId=t.PtypeId and a.Unit=t.nUnit left join Belrator_Units ws on ws.FullName=t.UnitName   ");
                    vSqlBuild.Append(" where a.vchcode in (" + vBillNumberIn + ") and a.vchtype=@BillTypeID " + vOrderSql);
                    vDT = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(vSqlBuild.ToString(), vDT, BillParameters(BillNumberID, BillTypeID));
                    break;

                // Any other IsBusiness value sends a blank command to sql_table and returns
                // whatever table that call yields.
                default:

                    vSqlBuild.Append(" ");
                    vDT = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(vSqlBuild.ToString(), vDT);
                    break;



            }
            // vDT is the table filled by whichever branch ran. In the audited or processed product
            // branch it also carries the PayMoneyAccount and distotal columns added above.
            return vDT;

        }

        /// <summary>
        /// Returns the header rows of the requested bills: partner, employee, department,
        /// warehouses, inputter, number and date. They come with summed quantity, discount (YouHui,
        /// shown as FreeTotal), net total, paid total and the first jpg, png or jpeg attachment.
        /// The branches follow GetBusinessBillListReport, so the same IsBusiness and BillTypeID
        /// pick matching header and detail sources.
        /// </summary>
        public override System.Data.DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            string vVchTypeId = Billtype.GetBillTypeid(BillTypeID, EditionName);
            bool isDxt = (vVchTypeId.ToString().Trim() == "" ? true : false);

            System.Text.StringBuilder vSqlBuild = new StringBuilder();
            string vBillNumberIn = BillNumberInList(BillNumberID);

            string vOrderSql = "";
            // Only sorts 1 to 4 exist here: by the summed quantity g.qty or by the header total
            // a.Total. Any other SortID leaves the order unspecified.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    vOrderSql = " order by abs(g.qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    vOrderSql = " order by abs(g.qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    vOrderSql = " order by a.Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    vOrderSql = " order by a.Total asc  ";
                }
            }

            switch (IsBusiness)
            {
                case "Wooldraft":
                    // Account-only drafts have no quantity or discount, so SumQty, FreeTotal and
                    // BillTotal are empty strings. ReTotal is the absolute header total.
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                    {
                        vSqlBuild.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                        vSqlBuild.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        vSqlBuild.Append(" '' as SumQty , ");
                        vSqlBuild.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        vSqlBuild.Append("  ''  as FreeTotal , ");
                        vSqlBuild.Append(" '' as BillTotal ,  ");
                        vSqlBuild.Append(" case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal ,img.img FileName ");
                        vSqlBuild.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                        // The attachment subquery takes the TOP 1 image row for @BillNumberID and
                        // is joined ON 1=1. Every header row gets that file name, or null when the
                        // bill has no image attachment.
                        vSqlBuild.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                        vSqlBuild.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                        vSqlBuild.Append("  WHERE ndx.Id=Dl.ParId  ");
                        vSqlBuild.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        vSqlBuild.Append("  AND ndx.VchCode=@BillNumberID) img ON  1=1   left join Stock d on a.ktypeid=d.typeId , ");
                        // g and h are one-row derived tables cross-joined to the header. Their
                        // sums cover every bill in the list, not each bill separately.
                        vSqlBuild.Append(" (select SUM(QTY) AS qty FROM BakDly where Vchcode in(" + vBillNumberIn + ")) g,  ");
                        vSqlBuild.Append(" (select SUM(total*(1-discount)) AS YouHui FROM BakDly where Vchcode in(" + vBillNumberIn + ")) h ");
                        vSqlBuild.Append(" where a.vchcode in(" + vBillNumberIn + ")  and a.vchtype=@BillTypeID   " + vOrderSql);
                    }
                    else
                    {
                        // PayMoneyAccount and PayATypeID come from the first usedtype '2' BakDly
                        // line with goodsno '0', skipping account '000040000390000'. Both
                        // subqueries use the same conditions, so the name and id describe one
                        // account.
                        vSqlBuild.Append(" select '' STypeID,  (select top 1 ac.fullname  from BakDly c,atypecw ac where c.vchcode in(" + vBillNumberIn + ") and c.vchtype=@BillTypeID and  ");
                        vSqlBuild.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from BakDly c,atypecw ac where c.vchcode in(" + vBillNumberIn + ") and c.vchtype=@BillTypeID and  ");
                        vSqlBuild.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayATypeID, a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                        vSqlBuild.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_,  ");
                        vSqlBuild.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                        vSqlBuild.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        vSqlBuild.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                        vSqlBuild.Append(" CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                        vSqlBuild.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                        vSqlBuild.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                        vSqlBuild.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                        vSqlBuild.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                        vSqlBuild.Append("  WHERE ndx.Id=Dl.ParId  ");
                        vSqlBuild.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        vSqlBuild.Append("  AND ndx.VchCode=@BillNumberID) img ON  1=1  left join Stock d on a.ktypeid=d.typeId  ");
                        // Here the quantity, discount and paid sums are left-joined per Vchcode,
                        // so each header row gets its own bill's figures. SumQty is the sum of
                        // absolute quantities in line units.
                        vSqlBuild.Append(" LEFT JOIN (select BakDly.Vchcode, SUM(ABS(QTY/T.UnitRate))  AS qty FROM BakDly left join T_Jxc_PtypeUnit t on BakDly.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + vBillNumberIn + ") GROUP BY BakDly.Vchcode) g ON g.Vchcode=a.Vchcode  ");
                        // YouHui is minus the summed debittotal of usedtype '6' DLYA lines.
                        // BillTotal is a.Total minus YouHui, so a total of 500 with debit lines of
                        // 20 gives YouHui -20, FreeTotal 20 and BillTotal 520.
                        vSqlBuild.Append(" LEFT JOIN (select Vchcode, -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + vBillNumberIn + ") GROUP BY Vchcode) h ON h.Vchcode=a.Vchcode ");
                        // ReTotal is the absolute value of minus the summed totals of the draft's
                        // usedtype '2' BakDly lines.
                        vSqlBuild.Append(" LEFT JOIN (select Vchcode, -SUM(TOTAL) AS SKTOTAL FROM BakDly  ");
                        vSqlBuild.Append(" where  usedtype='2'  AND Vchcode in(" + vBillNumberIn + ") GROUP BY Vchcode) i ON i.Vchcode=a.Vchcode  ");
                        vSqlBuild.Append(" where a.vchcode in(" + vBillNumberIn + ")  and a.vchtype=@BillTypeID   " + vOrderSql);
                    }
                    break;
                case "Woolaudit":
                case "Woolprocess":
                    // As in the draft branch, SumQty, FreeTotal and BillTotal are empty for these
                    // account-only bills, and SumTotal and ReTotal come from the header total.
                    if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36")
                    {
                        vSqlBuild.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                        vSqlBuild.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        vSqlBuild.Append(" '' as SumQty , ");
                        vSqlBuild.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        vSqlBuild.Append(" '' as FreeTotal , ");
                        vSqlBuild.Append(" '' as BillTotal ,  ");
                        vSqlBuild.Append("  case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                        vSqlBuild.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId ");
                        vSqlBuild.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                        vSqlBuild.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                        vSqlBuild.Append("  WHERE ndx.Id=Dl.ParId  ");
                        vSqlBuild.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        vSqlBuild.Append("  AND ndx.VchCode=@BillNumberID) img ON  1=1  left join Stock d on a.ktypeid=d.typeId left join Btype c on a.btypeid=c.typeId, ");
                        vSqlBuild.Append(" (select SUM(QTY) AS qty FROM Dlybuy where Vchcode in(" + vBillNumberIn + ")) g,  ");
                        vSqlBuild.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='1' and Vchcode in(" + vBillNumberIn + ")) h, ");
                        vSqlBuild.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA  ");
                        vSqlBuild.Append(" where( ATypeid LIKE '0000100005%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + vBillNumberIn + ") ) i ");
                        vSqlBuild.Append("  where a.vchcode in(" + vBillNumberIn + ")  and a.vchtype=@BillTypeID   " + vOrderSql);
                    }
                    else
                    {
                        // For the quantity sum, 34 and 6 read Dlybuy, 11 and 45 read Dlysale, and
                        // every other type reads DlyOther, matching the detail list.
                        string vBusinessNotInFrom = "DlyOther A ";
                        if (BillTypeID == "34" || BillTypeID == "6")
                        {
                            vBusinessNotInFrom = "Dlybuy A";
                        }
                        else if (BillTypeID == "11" || BillTypeID == "45")
                        {
                            vBusinessNotInFrom = "Dlysale A";
                        }

                        // Audited bills read the paying account from DLYA instead of BakDly. The
                        // first usedtype '2' line is used, again skipping '000040000390000'.
                        vSqlBuild.Append(" select '' STypeID, (select top 1 ac.fullname  from dlya c,atypecw ac where c.vchcode in(" + vBillNumberIn + ") and c.vchtype=@BillTypeID and  ");
                        vSqlBuild.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'    and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from dlya c,atypecw ac where c.vchcode in(" + vBillNumberIn + ") and c.vchtype=@BillTypeID and  ");
                        vSqlBuild.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'     and  c.usedtype='2'   ) as PayATypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                        vSqlBuild.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                        vSqlBuild.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                        vSqlBuild.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                        vSqlBuild.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                        vSqlBuild.Append("  CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                        vSqlBuild.Append("  case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                        vSqlBuild.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                        vSqlBuild.Append("   LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                        vSqlBuild.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                        vSqlBuild.Append("  WHERE ndx.Id=Dl.ParId  ");
                        vSqlBuild.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                        vSqlBuild.Append("  AND ndx.VchCode=@BillNumberID) img ON  1=1  left join Stock d on a.ktypeid=d.typeId , ");
                        // g, h and i are one-row sums cross-joined to the header, so they span
                        // every bill in the list. With a single bill they equal that bill's
                        // quantity, discount and paid figures.
                        vSqlBuild.Append(" (select SUM(ABS(QTY/T.UnitRate)) AS qty FROM " + vBusinessNotInFrom + "  left join T_Jxc_PtypeUnit t on A.PtypeId=t.PtypeId and Unit=t.nUnit  where Vchcode in(" + vBillNumberIn + ")) g,  ");
                        vSqlBuild.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + vBillNumberIn + ")) h, ");
                        vSqlBuild.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA");
                        vSqlBuild.Append(" where  Vchcode in(" + vBillNumberIn + ")  AND usedtype='2' ) i ");
                        vSqlBuild.Append("  where a.vchcode in(" + vBillNumberIn + ")  and a.vchtype=@BillTypeID   " + vOrderSql);

                    }
                    break;
                case "Woolorder":
                    // Order types 301 and 300 become 150 and 151 here too, so the shared call at
                    // the end binds the stored vchtype.
                    if (BillTypeID == "301")
                    {
                        BillTypeID = "150";
                    }
                    if (BillTypeID == "300")
                    {
                        BillTypeID = "151";
                    }
                    // isUsed is 1 when the order lines' summed toqty is above zero, else 0. Order
                    // headers leave the second warehouse empty but return the partner, employee,
                    // warehouse and project ids.
                    vSqlBuild.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,CASE WHEN gg.ToQty>0 THEN 1 ELSE 0 END AS isUsed,'' kTypeID2_,'' KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                    vSqlBuild.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.btypeid AS bTypeID_,a.etypeid AS eTypeID_,a.ktypeid AS kTypeID_,a.ProjectID AS dTypeID_,a.NUMBER as BillCode,a.date as BillDate, ");
                    vSqlBuild.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                    vSqlBuild.Append("  CASE WHEN Cast( g.Total as int)= g.Total THEN Cast(Cast( g.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(g.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                    vSqlBuild.Append("  '' as FreeTotal , ");
                    vSqlBuild.Append(" '' as BillTotal ,  ");
                    vSqlBuild.Append(" case WHEN Cast( abs(g.Total) as int)= abs(g.Total) THEN Cast(Cast( abs(g.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.Total) as decimal(22,8)) as varchar(200)) END as ReTotal,img.img FileName  ");
                    vSqlBuild.Append(" from DlyndxOrder a  LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId ");
                    vSqlBuild.Append("  LEFT JOIN (SELECT TOP 1 Dl.Accessory img ");
                    vSqlBuild.Append("  FROM T_Bill_Accessory_Ndx ndx,T_Bill_Accessory_Detail Dl ");
                    vSqlBuild.Append("  WHERE ndx.Id=Dl.ParId  ");
                    vSqlBuild.Append("  AND (Dl.Suffix='jpg' OR Dl.Suffix='png' OR Dl.Suffix='jpeg') ");
                    vSqlBuild.Append("  AND ndx.VchCode=@BillNumberID) img ON  1=1   left join Stock d on a.ktypeid=d.typeId left join (select Vchcode, SUM(toqty) ToQty  FROM    ");
                    vSqlBuild.Append(" BakDlyOrder   ");
                    vSqlBuild.Append(" where Vchcode in(" + vBillNumberIn + ") group by  Vchcode  ) gg on gg.vchcode=a.vchcode left join    ");
                    // g sums quantity in line units and discounttotal per order. SumTotal and
                    // ReTotal come from this line sum rather than from a.Total.
                    vSqlBuild.Append(" (select Vchcode,SUM(QTY/T.UnitRate) AS qty,sum(discounttotal) as Total FROM BakDlyOrder  left join T_Jxc_PtypeUnit t  on BakDlyOrder.PtypeId=t.PtypeId and BakDlyOrder.Unit=t.nUnit  where Vchcode in(" + vBillNumberIn + ") group by Vchcode) g on g.Vchcode=a.Vchcode  ");
                    // The GROUP BY must list every non-aggregated column the select uses, so
                    // adding a selected column means adding it here too. The sort text is
                    // rewritten from a.Total to g.Total so the total sorts use the line sum.
                    vSqlBuild.Append(" where a.vchcode in(" + vBillNumberIn + ")  and a.vchtype=@BillTypeID   GROUP   BY a.orderover, a.auditleveal, a.vchcode,a.btypeid,a.Number,a.vchtype,");
                    vSqlBuild.Append(" gg.ToQty ,c.typeId ,  a.date, c.usercode,c.fullname");
                    vSqlBuild.Append(" ,  b.usercode,b.fullname,DE.usercode,DE.fullname , ");
                    vSqlBuild.Append(" d.usercode,d.fullname,E2.fullname,a.inputno,a.etypeid,a.ktypeid,a.ProjectID,g.qty,g.Total,a.summary ,a.total,img.img       " + vOrderSql.Replace("a.Total", "g.Total"));
                    break;
                default:
                    // The default case leaves a blank command, which still runs through the
                    // sql_table call below.
                    vSqlBuild.Append(" ");
                    break;
            }

            System.Data.DataTable vDT = new DataTable();
            // Every branch shares this call. In the Woolorder branches BillTypeID already holds
            // the mapped 150 or 151.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(vSqlBuild.ToString(), vDT, BillParameters(BillNumberID, BillTypeID));

        }

        /// <summary>
        /// Lists bill headers matching the filters: orders from DlyndxOrder when IsBusiness is
        /// Woolorder, otherwise bills from Dlyndx with the draft value chosen by IsBusiness.
        /// Partner, warehouse, project, employee and product filters are bound prefix matches; bill
        /// number and comment are pasted after SqlText. A product filter becomes an IN subquery
        /// over the detail tables.
        /// </summary>
        public override System.Data.DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // PNum, BNum, KNum, ANum, SNum and ENum here are the inherited fields, filled by
            // getUserPower for UserID.
            getUserPower(DbName, UserID, ref PNum, ref  BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BillCode = SqlText(BillCode);
            Comment = SqlText(Comment);
            string vVchTypeId = Billtype.GetBillTypeid(BillType, EditionName);
            bool isDxt = (vVchTypeId.Trim() == "" ? true : false);
            System.Text.StringBuilder vSqlBuild = new StringBuilder();

            string vOrderSql = "";
            // Sorts 3 and 4 cast the varchar Total so it sorts by value, and 5 sorts by date
            // descending. Other codes leave the list unordered.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    vOrderSql = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    vOrderSql = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    vOrderSql = " order by BillDate   desc  ";
                }
            }

            string vEtypeKuohu = "";
            string vEtypeId = "";
            string vUserRightSql = "";
            string ZtSql = string.Empty;
            string vBilltype = "";
            // Bill types 7 and 8 are mapped to the order vchtypes 150 and 151 before @BillType is
            // bound. An empty BillType adds no vchtype filter at all.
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
                vBilltype = " and a.vchtype = @BillType";
            }
            if (IsBusiness.Trim() == "Woolorder")
            {

                string vEtypeKuoHao = "";
                string vBtypeKuoHao = "";
                string vPtypeKuoHao = "";

                // With a product filter, the list is limited to vchcodes that have at least one
                // order line whose product id starts with @PTypeID. The rights fragments for that
                // subquery are built first.
                if (PTypeID_.ToString() != "")
                {
                    if (UserID == "00001")
                    {

                        vBtypeKuoHao = "  ";
                        vPtypeKuoHao = "   ";
                    }
                    else
                    {

                        if (BNum == "1")
                        {
                            vBtypeKuoHao = "  ";

                        }
                        else
                        {

                            // Without full partner rights the subquery joins Belrator_BRight on
                            // the bill's partner and requires the user's right. When warehouse
                            // rights are also restricted, Belrator_KRight is joined as well.
                            vBtypeKuoHao = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                            vEtypeKuoHao = " and wb.Etypeid=@UserID ";
                            if (KNum != "1")
                            {
                                vBtypeKuoHao = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                                vEtypeKuoHao = " and wb.Etypeid=@UserID ";

                            }
                        }


                        if (PNum == "1")
                        {
                            vPtypeKuoHao = "  ";
                        }
                        else
                        {

                            // Product rights are joined on the detail line's PtypeId. Their
                            // condition is appended to vEtypeKuoHao, which then holds both the
                            // partner and the product tests.
                            vPtypeKuoHao = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            vEtypeKuoHao = vEtypeKuoHao + " and kk.Etypeid=@UserID  ";
                        }
                        if (ENum == "1")
                        {
                            vEtypeId = "";
                        }
                        else
                        {
                            vEtypeId = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            vEtypeKuohu = " and kE.Etypeid=@UserID ";
                        }
                        //详细权限end
                    }
                    string vDwSql = "";


                    // The subquery repeats the header filters, so only orders of vchtype 150 or
                    // 151 with a matching product line qualify. It groups to one row per vchcode.
                    vUserRightSql = " and  a.vchcode in (   select a.Vchcode from BakDlyOrder b " + vPtypeKuoHao + ",DlyNdxOrder a " + vEtypeId + vBtypeKuoHao + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (a.VchType='150'  or  a.VchType='151' )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'    " + vEtypeKuoHao + vEtypeKuohu + " and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate " + vDwSql + "  group by a.Vchcode) ";
                }
                if (ZT != "")
                {
                    if (ZT == "0")
                    {
                        ZtSql = " and a.draft='1' ";
                    }
                    else if (ZT == "1")
                    {
                        ZtSql = " and a.draft='1' ";
                    }
                }
                // For orders, ZT '0' keeps rows whose orderover and userover are both '0', and ZT
                // '1' keeps rows where either flag is '1'. This check sets the ZtSql value that
                // reaches the query.
                if (ZT != "")
                {
                    if (ZT == "0")
                    {
                        ZtSql = " and a.orderover='0' and a.userover='0' ";
                    }
                    else if (ZT == "1")
                    {
                        ZtSql = " and (a.orderover='1' or a.userover='1') ";
                    }
                }


                // The rights pieces are reset and rebuilt for the outer header query, because the
                // subquery versions join on the detail alias b, which the outer query does not
                // have.
                vEtypeId = "";
                vBtypeKuoHao = "";
                vEtypeKuoHao = "";
                vPtypeKuoHao = "";
                if (UserID == "00001")
                {
                    vBtypeKuoHao = "  ";
                    vPtypeKuoHao = "   ";
                }
                else
                {

                    if (BNum == "1")
                    {
                        vBtypeKuoHao = "  ";

                    }
                    else
                    {

                        vBtypeKuoHao = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                        vEtypeKuoHao = " and wb.Etypeid=@UserID ";

                        // In the outer query, restricted warehouse rights add Belrator_KRight and
                        // require both the partner and the warehouse right for the user.
                        if (KNum != "1")
                        {
                            vBtypeKuoHao = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                            vEtypeKuoHao = " and wb.Etypeid=@UserID and k.Etypeid=@UserID ";

                        }

                    }

                    if (PNum == "1")
                    {

                        vPtypeKuoHao = "  ";

                    }
                    else
                    {
                        vPtypeKuoHao = " , Belrator_pRight kk     ";
                    }

                    if (ENum == "1")
                    {
                        vEtypeId = "";
                    }
                    else
                    {
                        // Restricted employee rights join Belrator_ERight on the bill's employee.
                        // vEtypeKuohu carries the user test into the outer WHERE.
                        vEtypeId = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        vEtypeKuohu = " and kE.Etypeid=@UserID ";
                    }
                    //详细权限end
                }


                vSqlBuild.Append(" select  a.orderover IsOver, a.auditleveal Ifaudit, a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,c.typeId btypeid,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                vSqlBuild.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");
                vSqlBuild.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total    ");
                // Vchtype e supplies the bill type name and employee g the inputter. The optional
                // rights joins sit right after DlyndxOrder a, so their ON clauses can refer to a.
                vSqlBuild.Append(" from Vchtype e ,employee g ,DlyndxOrder a  " + vEtypeId + vBtypeKuoHao + " left join employee f on  f.typeid=a.etypeid left join  btype c on  a.btypeid=c.typeId left join Department DE on a.projectid=DE.typeId ");
                vSqlBuild.Append(" left join Stock d on  d.typeid=a.ktypeId   ");
                vSqlBuild.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' ");
                vSqlBuild.Append(" and a.ktypeid like @KTypeID + '%'   AND a.projectid like @DTypeID + '%' ");
                vSqlBuild.Append(" and a.etypeid like @ETypeID + '%'  and a.Number like '" + BillCode + "%' " + vEtypeKuohu + vBilltype + " and a.summary like '" + Comment + "%'    ");
                // Only orders with draft '2' and vchtype 150 or 151 are listed. vUserRightSql,
                // ZtSql and the partner and warehouse rights conditions are appended after the
                // fixed filters.
                vSqlBuild.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate and (a.vchtype='150' or a.vchtype='151') and  A.draft='2'     " + vUserRightSql + ZtSql + vEtypeKuoHao);

                vSqlBuild.Append("    " + vOrderSql);
            }
            else
            {
                // vDraft starts as a placeholder literal and is replaced by '2' for Woolprocess
                // and '1' for Wooldraft. Any other IsBusiness keeps the literal in the draft
                // filter.
                string vDraft = "aabbccdd";
                string vPtypeKuoHao = "";
                string vBtypeKuoHao = "";
                string vSqlBuildFrom = "";
                string vSqlBuildFromRight = "";
                string vBTypeLink = "";
                string vKTypeLink = "";
                string vEtypeKuoHao = string.Empty;

                // With a product filter, vUserRightSql limits the list to bills with a matching
                // line in the detail table or tables for the mode. The rights joins for that
                // subquery are built first.
                if (PTypeID_.ToString() != "")
                {
                    string EtypeID = "";
                    if (UserID == "00001")
                    {

                        vBtypeKuoHao = "  ";
                        vPtypeKuoHao = "   ";

                    }
                    else
                    {

                        if (BNum == "1")
                        {
                            vBtypeKuoHao = "  ";

                        }
                        else
                        {

                            vBtypeKuoHao = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   ";
                            EtypeID = "  and wb.Etypeid=@UserID  ";
                            if (KNum != "1")
                            {

                                // With both partner and warehouse rights restricted, the subquery
                                // requires the user's right on the bill's partner and on its
                                // warehouse.
                                vBtypeKuoHao = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   left join Belrator_KRight k on a.ktypeid=k.RightID    ";
                                EtypeID = "  and wb.Etypeid=@UserID and k.Etypeid=@UserID    ";

                            }

                        }


                        if (PNum == "1")
                        {
                            vPtypeKuoHao = "  ";
                        }
                        else
                        {

                            vPtypeKuoHao = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            EtypeID = EtypeID + "  and kk.Etypeid=@UserID   ";
                        }
                        //详细权限end
                        if (ENum == "1")
                        {
                            vEtypeId = "";
                        }
                        else
                        {
                            vEtypeId = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            vEtypeKuohu = " and kE.Etypeid=@UserID ";
                        }
                    }

                    if (IsBusiness.Trim() == "Woolprocess")
                    {
                        vDraft = "2";

                        // For processed bills the product match is a UNION ALL over Dlybuy (34,
                        // 6), Dlysale (11, 45) and DlyOther (17, 12, 21), each grouped by vchcode.
                        // A vchcode listed more than once still matches IN only once.
                        vUserRightSql = " and  a.vchcode in (   select a.Vchcode from Dlybuy b " + vPtypeKuoHao + ",DlyNdx a " + vEtypeId + vBtypeKuoHao + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (a.vchtype='34' or  a.vchtype='6'      )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + EtypeID + vEtypeKuohu + "   group by a.Vchcode      union all   select a.Vchcode from Dlysale b " + vPtypeKuoHao + ",DlyNdx a " + vEtypeId + vBtypeKuoHao + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (  a.vchtype='45' or a.vchtype='11' or a.vchtype='45'     )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + EtypeID + vEtypeKuohu + "  group by a.Vchcode       union all   select a.Vchcode from DlyOther b " + vPtypeKuoHao + ",DlyNdx a " + vEtypeId + vBtypeKuoHao + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (    a.vchtype='17' or a.vchtype='12' or a.vchtype='21' )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + EtypeID + vEtypeKuohu + "   group by a.Vchcode    ) ";
                    }
                    else if (IsBusiness.Trim() == "Wooldraft")
                    {
                        vDraft = "1";

                        // Draft bills are matched on BakDly across all listed goods types, and
                        // only when AuditState is '-1'.
                        vUserRightSql = " and  a.vchcode in (   select a.Vchcode from BakDly b " + vPtypeKuoHao + ",DlyNdx a " + vEtypeId + vBtypeKuoHao + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.projectid like @DTypeID + '%'  and  (a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='17' or a.vchtype='12' or a.vchtype='6' or a.vchtype='12' or a.vchtype='21'  or a.vchtype='140'  or a.vchtype='141' )  and a.Number like '" + BillCode + "%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.summary like '" + Comment + "%'  and a.Date>=@BeginDate and a.Date<=@EndDate   " + EtypeID + vEtypeKuohu + " and a.AuditState='-1' group by a.Vchcode) ";
                    }
                }

                // vDraft is set here as well, so it applies when no product filter was given and
                // the block above did not run.
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    vDraft = "2";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    vDraft = "1";
                }
                // DJTQ '0' limits the list to bills whose InputNo equals @ETypeID2.
                if (DJTQ == "0")
                {
                    vEtypeKuoHao = " and a.InputNo=@ETypeID2 ";
                }

                // For the outer query the partner and warehouse rights are joined on the looked-up
                // btype and Stock rows. User '00001' gets the plain lookups only.
                if (UserID == "00001")
                {
                    vSqlBuildFromRight = " left join  btype c on  a.btypeid=c.typeId ";
                    vBTypeLink = "";
                    vSqlBuildFrom = " left join Stock d on  d.typeid=a.ktypeId ";
                    vKTypeLink = "";
                }
                else
                {

                    if (BNum == "1")
                    {
                        vSqlBuildFromRight = " left join  btype c on  a.btypeid=c.typeId ";
                        vBTypeLink = "";

                    }
                    else
                    {
                        vSqlBuildFromRight = " left join  btype c on  a.btypeid=c.typeId left join Belrator_BRight wb on c.typeid=wb.RightID   ";
                        vBTypeLink = " and wb.Etypeid=@UserID   ";

                    }

                    if (KNum == "1")
                    {

                        vSqlBuildFrom = " left join Stock d on  d.typeid=a.ktypeId ";

                        vKTypeLink = "";

                    }
                    else
                    {
                        vSqlBuildFrom = " left join Stock d on  d.typeid=a.ktypeId left join Belrator_KRight k on d.typeid=k.RightID  ";
                        vKTypeLink = "  and k.Etypeid=@UserID  ";

                    }

                    //详细权限end
                    if (ENum == "1")
                    {
                        vEtypeId = "";
                    }
                    else
                    {
                        vEtypeId = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        vEtypeKuohu = " and kE.Etypeid=@UserID ";
                    }
                }
                // The whole result is wrapped in SELECT * FROM (...) AA, so the ORDER BY on Total
                // or BillDate applies across both halves of the union.
                vSqlBuild.Append(" SELECT * FROM( ");
                vSqlBuild.Append(" select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                vSqlBuild.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");
                vSqlBuild.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total    ");
                vSqlBuild.Append(" from Vchtype e ,employee g,Dlyndx a " + vEtypeId + "  left join employee f on  f.typeid=a.etypeid " + vSqlBuildFromRight + vSqlBuildFrom + " left join Department DE on a.projectid=DE.typeId ");
                vSqlBuild.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' " + vEtypeKuohu);
                // vDraft is pasted as text, and only non-red bills (RedWord 'F') of the listed
                // goods vchtypes are included. vUserRightSql adds the product subquery when a
                // product filter was given.
                vSqlBuild.Append(" and draft='" + vDraft + "'   and a.ktypeid like @KTypeID + '%'   AND a.projectid like @DTypeID + '%' ");
                vSqlBuild.Append(" and a.etypeid like @ETypeID + '%' " + vEtypeKuoHao + "  and a.Number like '" + BillCode + "%'  and a.RedWord='F' " + vBilltype + " and a.summary like '" + Comment + "%' " + vBTypeLink + vKTypeLink);
                vSqlBuild.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate   and (  a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='6' or a.vchtype='21'  or a.vchtype='140' or a.vchtype='12' or a.vchtype='141' or a.vchtype='17' ) " + vUserRightSql + "   ");

                // Without a product filter, account-only bill types 66, 93, 4, 36 and 35 are
                // appended with empty warehouse columns. With a product filter they are left out.
                if (PTypeID_.ToString() == "")
                {
                    vSqlBuild.Append("  union all   select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                    vSqlBuild.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,'' as KTypeCode, '' as KTypeName,g.fullname UserName,a.summary Comment,    ");
                    vSqlBuild.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total    ");
                    vSqlBuild.Append(" from Vchtype e ,employee g,Dlyndx a  " + vEtypeId + " left join employee f on  f.typeid=a.etypeid " + vSqlBuildFromRight + vSqlBuildFrom + " left join Department DE on a.projectid=DE.typeId ");
                    vSqlBuild.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like @BTypeID + '%' " + vEtypeKuohu);
                    vSqlBuild.Append(" and draft='" + vDraft + "'   and a.ktypeid like @KTypeID + '%'  AND a.projectid like @DTypeID + '%'  ");
                    vSqlBuild.Append(" and a.etypeid like @ETypeID + '%' " + vEtypeKuoHao + "  and a.Number like '" + BillCode + "%'  and a.RedWord='F' " + vBilltype + " and a.summary like '" + Comment + "%' " + vBTypeLink + vKTypeLink);
                    vSqlBuild.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate   and (a.vchtype='66' or a.vchtype='93' or a.vchtype='4' or a.vchtype='36' or a.vchtype='35')    ");
                }
                vSqlBuild.Append(" )AA   " + vOrderSql);
            }
            System.Data.DataTable vDT = new DataTable();
            // Each bound value falls back to an empty string when null. An omitted prefix filter
            // such as @BTypeID therefore becomes LIKE '' + '%' and matches every row.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(vSqlBuild.ToString(), vDT, new SqlParameter("@BTypeID", BTypeID_ ?? ""), new SqlParameter("@ETypeID", ETypeID_ ?? ""), new SqlParameter("@ETypeID2", ETypeID2_ ?? ""),
                new SqlParameter("@KTypeID", KTypeID_ ?? ""), new SqlParameter("@DTypeID", DTypeID_ ?? ""), new SqlParameter("@PTypeID", PTypeID_ ?? ""),
                new SqlParameter("@BillType", BillType ?? ""), new SqlParameter("@BeginDate", BeginDate ?? ""), new SqlParameter("@EndDate", EndDate ?? ""), new SqlParameter("@UserID", UserID ?? ""));
        }
        /// <summary>
        /// Computes a virtual stock per product and warehouse and returns product and warehouse
        /// names, total and average price. The stock sums current stock, order balances from draft
        /// 2 and draft 4 orders, and draft 4 purchase, sale and other lines. Product and warehouse
        /// ids act as prefix filters, with '00000' meaning all. XNStockRightsWhere adds the rights
        /// condition for LoginID.
        /// </summary>
        public override System.Data.DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // KNum and PNum are parameters passed by ref, so the caller's values are replaced by
            // what getUserPower sets before XNStockRightsWhere reads them.
            getUserPower(DbName, LoginID, ref PNum, ref  BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            System.Data.DataTable vDT = new DataTable();
            System.Text.StringBuilder vSqlBuild = new StringBuilder();

            string vOrder = "";
            // Sort 1 and 2 cast Qty, while 3 to 6 order by Total and Price as computed, since both
            // are numeric in this query.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    vOrder = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    vOrder = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    vOrder = " order by Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    vOrder = " order by Total asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    vOrder = " order by Price desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    vOrder = " order by Price asc  ";
                }

            }
            string KtypeId = "";
            string pp = "", kk = "";
            // '00000' means every product or warehouse and becomes '%'. Any other id becomes a
            // prefix pattern, so '00012' matches '00012' and '0001200003'. An empty id also
            // becomes '%'.
            if (PTypeID_.Trim() == "00000")
            {
                pp = "%";
            }
            else
            {
                pp = PTypeID_ + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                kk = "%";
            }
            else
            {
                kk = KTypeID_ + "%";
            }
            // The outer filter on mm is added only for non-blank ids. The inner selects append
            // another '%' to pp and kk, which matches the same rows as a single one.
            if (PTypeID_.Trim() != "")
            {
                KtypeId += " and mm.ptypeid like '" + pp + "'";
            }
            if (KTypeID_.Trim() != "")
            {

                KtypeId += " and mm.ktypeid like '" + kk + "'";
            }
            // The rights condition is built from the mm column names, LoginID and the refreshed
            // PNum and KNum, and appended to the outer WHERE.
            KtypeId += XNStockRightsWhere("mm.ptypeid", "mm.ktypeid", LoginID, PNum, KNum);

            // Price is abs(total)/abs(qty), or the raw total when the quantity is zero. For
            // example, a total of -600 over a quantity of 20 gives 30.
            vSqlBuild.Append(" select ff.ptypeid PTypeID_,ptype.FullName PTypeName,ff.KtypeId KTypeID_,stock.FullName KTypeName,'' Unit,abs(ff.total) Total,ff.qty Qty ,case when abs(ff.qty)='0' then ff.total else abs(ff.total)/abs(ff.qty) END Price from   ( ");
            // The net quantity adds stock, order balances and in-movements and subtracts
            // out-movements. The waitoutordrqty terms cancel, so the sum equals Qty +
            // waitinordrqty + inqty + InOrderQty - OutOrderQty - outqty.
            vSqlBuild.Append(" select mm.ptypeid ,mm.KtypeId, sum((mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty)) qty, ");
            vSqlBuild.Append(" sum(mm.total) total from ( ");
            vSqlBuild.Append(" SELECT ptypeid ptypeid,s.KtypeId, SUM(qty) Qty, SUM(InOrderQty) ");
            vSqlBuild.Append(" AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, 	SUM(inqty) as inqty, SUM(outqty) as outqty ,  ");
            vSqlBuild.Append("  SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, 	SUM(scQty) AS scQty, ");
            vSqlBuild.Append("  SUM(wwQty) AS wwQty,sum(s.total) total ");
            vSqlBuild.Append("  FROM ( ");
            // The first union part takes current stock per product and warehouse from GoodsStocks.
            // The other quantity columns are zero, so every part of the union has the same shape.
            vSqlBuild.Append(" SELECT g.ptypeid,g.KtypeId, g.qty, 0 as InOrderqty, 0 as OutOrderqty   , 0 as inqty,   ");
            vSqlBuild.Append(" 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty,'0' total  FROM   GoodsStocks g  ");
            vSqlBuild.Append(" where   (g.ptypeid LIKE '" + pp + "%') AND ( g.Ktypeid LIKE '" + kk + "%')  AND EXISTS(SELECT * FROM (select typeId KTypeID  ");
            vSqlBuild.Append(" from  Stock where   typeid!='00000'  	) t WHERE g.KtypeId = t.KtypeID ) 	AND EXISTS(SELECT * FROM ");
            vSqlBuild.Append(" (select typeid PTypeID from   ptype where 	 typeId!='00000') t WHERE g.PtypeId = t.PTypeID) ");
            vSqlBuild.Append("   UNION ALL  ");
            // The second union part takes order balances from orders with Draft 2 and userover 0
            // whose lines are not fully executed. It counts Qty - ToQty - iniToQty: 150 feeds
            // InOrderQty and 151 OutOrderQty. A line of 10 with 4 executed and none initial adds
            // 6.
            vSqlBuild.Append("  Select t.Ptypeid ,t.ktypeid, 0 as Qty,  	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else  ");
            vSqlBuild.Append(" 0 End) as Inorderqty, 	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as  ");
            vSqlBuild.Append(" OutOrderQty 	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 ");
            vSqlBuild.Append(" AS wwQty,sum(t.total) total ");
            vSqlBuild.Append("  FROM(  SELECT b.PtypeId,b.ktypeid, SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype");
            vSqlBuild.Append("  ,sum(b.total) total From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            vSqlBuild.Append("   Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + pp + "%') and  ( b.Ktypeid LIKE '" + kk + "%')  ");
            vSqlBuild.Append("  and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM (  	select typeId KTypeID ");
            vSqlBuild.Append(" from   Stock where 	  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) 	AND EXISTS(SELECT * FROM ( 	 ");
            vSqlBuild.Append("  select typeid PTypeID from    ptype where 	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID)   ");
            vSqlBuild.Append("   Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID,t.ktypeid");
            vSqlBuild.Append("  UNION ALL  ");
            // The third union part computes the same open balance for orders with Draft 4 and puts
            // it in the waitinordrqty and waitoutordrqty columns.
            vSqlBuild.Append("   Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            vSqlBuild.Append("   Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , 	Sum(Case When t.VchType=150 Then ");
            vSqlBuild.Append("  Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, 	Sum(Case When t.VchType=151 Then Qty - ");
            vSqlBuild.Append("  ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  FROM( ");
            vSqlBuild.Append("   SELECT b.PtypeId,b.ktypeid, SUM(Qty) ");
            vSqlBuild.Append("  AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total  From bakdlyorder b INNER JOIN  ");
            vSqlBuild.Append("  dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType Where o.Draft = 4 and o.Vchtype in  ");
            vSqlBuild.Append("  (150,151)  and  ( b.Ptypeid LIKE '" + pp + "%') and  ( b.Ktypeid LIKE '" + kk + "%') and o.userover = 0 	");
            vSqlBuild.Append("  AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( 	select typeId KTypeID from   Stock where 	  ");
            vSqlBuild.Append("   typeid!='00000'		) t WHERE b.ktypeid = t.KtypeID ) 	AND EXISTS(SELECT * FROM ( 	");
            vSqlBuild.Append("   select typeid PTypeID from    ptype where 	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            vSqlBuild.Append("Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID ,t.ktypeid  ");
            vSqlBuild.Append("UNION ALL   ");
            vSqlBuild.Append(" Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            vSqlBuild.Append(" Inorderqty, 0 as OutOrderQty	,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,   0 as waitinordrqty, ");
            vSqlBuild.Append("0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            // The fourth union part takes Draft 4 lines with pdetail 0. Purchases other than
            // vchtype 38 count as inqty, and sales count as outqty with the quantity negated.
            vSqlBuild.Append("		  SELECT  PtypeId,ktypeid, SUM(ISNULL(QTY,0)) AS InQTY,  ");
            vSqlBuild.Append("	0 AS OutQTY ,sum(total) total FROM      DlyBuy where 	   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ");
            vSqlBuild.Append("	  ( ktypeid LIKE '" + kk + "%')  	  AND  (Ptypeid LIKE '" + pp + "%')         AND EXISTS(SELECT * FROM ( 		 ");
            vSqlBuild.Append(" select typeId KTypeID from  Stock where 	 typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )	 ");
            vSqlBuild.Append("		AND EXISTS(SELECT * FROM (	 	select typeid PTypeID from    ptype where 	  typeId!='00000') ");
            vSqlBuild.Append("	t WHERE dlybuy.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            vSqlBuild.Append("   UNION ALL  ");
            vSqlBuild.Append("   SELECT  PtypeId,ktypeid, 0 AS ");
            vSqlBuild.Append("	InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY,sum(total) total  FROM        DlySale where     draft =4 AND  pdetail = 0   ");
            vSqlBuild.Append("	 AND ( ktypeid LIKE '" + kk + "%')  AND  (Ptypeid LIKE '" + pp + "%')   AND EXISTS(SELECT * FROM (  	  ");
            vSqlBuild.Append("	select typeId KTypeID from   Stock where 	typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            vSqlBuild.Append("	AND EXISTS(SELECT * FROM ( 	select typeid PTypeID from   ptype where 	  typeId!='00000') t ");
            vSqlBuild.Append("	 WHERE dlysale.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            vSqlBuild.Append("	 UNION ALL  ");
            vSqlBuild.Append("	  SELECT  PtypeId,a.ktypeid, SUM(InQty)  ");
            vSqlBuild.Append("	 AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  FROM    (  ");
            vSqlBuild.Append("	 SELECT    PtypeId,a.ktypeid, Vchtype, 				 ");
            // For DlyOther, the listed in-types count as in. So do types 16 and 21 with a positive
            // non-red or negative red quantity. Every other row counts as out with the quantity
            // negated, except vchtype 57, which counts as neither.
            vSqlBuild.Append("	 CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 ");
            vSqlBuild.Append("	  AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    	   THEN  (ISNULL(a.[qty],0)) ");
            vSqlBuild.Append("	  ELSE 0 END AS InQty, CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR ");
            vSqlBuild.Append("	 (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND ");
            vSqlBuild.Append("     a.[redword]='T'))))     THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty ,a.total total	  FROM     ");
            vSqlBuild.Append("   DlyOther a where   a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + kk + "%')  AND  ");
            vSqlBuild.Append("	  (Ptypeid LIKE '" + pp + "%')  	   AND EXISTS(SELECT * FROM (   select typeId KTypeID from    ");
            vSqlBuild.Append("	   Stock where   typeid!='00000') t WHERE a.ktypeid = t.KtypeID )  AND EXISTS(SELECT * FROM  ");
            vSqlBuild.Append("	  ( 	select typeid PTypeID from   ptype where 	 typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID) ");
            vSqlBuild.Append("		) a GROUP BY PTypeID, Vchtype,a.ktypeid  ");
            vSqlBuild.Append("	");
            vSqlBuild.Append("		) t GROUP BY PTypeID ,t.ktypeid ");
            vSqlBuild.Append("		 ) s GROUP BY ptypeid ,s.KtypeId ");
            // The outer filters and rights condition act on mm. Names come from left joins, so a
            // product or warehouse with no name row still appears with a null name.
            vSqlBuild.Append(" )mm where 1=1  " + KtypeId + "	group by mm.KtypeId,mm.ptypeid	) ff left join ptype on ff.ptypeid=ptype.typeId  left join Stock on Stock.typeId=ff.KtypeId   " + vOrder + "");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(vSqlBuild.ToString(), vDT);

        }


        /// <summary>
        /// Gives the same virtual stock figure per product node: the direct children of PTypeID_,
        /// or the node itself if it is a leaf. Each node is summed over its subtree by cutting
        /// product ids to j characters. Rights are built into every sub-select through the table
        /// and where fragments below, and Qty1 shows the quantity in two units.
        /// </summary>
        public override System.Data.DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {

            // PNum and KNum are parameters passed by ref, so the caller's values are replaced by
            // what getUserPower sets before the rights strings are built.
            getUserPower(DbName, UserId, ref PNum, ref  BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            System.Data.DataTable vDT = new DataTable();
            System.Text.StringBuilder vSqlBuild = new StringBuilder();

            string vOrder = "";
            // A non-null SortID outside '1' to '4' orders by product code. A null SortID leaves
            // the result unordered.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    vOrder = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    vOrder = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    vOrder = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    vOrder = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else
                {
                    vOrder = " order by  PTypeCode ";
                }

            }
            // Here pp and kk are used as the complete LIKE pattern. '00000' becomes '%' and any
            // other id becomes that id followed by '%'.
            string pp = "", kk = "";
            if (PTypeID_.Trim() == "00000")
            {
                pp = "%";
            }
            else
            {
                pp = PTypeID_ + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                kk = "%";
            }
            else
            {
                kk = KTypeID_ + "%";
            }
            // quanxian is the product source for the outer FROM. bb, cc, dd, ee, ff and gg are the
            // FROM-and-WHERE heads for GoodsStocks, Stock, ptype, DlyBuy, DlySale and DlyOther.
            // Each head ends in 'where' or 'and', so the fixed conditions can be appended
            // directly.
            string quanxian = "";
            string bb = "";
            string cc = "";
            string dd = "";
            string ee = "";
            string ff = "";
            string gg = "";

            // User '00001' reads every table with no rights tables joined.
            if (UserId == "00001")
            {
                quanxian = " PType P ";
                bb = " GoodsStocks g where ";
                cc = " Stock where ";
                dd = "  ptype where ";
                ee = " DlyBuy where ";
                ff = "  DlySale where ";
                gg = " DlyOther a where ";
            }
            else
            {
                if (PNum == "1")
                {
                    quanxian = " PType P ";
                    dd = " ptype where ";
                }
                else
                {
                    // Restricted product rights limit both the outer product list, through a
                    // subquery aliased p, and every product existence check, through
                    // Belrator_PRight for this user.
                    dd = "  ptype , Belrator_PRight W  where W.RightID=ptype.typeid and w.Etypeid='" + UserId + "' and ";
                    quanxian = " (select * from PType P , Belrator_PRight W  where W.RightID=P.typeId and w.Etypeid='" + UserId + "')p ";
                }

                if (KNum == "1")
                {
                    gg = " DlyOther a where ";
                    ee = " DlyBuy where  ";
                    ff = " DlySale where ";
                    bb = " GoodsStocks g where ";
                    cc = " Stock where ";

                }
                else
                {

                    // With restricted warehouse rights, each movement source is joined to
                    // Belrator_KRight on its warehouse. When product rights are also restricted,
                    // Belrator_PRight is joined on the product as well.
                    if (PNum == "1")
                    {
                        gg = " DlyOther a,Belrator_KRight W  where w.RightID=a.KtypeId and w.Etypeid='" + UserId + "' and ";
                        ff = " DlySale,Belrator_KRight W  where w.RightID=DlySale.ktypeId and w.Etypeid='" + UserId + "' and ";
                        ee = " DlyBuy,Belrator_KRight W  where w.RightID=DlyBuy.ktypeId and w.Etypeid='" + UserId + "' and ";
                        cc = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                        bb = "  Belrator_KRight W , GoodsStocks g where w.RightID=g.Ktypeid and w.Etypeid='" + UserId + "' and ";

                    }
                    else
                    {
                        gg = " DlyOther a,Belrator_KRight W,Belrator_PRight wp where w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                        ff = " DlySale,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlySale.KtypeId and DlySale.PtypeId=wp.RightID  and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                        ee = " DlyBuy,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlyBuy.KtypeId and DlyBuy.PtypeId=wp.RightID  and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                        cc = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                        bb = "  Belrator_KRight W , GoodsStocks g,Belrator_PRight wp where w.RightID=g.KtypeId and g.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    }
                }
            }

            vSqlBuild.Append("  select p.typeId PTypeID_,p.ParId ParID_,p.sonnum Sonnum, p.UserCode PTypeCode,p.FullName PTypeName, ");
            // Qty1 shows the quantity as whole larger units plus the remainder in the base unit,
            // when Unit2 is set and UnitRate1 is not zero. For example, 25 with a rate of 12 gives
            // '2' + Unit2 + '1' + Unit1. An empty Unit2 or a zero rate gives ''.
            vSqlBuild.Append(" p.Standard PStandard,p.Type PType,p.Unit1 Unit,p.Unit2 Unit2,g.qty Qty  ,g.total ,   CASE WHEN LEN(ISNULL(p.unit2,''))='0' THEN '' WHEN CAST(p.UnitRate1  ");
            vSqlBuild.Append(" AS INT)=0 THEN '' ELSE   ");
            vSqlBuild.Append("  CASE when   CAST(Cast( Cast( g.Qty AS DECIMAL(10,0))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(10,0)) as int) AS  varchar(20))='0'  ");
            vSqlBuild.Append("  THEN    CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            vSqlBuild.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=CAST(IsNull(g.Qty%p.UnitRate1,'0') AS INT) THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            vSqlBuild.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1  ");
            vSqlBuild.Append("  ELSE  CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            vSqlBuild.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=IsNull(g.Qty%p.UnitRate1,'0') THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            vSqlBuild.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1 END   ");
            vSqlBuild.Append(" end as Qty1   ");
            vSqlBuild.Append(" FROM   " + quanxian);
            vSqlBuild.Append(" LEFT JOIN ( ");
            // The net quantity uses the same formula as the per-warehouse report, so the two
            // waitoutordrqty terms cancel here as well.
            vSqlBuild.Append("     	select mm.ptypeid,(mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty) qty,mm.total total from ( ");
            // Product ids are cut to j characters and summed, so every descendant rolls up to the
            // node whose id has that length. With j 10, '0000100002' and '000010000200005' both
            // count toward '0000100002'.
            vSqlBuild.Append(" 	SELECT LEFT(ptypeid, " + j + ") ptypeid, SUM(qty) Qty, SUM(InOrderQty) AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, ");
            vSqlBuild.Append("	SUM(inqty) as inqty, SUM(outqty) as outqty , SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, ");
            vSqlBuild.Append("	SUM(scQty) AS scQty,SUM(wwQty) AS wwQty,sum(s.total ) total FROM (SELECT g.ptypeid, g.qty, 0 as InOrderqty, 0 as OutOrderqty  ");
            vSqlBuild.Append(" , 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,'0' total ");
            vSqlBuild.Append(" FROM  " + bb);
            vSqlBuild.Append("  (g.ptypeid LIKE '" + pp + "') AND ( g.Ktypeid LIKE '" + kk + "') ");
            vSqlBuild.Append(" AND EXISTS(SELECT * FROM (select typeId KTypeID from " + cc + " ");
            vSqlBuild.Append("  typeid!='00000' ");
            vSqlBuild.Append(" 	) t WHERE g.KtypeId = t.KtypeID ) ");
            vSqlBuild.Append("	AND EXISTS(SELECT * FROM (select typeid PTypeID from " + dd);
            vSqlBuild.Append("	 typeId!='00000') t WHERE g.PtypeId = t.PTypeID) UNION ALL ");
            vSqlBuild.Append(" Select t.Ptypeid , 0 as Qty, ");
            vSqlBuild.Append(" 	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as Inorderqty, ");
            vSqlBuild.Append("	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as OutOrderQty ");
            vSqlBuild.Append("	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,sum(t.total) total FROM( ");
            vSqlBuild.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype ,sum(b.total) total ");
            vSqlBuild.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            vSqlBuild.Append(" Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + pp + "') and  ( b.Ktypeid LIKE '" + kk + "') ");
            vSqlBuild.Append(" and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM ( ");
            vSqlBuild.Append(" 	select typeId KTypeID from  " + cc);
            vSqlBuild.Append("	  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) ");
            vSqlBuild.Append("	AND EXISTS(SELECT * FROM ( ");
            vSqlBuild.Append("	select typeid PTypeID from  " + dd);
            vSqlBuild.Append("	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            vSqlBuild.Append(" Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID	 ");
            vSqlBuild.Append(" UNION ALL  ");
            vSqlBuild.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , ");
            vSqlBuild.Append("	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, ");
            vSqlBuild.Append("	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  ");
            vSqlBuild.Append(" FROM( ");
            vSqlBuild.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total ");
            vSqlBuild.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType");
            vSqlBuild.Append(" Where o.Draft = 4 and o.Vchtype in (150,151)  and  ( b.Ptypeid LIKE '" + pp + "') and  ( b.Ktypeid LIKE '" + kk + "') and o.userover = 0");
            vSqlBuild.Append(" 	AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( ");
            vSqlBuild.Append("	select typeId KTypeID from  " + cc);
            vSqlBuild.Append("	  typeid!='00000'	");
            vSqlBuild.Append("	) t WHERE b.ktypeid = t.KtypeID ) ");
            vSqlBuild.Append("	AND EXISTS(SELECT * FROM ( ");
            vSqlBuild.Append("	select typeid PTypeID from  " + dd);
            vSqlBuild.Append("	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID ");
            vSqlBuild.Append(" UNION ALL ");
            vSqlBuild.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty	,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,  ");
            vSqlBuild.Append(" 0 as waitinordrqty, 0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            vSqlBuild.Append(" SELECT  PtypeId, SUM(ISNULL(QTY,0)) AS InQTY, 0 AS OutQTY,sum(total) total ");
            vSqlBuild.Append(" FROM     " + ee);
            vSqlBuild.Append("	   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ( ktypeid LIKE '" + kk + "')  ");
            vSqlBuild.Append("	  AND  (Ptypeid LIKE '" + pp + "')         AND EXISTS(SELECT * FROM ( ");
            vSqlBuild.Append("		select typeId KTypeID from " + cc);
            vSqlBuild.Append("	 typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )");
            vSqlBuild.Append("		AND EXISTS(SELECT * FROM (	 ");
            vSqlBuild.Append("	select typeid PTypeID from  " + dd);
            vSqlBuild.Append("	  typeId!='00000') t WHERE dlybuy.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype UNION ALL SELECT  PtypeId, 0 AS InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY ,sum(total) total");
            vSqlBuild.Append(" FROM      " + ff);
            vSqlBuild.Append("    draft =4 AND  pdetail = 0      AND ( ktypeid LIKE '" + kk + "')  AND  (Ptypeid LIKE '" + pp + "')  ");
            vSqlBuild.Append(" AND EXISTS(SELECT * FROM (  ");
            vSqlBuild.Append("	 select typeId KTypeID from  " + cc);
            vSqlBuild.Append("	typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            vSqlBuild.Append("	 AND EXISTS(SELECT * FROM ( ");
            vSqlBuild.Append("	select typeid PTypeID from " + dd);
            vSqlBuild.Append("	  typeId!='00000') t WHERE dlysale.PtypeId = t.PTypeID) ");
            vSqlBuild.Append(" GROUP BY PTypeID, Vchtype UNION ALL ");
            vSqlBuild.Append(" SELECT  PtypeId, SUM(InQty) AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  ");
            vSqlBuild.Append(" FROM    ( SELECT    PtypeId, Vchtype, ");
            vSqlBuild.Append("					CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    ");
            vSqlBuild.Append("	   THEN  (ISNULL(a.[qty],0)) ELSE 0 END AS InQty, ");
            vSqlBuild.Append("					CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T'))))    ");
            vSqlBuild.Append("	   THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty,a.total  total ");
            vSqlBuild.Append("		  FROM      " + gg);
            vSqlBuild.Append("		     a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + kk + "')  AND  (Ptypeid LIKE '" + pp + "')  ");
            vSqlBuild.Append("	   AND EXISTS(SELECT * FROM ( ");
            vSqlBuild.Append("  select typeId KTypeID from  " + cc);
            vSqlBuild.Append("  typeid!='00000' ) t WHERE a.ktypeid = t.KtypeID )AND EXISTS(SELECT * FROM ( ");
            vSqlBuild.Append("	select typeid PTypeID from " + dd);
            vSqlBuild.Append("	 typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID)	) a ");
            vSqlBuild.Append("GROUP BY PTypeID, Vchtype) t GROUP BY PTypeID ");
            // The rolled-up sums join to the product node whose TypeID equals the cut prefix.
            // Nodes with no stock or movement keep a null Qty from the left join.
            vSqlBuild.Append(" ) s GROUP BY LEFT(ptypeid, " + j + ") )mm	 ) g ON p.TypeID = g.PTypeID ");
            // Lists the direct children of PTypeID_, or PTypeID_ itself when it has no children,
            // followed by the chosen sort.
            vSqlBuild.Append(" WHERE (P.ParID ='" + PTypeID_ + "' Or (P.TypeID='" + PTypeID_ + "' and P.sonnum='0'))  " + vOrder);


            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(vSqlBuild.ToString(), vDT);

        }
    }
}
