/*
 * Builds report and pick-list queries as SQL text, runs each through
 * SQLDBManger.getDbHelper(DbName).Query and returns the first result table. Most text parameters
 * go through EscapeSqlLiteral before being placed between quotes. The report methods call
 * getUserPower, which fills the shared PNum, BNum, KNum, ANum, SNum and ENum fields. Those fields
 * decide whether right tables such as Belrator_PRight, Belrator_BRight and Belrator_KRight are
 * joined in. The list methods work out access themselves from the UserPower setting, the login's
 * all-rights row and its systype. The two stock-area methods return two extra tables through their
 * ref parameters, filled before the main result is queried.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
using Model;
using System.Data.Common;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    partial class FZSIIV30 : BasePhoneInterface
    {
        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubling every single quote keeps the value as one T-SQL string literal once it is
            // wrapped in quotes, e.g. O'Neil becomes O''Neil. Null comes back as null, so the
            // callers' later null and empty checks behave as they would on the raw value.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 销售订单辅助明细
        /// </summary>
        /// <param name="JHBeginDate">交货开始时间</param>
        /// <param name="JHEndDate">交货结束时间</param>
        public override DataTable GetSaleOrderPTypeDetailReport(string DbName, string LoginID, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string STypeID_, string KTypeID_, string BTypeID_, string ETypeID_, string PTypeID_, int CountNub, int NotZreo, int j)
        {
            // getUserPower gets the raw LoginID, before escaping. It fills the shared PNum, BNum,
            // KNum and related fields that every branch below reads; a value of "1" always leads
            // to the branch that joins no right table for that kind.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            LoginID = EscapeSqlLiteral(LoginID);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            JHBeginDate = EscapeSqlLiteral(JHBeginDate);
            JHEndDate = EscapeSqlLiteral(JHEndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // _tableName_ is the FROM source of the base product list, _tableName_where holds the
            // extra tables and conditions for the order subquery, and _tableName_w those for the
            // stock subquery. Each piece ends so that the next appended text can follow it
            // directly.
            string _tableName_ = "";
            string _tableName_where = "";
            string _tableName_w = "";
            string s_order = "";
            string st_order = "";
            string s_where = "";
            // "00000" skips the product-right join for the base list and also skips the prefix
            // filter added further down, so every undeleted leaf product is listed.
            if (PTypeID_ == "00000")
            {
                _tableName_ = " PType Pa ";
                _tableName_where = " where ";
            }
            else
            {
                if (PNum == "1")
                {
                    _tableName_ = " PType Pa ";
                }
                else
                {
                    _tableName_ = " Belrator_PRight W left join PType Pa on W.RightID=Pa.typeId  ";
                    // s_where is appended after the base list's own WHERE, so only products that
                    // have a Belrator_PRight row for this login remain.
                    s_where = " and w.Etypeid='" + LoginID + "'";
                }
            }
            // This block always overwrites _tableName_where, so its final value depends only on
            // BNum, PNum and KNum. Every variant ends in "where" or "and" because the VchType
            // condition is appended straight after it.
            if (BNum == "1")
            {
                _tableName_where = " where ";
            }
            else
            {
                if (PNum == "1")
                {
                    // With product rights open, only Belrator_BRight, matched on d.BTypeID for
                    // this login, is added to the order subquery.
                    _tableName_where = " ,Belrator_BRight w where w.RightID=d.BTypeID and w.Etypeid='" + LoginID + "' and ";
                }
                else
                {
                    if (KNum == "1")
                    {
                        _tableName_where = " ,Belrator_PRight wp,Belrator_BRight w where wp.RightID=d.PTypeID and w.RightID=d.BTypeID and w.Etypeid='" + LoginID + "' and wp.Etypeid='" + LoginID + "' and ";
                    }
                    else
                    {
                        // Here product, Belrator_BRight and warehouse rights all apply. Each right
                        // table is tied to this login and matched on the order line's product, the
                        // order's BTypeID and the voucher's KtypeId.
                        _tableName_where = " ,Belrator_PRight wp,Belrator_BRight w ,Belrator_KRight wK where wp.RightID=d.PTypeID   AND wK.RightID=dX.KtypeId and w.RightID=d.BTypeID and w.Etypeid='" + LoginID + "' and wK.Etypeid='" + LoginID + "' and wp.Etypeid='" + LoginID + "' and ";
                    }
                }

            }


            // _tableName_w always ends with WHERE or "and", since "g.ktypeid = s.typeid" is
            // appended directly after it in the stock subquery.
            if (PNum == "1")
            {
                _tableName_w = " WHERE  ";
            }
            else
            {
                if (KNum == "1")
                {
                    _tableName_w = "   ,Belrator_PRight wp where wp.RightID=g.PTypeID    and wp.Etypeid='" + LoginID + "' and  ";
                }
                else
                {
                    // When PNum is "1", no right table is joined to the stock subquery whatever
                    // KNum holds. Otherwise warehouse rights on g.KtypeId are added only when KNum
                    // is not "1".
                    _tableName_w = "   ,Belrator_PRight wp,Belrator_kRight w  where wp.RightID=g.PTypeID  and w.RightID=g.KtypeId and w.Etypeid='" + LoginID + "'    and wp.Etypeid='" + LoginID + "' and  ";
                }


            }
            // The delivery-date bounds on dx.ToDate are optional and are added separately. Passing
            // only JHBeginDate gives an open-ended range, and both are appended after the
            // order-date BETWEEN.
            if (!string.IsNullOrEmpty(JHBeginDate))
            {
                st_order = st_order + " AND dx.ToDate >= '" + JHBeginDate + "' ";
            }
            if (!string.IsNullOrEmpty(JHEndDate))
            {
                st_order = st_order + " AND dx.ToDate <= '" + JHEndDate + "' ";
            }

            strSql.Append(" SELECT  p.ptypeid AS ptypeid, ");
            strSql.Append("  ISNULL(qty1, 0) AS  OrderQty, ");
            strSql.Append("  ISNULL(qty2, 0) AS  OrderToQty, ");
            strSql.Append("  ISNULL(total, 0) AS  OrderTotal, ");

            // qty3 is ordered quantity minus delivered quantity; ISNULL turns it into 0 for
            // product rows that have no matching orders.
            strSql.Append(" ISNULL(d.qty1 - d.qty2, 0) AS qty3, ");
            strSql.Append(" ISNULL(G.qty, 0) AS Stockqty, ");


            strSql.Append("  CosTTotal StockTotal,   G.qty,p.Unit,p.PFullName,p.PUserCode,   ");
            strSql.Append(" s.SizeId,s.Name SizeName,s.BarCode SizeCode,c.ColorID,c.Name ColorName,c.BarCode ColorCode, ");
            // CompleteRate is delivered divided by ordered, times 100, cast to two decimals. A
            // zero order quantity becomes NULL through the CASE, so the rate comes out NULL
            // instead of raising a divide-by-zero error.
            strSql.Append("  cast(d.qty2/(case d.qty1 when 0 then null else d.qty1 end)*100 as dec(18,2)) CompleteRate ");
            // The base list p holds one row per product, size and colour combination from the left
            // joins to PtypeColor and PtypeSize. It is limited to undeleted leaf products
            // (SonNum=0) other than '00000'.
            strSql.Append("  FROM    ( SELECT    typeid ptypeid,   ps.sizeid,pc.colorid,porder,pa.Unit1 Unit,pa.FullName PFullName,pa.UserCode PUserCode  ");
            strSql.Append("  FROM   " + _tableName_);
            strSql.Append(" LEFT JOIN PtypeColor pc ON pa.typeid = pc.ptypeid  ");
            strSql.Append("   LEFT JOIN PtypeSize ps ON pa.typeid = ps.ptypeid ");
            strSql.Append("    WHERE pa.Deleted=0 AND pa.SonNum=0  AND pa.typeid <> '00000' " + s_where);
            if (PTypeID_ != "00000")
            {
                // A prefix match on ParID or TypeID pulls in the chosen product and every product
                // whose parent id starts with it.
                strSql.Append("   AND  (Pa.ParID  LIKE '" + PTypeID_ + "%' Or Pa.TypeID LIKE '" + PTypeID_ + "%' )   ");
            }
            strSql.Append("   ) p ");
            strSql.Append("  left JOIN ( SELECT  Ptypeid, SUM(qty1) AS qty1, SUM(qty2) AS qty2, ");
            strSql.Append("    SUM(total) AS total, sizeid, colorid ");
            // The inner subquery sums order lines per product, voucher type, size and colour. The
            // outer one re-sums them per product, size and colour, so they can be joined onto p.
            strSql.Append("  FROM    ( SELECT  d.ptypeid, SUM(dd.Qty) AS Qty1, ");
            // Tracing the CASE: isover 0 gives dd.Toqty. Otherwise qty < toqty gives toqty, and
            // the remaining branch tests 0 = 1, which is never true, so it also gives toqty; qty2
            // is therefore the sum of dd.Toqty in every case.
            strSql.Append(" \tSUM(CASE dx.isover WHEN 0 THEN dd.Toqty  ");
            strSql.Append(" \tELSE  ");
            strSql.Append(" \t( CASE WHEN dd.qty < dd.toqty THEN dd.toqty ELSE  ");
            strSql.Append(" \tCASE WHEN 0 = 1 then dd.qty ELSE dd.toqty END  ");
            strSql.Append(" END )  END ) AS qty2,               ");
            // total is 0 when the summed quantity is 0; otherwise it is the summed bargaintotal.
            strSql.Append(" CASE SUM(dd.qty) WHEN 0 THEN 0 ELSE SUM(dd.bargaintotal) END AS total, ");
            strSql.Append(" dd.sizeid, dd.colorid, dx.vchtype ");
            strSql.Append(" FROM    BakDlyOrder d JOIN ");
            strSql.Append(" \tbakdlyOrderDetail dd ON d.DlyOrder = dd.DlyOrder ");
            // s_order is always empty here, so the comma-joined right tables in _tableName_where
            // follow the LEFT JOIN directly, and its trailing "where" or "and" leads into the
            // VchType condition.
            strSql.Append(" \tleft JOIN dlyndxorder dx ON d.Vchcode = dx.Vchcode " + s_order + _tableName_where);
            // BTypeID_ is used as a prefix; a null or empty value becomes LIKE '%', which matches
            // any non-null BtypeId. The order date range is inclusive at both ends.
            strSql.Append("    dx.VchType=8 AND dx.BtypeId LIKE '" + BTypeID_ + "%'  AND   dx.Date BETWEEN '" + BeginDate + "' AND '" + EndDate + "' " + st_order);
            strSql.Append(" GROUP BY d.ptypeid,dx.vchtype,dd.sizeid,dd.colorid ) t ");

            strSql.Append("  GROUP BY ptypeid,  sizeid, colorid ");
            // Order totals attach only when product, size and colour all match. Base rows without
            // orders get NULLs, which the ISNULLs in the select turn into 0.
            strSql.Append("  ) d ON d.ptypeid = p.ptypeid ");
            strSql.Append("   AND d.sizeid = p.sizeid  AND d.colorid = p.colorid ");

            // The stock subquery sums detail quantity and total per product, size and colour over
            // the warehouses that pass the filters below.
            strSql.Append("   LEFT JOIN ( SELECT  ptypeid, SUM(gd.Qty) qty, SUM(gd.Total) AS CostTotal, sizeid, colorid ");
            strSql.Append("   FROM    GoodsStocks g,  dbo.Goodsstockdetail gd, stock s " + _tableName_w);
            strSql.Append("       g.ktypeid = s.typeid AND gd.OrderId=g.OrderId  ");
            if (KTypeID_ != "")
            {
                // With KTypeID_ set, a warehouse counts if its parent id starts with the value, or
                // if it is a leaf whose own id starts with it; an empty KTypeID_ adds no warehouse
                // filter.
                strSql.Append("   AND (s.ParID like '" + KTypeID_ + "%' Or (s.TypeID like '" + KTypeID_ + "%' and s.sonnum='0'))       ");
            }
            // Warehouses whose id starts with '00004' are never counted in the stock figures.
            strSql.Append("   AND Ktypeid NOT LIKE '00004%' ");
            strSql.Append("  GROUP BY ptypeid,  sizeid, colorid ");
            // Stock attaches to a base row only when product, size and colour all match.
            strSql.Append("   ) G ON p.ptypeid = g.ptypeid  AND p.sizeid = g.sizeid  AND p.colorid = g.colorid ");

            strSql.Append("  LEFT JOIN Color c ON c.ColorId = p.ColorId ");
            strSql.Append(" \tLEFT JOIN Size s ON s.SizeID = p.SizeID\t ");
            // LIKE '%' on a cast value is true for any non-null value and unknown for NULL. These
            // two conditions therefore drop base rows whose size or colour is NULL, such as
            // products with no PtypeSize or PtypeColor rows.
            strSql.Append(" WHERE   CAST(p.sizeid AS VARCHAR(4)) LIKE '%' ");
            strSql.Append("   AND CAST(p.colorid AS VARCHAR(4)) LIKE '%' ");
            if (NotZreo == 1)
            {
                // With NotZreo set to 1, rows with no orders (qty1 NULL) or with a zero ordered
                // quantity are removed.
                strSql.Append("    AND  qty1>0  ");
            }
            strSql.Append(" ORDER BY p.ptypeid,p.colorid, p.sizeid ");

            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 业务分析表
        /// </summary>
        public override DataTable GetFZStockAreaReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, int j, ref DataTable kdt, ref DataTable dts)
        {
            DataTable dt = new DataTable();
            // getUserPower runs on the raw LoginID and sets PNum and KNum, which decide the right
            // joins built into _tableName_P below.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            LoginID = EscapeSqlLiteral(LoginID);
            STypeID_ = EscapeSqlLiteral(STypeID_);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);

            StringBuilder strSql = new StringBuilder();

            string _tableName_P = "";
            string p_where = "";
            string b_where = "";
            string s_where = "";

            if (PNum == "1")
            {
                // _tableName_P is appended to all three queries. It always inner-joins undeleted
                // products on a.PtypeId, so stock of deleted products never appears.
                _tableName_P = "INNER JOIN Ptype p ON p.TypeID=a.PtypeId AND p.Deleted=0 ";

            }
            else
            {
                // The Belrator_PRight join keeps only the products this login has a row for.
                _tableName_P = " INNER JOIN Ptype p ON p.TypeID=a.PtypeId AND p.Deleted=0 INNER JOIN   Belrator_PRight W on W.RightID=P.typeId and  w.Etypeid='" + LoginID + "'  ";
            }


            if (KNum != "1")
            {
                // When KNum is not "1", stock is also limited to warehouses that have a
                // Belrator_kRight row for this login.
                _tableName_P = _tableName_P + " INNER JOIN  Belrator_kRight Wk on Wk.RightID=a.KtypeId and Wk.Etypeid='" + LoginID + "'  ";
            }


            if (PTypeID_ != "00000")
            {
                // This matches products under the chosen parent, or leaf products whose own id
                // starts with PTypeID_.
                p_where = " AND (p.ParID LIKE '" + PTypeID_ + "%'\tOR (p.TypeID LIKE '" + PTypeID_ + "%' AND p.SonNum=0)) ";
            }

            // KTypeID_ must not be null, because ToString is called on it. An empty value gives
            // LIKE '%', which matches any non-null KTypeID.
            if (KTypeID_.ToString().Trim() == "")
            {
                s_where += "   And A.KTypeID like  '" + KTypeID_ + "%'  ";
            }
            else
            {
                // Worked example: "01,02,03" gives and (A.KTypeID Like '01%' or A.KTypeID like
                // '02%' or A.KTypeID like '03%' ). A single id "01" only takes the first branch,
                // so its closing bracket is added after the loop.
                string[] strw = KTypeID_.Split(',');
                for (int i = 0; i < strw.Length; i++)
                {
                    if (i == 0)
                    {
                        s_where += "  and (A.KTypeID Like  '" + strw[i] + "%' ";

                    }
                    else if (i == strw.Length - 1)
                    {
                        s_where += "  or A.KTypeID like '" + strw[i] + "%' ) ";

                    }
                    else
                    {
                        s_where += "  or A.KTypeID like '" + strw[i] + "%'  ";

                    }
                }
                if (strw.Length == 1)
                {
                    s_where += " ) ";
                }

            }



            // STypeID_ goes through the same steps against s.Branchid and must not be null either.
            // A value without a comma becomes one prefix condition.
            if (STypeID_.ToString().Trim() == "")
            {
                b_where = "   and s.Branchid like  '" + STypeID_ + "%'  ";


            }
            else
            {
                if (STypeID_.Contains(","))
                {
                    // A comma guarantees at least two parts, so the first branch opens the bracket
                    // and the last branch closes it.
                    string[] strw = STypeID_.Split(',');
                    for (int i = 0; i < strw.Length; i++)
                    {
                        if (i == 0)
                        {
                            b_where = b_where + "  And ( s.Branchid like '" + strw[i] + "%'  ";
                        }
                        else if (i == strw.Length - 1)
                        {
                            b_where = b_where + "  or s.Branchid like '" + strw[i] + "%' ) ";
                        }
                        else
                        {
                            b_where = b_where + "  or s.Branchid like '" + strw[i] + "%'  ";
                        }
                    }
                    if (strw.Length == 1)
                    {
                        b_where += " ) ";
                    }
                }
                else
                {
                    b_where = "   and s.Branchid like  '" + STypeID_ + "%'  ";

                }
            }

            // dts lists the distinct warehouses that hold stock passing every filter. The WHERE
            // tests a's columns, so a warehouse with no GoodsStocks row has a NULL a.KtypeId; both
            // the EXISTS and the NOT LIKE then fail, and the left join acts like an inner join.
            strSql.Append("  SELECT distinct  s.typeid KTypeID_,s.FullName KTypeName ");
            strSql.Append("  FROM  stock s left JOIN GoodsStocks a  ON s.TypeID=a.KtypeId    " + _tableName_P);

            // The EXISTS keeps only stock rows whose warehouse id and product id are both present
            // in stock and ptype.
            strSql.Append("  WHERE   EXISTS (SELECT 1 from stock b,ptype p WHERE a.KtypeId = b.typeId AND a.ptypeid = p.typeid)   ");
            strSql.Append("  AND a.Ktypeid NOT LIKE '00004%'     " + p_where + s_where + b_where);
            dts = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];


            strSql = new StringBuilder();
            // kdt groups by the first len(PTypeID_)+j characters of the product id. For example,
            // PTypeID_ "00001" with j 5 gives SUBSTRING(Ptypeid,1,10), so products sharing their
            // first ten characters are totalled together per warehouse. The same expression is
            // repeated in GROUP BY and ORDER BY.
            strSql.Append(" SELECT    SUBSTRING(Ptypeid,1 ,len('" + PTypeID_ + "')+" + j + ") PTypeID_ , a.ktypeid KTypeID_,s.FullName KTypeName,SUM(ISNULL(c.Qty, 0)) AS Qty, SUM(ISNULL(c.total, 0)) total  ");
            strSql.Append(" \tFROM    GoodsStocks a  ");
            strSql.Append(" INNER JOIN Goodsstockdetail c ON a.OrderId = c.OrderId  ");
            strSql.Append(" INNER JOIN stock s ON s.TypeID=a.KtypeId  " + _tableName_P);
            strSql.Append(" WHERE   EXISTS (SELECT 1 from stock b,ptype p WHERE a.KtypeId = b.typeId AND a.ptypeid = p.typeid)  AND a.Ktypeid NOT LIKE '00004%'  " + p_where + s_where + b_where);
            strSql.Append(" \tGROUP BY \t SUBSTRING(Ptypeid,1 ,len('" + PTypeID_ + "')+" + j + "), a.ktypeid,s.FullName  order by SUBSTRING(Ptypeid,1 ,len('" + PTypeID_ + "')+" + j + ")  ");
            kdt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];


            strSql = new StringBuilder();
            strSql.Append(@"   SELECT PTypeID_,p.SonNum,Qty,total,p.FullName PTypeName,p.UserCode PTypeCode FROM  ");
            // The returned table uses the same prefix grouping, but across all filtered
            // warehouses. It also requires a ptypebar row for the same product, colour and size,
            // which the kdt query does not, so its totals can be lower than the sum of the
            // matching kdt rows.
            strSql.Append(" (SELECT SUBSTRING(Ptypeid,1 ,len('" + PTypeID_ + "')+" + j + ") PTypeID_, SUM(ISNULL(c.Qty, 0)) AS Qty, SUM(ISNULL(c.total, 0)) total  ");
            strSql.Append(" FROM    GoodsStocks a   ");
            strSql.Append(" INNER JOIN Goodsstockdetail c ON a.OrderId = c.OrderId  ");
            strSql.Append(" INNER JOIN stock s ON s.TypeID=a.KtypeId  " + _tableName_P);
            strSql.Append(" WHERE   EXISTS (SELECT 1 from stock b,ptype p WHERE a.KtypeId = b.typeId AND a.ptypeid = p.typeid)  ");
            strSql.Append(" AND EXISTS(SELECT 1 FROM ptypebar e WHERE e.ptypeid = a.PtypeId AND e.colorid = c.ColorId AND e.sizeid = c.SizeId)\t  AND a.Ktypeid NOT LIKE '00004%' " + p_where + s_where + b_where);
            strSql.Append(" GROUP by SUBSTRING(Ptypeid,1 ,len('" + PTypeID_ + "')+" + j + ")   ) p1 ");
            // Name, code and SonNum attach only when the prefix equals an undeleted product id;
            // otherwise they are NULL. Rows are ordered by prefix.
            strSql.Append(" \t\tLEFT JOIN  ptype p ON p1.PTypeID_=p.TypeID AND p.Deleted=0 order by PTypeID_ ");

            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }


        /// <summary>
        ///查看业务分析详细报表
        /// </summary>
        public override DataTable GetFZStockAreaDetailReportList(string DbName, string LoginID, string STypeID_, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, ref DataTable kdt, ref DataTable dts)
        {
            DataTable dt = new DataTable();
            // No getUserPower call is made here. KNum is read as last stored in the shared field
            // by an earlier call on this instance, and PNum is not consulted, so no product-right
            // join is made.
            LoginID = EscapeSqlLiteral(LoginID);
            STypeID_ = EscapeSqlLiteral(STypeID_);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ColorID = EscapeSqlLiteral(ColorID);
            SizeID = EscapeSqlLiteral(SizeID);

            StringBuilder strSql = new StringBuilder();

            string _tableName_P = "";
            string p_where = "";
            string b_where = "";
            string s_where = "";

            // Only the undeleted-product join is used; the warehouse-right join may be appended
            // below.
            _tableName_P = "INNER JOIN Ptype p ON p.TypeID=a.PtypeId AND p.Deleted=0 ";


            if (PTypeID_ != "00000")
            {
                p_where = " AND (p.ParID LIKE '" + PTypeID_ + "%'\tOR (p.TypeID LIKE '" + PTypeID_ + "%' AND p.SonNum=0)) ";
            }

            if (KNum != "1")
            {
                _tableName_P = _tableName_P + " INNER JOIN  Belrator_kRight Wk on Wk.RightID=a.KtypeId  and Wk.Etypeid='" + LoginID + "'  ";
            }


            // The KTypeID_ and STypeID_ handling repeats the summary report's rules, including the
            // null precondition and the bracket-closing step for a single id.
            if (KTypeID_.ToString().Trim() == "")
            {
                s_where += "   And A.KTypeID like  '" + KTypeID_ + "%'  ";
            }
            else
            {
                string[] strw = KTypeID_.Split(',');
                for (int i = 0; i < strw.Length; i++)
                {
                    if (i == 0)
                    {
                        s_where += "  and (A.KTypeID Like  '" + strw[i] + "%' ";


                    }
                    else if (i == strw.Length - 1)
                    {
                        s_where += "  or A.KTypeID like '" + strw[i] + "%' ) ";

                    }
                    else
                    {
                        s_where += "  or A.KTypeID like '" + strw[i] + "%'  ";

                    }
                }
                if (strw.Length == 1)
                {
                    s_where += " ) ";
                }

            }



            if (STypeID_.ToString().Trim() == "")
            {
                b_where = "   and s.Branchid like  '" + STypeID_ + "%'  ";


            }
            else
            {
                if (STypeID_.Contains(","))
                {
                    string[] strw = STypeID_.Split(',');
                    for (int i = 0; i < strw.Length; i++)
                    {
                        if (i == 0)
                        {
                            b_where = b_where + "  And ( s.Branchid like '" + strw[i] + "%'  ";
                        }
                        else if (i == strw.Length - 1)
                        {
                            b_where = b_where + "  or s.Branchid like '" + strw[i] + "%' ) ";
                        }
                        else
                        {
                            b_where = b_where + "  or s.Branchid like '" + strw[i] + "%'  ";
                        }
                    }
                    if (strw.Length == 1)
                    {
                        b_where += " ) ";
                    }
                }
                else
                {
                    b_where = "   and s.Branchid like  '" + STypeID_ + "%'  ";

                }
            }

            // The ColorID and SizeID exact-match filters are appended to b_where so that they
            // reach all three queries. A null or empty value skips the filter.
            if (ColorID != "" && ColorID != null)
            {
                b_where = b_where + " and ColorID = '" + ColorID + "' ";
            }


            if (SizeID != "" && SizeID != null)
            {
                b_where = b_where + " and SizeID = '" + SizeID + "' ";
            }


            strSql.Append("  SELECT distinct  s.typeid KTypeID_,s.FullName KTypeName ");
            // Goodsstockdetail is left-joined here as g so that the colour and size filters have a
            // detail row to test. As in the summary report, warehouses without matching stock drop
            // out.
            strSql.Append("  FROM  stock s left JOIN GoodsStocks a  ON s.TypeID=a.KtypeId    left JOIN Goodsstockdetail g  ON a.OrderId = g.OrderId   " + _tableName_P);

            strSql.Append("  WHERE   EXISTS (SELECT 1 from stock b,ptype p WHERE a.KtypeId = b.typeId AND a.ptypeid = p.typeid)   ");
            strSql.Append("  AND a.Ktypeid NOT LIKE '00004%'     " + p_where + s_where + b_where);
            dts = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];


            strSql = new StringBuilder();
            // kdt totals each product, warehouse, size and colour. Unlike the other two queries,
            // it has no '00004' warehouse exclusion.
            strSql.Append(" SELECT    Ptypeid PTypeID_, a.ktypeid KTypeID_,s.FullName KTypeName,SUM(c.Qty) AS Qty, SUM(c.total) total , sizeid, colorid ");
            strSql.Append(" \tFROM    GoodsStocks a  ");
            strSql.Append("     INNER JOIN Goodsstockdetail c ON a.OrderId = c.OrderId  ");
            strSql.Append(" \tINNER JOIN stock s ON s.TypeID=a.KtypeId  " + _tableName_P);
            strSql.Append(" WHERE   EXISTS (SELECT 1 from stock b,ptype p WHERE a.KtypeId = b.typeId AND a.ptypeid = p.typeid) ");
            strSql.Append(" AND EXISTS(SELECT 1 FROM ptypebar e WHERE e.ptypeid = a.PtypeId AND e.colorid = c.ColorId AND e.sizeid = c.SizeId)\t " + p_where + s_where + b_where);
            strSql.Append(" GROUP BY \tPtypeid, a.ktypeid,s.FullName , sizeid, colorid ORDER BY ptypeid, sizeid, colorid\t ");
            kdt = SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];


            strSql = new StringBuilder();
            // The returned table totals each product, size and colour across all filtered
            // warehouses, and adds names and bar codes from ptype, Color and Size.
            strSql.Append("   SELECT ptypeid PTypeID_ ,Qty,total,p.FullName PTypeName,p.UserCode PTypeCode  ");
            strSql.Append(" ,s.SizeId,s.Name SizeName,s.BarCode SizeCode,c.ColorID,c.Name ColorName,c.BarCode ColorCode");
            strSql.Append(" FROM  ");
            strSql.Append(" (SELECT ptypeid, SUM(c.Qty) qty, SUM(c.Total) AS Total , sizeid, colorid ");
            strSql.Append(" \tFROM    GoodsStocks a  ");
            strSql.Append(" \tINNER JOIN Goodsstockdetail c ON a.OrderId = c.OrderId ");
            strSql.Append(" INNER JOIN stock s ON s.TypeID=a.KtypeId " + _tableName_P);
            strSql.Append(" WHERE   EXISTS (SELECT 1 from stock b,ptype p WHERE a.KtypeId = b.typeId AND a.ptypeid = p.typeid) ");
            strSql.Append(" AND EXISTS(SELECT 1 FROM ptypebar e WHERE e.ptypeid = a.PtypeId AND e.colorid = c.ColorId AND e.sizeid = c.SizeId)\t " + p_where + s_where + b_where);
            strSql.Append("  AND Ktypeid NOT LIKE '00004%' ");
            strSql.Append("  GROUP BY ptypeid,  sizeid, colorid\t\t) p1  ");
            // SonNum=0 in the join means only leaf products get a name and code; other rows keep
            // NULLs there.
            strSql.Append("  LEFT JOIN \tptype p ON p1.ptypeid=p.TypeID AND p.Deleted=0 AND p.SonNum=0 ");
            strSql.Append("  LEFT JOIN Color c ON c.ColorID=p1.colorid ");
            strSql.Append("   LEFT JOIN Size s ON s.SizeId =p1.sizeid ");
            strSql.Append("  ORDER BY p1.ptypeid,p1.colorid, p1.sizeid\t\t ");
            return SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// GetPtypeList
        /// </summary>
        public override DataTable GetPtypeList(string DBName, string loginid, string Parid, string UserCode, string FullName, string PY, string Stand, string Type)
        {
            loginid = EscapeSqlLiteral(loginid);
            Parid = EscapeSqlLiteral(Parid);
            UserCode = EscapeSqlLiteral(UserCode);
            FullName = EscapeSqlLiteral(FullName);
            Stand = EscapeSqlLiteral(Stand);
            Type = EscapeSqlLiteral(Type);
            string ifgrant = "";
            string ifgrant2 = "";
            string systype = "";
            // If no UserPower row exists, ifgrant stays "". That fails the == "1" test below, so
            // the unrestricted list is returned.
            string sql = "select * from belrator_sysdata where typename='UserPower'";//查看是否启用权限
            DataTable dt;
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["typevalues"].ToString() == "是")
                {
                    ifgrant = "1";//1为启用权限功能
                }
                else
                {
                    ifgrant = "0";//0为不启用
                }
            }
            sql = "select * from Belrator_PRight where Etypeid='" + loginid + "'  and rightid='00000' and RState='2';";  //检查物资资料总权限
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                ifgrant2 = "1";//表示拥有最大权限
            }
            else
            {
                ifgrant2 = "0";
            }

            // If the login has no belrator_user row, systype stays "". That is not "1", so the
            // restriction still applies when permissions are enabled.
            sql = "select * from belrator_user where loginid='" + loginid + "';";
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["systype"].ToString() == "1")
                {
                    systype = "1";
                }
                else
                {
                    systype = "0";
                }
            }
            string sqlStr = "";
            string sqlwhere = " 1=1 ";
            // This keeps rows whose ParID equals Parid, plus Parid itself when it is a leaf. The
            // value "110" clears the filter back to 1=1.
            if (!string.IsNullOrEmpty(Parid))
            {
                sqlwhere = sqlwhere + " and (a.ParID ='" + Parid + "' Or (a.typeid='" + Parid + "' and a.sonnum='0')) ";
                if (Parid == "110")
                {
                    sqlwhere = " 1=1 ";
                }
            }
            // UserCode must not be null because Trim is called on it. A non-empty UserCode
            // replaces any Parid filter with a leaf-only search. Each column is matched with its
            // own parameter, and an empty one gives LIKE '%%', which matches any non-null value in
            // that column.
            if (!string.IsNullOrEmpty(UserCode.Trim()))
            {
                sqlwhere = " 1=1 ";
                sqlwhere = sqlwhere + " and a.sonnum='0' and (a.usercode like'%" + UserCode + "%' or a.fullname like '%" + FullName + "%' or a.standard like '%" + Stand + "%' or a.type like '%" + Type + "%' ) ";
            }
            // The restriction applies only when permissions are enabled and systype is not "1".
            // Even then, a holder of the all-rights row gets the unjoined query; everyone else
            // sees only products with a Belrator_PRight row for them in RState 1 or 2.
            if (ifgrant == "1" && systype != "1")
            {
                if (ifgrant2 == "1")
                {
                    sqlStr = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a  where deleted=0 and " + sqlwhere + ";";
                }
                else
                {
                    sqlStr = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a join Belrator_PRight b on a.typeid=b.RightID where deleted=0 and " + sqlwhere + " and b.Etypeid='" + loginid + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sqlStr = "select typeid,parid as parid,sonnum as sonnum,fullname as fullname,usercode as usercode  from ptype a  where deleted=0 and " + sqlwhere + ";";
            }
            return SQLDBManger.getDbHelper(DBName).Query(sqlStr).Tables[0];
        }

        /// <summary>
        /// GetStockList
        /// </summary>
        public override DataTable GetStockList(string DBName, string loginid, string parid)
        {
            loginid = EscapeSqlLiteral(loginid);
            parid = EscapeSqlLiteral(parid);
            string ifgrant = "";
            string ifgrant2 = "";
            string systype = "";
            string sql = "select * from belrator_sysdata where typename='UserPower'";//查看是否启用权限
            DataTable dt;
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            // Unlike the other list methods, the all-rights and user lookups run only inside this
            // block. With no UserPower row, ifgrant, ifgrant2 and systype all stay "".
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["typevalues"].ToString() == "是")
                {
                    ifgrant = "1";//1为启用权限功能
                }
                else
                {
                    ifgrant = "0";//0为不启用
                }
                sql = "select * from Belrator_KRight where Etypeid='" + loginid + "' and rightid='00000' and RState='2';";  //检查仓库资料总权限
                dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                if (dt != null && dt.Rows.Count != 0)
                {
                    ifgrant2 = "1";//表示拥有最大权限
                }
                else
                {
                    ifgrant2 = "0";
                }

                sql = "select * from belrator_user where loginid='" + loginid + "';";
                dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
                if (dt != null && dt.Rows.Count != 0)
                {
                    if (dt.Rows[0]["systype"].ToString() == "1")
                    {
                        systype = "1";
                    }
                    else
                    {
                        systype = "0";
                    }
                }
            }

            string _sqlWhere = " 1=1 ";
            string sql2 = "";
            // The parent filter and deleted='0' are applied whatever parid holds, and a null parid
            // becomes '' in the SQL. The value "110" resets the whole clause to 1=1, which also
            // drops the deleted test.
            _sqlWhere = _sqlWhere + " and  (a.ParID ='" + parid + "' Or (a.typeid='" + parid + "' and a.sonnum='0'))  and a.deleted='0' ";
            if (parid == "110")
            {
                _sqlWhere = " 1=1 ";
            }
            // Tracing the cases: with no setting row, every flag is "", so the list is
            // unrestricted. With a setting row and no all-rights row, ifgrant2 is "0", so a login
            // whose systype is not "1" is limited to its Belrator_KRight rows even when the
            // setting is not "是".
            if ((ifgrant == "1" || ifgrant2 == "0") && systype != "1")
            {
                if (ifgrant2 == "1")
                {
                    sql2 = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a where " + _sqlWhere;
                }
                else
                {
                    sql2 = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a  join Belrator_KRight b on a.typeid=b.RightID where " + _sqlWhere + " and b.etypeid='" + loginid + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                sql2 = "select TypeID,ParID,Leveal,Sonnum,Soncount,UserCode,FullName from Stock a where " + _sqlWhere;
            }


            return SQLDBManger.getDbHelper(DBName).Query(sql2).Tables[0];
        }


        /// <summary>
        /// GetCustomerList
        /// </summary>
        public override DataTable GetCustomerList(string DBName, string loginid, string parid, string usercode, string fullname, string tel, string py)
        {
            loginid = EscapeSqlLiteral(loginid);
            parid = EscapeSqlLiteral(parid);
            usercode = EscapeSqlLiteral(usercode);
            fullname = EscapeSqlLiteral(fullname);
            py = EscapeSqlLiteral(py);
            string ifgrant = "";
            string ifgrant2 = "";
            string systype = "";
            string sql = "select * from belrator_sysdata where typename='UserPower'";//查看是否启用权限
            DataTable dt;
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["typevalues"].ToString() == "是")
                {
                    ifgrant = "1";//1为启用权限功能
                }
                else
                {
                    ifgrant = "0";//0为不启用
                }
            }
            sql = "select * from Belrator_BRight where Etypeid='" + loginid + "' and rightid='00000' and RState='2';";  //检查往来单位资料总权限
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                ifgrant2 = "1";//表示拥有最大权限
            }
            else
            {
                ifgrant2 = "0";
            }

            sql = "select * from belrator_user where loginid='" + loginid + "';";
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["systype"].ToString() == "1")
                {
                    systype = "1";
                }
                else
                {
                    systype = "0";
                }
            }

            string _sqlStr = "";
            string _sqlWhere = " 1=1 ";
            // parid follows the same rule as the product list: children of parid plus parid itself
            // when a leaf, and "110" clears the filter.
            if (!string.IsNullOrEmpty(parid))
            {
                _sqlWhere = _sqlWhere + " and (a.ParID ='" + parid + "' Or (a.typeid='" + parid + "' and a.sonnum='0')) ";
                if (parid == "110")
                {
                    _sqlWhere = " 1=1 ";
                }
            }
            // usercode must not be null. When it is non-empty, fullname and py must also be
            // non-null, since they are trimmed. The search then replaces the parent filter and
            // covers usercode, fullname and namepy on leaf rows only.
            if (!string.IsNullOrEmpty(usercode.Trim()))
            {
                _sqlWhere = " 1=1 ";
                _sqlWhere = _sqlWhere + " and a.sonnum='0' and ( a.usercode like '%" + usercode.Trim() + "%' or a.fullname like '%" + fullname.Trim() + "%' or a.namepy like '%" + py.Trim() + "%')";
            }

            // Same decision as the product list: restricted only when permissions are on, systype
            // is not "1" and the all-rights row is missing. Results are ordered by typeid.
            if (ifgrant == "1" && systype != "1")
            {
                if (ifgrant2 == "1")
                {
                    _sqlStr = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  where  a.deleted='0' and " + _sqlWhere + " order by a.typeid asc;";
                }
                else
                {
                    _sqlStr = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  join Belrator_BRight b on a.typeid=b.RightID  where  a.deleted='0' and " + _sqlWhere + " and b.Etypeid='" + loginid + "' and (b.RState='2' or b.RState='1') order by a.typeid asc;";
                }

            }
            else
            {
                _sqlStr = " select typeid TypeID_,fullname fullname,sonnum,parid,usercode from btype a  where  a.deleted='0' and " + _sqlWhere + " order by a.typeid asc;";
            }

            return SQLDBManger.getDbHelper(DBName).Query(_sqlStr).Tables[0];
        }


        /// <summary>
        /// GetEmployeeList
        /// </summary>
        public override DataTable GetEmployeeList(string DBName, string loginid, string parid)
        {
            loginid = EscapeSqlLiteral(loginid);
            parid = EscapeSqlLiteral(parid);
            string ifgrant = "";
            string ifgrant2 = "";
            string systype = "";
            string sql = "select * from belrator_sysdata where typename='UserPower'";//查看是否启用权限
            DataTable dt;
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["typevalues"].ToString() == "是")
                {
                    ifgrant = "1";//1为启用权限功能
                }
                else
                {
                    ifgrant = "0";//0为不启用
                }
            }
            sql = "select * from Belrator_ERight where Etypeid='" + loginid + "'  and rightid='00000' and RState='2';";  //检查职员资料总权限
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                ifgrant2 = "1";//表示拥有最大权限
            }
            else
            {
                ifgrant2 = "0";
            }

            sql = "select * from belrator_user where loginid='" + loginid + "';";
            dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt != null && dt.Rows.Count != 0)
            {
                if (dt.Rows[0]["systype"].ToString() == "1")
                {
                    systype = "1";
                }
                else
                {
                    systype = "0";
                }
            }
            string sqlWhere = " 1=1 ";
            string _mySql2 = "";
            // The parent filter and deleted='0' are always applied, and a null parid becomes ''.
            // The value "110" resets to 1=1 and drops the deleted test as well.
            sqlWhere = sqlWhere + " and deleted='0' and (ParID ='" + parid + "' Or (typeid='" + parid + "' and sonnum='0')) ";
            if (parid == "110")
            {
                sqlWhere = " 1=1 ";
            }
            // Restricted only when permissions are on and systype is not "1". A login without the
            // all-rights row then sees only employees with a Belrator_ERight row in RState 1 or 2.
            if (ifgrant == "1" && systype != "1")
            {
                if (ifgrant2 == "1")
                {
                    _mySql2 = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a where " + sqlWhere;
                }
                else
                {
                    _mySql2 = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a join Belrator_ERight b on a.typeid=b.RightID where " + sqlWhere + " and b.Etypeid='" + loginid + "' and (b.RState='2' or b.RState='1');";
                }
            }
            else
            {
                _mySql2 = "Select TypeID as TypeID,Parid,UserCode,FullName,Sonnum,Leveal From Employee a where " + sqlWhere;
            }

            return SQLDBManger.getDbHelper(DBName).Query(_mySql2).Tables[0];
        }


        /// <summary>
        /// GetDepartmentList
        /// </summary>
        public override DataTable GetDepartmentList(string DBName, string loginid, string Parid)
        {
            Parid = EscapeSqlLiteral(Parid);
            // No permission check is made here. The query returns undeleted departments directly
            // under Parid, plus Parid itself when it is a leaf, and a null Parid becomes '' in the
            // SQL.
            string sqlStr = " Select TypeID,UserCode,FullName,Sonnum,Leveal,ParId From Department where (ParID ='" + Parid + "' Or (typeid='" + Parid + "' and sonnum='0')) and deleted='0'";
            return SQLDBManger.getDbHelper(DBName).Query(sqlStr).Tables[0];
        }
    }
}
