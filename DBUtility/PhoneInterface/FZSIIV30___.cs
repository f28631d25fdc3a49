/*
 * Builds SQL text for sales, stock, customer-balance and visit reports, runs it through the helper
 * that SQLDBManger.getDbHelper returns for the named database, and returns the result as a
 * DataTable. Most report methods first call getUserPower. When a permission flag is not "1", they
 * join the Belrator_PRight, Belrator_BRight or Belrator_KRight tables filtered by the user ID, so
 * only rows that the user has a rights entry for remain. Caller strings placed into SQL pass
 * through SqlLiteral. The receivable and payable lists instead call two stored procedures with
 * parameter dictionaries and hand back the current totals through a ref table. The visit reports
 * compare customer visit plans with sign-in records for one day.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DBUtility.DBManager;


namespace DBUtility.PhoneInterface
{
    internal partial class FZSIIV30 : BasePhoneInterface
    {
        /// <summary>
        /// Returns one row per product with the summed detail quantity for sales-type vouchers.
        /// Every other column is an empty-string placeholder. getUserPower receives the flags by
        /// reference, so the PNum and BNum read below are the values after that call.
        /// </summary>
        public override DataTable GetFZSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            //获取仓库、销售员、往来户、商品的权限
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();
            string dt1Sql = "";

            //商品
            string newPTypeSql, newBTypeSql, newETypeSql;

            string PType = string.Empty;
            ENum = "1";
            // PNum "1" adds no product rights join. Otherwise Belrator_PRight is left-joined on
            // the product. Its Etypeid test sits in the WHERE clause, which drops rows with no
            // rights entry for this user, so the left join filters like an inner join.
            if (PNum == "1")
            {
                newPTypeSql = "   ";
                newETypeSql = " ";
            }
            else
            {
                newPTypeSql = " left join Belrator_PRight W  on W.RightID=P.typeId ";
                newETypeSql = " and w.Etypeid='" + SqlLiteral(UserId) + "'  ";
            }

            string newBTypeSql2;
            // Same scheme for customers: BNum "1" leaves BType unrestricted. Otherwise
            // Belrator_BRight is left-joined and its Etypeid test is added to WHERE.
            if (BNum == "1")
            {
                newBTypeSql2 = "   ";
                newBTypeSql = "";
            }
            else
            {
                newBTypeSql2 = "  left join  Belrator_BRight wb on BT.typeId=wb.RightID  ";
                newBTypeSql = " and wb.Etypeid='" + SqlLiteral(UserId) + "'";
            }




            strSql.Append(" Select " +
                "'' BillCode," +
                "'' unit1,'' busercode,'' bfullname,'' date" +
                ",P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,'' SizeID,'' Size, " +
                " '' ColorID,'' ColorName,    ");
            strSql.Append("   '' Type,    ");
            // Quantities are negated before summing. A whole-number sum is shown with two
            // decimals, so 5 becomes "5.00". Any other sum is rounded to one decimal, so 2.25
            // becomes "2.3".
            strSql.Append(" CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))    ");
            strSql.Append(" ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty, '' Price ,'' Total     ");
            // Comma joins and the optional left joins are mixed in one FROM list. The comma joins
            // get their join conditions from the WHERE clause below.
            strSql.Append(" From Dlyndx A,DlyData B,DlyDataDetail C,Color D,Size E,PType p " + newPTypeSql + " ,BType BT  " + newBTypeSql2);
            // Only these voucher type codes are counted, and only rows with RedWord 'F' and Draft
            // '2'.
            strSql.Append(" Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.RedWord='F' and A.Draft='2'    ");
            strSql.Append(" and  B.PTypeID=P.TypeID    AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder    " + newETypeSql + newBTypeSql + PType);
            strSql.Append(" AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID   ");
            // Dates are compared as quoted literals, and both ends of the range are inclusive.
            strSql.Append(" and A.Date>= '" + SqlLiteral(BeginDate) + "' and A.Date<='" + SqlLiteral(EndDate) + "' ");
            // Each ID filter is a prefix match. "00001" also matches child IDs such as
            // "0000100003", and an empty ID matches every row.
            strSql.Append(" and P.TypeID LIKE '" + SqlLiteral(PTypeID_) + "%'  and BT.TypeID  Like  '" + SqlLiteral(BTypeID_) + "%'   ");
            strSql.Append("  And A.KTypeID like '" + SqlLiteral(KTypeID_) + "%' and A.ETypeID like  '" + SqlLiteral(ETypeID) + "%'    ");
            strSql.Append("   GROUP BY  P.TypeID,P.UserCode,P.FullName  ");
            strSql.Append("  ");
            strSql.Append(dt1Sql);


            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

        }
        /// <summary>
        /// Lists leaf customers that are not deleted, each with a net receivable or payable balance
        /// summed from branchbtype over all branches except those whose ID starts with '00004'. The
        /// two sides are netted per customer. ArTotal 300 and ApTotal 120 give ARTotal 180 and
        /// APTotal 0; the reverse gives APTotal 180 and ARTotal 0.
        /// </summary>
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            //获取仓库、销售员、往来户、商品的权限
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            var piecesOfSql = "";
            var piecesOfSql1 = "";
            string piecesOfSql2 = "";
            if (BTypeID_ == "00000")
            {
                j = 0;
            }
            if (UserId == "00001")
            {
                piecesOfSql = " BType B ";
                piecesOfSql1 = " where ";
            }
            // BNum "1" reads BType directly, and the inner sum starts its WHERE clause with the
            // EXISTS test. Otherwise the outer source is Belrator_BRight left-joined to BType with
            // the user test in ON. Rights rows of other users then carry a NULL B.Deleted and are
            // removed by the final WHERE. The inner sum also joins the rights table, and its text
            // ends in "and" so that EXISTS follows.
            if (BNum == "1")
            {
                piecesOfSql = " BType B ";
                piecesOfSql1 = " where ";
            }
            else
            {


                piecesOfSql = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + SqlLiteral(UserId) + "' ";
                piecesOfSql1 = " ,Belrator_BRight w where  w.RightID=a.BTypeID and w.Etypeid='" + SqlLiteral(UserId) + "' and  ";


            }
            // An ID longer than five characters restricts the result to that exact customer.
            // "00000" or any other short ID adds no exact filter here.
            if (BTypeID_.Length > 5)
            {
                piecesOfSql2 = " AND b.TypeID='" + SqlLiteral(BTypeID_) + "' ";
            }
            #region 查询主体部分SQL

            // When BB has no row for a customer, BB.ARTotal is NULL. The first comparison is then
            // not true, so the ELSE branch applies IsNull and yields "0.00" instead of NULL.
            strSql.Append("    Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))    ");
            strSql.Append(" ELSE Cast(Cast(IsNull(BB.ARTotal,'0') as decimal(18,2)) as varchar(20)) END as ARTotal ,  ");
            strSql.Append(" CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20))   ");
            strSql.Append(" ELSE Cast(Cast(IsNull(BB.APTotal,'0') as decimal(18,2)) as varchar(20)) END  as APTotal  ");
            strSql.Append(" From  " + piecesOfSql + " left join ( ");




            strSql.Append(" SELECT  br.btypeid,ArTotal,ApTotal ");
            strSql.Append("	FROM  	( 	SELECT a.TypeID btypeid,");
            strSql.Append(" SUM(ISNULL(ArTotal, 0)) ArTotal, ");
            strSql.Append(" SUM(ISNULL(ApTotal, 0)) ApTotal ");
            // The candidate customer IDs come from FN_GetPowerRangeBTree. The EXISTS below limits
            // the summed rows to IDs from FN_GetPowerRangeBList. Both functions are given
            // BTypeID_.
            strSql.Append(" FROM    (SELECT typeid  FROM dbo.FN_GetPowerRangeBTree('00000', '" + SqlLiteral(BTypeID_) + "', '1,2,3,4,5,6,7') " +
                                " ) a ");
            strSql.Append(" LEFT JOIN  (	SELECT btypeid, ");
            strSql.Append(" 	CASE WHEN ArTotal >= ApTotal THEN ArTotal - ApTotal ELSE 0 END AS ARTotal, ");
            strSql.Append("  CASE WHEN ArTotal < ApTotal THEN APTotal - ARTotal ELSE 0 END AS APTotal  ");
            strSql.Append(" FROM  (		select sum(ArTotal) as ArTotal ,sum(ApTotal) as Aptotal,btypeid from branchbtype a " + piecesOfSql1);
            strSql.Append("  EXISTS(SELECT 1 FROM (" +
                                "SELECT typeid FROM dbo.FN_GetPowerRangeBList('00000', '" + SqlLiteral(BTypeID_) + "', '1,2,3,4,5,6,7')) b " +
                                "WHERE a.btypeid = b.typeid) " + " ");
            strSql.Append(" AND a.branchid NOT LIKE '00004%' ");
            strSql.Append(" group by btypeid ");
            strSql.Append("  ) a  ) b  	ON a.TypeID =  b.BTypeID  ");
            // Customer IDs '00006' and '00007' are left out of the balance subquery, so their
            // balances come back as "0.00".
            strSql.Append("WHERE   a.typeid NOT IN ( '00006', '00007' ) ");
            strSql.Append("	GROUP BY a.TypeID  ");
            strSql.Append(" ) br where 1=1 ");
            strSql.Append(" )bb on BB.btypeid=B.TypeID    ");
            // Only leaf customers that are not deleted are listed, ordered by type ID.
            strSql.Append(" where B.Deleted='0' and B.sonnum='0'" + piecesOfSql2);
            strSql.Append("  ORDER BY b.TypeID ");

            #endregion

            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }
        /// <summary>
        /// Makes two stored-procedure calls for account "0000100005" and the given customer and
        /// branch. FZGetCurrentTotal fills dtTotal. FZMXZBGetAllList_CS in mode "BK" supplies the
        /// returned detail for the date range.
        /// </summary>
        public override DataTable GetReceivableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {

            Dictionary<string, Object> parms = new Dictionary<string, Object>();
            parms.Add("szSelect", "Btype");
            parms.Add("szAtypeid", "0000100005");
            parms.Add("szPtypeid", "");
            parms.Add("szBtypeid", BTypeID_);
            parms.Add("szEtypeid", "");
            parms.Add("szKtypeid", "");
            // The start of the range is passed as the Enddate of the totals call, so the totals
            // are taken up to that date.
            parms.Add("Enddate", starttime);
            parms.Add("dQty", "");
            parms.Add("dTotal", "");
            parms.Add("BranchId", STypeID_);
            parms.Add("OperatorId", "00000");
            parms.Add("IsStop", 0);
            parms.Add("includeYS", 0);
            parms.Add("includeYF", 0);
            parms.Add("ViewAllStock", 0);
            // Copy() gives the caller its own table, holding the structure and rows of the table
            // the helper returned.
            dtTotal = SQLDBManger.getDbHelper(DbName).sql_table_fzye("FZGetCurrentTotal", dtTotal, parms).Copy();

            DataTable dt = new DataTable();
            Dictionary<string, Object> fzparms = new Dictionary<string, Object>();

            fzparms.Add("cMode", "BK");
            fzparms.Add("szAtypeId", "0000100005");
            fzparms.Add("szPtypeId", "");
            fzparms.Add("szBtypeId", BTypeID_);
            fzparms.Add("szEtypeId", "");
            fzparms.Add("szKtypeId", "");
            fzparms.Add("szPeriod", "");
            fzparms.Add("szBeginData", starttime);
            fzparms.Add("szEndData", endtime);
            fzparms.Add("ifjs", "0");
            fzparms.Add("ifstop", "");
            fzparms.Add("ifdraft", "");
            fzparms.Add("ifpost", "");
            fzparms.Add("SaleTraitname", "");
            fzparms.Add("deptid", "");
            fzparms.Add("CustType", "");
            fzparms.Add("Branchid", STypeID_);
            fzparms.Add("OperatorId", "00000");
            fzparms.Add("IncludeYSYF", "1");
            fzparms.Add("attrib", "-1");
            fzparms.Add("attribTypeid", "-1");
            fzparms.Add("showDetail", "0");
            fzparms.Add("IncludeOAP", "");
            fzparms.Add("AtypeIDRecList", "");
            fzparms.Add("ViewAllStock", "7276192");

            dt = SQLDBManger.getDbHelper(DbName).sql_table_erpfz("FZMXZBGetAllList_CS", dt, fzparms);
            // A result whose first cell is "B" is replaced by an empty table, so the caller
            // receives no rows in that case.
            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() == "B")
            {
                dt = new DataTable();
            }
            return dt;
        }
        /// <summary>
        /// Returns sales rows grouped by customer, product, color and size, sorted by summed
        /// quantity with the largest first. Quantity, price and total are formatted as text.
        /// </summary>
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            //获取仓库、销售员、往来户、商品的权限
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();

            //商品
            string newPTypeSql, newBTypeSql;
            string PType;
            // With product rights, PType is reached through Belrator_PRight, with the user test in
            // the ON clause. Rights rows belonging to other users have a NULL P, so the WHERE test
            // B.PTypeID=P.TypeID drops them. PType then also ties the voucher line to the rights
            // row.
            if (PNum == "1")
            {
                newPTypeSql = " PType p ";
                PType = " ";
            }
            else
            {
                newPTypeSql = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + SqlLiteral(UserId) + "'";
                PType = "AND B.PTypeID=w.rightid";
            }

            string newBTypeSql2;
            // The customer source begins with a comma because it follows the product source in the
            // FROM list. With rights, it uses the same left-join pattern, and A.BTypeID must equal
            // a rights ID.
            if (BNum == "1")
            {
                newBTypeSql2 = "  ,BType BT";
                newBTypeSql = "";
            }
            else
            {
                newBTypeSql2 = " ,Belrator_BRight wb left join BType BT on BT.typeId=wb.RightID and wb.Etypeid='" + SqlLiteral(UserId) + "' ";
                newBTypeSql = " and A.BTypeID=wb.RightID ";
            }




            strSql.Append(" Select '' BillDate,BT.TypeId AS BTypeID_,BT.UserCode AS BTypeCode,BT.FullName as BTypeName, P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,    ");
            strSql.Append("   '' Type,  P.Unit1 as Unit, D.ColorID,D.Name Color,E.SizeID,E.Name Size,    ");
            strSql.Append(" CASE WHEN Cast(SUM(-c.Qty)  as int)=SUM(-c.Qty)    THEN Cast(Cast(SUM(-c.Qty) as decimal(18,2)) as varchar(20))    ");
            strSql.Append(" ELSE Cast(Cast(SUM(-c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty,     ");
            // Price is summed money divided by summed quantity, and becomes '0' when the quantity
            // sum is zero, which avoids a division by zero. A money sum of -250 over a quantity
            // sum of -10 gives 25, shown as "25.00". A ratio of 12.5 stays "12.5".
            strSql.Append(" case when sum(-b.qty)=0  then '0' else case WHEN Cast(sum(-B.SaleMoney)/sum(-B.qty) as int)=sum(-B.SaleMoney)/sum(-B.qty) THEN Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(sum(-B.SaleMoney)/sum(-B.qty) as decimal(18,1)) as varchar(20)) end END as Price,  ");
            strSql.Append(" CASE WHEN Cast(sum(-c.SaleMoney) as int)=sum(-c.SaleMoney)    ");
            strSql.Append(" THEN Cast(Cast(sum(-c.SaleMoney)  as decimal(18,2)) as varchar(20))     ");
            strSql.Append(" ELSE Cast(Cast(sum(-c.SaleMoney)  as decimal(18,1)) as varchar(20)) END as Total      ");
            strSql.Append(" From Dlyndx A,DlyData B,DlyDataDetail C,Color D,Size E," + newPTypeSql + newBTypeSql2 + "  ");
            strSql.Append(" Where A.vchcode=B.vchcode and (A.vchtype='11' Or A.vchtype='12' Or A.vchtype='45' Or A.vchtype='24'  or A.vchtype='222' Or A.vchtype='224' ) and A.RedWord='F' and A.Draft='2'    ");
            strSql.Append(" and  B.PTypeID=P.TypeID " + PType + " AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder    ");
            strSql.Append(" AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID " + newBTypeSql + "  ");
            strSql.Append(" and A.Date>= '" + SqlLiteral(BeginDate) + "' and A.Date<='" + SqlLiteral(EndDate) + "' ");
            strSql.Append(" and P.TypeID LIKE '" + SqlLiteral(PTypeID_) + "%'  and BT.TypeID  Like  '" + SqlLiteral(BTypeID_) + "%'   ");
            strSql.Append("  And A.KTypeID like '" + SqlLiteral(KTypeID_) + "%' and A.ETypeID like  '" + SqlLiteral(ETypeID) + "%'    ");
            strSql.Append(" GROUP BY  P.TypeID,P.UserCode,P.FullName, ");
            strSql.Append(" P.Unit1, D.ColorID,D.Name,E.SizeID,E.Name,  BT.TypeId,BT.UserCode,BT.FullName order by SUM(-c.Qty) desc ");
            dt = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

            return dt;

        }

        /// <summary>
        /// Summarises sales per warehouse, either for KTypeID_ itself when it has no children or
        /// for its direct children. DlyData rows are grouped by the first len(KTypeID_)+j
        /// characters of their warehouse ID, so deeper rows roll up into the child they belong to.
        /// With KTypeID_ "00001" and j 5, a row for "0000100002003" is counted under "0000100002".
        /// That grouped key is then matched to stock.TypeID.
        /// </summary>
        public override DataTable GetKTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            //获取仓库、销售员、往来户、商品的权限
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();

            StringBuilder strSql = new StringBuilder();

            string newKtypeSql1 = "", newKtypeSql2 = "", newBTypeSql = "", newBtypeOn2 = "";
            var newPTypeSql = "";
            var newPTypesql2 = "";

            // For "00000", j becomes 0, so rows are grouped by their first five characters.
            if (KTypeID_ == "00000")
            {
                j = 0;
            }

            // User "00000" gets no rights joins at all, whatever the flags say. For any other
            // user, each flag that is not "1" adds a left join on the sale's ID and an Etypeid
            // test in WHERE, which drops rows without a rights entry.
            if (UserId == "00000")
            {
                newPTypeSql = "   ";
                newPTypesql2 = "  ";
            }
            else
            {
                if (PNum == "1")
                {
                    newPTypeSql += "  ";
                }
                else
                {
                    newPTypeSql += " left join  Belrator_PRight W   on W.RightID=s.PtypeId ";
                    newPTypesql2 = newPTypesql2 + "  and w.Etypeid='" + SqlLiteral(UserId) + "'";

                }

                if (BNum == "1")
                {

                    newPTypeSql += "   ";
                }
                else
                {

                    newPTypeSql += "  left join Belrator_BRight wb on wb.RightID=s.BtypeId    ";
                    newPTypesql2 = newPTypesql2 + "  and wb.Etypeid='" + SqlLiteral(UserId) + "'";
                }
                // Warehouse rights filter twice. WK restricts the warehouses listed in the outer
                // query, with its test in the outer WHERE. WKk restricts the sale rows inside the
                // grouped subquery.
                if (KNum == "1")
                {

                    newKtypeSql1 += "   ";
                    newBTypeSql = "      ";
                }
                else
                {


                    newKtypeSql1 += " left join Belrator_KRight WK    on WK.RightID=stock.typeId  ";
                    newKtypeSql2 = newKtypeSql2 + " and WK.Etypeid='" + SqlLiteral(UserId) + "' ";


                    newBTypeSql = "  left join  Belrator_KRight WKk   on WKk.RightID=s.ktypeId  ";
                    newBtypeOn2 = " and WKk.Etypeid='" + SqlLiteral(UserId) + "' ";


                }


            }
            string strSql111 = "";

         
            // An empty branch list gives LIKE '%', which matches any branch ID that is not NULL. A
            // single ID gives one prefix test. A comma list becomes a bracketed OR chain, so
            // "001,002,003" yields "(a.BranchID like '001%' or ... like '002%' or ... like
            // '003%')".
            if (STypeID_.ToString().Trim() == "")
            {
                strSql111 = "  And a.BranchID like '" + SqlLiteral(STypeID_) + "%'  ";

            }
            else
            {
                string[] txts = STypeID_.Split(new char[] { ',' });
                if (txts.Length == 1)
                {

                    strSql111 = "  And a.BranchID like '" + SqlLiteral(STypeID_) + "%'  ";

                }
                else
                {
                   
                    for (int i = 0; i < txts.Length; i++)
                    {


                        if (i == 0)
                        {
                            strSql111 = strSql111 + "  And (a.BranchID like '" + SqlLiteral(txts[i]) + "%'  ";
                        }
                        else if (i == txts.Length - 1)
                        {
                            strSql111 = strSql111 + "  or a.BranchID like '" + SqlLiteral(txts[i]) + "%' ) ";
                        }
                        else
                        {
                            strSql111 = strSql111 + "  or a.BranchID like '" + SqlLiteral(txts[i]) + "%'  ";
                        }



                    }
                }

          
            }
            string NotZreo_Change = "";
            // NotZreo 1 hides warehouses whose quantity is zero. A warehouse with no sales has a
            // NULL kk.Qty, so this test removes it as well.
            if (NotZreo == 1)
            {
                NotZreo_Change = " and kk.Qty<>'0'  ";
            }

           
                strSql.Append("  SELECT stock.FullName kTypeName,STOCK.UserCode KTypeCode, stock.SonNum Sonnum,stock.ParID ParID, kk.KtypeID KTypeID_,kk.price Price,");
                // MTotal is sales minus cost. MlRate is the margin as a percentage of sales: Total
                // 200 and CostTotal 150 give 25.00. NULLIF turns a zero Total into NULL instead of
                // a division error.
                strSql.Append(" CAST(kk.Qty AS DECIMAL(18,2)) Qty,CAST(kk.Total  AS  DECIMAL(18,2) ) Total,CAST(kk.Total-kk.CostTotal AS DECIMAL(18,2) ) MTotal,cast((kk.Total-kk.CostTotal)/NULLIF(kk.Total,0)*100 as dec(18,2))   AS MlRate FROM  stock " + newKtypeSql1 + " LEFT JOIN (");
                // Price is the taxed total divided by quantity, or '0' when the quantity sum is
                // zero.
                strSql.Append(" SELECT  SubString(S.Ktypeid,1,len('" + SqlLiteral(KTypeID_) + "')+" + j + ")   AS KtypeID,SUM(-S.[Qty]) AS [Qty] ,CASE WHEN SUM(-S.[Qty])='0' THEN '0' ELSE CAST(SUM(-S.[Tax_Total])/SUM(-S.[Qty]) AS DECIMAL(18,2)) END price, SUM(-S.[Tax_Total]) AS [Total],SUM(-S.total) AS ZQTotal ,");
                strSql.Append("    SUM(-S.[Tax_Total]) AS [Tax_Total] , SUM(-S.[TaxTotal]) AS [TaxTotal] ,SUM(-S.[CostTotal]) AS [CostTotal] , SUM(-s.Total) AS [BeginDiscountTotal]  ");
                strSql.Append(" FROM    DlyData S   " + newBTypeSql + "");
                strSql.Append(" INNER JOIN dbo.Ptype FilterP ON s.PtypeId = FilterP.TypeId");
                strSql.Append(" INNER JOIN dbo.Btype FilterB ON s.BtypeId = FilterB.TypeId");
                strSql.Append(" INNER JOIN dbo.Employee FilterE ON s.EtypeId = FilterE.TypeId");
                strSql.Append(" INNER JOIN dbo.Stock FilterK ON s.ktypeId = Filterk.typeId");
                strSql.Append("  INNER JOIN dbo.VchType FilterV ON s.vchtype = FilterV.vchtype");
                strSql.Append("  LEFT JOIN dbo.Branch a ON a.BranchID=s.BranchID " + newPTypeSql + "");

               
                strSql.Append("    WHERE   s.[date] >='" + SqlLiteral(BeginDate) + "' AND s.[date] <=   '" + SqlLiteral(EndDate) + "'  " + newPTypesql2 + "" + newBtypeOn2 + "");
                strSql.Append("     AND s.BtypeId LIKE '" + SqlLiteral(BTypeID_) + "%' AND s.PtypeId LIKE '" + SqlLiteral(PTypeID_) + "%' AND s.EtypeId LIKE '" + SqlLiteral(ETypeID) + "%'   " + strSql111 + "");
                // Only sale rows with Redold 'F' count, warehouses starting with '00004' are
                // excluded, and voucher type 100 is included here along with the sales types.
                strSql.Append("    AND s.Redold = 'F' AND FilterK.TypeID NOT LIKE '00004%' AND s.vchtype IN (11,12,24,45,100,222,224) ");

                // Voucher types 222 and 224 are counted only when usedtype is '1'.
                strSql.Append(" AND (  s.Vchtype NOT IN (222, 224)  OR usedtype = '1' ) ");
                strSql.Append(" GROUP BY SubString(S.Ktypeid,1,len('" + SqlLiteral(KTypeID_) + "')+" + j + ")  )kk ON kk.KtypeID=stock.TypeID  ");
            
           
           

            // The outer list holds the warehouse itself when it is a leaf, plus every warehouse
            // whose parent is KTypeID_. Warehouses with IDs starting '00004' or '99999' are never
            // listed.
            strSql.Append(" WHERE  ((stock.typeid = '" + SqlLiteral(KTypeID_) + "' AND   stock.sonnum = 0 ) OR stock.parid = '" + SqlLiteral(KTypeID_) + "')  "
+ newKtypeSql2 + "");
            strSql.Append(" AND     (stock.typeid NOT LIKE '00004%')  AND (stock.typeid  NOT LIKE '99999%') " + NotZreo_Change + "");
            dt = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

            return dt;

        }

        /// <summary>
        /// Works the same way as the receivable list, but uses account "0000200001". dtTotal
        /// receives a copy of the FZGetCurrentTotal result, and a detail result starting with "B"
        /// becomes an empty table.
        /// </summary>
        public override DataTable GetPayableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            Dictionary<string, Object> parms = new Dictionary<string, Object>();
            parms.Add("szSelect", "Btype");
            parms.Add("szAtypeid", "0000200001");
            parms.Add("szPtypeid", "");
            parms.Add("szBtypeid", BTypeID_);
            parms.Add("szEtypeid", "");
            parms.Add("szKtypeid", "");
            parms.Add("Enddate", starttime);
            parms.Add("dQty", "");
            parms.Add("dTotal", "");
            parms.Add("BranchId", STypeID_);
            parms.Add("OperatorId", "00000");
            parms.Add("IsStop", 0);
            parms.Add("includeYS", 0);
            parms.Add("includeYF", 0);
            parms.Add("ViewAllStock", 0);
            dtTotal = SQLDBManger.getDbHelper(DbName).sql_table_fzye("FZGetCurrentTotal", dtTotal, parms).Copy();

            Dictionary<string, Object> fzparms = new Dictionary<string, Object>();

            fzparms.Add("cMode", "BK");
            fzparms.Add("szAtypeId", "0000200001");
            fzparms.Add("szPtypeId", "");
            fzparms.Add("szBtypeId", BTypeID_);
            fzparms.Add("szEtypeId", "");
            fzparms.Add("szKtypeId", "");
            fzparms.Add("szPeriod", "");
            fzparms.Add("szBeginData", starttime);
            fzparms.Add("szEndData", endtime);
            fzparms.Add("ifjs", "0");
            fzparms.Add("ifstop", "");
            fzparms.Add("ifdraft", "");
            fzparms.Add("ifpost", "");
            fzparms.Add("SaleTraitname", "");
            fzparms.Add("deptid", "");
            fzparms.Add("CustType", "");
            fzparms.Add("Branchid", STypeID_);
            fzparms.Add("OperatorId", "00000");
            fzparms.Add("IncludeYSYF", "1");
            fzparms.Add("attrib", "-1");
            fzparms.Add("attribTypeid", "-1");
            fzparms.Add("showDetail", "0");
            fzparms.Add("IncludeOAP", "");
            fzparms.Add("AtypeIDRecList", "");
            fzparms.Add("ViewAllStock", "7276192");
            DataTable dt = new DataTable();
            dt = SQLDBManger.getDbHelper(DbName).sql_table_erpfz("FZMXZBGetAllList_CS", dt, fzparms);

            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() == "B")
            {
                dt = new DataTable();
            }
            return dt;

        }

        /// <summary>
        /// Returns planned customer visits that have a matching sign-in by the same salesperson for
        /// the same customer on day edate. There is one row per salesperson, bill date and
        /// customer, with the customer's name, area, comment and contact field.
        /// </summary>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string sql = "";
            string esql = "";
            string esql1 = "";
            // A blank ename leaves both subqueries open to all salespeople. Otherwise both the
            // plan and the sign-in rows are limited to that ID.
            if (ename.Trim()!="")
            {
                esql = " and a.ETypeid='" + SqlLiteral(ename) + "'  ";
                esql1 = " and  EmployeeID ='" + SqlLiteral(ename) + "' ";
            }
            
            // edate is compared with the first 11 characters of BillDate and Time, and so is the
            // outer join of plan and signing.
            sql = "      select ff.*,btype.fullname fullname,btype .Area address,BTYPE.comment COMMENT,Btype.TelAndAddress from ( SELECT a.etypeid,b.BtypeID,a.BillDate FROM (SELECT a.etypeid, b.Customerid,a.BillDate FROM Belrator_EmBaiCusPlan a,   Belrator_EmBaiCusPlan_list b WHERE a.billid=b.billid and SUBSTRING(a.billdate,1,11) ='" + SqlLiteral(edate) + "' "+esql+") a,  (SELECT  EmployeeID,BtypeID,COUNT(*) Num,SUBSTRING(Time,1,11) datetime FROM Belrator_Signing WHERE BtypeID!='' and   SUBSTRING(Time,1,11) ='" + SqlLiteral(edate) + "' " + esql1 + "  group BY EmployeeID,BtypeID,SUBSTRING(Time,1,11) ) b    WHERE a.ETypeid=b.EmployeeID AND a.Customerid=b.BtypeID and b.datetime=SUBSTRING(a.BillDate,1,11)  GROUP BY a.etypeid,a.BillDate,b.BtypeID)ff left join    btype on btype.typeid =ff.BtypeID  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }
        /// <summary>
        /// Returns customers planned for day edate that have no sign-in for that day. The plan date
        /// must equal edate exactly, while sign-in times are compared on their first 11 characters.
        /// The first query only decides which SQL form is used.
        /// </summary>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            DataTable dt = new DataTable();
            string sql = "";
            string esql = "";
            string esql1 = "";
            string esql2 = "";
            if (ename.Trim() != "")
            {
                // A blank ename leaves all three filters empty, which includes every salesperson.
                esql = " and aa.ETypeid ='" + SqlLiteral(ename) + "' ";
                esql2 = " and EmployeeID ='" + SqlLiteral(ename) + "' ";
                esql1 = " and  EmployeeID ='" + SqlLiteral(ename) + "' ";
            }

            string s1 = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + SqlLiteral(edate) + "'  " + esql2 + "  and btypeid!='' ";
            DataTable dt1 = new DataTable();
            dt1 = SQLDBManger.getDbHelper(DbName).sql_table(s1.ToString(), dt1);
            // Without any sign-in that day, the code takes the last branch, which returns every
            // planned customer and has no exclusion.
            if (dt1.Rows.Count > 0)
            {
                // When the first sign-in ID is non-empty, the form with NOT IN and the sign-in
                // join is used.
                if (dt1.Rows[0][0].ToString() != "")
                {
                    // btypeid!='' also drops NULL IDs, which would otherwise make NOT IN exclude
                    // every customer. The outer join on Belrator_Signing then keeps only
                    // salespeople who signed in at least once that day.
                    sql = "      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from("+
                       "       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + esql + "  and aa.BillDate='" + SqlLiteral(edate) + "'   " +
                       "and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + SqlLiteral(edate) + "'  " + esql1 + " and btypeid!='')  group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID " +
                       " left join Belrator_Signing s  on s.EmployeeID=c.ETypeid where SUBSTRING(s.[Time],1,11)='" + SqlLiteral(edate) + "' group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  ";
                }
                else
                {
                    // This form lists every planned customer for the day without excluding
                    // signed-in customers.
                    sql = "      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(" +
                      "       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + esql + " and aa.BillDate='" + SqlLiteral(edate) + "'   " +
                      "   group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID  group by c.Customerid,c.ETypeid,g.FullName ,g.area ,g.comment,g.TelAndAddress ";

                }
            }
            else
            {
                // This form is the same planned-customer list, used when the sign-in query
                // returned no rows.
                sql = "      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(" +
                    "       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid  " + esql + " and aa.BillDate='" + SqlLiteral(edate) + "'   group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID " +
                      "   group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  ";
            }

            
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        //SQL字符串常量中的单引号转义
        private static string SqlLiteral(string value)
        {
            // Doubling single quotes keeps the value inside the surrounding quoted literal, so
            // O'Neil becomes O''Neil. A null value returns null, which string concatenation treats
            // as empty, so the SQL then holds ''.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
