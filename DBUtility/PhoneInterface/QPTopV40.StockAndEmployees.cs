/*
 * Builds read-only SQL queries for a phone client and runs them against the database named by
 * DbName. The queries cover stock movement tracking, product stock and batch lists, expense and
 * employee or department lists, and an employee sales ranking. Each method joins its arguments
 * into one SELECT text, passing strings through EscapeSql and incremental watermarks through
 * ToSqlInteger. It then hands the text to SQLDBManger.getDbHelper(DbName) and returns the first
 * result table. Several methods first call getUserPower, which fills the right flags by reference.
 * A flag of "1" leaves a query unrestricted; any other value adds a join to the matching Belrator
 * right table for the login, so that call must come before the text that reads the flags.
 */
using DBUtility.DBManager;
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class QPTopV40 : BasePhoneInterface
    {
        #region 接口调用方法

        /// <summary>
        /// 获取进销存查询，最新跟踪列表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="KTypeid"></param>
        /// <param name="PTypeid"></param>
        /// <param name="JobNumber"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="LoginId"></param>
        /// <returns></returns>
        public override DataTable GetListTrack(string DbName, string KTypeid, string PTypeid, string JobNumber, string BeginDate, string EndDate, string LoginId)
        {
            //获取商品、仓库、员工的权限信息
            getUserPower(DbName, LoginId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder sb = new StringBuilder();
            string strPRight = "";
            string Stockstab = "";
            // strWhere gathers optional filters, each beginning with AND, and is appended after
            // the fixed WHERE of the inner query.
            string strWhere = "";

            // A typeid filter is a prefix match, so "00001" also matches "0000100003". A null
            // argument throws here rather than being skipped.
            if (KTypeid.ToString().Trim() != "")
            {
                strWhere = strWhere + "  AND s.typeid LIKE '" + EscapeSql(KTypeid) + "%'  ";
            }
            if (PTypeid.ToString().Trim() != "")
            {
                strWhere = strWhere + "  and  ptype.typeid  like '" + EscapeSql(PTypeid) + "%'   ";
            }
            if (JobNumber.ToString().Trim() != "")
            {
                strWhere = strWhere + "  and  m.jobnumber LIKE '" + EscapeSql(JobNumber) + "%'    ";
            }
            // Login "00000" takes the unrestricted joins even though getUserPower has already set
            // the flags.
            if (LoginId == "00000")
            {
                // strPRight is appended directly after "INNER join", so it must begin with the
                // table name and its ON clause.
                strPRight = " ptype on ptype.rec=m.prec  ";
                Stockstab = " stock ";
            }
            else
            {
                // A right flag of "1" means no restriction. Any other value joins the Belrator
                // right table for this login.
                if (PNum == "1")
                {
                    strPRight = " ptype on ptype.rec=m.prec ";
                }
                else
                {
                    // The inner join keeps only products whose typeid has a Belrator_PRight row
                    // for this login.
                    strPRight = " ptype on ptype.rec=m.prec INNER join  Belrator_PRight W  on W.RightID=ptype.typeId and w.Etypeid='" + EscapeSql(LoginId) + "' ";
                }

                if (KNum == "1")
                {
                    Stockstab = " stock ";
                }
                else
                {
                    // Stockstab becomes the FROM body of the derived table s. The restricted form
                    // is a comma join with its own WHERE, so s holds only warehouses that have a
                    // Belrator_KRight row for this login.
                    Stockstab = "  Belrator_KRight W , stock  where w.RightID=stock.typeid and w.Etypeid='" + EscapeSql(LoginId) + "'  ";
                }
            }

            // Header columns come from billindex. Missing values are replaced by placeholder text
            // or zero so that the client never receives NULL in them.
            sb.Append("  SELECT  BILLNAME,   mx.billid, mx.ptypeid,mx.pfullname,mx.sfullname,mx.pusercode, mx.susercode ,   Isnull(a.billcode,'帐单号为空') AS billcode, Isnull(CONVERT(varchar(10), a.billdate, 20),'日期为空') AS billdate, ");
            // The business unit id and name are looked up per row. A bill whose brec matches no
            // btype row with Rec above zero gets empty strings.
            sb.Append("   Isnull((SELECT typeid FROM   btype e  WHERE  e.rec = a.brec and e.Rec>0),'') AS btypeid, Isnull((SELECT e.FullName FROM   btype e  WHERE  e.rec = a.brec and e.Rec>0),'') AS btypeName,");
            sb.Append("   Isnull(a.billtype,'类型为空') AS billtype, Isnull(a.COMMENT,'备注为空') AS COMMENT, Isnull(x.typeid,'') AS etypeid, ");
            sb.Append("  Isnull(a.billid,'账号为空') AS billid,Isnull(a.redword,0) AS redword, Isnull(mx.qty,0) AS qty,Isnull(Rtrim(mx.jobnumber),'') AS jobnumber, ");
            sb.Append("   Isnull(Rtrim(mx.germjobnumber),'') AS germjobnumber,Isnull(Rtrim(mx.checkreportno),'') AS checkreportno, ");
            sb.Append("   Isnull(mx.costprice,0) AS costprice,CONVERT(varchar(10),mx.validityperiod, 20) validityperiod  ,mx.GRec, a.bille,CONVERT(varchar(10),mx.outfactorydate, 20)  outfactorydate,mx.jobcode,mx.price, ");
            // Totals are shown as absolute values. A zero tax price falls back to the plain price,
            // and a zero tax total falls back to the absolute total.
            sb.Append("  Abs(mx.total) total, CASE mx.taxprice  WHEN 0 THEN mx.price ELSE mx.taxprice END taxprice, ");
            sb.Append("  CASE mx.taxtotal   WHEN 0 THEN Abs(mx.total)  ELSE Abs(mx.taxtotal) END taxtotal,mx.ktypeid,   mx.gtypeid,RedWord ");
            sb.Append("  FROM     billindex a ");
            // The derived table mx turns inoutstocktable detail rows into bill lines. Because ord
            // and the line's own columns are in the GROUP BY, lines with equal values stay apart.
            sb.Append("  INNER JOIN (SELECT   billid, erec,  SUM(qty) AS qty,costprice, jobnumber,germjobnumber, checkreportno, GRec, jobcode, ");
            // For bill types 57 and 21 with a negative summed quantity, price, total, tax price
            // and tax total are all taken from the cost columns. Every other line keeps its own
            // price and totals.
            sb.Append("     validityperiod, outfactorydate, CASE WHEN ((billtype IN (57,21))  AND (SUM(qty) < 0)) THEN costprice ELSE m.price END price, ");
            sb.Append("    CASE  WHEN ((billtype IN (57,21))   AND (SUM(qty) < 0)) THEN SUM(costtotal)  ELSE m.total   END total, ");
            sb.Append("   CASE   WHEN ((billtype IN (57,21))   AND (SUM(qty) < 0)) THEN costprice ELSE m.taxprice  END taxprice, ");
            sb.Append("    CASE    WHEN ((billtype IN (57,21)) AND (SUM(qty) < 0)) THEN SUM(costtotal)  ELSE m.taxtotal  END taxtotal, ");
            sb.Append("   s.typeid ktypeid,  ptype.typeid ptypeid,ptype.fullname pfullname,s.fullname sfullname,ptype.usercode pusercode,s.usercode susercode,  ");
            // A grec of 1 or less is left-padded with zeros to five characters, so grec 1 gives
            // "00001". A larger grec gives NULL because the CASE has no ELSE.
            sb.Append("    case when grec<=1 then isnull(REPLICATE('0',5-len( cast(grec as varchar))),'')+cast(grec as varchar) end  gtypeid ");
            sb.Append("    FROM     inoutstocktable m                ");
            sb.Append("    INNER JOIN (SELECT rec,typeid,fullname,usercode from  "
                + Stockstab + ") s ");
            sb.Append("                               ON m.krec = s.rec  ");
            sb.Append("    INNER join  " + strPRight);
            // strWhere is appended here, so its conditions restrict the detail rows before they
            // are grouped.
            sb.Append("      WHERE     (0=0 or m.officeid = 0)   " + strWhere);
            sb.Append("  GROUP BY m.billtype,m.billid,m.erec,m.qty,m.costprice,GRec, ");
            sb.Append("             m.jobnumber,m.germjobnumber,ptype.fullname,s.fullname , m.checkreportno,s.usercode,ptype.usercode,m.jobcode,m.validityperiod,m.prec,m.krec,m.outfactorydate, ");
            sb.Append("             m.ord,m.price,m.total,m.taxprice,m.grec,m.taxtotal,s.typeid,ptype.typeid) AS mx ");
            sb.Append("       ON mx.billid = a.billid ");
            sb.Append("       LEFT JOIN employee x ");
            sb.Append("         ON mx.erec = x.rec ");
            sb.Append("        LEFT JOIN BILLTYPE ON a.billtype=BILLTYPE.BILLTYPE ");
            // Bill dates are turned into yyyy-mm-dd text and compared as strings, so BeginDate and
            // EndDate must use that exact format. BETWEEN includes both end days.
            sb.Append("   where     CONVERT(varchar(10), a.billdate, 20)  between  '" + EscapeSql(BeginDate) + "'    and '" + EscapeSql(EndDate) + "'  ");
            // Bills whose BRec appears in the result of fn_BtypeNotInValid(0) are left out.
            sb.Append("          and a.BRec not in (select REC from dbo.fn_BtypeNotInValid(0)) ");
            sb.Append("    ORDER BY auditingdate ");

            // Query returns a DataSet, and only its first table is passed back.
            return SQLDBManger.getDbHelper(DbName).Query(sb.ToString()).Tables[0];

        }

        /// <summary>
        /// 线性显示商品列表
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="SortID"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="j"></param>
        /// <param name="UserId"></param>
        /// <param name="NotZreo"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetLinearList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, string DbName, int NotZreo)
        {
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            string strOrder = "";
            string strWher = "";
            // A null or unknown SortID leaves strOrder empty, and the rows are then ordered by
            // P.UserCode alone.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    // The sort casts to decimal so that the order is numeric and not textual.
                    strOrder = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strOrder = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strOrder = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strOrder = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strOrder = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    strOrder = " order by cast( Price as DECIMAL(10,2)) asc  ";
                }
            }
            // "00000" means no product filter. Any other id restricts the list to products whose
            // TypeID begins with it.
            if (PTypeID_ != "00000")
            {
                strWher = " and P.TypeID like '" + EscapeSql(PTypeID_) + "%' ";
            }
            sql.Append(" Select P.UserCode AS PTypeCode,P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,P.FullName as PTypeName,P.Unit1 as  Unit, ");
            // Qty, Price and Total are returned as text with two decimals, and a product with no
            // stock shows "0.00". For example, 5 becomes "5.00".
            sql.Append("  CASE WHEN Cast(IsNull(GS.Qty,'0') as int)=IsNull(GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20))  ");
            sql.Append("  ELSE Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty, ");
            sql.Append("  CASE WHEN Cast(IsNull(GS.Price,'0') as int)=IsNull(GS.Price,'0') THEN Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20))  ");
            sql.Append("  ELSE Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price, ");
            sql.Append("  CASE WHEN Cast(IsNull(GS.Total,'0')  as int)=IsNull(GS.Total,'0')  THEN Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20))  ");
            // qty1 describes the unit conversion when Unit2 is set, with ".0000" removed from the
            // rate. Unit2 "box", rate 12.0000 and Unit1 "pcs" give "1box=12pcs". A rate of 12.5000
            // keeps its decimals.
            sql.Append("  ELSE Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20)) END as Total,case when  Unit2='' then '' else  '1'+Unit2+'='+CAST(Replace(CAST(unitRate1 AS varchar),'.0000','') AS varchar(100))+Unit1 end qty1 ");
            sql.Append("  From PType P left join ( Select GS.PTypeID as PTypeID,ISnull(Sum(GS.Qty),'0') as Qty, ");
            // Price is the weighted average Sum(Total)/Sum(Qty). The CASE returns '0' when the
            // summed quantity is zero, so no division by zero happens.
            sql.Append("  Case When Sum(GS.Qty)<>0 Then ISnull(Sum(Total)/Sum(GS.Qty),'0') Else '0' End as Price, ");
            // Only non-zero stock rows in warehouses whose KTypeID begins with KTypeID_ are
            // summed, one row per product. The left join still lists products that have no such
            // stock.
            sql.Append("  ISnull(Sum(Total),'0') as Total  From GoodsStocks GS where GS.Qty<>0 and GS.KTypeID Like '" + EscapeSql(KTypeID_) + "%'   Group By GS.PTypeID ");
            // Only undeleted products with sonnum '0' are listed.
            sql.Append("  )GS on  GS.PTypeID=P.TypeID where P.Deleted='0'  ");
            // P.UserCode is always the last sort key, so products with equal sort values keep a
            // stable order.
            sql.Append("  and P.sonnum='0' " + strWher + "    " + (strOrder == "" ? " order by P.UserCode" : strOrder + ",P.UserCode"));
            // sql_table fills dt with the result of the query.
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);

        }

        /// <summary>
        /// 获取库存余量表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetGoodsstocksCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            // Every GoodsStocks row is returned, with the KRec and PRec keys aliased as KtypeId
            // and PtypeId and a constant STypeID_ of '00001'.
            sql.Append(" Select '00001' as STypeID_,KRec KtypeId,PRec PtypeId, JobNumber GoodsNumber,OutFactoryDate InOutFactoryDate,StockUniqueid,qty,price,Total from GoodsStocks");
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        /// <summary>
        /// 商品明细账，商品批号
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="KTypeid"></param>
        /// <param name="PTypeid"></param>
        /// <returns></returns>
        public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            DataTable dt = new DataTable();
            string strWhere = "";
            StringBuilder sql = new StringBuilder();
            // Unlike the prefix filters elsewhere, product and warehouse ids here must match
            // exactly.
            if (PTypeid.ToString().Trim() != "")
            {
                strWhere = strWhere + " AND P.typeId = '" + EscapeSql(PTypeid) + "'     ";
            }
            if (KTypeid.ToString().Trim() != "")
            {
                strWhere = strWhere + " AND S.typeId = '" + EscapeSql(KTypeid) + "'  ";
            }
            sql.Append(" Select S.TypeID as KTypeID_,stockuniqueid,s.UserCode AS KUserCode,S.FullName AS SFullName,  ");
            sql.Append(" P.TypeID as PTypeID_,p.UserCode AS PUserCode,p.FullName AS PFullName, Qty,Price as CostPrice, ");
            // Style 120 formats dates as yyyy-mm-dd hh:mi:ss. A NULL date becomes an empty string.
            sql.Append(" JobNumber GoodsNumber,ISNULL(convert(varchar(100),OutFactoryDate,120),'') as ProduceDate, ");
            sql.Append(" ISNULL(convert(varchar(100),ValidityPeriod,120),'') as ValidDate, ");
            sql.Append(" GoodsOrder From GoodsStocks GS,Ptype P,Stock S ");
            // The comma joins rely on these conditions to pair each stock row with its product and
            // warehouse. Rows with zero quantity are dropped.
            sql.Append(" WHERE GS.PRec=P.Rec and GS.KRec=S.Rec  and Qty<>0 ");
            sql.Append("   " + strWhere + "");
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        /// <summary>
        /// 增量获取费用
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            string strDeta = "";
            // atype rows whose Typeid begins with "0000400003" are returned. A parent of "00004"
            // is reported as "00000", and each row gets fixed Leveal, Sonnum and Soncount values.
            // updatetag is exposed as IxveRixMaxNumber.
            strDeta = "Select '' AS STypeID_,A.Typeid as TypeID_,case when  parid='00004' then '00000' else parid end as ParID,'1' as Leveal,'0' as Sonnum," +
             "           '0' as Soncount,A.UserCode,FullName,Name as NamePy,Comment,a.updatetag IxveRixMaxNumber" +
             "              From atype A Where   (A.Typeid like '0000400003%'" +
             "              )  and deleted='0' ;  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(strDeta.ToString(), dt);
        }

        /// <summary>
        /// 员工销售排行--可以查看下级所有员工销售额
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="ETypeID"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="UserId"></param>
        /// <param name="PNum"></param>
        /// <param name="BNum"></param>
        /// <param name="KNum"></param>
        /// <param name="j"></param>
        /// <param name="ENum"></param>
        /// <returns></returns>
        public override DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int j, string ENum)
        {
            // getUserPower overwrites the PNum, BNum, KNum and ENum values passed in, so the
            // caller's values never reach the query.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string strTable = "";
            string strNUM = "";
            string strD = "";
            string strLFT = "";
            // "00000" is treated as "00001" with j set to 5. The group key then has 10 characters,
            // so "000010000200003" rolls up to "0000100002".
            if (ETypeID == "00000")
            {
                ETypeID = "00001";
                j = 5;
            }
            // User "00001" skips every right join.
            if (UserId != "00001")
            {
                if (BNum == "1")
                {
                    strTable = strTable + " ";
                }
                else
                {
                    // Each RIGHT JOIN pairs rows with a right table. The matching Etypeid
                    // condition is kept in strD, which goes into the WHERE clause, so only rows
                    // covered by this user's rights remain.
                    strTable = strTable + " RIGHT JOIN Belrator_BRight wb ON it.btypeid = wb.RightID  ";
                    strD = " and wb.Etypeid='" + EscapeSql(UserId) + "' ";
                }
                if (PNum == "1")
                {
                    strTable = strTable + " ";
                }
                else
                {
                    strTable = strTable + " RIGHT JOIN Belrator_PRight wp ON wp.RightID=it.ptypeid    ";
                    strD = strD + "   and wp.Etypeid='" + EscapeSql(UserId) + "' ";
                }
                if (KNum == "1")
                {
                    strTable = strTable + " ";
                }
                else
                {
                    strTable = strTable + " RIGHT JOIN Belrator_KRight wk ON it.ktypeid = wk.RightID  ";
                    strD = strD + " and wk.Etypeid='" + EscapeSql(UserId) + "' ";
                }
                if (ENum == "1")
                {
                    strNUM = "";
                }
                else
                {
                    // Employee rights use a LEFT JOIN. Its Etypeid condition, held in strLFT, is
                    // also placed in the WHERE clause.
                    strNUM = "  LEFT JOIN Belrator_ERight wkE ON it.ETypeID = wkE.RightID   ";
                    strLFT = " and wkE.Etypeid='" + EscapeSql(UserId) + "'  ";
                }
            }
            sb.Append("   Select e.TypeID AS eTypeID_,e.ParID as ParID,e.Sonnum as Sonnum,e.UserCode as ETypeCode, ");
            sb.Append("  e.FullName as ETypeName,e.Department,ISNULL(b.Qty,'0') AS Qty, ");
            // Unit price and unit cost are found by dividing the totals by Qty. The join condition
            // B.Qty<>0 keeps zero-quantity groups out, so matched rows never divide by zero.
            sb.Append(" ISNULL(b.Total/b.Qty,'0') AS Price,ISNULL(b.ZheQianTotal,'0') AS ZheQianTotal, ");
            sb.Append("  ISNULL(b.Total,'0') AS Total,ISNULL(b.CostTotal/B.Qty,'0') AS CostPrice, ");
            sb.Append(" ISNULL(b.CostTotal,'0') AS CostTotal,ISNULL(b.MTotal,'0') AS MTotal ");
            sb.Append("  FROM employee e ");
            sb.Append("  LEFT JOIN ");
            // Detail rows are grouped by the first len(ETypeID)+j characters of their employee id.
            // Their sums are negated.
            sb.Append("  (SELECT substring(It.etypeid,1,len('" + EscapeSql(ETypeID) + "')+" + j + ") AS EtypeId,-Sum(It.Qty) as Qty,-SUM(It.SaleTotal) AS ZheQianTotal, ");
            sb.Append("  -Sum(It.Total) as Total,-SUM(It.CostTotal) AS CostTotal,-Sum(It.Total-It.CostTotal) as MTotal ");
            sb.Append("  FROM InOutstocktable It " + strNUM);
            sb.Append(" " + strTable + " ");
            sb.Append("  WHERE It.BillType IN ('11','45','305','160') ");
            // Both date bounds are inclusive and are compared against the strings exactly as they
            // are passed in.
            sb.Append("  and It.BillDate>='" + EscapeSql(BeginDate) + "' and It.BillDate<='" + EscapeSql(EndDate) + "'   " + strLFT + strD);
            // An empty BTypeID_ or KTypeID_ produces LIKE '%', which matches any value that is not
            // NULL.
            sb.Append("  and It.BTypeID LIKE '" + EscapeSql(BTypeID_) + "%' And It.KTypeID like '" + EscapeSql(KTypeID_) + "%' and it.EtypeId like '" + EscapeSql(ETypeID) + "%'  ");
            sb.Append("  GROUP BY substring(It.etypeid,1,len('" + EscapeSql(ETypeID) + "')+" + j + ")) B ON B.Qty<>0 AND  b.EtypeId=e.typeId  ");
            // The list holds the direct children of ETypeID, or ETypeID itself when it is a leaf.
            // Employees without matching sales show zeros through ISNULL.
            sb.Append("  WHERE e.Deleted='0'  and (e.ParID ='" + EscapeSql(ETypeID) + "'  Or (e.TypeID='" + EscapeSql(ETypeID) + "' and  E.sonnum='0'   )) order by e.UserCode ");
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }
        /// <summary>
        /// 获取业务员列表接口
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            // IsEmployee is '0' for TypeID "00001" and '1' for every other row. The rec key is
            // returned as RowIndex.
            sb.Append(" Select '' as STypeID_,Case when TypeID='00001' Then '0' Else '1' End as IsEmployee,");
            sb.Append(" TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Tel,address as Area,Birthday,Name AS NamePy,Comment,updatetag  IxveRixMaxNumber,rec RowIndex From Employee");
            // Only rows with updatetag above the given number come back. The client can pass the
            // highest IxveRixMaxNumber it holds to fetch changes since then.
            sb.Append(" where TypeID<>'00000' and deleted='0' AND updatetag>" + ToSqlInteger(strWhere));

            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// Capp业务员通讯录列表新版，增量获取
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            // The same watermark rule applies to Department rows. For example, passing "0" returns
            // every undeleted row that has a positive updatetag.
            sb.Append(" Select '00001' as STypeID_,TypeID as TypeID_,ParID,Leveal,Sonnum,Soncount,UserCode,FullName,Name AS NamePy,Comment,updatetag  IxveRixMaxNumber,rec ROWINDEX  From Department Where TypeID<>'00000' and deleted='0' and updatetag>" + ToSqlInteger(strWhere));
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        /// <summary>
        /// 库存查询默认获取有库存的商品(库存余量表，库存预警明细表，库存预警汇总表)
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="SortID"></param>
        /// <param name="KTypeID_"></param>
        /// <param name="PTypeID_"></param>
        /// <param name="STypeID_"></param>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public override DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string LoginID, string DbName)
        {
            DataTable dt = new DataTable();
            // The shared flags set here decide below whether the warehouse right join is added.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            string strOrder = "";
            // These sort keys are aggregates because the rows are grouped per product and
            // warehouse. Without a matching SortID no ORDER BY is added, so the row order is not
            // defined.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strOrder = " order by Sum(GS.Qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strOrder = " order by Sum(GS.Qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strOrder = " order by Sum(Total) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strOrder = " order by Sum(Total) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strOrder = " order by Sum(Total)/Sum(GS.Qty) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    strOrder = " order by Sum(Total)/Sum(GS.Qty) asc  ";
                }
            }

            // A warehouse right flag of "1" means every warehouse. Any other value joins the
            // Belrator_KRight rows of this login, so only its warehouses are listed.
            string strKRight = "";
            if (KNum != "1")
            {
                strKRight = " inner join  Belrator_KRight W on w.RightID=s.TypeID and w.Etypeid='" + EscapeSql(LoginID) + "' ";
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("   Select  P.TypeID as PTypeID_,P.FullName as PTypeName, s.TypeID as KTypeID_,s.FullName as KTypeName,P.Standard PStandard  , P.Type  PType,p.unit1  as Unit,   ");
            sb.Append("  CASE WHEN Cast(Sum(GS.Qty)  as int)=Sum(GS.Qty)  THEN Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20))   ");
            // Price is Sum(Total)/Sum(GS.Qty) for each product and warehouse pair, formatted as
            // text with two decimals like Qty and Total.
            sb.Append("  ELSE Cast(Cast(Sum(GS.Qty)  as decimal(18,2)) as varchar(20)) END as Qty,    CASE WHEN Cast(Sum(Total)/Sum(GS.Qty) as int)=Sum(Total)/Sum(GS.Qty)  ");
            sb.Append("  THEN Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Sum(Total)/Sum(GS.Qty) as decimal(18,2)) as varchar(20)) END as Price,   ");
            sb.Append("  CASE WHEN Cast(Sum(Total) as int)=Sum(Total)  THEN Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Sum(Total) as decimal(18,2)) as varchar(20)) END  as Total    ");
            sb.Append("  From GoodsStocks GS,PType P,Stock S  " + strKRight);
            sb.Append("  Where GS.PRec=P.Rec and GS.KRec=s.Rec And P.Deleted='0' and ((P.TypeID Like '" + EscapeSql(PTypeID_) + "%' and P.sonnum='0')   ");
            // Stock rows with a quantity of zero are removed before grouping.
            sb.Append("  Or (P.TypeID Like '" + EscapeSql(PTypeID_) + "%' and P.sonnum<>'0')) and s.TypeID Like  '" + EscapeSql(KTypeID_) + "%'  and GS.Qty!='0'   ");
            sb.Append("  Group By P.TypeID,s.TypeID,s.FullName,P.FullName,p.unit1,P.Standard , P.Type   " + strOrder + "");
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }

        #endregion

        /// <summary>
        /// Turns an incremental watermark into digits that can be placed in SQL text. Leading and
        /// trailing spaces and a sign are accepted, so " 42 " gives "42". Null, non-integer text or
        /// a value outside the long range throws, so no query runs.
        /// </summary>
        private static string ToSqlInteger(string value)
        {
            return long.Parse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
