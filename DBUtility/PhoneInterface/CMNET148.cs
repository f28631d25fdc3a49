/*
 * Copies accounting master data from the ERP database into a phone client's SQLite store, and
 * builds T-SQL report queries that respect each user's access rights. The fill method rebuilds
 * helper tables (price types, user price limits, units) in the source database first. It then
 * sends one source query per target table to SQLiteFill.SQLiteDataFill, stopping at the first
 * failure. Each report method first passes its rights flags through getUserPower and doubles
 * quotes in its text inputs. It then picks join and filter fragments from those flags and splices
 * them into one SQL string, whose result comes back as a DataTable from sql_table.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Overrides five virtual members of CMBV13. It relies on inherited members that are used here
    /// but not declared here: getUserPower, XNStockRightsWhere and the rights variables PNum, BNum,
    /// KNum, ANum, SNum and ENum.
    /// </summary>
    class CMNET148 : CMBV13
    {
        /// <summary>
        /// Returns false at the first step whose ExecuteSql result is negative, or at the first
        /// fill or procedure call that returns false. It returns true only after every table below
        /// has been filled. connectstr and EditionName are not used to build any SQL except in the
        /// edition checks. Both are passed unchanged to every SQLiteDataFill call, together with
        /// the source query and the target table name.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            bool Result = false;

            StringBuilder sbSql = new StringBuilder();

            // The delete and the inserts below run as one batch, so rerunning the method replaces
            // the price types instead of adding duplicates.
            sbSql.Append(" Delete From Belrator_PriceType;");

            //商品零售需要判断 精斗云单据报表打印需要添加金额等字段，所以此处特殊处理
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160" || EditionName == "CMBV165" || EditionName == "CMBV170")
            {
                // For these six editions the price types come from the visible rows of
                // T_JXC_PtypePriceColumn, so the list follows the user's column setup rather than
                // the fixed list in the else branch.
                sbSql.Append("  insert into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName) ");
                // RetailPrice maps to code 88888 and MinSalePrice maps to 88881. TradePriceN
                // becomes a five-character code: N=3 gives REPLACE(...,'0000') = '00003', and N=12
                // is greater than 9, so REPLACE(...,'000') gives '00012'. Both cases give five
                // characters.
                sbSql.Append(" select case when  DataField='RetailPrice' then '88888' when DataField='MinSalePrice'  then  '88881' else ");
                sbSql.Append(" case when  REPLACE(DataField,'TradePrice','')>9 then REPLACE(DataField,'TradePrice','000') else  REPLACE(DataField,'TradePrice','0000') end  end DataFieldid, ");
                // The ORDER BY uses the DataFieldid alias, so rows are inserted in order of the
                // computed code, not in order of the column name.
                sbSql.Append(" DataField,'Sale',FieldName from  T_JXC_PtypePriceColumn  where Visible='1' order by  DataFieldid ");
            }
            else
            {
                
                // Other editions get a fixed set of seven price types: codes 00001 to 00005 for
                // TradePrice1 to TradePrice5, plus 88888 and 88881.
                sbSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sbSql.Append(" Select '00001','TradePrice1','Sale','批发价1';");

                sbSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sbSql.Append(" Select '00002','TradePrice2','Sale','批发价2';");

                sbSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sbSql.Append(" Select '00003','TradePrice3','Sale','批发价3';");

                sbSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sbSql.Append(" Select '00004','TradePrice4','Sale','批发价4';");

                sbSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sbSql.Append(" Select '00005','TradePrice5','Sale','批发价5';");

                sbSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sbSql.Append(" Select '88888','RetailPrice','Sale','参考零售价';");

                sbSql.Append(" Insert Into Belrator_PriceType(PriceType,PriceName,SaleOrBuy,FullName)");
                sbSql.Append(" Select '88881','MinSalePrice','Sale','最低售价';");
            }



            // A negative ExecuteSql result counts as failure. Result is still false here, so the
            // method returns false.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sbSql.ToString()) < 0)
            {
                return Result;
            }


            // Setting Length to zero empties the builder so it can be reused for the next
            // statement.
            sbSql.Length = 0;
            // Copies PriceType into PriceTypeID on every row. This must run before the user price
            // limit insert, which orders by PriceTypeID.
            sbSql.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sbSql.ToString()) < 0)
            {
                return Result;
            }

            //商品零售 营者版 批发价显示名称修改
            if (EditionName == "CMBV151" || EditionName == "CMBV155" || EditionName == "CMBV158" || EditionName == "CMBV160")
            {
                sbSql.Length = 0;
                // Only four of the six column-driven editions rename price types. FullName takes
                // ShowName, or FieldName when ShowName is null or empty. Rows match on DataField =
                // pricename, which holds for these editions because their PriceName was copied
                // from DataField above. This is T-SQL UPDATE ... FROM syntax.
                sbSql.Append(" update belrator_pricetype set fullname=case when isnull(tp.ShowName,'')='' then tp.FieldName else tp.ShowName END from  T_JXC_PtypePriceColumn tp where tp.DataField=belrator_pricetype.pricename  ");
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sbSql.ToString()) < 0)
                {
                    return Result;
                }

            }

            #region 用户权限表

            sbSql = new StringBuilder();
            // Login 00001's price-limit rows are rebuilt from the whole price type list. The run
            // continues whatever this ExecuteSql call returns.
            sbSql.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00001';  ");
            sbSql.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");
            sbSql.Append("    select '00001', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");

            SQLDBManger.getDbHelper(DbName).ExecuteSql(sbSql.ToString());
            #endregion 


            #region 单位表
            sbSql = new StringBuilder();
            sbSql.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName ,xiwamaxtime) ");
            // Adds one row per distinct trimmed unit name. Null names and names already in
            // Belrator_Units are skipped, so a rerun only adds new names. Each new row gets a
            // NewID() key and the current local time as text in yyyy-MM-dd HH:mm:ss form.
            sbSql.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(UnitName)) AS FullName ,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  From T_Jxc_PtypeUnit ");
            sbSql.Append(" Where UnitName Is Not Null and LTrim(RTrim(UnitName)) Not In ");
            sbSql.Append(" (Select Distinct FullName From Belrator_Units) ");
            sbSql.Append(" Group By LTrim(RTrim(UnitName)) ");

            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(sbSql.ToString()) < 0)
            {
                return Result;
            }

            // Runs the stored procedure by name and takes its boolean as Result. The procedure
            // runs after the unit insert, and the later PTypeUnit and PTypeBarCode fills read unit
            // tables.
            Result = SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice");
            if (!Result)
            {
                return Result;
            }

            #endregion



            #region 分类资料 表 判断 

            // These two strings hold the source queries for the AType and FeiYong fills. Which
            // query pair is used depends on the SetMeeting value read below.
            string Atypeconstr = "";
            string Feiyongconstr = "";

            string constr1 = " select TypeValues from Belrator_Sysdata where TypeName='SetMeeting' ";

            // Only the first column of the first row is used. If the setting is missing, no rows
            // come back and the default pair in the final else branch is used.
            DataTable dt = SQLDBManger.getDbHelper(DbName).Query(constr1).Tables[0];


            if (dt.Rows.Count > 0)
            {
                // An empty setting value selects a pair that reads three TypeID prefix ranges of
                // ATypecw, skipping deleted rows and rows with children (sonnum='0'). In this pair
                // the FeiYong query's Type column is always '0'.
                if (dt.Rows[0][0].ToString() == "")
                {
                    Atypeconstr = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                    Feiyongconstr = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,'0' Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";

                }
                else if (dt.Rows[0][0].ToString() == "商品流通企业")
                {
                    // In this branch and the next two, ParIDs under certain prefixes are rewritten
                    // to '00000', so those accounts appear as top-level in the phone data.
                    // Example: a ParId starting with 00002 becomes 00000 here.
                    Atypeconstr = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber ,case when typeid='0000200007'  then '1' when typeid='0000100016' then '2' else '0' end Type From ATypecw    Where (TYPEID like '0000100003%' or  TYPEID LIKE'0000100004%'   or (typeid='0000100016' or  typeid='0000200007'))  and Deleted='0' and sonnum='0' ";
                    Feiyongconstr = "  Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw    Where (  typeid like '0000400006%'   or typeid like '0000400007%' or typeid like '0000400008%')  and Deleted='0' and sonnum='0' ";
                }
                else if (dt.Rows[0][0].ToString() == "07会计准则")
                {
                    // Besides the leaf rows in the three prefix ranges, this pair also adds the
                    // two specific TypeIDs named in the OR clause, whatever their deleted or
                    // sonnum values.
                    Atypeconstr = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'      Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200203'  then '1' when typeid='0000100123' then '2' else '0' end Type From ATypecw   Where  ( ( typeid like '0000100001%' or  typeid LIKE'0000100002%'  or  typeid LIKE'0000100003%' )  and Deleted='0' and sonnum='0' )  or ( typeid='0000100123' or  typeid='0000200203')";
                    Feiyongconstr = "   Select '00001' as STypeID_,TypeID as TypeID_, Case  When ParId like '00007%' Then '00000'  when TypeID='00006'   Then '00000'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw   Where  ( typeid LIKE'0000700013%'   or typeid LIKE'00006%'    or typeid LIKE'0000700014%'  or typeid LIKE'0000700015%' )   and Deleted='0' and sonnum='0' ";
                }
                else if (dt.Rows[0][0].ToString() == "工业企业")
                {
                    Atypeconstr = " Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000' When TypeID='0000200007' Then '00001'  Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'    then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw     Where (TypeID like '0000100003%'    or TypeID like '0000100004%'    or TypeID like '0000100005%' or TypeID like '000010001600001%' )     and Deleted='0' and sonnum='0' ";
                    // Unlike the other FeiYong queries, this one has no sonnum='0' filter, so
                    // non-leaf rows in these ranges are copied too. It also carries a Type column.
                    Feiyongconstr = "   Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When TypeID='0000200007' Then '00001'   Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw    Where (TypeID like '0000400006%'    or TypeID like '0000400007%'    or TypeID like '0000400008%'   )  and Deleted='0'  ";
                }
                else
                {
                    // Any other non-empty setting value uses this pair.
                    Atypeconstr = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00001%' Then '00000' When ParId like '00002%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw      Where ((TYPEID like '0000100001%' or  TYPEID LIKE'0000100002%' )  and Deleted='0' and sonnum='0') or  (typeid='0000100007' or  typeid='0000200004') ";
                    Feiyongconstr = "     Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId like '00004%' Then '00000'    Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw      Where (  typeid like '0000600004%'  or typeid like '0000600005%' or typeid like '0000600006%')   and Deleted='0' and sonnum='0' ";
                }
            }
            else
            {
                // This pair is used when Belrator_Sysdata has no SetMeeting row. Example of the
                // ParID remap: a ParId of exactly 00004 becomes 00002, and TypeID 0000200007 gets
                // ParID 00001. The FeiYong query here has no Type column.
                Atypeconstr = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,case when typeid='0000200004'  then '1' when typeid='0000100007' then '2' else '0' end Type From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";
                Feiyongconstr = "Select '00001' as STypeID_,TypeID as TypeID_, Case When ParId='00004' Then '00002' When TypeID='0000200007' Then '00001' Else ParId End as ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber From ATypecw Where (TypeID like '0000100003%'    or TypeID like '0000100001%'    or TypeID like '0000100002%' )  and Deleted='0' and sonnum='0';";

            }

            // Both fills use the same helper for DbName. STypeID_ is the constant '00001' in every
            // query that carries it in this method.
            Result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Atypeconstr, "AType", connectstr, EditionName);
            if (!Result)
            {
                return false;
            }

            Result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Feiyongconstr, "FeiYong", connectstr, EditionName);
            if (!Result)
            {
                return false;
            }




            #endregion

            #region 商品表PTYPE

            // The variable is now reused for each remaining source query. Products are read
            // without the root '00000' and without deleted rows. The LEFT JOIN keeps products that
            // have no Belrator_PtypeStockStandards row. Preprice4 is renamed to RetailPrice and
            // recprice to BuyPrice, and columns with no source are filled with constants.
            Atypeconstr = " Select TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)) as BarCode,FullName, Standard,Type,Area,NamePy,Unit1,'0' as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,Preprice1,Preprice2,Preprice3, Preprice4 AS RetailPrice,recprice AS BuyPrice,MinSalePrice,Comment,rec ROWINDEX,'' IssueDate,updatetag  IxveRixMaxNumber,'' Vendor,HaveStandard,NoStandard,'' SizeGroupid,'' ColorGroupid,'' BTypeID_,'' BarPlan   From PType  LEFT JOIN Belrator_PtypeStockStandards p ON PType.typeid=p.PtypeId   where  TypeID<>'00000' and   deleted='0'";

            Result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Atypeconstr, "PType", connectstr, EditionName);
            if (!Result)
            {
                return false;
            }
            #endregion

            #region 单位类别表 
            // Reads every row of Belrator_PTypeUnits with no filter.
            Atypeconstr = " Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits;";

            Result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Atypeconstr, "PTypeUnit", connectstr, EditionName);
            if (!Result)
            {
                return false;
            }
            #endregion

            #region 条码表
            // Barcodes are tied to units by matching the unit name with Belrator_Units.FULLNAME,
            // which is why the unit insert above must run first. Rows with an empty barcode, or
            // whose unit name has no match, are dropped by the join.
            Atypeconstr = " SELECT gp.PTypeID as PTypeID_, rtrim(ltrim(gp.BarCode))as FullBarCode,'' as ColorID,'' as ColorBar,   '' as SizeID,'' as SizeBar,p.UnitID_ as UnitID_,'1' as SysRow,'' as Comment   From T_Jxc_PtypeUnit gp ,Belrator_Units p  where  gp.UnitName=p.FULLNAME   AND  gp.BarCode<>'' ORDER BY GP.PtypeId  ;";

            Result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Atypeconstr, "PTypeBarCode", connectstr, EditionName);
            if (!Result)
            {
                return false;
            }
            #endregion

            #region 往来单位表

            // Values cross columns: Area receives TelAndAddress, and Tel receives Area. PrePrice
            // becomes a price type code: 7 gives 88888, and 2 gives 00001 (the value minus 1). 9
            // gives 00006 (the value minus 3), and 14 gives 00011 because 14 minus 3 is at least
            // 10. ZT is '1' for clients and '2' otherwise. A non-numeric PrePrice makes the INT
            // cast raise an error.
            Atypeconstr = "  Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Telandaddress as Area,Area as Tel,Person,Mobile as MoPhone, PostCode,TaxNumber,BankAcount as BankAccount,BankAndAcount as BankName,Fax,Email,NamePy,   case when PrePrice='7'  then '88888'  else     case when  (CAST(PrePrice AS INT)-3)>=10 then          '000'+cast  ((CAST(PrePrice AS INT)-3) AS  varchar(100))  else        case when CAST(PrePrice AS INT)-1>5 then   case when CAST(PrePrice AS INT)-1>6 then        '0000'+cast  (( CAST(PrePrice AS INT)-3) AS  varchar(100)) else '0000'+cast  ((CAST(PrePrice AS INT)-2) AS  varchar(100)) end          else '0000'+cast  ((CAST(PrePrice AS INT)-1) AS  varchar(100)) end        end  end       AS PriceType,  Comment,rec ROWINDEX,ARTotal,APTotal,RDate AS ArApDate,IsClient as IsClient ,TelAndAddress address ,CASE WHEN isclient = '1' THEN '1' else '2' END AS ZT,updatetag  IxveRixMaxNumber ,etypeid ETypeID   From BType where TypeID<>'00000' and deleted='0';";

            Result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Atypeconstr, "BType", connectstr, EditionName);
            if (!Result)
            {
                return false;
            }
            #endregion

            #region 部门表

            // Every row is marked IsEmployee '1'. The address column goes into Area. The root
            // '00000' and deleted rows are excluded.
            Atypeconstr = "Select '00001' as STypeID_,'1' as IsEmployee,TypeID as TypeID_,ParID,Leveal,Sonnum, Soncount,UserCode,FullName,Tel,address as Area,Birthday,NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Employee where deleted='0' and TypeID<>'00000';";

            Result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Atypeconstr, "Employee", connectstr, EditionName);
            if (!Result)
            {
                return false;
            }
            #endregion

            #region 仓库
            // Unlike the product, partner and employee queries, this one does not exclude TypeID
            // '00000'. Only deleted rows are filtered out. The same applies to Department below.
            Atypeconstr = "Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Stock where deleted='0'; ";

            Result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Atypeconstr, "Stock", connectstr, EditionName);
            if (!Result)
            {
                return false;
            }
            #endregion

            #region 部门
            Atypeconstr = " Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX From Department where deleted='0';";

            Result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Atypeconstr, "Department", connectstr, EditionName);
            if (!Result)
            {
                return false;
            }
            #endregion

            #region 往来单位价格资料

            // Copies every Price row. Ucode, CostPrice and BuyDiscount are constants, and the two
            // date columns are empty.
            Atypeconstr = "Select BTypeID as BTypeID_,PTypeID as PTypeID_,'1' as Ucode,'0' as CostPrice,SalePrice,'1' as BuyDiscount,Discount as SaleDiscount,'' as BuyDate,'' as SaleDate From Price;";

            Result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Atypeconstr, "PriceTrack", connectstr, EditionName);
            if (!Result)
            {
                return false;
            }
            #endregion

            #region 商品库存资料

            // No column of GoodsStocksCost is selected. The GROUP BY over the GoodsStocks columns
            // folds back into one row any stock row that the join repeats. Price and Total are
            // always '0'. ValidDate is ProDate converted with style 120.
            Atypeconstr = " Select GS.KTypeID as KTypeID_,GS.PTypeID as PTypeID_,GS.Qty, '0' AS Price,  '0' AS Total,'' as ColorID,'' as SizeID,GS.BlockNo as GoodsNumber,   '' as ProduceDate,Convert(varchar(100),ISNULL(GS.ProDate,''),120) as ValidDate,   '' as InOutFactoryDate,'0' as GoodsOrder,'0' as IsPrivateAdd From GoodsStocks GS   LEFT JOIN GoodsStocksCost GSC ON GS.PtypeId=GSC.PtypeId AND GS.BlockNo=GSC.BlockNo group by  GS.KTypeID,GS.PTypeID ,gs.qty,gs.BlockNo,gs.ProDate; ";

            Result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Atypeconstr, "GoodsStocks", connectstr, EditionName);
            if (!Result)
            {
                return false;
            }
            #endregion


            #region  摘要表

            // The derived table counts children per parent, mapping parid '0' to '00000' the same
            // way the outer ParID does. It is then joined on the row's own id, so rows with no
            // children get Sonnum '0' through isnull.
            Atypeconstr = "select   id TypeID_,case when  T_CW_Abstract.parid='0' then '00000'  else T_CW_Abstract.parid end ParID,'' Leveal,isnull(sonnum,'0') Sonnum,'' Soncount,  UserCode  ,Abstract FullName ,''   Comment,'' deleted,'0' RowIndex,'0' tag     from T_CW_Abstract  left join   (select case when  parid='0' then '00000'  else parid end ParID,count(*) sonnum from T_CW_Abstract group by parid )d   on d.parid=T_CW_Abstract.id  ";

            Result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), Atypeconstr, "Belrator_Comment", connectstr, EditionName);
            if (!Result)
            {
                return false;
            }
            #endregion



            // All fills have succeeded at this point.
            return true;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a single-quoted SQL literal. For
        /// example a'b becomes a''b. A null input returns null. When a null result is concatenated
        /// in C#, it adds empty text to the query.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region  报表
        /// <summary>
        /// 查询往来单位对账统计报表
        /// </summary>
        /// <param name="STypeID_">商家标识</param>
        /// <param name="BTypeID_">类别</param>        
        /// <param name="j">长度</param>
        /// <param name="BNum"></param>
        /// <returns></returns>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // PNum, KNum, ANum, SNum and ENum are not parameters here, so the inherited members
            // are passed. BNum is the parameter. All are passed by ref, so the tests below see
            // whatever values they hold after this call.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // Values are escaped after the getUserPower call, so that call receives the raw
            // UserId. j is an int and goes into the SQL as a number.
            UserId = EscapeSqlValue(UserId);
            BTypeID_ = EscapeSqlValue(BTypeID_);

            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();

            #region 如果是营者版

            string strNameA = "";

            string StrWhereA = "";



            if (UserId == "00000")
            {
                strNameA = " BType B ";

                StrWhereA = " where ";
            }

            // When BNum is "1", both fragments are reassigned here or in the else branch, so these
            // values replace the ones set for user 00000 above. "1" reads every partner. Otherwise
            // the outer FROM and the inner totals query are both limited to rows in
            // Belrator_BRight for this user.
            if (BNum == "1")
            {
                strNameA = " BType B ";

                StrWhereA = " where ";
            }
            else
            {
                strNameA = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";

                // The fragment starts with a comma so it extends the inner "From Btype" list. It
                // ends with "and" so that the Deleted filter appended after it completes the
                // clause.
                StrWhereA = " ,Belrator_BRight w where  w.RightID=BType.TypeID and w.Etypeid='" + UserId + "' and  ";

            }

            #endregion 

            #region 往来单位对账统计报表

            // DISTINCT removes repeated rows when the rights join yields more than one match for a
            // partner.
            strSql.Append(" Select distinct B.typeId as BTypeID_,B.parid,B.sonnum as Sonnum, B.FullName as BTypeName,  ");
            // Both CASE branches give the same decimal(18,2) value, so each total is rounded to
            // two places: 12.345 becomes 12.35.
            strSql.Append(" CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as  decimal(18,2)) END as ARTotal ,  ");
            strSql.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.APTotal as decimal(18,2))  END  as APTotal , ");

            strSql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2))  ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as  decimal(18,2)) END as YRTotal ,  ");
            strSql.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as  decimal(18,2)) ELSE Cast(BB.YPTotal as decimal(18,2))  END  as YPTotal  ");

            strSql.Append("  From " + strNameA + " Left Join (  ");

            // Totals are grouped by a typeId prefix of length Len(BTypeID_)+j. For example,
            // BTypeID_ '00001' with j=5 groups every descendant under its first ten characters.
            // That prefix joins to B.typeId, so a child's row carries the sum of its whole
            // subtree. typeId Like '%' matches any non-null typeId.
            strSql.Append("  Select SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal,Sum(preaptotal) as YPTotal    From Btype " + StrWhereA + " Deleted='0' and typeId Like '%'  ");
            strSql.Append("  Group By SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");

            // Lists the direct children of BTypeID_. The selected id itself is also listed, but
            // only when it is a leaf (sonnum '0'), so a partner with no children still shows its
            // own totals.
            strSql.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "' Or (B.typeId='" + BTypeID_ + "' and B.sonnum='0'))  ");
            #endregion 

            // The result of sql_table for the filled table is returned unchanged.
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);



        }


        /// <summary>
        /// 查询往来单位数量统计报表        
        /// </summary>
        /// <param name="STypeID_">商家标识</param>
        /// <param name="BTypeID_">类别</param>        
        /// <param name="j">长度</param>
        /// <returns></returns>
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string PNum, string BNum, string DTypeID_, string ENum, int NotZreo)
        {
            // PNum, BNum and ENum are parameters passed by ref, so getUserPower can replace the
            // caller's flags before they are tested below. KNum, ANum and SNum are the inherited
            // members.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // Every text value spliced into the SQL is escaped after the rights lookup. SortID is
            // only compared, never spliced.
            UserId = EscapeSqlValue(UserId);
            BTypeID_ = EscapeSqlValue(BTypeID_);
            BeginDate = EscapeSqlValue(BeginDate);
            EndDate = EscapeSqlValue(EndDate);
            PTypeID_ = EscapeSqlValue(PTypeID_);
            KTypeID_ = EscapeSqlValue(KTypeID_);
            DTypeID_ = EscapeSqlValue(DTypeID_);
            ETypeID = EscapeSqlValue(ETypeID);

            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();

            #region 如果是营者版

            string strNameA = "";

            string StrWhereA = "";

            string StrOrderBy = "";

            // SortID values 1 to 6 pick quantity, total or price order, descending or ascending.
            // Any other value, or null, leaves the rows unordered.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    StrOrderBy = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {

                    StrOrderBy = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    StrOrderBy = " order by cast(Total as DECIMAL(10,2)) desc  ";

                }
                else if (SortID.ToString().Trim() == "4")
                {
                    StrOrderBy = " order by cast(Total as DECIMAL(10,2)) asc  ";

                }
                else if (SortID.ToString().Trim() == "5")
                {
                    StrOrderBy = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    StrOrderBy = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }

            }


            string strNameC = "";
            string strWhVE = "";
            string strWhVB = "";


            // User 00000 skips every rights fragment. strWhVB and strWhVE stay empty, so no rights
            // condition is added.
            if (UserId == "00000")
            {
                strNameA = " BType BT ";

                StrWhereA = " PType P where ";
            }
            else
            {
                // BNum "1" reads all partners. Otherwise Belrator_BRight is left-joined on the
                // partner, and strWhVB adds the user condition to the outer WHERE. That condition
                // drops partners with no matching rights row.
                if (BNum == "1")
                {
                    strNameA = " BType BT ";
                }
                else
                {
                    strNameA = " BType BT  left join Belrator_BRight W on W.RightID=BT.typeId   ";
                    strWhVB = "  and w.Etypeid='" + UserId + "' ";
                }
                // StrWhereA lists the product source in the document FROM list and ends with
                // "where" or "and", so the VchType condition appended after it completes the
                // clause.
                if (PNum == "1")
                {
                    StrWhereA = " PType P Where";
                }
                else if (BNum == "1")
                {
                    // This branch applies when products are restricted but partners are not: only
                    // Belrator_PRight is joined.
                    StrWhereA = " Belrator_PRight wp , PType P where wp.RightID=P.typeId and wp.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    // With both products and partners restricted, the rows must match rights rows
                    // for the user in both tables. b here is the DlySale B alias already in the
                    // FROM list.
                    StrWhereA = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";

                }
                // ENum "1" adds no employee join. Otherwise Belrator_ERight is left-joined on the
                // document's EtypeId, and strWhVE restricts the rows to this user's rights.
                if (ENum == "1")
                {
                    strNameC = "  ";
                }
                else
                {
                    strNameC = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    strWhVE = " and WE.Etypeid='" + UserId + "' ";
                }
            }
            #endregion

            #region 往来单位数量统计报表
            strSql.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,   ");
            strSql.Append("    BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");
            // Each figure is rounded to two decimals and returned as varchar(20), so callers get
            // text, not numbers. A partner with no matching sales gets '0.00' through IsNull.
            strSql.Append("    CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,   ");
            strSql.Append("   CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price,   ");
            strSql.Append("   CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total, ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            // Groups sale lines by the first len(BTypeID_)+j characters of the partner id, the
            // same subtree roll-up used in GetBTypeAPTotalReport.
            strSql.Append("   From " + strNameA + " Left Join (  Select SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") as BTypeID,'' as Unit1,Sum(-B.Qty) as Qty,   ");
            // Qty and Total are the negated sums. Price is Sum(Total)/Sum(Qty), and is '0' when
            // the quantity sum is zero, which avoids a division by zero. Example: Sum(Qty) -5 and
            // Sum(Total) -100 give Qty 5 and Price 20. MTotal is the negated sum of DiscountTotal
            // minus CostTotal.
            strSql.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.Total)/Sum(B.Qty),'0') Else '0' End as Price,  -Sum(B.DiscountTotal) as Total,-Sum(B.DiscountTotal-CostTotal) as MTotal ");
            // Only VchType 11 or 45 documents with Draft '2' and RedOld 'F' are counted. A comma
            // follows strNameC, so when strNameC is empty the FROM list still reads DlyNdx A,
            // DlySale B.
            strSql.Append("  From DlyNdx A  " + strNameC + ",DlySale B," + StrWhereA + " (A.VchType='11' Or A.VchType='45') and A.Draft='2' and A.RedOld='F'  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'   " + strWhVE);
            // Ids are matched as prefixes. An empty or null id becomes a lone '%', which matches
            // every non-null value, so that filter is dropped. Dates are compared as the literal
            // text passed in.
            strSql.Append("  and A.Date>='" + BeginDate + "' and A.Date<='" + EndDate + "' and P.TypeID LIKE '" + PTypeID_ + "%'  ");
            strSql.Append("   And A.KTypeID like '" + KTypeID_ + "%' AND A.projectid like  '" + DTypeID_ + "%' and A.ETypeID like '" + ETypeID + "%'  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ") ) B On BT.TypeID=SubString(B.bTypeID,1,len('" + BTypeID_ + "')+" + j + ")   ");
            // Same child-or-leaf selection as in the account report. The partner rights condition
            // and the chosen ORDER BY are appended last.
            strSql.Append("   Where  (BT.ParID ='" + BTypeID_ + "' Or (BT.TypeID='" + BTypeID_ + "' and BT.sonnum='0'))   " + strWhVB + StrOrderBy);
            #endregion 

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);



        }

        /// <summary>
        /// 查询商品结存余量统计表报表
        /// </summary>
        /// <param name="STypeID_">商家标识</param>
        /// <returns></returns>
        public override DataTable GetXNStockAreaReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, string KNum, string PNum, string LoginID)
        {
            // LoginID is passed to getUserPower, and XNStockRightsWhere uses it later. BNum here
            // is the inherited member. KNum and PNum are the parameters, passed by ref.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            KTypeID_ = EscapeSqlValue(KTypeID_);
            PTypeID_ = EscapeSqlValue(PTypeID_);

            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();

            string StrOrderBy = "";

            // Values 1 and 2 cast Qty for sorting. Values 3 to 6 sort Total and Price directly.
            // Other values or null leave the rows unordered.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    StrOrderBy = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {

                    StrOrderBy = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    StrOrderBy = " order by Total desc  ";

                }
                else if (SortID.ToString().Trim() == "4")
                {
                    StrOrderBy = " order by Total asc  ";

                }
                else if (SortID.ToString().Trim() == "5")
                {
                    StrOrderBy = " order by Price desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    StrOrderBy = " order by Price asc  ";
                }

            }


            // ktypeid receives the product pattern built from PTypeID_, and Ptypeid receives the
            // warehouse pattern built from KTypeID_. The queries below use them that way round. A
            // null PTypeID_ or KTypeID_ throws at Trim.
            string StrWhere = "";
            string ktypeid = "";
            string Ptypeid = "";
            // '00000' selects all products with '%'. Any other value becomes a prefix pattern:
            // '00001' matches every id starting with 00001.
            if (PTypeID_.Trim() == "00000")
            {
                ktypeid = "%";
            }
            else
            {
                ktypeid = PTypeID_ + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                Ptypeid = "%";
            }
            else
            {
                Ptypeid = KTypeID_ + "%";
            }


            // The outer filter is added only for non-empty ids. An empty id still yields '%' for
            // the inner queries, so every row passes.
            if (PTypeID_.Trim() != "")
            {
                StrWhere = StrWhere + " and mm.ptypeid like '" + ktypeid + "'";
            }
            if (KTypeID_.Trim() != "")
            {
                StrWhere = StrWhere + " and mm.ktypeid like '" + Ptypeid + "'";
            }
            // The text returned by XNStockRightsWhere is appended as more AND conditions on the
            // mm.ptypeid and mm.ktypeid columns.
            StrWhere = StrWhere + XNStockRightsWhere("mm.ptypeid", "mm.ktypeid", LoginID, PNum, KNum);

            #region   商品结存余量统计报表 

            // Total is made positive. Price is abs(total)/abs(qty), or the raw total when the
            // quantity is zero. For example, total -50 and qty 10 give Total 50 and Price 5.
            strSql.Append(" select ff.ptypeid PTypeID_,ptype.FullName PTypeName,ff.KtypeId KTypeID_,stock.FullName KTypeName,'' Unit,abs(ff.total) Total,ff.qty Qty ,case when abs(ff.qty)='0' then ff.total else abs(ff.total)/abs(ff.qty) END Price from   ( ");
            // waitoutordrqty is added and then subtracted, so the net is Qty + waitinordrqty +
            // inqty + InOrderQty - OutOrderQty - outqty. Every stream below fills a different
            // column, so UNION ALL plus SUM adds them up per product and warehouse.
            strSql.Append(" select mm.ptypeid ,mm.KtypeId, sum((mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty)) qty, ");
            strSql.Append(" sum(mm.total) total from ( ");
            strSql.Append(" SELECT ptypeid ptypeid,s.KtypeId, SUM(qty) Qty, SUM(InOrderQty) ");
            strSql.Append(" AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, 	SUM(inqty) as inqty, SUM(outqty) as outqty ,  ");
            strSql.Append("  SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, 	SUM(scQty) AS scQty, ");
            strSql.Append("  SUM(wwQty) AS wwQty,sum(s.total) total ");
            strSql.Append("  FROM ( ");
            strSql.Append(" SELECT g.ptypeid,g.KtypeId, g.qty, 0 as InOrderqty, 0 as OutOrderqty   , 0 as inqty,   ");
            strSql.Append(" 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty,'0' total  FROM   GoodsStocks g  ");
            // First stream: current GoodsStocks quantity, kept only when the product and warehouse
            // exist and are not the root '00000'. Its total is always '0'.
            strSql.Append(" where   (g.ptypeid LIKE '" + ktypeid + "%') AND ( g.Ktypeid LIKE '" + Ptypeid + "%')  AND EXISTS(SELECT * FROM (select typeId KTypeID  ");
            strSql.Append(" from  Stock where   typeid!='00000'  	) t WHERE g.KtypeId = t.KtypeID ) 	AND EXISTS(SELECT * FROM ");
            strSql.Append(" (select typeid PTypeID from   ptype where 	 typeId!='00000') t WHERE g.PtypeId = t.PTypeID) ");
            strSql.Append("   UNION ALL  ");
            // Second stream: Draft 2 order lines of VchType 150 or 151 where o.userover = 0 and
            // Qty exceeds toqty + iniToQty. The remaining quantity, Qty - ToQty - iniToQty, goes
            // into InOrderqty for 150 and OutOrderQty for 151.
            strSql.Append("  Select t.Ptypeid ,t.ktypeid, 0 as Qty,  	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else  ");
            strSql.Append(" 0 End) as Inorderqty, 	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as  ");
            strSql.Append(" OutOrderQty 	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 ");
            strSql.Append(" AS wwQty,sum(t.total) total ");
            strSql.Append("  FROM(  SELECT b.PtypeId,b.ktypeid, SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype");
            strSql.Append("  ,sum(b.total) total From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            strSql.Append("   Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + ktypeid + "%') and  ( b.Ktypeid LIKE '" + Ptypeid + "%')  ");
            strSql.Append("  and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM (  	select typeId KTypeID ");
            strSql.Append(" from   Stock where 	  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) 	AND EXISTS(SELECT * FROM ( 	 ");
            strSql.Append("  select typeid PTypeID from    ptype where 	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID)   ");
            strSql.Append("   Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID,t.ktypeid");
            strSql.Append("  UNION ALL  ");
            // Third stream: the same remaining-quantity calculation for Draft 4 orders, placed in
            // the waitinordrqty and waitoutordrqty columns.
            strSql.Append("   Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            strSql.Append("   Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , 	Sum(Case When t.VchType=150 Then ");
            strSql.Append("  Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, 	Sum(Case When t.VchType=151 Then Qty - ");
            strSql.Append("  ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  FROM( ");
            strSql.Append("   SELECT b.PtypeId,b.ktypeid, SUM(Qty) ");
            strSql.Append("  AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total  From bakdlyorder b INNER JOIN  ");
            strSql.Append("  dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType Where o.Draft = 4 and o.Vchtype in  ");
            strSql.Append("  (150,151)  and  ( b.Ptypeid LIKE '" + ktypeid + "%') and  ( b.Ktypeid LIKE '" + Ptypeid + "%') and o.userover = 0 	");
            strSql.Append("  AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( 	select typeId KTypeID from   Stock where 	  ");
            strSql.Append("   typeid!='00000'		) t WHERE b.ktypeid = t.KtypeID ) 	AND EXISTS(SELECT * FROM ( 	");
            strSql.Append("   select typeid PTypeID from    ptype where 	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            strSql.Append("Group BY b.PTypeID,b.Vchtype,b.ktypeid) t GROUP BY ptypeID ,t.ktypeid  ");
            strSql.Append("UNION ALL   ");
            // Fourth stream: Draft 4 lines with pdetail 0. DlyBuy (except VchType 38) adds inqty.
            // DlySale adds outqty as the negated quantity sum.
            strSql.Append(" Select t.Ptypeid ,t.ktypeid, 0 as Qty, 0 as ");
            strSql.Append(" Inorderqty, 0 as OutOrderQty	,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,   0 as waitinordrqty, ");
            strSql.Append("0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            strSql.Append("		  SELECT  PtypeId,ktypeid, SUM(ISNULL(QTY,0)) AS InQTY,  ");
            strSql.Append("	0 AS OutQTY ,sum(total) total FROM      DlyBuy where 	   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ");
            strSql.Append("	  ( ktypeid LIKE '" + Ptypeid + "%')  	  AND  (Ptypeid LIKE '" + ktypeid + "%')         AND EXISTS(SELECT * FROM ( 		 ");
            strSql.Append(" select typeId KTypeID from  Stock where 	 typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )	 ");
            strSql.Append("		AND EXISTS(SELECT * FROM (	 	select typeid PTypeID from    ptype where 	  typeId!='00000') ");
            strSql.Append("	t WHERE dlybuy.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            strSql.Append("   UNION ALL  ");
            strSql.Append("   SELECT  PtypeId,ktypeid, 0 AS ");
            strSql.Append("	InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY,sum(total) total  FROM        DlySale where     draft =4 AND  pdetail = 0   ");
            strSql.Append("	 AND ( ktypeid LIKE '" + Ptypeid + "%')  AND  (Ptypeid LIKE '" + ktypeid + "%')   AND EXISTS(SELECT * FROM (  	  ");
            strSql.Append("	select typeId KTypeID from   Stock where 	typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            strSql.Append("	AND EXISTS(SELECT * FROM ( 	select typeid PTypeID from   ptype where 	  typeId!='00000') t ");
            strSql.Append("	 WHERE dlysale.PtypeId = t.PTypeID)  GROUP BY PTypeID, Vchtype,ktypeid  ");
            strSql.Append("	 UNION ALL  ");
            strSql.Append("	  SELECT  PtypeId,a.ktypeid, SUM(InQty)  ");
            strSql.Append("	 AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  FROM    (  ");
            strSql.Append("	 SELECT    PtypeId,a.ktypeid, Vchtype, 				 ");
            // DlyOther lines count as inqty when vchtype is 14, 140, 174, 184 or 214. Lines of
            // type 16 or 21 also count as inqty when the quantity is positive with redword 'F', or
            // negative with redword 'T'. All other lines count as outqty with the quantity
            // negated, except vchtype 57, which counts as neither.
            strSql.Append("	 CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 ");
            strSql.Append("	  AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    	   THEN  (ISNULL(a.[qty],0)) ");
            strSql.Append("	  ELSE 0 END AS InQty, CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR ");
            strSql.Append("	 (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND ");
            strSql.Append("     a.[redword]='T'))))     THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty ,a.total total	  FROM     ");
            strSql.Append("   DlyOther a where   a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + Ptypeid + "%')  AND  ");
            strSql.Append("	  (Ptypeid LIKE '" + ktypeid + "%')  	   AND EXISTS(SELECT * FROM (   select typeId KTypeID from    ");
            strSql.Append("	   Stock where   typeid!='00000') t WHERE a.ktypeid = t.KtypeID )  AND EXISTS(SELECT * FROM  ");
            strSql.Append("	  ( 	select typeid PTypeID from   ptype where 	 typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID) ");
            strSql.Append("		) a GROUP BY PTypeID, Vchtype,a.ktypeid  ");
            strSql.Append("	");
            strSql.Append("		) t GROUP BY PTypeID ,t.ktypeid ");
            strSql.Append("		 ) s GROUP BY ptypeid ,s.KtypeId ");
            // The outer query sums per warehouse and product after the filters and rights
            // conditions, then adds product and warehouse names through left joins. Rows whose
            // product or warehouse is missing keep null names.
            strSql.Append("  )mm where 1=1  " + StrWhere + "	group by mm.KtypeId,mm.ptypeid	) ff left join ptype on ff.ptypeid=ptype.typeId  left join Stock on Stock.typeId=ff.KtypeId   " + StrOrderBy);
            #endregion


            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);



        }



        /// <summary>
        /// 商品结存余量统计表 报表
        /// </summary>
        /// <param name="STypeID_">商家标识</param>
        /// <param name="j">长度</param>
        /// <returns></returns>
        public override DataTable GetXNStockReport(string DbName, string SortID, string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            // UserId, PNum and KNum are passed by ref, so the flags tested below are the values
            // after the call.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            UserId = EscapeSqlValue(UserId);
            KTypeID_ = EscapeSqlValue(KTypeID_);
            PTypeID_ = EscapeSqlValue(PTypeID_);

            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();

            // Values 1 to 4 sort by quantity or total. Any other non-null value sorts by product
            // code, and null leaves the rows unordered.
            string StrOrderBy = "";

            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    StrOrderBy = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {

                    StrOrderBy = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    StrOrderBy = " order by cast(Total as DECIMAL(10,2)) desc  ";

                }
                else if (SortID.ToString().Trim() == "4")
                {
                    StrOrderBy = " order by cast(Total as DECIMAL(10,2)) asc  ";

                }
                else
                {
                    StrOrderBy = " order by  PTypeCode ";
                }

            }

            #region 如果是营者版

            string strNameA = "";
            string strNameB = "";
            string strNameC = "";
            string strNameD = "";

            string strWhVA = "";
            string strWhVB = "";
            string strWhVC = "";

            string ktypeid = "";
            string Ptypeid = "";


            // Same swapped naming as in GetXNStockAreaReport: ktypeid holds the product pattern
            // and Ptypeid the warehouse pattern. '00000' means all.
            if (PTypeID_.Trim() == "00000")
            {
                ktypeid = "%";
            }
            else
            {
                ktypeid = PTypeID_ + "%";
            }
            if (KTypeID_.Trim() == "00000")
            {
                Ptypeid = "%";
            }
            else
            {
                Ptypeid = KTypeID_ + "%";
            }


            // Here the unrestricted user id is 00001. Every fragment is a plain table name ending
            // in "where", so the appended conditions form the clause.
            if (UserId == "00001")
            {
                strNameA = " PType P ";                         //商品资料  

                strNameB = " GoodsStocks g where ";             //商品库存

                strNameC = " Stock where ";                     //仓库

                strNameD = "  ptype where ";                    //商品列表

                strWhVA = " DlyBuy where ";                     //商品采购入库资料表

                strWhVB = "  DlySale where ";                   //商品销售出库资料表

                strWhVC = " DlyOther a where ";                 //仓库调拨资料表
            }
            else
            {
                // PNum "1" reads all products. Otherwise both the outer product list and the
                // product existence checks are joined to Belrator_PRight for this user.
                if (PNum == "1")
                {
                    strNameA = " PType P ";
                    strNameD = " ptype where ";
                }
                else
                {
                    strNameD = "  ptype , Belrator_PRight W  where W.RightID=ptype.typeid and w.Etypeid='" + UserId + "' and ";
                    strNameA = " (select * from PType P , Belrator_PRight W  where W.RightID=P.typeId and w.Etypeid='" + UserId + "')p ";
                }

                // KNum "1" reads all warehouses. Otherwise every stock and document source is
                // joined to Belrator_KRight. When products are also restricted, each source is
                // joined to Belrator_PRight as well. Every fragment ends in "where" or "and".
                if (KNum == "1")
                {
                    strWhVC = " DlyOther a where ";
                    strWhVA = " DlyBuy where  ";
                    strWhVB = " DlySale where ";
                    strNameB = " GoodsStocks g where ";
                    strNameC = " Stock where ";
                }
                else if (PNum == "1")
                {
                    strWhVC = " DlyOther a,Belrator_KRight W  where w.RightID=a.KtypeId and w.Etypeid='" + UserId + "' and ";
                    strWhVA = " DlyBuy,Belrator_KRight W  where w.RightID=DlyBuy.ktypeId and w.Etypeid='" + UserId + "' and ";
                    strWhVB = " DlySale,Belrator_KRight W  where w.RightID=DlySale.ktypeId and w.Etypeid='" + UserId + "' and ";
                    strNameC = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                    strNameB = "  Belrator_KRight W , GoodsStocks g where w.RightID=g.Ktypeid and w.Etypeid='" + UserId + "' and ";
                }
                else
                {
                    strWhVC = " DlyOther a,Belrator_KRight W,Belrator_PRight wp where w.RightID=a.KtypeId and a.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    strWhVB = " DlySale,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlySale.KtypeId and DlySale.PtypeId=wp.RightID  and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    strWhVA = " DlyBuy,Belrator_KRight W , Belrator_PRight wp where w.RightID=DlyBuy.KtypeId and DlyBuy.PtypeId=wp.RightID  and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";
                    strNameC = " Stock , Belrator_KRight W  where w.RightID=Stock.typeId and w.Etypeid='" + UserId + "' and   ";
                    strNameB = "  Belrator_KRight W , GoodsStocks g,Belrator_PRight wp where w.RightID=g.KtypeId and g.PtypeId=wp.RightID and w.Etypeid='" + UserId + "' and wp.Etypeid='" + UserId + "' and ";

                }

            }
            #endregion

            #region   商品结存余量统计报表 

            // Qty and total come from the grouped subquery and are null for products with no
            // movements, because of the LEFT JOIN.
            strSql.Append("  select p.typeId PTypeID_,p.ParId ParID_,p.sonnum Sonnum, p.UserCode PTypeCode,p.FullName PTypeName, ");
            strSql.Append(" p.Standard PStandard,p.Type PType,p.Unit1 Unit,p.Unit2 Unit2,g.qty Qty  ,g.total  ,   CASE WHEN LEN(ISNULL(p.unit2,''))='0' THEN '' WHEN CAST(p.UnitRate1  ");
            strSql.Append(" AS INT)=0 THEN '' ELSE   ");

            // Qty1 spells the quantity in two units: the whole count of Unit2 (Qty times
            // 1/UnitRate1, truncated by the int cast), then Unit2, then the remainder Qty %
            // UnitRate1, then Unit1. It is empty when Unit2 is blank or UnitRate1 casts to 0,
            // which keeps the modulo and division from running on a zero rate.
            strSql.Append("  CASE when   CAST(Cast( Cast( g.Qty AS DECIMAL(10,0))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(10,0)) as int) AS  varchar(20))='0'  ");
            strSql.Append("  THEN    CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            strSql.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=CAST(IsNull(g.Qty%p.UnitRate1,'0') AS INT) THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            strSql.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1  ");
            strSql.Append("  ELSE  CAST(Cast(IsNull(g.Qty*(1/p.UnitRate1),'0') as int) AS  varchar(20)) +p.unit2+  CASE   ");
            strSql.Append(" WHEN Cast(IsNull(g.Qty%p.UnitRate1,'0') as int)=IsNull(g.Qty%p.UnitRate1,'0') THEN Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0')    ");
            strSql.Append(" as decimal(18,0)) as varchar(20))  ELSE Cast(Cast(IsNull(g.Qty%p.UnitRate1,'0') as decimal(18,0)) as varchar(20)) END + P.Unit1 END   ");
            strSql.Append(" end as Qty1   ");
            // strNameA is either PType P or a subquery aliased p that is limited to the user's
            // product rights, so the outer query always refers to p.
            strSql.Append(" FROM   " + strNameA);
            strSql.Append(" LEFT JOIN ( ");
            // Same net quantity formula as the area report. The waitoutordrqty terms cancel, and
            // per-stream totals are summed the same way.
            strSql.Append("     	select mm.ptypeid,(mm.Qty+mm.waitinordrqty+mm.waitoutordrqty+mm.inqty-mm.OutOrderQty +mm.InOrderQty-mm.outqty -mm.waitoutordrqty) qty,mm.total total from ( ");
            // LEFT(ptypeid, j) rolls every product up to its first j characters, so j is the full
            // id length of the listed level. For example, with j=10 a product 000010000300002 is
            // counted under 0000100003, which then joins to p.TypeID.
            strSql.Append(" 	SELECT LEFT(ptypeid, " + j + ") ptypeid, SUM(qty) Qty, SUM(InOrderQty) AS InOrderQty,SUM(OutOrderQty) AS OutOrderQty, ");
            strSql.Append("	SUM(inqty) as inqty, SUM(outqty) as outqty , SUM(waitinordrqty) as waitinordrqty, SUM(waitoutordrqty) as waitoutordrqty, ");
            strSql.Append("	SUM(scQty) AS scQty,SUM(wwQty) AS wwQty,sum(s.total ) total FROM (SELECT g.ptypeid, g.qty, 0 as InOrderqty, 0 as OutOrderqty  ");
            strSql.Append(" , 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,'0' total ");
            strSql.Append(" FROM  " + strNameB);
            // strNameB ends in "where" or "and", so these pattern conditions complete the
            // GoodsStocks WHERE clause.
            strSql.Append("  (g.ptypeid LIKE '" + ktypeid + "') AND ( g.Ktypeid LIKE '" + Ptypeid + "') ");
            strSql.Append(" AND EXISTS(SELECT * FROM (select typeId KTypeID from " + strNameC + " ");
            strSql.Append("  typeid!='00000' ");
            strSql.Append(" 	) t WHERE g.KtypeId = t.KtypeID ) ");
            strSql.Append("	AND EXISTS(SELECT * FROM (select typeid PTypeID from " + strNameD);
            strSql.Append("	 typeId!='00000') t WHERE g.PtypeId = t.PTypeID) UNION ALL ");
            strSql.Append(" Select t.Ptypeid , 0 as Qty, ");
            strSql.Append(" 	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as Inorderqty, ");
            strSql.Append("	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as OutOrderQty ");
            strSql.Append("	, 0 as inqty, 0 as outqty , 0 as waitinordrqty, 0 as waitoutordrqty , 0 AS scQty,0 AS wwQty ,sum(t.total) total FROM( ");
            strSql.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype ,sum(b.total) total ");
            strSql.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.vchcode = o.vchcode  AND b.Vchtype = o.VchType ");
            strSql.Append(" Where o.Draft = 2 and o.Vchtype in (150,151) and  ( b.Ptypeid LIKE '" + ktypeid + "') and  ( b.Ktypeid LIKE '" + Ptypeid + "') ");
            strSql.Append(" and o.userover = 0 AND Qty > toqty + iniToQty	AND EXISTS(SELECT * FROM ( ");
            strSql.Append(" 	select typeId KTypeID from  " + strNameC);
            strSql.Append("	  typeid!='00000') t WHERE b.ktypeid = t.KtypeID ) ");
            strSql.Append("	AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeid PTypeID from  " + strNameD);
            strSql.Append("	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) ");
            strSql.Append(" Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID	 ");
            strSql.Append(" UNION ALL  ");
            strSql.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty, 0 as inqty, 0 as outqty , ");
            strSql.Append("	Sum(Case When t.VchType=150 Then Qty - ToQty - iniToQty Else 0 End) as waitinordrqty, ");
            strSql.Append("	Sum(Case When t.VchType=151 Then Qty - ToQty - iniToQty Else 0 End) as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) total  ");
            strSql.Append(" FROM( ");
            strSql.Append(" SELECT b.PtypeId,SUM(Qty) AS Qty,SUM(toqty) AS toqty,SUM(iniToQty) AS iniToQty,b.Vchtype,sum(b.total) total ");
            strSql.Append(" From bakdlyorder b INNER JOIN dlyndxorder o ON b.Vchcode = o.Vchcode AND b.Vchtype = o.VchType");
            strSql.Append(" Where o.Draft = 4 and o.Vchtype in (150,151)  and  ( b.Ptypeid LIKE '" + ktypeid + "') and  ( b.Ktypeid LIKE '" + Ptypeid + "') and o.userover = 0");
            strSql.Append(" 	AND Qty > toqty + iniToQty AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeId KTypeID from  " + strNameC);
            strSql.Append("	  typeid!='00000'	");
            strSql.Append("	) t WHERE b.ktypeid = t.KtypeID ) ");
            strSql.Append("	AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeid PTypeID from  " + strNameD);
            strSql.Append("	  typeId!='00000') t WHERE b.PtypeId = t.PTypeID) Group BY b.PTypeID,b.Vchtype) t GROUP BY ptypeID ");
            strSql.Append(" UNION ALL ");
            strSql.Append(" Select t.Ptypeid , 0 as Qty, 0 as Inorderqty, 0 as OutOrderQty	,  SUM(inqty) AS inqty,  SUM(outqty) AS  outqty,  ");
            strSql.Append(" 0 as waitinordrqty, 0 as waitoutordrqty, 0 AS scQty,0 AS wwQty,sum(t.total) toatl FROM ( ");
            strSql.Append(" SELECT  PtypeId, SUM(ISNULL(QTY,0)) AS InQTY, 0 AS OutQTY,sum(total) total ");
            strSql.Append(" FROM     " + strWhVA);
            strSql.Append("	   draft =4 AND     pdetail = 0 AND Vchtype <> 38   AND   ( ktypeid LIKE '" + Ptypeid + "')  ");
            strSql.Append("	  AND  (Ptypeid LIKE '" + ktypeid + "')         AND EXISTS(SELECT * FROM ( ");
            strSql.Append("		select typeId KTypeID from " + strNameC);
            strSql.Append("	typeid!='00000') t WHERE DlyBuy.ktypeid = t.KtypeID )");
            strSql.Append("		AND EXISTS(SELECT * FROM (	 ");
            strSql.Append("	select typeid PTypeID from  " + strNameD);
            strSql.Append("	  typeId!='00000') t WHERE dlybuy.PtypeId = t.PTypeID) GROUP BY PTypeID, Vchtype UNION ALL SELECT  PtypeId, 0 AS InQTY, -SUM(ISNULL(QTY,0)) AS OutQTY ,sum(total) total");
            strSql.Append(" FROM      " + strWhVB);
            strSql.Append("    draft =4 AND  pdetail = 0      AND ( ktypeid LIKE '" + Ptypeid + "')  AND  (Ptypeid LIKE '" + ktypeid + "')  ");
            strSql.Append(" AND EXISTS(SELECT * FROM (  ");
            strSql.Append("	 select typeId KTypeID from  " + strNameC);
            strSql.Append("	typeid!='00000') t WHERE DlySale.ktypeid = t.KtypeID ) ");
            strSql.Append("	 AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeid PTypeID from " + strNameD);
            strSql.Append("	  typeId!='00000') t WHERE dlysale.PtypeId = t.PTypeID) ");
            strSql.Append(" GROUP BY PTypeID, Vchtype UNION ALL ");
            strSql.Append(" SELECT  PtypeId, SUM(InQty) AS InQty, SUM(OutQty) AS OutQty,sum(a.total) total  ");
            strSql.Append(" FROM    ( SELECT    PtypeId, Vchtype, ");
            strSql.Append("					CASE WHEN a.[vchtype] IN (14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T')))    ");
            strSql.Append("	   THEN  (ISNULL(a.[qty],0)) ELSE 0 END AS InQty, ");
            strSql.Append("					CASE WHEN NOT (a.[vchtype] IN (57,14,140,174,184,214) OR (a.[vchtype] IN (16,21) AND ((ISNULL(a.[qty],0)>0 AND a.[redword]='F') OR (ISNULL(a.[qty],0)<0 AND a.[redword]='T'))))    ");
            strSql.Append("	   THEN -(ISNULL(a.QTY,0))  ELSE 0 END AS OutQty,a.total  total ");
            strSql.Append("		  FROM      " + strWhVC);
            strSql.Append("		     a.draft =4 AND  pdetail = 0  AND ( ktypeId LIKE '" + Ptypeid + "')  AND  (Ptypeid LIKE '" + ktypeid + "')  ");
            strSql.Append("	   AND EXISTS(SELECT * FROM ( ");
            strSql.Append("  select typeId KTypeID from  " + strNameC);
            strSql.Append("  typeid!='00000' ) t WHERE a.ktypeid = t.KtypeID )AND EXISTS(SELECT * FROM ( ");
            strSql.Append("	select typeid PTypeID from " + strNameD);
            strSql.Append("	 typeId!='00000' ) t WHERE a.PtypeId = t.PTypeID)	) a ");
            strSql.Append("GROUP BY PTypeID, Vchtype) t GROUP BY PTypeID ");
            // The subquery closes here. Grouped rows join to products by the rolled-up id, so only
            // prefixes equal to an existing TypeID show figures.
            strSql.Append(" ) s GROUP BY LEFT(ptypeid, " + j + ") )mm	 ) g ON p.TypeID = g.PTypeID ");
            // Lists the children of PTypeID_, plus PTypeID_ itself when it is a leaf, in the order
            // chosen by SortID.
            strSql.Append(" WHERE (P.ParID ='" + PTypeID_ + "' Or (P.TypeID='" + PTypeID_ + "' and P.sonnum='0'))  " + StrOrderBy);
            #endregion

            // The filled table from sql_table is returned as is.
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

        }
        #endregion
    }
}
