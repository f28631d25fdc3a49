/*
 * Copies business data from the accounting SQL Server database into a SQLite database and builds
 * summary reports, overriding behaviour inherited from GMBV13. The fill method first rebuilds
 * helper tables on the server: price types, a user price list, units, and then a stored procedure.
 * Only after that does it pass a fixed series of SELECT results into named SQLite tables through
 * SQLiteFill.SQLiteDataFill, returning false as soon as a checked step fails. Each report method
 * calls getUserPower to load the caller's rights flags, quotes its string inputs with EscapeSql,
 * and splices them into one T-SQL string that sql_table runs. All database access goes through the
 * helper that SQLDBManger.getDbHelper returns for the DbName passed in.
 */
using DBUtility.DBManager;
using DBUtility.PhoneInterface;
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Variant whose four public methods override base versions; the rights flags PNum, BNum, KNum,
    /// ANum, SNum and ENum and the helpers getUserPower and XNStockRightsWhere are inherited.
    /// </summary>
    class GMBV148 : GMBV13
    {
        /// <summary>
        /// Doubles every single quote so the text can sit between the quotes of a T-SQL string
        /// literal, e.g. O'Neil becomes O''Neil; null is returned as null. Callers still wrap the
        /// result in quotes themselves.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds server-side lookup tables and then fills the SQLite database at connectstr
        /// table by table, returning true only after the last table is copied. Later steps read
        /// what earlier ones produced (PriceTypeID, Belrator_Units, the stored procedure's output),
        /// so the order of steps matters.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            bool result = false;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Emptying the table first makes a rerun replace the price types instead of adding
            // duplicates; the delete and the inserts below go to the server as one batch.
            strSql.Append(" Delete From Belrator_PriceType;");
            // For these four edition names the price types come from the visible columns of
            // T_JXC_PtypePriceColumn; every other edition gets the fixed list of five trade prices
            // plus retail and minimum sale price.
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
            {
                strSql.Append("  insert into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName) ");
                // Derives a five-character PriceType code from the column name: RetailPrice gives
                // 88888, MinSalePrice gives 88881, and TradePriceN keeps its number with padding.
                // For example, TradePrice3 leaves 3, which is not above 9, and so becomes 00003,
                // while TradePrice12 leaves 12 and becomes 00012. These are the same codes as in
                // the fixed list below.
                strSql.Append(" select case when  DataField='RetailPrice' then '88888' when DataField='MinSalePrice'  then  '88881' else ");
                strSql.Append(" case when  REPLACE(DataField,'TradePrice','')>9 then REPLACE(DataField,'TradePrice','000') else REPLACE(DataField,'TradePrice','0000') end  end DataFieldid, ");
                strSql.Append(" DataField,'Sale',FieldName from  T_JXC_PtypePriceColumn  where Visible='1' order by  DataFieldid ");
            }
            else
            {
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '00001','TradePrice1','Sale','批发价1';");
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '00002','TradePrice2','Sale','批发价2';");
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '00003','TradePrice3','Sale','批发价3';");
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '00004','TradePrice4','Sale','批发价4';");
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '00005','TradePrice5','Sale','批发价5';");
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '88888','RetailPrice','Sale','参考零售价';");
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                strSql.Append(" Select '88881','MinSalePrice','Sale','最低售价';");
            }



            // A negative count from ExecuteSql is the failure signal; on failure the method
            // returns false before anything is written to SQLite.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
            {
                return result;
            }
            // Setting Length to zero empties the builder so it can be reused for the next
            // statement.
            strSql.Length = 0;
            // PriceTypeID is copied from PriceType so that later steps, such as the user price
            // list, can order by it.
            strSql.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");

            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
            {
                return result;
            }
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
            {
                strSql.Length = 0;
                // Uses the T-SQL UPDATE ... FROM form to take display names for the matching price
                // columns: ShowName when it is non-empty, otherwise FieldName. Rows whose
                // PriceName matches no DataField keep the FullName inserted above.
                strSql.Append(" update belrator_pricetype set fullname=case when isnull(tp.ShowName,'')='' then tp.FieldName else tp.ShowName END from  T_JXC_PtypePriceColumn tp where tp.DataField=belrator_pricetype.pricename  ");

                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
                {
                    return result;
                }

            }
            strSql = new System.Text.StringBuilder();
            // Replaces the price list of login 00001 with one row per price type, copied in
            // PriceTypeID order. Unlike the other statements, the result of this call is not
            // checked, so the method goes on whatever count it returns.
            strSql.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00001';  ");
            strSql.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");
            strSql.Append("    select '00001', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");

            SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
            strSql = new System.Text.StringBuilder();
            // Adds one Belrator_Units row for each distinct trimmed unit name in T_Jxc_PtypeUnit
            // that is not already stored, each with a fresh NewID() key and the local time as
            // xiwamaxtime. Grouping on the trimmed name collapses names that differ only in
            // surrounding spaces, e.g. ' box' and 'box ' give one row.
            strSql.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName ,xiwamaxtime) ");
            strSql.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(UnitName)) AS FullName ,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  From T_Jxc_PtypeUnit ");
            strSql.Append(" Where UnitName Is Not Null and LTrim(RTrim(UnitName)) Not In ");
            strSql.Append(" (Select Distinct FullName From Belrator_Units) ");
            strSql.Append(" Group By LTrim(RTrim(UnitName)) ");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
            {
                return result;
            }

            // sql_table_run reports success as a bool rather than a count. The stored procedure
            // runs only after the units are inserted, and a false result ends the method.
            result = SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice");
            if (!result)
            {
                return result;
            }



            string strsql = "";
            string strsql1 = "";
            // The SetMeeting value in Belrator_Sysdata chooses which ATypecw subtrees are sent as
            // the AType and FeiYong tables. With no such row, the final else supplies the default
            // pair of queries.
            string sql6 = " select TypeValues from Belrator_Sysdata where TypeName='SetMeeting' ";
            DataTable dataTDiplayMeetingType = SQLDBManger.getDbHelper(DbName).Query(sql6).Tables[0];
            if (dataTDiplayMeetingType.Rows.Count > 0)
            {
                // An empty value and each of the three named values get their own query pair, and
                // any other non-empty value falls to the last else. The ParID CASE re-parents
                // rows; in this branch, for example, a row with ParId 00004 gets 00002 and row
                // 0000200007 gets 00001. Where a Type column is present, it marks two particular
                // TypeIDs as 1 and 2 and all others as 0.
                if (dataTDiplayMeetingType.Rows[0][0].ToString() == "")
                {
                    //商品类型
                    strsql = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";

                    //费用类型
                    strsql1 = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,'0' Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                }
                else if (dataTDiplayMeetingType.Rows[0][0].ToString() == "商品流通企业")
                {
                    //商品类型
                    strsql = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber ,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw    Where (TYPEID like '0000100003%' or  TYPEID LIKE'0000100004%'   or (typeid='0000100016' or  typeid='0000200007'))  and Deleted='0' and sonnum='0' ";
                    //费用类型
                    strsql1 = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw    Where (  typeid like '0000400006%'   or typeid like '0000400007%' or typeid like '0000400008%')  and Deleted='0' and sonnum='0' ";
                }
                else if (dataTDiplayMeetingType.Rows[0][0].ToString() == "07会计准则")
                {
                    //商品类型
                    strsql = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'      Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200203'  then '1' when typeid='0000100123' then '2' else '0' end Type From ATypecw   Where  (( typeid like '0000100001%' or  typeid LIKE'0000100002%'  or  typeid LIKE'0000100003%' )  and Deleted='0' and sonnum='0' )  or ( typeid='0000100123' or  typeid='0000200203')";
                    //费用类型
                    strsql1 = "   Select '00001' as STypeID_,TypeID as TypeID_, Case  When ParId like '00007%' Then '00000'  when TypeID='00006'   Then '00000'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw   Where  ( typeid LIKE'0000700013%'   or typeid LIKE'00006%'    or typeid LIKE'0000700014%'  or typeid LIKE'0000700015%' )  and Deleted='0' and sonnum='0' ";
                }
                else if (dataTDiplayMeetingType.Rows[0][0].ToString() == "工业企业")
                {
                    //商品类型
                    strsql = " Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000' When TypeID='0000200007' Then '00001'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'    then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '0000100003%'    or TypeID like '0000100004%'    or TypeID like '0000100005%' or TypeID like '000010001600001%' )     and Deleted='0' and sonnum='0' ";
                    //费用类型
                    strsql1 = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw    Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000400008%'   )  and Deleted='0'  ";
                }
                else
                {
                    //商品类型
                    strsql = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw      Where ((TYPEID like '0000100001%' or  TYPEID LIKE'0000100002%' )  and Deleted='0' and sonnum='0') or  (typeid='0000100007' or  typeid='0000200004') ";
                    //费用类型
                    strsql1 = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw      Where (  typeid like '0000600004%'  or typeid like '0000600005%' or typeid like '0000600006%')   and Deleted='0' and sonnum='0' ";
                }

            }
            else
            {
                //商品类型
                strsql = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";

                //费用类型
                strsql1 = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
            }

            // The two account queries go to the SQLite tables AType and FeiYong. SQLiteDataFill
            // receives the server helper, the query, the target table name, the SQLite connection
            // string and EditionName, and a false result stops the sync.
            result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strsql, "AType", connectstr, EditionName);
            if (!result)
            {
                return false;
            }
            result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strsql1, "FeiYong", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            //商品信息
            strsql = " Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)) as BarCode,FullName, Standard,Type,Area,NamePy,Unit1,'0' as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3, Preprice4 AS RetailPrice,recprice AS BuyPrice,MinSalePrice,Comment,rec ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber,'' Vendor,HaveStandard,NoStandard,'' SizeGroupid,'' ColorGroupid,'' BTypeID_,'' BarPlan   From PType  LEFT JOIN Belrator_PtypeStockStandards p ON PType.typeid=p.PtypeId   where  TypeID<>'00000' and   deleted='0'";

            // Products exclude the root 00000 and deleted rows. Preprice4 is sent as RetailPrice
            // and recprice as BuyPrice, and the LEFT JOIN keeps products that have no matching
            // Belrator_PtypeStockStandards row.
            result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strsql, "PType", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            //计量单位信息
            strsql = " Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits;";

            // Unit rows are read from Belrator_PTypeUnits, after pr_Belrator_Updateunitsprice has
            // already run earlier in this method.
            result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strsql, "PTypeUnit", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            //条形码
            strsql = " SELECT gp.PTypeID as PTypeID_, rtrim(ltrim(gp.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar,   '' as SizeID,'' as SizeBar,p.UnitID_ as UnitID_,'1' as SysRow,'' as Comment   From T_Jxc_PtypeUnit gp ,Belrator_Units p  where  gp.UnitName=p.FULLNAME   AND  gp.BarCode<>'' ORDER BY GP.PtypeId  ;";

            // Barcodes are matched to unit keys by joining the unit name to
            // Belrator_Units.FULLNAME, so this step depends on the units inserted earlier. Rows
            // with an empty barcode are skipped, and each result row is tagged SysRow 1 with empty
            // colour and size fields.
            result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strsql, "PTypeBarCode", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            //往来单位信息
            strsql = "  Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Telandaddress as Area,Area as Tel,Person,Mobile as MoPhone, PostCode,TaxNumber,BankAcount as BankAccount,BankAndAcount as BankName,Fax,Email,NamePy,   case when PrePrice='7'  then '88888'  else     case when  (CAST(PrePrice AS INT)-3)>=10 then          '000'+cast  ((CAST(PrePrice AS INT)-3) AS  varchar(100))  else        case when CAST(PrePrice AS INT)-1>5 then   case when CAST(PrePrice AS INT)-1>6 then        '0000'+cast  (( CAST(PrePrice AS INT)-3) AS  varchar(100)) else '0000'+cast  ((CAST(PrePrice AS INT)-2) AS  varchar(100)) end          else '0000'+cast  ((CAST(PrePrice AS INT)-1) AS  varchar(100)) end        end  end       AS PriceType,  Comment,rec ROWINDEX,ARTotal,APTotal,RDate AS ArApDate,IsClient as IsClient ,TelAndAddress address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber ,etypeid ETypeID   From BType where TypeID<>'00000' and deleted='0';";

            // PrePrice is turned into the same PriceType codes as Belrator_PriceType. A value of 7
            // gives 88888; 13 or more gives 000 plus PrePrice minus 3, so 15 gives 00012; 8 to 12
            // give 0000 plus PrePrice minus 3, so 9 gives 00006; 6 or less gives 0000 plus
            // PrePrice minus 1, so 2 gives 00001. ZT is 1 for clients and 2 otherwise.
            result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strsql, "BType", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            //职员信息
            strsql = "Select '00001' as STypeID_,'1' as IsEmployee,TypeID as TypeID_,ParID,Leveal,Sonnum, Soncount,UserCode,FullName,Tel,address as Area,Birthday,NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Employee where deleted='0' and TypeID<>'00000';";

            // Employees are flagged IsEmployee 1; the root 00000 and deleted rows are left out.
            result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strsql, "Employee", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            //仓库信息
            strsql = "Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Stock where deleted='0'; ";

            // Only deleted rows are filtered here, so, unlike the product and partner queries, the
            // root row 00000 is kept if present.
            result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strsql, "Stock", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            //部门同步
            strsql = " Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Department where deleted='0';";

            // As with Stock, only deleted rows are left out.
            result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strsql, "Department", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            //价格跟踪表
            strsql = "Select BTypeID as BTypeID_,PTypeID as PTypeID_,'1' as Ucode,'0' as CostPrice,SalePrice,'1' as BuyDiscount,Discount as SaleDiscount,'' as BuyDate,'' as SaleDate From Price;";

            // Price history rows carry fixed placeholders for cost price, buy discount and both
            // dates, and Discount is sent as SaleDiscount.
            result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strsql, "PriceTrack", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            //库存信息
            strsql = " Select GS.KTypeID as KTypeID_,GS.PTypeID as PTypeID_,GS.Qty, '0' AS Price,  '0' AS Total,'' as ColorID,'' as SizeID,GS.BlockNo as GoodsNumber,   '' as ProduceDate,Convert(varchar(100),ISNULL(GS.ProDate,''),120) as ValidDate,   '' as InOutFactoryDate,'0' as GoodsOrder,'0' as IsPrivateAdd From GoodsStocks GS   LEFT JOIN GoodsStocksCost GSC ON GS.PtypeId=GSC.PtypeId AND GS.BlockNo=GSC.BlockNo group by  GS.KTypeID,GS.PTypeID ,gs.qty,gs.BlockNo,gs.ProDate; ";

            // Rows are grouped by store, product, quantity, batch and production date, so several
            // GoodsStocksCost matches for one batch collapse back into one row. ProDate is
            // formatted with style 120, the yyyy-mm-dd hh:mi:ss form.
            result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strsql, "GoodsStocks", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            //摘要
            strsql = "select   id TypeID_,case when  T_CW_Abstract.parid='0' then '00000'  else T_CW_Abstract.parid end ParID,'' Leveal,isnull(sonnum,'0') Sonnum,'' Soncount,  UserCode  ,Abstract FullName ,''   Comment,'' deleted,'0' RowIndex,'0' tag     from T_CW_Abstract  left join   (select case when  parid='0' then '00000'  else parid end ParID,count(*) sonnum from T_CW_Abstract group by parid )d   on d.parid=T_CW_Abstract.id  ";

            // Abstract entries form a tree: parid 0 is mapped to the root 00000. Sonnum is the
            // number of entries whose parid equals this id, taken from the grouped subquery, or 0
            // when there are none.
            result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), strsql, "Belrator_Comment", connectstr, EditionName);
            if (!result)
            {
                return false;
            }

            // Reached only when every checked step above has succeeded.
            return true;
        }



        /// <summary>
        /// Lists balances for the accounts directly under 0000100002, plus 0000100001 when it is a
        /// leaf. Each balance is the absolute value of the summed lendtotal minus debittotal in
        /// T_CW_Dly; e.g. lendtotal 500 and debittotal 800 give 300.
        /// </summary>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // ANum is the parameter here, so a value that getUserPower writes through this ref
            // replaces the caller's value before the ANum check below. UserID is escaped only
            // after this call.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserID = EscapeSql(UserID);
            DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string order = "";
            // SortID 3 sorts by Total descending and 4 by Total ascending; null or any other value
            // leaves the rows unsorted.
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
            }
            string Aname = "";
            string AAnum = "";
            if (UserID == "00001")
            {
                Aname = " ATypecw A  ";
                AAnum = "";
            }
            // ANum 1 means no per-user restriction. Any other value joins Belrator_ARight, grouped
            // to drop duplicate rights rows, and keeps only the accounts granted to this user.
            if (ANum == "1")
            {
                Aname = " ATypecw A  ";
                AAnum = "";
            }
            else
            {
                Aname = " ATypecw A left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on a.typeid=wa.RightID ";
                AAnum = " and wa.Etypeid='" + UserID + "'  ";
            }
            strSql.Append("Select A.typeId AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,b.total as Total  ");
            // The HAVING on atypeid limits the grouped totals to the two account prefixes before
            // the join. Because the derived table b is joined through a.typeId=b.atypeid, accounts
            // with no T_CW_Dly rows do not appear.
            strSql.Append("From " + Aname + " ,(SELECT atypeid,ABS(SUM(lendtotal-debittotal)) AS total FROM dbo.T_CW_Dly  a GROUP BY atypeid HAVING ");
            strSql.Append("a.atypeid  like '0000100001%' OR a.atypeid like '0000100002%' )  b where A.Deleted='0' and (A.TypeID like '0000100001%' Or A.TypeID like '0000100002%') ");
            strSql.Append("and (A.ParID ='0000100002' Or (A.TypeID='0000100001' and A.sonnum='0')) AND a.typeId=b.atypeid " + AAnum + "  " + order);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Returns receivable and payable totals for each direct child of BTypeID_, or for BTypeID_
        /// itself when it has no children, rolled up from all descendants. j is the length of one
        /// tree level: with BTypeID_ 00001 and j 5, descendant 000010000300002 is cut to its first
        /// 10 characters, 0000100003, which matches the child row it belongs to.
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // BNum is the parameter here, so getUserPower can replace the caller's value before
            // the rights check below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSql(UserId);
            BTypeID_ = EscapeSql(BTypeID_);
            DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string BTable = ""; string WBT = "";
            if (UserId == "00000")
            {
                BTable = " BType B ";
                WBT = " where ";
            }
            // BNum 1 reads BType with no rights filter. Otherwise BTable starts from this user's
            // Belrator_BRight rows, and WBT adds the same filter inside the totals subquery. WBT
            // always ends with where or and, so the Deleted='0' that follows completes its
            // condition.
            if (BNum == "1")
            {
                BTable = " BType B ";
                WBT = " where ";
            }
            else
            {
                BTable = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
                WBT = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + UserId + "' and  ";
            }
            strSql.Append(" Select distinct B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
            // Each total is cast to decimal(18,2) in both CASE branches, so values come back
            // rounded to two places, e.g. 12.345 becomes 12.35.
            strSql.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            strSql.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal , ");
            strSql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END as YRTotal ,  ");
            strSql.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YPTotal as decimal(18,2))  END  as YPTotal  ");
            strSql.Append("  From " + BTable + " Left Join (  ");
            // typeId Like '%' matches any non-null id; the narrowing comes from the prefix
            // grouping and the outer Where.
            strSql.Append("  Select SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal    From Btype " + WBT + " Deleted='0' and typeId Like '%'  ");
            strSql.Append("  Group By SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");
            strSql.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "' Or (B.typeId='" + BTypeID_ + "' and B.sonnum='0'))  ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Builds a sales summary per trading partner under BTypeID_ for the given dates and
        /// filters. Sale lines are rolled up to each direct child of BTypeID_ by the same prefix
        /// cut as in GetBTypeAPTotalReport. Qty, Total and MTotal are the negated sums of the
        /// stored values.
        /// </summary>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // PNum, BNum and ENum are parameters here, so getUserPower can overwrite the caller's
            // values before the rights checks. Every string spliced below is escaped after this
            // call.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSql(UserId);
            BTypeID_ = EscapeSql(BTypeID_);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            PTypeID_ = EscapeSql(PTypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            DTypeID_ = EscapeSql(DTypeID_);
            ETypeID = EscapeSql(ETypeID);
            DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string BTable = "";
            string PTable = "";
            string order = "";
            // SortID 1 and 2 sort by Qty, 3 and 4 by Total, and 5 and 6 by Price, with odd values
            // descending and even values ascending; anything else leaves the rows unsorted.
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
            string sq4 = "";
            string PP = "";
            string ee = "";
            // User 00000 skips every rights join. For other users, PTable always ends with where
            // or and, so the voucher conditions appended next finish its WHERE clause.
            if (UserId == "00000")
            {
                BTable = " BType BT ";
                PTable = " PType P where ";
            }
            else
            {
                if (BNum == "1")
                {
                    BTable = " BType BT ";
                }
                else
                {
                    BTable = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId   ";
                    ee = "  and w.Etypeid='" + UserId + "' ";
                }
                if (PNum == "1")
                {
                    PTable = " PType P Where";
                }
                else if (BNum == "1")
                {
                    // When PNum is not 1, product rights come from Belrator_PRight, and
                    // Belrator_BRight joins as well only when BNum is also not 1.
                    PTable = " Belrator_PRight wp , PType P where wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    PTable = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                }
                if (ENum == "1")
                {
                    sq4 = "  ";
                }
                else
                {
                    // An ENum other than 1 joins employee rights on the voucher's EtypeId, and PP
                    // adds the user condition inside the subquery. ee filters the outer partner
                    // list in the same way for BNum.
                    sq4 = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    PP = " and WE.Etypeid='" + UserId + "' ";
                }
            }

            strSql.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,   ");
            strSql.Append("    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");
            strSql.Append("    CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,   ");
            strSql.Append("   CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price,   ");
            strSql.Append("   CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total, ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            strSql.Append("   From " + BTable + " Left Join (  Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty,   ");
            // Only vouchers of types 11 and 45 with Draft 2 and RedOld F count, and only lines
            // with nonzero quantity. Price is Sum(Total)/Sum(Qty) with a zero-quantity guard; e.g.
            // Total -300 over Qty -3 gives 100. MTotal is the negated discounted amount less cost.
            strSql.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  -Sum(B.DiscountTotal) as Total,-Sum(B.DiscountTotal-CostTotal) as MTotal ");
            strSql.Append("  From DlyNdx A  " + sq4 + ",DlySale B," + PTable + " (A.VchType='11' Or A.VchType='45') and A.Draft='2' and A.RedOld='F'  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   " + PP + "");
            // An empty PTypeID_, KTypeID_, DTypeID_ or ETypeID turns its LIKE into a bare %, which
            // matches every non-null value. Null acts the same way, because C# concatenation
            // treats null as empty.
            strSql.Append("  and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "' and P.TypeID LIKE '" + PTypeID_ + "%'  ");
            strSql.Append("   And A.KTypeID like '" + KTypeID_ + "%' AND A.projectid like  '" + DTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") ) B On BT.TypeID=SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            // Partners with no matching sales still appear, since the totals are left-joined to
            // the partner list, and the IsNull defaults give them 0.00 in every amount.
            strSql.Append("   Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "' and BT.sonnum='0'))   " + ee + order);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// For each product and store, reports a net quantity that combines stock on hand with open
        /// order quantities and Draft 4 lines, plus an absolute total and an average price. The
        /// innermost UNION ALL has four branches. They are GoodsStocks quantity, Draft 2 orders of
        /// types 150 and 151, Draft 4 orders of those types, and Draft 4 DlyBuy, DlySale and
        /// DlyOther lines.
        /// </summary>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // PNum and KNum are parameters here, so getUserPower can replace the caller's values
            // before they are passed to XNStockRightsWhere.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            PTypeID_ = EscapeSql(PTypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            DataTable dt = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string order = "";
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
            string Kuci = "";
            string Pcompare = "";
            string Kcompare = "";
            // An id of 00000 matches everything through %, and any other id matches its subtree by
            // prefix; the inner queries append another %, giving e.g. 00001%%, which matches the
            // same rows. A null PTypeID_ or KTypeID_ throws NullReferenceException at Trim,
            // because EscapeSql passes null through.
            if (PTypeID_.Trim() == "00000")
            {
                Pcompare = "%";
            }
            else
            {
                Pcompare = PTypeID_ + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                Kcompare = "%";
            }
            else
            {
                Kcompare = KTypeID_ + "%";
            }
            // The outer filters on mm are added only for non-empty ids. The text from
            // XNStockRightsWhere is appended right after them, into the same where 1=1 clause.
            if (PTypeID_.Trim() != "")
            {
                Kuci = Kuci + " and mm.ptypeid like '" + Pcompare + "'";
            }
            if (KTypeID_.Trim() != "")
            {
                Kuci = Kuci + " and mm.ktypeid like '" + Kcompare + "'";
            }
            Kuci = Kuci + XNStockRightsWhere("mm.ptypeid", "mm.ktypeid", LoginID, PNum, KNum);
            // Price is abs(total)/abs(qty), or the raw total when the quantity is zero, so the
            // division never sees a zero quantity. Total is reported as an absolute value.
            strSql.Append(" select ff.ptypeid PTypeID_,ptype.FullName PTypeName,ff.KtypeId KTypeID_,stock.FullName KTypeName,'' Unit,abs(ff.total) Total,ff.qty Qty ,case when abs(ff.qty)='0' then ff.total else abs(ff.total)/abs(ff.qty) END Price from   ( ");
            // Net quantity works out to Qty + waitinordrqty + inqty - OutOrderQty - outqty,
            // because waitoutordrqty is added and subtracted once each. For example, Qty 10,
            // waitin 2, waitout 3, inqty 4, OutOrder 1 and outqty 5 give 10+2+3+4-1-5-3 = 10.
            // InOrderQty does not enter the sum.
            strSql.Append(" select mm.ptypeid ,mm.KtypeId, sum((mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty-mm.outqty -mm.waitoutordrqty)) qty, ");
            strSql.Append(" sum(mm.total) total from ( ");
            strSql.Append(" SELECT ptypeid ptypeid,s.KtypeId, SUM(qty) Qty, SUM(InOrderQty) ");
            strSql.Append(" AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, \tSUM(inqty) as inqty, SUM(outqty) as outqty ,  ");
            strSql.Append("  SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, \tSUM(scQty) AS scQty, ");
            strSql.Append("  SUM(wwQty) AS wwQty,sum(s.total) total ");
            strSql.Append("  FROM ( ");
            strSql.Append(" SELECT g.ptypeid,g.KtypeId, g.qty, 0 as InOrderqty, 0 as OutOrderqty   , 0 as inqty,   ");
            strSql.Append(" 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty,'0' total  FROM   GoodsStocks g  ");
            // Every branch keeps only rows whose store and product ids exist in Stock and ptype
            // and are not 00000.
            strSql.Append(" where   (g.ptypeid LIKE '" + Pcompare + "%') AND ( g.Ktypeid LIKE '" + Kcompare + "%')  AND EXISTS(SELECT * FROM (select typeId KTypeID  ");
            strSql.Append(" from  Stock where   typeid!='00000'  \t) t WHERE g.KtypeId = t.KtypeID ) \tAND EXISTS(SELECT * FROM ");
            strSql.Append(" (select typeid PTypeID from   ptype where \t typeId!='00000') t WHERE g.PtypeId = t.PTypeID) ");
            strSql.Append("   UNION ALL  ");
            // Open order quantity is Qty less ToQty and iniToQty, counted only where Qty exceeds
            // that sum and userover is 0; type 150 feeds the in column and 151 the out column.
            strSql.Append("  Select t.Ptypeid ,t.ktypeid, 0 as Qty,  \tSum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else  ");
            strSql.Append(" 0 End) as Inorderqty, \tSum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as  ");
            strSql.Append(" OutOrderQty \t, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 ");
            strSql.Append(" AS wwQty,sum(t.total) total ");
            strSql.Append("  FROM(  SELECT b.PtypeId,b.ktypeid, SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype");
            strSql.Append("  ,sum(b.total) total From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            strSql.Append("   Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + Pcompare + "%') and  ( b.Ktypeid LIKE '" + Kcompare + "%')  ");
            strSql.Append("  and o.userover = 0 AND Qty > toqty + iniToQty\tAND EXISTS(SELECT * FROM (  \tselect typeId KTypeID ");
            strSql.Append(" from   Stock where \t  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) \tAND EXISTS(SELECT * FROM ( \t ");
            strSql.Append("  select typeid PTypeID from    ptype where \t  typeId!='00000') t WHERE b.PtypeId = t.PTypeID)   ");
            strSql.Append("   Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID,t.ktypeid");
            strSql.Append("  UNION ALL  ");
            // The same calculation as the branch above, but for Draft 4 orders, feeding
            // waitinordrqty and waitoutordrqty instead.
            strSql.Append("   Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            strSql.Append("   Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , \tSum(Case When t.VchType=150 Then ");
            strSql.Append("  Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, \tSum(Case When t.VchType=151 Then Qty - ");
            strSql.Append("  ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  FROM( ");
            strSql.Append("   SELECT b.PtypeId,b.ktypeid, SUM(Qty) ");
            strSql.Append("  AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total  From bakdlyorder b INNER JOIN  ");
            strSql.Append("  dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType Where o.Draft = 4 and o.Vchtype in  ");
            strSql.Append("  (150,151)  and  ( b.Ptypeid LIKE '" + Pcompare + "%') and  ( b.Ktypeid LIKE '" + Kcompare + "%') and o.userover = 0 \t");
            strSql.Append("  AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( \tselect typeId KTypeID from   Stock where \t  ");
            strSql.Append("   typeid!='00000'\t\t) t WHERE b.ktypeid = t.KtypeID ) \tAND EXISTS(SELECT * FROM ( \t");
            strSql.Append("   select typeid PTypeID from    ptype where \t  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            strSql.Append("Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID ,t.ktypeid  ");
            strSql.Append("UNION ALL   ");
            // Column names of a UNION ALL come from its first branch, so the alias on this
            // branch's last column does not rename it; the total still lines up by position.
            strSql.Append(" Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            strSql.Append(" Inorderqty, 0 as OutOrderQty\t,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,   0 as waitinordrqty, ");
            strSql.Append("0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            strSql.Append("\t\t  SELECT  PtypeId,ktypeid, SUM(ISNULL(QTY,0)) AS InQTY,  ");
            // Purchase lines, except vchtype 38, add to inqty; sale lines add their negated
            // quantity to outqty; other lines are split by vchtype and red-word flag below.
            strSql.Append("\t0 AS OutQTY ,sum(total) total FROM      DlyBuy where \t   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ");
            strSql.Append("\t  ( ktypeid LIKE '" + Kcompare + "%')  \t  AND  (Ptypeid LIKE '" + Pcompare + "%')         AND EXISTS(SELECT * FROM ( \t\t ");
            strSql.Append(" select typeId KTypeID from  Stock where \t typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )\t ");
            strSql.Append("\t\tAND EXISTS(SELECT * FROM (\t \tselect typeid PTypeID from    ptype where \t  typeId!='00000') ");
            strSql.Append("\tt WHERE dlybuy.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            strSql.Append("   UNION ALL  ");
            strSql.Append("   SELECT  PtypeId,ktypeid, 0 AS ");
            strSql.Append("\tInQTY, -SUM(ISNULL(QTY,0)) AS OutQTY,sum(total) total  FROM        DlySale where     draft =4 AND  pdetail = 0   ");
            strSql.Append("\t AND ( ktypeid LIKE '" + Kcompare + "%')  AND  (Ptypeid LIKE '" + Pcompare + "%')   AND EXISTS(SELECT * FROM (  \t  ");
            strSql.Append("\tselect typeId KTypeID from   Stock where \ttypeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            strSql.Append("\tAND EXISTS(SELECT * FROM ( \tselect typeid PTypeID from   ptype where \t  typeId!='00000') t ");
            strSql.Append("\t WHERE dlysale.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            strSql.Append("\t UNION ALL  ");
            strSql.Append("\t  SELECT  PtypeId,a.ktypeid, SUM(InQty)  ");
            strSql.Append("\t AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  FROM    (  ");
            strSql.Append("\t SELECT    PtypeId,a.ktypeid, Vchtype, \t\t\t\t ");
            // A DlyOther line is inbound when its vchtype is 14, 140, 174, 184 or 214, or when it
            // is type 16 or 21 with positive qty and redword F or negative qty and redword T.
            // Every other line except type 57 is outbound with its quantity negated. A type 57
            // line falls in neither column.
            strSql.Append("\t CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 ");
            strSql.Append("\t  AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    \t   THEN  (ISNULL(a.[qty],0)) ");
            strSql.Append("\t  ELSE 0 END AS InQty, CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR ");
            strSql.Append("\t (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND ");
            strSql.Append("     a.[redword]='T'))))     THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty ,a.total total\t  FROM     ");
            strSql.Append("   DlyOther a where   a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + Kcompare + "%')  AND  ");
            strSql.Append("\t  (Ptypeid LIKE '" + Pcompare + "%')  \t   AND EXISTS(SELECT * FROM (   select typeId KTypeID from    ");
            strSql.Append("\t   Stock where   typeid!='00000') t WHERE a.ktypeid = t.KtypeID )  AND EXISTS(SELECT * FROM  ");
            strSql.Append("\t  ( \tselect typeid PTypeID from   ptype where \t typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID) ");
            strSql.Append("\t\t) a GROUP BY PTypeID, Vchtype,a.ktypeid  ");
            strSql.Append("\t");
            strSql.Append("\t\t) t GROUP BY PTypeID ,t.ktypeid ");
            strSql.Append("\t\t ) s GROUP BY ptypeid ,s.KtypeId ");
            // Product and store names are left-joined at the end, so rows are kept even when a
            // name lookup misses, and the chosen order is applied last.
            strSql.Append(" )mm where 1=1  " + Kuci + "\tgroup by mm.KtypeId,mm.ptypeid\t) ff left join ptype on ff.ptypeid=ptype.typeId  left join Stock on Stock.typeId=ff.KtypeId   " + order);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

    }
}
