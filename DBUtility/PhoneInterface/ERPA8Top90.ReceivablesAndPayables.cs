/*
 * Builds and runs SQL Server report queries: a stock summary rolled up by goods category, and
 * receivable and payable ledgers for one trading unit with running balances. Each public override
 * builds a SQL string in a StringBuilder and embeds caller values through EscapeSqlLiteral or
 * ToSqlInList. It then runs the text with SQLDBManger.getDbHelper(DbName).sql_table and returns
 * the filled DataTable. GetStockReport first loads the user's rights flags through getUserPower
 * into the shared PNum, KNum and related members, and those flags decide which tables and join
 * conditions are used. The two ledger methods each run three queries (period detail, an opening
 * figure, and bills dated before the period) and then fold them in C# into a per-row running
 * balance.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using DBUtility.DBManager;
using Model;
namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top90 :BasePhoneInterface
    {

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null, and string concatenation then inserts nothing, giving
        /// ''.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated list into a quoted SQL IN list. Each item is trimmed, and an
        /// item already wrapped in quotes is unwrapped and its doubled quotes undone before
        /// re-escaping. Quoted and bare input therefore give the same result, and quotes are never
        /// doubled twice. Example: "01, '02'" gives '01','02', and "'O''Neil'" gives 'O''Neil'.
        /// Null or empty input yields one empty item, so the list is '' and matches only empty ids.
        /// </summary>
        private static string ToSqlInList(string value)
        {
            string[] items = (value ?? "").Split(',');
            StringBuilder list = new StringBuilder();
            foreach (string item in items)
            {
                string v = item.Trim();
                // The length check keeps a lone ' from being read as both the opening and the
                // closing quote.
                if (v.Length >= 2 && v.StartsWith("'") && v.EndsWith("'"))
                {
                    v = v.Substring(1, v.Length - 2).Replace("''", "'");
                }
                // Commas go only between items, never before the first.
                if (list.Length > 0)
                {
                    list.Append(",");
                }
                list.Append("'").Append(EscapeSqlLiteral(v)).Append("'");
            }
            return list.ToString();
        }

        #region 商品
        /// <summary>
        /// Returns one row per child of category PTypeID_, or the category itself when it has no
        /// children (sonnum='0'). Each row holds stock quantity, average price and total summed
        /// over all goods whose id starts with that row's TypeID, limited to the selected stores
        /// and account sets and to the user's rights. j is how many characters a child id adds to
        /// PTypeID_'s length. Numeric result columns are text with two decimals.
        /// </summary>
        public override DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo)
        {
            // Must run first: it fills PNum, KNum and the other rights members by reference, and
            // the FROM clauses below read PNum and KNum.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();

            // Stays empty when SortID is null, so no ORDER BY is appended at all.
            string strorder = ""; //排序字段

            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    // Qty, Total and Price come back as varchar, so ordering casts them back to
                    // decimal; sorting the text would put '10.00' before '9.00'.
                    strorder = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strorder = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strorder = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strorder = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    strorder = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    strorder = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
                else
                {
                    // Any other non-null SortID, including an empty one, orders by goods code.
                    strorder = " order by  PTypeCode ";
                }
            }

            

            string strK = "";//库房权限
            string strA = "";//账套权限
          // An empty store filter gives S.TypeId like '%', which matches every non-null store id.
          if (KTypeID_.ToString().Trim() == "")
            {
                strK = "  S.TypeId like '" + EscapeSqlLiteral(KTypeID_) + "%' ";
            }
            else
            {
                string[] spKTID = KTypeID_.Split(',');

                // A single id needs no grouping brackets.
                if (spKTID.Length == 1)
                {
                    strK = "  S.TypeId like '" + EscapeSqlLiteral(KTypeID_) + "%' ";
                }
                else
                {

                    // Several ids become one bracketed OR group, e.g. "01,02" gives (S.TypeId like
                    // '01%' or S.TypeId like '02%' ). The brackets matter because strK is followed
                    // by further AND conditions; without them the OR would bind only to its
                    // neighbour. Each id is a prefix, so an id also selects every store whose id
                    // starts with it.
                    for (int i = 0; i < spKTID.Length; i++)
                    {
                        if (i == 0)
                        {
                            strK = strK + "  (S.TypeId like '" + EscapeSqlLiteral(spKTID[i]) + "%' ";
                        }
                        else if (i == (spKTID.Length - 1))
                        {
                            strK = strK + "  or S.TypeId like '" + EscapeSqlLiteral(spKTID[i]) + "%' ) ";
                        }
                        else
                        {
                            strK = strK + "  or S.TypeId like '" + EscapeSqlLiteral(spKTID[i]) + "%'  ";
                        }
                    }

                }

            }

            // Same scheme for the account-set filter, except that every form starts with And,
            // because strA is appended after other conditions.
            if (STypeID_.ToString().Trim() == "")
            {
                strA = "  And S.StypeId like '" + EscapeSqlLiteral(STypeID_) + "%'  ";
            }
            else
            {

                string[] spAT = STypeID_.Split(',');

                if (spAT.Length == 1)
                {
                    strA = "  And S.StypeId like '" + EscapeSqlLiteral(STypeID_) + "%'  ";
                }
                else
                {

                    for (int i = 0; i < spAT.Length; i++)
                    {
                        if (i == 0)
                        {
                            strA = strA + "  And (S.StypeId like '" + EscapeSqlLiteral(spAT[i]) + "%'  ";
                        }
                        else if (i == (spAT.Length - 1))
                        {
                            strA = strA + "  or S.StypeId like '" + EscapeSqlLiteral(spAT[i]) + "%' ) ";
                        }
                        else
                        {
                            strA = strA + "  or S.StypeId like '" + EscapeSqlLiteral(spAT[i]) + "%'  ";
                        }
                    }

                }

            }

            // For "00000" the prefix length becomes exactly len("00000"), i.e. 5, whatever j the
            // caller passed.
            if (PTypeID_ == "00000")
            {
                j = 0;
            }

            string strfl = "";//权限分类
            string strkr = "";//权限库房
            // User 00001 skips the rights tables and sees all categories and stores.
            if (UserId == "00001")
            {
                strfl = " PType P ";
                strkr = " GoodsStocks GS ,Stock S where ";
            }
            else
            {
                // A rights flag of "1" means no restriction. Otherwise the category list is driven
                // by this user's Belrator_PRight rows.
                if (PNum == "1")
                {
                    strfl = " PType P ";
                }
                else
                {
                    // Starting FROM at the rights table means only categories listed for this user
                    // appear; the user filter sits in the ON clause of the left join.
                    strfl = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + EscapeSqlLiteral(UserId) + "'";
                }
                if (KNum == "1")
                {
                    strkr = " GoodsStocks GS ,Stock S where ";
                }
                else
                {
                    // Ends with "and " (the unrestricted form ends with "where ") because strK is
                    // appended directly after it.
                    strkr = " Belrator_KRight W , GoodsStocks GS,Stock S where W.RightID=GS.KtypeId and W.RightID=S.typeId and w.Etypeid='" + EscapeSqlLiteral(UserId) + "' and ";
                }
            }

            // Each numeric column is rendered as varchar with two decimals, e.g. 5 becomes '5.00'.
            // IsNull turns missing stock into 0 for categories with no matching goods.
            sb.Append(" Select P.UserCode AS PTypeCode,P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,p.Standard AS PStandard,p.Type AS PType,P.FullName as PTypeName,isnull(Pu.fullname,'') as  Unit,       ");
            sb.Append(" CASE WHEN Cast(IsNull(GS.Qty,'0') as int)=IsNull(GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20))     ");
            sb.Append(" ELSE Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty,     ");
            sb.Append(" j.Unit Unit1,");
            // Qty1 expresses the quantity in the auxiliary unit from the j join: quantity divided
            // by that unit's Rate, followed by the unit name. Example: Qty 24 with Rate 12 and
            // unit name Box gives '2.00Box'. When Rate truncates to 0 as an int, e.g. 0 or 0.5,
            // only '0' plus the unit name is shown.
            sb.Append("  CASE WHEN Cast(j.Rate AS INT)=0 THEN '0' ELSE  CASE WHEN Cast(IsNull(GS.Qty*(1/j.Rate),'0') as int)=IsNull(GS.Qty*(1/j.Rate),'0') THEN Cast(Cast(IsNull(GS.Qty*(1/j.Rate),'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(GS.Qty*(1/j.Rate),'0') as decimal(18,2)) as varchar(20)) END  end+j.Unit as Qty1, ");
            sb.Append(" CASE WHEN Cast(IsNull(GS.Price,'0') as int)=IsNull(GS.Price,'0') THEN Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20))    ");
            sb.Append(" ELSE Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,     ");
            sb.Append(" CASE WHEN Cast(IsNull(GS.Total,'0')  as int)=IsNull(GS.Total,'0')  THEN Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20))     ");
            sb.Append(" ELSE Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20)) END as Total    ");
            // strfl supplies P (and, when restricted, the rights table); the left join keeps
            // categories that have no stock.
            sb.Append(" From  " + strfl + "  Left Join    ");


            // Stock is grouped by the first len(PTypeID_)+j characters of each goods id. Example:
            // PTypeID_ "00001" with j 5 cuts "000010000300007" to "0000100003", so all goods under
            // that id sum into one row. The C# j is inserted as a number; the later SQL alias j is
            // unrelated.
            sb.Append(" ( Select SubString(GS.PTypeID,1,len('" + EscapeSqlLiteral(PTypeID_) + "')+" + j + ") as PTypeID,ISnull(Sum(GS.Qty),'0') as Qty,     ");
            // Price is the weighted average Sum(Total)/Sum(Qty), e.g. 100 over 4 units gives 25; a
            // zero quantity gives 0 instead of a division.
            sb.Append(" Case When Sum(GS.Qty)<>0 Then ISnull(Sum(Total)/Sum(GS.Qty),'0') Else '0' End as Price,    ");
            // Only nonzero stock rows count. strkr ends with where or and, strK follows it
            // directly, and strA then adds its own And.
            sb.Append(" ISnull(Sum(Total),'0') as Total  From ptype p ," + strkr + strK + "   and GS.Qty<>0 and p.typeId=GS.PtypeId and GS.KTypeID=S.TypeId    " + strA);
            sb.Append(" Group By SubString(GS.PTypeID,1,len('" + EscapeSqlLiteral(PTypeID_) + "')+" + j + ")   )GS On SubString(GS.PTypeID,1,len('" + EscapeSqlLiteral(PTypeID_) + "')+" + j + ")=P.TypeID ");    


            // Base unit name: the unit row matching the goods' baseUnitId, joined only for leaf
            // goods (sonnum='0').
            sb.Append(" LEFT JOIN  (SELECT put.PtypeID, pu.FullName,put.UnitsId  from PType_Units pu,PType_Units_Ext put,ptype p  ");
            sb.Append(" WHERE pu.UnitsId=put.UnitsId AND p.sonnum='0' AND p.typeId=put.PtypeID  ) pu ON  pu.PtypeID=p.typeId AND pu.UnitsId=p.baseUnitId  ");
            // Auxiliary unit per goods: the lowest UnitsId among units with IsDefaultUnit='0',
            // with its Rate and name; Qty1 uses it.
            sb.Append(" left join ( select a.PtypeId,a.UnitsId,a.Rate,c.FullName Unit from PType_Units_Ext a,");
            sb.Append(" (select  PtypeId,min(UnitsId) UnitsId from PType_Units_Ext where IsDefaultUnit='0' group by PtypeId) b,PType_Units c ");
            sb.Append(" where IsDefaultUnit='0' and a.PtypeId=b.PtypeId and a.UnitsId=b.UnitsId and a.UnitsId=c.UnitsId ) j on p.typeid=j.ptypeid ");

            // Rows are the non-deleted direct children of PTypeID_, plus PTypeID_ itself when it
            // is a leaf.
            sb.Append(" Where   P.Deleted='0' and (P.ParID ='" + EscapeSqlLiteral(PTypeID_) + "'  Or (P.TypeID='" + EscapeSqlLiteral(PTypeID_) + "' and P.sonnum='0'))   " + strorder);

            dt = SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);

            return dt;
        }
        #endregion

        #region 应收款
        /// <summary>
        /// Returns the receivable ledger for trading unit BTypeID_ over the account sets in the
        /// comma list STypeID_, between starttime and endtime. There is one row per bill touching
        /// account item 987, with addtotal/naddtotal (increase) and rectotal (received) as text.
        /// Two decimal columns are added: BeforeData, the balance at the period start, and
        /// nystotal, the running balance after each row. Dates are compared as string literals, so
        /// they must be text SQL Server can convert, such as yyyy-MM-dd.
        /// </summary>
        public override System.Data.DataTable GetReceivableList(string DbName, string STypeID_,  string starttime, string endtime,string BTypeID_)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            StringBuilder sb = new StringBuilder();

            #region 往来明细表
            // The outer select only formats the aggregated amounts as two-decimal text; nrectotal
            // is computed inside but not returned.
            sb.Append("  SELECT ABC.billnumberid as BillNumberId,ABC.BillDate,ABC.STypeID,ABC.UserCode,ABC.FullName,ABC.BillCode,ABC.BillType,abc.BillName,abc.Comment,ABC.BtypeId, ");
            sb.Append(" CASE WHEN Cast( ABC.addtotal as int)= ABC.addtotal THEN Cast(Cast(ABC.addtotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ABC.addtotal as decimal(18,2)) as varchar(20)) END as  addtotal, ");
            sb.Append(" CASE WHEN Cast( ABC.naddtotal as int)= ABC.naddtotal THEN Cast(Cast(ABC.naddtotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ABC.naddtotal as decimal(18,2)) as varchar(20)) END as naddtotal, ");
            sb.Append(" CASE WHEN Cast( ABC.rectotal as int)= ABC.rectotal THEN Cast(Cast(ABC.rectotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ABC.rectotal as decimal(18,2)) as varchar(20)) END AS rectotal, ");
            sb.Append(" CASE WHEN Cast( ABC.rate as int)= ABC.rate THEN Cast(Cast(ABC.rate as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ABC.rate as decimal(18,2)) as varchar(20)) END AS rate, ");
            sb.Append(" abc.RedWord,abc.cfullname ");
            sb.Append(" FROM  ");
            sb.Append(" ( ");
            sb.Append(" SELECT\tbi.billnumberid,CONVERT(varchar(10),bi.billdate,121) BillDate,L.stypeid,s.UserCode,s.FullName,bi.billcode,bi.billtype,bn.BillName, bi.comment, l.btypeid, ");
            // Increase amounts: bill types 45, 215, 11 and 160 add their line Total whatever its
            // sign. For other types except 213, a positive Total adds on red-word 0/1 bills and a
            // negative Total adds on red-word 2 bills. naddtotal applies the same rule to NTotal,
            // with null taken as 0.
            sb.Append(" SUM(CASE  WHEN l.billtype IN(45,215,11,160)  AND AC.UserCode='987' THEN l.Total WHEN  AC.UserCode='987' AND l.Total>0 AND l.BillType NOT IN(45,215,213,11,160) AND bi.RedWord IN(0,1)  ");
            sb.Append(" THEN l.Total  WHEN  AC.UserCode='987' AND l.Total<0 AND l.BillType NOT IN(45,11,215,213,213,160) AND bi.RedWord=2 THEN l.Total ELSE 0 END) AS addtotal, ");
            sb.Append(" SUM( CASE  WHEN l.billtype IN (45,215,11,160) AND AC.UserCode='987'  THEN ISNULL(l.NTotal,0) WHEN  AC.UserCode='987' AND l.NTotal>0 AND l.BillType NOT IN(45,11,215,160,213) AND bi.RedWord IN(0,1)  ");
            sb.Append(" THEN ISNULL(l.NTotal,0)  WHEN  AC.UserCode='987' AND l.NTotal<0 AND l.BillType NOT IN(45,11,160,215,213) AND bi.RedWord=2 ");
            sb.Append(" THEN ISNULL(l.NTotal,0) ELSE 0 END) AS naddtotal, ");
            // Received amounts: for types outside the listed set, a negative Total on a red-word
            // 0/1 bill counts as a positive receipt and a positive Total on a red-word 2 bill
            // counts negated. Example: a line of -300 on a red-word 0 bill gives rectotal 300.
            sb.Append(" SUM(case WHEN  AC.UserCode='987' AND l.Total<0 AND  l.BillType NOT IN(45,11,160,215,213) AND bi.redword IN(0,1)  THEN abs(l.Total) ");
            sb.Append(" WHEN  AC.UserCode='987' AND l.Total>0 AND  l.BillType NOT IN(45,11,160,215,213) AND bi.redword IN(2)  ");
            sb.Append(" THEN -l.Total  ELSE 0 END) AS rectotal,  ");
            sb.Append(" SUM(case WHEN  AC.UserCode='987' AND l.NTotal<0 AND  l.BillType NOT IN(45,11,160,215,213) AND bi.redword IN(0,1)  ");
            sb.Append(" THEN abs(l.NTotal) WHEN  AC.UserCode='987' AND l.NTotal>0 AND  l.BillType NOT IN(45,11,160,215,213) AND bi.redword IN(2)  ");
            sb.Append(" THEN -l.NTotal  ELSE 0 END) AS nrectotal, ");
            sb.Append("  bi.redword, ");
            // Bill type 159 takes its rate from the currency row; every other type takes it from
            // the bill header.
            sb.Append(" CASE WHEN L.BillType=159 THEN ACC.rate ELSE bi.rate END AS rate, ACC.fullname AS cfullname  ");
            sb.Append(" FROM\tListTable L  ");
            sb.Append(" INNER JOIN AC_Items AC ON L.AtypeId=AC.nid ");
            sb.Append(" INNER JOIN AC_Currency ACC ON ACC.CID=L.CID ");
            // Restricts to exactly one trading unit: BTypeID_ is compared as a whole value, not as
            // a prefix.
            sb.Append(" INNER JOIN btype b ON b.typeid=L.btypeid  AND b.typeId ='"+EscapeSqlLiteral(BTypeID_)+"' ");
            sb.Append(" INNER JOIN stype s on L.StypeId=s.typeid  AND s.TypeId in(" + ToSqlInList(STypeID_) + ") ");
            sb.Append(" INNER JOIN BillIndex bi on L.billnumberid=bi.billnumberid ");
            sb.Append(" LEFT JOIN BillName bn ON bn.Billtype=bi.BillType  ");
            // The period is inclusive at both ends.
            sb.Append(" WHERE\tL.BillDate<='" + EscapeSqlLiteral(endtime) + " 'AND l.BillDate>='" + EscapeSqlLiteral(starttime) + "' ");
            sb.Append(" AND AC.UserCode IN ('987')  ");
            // Only audited, non-year bills with red word 0 pass.
            sb.Append(" AND bi.ifYearBill= 0  AND L.Audited = 1  AND bi.RedWord = 0 ");
            // Because type and rate columns are also grouped, one bill can yield several rows if
            // its lines differ in them.
            sb.Append(" GROUP BY   bi.billdate,bi.billnumberid, L.stypeid, bi.billcode, bi.billtype, bi.comment, ");
            sb.Append(" L.atypeid, bi.redword, bi.rate, acc.rate, acc.fullname, L.BillType   ,l.BtypeId,s.UserCode,s.FullName,bn.BillName ");
            // Ordering by date, then bill number, is what the running-balance loop below relies
            // on; changing it changes nystotal.
            sb.Append(" ) ABC ORDER BY ABC.BillDate, ABC.billnumberid ");
            
            #endregion

            dt = SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);

            #region 获取期初数
            // Opening figure: ARTotal00 minus APTotal00 summed over the account sets. With no
            // matching rows SUM returns NULL, which reads back as an empty string and is skipped
            // below.
            string strqcsql = "select Cast(Cast(SUM(ARTotal00-APTotal00) as decimal(18,2)) as varchar(20)) as inidata from BType_ArApTotal where BTypeID='" + EscapeSqlLiteral(BTypeID_) + "' AND STypeID in(" + ToSqlInList(STypeID_) + ") ";
            DataTable dtqc = new DataTable();
            dtqc = SQLDBManger.getDbHelper(DbName).sql_table(strqcsql.ToString(), dtqc);

            #endregion
            #region 结转数据
            // Resets the builder so the earlier query text does not prefix the new one.
            sb.Length = 0;
            sb.Append(" SELECT ABC.BillNumberId,ABC.BillCode, ");
            sb.Append(" CASE WHEN Cast( ABC.addtotal as int)= ABC.addtotal THEN Cast(Cast(ABC.addtotal as decimal(18,2)) as varchar(20))  ");
            sb.Append("  ELSE Cast(Cast( ABC.addtotal as decimal(18,2)) as varchar(20)) END as  addtotal,  ");
            sb.Append(" CASE WHEN Cast( ABC.naddtotal as int)= ABC.naddtotal THEN Cast(Cast(ABC.naddtotal as decimal(18,2)) as varchar(20))  ");
            sb.Append(" ELSE Cast(Cast( ABC.naddtotal as decimal(18,2)) as varchar(20)) END as naddtotal,  ");
            sb.Append(" CASE WHEN Cast( ABC.rectotal as int)= ABC.rectotal THEN Cast(Cast(ABC.rectotal as decimal(18,2)) as varchar(20))  ");
            sb.Append("  ELSE Cast(Cast( ABC.rectotal as decimal(18,2)) as varchar(20)) END AS rectotal  ");
            // Same increase and receipt rules as the detail query, grouped per bill, but for all
            // bills dated strictly before starttime; these carry the opening figure forward to the
            // period start.
            sb.Append("   FROM   (  SELECT\tbi.billnumberid, ");
            sb.Append("  bi.billcode, ");
            sb.Append("  SUM(CASE  WHEN l.billtype IN(45,215,11,160)  AND AC.UserCode='987' THEN l.Total WHEN  ");
            sb.Append("   AC.UserCode='987' AND l.Total>0 AND l.BillType NOT IN(45,215,213,11,160) AND bi.RedWord IN(0,1) ");
            sb.Append("  THEN l.Total  WHEN  AC.UserCode='987' AND l.Total<0 AND l.BillType NOT IN(45,11,215,213,213,160) ");
            sb.Append(" AND bi.RedWord=2 THEN l.Total ELSE 0 END) AS addtotal,  SUM( CASE  WHEN l.billtype IN (45,215,11,160) ");
            sb.Append("  AND AC.UserCode='987'  THEN ISNULL(l.NTotal,0) WHEN  AC.UserCode='987' AND l.NTotal>0 AND l.BillType  ");
            sb.Append("  NOT IN(45,11,215,160,213) AND bi.RedWord IN(0,1)   THEN ISNULL(l.NTotal,0)  WHEN  AC.UserCode='987'  ");
            sb.Append("  AND l.NTotal<0 AND l.BillType NOT IN(45,11,160,215,213) AND bi.RedWord=2  THEN ISNULL(l.NTotal,0) ELSE 0 END) AS ");
            sb.Append("  naddtotal,  SUM(case WHEN  AC.UserCode='987' AND l.Total<0 AND  l.BillType NOT IN(45,11,160,215,213) AND bi.redword  ");
            sb.Append("  IN(0,1)  THEN abs(l.Total)  WHEN  AC.UserCode='987' AND l.Total>0 AND  l.BillType NOT IN(45,11,160,215,213) ");
            sb.Append("  AND bi.redword IN(2)   THEN -l.Total  ELSE 0 END) AS rectotal,   SUM(case WHEN  AC.UserCode='987' AND l.NTotal<0 AND ");
            sb.Append("   l.BillType NOT IN(45,11,160,215,213) AND bi.redword IN(0,1)   THEN abs(l.NTotal) WHEN  AC.UserCode='987' ");
            sb.Append("  AND l.NTotal>0 AND  l.BillType NOT IN(45,11,160,215,213) AND bi.redword IN(2)   THEN -l.NTotal  ELSE 0 END) ");
            sb.Append("   AS nrectotal  ");
            sb.Append("   FROM\tListTable L   ");
            sb.Append("  INNER JOIN AC_Items AC ON L.AtypeId=AC.nid  INNER JOIN AC_Currency ACC ON ACC.CID=L.CID ");
            sb.Append("  INNER JOIN btype b ON b.typeid=L.btypeid  AND b.typeId ='"+EscapeSqlLiteral(BTypeID_)+"'  INNER JOIN stype s on L.StypeId=s.typeid  ");
            sb.Append("  AND s.TypeId in(" + ToSqlInList(STypeID_) + ")  INNER JOIN BillIndex bi on L.billnumberid=bi.billnumberid  ");
            sb.Append("  LEFT JOIN BillName bn ON bn.Billtype=bi.BillType   ");
            sb.Append(" WHERE\tL.BillDate<'" + EscapeSqlLiteral(starttime) + "' ");
            sb.Append(" AND AC.UserCode IN ('987')   AND bi.ifYearBill= 0  AND L.Audited = 1  AND bi.RedWord = 0 ");
            sb.Append(" GROUP BY  bi.billnumberid, bi.billdate,bi.BillCode ");
            sb.Append("   ) ABC ");
            #endregion
            System.Data.DataTable dtReturnJZ = new System.Data.DataTable();

            dtReturnJZ = SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dtReturnJZ);

            decimal nccamount;
            decimal nqccamount;
           
            nccamount = 0;
            nqccamount = 0;

            // sql_table fills a fresh table, so these are normally absent; the check avoids an
            // exception for a duplicate column name.
            if (!dt.Columns.Contains("BeforeData"))
            {
                dt.Columns.Add("BeforeData", typeof(decimal));
            }
            if (!dt.Columns.Contains("nystotal"))
            {
                dt.Columns.Add("nystotal", typeof(decimal));
            }
            #region 计算期初金额
            // DBNull.ToString() is empty, so a NULL sum leaves the opening at 0.
            if (dtqc.Rows.Count > 0 && dtqc.Rows[0][0].ToString() != "")
            {
                nqccamount = decimal.Parse(dtqc.Rows[0][0].ToString());//期初应收-期初预收款
            }

            // Balance at starttime = opening figure + sum of (naddtotal - rectotal) over earlier
            // bills. Example: opening 100 and one earlier bill with naddtotal 50 and rectotal 20
            // give 130. naddtotal comes from NTotal while rectotal comes from Total. decimal.Parse
            // throws if a value is not numeric text.
            foreach (DataRow rr in dtReturnJZ.Rows)
            {
                nqccamount = nqccamount + decimal.Parse(rr["naddtotal"].ToString()) - decimal.Parse(rr["rectotal"].ToString()); ;
            }
            #endregion
            //期初
           
            nccamount = nqccamount;
            // nccamount holds the period-start balance written into every row's BeforeData while
            // nqccamount keeps running. Continuing the example, rows (naddtotal 30, rectotal 0)
            // then (0, 60) get nystotal 160 and 100, both with BeforeData 130.
            foreach (DataRow r in dt.Rows)
            {
                nqccamount = nqccamount + decimal.Parse(r["naddtotal"].ToString()) - decimal.Parse(r["rectotal"].ToString()); ;
                r["nystotal"] = nqccamount;
                r["BeforeData"] = nccamount;
            }
            return dt;
        }
        #endregion
        #region 应付款
        /// <summary>
        /// Same shape as GetReceivableList, with account item 2121 and the payable bill-type rules,
        /// and an opening figure of APTotal00 minus ARTotal00. Both balance columns are added, but
        /// only nystotal is filled; BeforeData stays DBNull.
        /// </summary>
        public override System.Data.DataTable GetPayableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            #region 往来明细表
            sb.Append("  SELECT ABC.billnumberid as BillNumberId,ABC.BillDate,ABC.STypeID,ABC.UserCode,ABC.FullName,ABC.BillCode,ABC.BillType,abc.BillName,abc.Comment,ABC.BtypeId, ");
            sb.Append(" CASE WHEN Cast( ABC.addtotal as int)= ABC.addtotal THEN Cast(Cast(ABC.addtotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ABC.addtotal as decimal(18,2)) as varchar(20)) END as  addtotal, ");
            sb.Append(" CASE WHEN Cast( ABC.naddtotal as int)= ABC.naddtotal THEN Cast(Cast(ABC.naddtotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ABC.naddtotal as decimal(18,2)) as varchar(20)) END as naddtotal, ");
            sb.Append(" CASE WHEN Cast( ABC.rectotal as int)= ABC.rectotal THEN Cast(Cast(ABC.rectotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ABC.rectotal as decimal(18,2)) as varchar(20)) END AS rectotal, ");
            sb.Append(" CASE WHEN Cast( ABC.rate as int)= ABC.rate THEN Cast(Cast(ABC.rate as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( ABC.rate as decimal(18,2)) as varchar(20)) END AS rate, ");
            sb.Append(" abc.RedWord,abc.cfullname ");
            sb.Append(" FROM  ");
            sb.Append(" ( ");
            sb.Append(" SELECT\tbi.billnumberid,CONVERT(varchar(10),bi.billdate,121) BillDate,L.stypeid,s.UserCode,s.FullName,bi.billcode,bi.billtype,bn.BillName, bi.comment, l.btypeid, ");
            // Increase rules for payables: types 6, 34 and 161 add Total as is. Other types except
            // 212 add a positive Total on red-word 0/1 bills or a negative one on red-word 2
            // bills.
            sb.Append(" SUM( CASE  WHEN l.billtype IN (6,34,161) AND AC.UserCode='2121'  THEN l.Total WHEN  AC.UserCode='2121' AND l.Total>0 AND l.BillType NOT IN(6,212,34,161) AND bi.redword IN (0,1)  THEN l.Total  ");
            sb.Append("  WHEN  AC.UserCode='2121' AND l.Total<0 AND l.BillType NOT IN(6,212,34,161) AND bi.redword=2  THEN l.Total ELSE 0 END) AS addtotal, ");
            sb.Append(" SUM( CASE  WHEN l.billtype IN(6,34,161) AND AC.UserCode='2121'  THEN l.NTotal  WHEN  AC.UserCode='2121' AND l.NTotal>0 AND l.BillType NOT IN(6,212,34,161) AND bi.redword IN (0,1)  ");
            sb.Append(" THEN l.NTotal  WHEN  AC.UserCode='2121' AND l.NTotal<0 AND l.BillType NOT IN(6,34,161,212) AND bi.redword=2  THEN l.NTotal  ELSE 0 END) AS naddtotal, ");
            // Paid amounts: a negative Total on a red-word 0/1 bill counts as a positive payment
            // and a positive one on a red-word 2 bill counts negated; types 6, 34, 161 and 212
            // never count.
            sb.Append(" SUM(case WHEN  AC.UserCode='2121' AND l.Total<0 AND  l.BillType NOT IN(6,34,161,212) AND bi.redword IN (0,1) THEN abs(l.Total) ");
            sb.Append("  WHEN  AC.UserCode='2121' AND l.Total>0 AND  l.BillType NOT IN(6,34,161,212) AND bi.redword=2  THEN -l.Total  else 0 END) as rectotal, ");
            sb.Append(" SUM(CASE WHEN  AC.UserCode='2121' AND l.NTotal<0 AND  l.BillType NOT IN(6,34,161,212) AND bi.redword IN (0,1)  THEN ABS(l.NTotal) ");
            sb.Append(" WHEN  AC.UserCode='2121' AND l.NTotal>0 AND  l.BillType NOT IN(6,34,161,212) AND bi.redword=2   THEN -l.NTotal  ELSE 0 END) AS nrectotal, ");
            sb.Append("  bi.redword, ");
            // Bill type 159 takes the currency rate and 181 gets NULL rate and currency name; all
            // others take the bill rate. A NULL rate makes the formatted rate column NULL.
            sb.Append(" CASE WHEN L.BillType=159 THEN ACC.rate  WHEN L.BillType<>181  THEN bi.rate ELSE NULL END AS rate, CASE WHEN L.BillType<>181 THEN ACC.fullname ELSE NULL END AS cfullname\t ");
            sb.Append(" FROM\tListTable L  ");
            sb.Append(" INNER JOIN AC_Items AC ON L.AtypeId=AC.nid ");
            sb.Append(" INNER JOIN AC_Currency ACC ON ACC.CID=L.CID ");
            sb.Append(" INNER JOIN btype b ON b.typeid=L.btypeid  AND b.typeId ='" + EscapeSqlLiteral(BTypeID_) + "' ");
            sb.Append(" INNER JOIN stype s on L.StypeId=s.typeid  AND s.TypeId in(" + ToSqlInList(STypeID_) + ") ");
            sb.Append(" INNER JOIN BillIndex bi on L.billnumberid=bi.billnumberid ");
            sb.Append(" LEFT JOIN BillName bn ON bn.Billtype=bi.BillType  ");
            sb.Append(" WHERE\tL.BillDate<='" + EscapeSqlLiteral(endtime) + " 'AND l.BillDate>='" + EscapeSqlLiteral(starttime) + "' ");
            sb.Append(" AND AC.UserCode IN ('2121')  ");
            sb.Append(" AND bi.ifYearBill= 0  AND L.Audited = 1  AND bi.RedWord = 0 ");
            sb.Append(" GROUP BY   bi.billdate,bi.billnumberid, L.stypeid, bi.billcode, bi.billtype, bi.comment, ");
            sb.Append(" L.atypeid, bi.redword, bi.rate, acc.rate, acc.fullname, L.BillType   ,l.BtypeId,s.UserCode,s.FullName,bn.BillName ");
            sb.Append(" ) ABC ORDER BY ABC.BillDate, ABC.billnumberid ");
            #endregion

            dt = SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);

            #region 获取期初数
            // The sign is reversed from the receivable opening: APTotal00 minus ARTotal00.
            string strqcsql = "select Cast(Cast(SUM(APTotal00-ARTotal00) as decimal(18,2)) as varchar(20)) as inidata from BType_ArApTotal where BTypeID='" + EscapeSqlLiteral(BTypeID_) + "' AND STypeID in(" + ToSqlInList(STypeID_) + ") ";
            DataTable dtqc = new DataTable();
            dtqc = SQLDBManger.getDbHelper(DbName).sql_table(strqcsql.ToString(), dtqc);

            #endregion
            #region 结转数据
            sb.Length = 0;
            // The carry-forward also groups by BtypeId; the join admits only BTypeID_, so this
            // does not split bills further.
            sb.Append(" SELECT ABC.BillNumberId,ABC.BillCode,ABC.BtypeId, ");
            sb.Append(" CASE WHEN Cast( ABC.addtotal as int)= ABC.addtotal THEN Cast(Cast(ABC.addtotal as decimal(18,2)) as varchar(20))   ");
            sb.Append("  ELSE Cast(Cast( ABC.addtotal as decimal(18,2)) as varchar(20)) END as  addtotal,   ");
            sb.Append("   CASE WHEN Cast( ABC.naddtotal as int)= ABC.naddtotal THEN Cast(Cast(ABC.naddtotal as decimal(18,2)) as varchar(20))   ");
            sb.Append(" ELSE Cast(Cast( ABC.naddtotal as decimal(18,2)) as varchar(20)) END as naddtotal, ");
            sb.Append(" CASE WHEN Cast( ABC.rectotal as int)= ABC.rectotal THEN Cast(Cast(ABC.rectotal as decimal(18,2)) as varchar(20)) ");
            sb.Append(" ELSE Cast(Cast( ABC.rectotal as decimal(18,2)) as varchar(20)) END AS rectotal  ");
            sb.Append(" FROM   ");
            sb.Append(" (  SELECT\tbi.billnumberid,bi.billcode, ");
            sb.Append(" l.btypeid,  ");
            sb.Append(" SUM( CASE  WHEN l.billtype IN (6,34,161) AND AC.UserCode='2121'  THEN l.Total WHEN  AC.UserCode='2121' AND l.Total>0 ");
            sb.Append(" AND l.BillType NOT IN(6,212,34,161) AND bi.redword IN (0,1)  THEN l.Total    WHEN  AC.UserCode='2121' AND l.Total<0 AND ");
            sb.Append(" l.BillType NOT IN(6,212,34,161) AND bi.redword=2  THEN l.Total ELSE 0 END) AS addtotal,  SUM( CASE  WHEN l.billtype ");
            sb.Append(" IN(6,34,161) AND AC.UserCode='2121'  THEN l.NTotal  WHEN  AC.UserCode='2121' AND l.NTotal>0 AND l.BillType NOT ");
            sb.Append(" IN(6,212,34,161) AND bi.redword IN (0,1)   THEN l.NTotal  WHEN  AC.UserCode='2121' AND l.NTotal<0 AND l.BillType ");
            sb.Append(" NOT IN(6,34,161,212) AND bi.redword=2  THEN l.NTotal  ELSE 0 END) AS naddtotal,  SUM(case WHEN  AC.UserCode='2121' AND ");
            sb.Append(" l.Total<0 AND  l.BillType NOT IN(6,34,161,212) AND bi.redword IN (0,1) THEN abs(l.Total)   WHEN  AC.UserCode='2121' ");
            sb.Append(" AND l.Total>0 AND  l.BillType NOT IN(6,34,161,212) AND bi.redword=2  THEN -l.Total  else 0 END) as rectotal ");
            sb.Append("  FROM\tListTable L   INNER JOIN AC_Items AC ON L.AtypeId=AC.nid  INNER JOIN AC_Currency ACC ON ACC.CID=L.CID  ");
            sb.Append(" INNER JOIN btype b ON b.typeid=L.btypeid  AND b.typeId ='" + EscapeSqlLiteral(BTypeID_) + "'  INNER JOIN stype s on L.StypeId=s.typeid ");
            sb.Append("  AND s.TypeId in(" + ToSqlInList(STypeID_) + ")  INNER JOIN BillIndex bi on L.billnumberid=bi.billnumberid  LEFT JOIN BillName bn ");
            sb.Append("  ON bn.Billtype=bi.BillType   WHERE\tL.BillDate<'" + EscapeSqlLiteral(starttime) + "'  AND AC.UserCode IN ('2121') ");
            sb.Append("   AND bi.ifYearBill= 0  AND L.Audited = 1  AND bi.RedWord = 0  GROUP BY  bi.billnumberid,bi.BillCode ");
            sb.Append("  ,l.BtypeId) ABC ");

            #endregion
            System.Data.DataTable dtReturnJZ = new System.Data.DataTable();

            dtReturnJZ = SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dtReturnJZ);

            decimal nqccamount;
            nqccamount = 0;
            // BeforeData is added only so the result has the same columns as the receivable list;
            // nothing below writes it.
            if (!dt.Columns.Contains("BeforeData"))
            {
                dt.Columns.Add("BeforeData", typeof(decimal));
            }
            if (!dt.Columns.Contains("nystotal"))
            {
                dt.Columns.Add("nystotal", typeof(decimal));
            }
            #region 计算期初金额
            if (dtqc.Rows.Count > 0 && dtqc.Rows[0][0].ToString() != "")
            {
                nqccamount = decimal.Parse(dtqc.Rows[0][0].ToString());
            }

            // Same fold as for receivables: opening figure plus (naddtotal - rectotal) of every
            // bill dated before starttime.
            foreach (DataRow rr in dtReturnJZ.Rows)
            {
                nqccamount = nqccamount + decimal.Parse(rr["naddtotal"].ToString()) - decimal.Parse(rr["rectotal"].ToString()); ;
            }
            #endregion
            // nystotal is the running payable balance, accumulated in the BillDate, billnumberid
            // order of the detail query.
            foreach (DataRow r in dt.Rows)
            {
                nqccamount = nqccamount + decimal.Parse(r["naddtotal"].ToString()) - decimal.Parse(r["rectotal"].ToString()); ;
                r["nystotal"] = nqccamount;
            }
            return dt;
        }
        #endregion

        
    }
}
