/*
 * Copies server reference data into Belrator_* staging tables and, when typeid is "2", streams
 * query results into the phone's SQLite database through SQLiteFill; it also builds three report
 * queries: account balances, an account ledger, and partner receivable/payable totals. The
 * download runs in a fixed order because later steps read what earlier ones wrote: the price-type
 * and unit steps run before the SQLite fills that read Belrator_PTypeUnits and
 * Belrator_PTypePrice. Each report first calls getUserPower, which gets the PNum, BNum, KNum,
 * ANum, SNum and ENum fields or parameters by ref. Each report then uses ANum or BNum to decide
 * whether to join the user's rights table.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
using DBUtility;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DBUtility.PhoneInterface
{
    partial class FZSIIV30 : BasePhoneInterface
    {
        #region  填充 手机 数据库

        #region 基础数据下载
        /// <summary>
        /// 批发II v30 批发价
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // Stays false and is returned by every early exit, so only the final return true
            // reports a completed download.
            bool bool_is = false;
            // One builder is reused across batches; setting Length to 0 between them keeps each
            // ExecuteSql call to its own statements.
            StringBuilder SBSqlStr = new StringBuilder();
            #region Belrator_PriceType
            //首选 先添加Belrator_PriceType 
            SBSqlStr.Append(" Delete From Belrator_PriceType;");
            // The price-type list is rebuilt from PriceType on every run. A row with PriceTypeID
            // 'LSSJ1' becomes PriceType 'RetailPrice' with Type 'DefaultSalePrice'; every other
            // row keeps its own ID and gets an empty Type.
            SBSqlStr.Append(" Insert Into Belrator_PriceType(PriceType,Type,SaleOrBuy,FullName,Comment)");
            SBSqlStr.Append(" Select CASE WHEN PriceTypeID ='LSSJ1' THEN 'RetailPrice' ELSE PriceTypeID  END , CASE WHEN PriceTypeID ='LSSJ1' THEN 'DefaultSalePrice' ELSE ''  END,'Sale' as SaleOrBuy, ");
            SBSqlStr.Append("  PriceName as FullName,DisplayName as Comment ");
            // Rows of type M or K and the CKCB price type are left out of the phone list.
            SBSqlStr.Append(" From PriceType where type!='M'  AND  type!='K'  AND PriceTypeID!='CKCB' ");
            // A negative ExecuteSql result is treated as failure and ends the whole download
            // before any later table is touched.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(SBSqlStr.ToString()) < 0)
            {
                return bool_is;
            }
            SBSqlStr.Length = 0;
            // PriceTypeID is set from the possibly renamed PriceType value, so the join on the
            // next batch and the ordering used for the price limits work on the renamed IDs.
            SBSqlStr.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
            SBSqlStr.Append(" Update Belrator_PriceType Set PriceName=PriceType where PriceType='RetailPrice';");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(SBSqlStr.ToString()) < 0)
            {
                return bool_is;
            }
            //Belrator_PriceType修改会员专享价
            SBSqlStr.Length = 0;
            // FullName is replaced by PriceType.DisplayName wherever the IDs match; a row renamed
            // to 'RetailPrice' matches only if PriceType also holds that ID.
            SBSqlStr.Append("  update Belrator_PriceType set FullName =PriceType.DisplayName from PriceType  where PriceType.PriceTypeID=Belrator_PriceType.PriceTypeID;");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(SBSqlStr.ToString()) < 0)
            {
                return bool_is;
            }
            #endregion

            #region 2505：所有往来数据 都下载到手机
            //2510：Belrator_Customer 往来【客户 供应商 会员】 所有往来 都下载
            SBSqlStr.Length = 0;
            SBSqlStr.Append("  Insert Into Belrator_Customer(TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,namepy) ");
            // Only partners not yet in Belrator_Customer are added, so repeated runs append new
            // ones without duplicating; rows already there are not refreshed. TypeID '00000' and
            // deleted rows are skipped.
            SBSqlStr.Append(" Select a.TypeID,a.ParID,a.Leveal,a.Sonnum,a.Soncount,a.UserCode,a.FullName,a.NamePy From BType a where not exists(select b.TypeID_ from Belrator_Customer b where b.TypeID_=a.typeid)and a.TypeID<>'00000' and a.deleted='0' ; ");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(SBSqlStr.ToString()) < 0)
            {
                return bool_is;
            }
            #endregion

            #region 2505：基础 商品数据 全部下载
            //2510：Belrator_PType
            SBSqlStr.Length = 0;
            SBSqlStr.Append(" insert into Belrator_PType( TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,BarCode,FullName,Standard,Type,Area,NamePy,UseLifeDay,PerMitNo, Unit1,ColorIdList,SizeIdList,Comment)  ");
            // Same append-only pattern for products. The barcode is trimmed on both sides, stopped
            // and deleted products are skipped, UseLifeDay is fixed to '0' and PerMitNo is empty.
            SBSqlStr.Append(" Select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)),FullName,Standard,Type,Area,NamePy,'0' as UseLifeDay,'' as PerMitNo,Unit1,ColorIdList,SizeIdList,Comment  From PType a  where  not exists (select TypeID_ from Belrator_PType  b where a.typeid=b.TypeID_) and TypeID<>'00000' and stop='0' and deleted='0'   ");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(SBSqlStr.ToString()) < 0)
            {
                return bool_is;
            }
            #endregion

            #region Belrator_UserPriceLimit
            SBSqlStr = new StringBuilder();
            // The limit rows for LoginId '00000' are replaced with one row per price type, so this
            // must follow the Belrator_PriceType batches above.
            SBSqlStr.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00000';  ");
            SBSqlStr.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");
            SBSqlStr.Append("    select '00000', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(SBSqlStr.ToString());
            #endregion

            #region 单位价 Belrator_PTypeUnits
            //2510：补充  基础单位
            SBSqlStr.Length = 0;
            // Adds one row per distinct trimmed Unit1 name that Belrator_Units lacks, keyed by
            // NewID() and stamped with the application's current time as text. GROUP BY collapses
            // spellings that differ only in outer spaces, e.g. ' box' and 'box' become one row
            // 'box'.
            SBSqlStr.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName,xiwamaxtime)");
            SBSqlStr.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(Unit1)) AS FullName,'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' From PType");
            SBSqlStr.Append(" Where Unit1 Is Not Null and LTrim(RTrim(Unit1)) Not In");
            SBSqlStr.Append(" (Select Distinct FullName From Belrator_Units)");
            SBSqlStr.Append(" Group By LTrim(RTrim(Unit1));");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(SBSqlStr.ToString()) < 0)
            {
                return bool_is;
            }
            SBSqlStr.Length = 0;
            // Runs after the Unit1 batch, so a name used both as Unit1 and Unit2 is already
            // present and is not inserted a second time.
            SBSqlStr.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName,xiwamaxtime)");
            SBSqlStr.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(Unit2)) AS FullName,'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' From PType");
            SBSqlStr.Append(" Where Unit2 Is Not Null and LTrim(RTrim(Unit2)) Not In");
            SBSqlStr.Append(" (Select Distinct FullName From Belrator_Units)");
            SBSqlStr.Append(" Group By LTrim(RTrim(Unit2));");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(SBSqlStr.ToString()) < 0)
            {
                return bool_is;
            }
            // The procedure runs only after both unit batches; a false result aborts the download.
            if (!SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice"))
            {
                return bool_is;
            }
            #endregion

            //如果是批发版
            #region 数据20101
            if (typeid == "2")
            {

                //第二步，数据处理 插入数据
                #region SType、AType【老板视图 就根据aytpe 权限来了】  PType
                string SqlStrSatypeb = " Select BranchID as STypeID_,TypeID as TypeID_,case when  ParID='00001'  or ParID='00002' then '00000' else ParID end ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,CASE WHEN TypeID='0000100888' THEN '2'  WHEN TypeID='0000200888' THEN '1'   ELSE  '0' END as Type  From AType Where (TypeID like '0000100003%' or TypeID like '0000100004%' or TypeID like '0000200888'  or TypeID like '0000100888') and Deleted='0' and BranchID='0000100001'";


                // Each fill gets the helper for DbName, a query, the target table name, connectstr
                // and EditionName. A false result returns false at once, so the tables after it
                // are not filled. This query rewrites parents '00001' and '00002' to '00000'. Type
                // becomes '2' for 0000100888, '1' for 0000200888 and '0' otherwise.
                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStrSatypeb, "AType", connectstr, EditionName)) { return false; }
                //费用科目
                string SqlStrSatypefy = " Select BranchID as STypeID_,TypeID as TypeID_,case when  ParID='0000400003'   then '00000' else ParID end ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber  From AType  Where (ParID='0000400003') and Deleted='0' and BranchID='0000100001';";
                // The WHERE keeps only children of 0000400003, so the CASE gives every row ParID
                // '00000' and all expense accounts arrive as top-level entries.
                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStrSatypefy, "FeiYong", connectstr, EditionName)) { return false; }

                //添加barcode字段
                string SqlStrptype = " Select p.TypeID as TypeID_,p.ParID,p.Leveal,p.Sonnum,p.Soncount,p.UserCode,rtrim(ltrim(p.BarCode)) as BarCode,p.FullName,p.Standard,  p.Type,p.Area,p.NamePy,p.Unit1,'0' as UseLifeDay,'' as PerMitNo,p.ColorIdList,p.SizeIdList,'0' as Preprice1,'0' as Preprice2,'0' as Preprice3,  RetailPrice,recprice AS BuyPrice,'0' AS MinSalePrice,p.Comment,wp.obligate2 AS Imagestr,P.Porder RowIndex, p.IssueDate,p.updatetag IxveRixMaxNumber,'' Vendor,'' HaveStandard,'' NoStandard,SizeGroupid,ColorGroupid ,p.btypeid1 BTypeID_,BarCodePlan.PlanDetail BarPlan  From  PType p LEFT join dbo.Belrator_PType wp  ON p.TypeID =wp.TypeID_  LEFT JOIN BarCodePlan ON  p.FormatID=BarCodePlan.PlanId where TypeID<>'00000' and stop='0' and deleted='0'";

                // The LEFT JOINs keep every active product. A product with no Belrator_PType or
                // BarCodePlan match gets NULL Imagestr or BarPlan. Preprice1-3 and MinSalePrice
                // are sent as '0'.
                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStrptype, "PType", connectstr, EditionName)) { return false; }
                string SqlStrSize = " Select SizeID,Name as SizeName,BarCode,SysRow,Remark as Comment,'' IxveRixMaxNumber,UpdateTag  tag  From SIZE";

                // The size, size-group, relation and color tables are copied whole; UpdateTag is
                // sent as tag and IxveRixMaxNumber as an empty string.
                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStrSize, "SIZE", connectstr, EditionName)) { return false; }
                string SqlStrSizeGroup = " select sizegroupid,name,remark, '' IxveRixMaxNumber,UpdateTag  tag from sizegroup";

                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStrSizeGroup, "sizegroup", connectstr, EditionName)) { return false; }
                string SqlStrSizeGroupRelation = " select sizegroupid,sizeid,rec  from SizeGroupRelation";

                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStrSizeGroupRelation, "SizeGroupRelation", connectstr, EditionName)) { return false; }
                string SqlStrColor = " Select ColorID,Name as ColorName,BarCode,SysRow,Remark as Comment,'' IxveRixMaxNumber,UpdateTag  tag From Color";

                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStrColor, "Color", connectstr, EditionName)) { return false; }
                //2601：下载单头子条码和 复合条码
                string SqlStr_PTypeBarCode = " select b.PtypeID as  PTypeID_,b.FullBarCode as FullBarCode,b.ColorID as ColorID,c.Name as ColorName,e.UnitID_, c.BarCode as ColorBar,b.SizeID as SizeID,d.Name as SizeName,d.BarCode as SizeBar,Pri AS SysRow,'' as Comment  from PType A,PtypeBar B,Color c,Size d,Belrator_PTypeUnits e  where b.ColorID=c.ColorID and b.SizeID=d.SizeId and e.PTypeID_=a.TypeID  and a.Stop='0' and a.deleted='0' and a.TypeID=b.PtypeID AND UnitNum='1' UNION ALL select b.PtypeID as PTypeID_,b.BarCode as FullBarCode,b.ColorID as ColorID,c.Name as ColorName,e.UnitID_, c.BarCode as ColorBar,b.SizeID as SizeID,d.Name as SizeName,d.BarCode as SizeBar,Pri+1 AS SysRow,'' as Comment  from PType A,MultiBarList B,Color c,Size d,Belrator_PTypeUnits e  where b.ColorID=c.ColorID and b.SizeID=d.SizeId and e.PTypeID_=a.TypeID  and a.Stop='0' and a.deleted='0' and a.TypeID=b.PtypeID  AND UnitNum='1' ";

                // Rows from PtypeBar (full barcode, SysRow = Pri) are combined with rows from
                // MultiBarList (SysRow = Pri+1). Each row is inner-joined to color, size and the
                // product's UnitNum '1' row. A product without such a unit row contributes
                // nothing, and UNION ALL keeps any duplicates.
                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStr_PTypeBarCode, "PTypeBarCode", connectstr, EditionName)) { return false; }

                #region 价格
                //Belrator_PTypePrice
                //下载的 数据 按照 num 进行字段排序，避免客户弄乱批发价顺序
                string SqlStrPTypePriceSQLITE = "Select PTypeID_,UnitID_,PriceType,Price,Comment From Belrator_PTypePrice order by num";
                // Reads the price rows from Belrator_PTypePrice on the server, so its content
                // reflects the steps run before this branch.
                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStrPTypePriceSQLITE, "PTypePrice", connectstr, EditionName)) { return false; }
                #endregion

                #region  客户 和往来 BizPartnerQy  状态的从 BizPartner 搜索 4 2010 only BizPartner
                // Only partners under prefixes 00001, 00002, 00006 and 00007 are sent. ZT is '2'
                // for 00001…, '1' for 00002… and '3' for the rest, e.g. '0000600012' gives '3'.
                // 'LSSJ1' is renamed to 'RetailPrice' as in the price-type list. A partner with
                // several BtypeDistribute rows appears once per row, and a missing discount type
                // becomes '0'.
                string SqlStrBTypeSQLITE = " Select b.BranchId as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Address as Area,tel1 as Tel,Person,tel2 as MoPhone,PostCode,taxno as TaxNumber,Account as BankAccount, Bank as BankName,faxno as Fax,Email,NamePy,Case bb.PriceTypeid When 'LSSJ1' Then 'RetailPrice' ELSE bb.PriceTypeid   End  AS PriceType,Comment,ARTotal,APTotal,'0' AS ArApDate,'0' as IsClient  ,CASE WHEN typeid LIKE '00001%' THEN '2' WHEN typeid LIKE '00002%' THEN '1' ELSE  '3' END AS ZT ,0 ROWINDEX,Address,b.updatetag IxveRixMaxNumber,'' ETypeID  ,  isnull(bb.DiscountTypeId,'0')  AS DiscountType,b.ARWarnUp ARLimit From BType b LEFT JOIN BtypeDistribute bb  ON b.TypeId=bb.BtypeId    where TypeID<>'00000' and (  TypeId LIKE '00001%' OR TypeId LIKE '00002%'  OR TypeId LIKE '00006%'OR TypeId LIKE '00007%') and deleted='0' and stop='0'   ";

                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStrBTypeSQLITE, "BType", connectstr, EditionName)) { return false; }
                // IsEmployee is '0' only for TypeID '00000' and '1' for every other employee.
                string SqlStrEmployeeSQLITE = " Select BranchId as STypeID_,Case when TypeID='00000' Then '0' Else '1' End as IsEmployee, TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Tel,address as Area,'' as Birthday,NamePy,Comment,updatetag IxveRixMaxNumber, 0 RowIndex From Employee where deleted='0' and stop='0'    ";

                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStrEmployeeSQLITE, "Employee", connectstr, EditionName)) { return false; }
                //仓库 和 部门
                string SqlStr_StockCanshu = " Select BranchId as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,0 RowIndex,BRANCHTYPE From Stock where TypeID!='00000' and TypeID!='99999' and Deleted='0'";

                // Stocks '00000' and '99999' are excluded; BRANCHTYPE is passed through unchanged.
                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStr_StockCanshu, "Stock", connectstr, EditionName)) { return false; }

                string SqlStr_DepartmentCanshu = " Select BranchId as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,0 ROWINDEX From Department where deleted='0' and TypeID!='00000' ";

                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStr_DepartmentCanshu, "Department", connectstr, EditionName)) { return false; }
                #endregion

                #region 单位【基础】 【为以后库存的 单位 转化 提供基础】
                //2505：
                string SqlStrGoodsStocks = @"Select KTypeID as KTypeID_,PTypeID as PTypeID_,B.ColorID,B.SizeID,
                                    '' as GoodsNumber,'' as ProduceDate,
                                    '' as ValidDate,'' as InOutFactoryDate,GoodsOrder,'0' as IsPrivateAdd,B.Qty,Price,B.Total
                                    From GoodsStocks A, Goodsstockdetail B where A.OrderID = B.OrderID";  //批发不开启序列号

                // Header and detail are inner-joined on OrderID, giving one row per detail line.
                // The batch and date fields are sent empty and IsPrivateAdd is '0'.
                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStrGoodsStocks, "GoodsStocks", connectstr, EditionName)) { return false; }

                string SqlStrPTypeUnit = "Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits";

                // Sends the per-product unit rows, including UnitRate and unitprice, that the
                // server-side steps above work with.
                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStrPTypeUnit, "PTypeUnit", connectstr, EditionName)) { return false; }
                #endregion

                string SqlStrSTypeSQLITE = "Select BranchID as TypeID_,'' AS Type,'' AS TypeName,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Address,  '' as Person,Tel,'' as MoPhone,NamePy as NamePy,Comment,UpdateTag IxveRixMaxNumber From Branch where BranchID!='00000' and Deleted='0';";

                // Branches are sent as the SType table with Type, TypeName, Person and MoPhone
                // left empty; BranchID '00000' and deleted branches are skipped.
                if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), SqlStrSTypeSQLITE, "SType", connectstr, EditionName)) { return false; }
                #endregion
            }

            #endregion
            return true;
        }
        #endregion
        #endregion

        #region 报表
        /// <summary>
        /// 主题报表-账户
        /// </summary>
        /// <param name="SortID">排序</param>
        /// <param name="STypeID_">门店 null全部门店</param>
        /// <param name="ATypeID_">科目</param>
        /// <param name="UserID">用户</param>
        /// <returns></returns>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            //定义查询条件
            //SortID=排序类型 3.余额由大到小 4.余额由小到大
            //用户信息赋值
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Escaped here because UserID is later pasted into the SQL text; the '00000'
            // comparison below sees the escaped value.
            UserID = EscapeSqlValue(UserID);


            StringBuilder sbsql = new StringBuilder();
            // Stays empty unless SortID trims to "3" (largest balance first) or "4" (smallest
            // first); null or any other value leaves the row order to the server.
            string OrderBy = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    // Sorts on the same grouped sum that the Total column is built from.
                    OrderBy = " order by ISNULL(sum(A.ttl00+a.total),0) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    OrderBy = " order by ISNULL(sum(A.ttl00+a.total),0) asc  ";
                }
            }
            string wa = "";
            string ww = "";
            // ANum was passed by ref to getUserPower, so this test sees whatever that call left in
            // it rather than only the caller's argument.
            if (UserID != "00000")
            {
                if (ANum == "1")
                {
                    wa = "    ";
                }
                else
                {
                    // The rights rows are de-duplicated by GROUP BY before the join. The condition
                    // in ww, added to the WHERE, keeps only accounts with a rights row for this
                    // user.
                    wa = "  left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on A.TypeID=wa.RightID ";
                    ww = " and wa.Etypeid='" + UserID + "'  ";
                }
            }
            sbsql.Append("  Select A.TypeID AS ATypeID_,A.ParID,A.Sonnum as Sonnum,A.FullName as ATypeName,  ");
            // Total is the sum of ttl00 plus total per leaf account, NULL read as 0. Whichever
            // branch applies, the value is cast to decimal(18,2) and returned as text, e.g. 1234.5
            // becomes '1234.50'.
            sbsql.Append("CASE WHEN Cast(ISNULL(sum(A.ttl00+a.total),0) as int)=ISNULL(sum(A.ttl00+a.total),0)  ");
            sbsql.Append("THEN Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) ");
            sbsql.Append("ELSE Cast(Cast(ISNULL(sum(A.ttl00+a.total),0) as decimal(18,2)) as varchar(20)) ");
            // Only leaf accounts (sonnum '0') under the two listed prefixes appear.
            sbsql.Append("END as Total From Atype A  " + wa + " where a.sonnum='0' and (a.typeid like '0000100003%' or a.typeid like '0000100004%' )  " + ww);
            sbsql.Append("Group By A.TypeID,A.ParID,A.Sonnum,A.FullName " + OrderBy);


            //运行查询
            DataTable table = new DataTable();
            // sql_table fills the new table and its result is returned directly.
            return SQLDBManger.getDbHelper(DbName).sql_table(sbsql.ToString(), table);
        }


        /// <summary>
        /// 科目明细
        /// </summary>
        /// <returns></returns>
        public override DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            //定义查询条件
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Every argument that is pasted into the SQL below is escaped first.
            UserID = EscapeSqlValue(UserID);
            BeginDate = EscapeSqlValue(BeginDate);
            EndDate = EscapeSqlValue(EndDate);
            STypeID_ = EscapeSqlValue(STypeID_);
            ATypeID_ = EscapeSqlValue(ATypeID_);
            StringBuilder sbsql = new StringBuilder();
            //确定条件
            string wlk = "";
            string wws = "";
            // wlk is either plain DlyA or DlyA joined to the rights rows; wws carries the matching
            // user filter and is appended to both queries.
            if (UserID == "00000")
            {
                wlk = " DlyA    ";
            }
            else if (ANum == "1")
            {
                wlk = " DlyA    ";
            }
            else
            {
                wlk = " DlyA   left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on DlyA.atypeid=wa.RightID   ";
                wws = "  and wa.Etypeid='" + UserID + "'  ";
            }
            ///确定初期余额
            sbsql.Append(" SELECT ISNULL(SUM(total), 0) total  ");
            sbsql.Append(" FROM   " + wlk);
            sbsql.Append(" WHERE   EXISTS ( SELECT 1 ");
            sbsql.Append("  FROM   FN_GetPowerRangeBCList('" + UserID + "', '00001') ");
            sbsql.Append("  WHERE  BranchID = dlya.branchid ) ");
            sbsql.Append("  AND [date] < '" + BeginDate + "' " + wws);
            // The account is matched by prefix. For example, ATypeID_ '00001' compares the first
            // five characters, so '0000100003…' is included.
            sbsql.Append("  AND LEFT(atypeid,  LEN('" + ATypeID_ + "')) = '" + ATypeID_ + "' ");
            SQLDBManger.getDbHelper(DbName).sql_table(sbsql.ToString(), dtTotal);
            //确定明细账
            sbsql = new StringBuilder();
            // Each entry's total is split by sign: 50 gives Increase 50 and Reduce 0, while -30
            // gives Increase 0 and Reduce 30.
            sbsql.Append(" SELECT dn.BtypeId BtypeID,btype.FullName BfullName, dn.EtypeId EtypeID,Employee.FullName EfullName,   a.TypeID AtypeID, dn.Date,  a.[fullname] AfullName,  da.[vchcode],  da.[vchtype] BillTypeID,VchType.Name BillTypeName, ISNULL(da.[total], 0) AS Total,  CASE WHEN da.total > 0 THEN ISNULL(da.total, 0)  ");
            sbsql.Append("   ELSE 0   END AS Increase,  CASE WHEN da.total < 0 THEN ABS(ISNULL(da.total, 0))  ELSE 0 END AS Reduce,  da.[date], ISNULL(dn.[number], '') AS number,  ");
            sbsql.Append("  ISNULL(dn.[summary], '') AS comment,  dn.redold,   da.redword   ");
            // The comma-separated sources join account, entry and voucher index by vchcode, typeid
            // and BranchID. Both the entries and the index are limited to BeginDate through
            // EndDate inclusive.
            sbsql.Append("  FROM    ( SELECT    *   FROM      atype    WHERE     [deleted] <> 1   ) a,   ( SELECT * FROM          " + wlk);
            sbsql.Append("  WHERE      Date<= '" + EndDate + "'   AND Date >= '" + BeginDate + "'  " + wws + ") da LEFT JOIN dbo.VchType ON da.VchType=VchType.VchType,");
            sbsql.Append(" ( SELECT * FROM      DlyNdx    WHERE     Date <= '" + EndDate + "'   AND Date >= '" + BeginDate + "' ) dn ");
            sbsql.Append(" LEFT JOIN dbo.Employee ON Employee.TypeID=dn.EtypeId  LEFT JOIN dbo.Btype ON btype.TypeId=dn.BtypeId  ");
            sbsql.Append(" WHERE   LEFT(da.[atypeId], LEN('" + ATypeID_ + "')) LIKE '" + ATypeID_ + "'   ");
            sbsql.Append(" AND da.[vchcode] = dn.[vchcode]    AND a.[typeid] = da.[atypeid]   AND a.BranchID = da.BranchId  ");
            // The branch is matched by prefix, so an empty STypeID_ becomes '%' and keeps every
            // branch.
            sbsql.Append(" AND a.BranchID LIKE    '" + STypeID_ + "%'   ");
            sbsql.Append("        AND a.BranchID NOT LIKE '00004%' ");//暂时不显示门店间调拨
            //结果表
            DataTable dt = new DataTable();
            // Detail rows come back in the server's order; no ORDER BY is applied.
            return SQLDBManger.getDbHelper(DbName).sql_table(sbsql.ToString(), dt);
        }

        #region 往来类查询
        /// <summary>
        /// 往来对账查询（批发）
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // BNum is passed by ref here, so the rights test below uses what getUserPower left in
            // it, not necessarily the caller's value.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSqlValue(UserId);
            BTypeID_ = EscapeSqlValue(BTypeID_);

            //定义查询条件
            StringBuilder sbsql = new StringBuilder();
            //2601 只有批发开启往来视图
            string b = "";
            string bb = "";

            // '00000' and users with BNum "1" read BType directly. Other users start from their
            // Belrator_BRight rows, filtered by bb.
            if (UserId == "00000")
            {
                b = " BType B ";
            }
            else if (BNum == "1")
            {
                b = " BType B ";
            }
            else
            {
                b = " Belrator_BRight w left join BType B on w.RightID=b.TypeId  ";
                bb = " and w.Etypeid='" + UserId + "' ";
            }
            // j sets how many characters past BTypeID_ the balances are grouped by. For '00001', j
            // is 5 and SUBSTRING keeps 10 characters, so '000010000300002' rolls up into
            // '0000100003'. For '00000', j is 0 and the grouping key is the first five characters.
            if (BTypeID_ == "00000") { j = 0; }
            else { j = 5; }
            sbsql.AppendLine("    Select B.TypeID as BTypeID_,B.UserType,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName, ");
            // A partner whose UserType is not '1' shows AR minus AP as ARTotal and 0 as APTotal,
            // e.g. AR 300 and AP 100 give 200 and 0. UserType '1' shows AP minus AR as APTotal and
            // 0 as ARTotal.
            sbsql.AppendLine(" case when b.UserType!='1' THEN Cast(IsNull(BB.ARTotal,'0')as decimal(18,2))  -Cast(IsNull(BB.APTotal,'0')as decimal(18,2)) ");
            sbsql.AppendLine(" ELSE  0 END  as ARTotal,");
            sbsql.AppendLine(" case when b.UserType='1' then  Cast(IsNull(BB.APTotal,'0')as decimal(18,2)) -Cast(IsNull(BB.ARTotal,'0')as decimal(18,2)) ");
            sbsql.AppendLine(" ELSE 0 END   APTotal ");
            sbsql.AppendLine(" From   " + b);
            sbsql.AppendLine(" LEFT JOIN    (SELECT SUBSTRING(BTypeID,1," + "Len('" + BTypeID_ + "')+" + j + ")" + "  AS BtypeID,");
            // The branch totals are netted first: deposits come off receivables and prepayments
            // come off payables.
            sbsql.AppendLine("  Sum(ARTotal-Deposit) as ARTotal,Sum(APTotal-prepayment) as APTotal");
            sbsql.AppendLine(" from BranchBtype Br ");
            // Branches under 00004 are left out of the sums, as in the account ledger.
            sbsql.AppendLine(" where    Br.BranchID NOT LIKE '00004%'   GROUP BY SUBSTRING(BTypeID,1," + "Len('" + BTypeID_ + "')+" + j + ")) BB  ON B.TypeID=BB.BTypeID ");
            // Lists the direct children of BTypeID_, or BTypeID_ itself when it has no children,
            // ordered by TypeID.
            sbsql.AppendLine(" where B.Deleted='0' " + bb + " and (B.ParID='" + BTypeID_ + "'  Or (B.TypeID='" + BTypeID_ + "'  and B.sonnum='0'))     ORDER BY b.TypeID  ");

            // Query returns a DataSet; only its first table is returned.
            return SQLDBManger.getDbHelper(DbName).Query(sbsql.ToString()).Tables[0];
        }

        #endregion
        #endregion
    }
}
