/*
 * Serves a phone client with data from one database: each override builds a T-SQL string or a
 * parameter dictionary and runs it through the helper returned by SQLDBManger.getDbHelper(DbName).
 * It then returns the first result table, a yes/no flag or a type id. Every text value placed into
 * SQL goes through SqlText, which doubles single quotes, or through SqlLiteral, which also wraps
 * the value in quotes. The read methods cover stock by location and by batch, goods tracking
 * through bills, daily and monthly sales, serial lookup and voucher-state counts. InsertPtype and
 * AddBtype call insert procedures and then run follow-up writes keyed on the id they read back.
 * GetListTrack must call getUserPower before it builds its joins, because the permission fields it
 * reads are filled there.
 */
namespace DBUtility.PhoneInterface {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using DBUtility.DBManager;
    using Model.JsonClass;
    using Model;

    public partial class PELTEZA : DBUtility.PhoneInterface.BasePhoneInterface {
        
        //获取库存报表
        public override DataTable GetStockCargoReport(string DbName, string KTypeID_, string LoginID, string CargoID){
            // This empty table is replaced by the query result, so it only matters if the query
            // line throws.
            DataTable StockCargoReport = new DataTable();
            StringBuilder StockCargoReportSql = new StringBuilder();
            // Groups GoodsStocks rows per location, product and store, with a left join to
            // klocation for the location and to Cstype for the vendor name. UQty splits the summed
            // quantity into secondary and base units. It is empty when Unit2 is blank or UnitRate1
            // casts to 0. Example: Sum(Qty)=25 and UnitRate1=12 give 25/12=2 and 25%12=1, so the
            // result is "2"+Unit2+"1"+Unit1. Both branches of the Qty, Price and Total CASEs
            // format to two decimals as text. Price is Sum(Total)/Sum(Qty).
            StockCargoReportSql.Append(" SELECT klocation.typeid " + " CargoID"
                + ",klocation.FullName CargoName"

                + ",P.TypeID as PTypeID_,p.UserCode PTypeCode,P.FullName as PTypeName  "
                + ", s.TypeID as KTypeID_, s.FullName as KTypeName"
                + ",P.Standard Standard  , P.Type  Type,p.unit1  as Unit,p.ProArea  Area,p.permitno PerMitNo, CT.FullName Vendor  , "
              + "   CASE WHEN LEN(ISNULL(P.Unit2,''))='0' THEN '' WHEN CAST(p.UnitRate1 AS INT)=0 THEN '' ELSE   "
                 + " CASE when   "
                 + " CAST(Cast( Cast( Sum(GS.Qty) AS DECIMAL(18,2))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(18,2)) as int) AS  varchar(20))='0' THEN '' ELSE  "
                 + "  CAST(Cast(IsNull(Sum(GS.Qty)/p.UnitRate1,'0') as int) AS  varchar(20)) +p.unit2+   "
                 + "  CAST(Cast( Cast( Sum(GS.Qty) AS DECIMAL(18,2))as int)  %  Cast( Cast(p.UnitRate1 AS DECIMAL(18,2)) as int) AS  varchar(20)) + P.Unit1 end end " + " as UQty"
                 + ", CASE WHEN Cast(Sum(GS.Qty)  as int)=Sum(GS.Qty)  THEN Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20))   "
                 + "  ELSE Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20))  END "
                + " as Qty"
                + ", CASE WHEN Cast(Sum(Total)/Sum(GS.Qty) as int)=Sum(Total)/Sum(GS.Qty)  "
                + " THEN Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20))"
                + "   ELSE Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20)) END "
                + " as Price,"
                + " CASE WHEN Cast(Sum(Total) as int)=Sum(Total)"
                + "  THEN Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20))"
                + "  ELSE Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20)) END "
                + " as Total "

                  + " From GoodsStocks GS"
                  + " LEFT JOIN  klocation ON rec=gs.GRec,"
                + "PType P"
                  + "  Left Join Cstype CT On CT.Rec=P.Area "
                + ",Stock S "
                + " Where GS.PRec=P.Rec and GS.KRec=s.Rec And P.Deleted='0'"
                + "  and  klocation.typeid like '" + SqlText(CargoID.ToString()) + "%' "
                  + "   and s.TypeID Like  '" + SqlText(KTypeID_.ToString()) + "%'"
                  + "  and GS.Qty!='0' "

                + " Group By P.Unit2,p.UnitRate1,klocation.typeid,p.ProArea,p.permitno,p.UserCode, klocation.FullName "
                   + " ,ct.FullName,P.TypeID,s.TypeID,s.FullName,P.FullName,p.unit1,P.Standard , P.Type ");
            // CargoID and KTypeID_ are used as LIKE prefixes, so an empty value matches every
            // code; Tables[0] is the single result set.
            StockCargoReport = SQLDBManger.getDbHelper(DbName).Query(StockCargoReportSql.ToString()).Tables[0];
            return StockCargoReport;
        }
        
        //获取商品追踪
        public override DataTable GetListTrack(string DbName, string KTypeid, string PTypeid, string JobNumber, string BeginDate, string EndDate, string LoginId)
        {
            // Fills PNum, KNum and the other permission fields by reference; PNum and KNum are
            // read below to decide whether rights tables restrict the joins.
            getUserPower(DbName, LoginId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder SelSql = new StringBuilder();
            string sql = "";
            string sqlstcok = "";
            string where= "";
            // Each nonblank filter adds an AND clause that matches by prefix. For example, KTypeid
            // "00001" becomes s.typeid LIKE '00001%'. Blank filters add nothing, so all rows pass
            // that filter.
            if (KTypeid.ToString().Trim() != "")
            {
                where = where + "  AND s.typeid LIKE '" + SqlText(KTypeid) + "%'  ";  
            }  
            if (PTypeid.ToString().Trim() != "")
            {
                where = where + "  and  ptype.typeid  like '" + SqlText(PTypeid) + "%'   ";  
            }
            if (JobNumber.ToString().Trim() != "")
            {
                where = where + "  and  m.jobnumber LIKE '" + SqlText(JobNumber) + "%'    ";  
            }
            #region 用户权限
            // The login "00000" takes the plain product join and the whole stock table without
            // reading PNum or KNum.
            if (LoginId == "00000")
            {
                // sql holds the table and ON condition that follows "INNER join" in the query;
                // sqlstcok holds the FROM body of derived table s.
                sql = " ptype on ptype.rec=m.prec  ";
                sqlstcok = " stock ";
            }
            else
            {
                // When PNum is "1" the product join has no rights filter.
                if (PNum == "1")
                {
                    sql = " ptype on ptype.rec=m.prec ";
                }
                else
                {
                    // The inner join to Belrator_PRight keeps only products whose typeid has a
                    // rights row for this login.
                    sql = " ptype on ptype.rec=m.prec INNER join  Belrator_PRight W  on W.RightID=ptype.typeId and w.Etypeid='" + SqlText(LoginId) + "' ";
                }
                // When KNum is "1" every store row feeds derived table s.
                if (KNum == "1")
                {
                    sqlstcok = " stock ";
                }
                else
                {
                    // This fragment carries its own WHERE, pairing Belrator_KRight with stock, so
                    // derived table s keeps only stores with a rights row for this login.
                    sqlstcok = "  Belrator_KRight W , stock  where w.RightID=stock.typeid and w.Etypeid='" + SqlText(LoginId) + "'  ";
                }
            }
            #endregion

            // The outer select reads the bill header, and ISNULL puts fixed placeholder text in
            // place of null header fields. CONVERT style 20 cut to varchar(10) keeps only the date
            // part.
            SelSql.Append(" SELECT   BILLNAME,   mx.billid, mx.ptypeid,mx.pfullname,mx.sfullname,mx.pusercode, mx.susercode ,   ISNULL(a.billcode,'帐单号为空') AS billcode, ISNULL(CONVERT(varchar(10), a.billdate, 20),'日期为空') AS billdate, ");
             // Scalar subqueries look up the business unit. Rows with Rec<=0 are excluded, so
             // those bills get empty btypeid and btypeName.
             SelSql.Append("   ISNULL((SELECT typeid FROM   btype e  WHERE  e.rec = a.brec and e.Rec>0),'') AS btypeid, ISNULL((SELECT e.FullName FROM   btype e  WHERE  e.rec = a.brec and e.Rec>0),'') AS btypeName,");
             SelSql.Append("   ISNULL(a.billtype,'类型为空') AS billtype, ISNULL(a.COMMENT,'备注为空') AS COMMENT, ISNULL(x.typeid,'') AS etypeid, ");
             SelSql.Append("  ISNULL(a.billid,'账号为空') AS billid,ISNULL(a.redword,0) AS redword, ISNULL(mx.qty,0) AS qty,ISNULL(Rtrim(mx.jobnumber),'') AS jobnumber, ");
             SelSql.Append("   ISNULL(Rtrim(mx.germjobnumber),'') AS germjobnumber,ISNULL(Rtrim(mx.checkreportno),'') AS checkreportno, ");
             SelSql.Append("   ISNULL(mx.costprice,0) AS costprice,CONVERT(varchar(10),mx.validityperiod, 20) validityperiod  ,mx.GRec, a.bille,CONVERT(varchar(10),mx.outfactorydate, 20)  outfactorydate,mx.jobcode,mx.price, ");
             SelSql.Append("  abs(mx.total) total, CASE mx.taxprice  WHEN 0 THEN mx.price ELSE mx.taxprice END taxprice, ");
             SelSql.Append("  CASE mx.taxtotal   WHEN 0 THEN abs(mx.total)  ELSE abs(mx.taxtotal) END taxtotal,mx.ktypeid,   mx.gtypeid,RedWord ");
             SelSql.Append("  FROM     billindex a ");
             // Derived table mx groups the movement rows. For bill types 57 and 21 with a negative
             // summed quantity, the price, total and tax columns take cost price and summed cost
             // total instead of the line's own values.
             SelSql.Append("  INNER JOIN (SELECT   billid, erec,  SUM(qty) AS qty,costprice, jobnumber,germjobnumber, checkreportno, GRec, jobcode, ");
             SelSql.Append("     validityperiod, outfactorydate, CASE WHEN ((billtype IN (57,21))  AND (SUM(qty) < 0)) THEN costprice ELSE m.price END price, ");
             SelSql.Append("    CASE  WHEN ((billtype IN (57,21))   AND (SUM(qty) < 0)) THEN SUM(costtotal)  ELSE m.total   END total, ");
             SelSql.Append("   CASE   WHEN ((billtype IN (57,21))   AND (SUM(qty) < 0)) THEN costprice ELSE m.taxprice  END taxprice, ");
             SelSql.Append("    CASE    WHEN ((billtype IN (57,21)) AND (SUM(qty) < 0)) THEN SUM(costtotal)  ELSE m.taxtotal  END taxtotal, ");
             SelSql.Append("   s.typeid ktypeid,  ptype.typeid ptypeid,ptype.fullname pfullname,s.fullname sfullname,ptype.usercode pusercode,s.usercode susercode,  ");
             // gtypeid is set only when grec<=1. It left-pads grec to five characters, so grec 1
             // gives "00001". For larger grec the CASE has no ELSE and yields NULL.
             SelSql.Append("    case when grec<=1 then isnull(REPLICATE('0',5-len( cast(grec as varchar))),'')+cast(grec as varchar) end  gtypeid ");
             SelSql.Append("    FROM     inoutstocktable m                ");
             // The text in sqlstcok becomes the FROM body of this derived table.
             SelSql.Append("    INNER JOIN (SELECT rec,typeid,fullname,usercode from  " + sqlstcok + ") s ");
             SelSql.Append("   ON m.krec = s.rec  ");
             // sql supplies the product table, its ON condition and, when restricted, the rights
             // join.
             SelSql.Append("    INNER join  " + sql);
             // 0=0 is always true, so this condition lets every row through; the appended filters,
             // which all start with AND, do the filtering.
             SelSql.Append("      WHERE     (0=0 or m.officeid = 0)   " + where + "");
             // m.qty and the other line columns are in the GROUP BY, so SUM only merges rows that
             // match on every grouped column.
             SelSql.Append("  GROUP BY m.billtype,m.billid,m.erec,m.qty,m.costprice,GRec, ");
             SelSql.Append("             m.jobnumber,m.germjobnumber,ptype.typeid,ptype.fullname,s.fullname , m.checkreportno,s.usercode,ptype.usercode,m.jobcode,m.validityperiod,m.prec,m.krec,m.outfactorydate, ");
             SelSql.Append("             m.ord,m.price,m.total,m.taxprice,m.grec,m.taxtotal,s.typeid) AS mx ");
             SelSql.Append("       ON mx.billid = a.billid ");
             SelSql.Append("       LEFT JOIN employee x ");
             SelSql.Append("         ON mx.erec = x.rec ");
             SelSql.Append("        LEFT JOIN BILLTYPE ON a.billtype=BILLTYPE.BILLTYPE ");
             // Drops bills whose business unit appears in dbo.fn_BtypeNotInValid(0).
             SelSql.Append("          where a.BRec not in (select REC from dbo.fn_BtypeNotInValid(0)) ");
             SelSql.Append("    ORDER BY auditingdate ");

             // Rows come back ordered by auditingdate.
             return SQLDBManger.getDbHelper(DbName).Query(SelSql.ToString()).Tables[0];
        }

        #region 判断订单状态
        /// <summary>
        /// 判断订单状态
        /// </summary>
        public override bool ifoverExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder sql = new StringBuilder();
            // Only bill types "7" and "8" build a query. It counts orderindex rows for this
            // voucher whose orderstate is '1'.
            if (billtypeid == "7" || billtypeid == "8")
            {
                sql.Append(" SELECT  count(*) AS count FROM orderindex where orderstate='1' and  billid='"+SqlText(vchcode)+"'   ");
            }
            // For any other bill type the builder stays empty, and the method returns false
            // without querying.
            if (sql.Length == 0)
            {
                return false;
            }
            bool flag = false;
            DataTable dtresult = SQLDBManger.getDbHelper(DbName).Query(sql.ToString()).Tables[0];
            // COUNT(*) always returns one row, so the flag becomes true when at least one matching
            // row exists.
            if (dtresult.Rows.Count > 0 && int.Parse(dtresult.Rows[0][0].ToString()) > 0)
            {
                flag = true;
            }
            return flag;
        }
        #endregion
        #region 判断单据是否使用
        /// <summary>
        /// 判断单据是否使用
        /// </summary>
        public override bool ifusedExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder sql = new StringBuilder();

            // Only bill types "7" and "8" are checked; any other type returns false at the
            // empty-builder test.
            if (billtypeid == "7" || billtypeid == "8")
            {
                // Sums ReachQty over the voucher's OrderBill lines. The cast to DECIMAL(10,0) lets
                // int.Parse read the value, and ISNULL turns "no lines" into 0.
                sql.Append(" SELECT  ISNULL(CAST(SUM(ReachQty)  AS DECIMAL(10,0)),0) AS ToQty FROM OrderBill WHERE  billid='" + SqlText(vchcode) + "' ");
            }
            if (sql.Length == 0)
            {
                return false;
            }
            bool flag = false;
            DataTable dtresult = SQLDBManger.getDbHelper(DbName).Query(sql.ToString()).Tables[0];
            // True only when the summed reached quantity is greater than zero.
            if (dtresult.Rows.Count > 0 && int.Parse(dtresult.Rows[0][0].ToString()) > 0)
            {
                flag = true;
            }
            return flag;
        }
        #endregion
        #region 判断单据是否暂存
        /// <summary>
        /// 判断单据是否暂存
        /// </summary>
        public override bool ifztExists(string DbName, string billtypeid, string vchcode)
        {
            StringBuilder sql = new StringBuilder();
            // Unlike the two checks above, every bill type runs a query. Types "7" and "8" count
            // any orderindex row with this billid, whatever its state.
            if (billtypeid == "7" || billtypeid == "8")
            {
                sql.Append("select count(*) count from orderindex ");
                sql.Append(" where billid='"+SqlText(vchcode)+"'    ");

            }
            else
            {
                // Other types count billindex rows for this voucher whose draft flag is '1'.
                sql.Append("select count(*) count from billindex");
                sql.Append(" where billid='"+SqlText(vchcode)+"' and draft='1'");
            }
            bool flag = false;
            DataTable dtresult = SQLDBManger.getDbHelper(DbName).Query(sql.ToString()).Tables[0];
            // True when the count is above zero.
            if (dtresult.Rows.Count > 0 && int.Parse(dtresult.Rows[0][0].ToString()) > 0)
            {
                flag = true;
            }
            return flag;

        }
        #endregion
        //根据T000单据类型仓库查询销售月份了
        public override DataTable GetMonthSaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            StringBuilder SaleInfoSql = new StringBuilder();

            DataTable newdtmanneywithunit = new DataTable();

           
            Dictionary<string, object> sparam = new Dictionary<string, object>();

            string today = "";
            // The "yyyy-MM" format gives a four-digit year, a hyphen and a two-digit month. The
            // same text is passed as both begindate and enddate, so pr_MonthSaleInfo gets the
            // current month.
            today = DateTime.Now.ToString("yyyy-MM");
            sparam["CMODE"] = Cmode;
            sparam["begindate"] = today;
            sparam["enddate"] = today;

            // sql_table_erp runs the named procedure with these parameters; Copy returns a new
            // DataTable with the same schema and rows.
            newdtmanneywithunit = SQLDBManger.getDbHelper(DbName).sql_table_erp("pr_MonthSaleInfo", newdtmanneywithunit, sparam).Copy();

            return newdtmanneywithunit;
        }
        //根据T000单据类型仓库查询销售当天了
        public override DataTable GetTodaySaleInfo(string DbName, string StypeId, string Cmode, string Operatorid)
        {
            StringBuilder SaleInfoSql = new StringBuilder();
            DataTable newdtmanneywithunit = new DataTable();

             Dictionary<string, object> sparam = new Dictionary<string, object>();

            string today = "";
            // The "yyyy-MM-dd" format passes the current day as both bounds to pr_TodaySaleInfo.
            today = DateTime.Now.ToString("yyyy-MM-dd");
            sparam["CMODE"] = Cmode;
            sparam["begindate"] = today;
            sparam["enddate"] = today;

            newdtmanneywithunit = SQLDBManger.getDbHelper(DbName).sql_table_erp("pr_TodaySaleInfo", newdtmanneywithunit, sparam).Copy();

            return newdtmanneywithunit;
        }
        //新增商品
        public override string InsertPtype(string DbName, string BelratorValue){
            string typeid = "";
            Dictionary<string, object> sparam = new Dictionary<string, object>();
          
            DataTable newdtmanneywithunit = new DataTable();
            // The JSON body is deserialized into InsertP, and its properties supply the product's
            // code, names, units, barcode and prices.
            InsertP plList = (InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
            Dictionary<string, object> param = new Dictionary<string, object>();
          
            // Proposes the next Rec as the largest Rec under this ParId plus one. An aggregate
            // always yields one row. If no product has this ParId, MAX is NULL and ToString gives
            // an empty rec.
            string grec = " select max(Rec)+1 as recc from ptype  where ParId='"+ SqlText(plList.Parid) +"' ";
            DataTable dtsRec = SQLDBManger.getDbHelper(DbName).Query(grec).Tables[0];
            string rec ="";
            if (dtsRec.Rows.Count > 0)
            {
                rec = dtsRec.Rows[0][0].ToString();
            }
            param["CurrIndexRec"] = rec;
            param["Parid"] = plList.Parid;
            param["UserCode"] = plList.UserCode;
            param["FullName"] = plList.FullName;
            param["Name"] = plList.FullName;
            param["Standard"] = plList.Standard;
            param["PermitNo"] = "";
            param["TradeMark"] = "";
            param["Area"] = "0";
            param["Unit1"] = plList.Unit1;
            param["Unit2"] = plList.Unit2;
            // The model's UnitRate2 and UnitRate3 feed the procedure's UnitRate1 and UnitRate2,
            // pairing them with Unit2 and Unit3.
            param["UnitRate1"] = plList.UnitRate2;
            param["Unit3"] = plList.Unit3;
            param["UnitRate2"] = plList.UnitRate3;
            // The remaining procedure parameters get fixed defaults; Date and PermitNoPeriod are
            // passed as the text "null", not as a database null.
            param["FirstCheck"] = "0";
            param["usefulLifeMonth"] = "0";
            param["UsefulLifeDay"] = "";
            param["comment"] = "";
            param["BatchStdPrice"] = "0";
            param["RetailStdPrice"] = "0";
            param["BarCode"] = plList.Barcode; 
            param["PYZJM"] = "" ;
            param["Type"] = "";
            param["KindOfQlyCheck"] = "0";
            param["E_Name"] = "";
            param["D_Std"] = "0";
            param["if_tiny"] = "0";
            param["TinyUnit"] = "";
            param["TinyRate"] = "1";
            param["TinyPrice"] = "0"; 
            param["StorageCondition"] = "";
            param["ChymistryName"] = "";
            param["ChymistryPY"] = "";
            param["NamePy"] = plList.NamePy;
            param["Conserve"] = "0";
            param["ProArea"] = "0";
            param["PtypeClassId"] = "0";
            param["TypeStatus"] = "";
            param["WBZJM"] = "0";
            param["ltax"] = "0";
            param["TCway"] = "0";
            param["RecPrice"] = "0";
            param["stopsale"] = "0";
            param["SafeStockDays"] = "0";
            param["UseWay"] = "0";
            param["UseNum"] = "";
            param["Date"] = "null";
            param["ValDateType"] = "";
            param["CostType"] = "";
            param["TypeID"] = "";
            param["nrec"] = "";
            param["PermitNoPeriod"] = "null";
            param["Flags"] = "";
            param["GMPCode"] = "0";
            param["GMPPeriod"] = "0";
            param["CommRetailPriceLimit"] = "0";
            param["Rx"] = "0";
            param["OutStockLaw"] = "0";
            param["ValidityDays"] = "0";
            // Gp_InsertP runs through sql_table_insertqf. A result with at least one row is taken
            // as success, and the first column of the first row is used as the new typeid.
            newdtmanneywithunit = SQLDBManger.getDbHelper(DbName).sql_table_insertqf("Gp_InsertP", newdtmanneywithunit, param).Copy();
            if (newdtmanneywithunit.Rows.Count > 0)
            {
                // The follow-up writes run only when exactly one product has this UserCode. If
                // none or several match, typeid stays empty and that is what the method returns.
                string sql1 = " select typeId from ptype where UserCode='" + SqlText(plList.UserCode) + "' ";

                DataTable dt1 = SQLDBManger.getDbHelper(DbName).Query(sql1).Tables[0];
                if (dt1.Rows.Count == 1)
                {
                    //更新typeid
                    try
                    {
                        // typeid comes from the procedure's result, not from the UserCode lookup,
                        // and it is assigned before any write that could throw.
                        typeid = newdtmanneywithunit.Rows[0][0].ToString();

                        // One batch first deletes every barcode row linked to this product, then
                        // inserts the supplied barcode with ord '1' and UnitIndex '0'. This leaves
                        // the product with exactly one barcode row.
                        string sqlBar = " DELETE PBarCode from PBarCode b inner join Ptype p on b.Prec =p.rec "
                                            + " WHERE P.TYPEID='" + SqlText(typeid) + "' "
                                            + "insert into pbarcode(prec,barcode,ord,UnitIndex) select rec," + SqlLiteral(plList.Barcode) + ",'1','0' from ptype where typeid ='" + SqlText(typeid) + "'";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlBar);
                        // A price row for unit 1 is written only when Unit1 is not blank.
                        // SalePrice1 to SalePrice10 fill Preprice1 to Preprice10, and the other
                        // preset prices are written as 0.
                        if (plList.Unit1.Trim() != "")
                        {
                            string sqlUnit = " insert into ptypeprice(PRec,Unit,Preprice1,Preprice2,Preprice3,Preprice4,  "
                                           + " Preprice5,Preprice6,Preprice7,Preprice8,  Preprice9,Preprice10,Preprice11,Preprice12,  "
                                           + " Preprice13,Preprice14,Preprice15,  vipprice,maxprice,minprice,retailprice,CommRetailPrice)  "
                                           + " values((select rec from ptype where typeid='" + SqlText(typeid) + "'),1," + SqlLiteral(plList.SalePrice1) + "," + SqlLiteral(plList.SalePrice2) + "," + SqlLiteral(plList.SalePrice3) + "," + SqlLiteral(plList.SalePrice4) + ",  "
                                          + " " + SqlLiteral(plList.SalePrice5) + "," + SqlLiteral(plList.SalePrice6) + "," + SqlLiteral(plList.SalePrice7) + "," + SqlLiteral(plList.SalePrice8) + ",  "
                                          + " " + SqlLiteral(plList.SalePrice9) + "," + SqlLiteral(plList.SalePrice10) + ",0,0,  0,0,0,  0," + SqlLiteral(plList.TopSalePrice) + ","
                                          + " " + SqlLiteral(plList.LowSalePrice) + "," + SqlLiteral(plList.RetailPrice) + ",0) ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlUnit);
                        }
                    }
                    catch { }
                }
            }
            // Returns an empty string when the procedure produced no rows or the UserCode check
            // failed.
            return typeid;
        }
        //获取今日数据
        public override DataTable TodayDataa(string DbName, string stypeid, string StartTime, string EndTime)
        {
            StringBuilder TodayDataSql = new StringBuilder();
            // Six single-row subqueries (a to f) are cross-joined into one row. Each keeps only
            // bills with draft '0' and RedWord '0', a BillDate between StartTime and EndTime
            // inclusive, and one BillType. Subqueries a and b sum totalinmoney from BillIndex, and
            // ISNULL makes them '0.00' when nothing matches. Subqueries c to f sum Qty and total
            // from SaleBill or BuyBill details. Those sums have no ISNULL, so they come back NULL
            // when no bill matches.
            TodayDataSql.Append("   select cast(a.receiprmoney as decimal(18,2)) receiprmoney,cast(b.paymoney as decimal(18,2)) paymoney,"
                                + "cast(c.saleqty as decimal(18,2)) saleqty,c.saletotal,"
                                + "d.purchasetotal ,cast(d.purchaseqty as decimal(18,2)) purchaseqty,e.saletuitotal,"
                                + "cast(e.saletuiqty as decimal(18,2)) saletuiqty,f.purtuitotal,cast(f.purtuiqty as decimal(18,2)) purtuiqty from ( "
                                + "  select "
                                + "  Cast(Cast(isnull(sum(totalinmoney),'0.00') as decimal(18,2)) as varchar(20)) as receiprmoney from billindex where draft='0' and RedWord='0' and  (BillType='4' ) "
                                + "   and  BillDate>='" + SqlText(StartTime) + "' and BillDate <='" + SqlText(EndTime) + "' )a,( "
                                + "  select Cast(Cast(isnull(sum(totalinmoney),'0.00') as decimal(18,2)) as varchar(20)) as paymoney from BillIndex "
                                + " where  draft='0' and RedWord='0' and (BillType='66' ) "
                                + "   and BillDate>='" + SqlText(StartTime) + "' and BillDate <='" + SqlText(EndTime) + "' )b,(  "
                                + "   select Cast(Cast(sum(s.Qty) as decimal(18,2)) as varchar(20))  saleqty,cast(sum(s.total) as decimal(18,2)) saletotal "
                                + " from BillIndex b,SaleBill s where s.BillID=b.BillID and b.RedWord='0' and draft='0' and BillType='11' "
                                + "   and BillDate>='" + SqlText(StartTime) + "' and BillDate <='" + SqlText(EndTime) + "'  )c,( "
                                + "     select Cast(Cast(sum(s.Qty) as decimal(18,2)) as varchar(20)) purchaseqty,cast(sum(s.total) as decimal(18,2)) purchasetotal "
                                + " from BillIndex b,BuyBill s where s.BillID=b.BillID and b.RedWord='0' and draft='0' and BillType='34'  "
                                + "    and BillDate>='" + SqlText(StartTime) + "' and BillDate <='" + SqlText(EndTime) + "' )d,(  "
                                + "    select Cast(Cast(sum(s.Qty) as decimal(18,2)) as varchar(20)) saletuiqty,cast(sum(s.total) as decimal(18,2)) saletuitotal"
                                + " from BillIndex b,SaleBill s where s.BillID=b.BillID and b.RedWord='0'and draft='0' and BillType='45'  "
                                + "    and BillDate>='" + SqlText(StartTime) + "' and BillDate <='" + SqlText(EndTime) + "'  )e,( "
                                + "    select Cast(Cast(sum(s.Qty) as decimal(18,2)) as varchar(20)) purtuiqty,cast(sum(s.total) as decimal(18,2)) purtuitotal"
                                + " from BillIndex b,BuyBill s where s.BillID=b.BillID  and b.RedWord='0' and draft='0' and BillType='6'  "
                                + "   and BillDate>='" + SqlText(StartTime) + "' and BillDate <='" + SqlText(EndTime) + "'  )f ");
            return SQLDBManger.getDbHelper(DbName).Query(TodayDataSql.ToString()).Tables[0];

        }
        #region 新增客户
        /// <summary>
        /// 新增客户
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
          
            Dictionary<string, object> sparam = new Dictionary<string, object>();
           
            DataTable dts = new DataTable();
            string grec = "";
            // Reads the current highest Rec and passes it to the procedure as CurrIndexRec. If
            // btype is empty the aggregate yields NULL and an empty string is sent.
            string sql = " select max( Rec) rec from btype order by rec DESC ";
            DataTable dtsRec = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            if (dtsRec.Rows.Count > 0)
            {
                grec = dtsRec.Rows[0][0].ToString();
            }
            sparam["CurrIndexRec"] = grec;
            sparam["Parid"] = Parid;
            sparam["UserCode"] = UserCode;
            sparam["FullName"] = FullName;
            sparam["Name"] = FullName;
            sparam["Area"] = string.Empty;
            sparam["Address"] = TelAndAddress;
            sparam["PostCode"] = string.Empty;
            sparam["Person"] = LinkMan1;
            sparam["TaxNumber"] = string.Empty;
            sparam["Bank"] = string.Empty;
            sparam["Account"] = string.Empty;
            sparam["CreditCount"] = 0;
            sparam["Artotal00"] = 0;
            sparam["Aptotal00"] = 0;
            sparam["Comment"] = LinkComment1;
            // The pinyin code fields PYZJM and WBZJM receive FullName unchanged.
            sparam["PYZJM"] = FullName;
            sparam["PriceMode"] = "1";
            sparam["FirstCheck"] = string.Empty;
            sparam["CreditDays"] = string.Empty;
            sparam["UnitType"] = string.Empty;
            sparam["Email"] = string.Empty;
            sparam["Fax"] = "0";
            sparam["ID_Card"] = "0";
            sparam["LinkPhone"] = LinkTel1;
            sparam["corporation"] = "0";
            sparam["ProjectType"] = string.Empty;
            sparam["scope"] = string.Empty;
            sparam["WBZJM"] = FullName;
            sparam["sendway"] = "0";
            sparam["TypeID"] = string.Empty;
            sparam["nrec"] = string.Empty;
            sparam["erec"] = "0";
            sparam["Flags"] = string.Empty;
            sparam["ifStopSale"] = string.Empty;
            sparam["GSPValidityPeriod"] = string.Empty;
            sparam["GMPGSPCode"] = string.Empty;
            sparam["YfQuota"] = 0;
            sparam["YsTotal00"] = 0;
            sparam["YFTotal00"] = 0;
            string retstr = "";
            // Gp_InsertB runs through sql_table_qf. A non-empty result leads to looking up the new
            // typeid by UserCode and FullName together.
            dts = SQLDBManger.getDbHelper(DbName).sql_table_qf("Gp_InsertB", dts, sparam).Copy();
            if (dts.Rows.Count > 0)
            {
                // If the insert returned no rows, retstr stays an empty string.
                retstr = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + SqlText(UserCode) + "' and fullname='" + SqlText(FullName) + "' ", 0);
            }
            
            #region 是否上传客户更新或新增日志
            // Every follow-up write below sits in a try with an empty catch, so a failure there
            // never changes the returned id.
            try
            {
                // The value "-1" from sqltoname skips all follow-up writes.
                if (retstr != "-1")
                {
                    #region 上传客户更新或新增日志
                    // The customer-log calls go through the interface instance chosen by
                    // editionname, which may be a different class from this one.
                    BasePhoneInterface connective = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                    // If the customer already has an update record it is updated; otherwise a new
                    // one is inserted. The results of both calls are ignored.
                    if (connective.UpdateCustomerifexists(DbName, retstr))
                    {
                        if (connective.UpdateCustomerupdate(DbName, retstr, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                        {
                        }
                    }
                    else
                    {
                        connective.UpdateCustomerinsertdatashenhe(DbName, "", retstr, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                    }
                    #endregion
                    #region 上传定位客户
                    if (Longitude.ToString() != "")
                    {
                        // Coordinates are saved only when Longitude is not empty.
                        savedata(DbName, retstr, Longitude, Latitude);
                    }
                    #endregion
                    //如果线路存在更新线路和客户关系
                    if (!string.IsNullOrEmpty(LineID))
                    {
                        // The customer is linked to the route only when a LineID was supplied.
                        insertnewbtypeid(DbName, retstr, LineID, loginid);
                    }
                }
            }
            catch { }
            #endregion
            return retstr;
        }
        #endregion
        #region 通过仓库商品批次
        public override DataTable GetStockGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            DataTable stock = new DataTable();
            string whereStr = "";
            StringBuilder sbSQL = new StringBuilder();
            // Unlike the LIKE filters elsewhere, product and store filters here match exactly. A
            // blank value adds no clause and so allows every code.
            if (PTypeid.ToString().Trim() != "")
            {
                whereStr = whereStr + " AND P.typeId = '" + SqlText(PTypeid) + "'     ";  
            }
            if (KTypeid.ToString().Trim() != "")
            {
                whereStr = whereStr + " AND S.typeId = '" + SqlText(KTypeid) + "'  ";  
            } 
            // Each result row is one batch from GoodsStocks.
            sbSQL.Append(" Select S.TypeID as KTypeID_,stockuniqueid,s.UserCode AS KUserCode,S.FullName AS SFullName,  ");
            sbSQL.Append(" P.TypeID as PTypeID_,p.UserCode AS PUserCode,p.FullName AS PFullName, Qty,Price as CostPrice, ");
            // Style 120 formats dates with time, and ISNULL turns a missing date into an empty
            // string.
            sbSQL.Append(" JobNumber GoodsNumber,ISNULL(convert(varchar(100),OutFactoryDate,120),'') as ProduceDate, ");
            sbSQL.Append(" ISNULL(convert(varchar(100),ValidityPeriod,120),'') as ValidDate, ");
            sbSQL.Append(" GoodsOrder From GoodsStocks GS,Ptype P,Stock S ");
            // Batches with zero quantity are excluded.
            sbSQL.Append(" WHERE GS.PRec=P.Rec and GS.KRec=S.Rec  and Qty<>0 ");
            sbSQL.Append("   " + whereStr + "");
            return SQLDBManger.getDbHelper(DbName).Query(sbSQL.ToString()).Tables[0];
        }
        #endregion
        #region 二维码
        public override DataTable GetSerial(string DbName, string STypeID_, string KtypeId, string Serial)
        {
            // Matches the serial exactly among rows with Flag and State both '1'. KtypeId is
            // quoted by SqlLiteral, and Serial is inlined through SqlText.
            string SQL = " Select KTypeID as KTypeID_,PTypeID as PTypeID_,Serial From gp_CruPtypeSerial where Flag='1' and State='1' and Serial = '" + SqlText(Serial) + "' and KtypeId=" + SqlLiteral(KtypeId) + " ";
            DataTable Dt = new DataTable();
            // sql_table fills and returns Dt for this query.
            return SQLDBManger.getDbHelper(DbName).sql_table(SQL.ToString(), Dt);
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL string; for example
        /// it's becomes it''s. A null input returns null, which concatenates as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Converts any value to text and wraps it in quotes. A null object converts to an empty
        /// string, giving '', and 12.5 gives '12.5'.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            return "'" + SqlText(Convert.ToString(value)) + "'";
        }
    }
}
