/*
 * Fills a phone client's local SQLite store and answers its sales, stock and balance queries
 * against a SQL Server database. The fill method first rebuilds price types, the default user's
 * price limits and the unit list in SQL Server. When typeid is "2" it then copies a fixed series
 * of query results into named SQLite tables, stopping at the first failed copy. The report methods
 * build SQL text with caller values passed through EscapeSql and return a DataTable from
 * SQLDBManger.getDbHelper(DbName). Two of them first call getUserPower, which sets the PNum, BNum
 * and KNum flags that decide whether rights tables restrict the rows.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using DBUtility.DBManager;
using Model;
using Newtonsoft.Json;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {

        /// <summary>
        /// Returns false as soon as a checked step fails, and true once every step has run. The SQL
        /// Server steps must come first because the later SQLite queries join Belrator_Units and
        /// read Belrator_PTypeUnits.
        /// </summary>
        public override bool Belrator_PriceType_BasicInfoData_FillSqlite(string DbName, string connectstr, string typeid, string EditionName)
        {
            // Stays false through the SQL Server steps, so every early return there reports
            // failure.
            bool result = false;
            StringBuilder str = new StringBuilder();
            // Clears Belrator_PriceType, then reloads it from xw_P_PriceType. It takes rows with
            // PRType '0' and Isbasevis '1', plus IDs '0102' and '0103'. Only '0102' gets Type
            // 'DefaultBuyPrice' and SaleOrBuy 'Buy'; every other row, '0103' included, gets an
            // empty Type and 'Sale'.
            str.Append(" Delete From Belrator_PriceType;");
            str.Append(" Insert Into Belrator_PriceType(PriceType,Type,SaleOrBuy,FullName,Comment)");
            str.Append(" Select PRTypeID,");
            str.Append(" Case PRTypeID when '0102' Then 'DefaultBuyPrice' Else '' End as Type,");
            str.Append(" Case PRTypeID when '0102' Then 'Buy' Else 'Sale' End as SaleOrBuy,");
            str.Append(" PRDisName as FullName,PRDisName as Comment");
            str.Append(" From xw_P_PriceType");
            str.Append(" Where (PRType='0' and Isbasevis='1') Or PRTypeID='0102' Or PRTypeID='0103' ORDER BY PRTypeID;");
            // Sets PriceName to 'RetailPrice' only on rows whose FullName equals the fixed
            // literal; if no row matches, nothing changes.
            str.Append(" UPDATE dbo.Belrator_PriceType SET PriceName='RetailPrice' WHERE FullName='零售价'; ");
            int num1 = 0;
            // Only a negative return from ExecuteSql stops the method, so a batch that touches
            // zero rows still passes.
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(str.ToString()) < num1)
            {
                return result;
            }
            // Empties the builder so it can be reused for the next batch.
            str.Length = 0;
            // PriceTypeID is filled only here, and the price-limit insert below orders by it, so
            // this update must run first.
            str.Append(" Update Belrator_PriceType Set PriceTypeID=PriceType;");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(str.ToString()) < num1)
            {
                return result;
            }
            str = new System.Text.StringBuilder();
            // Replaces every price-limit row for login '00000' with one row per price type. The
            // result of this batch is not checked, so it never stops the method.
            str.Append(" delete from Belrator_UserPriceLimit WHERE LoginId='00000';  ");
            str.Append("  INSERT INTO Belrator_UserPriceLimit(LoginId,PriceType,FullName )  ");
            str.Append("    select '00000', PriceType,FullName from Belrator_PriceType  order by PriceTypeID     ");
            SQLDBManger.getDbHelper(DbName).ExecuteSql(str.ToString());

            str = new System.Text.StringBuilder();
            // Adds one unit per distinct trimmed Unit1 not already in Belrator_Units, with a new
            // GUID and the current local time as text. For example, ' box' and 'box ' both trim to
            // 'box' and give one row, and none at all if 'box' is already present.
            str.Append(" Insert Into Belrator_Units(UnitID_,UserCode,FullName,Comment,xiwamaxtime)");
            str.Append(" Select NewID() as UnitID_,'' as UserCode,LTrim(RTrim(Unit1)) AS FullName,'' as Comment ,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            str.Append(" From xw_PtypeUnit where LTrim(RTrim(Unit1)) Not In");
            str.Append(" (Select Distinct FullName From Belrator_Units)");
            str.Append(" Group By LTrim(RTrim(Unit1));");
            if (SQLDBManger.getDbHelper(DbName).ExecuteSql(str.ToString()) < num1)
            {
                return result;
            }
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // Runs the stored procedure through sql_table_run; a false result ends the method.
            if (!SQLDBManger.getDbHelper(DbName).sql_table_run("pr_Belrator_Updateunitsprice"))
            {
                return result;
            }
            // Any other typeid returns true after the SQL Server steps, without touching SQLite.
            if (typeid == "2")
            {
                string sqlstr = "";
                // Parents '00001' and '00002' are rewritten to '00000' so those subtrees become
                // roots. Type is '1' for '0000200005', '2' for '0000100009' and '0' otherwise. The
                // pattern '0000200005' has no %, so it matches that ID only.
                sqlstr = "  Select '00001' as STypeID_,ATypeID as TypeID_, case when ParId='00001' then '00000' when ParId='00002' then '00000'  else parid end as ParID,Leveal,ASonnum as Sonnum,Soncount,AUserCode as UserCode  " +
                    "  ,AFullName as FullName,ANamePy AS NamePy,AComment as Comment,updatetag IxveRixMaxNumber,case when ATypeID='0000200005'  then '1' when ATypeID='0000100009' then '2' else '0' end Type " +
                     "  From AType  Where (ATypeID like '0000100003%' " +
                     "    or ATypeID like '0000100004%' OR ATypeID like '0000200005'  or ATypeID like '0000100009%'  )  " +
                     "  and Deleted='0';  ";

                // Each SQLiteDataFill call gets the helper, the query, the target SQLite table,
                // connectstr and EditionName. A false result skips every later fill, and this
                // method does nothing to undo the fills already done.
                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "AType", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }
                // Same shape as the AType query, but for IDs under '0000400003', with parent
                // '00004' rewritten to root '00000'.
                sqlstr = "  Select '00001' as STypeID_,ATypeID as TypeID_, case when ParId='00004' then '00000' else parid end as ParID,Leveal,ASonnum as Sonnum,Soncount,AUserCode as UserCode  "
                    +
                     "  ,AFullName as FullName,ANamePy AS NamePy,AComment as Comment,updatetag IxveRixMaxNumber  From AType  Where  ATypeID like '0000400003%' " +
                     "        and Deleted='0';  ";

                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "FeiYong", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }
                // Takes IDs under '0000300003' and rewrites parent '00003' to '00000', and adds an
                // empty type column that the FeiYong query lacks.
                sqlstr = "  Select '00001' as STypeID_,ATypeID as TypeID_, case when ParId='00003' then '00000' else parid end as ParID,Leveal,ASonnum as Sonnum,Soncount,AUserCode  as UserCode  "
                    +
                     "  ,AFullName as FullName,ANamePy AS NamePy,AComment as Comment,updatetag IxveRixMaxNumber ,'' type  From AType  Where  ATypeID like '0000300003%' " +
                     "        and Deleted='0';  ";

                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Income", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }
                // Leaves out product '00000' and stopped or deleted products. BarCode comes from
                // the xw_PtypeBarCode row with UnitID '0' and OrdID '0', or '' when there is none.
                // All price columns are sent as '0'.
                sqlstr = " Select A.PTypeID as TypeID_,ParID,Leveal,psonnum as Sonnum,Soncount,pUserCode as UserCode,IsNull(C.BarCode,'') as BarCode,pFullName as FullName,Standard,Type,  Area,pnamepy AS NamePy,IsNull(UseFulLifeDay,0) as UseLifeDay,'' as PerMitNo,'' as ColorIdList,'' as SizeIdList,'0' as Preprice1,'0' as Preprice2, " +
                     " '0' as Preprice3,'0' AS RetailPrice,'0' as BuyPrice,'0' as MinSalePrice,PComment AS Comment,a.ROWINDEX,'' IssueDate,A.updatetag  IxveRixMaxNumber,'' Vendor,HaveStandard,NoStandard,'' SizeGroupid,'' ColorGroupid," +
                     " '' BTypeID_,'' BarPlan " +
                     " From PType A " +
                     " Left Join xw_PtypeBarCode C On C.PTypeID=A.PTypeID and C.UnitID='0' and C.OrdID='0'  LEFT JOIN Belrator_PtypeStockStandards p ON a.ptypeid=p.PtypeId " +
                     "   where A.PTypeID<>'00000'  and A.isstop='0' and A.deleted='0' ";

                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "PType", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }
                // UnitNum is OrdID+1, so ordinal 0 becomes unit 1. Units are matched by trimmed
                // name, which relies on the insert above. unitprice comes from Belrator_PTypeUnits
                // by product and unit ID, and is null when no row matches.
                sqlstr = "  select kk.*,f.unitprice from "
                    + " (Select A.PTypeID as PTypeID_,B.UnitID_,OrdID+1 as UnitNum,B.FullName as UnitName, "
                    + "      C.URate as UnitRate,'0' as RateType,IsBase as IsDefault,C.Comment as Comment "
                    + " From PType A,Belrator_Units B,xw_PtypeUnit C "
                    + " where A.PTypeID = C.PTypeID "
                    + " And B.FullName = LTrim(RTrim(C.Unit1)))kk "
                    + " left join Belrator_PTypeUnits f on kk.PTypeID_=f.PTypeID_ and kk.UnitID_=f.UnitID_  ";

                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "PTypeUnit", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }
                // The barcode row is linked to its unit by B.OrdID=C.UnitID, and SysRow is '1'
                // only for barcodes whose OrdID is '0'.
                sqlstr = " Select B.PTypeID as PTypeID_,C.BarCode as FullBarCode,'' as ColorID,'' as ColorBar,'' as SizeID,'' as SizeBar,A.UnitID_, " +
                    " Case C.OrdID When '0' Then '1' Else '0' End AS SysRow, '' AS Comment " +
                    " From Belrator_Units A,xw_PtypeUnit B,xw_PtypeBarCode C where A.FullName = LTrim(RTrim(B.Unit1)) " +
                    " and B.PTypeID=C.PTypeID and B.OrdID=C.UnitID";

                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "PTypeBarCode", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }

                // PriceType comes from xw_P_PtypeBPrice through xw_P_PriceType, or '' when none is
                // linked. Area is sent both as Area and as address, and DefInput is sent as
                // ETypeID.
                sqlstr = " Select '00001' as STypeID_, A.BTypeID as TypeID_,ParID,Leveal,Bsonnum as Sonnum,Soncount,BUserCode as UserCode,BFullName as FullName,Area,Telandaddress as Tel, " +
                    "  Person,MoPhone,PostCode,TaxNumber,BankAccounts as BankAccount,BankAndAcount as BankName,Fax,Email,bNamePy as NamePy, isnull(B.PRTypeID,'') as PriceType,BComment as Comment," +
                    " a.ROWINDEX,ARTotal,APTotal,SKQX AS ArApDate,'0' as IsClient,Area address ,'0' AS ZT,A.updatetag  IxveRixMaxNumber,a.DefInput ETypeID  " +
                     " From BType A left join xw_P_PtypeBPrice C on C.BTypeID=A.BTypeID left join xw_P_PriceType B on B.PRTypeID=C.PRTypeID " +
                     "  where A.BTypeID<>'00000' and A.deleted='0' and a.isstop='0' ";

                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "BType", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }

                // The row '00000' is not excluded; it is sent with IsEmployee '0', and every other
                // row gets '1'.
                sqlstr = " Select '00001' as STypeID_,Case when ETypeID='00000' Then '0' Else '1' End as IsEmployee, ETypeID as TypeID_,ParID,Leveal,Esonnum as Sonnum,Soncount,EUserCode as UserCode,EFullName as FullName,Tel,address as Area,Birthday,eNamePy AS NamePy,EComment AS Comment,updatetag  IxveRixMaxNumber,RowIndex RowIndex From Employee where deleted='0' and isStop='0'";

                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Employee", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }

                sqlstr = " Select '00001' as STypeID_,KTypeID as TypeID_,ParID,Leveal,Ksonnum as Sonnum,Soncount,KUserCode as UserCode,KFullName as FullName,KNamePy AS NamePy,KComment AS Comment,updatetag  IxveRixMaxNumber,RowIndex RowIndex From Stock where deleted='0' and isStop='0' ";

                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Stock", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }

                // Departments whose parid is '0' are left out.
                sqlstr = " Select '00001' as STypeID_,DTypeID as TypeID_,ParID,Leveal,Dsonnum as Sonnum,Soncount,DUserCode as UserCode,DFullName as FullName,DNamePy AS NamePy,DComment AS Comment,updatetag  IxveRixMaxNumber,RowIndex RowIndex From Department where deleted='0' and parid<>'0' ";

                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Department", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }

                // Style 120 gives 'yyyy-mm-dd hh:mi:ss'. OutFactoryDate fills both ProduceDate and
                // InOutFactoryDate, and ValidDate is empty.
                sqlstr = " Select KTypeID as KTypeID_,PTypeID as PTypeID_,Qty,Price,Total,'' as ColorID,'' as SizeID, JobNumber as GoodsNumber, " +
                   " convert(varchar(100),OutFactoryDate,120) as ProduceDate,'' as ValidDate, convert(varchar(100),OutFactoryDate,120) as InOutFactoryDate, GoodsOrder,'0' as IsPrivateAdd From GoodsStocks";

                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "GoodsStocks", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }

                // VipPrice is tested before DiscountCard, so a card type with both set to '1' gets
                // DisType 'VipPrice'; one with neither set gets ''.
                sqlstr = "SELECT CardTypeID AS VipTypeID,CardTypeName AS VipCardName, CASE WHEN VipPrice='1' THEN 'VipPrice' WHEN DiscountCard='1' THEN  'Discount' ELSE '' END AS DisType, " +
                  "CASE WHEN VipPrice='1' THEN '会员价' WHEN DiscountCard='1' THEN '折扣卡' ELSE '无优惠' END AS DisName,'' as PriceType,'' as PriceName, Integral AS VipCardJF,Comment FROM VIPCardTypes;";

                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Belrator_VipCardType", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }

                // Only cards with CardState '0' are copied, and SexType is the same fixed literal
                // on every row. The update tag is named xiwamaxnumber here, not IxveRixMaxNumber.
                sqlstr = "SELECT CardID AS VipCardID,CardNo AS VipCardNO,HolderName AS VipPerson,'' as NamePy," +
                  " BTypeID,CardTypeID AS VipTypeID,'男' AS SexType,HolderBirthday as VipBirthday, HolderTel AS VipTel,HolderAdd AS VipAddress,'' AS PostCode,HolderID AS VipIDCard,'' AS Distribute," +
                  " HandOutDate as CreateDate,ValidDate AS EndDate,''as VipCardName,'' as VipCardName,Comment,updatetag  xiwamaxnumber FROM VIPCards WHERE CardState='0';";

                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Belrator_VipCardInfo", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }
                //备注类别
                sqlstr = "select mtypeid TypeID_,parid ParID,leveal Leveal,msonnum Sonnum,soncount Soncount,musercode UserCode,mfullname FullName "
                    + " ,mcomment Comment,deleted deleted,rowindex RowIndex,updatetag tag "
                    + "    from mtype ";
                // Copies every mtype row with no Deleted filter and passes the flag on in a column
                // named deleted.
                result = SQLiteFill.SQLiteDataFill(SQLDBManger.getDbHelper(DbName), sqlstr, "Belrator_Comment", connectstr, EditionName);
                if (!result)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sums confirmed sales by customer, product, type label and base unit between two dates.
        /// getUserPower overwrites the PNum, BNum and ENum arguments, so the caller's values for
        /// them do not survive.
        /// </summary>
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder str = new StringBuilder();
            string ptypeug = "";
            string ptypeug1 = "";
            string ptypeug2 = string.Empty;
            // With PNum "1" the report is driven from every product in PType. Otherwise it is
            // driven from the user's Belrator_PRight rows.
            if (PNum == "1")
            {
                ptypeug = " PType W ";
                ptypeug1 = " BB.pTypeID=w.ptypeId";
                ptypeug2 = "  BB.pTypeID=W.ptypeId";
            }
            else
            {
                // The user test is in the ON clause, so another user's rights rows survive this
                // join with P null; the WHERE on p.ptypeId then drops them.
                ptypeug = " Belrator_PRight W left join PType P on W.RightID=P.ptypeId and w.Etypeid='" + EscapeSql(UserId) + "'";
                ptypeug1 = " BB.pTypeID=w.rightid";
                ptypeug2 = "   BB.pTypeID=p.ptypeId";
            }
            string btypeug = "";
            string btypeug1 = "";
            // With BNum "1" there is no customer restriction. Otherwise the customer filter is
            // spliced in after the BB join condition.
            if (BNum == "1")
            {
                btypeug = "  ";
                btypeug1 = "";
            }
            else
            {
                // Because this text follows the ON clause of the BB join, it adds Belrator_BRight
                // as another FROM source. The WHERE test bb.BTypeID=bbb.btypeId then keeps only
                // rows whose customer is in the user's rights.
                btypeug = " ,Belrator_BRight wb left join btype bbb on bbb.btypeId=wb.RightID and wb.Etypeid='" + EscapeSql(UserId) + "' ";
                btypeug1 = " and bb.BTypeID=bbb.btypeId";
            }
            // BillDate is always empty. Price is Total divided by Qty, but when the summed Qty is
            // 0.00 the summed Total is shown instead. For example, Qty 4 and Total 10 give 2.50,
            // while Qty 2 and -2 sum to 0 and show the Total.
            str.Append(" Select ''  BillDate,BB.BTypeID AS BTypeID_,BB.BUserCode as BTypeCode,bb. PStandard,bb. PType,BB.BFullName as BTypeName,   ");
            str.Append(" BB.PTypeID AS PTypeID_,BB.PUserCode as PTypeCode,BB.PFullName as PTypeName,   ");
            str.Append(" BB.Types as Type, BB.Unit1 as Unit,sum(Cast( BB.Qty as decimal(18,2))) Qty, CASE WHEN   sum(Cast( BB.Qty as decimal(18,2)))='0.00' THEN  sum(cast(BB.Total as decimal(18,2))) ");
            str.Append("  ELSE sum(cast(BB.Total as decimal(18,2)))/ sum(Cast( BB.Qty as decimal(18,2))) ");
            str.Append("   end Price,   sum(cast(BB.Total as decimal(18,2))) Total    From  " + ptypeug + " ");
            str.Append(" left join  ( Select A.Date,BT.BTypeID,BT.BUserCode,BT.BFullName, ");
            str.Append("  P.PTypeID,P.PUserCode,p.Standard AS PStandard,p.Type AS PType,P.PFullName, ");
            // The inner WHERE admits only VchType '11', so every row gets the first label.
            str.Append("  Case A.VchType When '11' Then '销售' Else '退货' End as Types,");
            str.Append("  PU.Unit1,  ");
            // Qty and DiscountTotal are negated and turned into two-decimal strings; the outer
            // query casts them back to decimal before summing.
            str.Append(" CASE WHEN Cast(-B.Qty  as int)=-B.Qty  THEN Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20)) END  as Qty, ");
            str.Append(" CASE WHEN Cast(B.DiscountPrice as bigint)=B.DiscountPrice THEN Cast(Cast(B.DiscountPrice as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.DiscountPrice as decimal(18,2)) as varchar(20)) END as Price, ");
            str.Append(" CASE WHEN Cast(-B.DiscountTotal  as bigint)=-B.DiscountTotal  THEN Cast(Cast(-B.DiscountTotal  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(-B.DiscountTotal  as decimal(18,2)) as varchar(20)) END as Total  ");
            str.Append("  From DlyNdx A,DlySale B,PType P,xw_PtypeUnit PU,BType BT ");
            // Only vouchers with RedWord 'F', RedOld 'F' and Draft '2' are counted.
            str.Append("  Where (A.VchType='11' ) and A.RedWord='F' and RedOld='F' and A.Draft='2' ");
            str.Append("  and A.Vchcode=B.Vchcode and B.PTypeID=P.PTypeID And P.Deleted='0' ");
            str.Append("  and PU.IsBase='1' and PU.PTypeID=P.PTypeID AND BT.BTypeID=A.BTypeID ");
            // Dates are compared as the text supplied. The ID filters are prefix LIKEs, so an
            // empty ID matches all rows, and '00001' matches both '00001' and '0000100002'.
            str.Append("  and A.Date>='" + EscapeSql(BeginDate) + "' and A.Date<='" + EscapeSql(EndDate) + "'  ");
            str.Append("  and P.PTypeID LIKE '" + EscapeSql(PTypeID_) + "%' and BT.BTypeID  Like '" + EscapeSql(BTypeID_) + "%'  ");
            str.Append("  And A.KTypeID like '" + EscapeSql(KTypeID_) + "%' and A.ETypeID like '" + EscapeSql(ETypeID) + "%'    ");
            // BB is left joined, so products with no sales in range produce null BB columns and
            // are dropped by the WHERE below.
            str.Append(" ) BB  on " + ptypeug1 + " " + btypeug + " ");
            str.Append(" where   " + ptypeug2 + " " + btypeug1 + "    ");
            // Date is not grouped, so each customer, product, label and unit gives one row for the
            // whole range.
            str.Append(" group by  BB.BTypeID ,BB.BUserCode,bb. PStandard,bb. PType,BB.BFullName ,    BB.PTypeID ,BB.PUserCode ,BB.PFullName ,  BB.Types , BB.Unit1     ");
            dt = SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt);
            return dt;
        }
        /// <summary>
        /// 自定义表查询
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_,string LoginID,string DbName)
        {
            // Lists stock per product and warehouse with summed quantity, average price and total.
            // getUserPower fills the class fields here, and only KNum is read afterwards.
            DataTable dt = new DataTable();
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder str = new StringBuilder();
            string sortString = "";
            // SortID "1"/"2" order by summed quantity, "3"/"4" by total, and "5"/"6" by average
            // price, descending then ascending. A null or any other value gives no ORDER BY.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    sortString = " order by Sum(GS.Qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    sortString = " order by Sum(GS.Qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    // The quantity is cast to int first, so a sum of 0.4 counts as 0 and gets sort
                    // key 0, and no division happens.
                    sortString = " order by case when cast(Sum(GS.Qty) as int)=0 then 0 else Sum(GS.Total) end desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    sortString = " order by case when cast(Sum(GS.Qty) as int)=0 then 0 else Sum(GS.Total) end asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    sortString = " order by case when cast(Sum(GS.Qty) as int)=0 then 0 else Sum(GS.Total)/Sum(GS.Qty) end desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    sortString = " order by case when cast(Sum(GS.Qty) as int)=0 then 0 else Sum(GS.Total)/Sum(GS.Qty) end asc  ";
                }
            }
            string tableGoodsStocks="";
            // Login '00000', or KNum "1", sees all warehouses. Any other user sees only warehouses
            // with a Belrator_KRight row. Each branch ends with "where" or "and" so the fixed
            // conditions below can follow.
            if(LoginID=="00000")
            {
                tableGoodsStocks=" ,GoodsStocks GS where ";
            }
            else if (KNum == "1")
            {
                tableGoodsStocks = " ,GoodsStocks GS where ";
            }
            else
            {
                tableGoodsStocks = "   , GoodsStocks GS, Belrator_KRight WK  where WK.RightID=s.KTypeID and WK.Etypeid='" + EscapeSql(LoginID) + "' and ";
            }
            str.Append("Select  P.PTypeID as PTypeID_,P.PFullName as PTypeName, P.Standard PStandard  , P.Type  PType,  s.KTypeID as KTypeID_,s.KFullName as KTypeName,  PU.Unit1 as Unit, ");
            str.Append("  CASE WHEN Cast(Sum(GS.Qty)  as int)=Sum(GS.Qty)  THEN Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20)) END as Qty,   ");
            // When the summed quantity truncates to 0, both Price and Total are '0', whatever
            // Total holds. For example, Qty 0.4 with Total 5 shows Price '0' and Total '0'.
            str.Append("  CASE WHEN Cast(Sum(GS.Qty) AS int) =0  THEN  '0' else  CASE WHEN Cast(Sum(Total)/Sum(GS.Qty) as int)=Sum(Total)/Sum(GS.Qty) THEN Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20)) END end as Price, ");
            str.Append("  CASE WHEN Cast(Sum(GS.Qty) AS int) =0  THEN  '0' else  CASE WHEN Cast(Sum(Total) as int)=Sum(Total) THEN Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20)) END end  as Total  ");
            // A stock row whose own product has Psonnum '0' must equal PTypeID_ exactly. A row
            // whose product has any other Psonnum matches by prefix. KTypeID_ always matches by
            // prefix.
            str.Append("  From PType P,Stock S,xw_PtypeUnit PU  " + tableGoodsStocks + " GS.PTypeID=P.PTypeID and GS.KTypeID=s.KTypeID And P.Deleted='0' and PU.IsBase='1' and PU.PTypeID=P.PTypeID and ((GS.PTypeID ='" + EscapeSql(PTypeID_) + "' and P.Psonnum='0')  Or (GS.PTypeID Like '" + EscapeSql(PTypeID_) + "%' and P.Psonnum<>'0')) and GS.KTypeID Like '" + EscapeSql(KTypeID_) + "%' Group By P.PTypeID,s.KTypeID,s.KFullName,P.PFullName,PU.Unit1,P.Standard , P.Type    " + sortString);

            return SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt);

        }

        /// <summary>
        /// 自定义表查询
        /// </summary>
        /// <returns></returns>
        public DataTable GetQiChuDatA(string DbName, string BTypeID_)
        {
            // Returns one row whose QiChuTotal is ARTotal00Year minus APTotal00Year for this exact
            // BTypeID, as a two-decimal string. With no matching row, SUM over no rows yields
            // null.
            DataTable dt = new DataTable();
            string str = "select   Cast(Cast(sum(ARTotal00Year -APTotal00Year)as decimal(18,2)) as varchar(20))  AS QiChuTotal  from btype where btypeid='"+EscapeSql(BTypeID_)+"' ";
            return SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt);
        }
        /// <summary>
        /// Same lookup with the sign reversed. For AR 300 and AP 120, GetQiChuDatA returns '180.00'
        /// and this method returns '-180.00'.
        /// </summary>
        public DataTable GetQiChuyingfu(string DbName, string BTypeID_)
        {
            string str = "select   Cast(Cast(sum(APTotal00Year-ARTotal00Year)as decimal(18,2)) as varchar(20))  AS QiChuTotal  from btype where btypeid='" + EscapeSql(BTypeID_) + "' ";


            DataTable dt = new DataTable();
            dt = SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt);
            
            return dt;


        }

        /// <summary>
        /// 期初
        /// </summary>
        /// <returns></returns>
        public DataTable GetBeforeData(string DbName, string BTypeID_, string BeginDate)
        {
            // Sums Dlya movements dated before BeginDate for BTypes starting with the prefix,
            // leaving out vouchers with RedOld other than 'F'. '0000100005' and '0000100009' add
            // and the other two IDs subtract. For example, 100 on '0000100005' and 40 on
            // '0000200001' give '60.00'.
            DataTable dt = new DataTable();
            StringBuilder str = new StringBuilder();
            str.Append("SELECT  Cast(Cast(SUM(ISNULL(FaShengTotal,'0'))as decimal(18,2)) as varchar(20)) AS FaShengTotal  FROM ");
            str.Append(" (SELECT CASE  ");
            str.Append(" WHEN Dlya.atypeid='0000100005' THEN Dlya.total ");
            str.Append(" WHEN Dlya.atypeid='0000100009' THEN Dlya.total ");
            str.Append(" WHEN Dlya.atypeid='0000200001' THEN -Dlya.total ");
            str.Append(" WHEN Dlya.atypeid='0000200005' THEN -Dlya.total END AS FaShengTotal ");
            str.Append(" FROM Dlya,Dlyndx "); 
            str.Append(" WHERE Dlya.vchcode=Dlyndx.Vchcode and Dlyndx.RedOld='F' ");
            // The WHERE admits only the four IDs the CASE handles, so every row gets a value.
            // ISNULL covers single rows only, and with no rows at all the sum is still null.
            str.Append(" AND Dlya.btypeid LIKE '" + EscapeSql(BTypeID_) + "%'  AND Dlyndx.date<'" + EscapeSql(BeginDate) + "'     AND (Dlya.atypeid='0000100005' or Dlya.atypeid='0000200001'   or Dlya.atypeid='0000100009' or Dlya.atypeid='0000200005')    ) Dt");
            return SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt);
        }
        /// <summary>
        /// Builds the same sum as GetBeforeData, with the same signs, but without ISNULL; SQL SUM
        /// already skips nulls.
        /// </summary>
        public DataTable GetBeforeyingfu(string DbName, string BTypeID_, string BeginDate)
        {
            string str = "SELECT  Cast(Cast(SUM(FaShengTotal)as decimal(18,2)) as varchar(20)) AS FaShengTotal  FROM  (SELECT  CASE WHEN "
                        + "Dlya.atypeid='0000100005' THEN Dlya.total WHEN Dlya.atypeid='0000100009' THEN Dlya.total "
                        + "WHEN Dlya.atypeid='0000200001' THEN -Dlya.total WHEN Dlya.atypeid='0000200005' THEN -Dlya.total END "
                        + "AS FaShengTotal FROM Dlya,Dlyndx WHERE Dlya.vchcode=Dlyndx.Vchcode and Dlyndx.RedOld='F' "
                        + "AND Dlya.btypeid LIKE '" + EscapeSql(BTypeID_) + "%'  AND Dlyndx.date<'" + EscapeSql(BeginDate) + "'    AND (Dlya.atypeid='0000100005' or"
                        + " Dlya.atypeid='0000200001'   or Dlya.atypeid='0000100009' or Dlya.atypeid='0000200005')    ) Dt";
            
            DataTable dt = new DataTable();
            dt = SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt);
            return dt;
        }

    }
}
