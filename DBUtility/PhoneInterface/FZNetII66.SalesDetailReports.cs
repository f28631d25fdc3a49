/*
 * Prepares data for a store-side app and builds two sales reports, all on the database reached
 * through SQLDBManger.getDbHelper(DbName). The fill method first rebuilds or tops up the Belrator_
 * tables (price types, customers, products, user price limits, units) with plain SQL and runs
 * pr_Belrator_Updateunitsprice. Only when typeid is "2" does it then pass a fixed sequence of
 * selects, each with a target name, to SQLiteFill.SQLiteDataFill. Both report methods let
 * getUserPower rewrite the right flags, splice optional right-table joins and a branch-prefix
 * filter into one query string, and return the grouped, text-formatted rows as a DataTable.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using DBUtility.DBManager;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    partial class FZNetII66 : BasePhoneInterface
    {

        /// <summary>
        /// Returns false as soon as a checked step reports failure: ExecuteSql below zero, the
        /// procedure returning false, or a fill returning false. Steps are ordered because later
        /// statements read tables that earlier ones write.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr,string typeid, string EditionName)
        {
            // Stays false until the last VIP fills assign it, so every early "return blog" returns
            // false.
            bool blog = false;
         
                StringBuilder strSql = new StringBuilder();
                // The delete and insert go in one batch, so the price type table is fully rebuilt
                // on each call instead of accumulating rows.
                strSql.Append(" Delete From Belrator_PriceType;");
                strSql.Append(" Insert Into Belrator_PriceType(PriceType,Type,SaleOrBuy,FullName,Comment,isDiscount)");
                strSql.Append("SELECT * FROM (");
                // Price type 'LSSJ1' is renamed to 'RetailPrice' and is the only row tagged
                // 'DefaultSalePrice'. Type 'B' maps to 'Buy', every other type to 'Sale', and only
                // type 'D' gets isDiscount '1'.
                strSql.Append(" Select CASE WHEN PriceTypeID ='LSSJ1' THEN 'RetailPrice' ELSE PriceTypeID  END  PriceType,");
                strSql.Append(" CASE WHEN PriceTypeID ='LSSJ1' THEN 'DefaultSalePrice' ELSE ''  END TYPE ,CASE WHEN TYPE = 'B' THEN 'Buy' ");
                strSql.Append(" WHEN Type='S' THEN 'Sale'  ELSE 'Sale'  END SaleOrBuy, ");
                strSql.Append(" PriceName as FullName,DisplayName as Comment,CASE WHEN type='D' THEN '1' ELSE '0' END  isDiscount");
                // Rows of type 'M' or 'K' and the 'CKCB' price type are left out; the UNION ALL
                // then appends one fixed row with PriceType '88881'.
                strSql.Append(" From PriceType where type!='M'  AND  type!='K'  AND PriceTypeID!='CKCB'");
                strSql.Append(" UNION ALL  SELECT '88881' PriceType ,'' TYPE ,'Sale' SaleOrBuy ,'最低售价' FullName,'最低售价' Comment ,'0' isDiscount ) A ORDER BY PriceType");
                //插入价格类型表
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
                    return blog;
                strSql.Length = 0;
                // PriceTypeID must be filled before the FullName update further down, because that
                // update joins on it. The 'RetailPrice' and '88881' rows have no match in
                // PriceType under those IDs, so they keep the FullName set by the insert.
                strSql.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
                strSql.Append(" Update Belrator_PriceType Set PriceName=PriceType where PriceType='RetailPrice';");
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
                    return blog;
                strSql.Length = 0;
                // The UPDATE ... FROM join overwrites FullName with the source DisplayName for
                // each price type whose ID survived unchanged.
                strSql.Append("  update Belrator_PriceType set FullName =PriceType.DisplayName from PriceType  where PriceType.PriceTypeID=Belrator_PriceType.PriceTypeID;");
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
                    return blog;
                //往往客户往来单位表插入客户的资料
                strSql.Length = 0;
                // The NOT EXISTS check makes this an add-only step: rows already present are
                // neither duplicated nor refreshed on a rerun, and root '00000' and deleted rows
                // are skipped.
                strSql.Append("  Insert Into Belrator_Customer(TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,namepy) ");
                strSql.Append(
                    " Select a.TypeID,a.ParID,a.Leveal,a.Sonnum,a.Soncount,a.UserCode,a.FullName,a.NamePy From BType a where not exists" +
                    "(select b.TypeID_ from Belrator_Customer b where b.TypeID_=a.typeid)and a.TypeID<>'00000' and a.deleted='0' ; ");
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
                    return blog;
                //插入商品表
                strSql.Length = 0;
                // Same add-only pattern as the customer insert, also skipping stopped products.
                // BarCode is trimmed on both sides, and UseLifeDay and PerMitNo are filled with
                // constants.
                strSql.Append(" insert into Belrator_PType(" +
                    " TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,BarCode,FullName,Standard,Type,Area,NamePy,UseLifeDay,PerMitNo," +
                    " Unit1,ColorIdList,SizeIdList,Comment) " +
                    " Select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,rtrim(ltrim(BarCode)),FullName,Standard,Type,Area,NamePy,'0' as UseLifeDay,'' as PerMitNo," +
                " Unit1,ColorIdList,SizeIdList,Comment " +
                    " From PType a  where  not exists (select TypeID_ from Belrator_PType " +
                    " b where a.typeid=b.TypeID_) and TypeID<>'00000' and stop='0' and deleted='0'   ");
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
                    return blog;
                strSql = new StringBuilder();
                // Rebuilds the limit rows for LoginId '00000' from the freshly filled price type
                // table, so it must come after the price type steps; every price type, including
                // 'RetailPrice' and '88881', gets one row.
                strSql.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00000';  ");
                strSql.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");
                strSql.Append("    select '00000', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");
                SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString());
                //填充商品单位表
                strSql = new StringBuilder();
                // One unit row is made per distinct trimmed Unit1 name not yet in Belrator_Units,
                // each with a new NewID() key. The timestamp is the application clock's local
                // time, not the database's.
                strSql.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName,xiwamaxtime)");
                strSql.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(Unit1)) AS FullName,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' From PType");
                strSql.Append(" Where Unit1 Is Not Null and LTrim(RTrim(Unit1)) Not In");
                strSql.Append(" (Select Distinct FullName From Belrator_Units)");
                strSql.Append(" Group By LTrim(RTrim(Unit1));");
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
                    return blog;
                strSql.Length = 0;
                // Runs after the Unit1 pass, so its NOT IN sees the names just inserted: a name
                // used as both Unit1 and Unit2, such as 'box', is stored only once.
                strSql.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName,xiwamaxtime)");
                strSql.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(Unit2)) AS FullName,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' From PType");
                strSql.Append(" Where Unit2 Is Not Null and LTrim(RTrim(Unit2)) Not In");
                strSql.Append(" (Select Distinct FullName From Belrator_Units)");
                strSql.Append(" Group By LTrim(RTrim(Unit2));");
                if (SQLDBManger.getDbHelper(DbName).ExecuteSql(strSql.ToString()) < 0)
                    return blog;
                // This procedure runs after both unit passes. The single-store reads of
                // Belrator_PTypeUnits and Belrator_PTypePrice come after it.
                if(!SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice"))
                    return blog;

                #region 单店的资料如下

                    // For any other typeid the whole block is skipped and the method returns true
                    // after the shared steps. Inside, each fill is checked in turn, and the first
                    // failure returns false without attempting the later fills.
                    if (typeid == "2")
                    {
                        // Reused for every query in the block; each assignment replaces the
                        // previous SQL before the next fill.
                        string sqlBeginTime = "";
                        // --中类填充
                        sqlBeginTime = " Select BranchID as STypeID_,TypeID as TypeID_,case when  ParID='00001'  or ParID='00002' then '00000' else ParID end ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,CASE WHEN TypeID='0000100888' THEN '2'  WHEN TypeID='0000200888' THEN '1'   ELSE  '0' END as Type  From AType Where (TypeID like '0000100003%' or TypeID like '0000100004%' or TypeID like '0000200888'  or TypeID like '0000100888') and Deleted='0' and BranchID='0000100001'";
                        // Only rows of branch '0000100001' are read. Parents '00001' and '00002'
                        // are rewritten to '00000', and Type is '2' or '1' only for the two listed
                        // TypeIDs, '0' otherwise.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "AType", connectstr, EditionName))
                            return false;
                        //--费用类型
                        sqlBeginTime = " Select BranchID as STypeID_,TypeID as TypeID_,case when  ParID='0000400003'   then '00000' else ParID end ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber  From AType  Where (ParID='0000400003') and Deleted='0' and BranchID='0000100001';";
                        // Same table as the previous query, but only children of '0000400003',
                        // whose parent is rewritten to '00000'.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "FeiYong", connectstr, EditionName))
                            return false;
                        // --商品资料
                        sqlBeginTime = " Select p.TypeID as TypeID_,p.ParID,p.Leveal,p.Sonnum,p.Soncount,p.UserCode,rtrim(ltrim(p.BarCode)) as BarCode,p.FullName,p.Standard, " +
                          " p.Type,p.Area,p.NamePy,p.Unit1,'0' as UseLifeDay,'' as PerMitNo,p.ColorIdList,p.SizeIdList,'0' as Preprice1,'0' as Preprice2,'0' as Preprice3, " +
                          " RetailPrice,recprice AS BuyPrice,'0' AS MinSalePrice,p.Comment,'' AS Imagestr,P.Porder RowIndex, p.IssueDate,p.updatetag IxveRixMaxNumber,'' Vendor,'' HaveStandard,'' NoStandard,SizeGroupid,ColorGroupid,p.btypeid1 BTypeID_,BarCodePlan.PlanDetail BarPlan " +
                          " From  PType p   LEFT JOIN BarCodePlan ON  p.FormatID=BarCodePlan.PlanId  where TypeID<>'00000' and stop='0' and deleted='0'";
                        // The product select fills the three Preprice columns, MinSalePrice and
                        // UseLifeDay with '0' and several text columns with ''. The LEFT JOIN
                        // keeps products without a barcode plan, giving BarPlan NULL.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "PType", connectstr, EditionName))
                            return false;
                        // --尺码资料
                        sqlBeginTime = " Select SizeID,Name as SizeName,BarCode,SysRow,Remark as Comment,'' IxveRixMaxNumber,UpdateTag  tag  From SIZE";
                        // The size, size group and group relation queries are read without
                        // filters, so every row is sent.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "SIZE", connectstr, EditionName))
                            return false;
                        // --尺码组
                        sqlBeginTime = " select sizegroupid,name,remark, '' IxveRixMaxNumber,UpdateTag  tag from sizegroup";
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "sizegroup", connectstr, EditionName))
                            return false;
                        // --尺码组关系
                        sqlBeginTime = " select sizegroupid,sizeid,rec  from SizeGroupRelation";
                        // Links size groups to sizes; read together with the two size queries
                        // above.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "SizeGroupRelation", connectstr, EditionName))
                            return false;
                        // --颜色资料
                        sqlBeginTime = " Select ColorID,Name as ColorName,BarCode,SysRow,Remark as Comment,'' IxveRixMaxNumber,UpdateTag  tag From Color";
                        // Reads all colors unfiltered, in the same column shape as the size query.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "Color", connectstr, EditionName))
                            return false;
                        //--商品条码资料
                        sqlBeginTime = " select b.PtypeID as  PTypeID_,b.FullBarCode as FullBarCode,b.ColorID as ColorID,c.Name as ColorName,e.UnitID_, " +
                          " c.BarCode as ColorBar,b.SizeID as SizeID,d.Name as SizeName,d.BarCode as SizeBar,Pri AS SysRow,'' as Comment  " +
                          " from PType A,PtypeBar B,Color c,Size d,Belrator_PTypeUnits e  where b.ColorID=c.ColorID and b.SizeID=d.SizeId and e.PTypeID_=a.TypeID  and a.Stop='0' and a.deleted='0' " +
                        " and a.TypeID=b.PtypeID AND UnitNum='1' " +
                          " UNION ALL " +
                          " select b.PtypeID as PTypeID_,b.BarCode as FullBarCode,b.ColorID as ColorID,c.Name as ColorName,e.UnitID_, " +
                          " c.BarCode as ColorBar,b.SizeID as SizeID,d.Name as SizeName,d.BarCode as SizeBar,Pri+1 AS SysRow,'' as Comment " +
                          " from PType A,MultiBarList B,Color c,Size d,Belrator_PTypeUnits e  where b.ColorID=c.ColorID and b.SizeID=d.SizeId and e.PTypeID_=a.TypeID  and a.Stop='0' and a.deleted='0' " +
                    " and a.TypeID=b.PtypeID  AND UnitNum='1' ";
                        // Two barcode sources are merged. PtypeBar supplies FullBarCode with
                        // SysRow Pri, while MultiBarList supplies BarCode with SysRow Pri+1. Both
                        // join Belrator_PTypeUnits on UnitNum '1', so this depends on the unit
                        // procedure having run, and a product without such a unit row yields no
                        // barcodes.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "PTypeBarCode", connectstr, EditionName))
                            return false;
                        //--商品价格体系
                        sqlBeginTime = "Select PTypeID_,UnitID_,PriceType,Price,Comment From Belrator_PTypePrice order by num";
                        // Reads the price rows prepared by the procedure, ordered by num.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "PTypePrice", connectstr, EditionName))
                            return false;

                        // --往来单位资料
                        sqlBeginTime = " Select b.BranchId as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Address as Area,tel1 as Tel,Person,tel2 as MoPhone,PostCode,taxno as TaxNumber,Account as BankAccount, Bank as BankName,faxno as Fax,Email,NamePy,Case bb.PriceTypeid When 'LSSJ1' Then 'RetailPrice' ELSE bb.PriceTypeid   End  AS PriceType,Comment,ARTotal,APTotal,'0' AS ArApDate,'0' as IsClient  ,CASE WHEN typeid LIKE '00001%' THEN '2' WHEN typeid LIKE '00002%' THEN '1' ELSE  '3' END AS ZT ,0 ROWINDEX,Address,b.updatetag IxveRixMaxNumber,'' ETypeID  ,  isnull(bb.DiscountTypeId,'0')  AS DiscountType,b.ARWarnUp ARLimit From BType b LEFT JOIN BtypeDistribute bb  ON b.TypeId=bb.BtypeId    where TypeID<>'00000' and (  TypeId LIKE '00001%' OR TypeId LIKE '00002%'  OR TypeId LIKE '00006%'OR TypeId LIKE '00007%') and deleted='0' and stop='0'   ";
                        // Only partners whose TypeID starts with 00001, 00002, 00006 or 00007 are
                        // read. ZT is '2' for 00001, '1' for 00002 and '3' for the rest; 'LSSJ1'
                        // becomes 'RetailPrice' to match the price type table; DiscountType falls
                        // back to '0' when the LEFT JOIN finds no distribution row.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "BType", connectstr, EditionName))
                            return false;
                        // --员工表
                        sqlBeginTime = " Select BranchId as STypeID_,Case when TypeID='00000' Then '0' Else '1' End as IsEmployee, TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Tel,address as Area,'' as Birthday,NamePy,Comment,updatetag IxveRixMaxNumber, 0 RowIndex From Employee where deleted='0' and stop='0'    ";
                        // IsEmployee is '0' only for TypeID '00000'; that row is not filtered out,
                        // so it is sent along with the rest.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "Employee", connectstr, EditionName))
                            return false;

                        // --仓库资料
                        sqlBeginTime = " Select BranchId as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,0 RowIndex,BRANCHTYPE From Stock where TypeID!='00000' and TypeID!='99999' and Deleted='0'";
                        // Stocks '00000' and '99999' and deleted stocks are excluded.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "Stock", connectstr, EditionName))
                            return false;
                        // --部门表
                        sqlBeginTime = " Select BranchId as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,NamePy,Comment,updatetag IxveRixMaxNumber,0 ROWINDEX From Department where deleted='0' and TypeID!='00000' ";
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "Department", connectstr, EditionName))
                            return false;
                        // --单据
                        sqlBeginTime = " Select A.KTypeID as KTypeID_,A.PTypeID as PTypeID_,B.Qty,Price,B.Total ,B.ColorID,B.SizeID,\r\n                       '' as GoodsNumber,'' as ProduceDate,\r\n                        '' as ValidDate,'' as InOutFactoryDate,GoodsOrder,'0' as IsPrivateAdd\r\n                       From GoodsStocks A,Goodsstockdetail B where A.OrderID=B.OrderID";
                        // Inner join of stock headers and details on OrderID; date and batch
                        // columns are sent as empty strings.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "GoodsStocks", connectstr, EditionName))
                            return false;
                        //--商品单位表
                        sqlBeginTime = "Select PTypeID_,UnitID_,UnitNum,UnitName,UnitRate,RateType,IsDefault,Comment,unitprice From Belrator_PTypeUnits";
                        // Sends the unit rows built by pr_Belrator_Updateunitsprice.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "PTypeUnit", connectstr, EditionName))
                            return false;
                        // --门店表T_SType
                        sqlBeginTime = "Select BranchID as TypeID_,'' AS Type,'' AS TypeName,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Address,  '' as Person,Tel,'' as MoPhone,NamePy as NamePy,Comment,UpdateTag IxveRixMaxNumber From Branch where BranchID!='00000' and Deleted='0';";
                        // Branch '00000' and deleted branches are excluded.
                        if (!SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "SType", connectstr, EditionName))
                            return false;
                             //--vipCard
                        sqlBeginTime = "SELECT OrderID AS VipTypeID,Name AS VipCardName,  '' AS DisType, '' DisName,''AS PriceType,''AS PriceName,'' as VipCardJF,Comment  From VipCardTypes where IsStop='0' ";
                        // From here the result is kept in blog, so it also decides the return
                        // value of the last steps.
                        blog= SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "Belrator_VipCardType", connectstr, EditionName);
                        if (blog == false)
                            return blog;
                        // Only cards whose CardTypeID matches an existing card type are read.
                        // Dates are formatted with style 120, and a NULL Sex becomes ''.
                        sqlBeginTime = "SELECT VS.CardID AS VipCardID,VS.CardNo AS VipCardNO,VS.HolderName AS VipPerson,VS.HolderPY AS NamePy,  vs.BtypeID AS BTypeID,VS.CardTypeID AS VipTypeID,ISNULL(vs.Sex,'') AS SexType,  Convert(Varchar(100),VS.Birthday,120)AS VipBirthday,VS.HolderTel AS VipTel,VS.HolderAdd AS VipAddress,  '' AS PostCode,VS.HolderID AS VipIDCard,'' AS Distribute,  Convert(Varchar(100),VS.makedate,120)AS CreateDate,Convert(Varchar(100),VS.validdate,120)AS EndDate, ''as VipCardName,'' as VipCardName,  VS.Comment,0 xiwamaxnumber FROM VipCardTypes VT,VipCards VS  WHERE VT.OrderID=VS.CardTypeID and VS.Deleted='0';";
                        blog= SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlBeginTime, "Belrator_VipCardInfo", connectstr, EditionName) ;
                        if (blog == false)
                            return blog;
            }

                #endregion

                        // Reached either when typeid is not "2" or when every fill returned true.
                        return true;
        }

        /// <summary>
        /// One row per bill number, date, customer, product, size and color, ordered by color ID.
        /// SortID is not read here.
        /// </summary>
        public override System.Data.DataTable GetFZSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // PNum, BNum and ENum are passed by ref, so getUserPower can replace the values the
            // caller passed before they are tested below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable BeginTable = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string strOrder = "  order by d.colorid ";
            string PJoin = "";
            string BJoin = "";
            string PAcc = "";
            string BAcc = "";
            string powerEtypeid = string.Empty;
            // For UserId '00000' all four right fragments stay empty, so no right filter is
            // applied whatever PNum and BNum hold.
            if (UserId != "00000")
            {
                if (PNum == "1")
                {
                    PJoin = "   ";
                    PAcc = " ";
                }
                else
                {
                    // A WHERE test on w.Etypeid after a LEFT JOIN drops the unmatched rows, so
                    // only products with a Belrator_PRight row for this user remain; "1" removes
                    // that restriction.
                    PJoin = " left join Belrator_PRight W  on W.RightID=P.typeId ";
                    PAcc = " and w.Etypeid='" + EscapeSql(UserId) + "'  ";
                }
                if (BNum == "1")
                {
                    BJoin = "   ";
                    BAcc = "";
                }
                else
                {
                    // Works the same as the product rule: customers are limited to those with a
                    // Belrator_BRight row for this user unless BNum is "1".
                    BJoin = "  left join  Belrator_BRight wb on BT.typeId=wb.RightID  ";
                    BAcc = " and wb.Etypeid='" + EscapeSql(UserId) + "'";
                }
            }
            string cBranchId = "";
            // An empty STypeID_ gives "like '%'", which matches every non-null branch; a single ID
            // becomes a prefix match.
            if (STypeID_.ToString().Trim() == "")
            {
                cBranchId = "  And a.BranchID like '" + EscapeSql(STypeID_) + "%'  ";
            }
            else
            {
                string[] strBranchId = STypeID_.Split(',');
                if (strBranchId.Length == 1)
                {
                    cBranchId = "  And a.BranchID like '" + EscapeSql(STypeID_) + "%'  ";
                }
                else
                {
                    // Comma-separated IDs become one bracketed OR group. For example, "01,02,03"
                    // gives "And (a.BranchID like '01%' or a.BranchID like '02%' or a.BranchID
                    // like '03%' )": the first item opens the bracket and the last closes it.
                    for (int i = 0; i < strBranchId.Length; i++)
                    {
                        if (i == 0)
                        {
                            cBranchId = cBranchId + "  And (a.BranchID like '" + EscapeSql(strBranchId[i]) + "%'  ";
                        }
                        else if (i == strBranchId.Length - 1)
                        {
                            cBranchId = cBranchId + "  or a.BranchID like '" + EscapeSql(strBranchId[i]) + "%' ) ";
                        }
                        else
                        {
                            cBranchId = cBranchId + "  or a.BranchID like '" + EscapeSql(strBranchId[i]) + "%'  ";
                        }
                    }
                }
            }
            strSql.Append(" Select a.number BillCode,p.unit1,bt.usercode busercode,bt.fullname bfullname,a.date,P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,e.sizeid SizeID,e.name Size, d.colorid ColorID,d.name ColorName,    ");
            strSql.Append("   '' Type,     ");
            // Quantities are negated before summing, so a detail row with Qty -3 counts as 3. A
            // whole sum such as 5 prints as "5.00"; 2.75 fails the int test and is cast to
            // decimal(18,1), giving "2.8".
            strSql.Append(" CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))    ");
            strSql.Append(" ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty,     ");
            // Price is the summed SaleMoney divided by the summed qty, with a zero qty guard
            // returning '0' before the division. It uses the same two-format rule, so 30/4 = 7.5
            // prints "7.5" and 20/4 = 5 prints "5.00".
            strSql.Append(" case when sum(-b.qty)=0  then '0' else case WHEN Cast(sum(-B.SaleMoney)/sum(-B.qty) as int)=sum(-B.SaleMoney)/sum(-B.qty) THEN Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,1)) as varchar(20)) end END as Price,  ");
            strSql.Append(" CASE WHEN Cast(sum(-c.SaleMoney) as int)=sum(-c.SaleMoney)    ");
            strSql.Append(" THEN Cast(Cast(sum(-c.SaleMoney)  as decimal(18,2)) as varchar(20))     ");
            strSql.Append(" ELSE Cast(Cast(sum(-c.SaleMoney)  as decimal(18,1)) as varchar(20)) END as Total   ");
            // PJoin and BJoin are appended right after their own tables (P and BT) because each ON
            // clause refers to that alias.
            strSql.Append("       From Dlyndx A   ,DlyData B,DlyDataDetail C,Color D,Size E ,PType P " + PJoin + " ,BType BT   " + BJoin);
                // Only bills of vchtype 11, 12, 45, 24, 222 and 224 with Draft '2' are counted.
                strSql.Append(" Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.Redold='F' and A.Draft='2'    ");
                strSql.Append(" and  B.PTypeID=P.TypeID   AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder    ");
                strSql.Append(" AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID ");
                // The date bounds are compared as text inside quotes and include both ends. The
                // branch and right fragments are appended here; powerEtypeid is always empty.
                strSql.Append(" and A.Date>= '" + EscapeSql(BeginDate) + "' and A.Date<='" + EscapeSql(EndDate) + "' " + cBranchId + powerEtypeid + BAcc + PAcc);
                // The product, customer, stock and employee filters are prefix matches, so an
                // empty argument matches every non-null ID.
                strSql.Append(" and P.TypeID LIKE '" + EscapeSql(PTypeID_) + "%'  and BT.TypeID  Like  '" + EscapeSql(BTypeID_) + "%'   ");
                strSql.Append("  And A.KTypeID like '" + EscapeSql(KTypeID_) + "%' and A.ETypeID like  '" + EscapeSql(ETypeID) + "%'    ");
                // Every non-aggregated selected column is in the GROUP BY, so rows differing in
                // any of them (for example two sizes on one bill) stay separate.
                strSql.Append(" GROUP BY  P.TypeID,P.UserCode,P.FullName ,p.unit1,e.sizeid,d.colorid,e.name,d.name,a.date,a.number,bt.usercode,bt.fullname  ");
            strSql.Append("  " + strOrder);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), BeginTable);
        }


        /// <summary>
        /// A per-product summary with the same columns as GetFZSaleDetailReport. Bill, customer,
        /// size and color columns, Price and Total are returned as empty strings, and only Qty is
        /// summed.
        /// </summary>
        public override System.Data.DataTable GetFZSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable BeginTable = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
       
            string strOrder = "  ";
            string PJoin = "";
            string BJoin = "";
            string PAcc = "";
            string BAcc = "";
            string powerEtypeid = string.Empty;
            // ENum is set to "1" after getUserPower; the query below does not read it.
            ENum = "1";
            // Unlike the detail report there is no '00000' exception: the right joins depend only
            // on PNum and BNum, so any user with a flag other than "1" is filtered through the
            // right tables.
            if (PNum == "1")
            {
                PJoin = "   ";
                PAcc = " ";
            }
            else
            {
                PJoin = " left join Belrator_PRight W  on W.RightID=P.typeId ";
                PAcc = " and w.Etypeid='" + EscapeSql(UserId) + "'  ";
            }
            if (BNum == "1")
            {
                BJoin = "   ";
                BAcc = "";
            }
            else
            {
                BJoin = "  left join  Belrator_BRight wb on BT.typeId=wb.RightID  ";
                BAcc = " and wb.Etypeid='" + EscapeSql(UserId) + "'";
            }

            // Builds the branch filter exactly as in GetFZSaleDetailReport; here it is appended
            // after the stock and employee filters rather than after the dates.
            string cBranchId = "";
            if (STypeID_.ToString().Trim() == "")
            {
                cBranchId = "  And a.BranchID like '" + EscapeSql(STypeID_) + "%'  ";
            }
            else
            {
                string[] strBranchId = STypeID_.Split(',');
                if (strBranchId.Length == 1)
                {
                    cBranchId = "  And a.BranchID like '" + EscapeSql(STypeID_) + "%'  ";
                }
                else
                {
                    for (int i = 0; i < strBranchId.Length; i++)
                    {
                        if (i == 0)
                        {
                            cBranchId = cBranchId + "  And (a.BranchID like '" + EscapeSql(strBranchId[i]) + "%'  ";
                        }
                        else if (i == strBranchId.Length - 1)
                        {
                            cBranchId = cBranchId + "  or a.BranchID like '" + EscapeSql(strBranchId[i]) + "%' ) ";
                        }
                        else
                        {
                            cBranchId = cBranchId + "  or a.BranchID like '" + EscapeSql(strBranchId[i]) + "%'  ";
                        }
                    }
                }
            }
            strSql.Append(" Select '' BillCode,'' unit1,'' busercode,'' bfullname,'' date,P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,'' SizeID,'' Size, '' ColorID,'' ColorName,    ");
            strSql.Append("   '' Type,     ");
            // Uses the same negation and two-format rule as the detail report, but summed over all
            // sizes, colors and bills of one product.
            strSql.Append(" CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))    ");
            strSql.Append(" ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty, '' Price ,'' Total   ");
            // Color D and Size E are still joined, so a detail row with no matching color or size
            // is left out of the totals.
            strSql.Append("            From Dlyndx A    ,DlyData B,DlyDataDetail C,Color D,Size E ,PType P " + PJoin + " ,BType BT   " + BJoin);
        
                // The voucher types and draft filter match the detail report, which keeps the two
                // reports comparable.
                strSql.Append(" Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.RedWord='F' and A.Draft='2'    ");
                strSql.Append(" and  B.PTypeID=P.TypeID   AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder    ");
                strSql.Append(" AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID ");
                strSql.Append(" and A.Date>= '" + EscapeSql(BeginDate) + "' and A.Date<='" + EscapeSql(EndDate) + "' " + powerEtypeid + BAcc + PAcc);
                strSql.Append(" and P.TypeID LIKE '" + EscapeSql(PTypeID_) + "%'  and BT.TypeID  Like  '" + EscapeSql(BTypeID_) + "%'   ");
                strSql.Append("  And A.KTypeID like '" + EscapeSql(KTypeID_) + "%' and A.ETypeID like  '" + EscapeSql(ETypeID) + "%'     " + cBranchId);
                // Groups only by product, giving one row per product; strOrder is blank, so the
                // row order is left to the database.
                strSql.Append("      GROUP BY  P.TypeID,P.UserCode,P.FullName  ");
         
            strSql.Append("  " + strOrder);
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), BeginTable);
        }
    }
}
