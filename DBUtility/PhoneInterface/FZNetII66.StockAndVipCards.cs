/*
 * Builds T-SQL text for stock reports and VIP card lookups, runs it through the helper that
 * getDbHelper returns for DbName, and returns the result as a DataTable. Each method turns its
 * filter arguments into WHERE or JOIN fragments and concatenates them into one statement. Every
 * caller value placed inside a quoted literal first goes through EscapeSqlLiteral or ToSqlInList.
 * The three stock queries that use rights first call getUserPower. It fills PNum, BNum, KNum,
 * ANum, SNum and ENum by ref, so the rights branches that read them must run after that call.
 */
using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    partial class FZNetII66 : BasePhoneInterface
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Neil
        /// becomes O''Neil. Null comes back as null, and string concatenation then inserts nothing.
        /// Percent and underscore are left as they are, so callers that add % still get LIKE
        /// wildcard behaviour from them.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated list into quoted literals for an IN (...) clause. For example
        /// "01, '02'" becomes "'01','02'", so bare and pre-quoted items end up the same. An empty
        /// string splits into one empty item and yields "''", which matches only empty IDs. A null
        /// list throws at Split.
        /// </summary>
        private static string ToSqlInList(string list)
        {
            string[] items = list.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // The length check stops a lone "'" from counting as both the opening and the
                // closing quote. That item is escaped instead and becomes "''''", a literal
                // holding one quote.
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    // Strips the outer quotes and collapses doubled quotes first, so the escape
                    // below does not double them again: 'O''N' becomes O'N and then 'O''N'.
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                items[i] = "'" + EscapeSqlLiteral(item) + "'";
            }
            return string.Join(",", items);
        }

        /// <summary>
        /// Stock by warehouse, product, colour and size, with quantity, average cost, cost total,
        /// retail price and retail value. All numbers are returned as formatted text.
        /// </summary>
        public override System.Data.DataTable GetStockAreaReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string KNum, string LoginID, string CargoID)
        {
            // KNum is this method's parameter and goes by ref, so whatever getUserPower assigns to
            // it is what the warehouse-rights check below reads.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            //条件
            string strWhere2 = "";
            if (!String.IsNullOrEmpty(PTypeID_))
            {
                // Matches products whose parent ID starts with PTypeID_, or leaf products (sonnum
                // '0') whose own ID starts with it. With "0001", a child under "0001..." or a leaf
                // "00012" both match.
                strWhere2 = strWhere2 + " and (P.ParID like '" + EscapeSqlLiteral(PTypeID_) + "%'" + "  Or (P.TypeID like '" + EscapeSqlLiteral(PTypeID_) + "%' and P.sonnum='0')) ";
            }


            string strWhere3 = "";
            string strWhere4 = "";
            string strWhere7 = "";
            string strWhere8 = "";
            //权限

            if (LoginID == "00000")
            {
                // Login "00000" gets no rights joins. The blank fragments are concatenated into
                // the FROM clause below just like the join text.
                strWhere3 = "  ";
                strWhere4 = "   ";
            }
            else
            {
                // PNum "1" means no product-rights join. Any other value limits products to the
                // rows in Belrator_PRight for this login.
                if (PNum == "1")
                {
                    strWhere3 = "  ";
                }
                else
                {
                    // The join is a left join, but strWhere7 puts an equality on Wp in the WHERE
                    // clause. That removes rows with no matching right, so the pair acts as an
                    // inner join on this login's product rights.
                    strWhere3 = "   left join   Belrator_PRight Wp  on  Wp.RightID=gs.ptypeid   ";
                    strWhere7 = " and Wp.Etypeid='" + EscapeSqlLiteral(LoginID) + "'  ";
                }
                // KNum "1" means no warehouse-rights join. Any other value limits warehouses to
                // the rows in Belrator_KRight for this login.
                if (KNum == "1")
                {
                    strWhere4 = "     ";
                }
                else
                {
                    // Same pattern as the product rights: strWhere8 turns this left join into a
                    // filter on the login's warehouse rights.
                    strWhere4 = "   left join   Belrator_KRight WK  on  Wk.RightID=gs.ktypeid  ";
                    strWhere8 = "   and WK.Etypeid='" + EscapeSqlLiteral(LoginID) + "'  ";
                }
            }

            //库房
            string strWhere5 = "";
            // An empty list gives LIKE '%', which still drops rows whose KTypeID is null. A
            // non-empty list is matched exactly through IN. A null KTypeID_ throws at Trim.
            if (KTypeID_.Trim() == "")
            {
                strWhere5 = "  and gs.KTypeID   like '%'    ";
            }
            else
            {
                strWhere5 = "  and gs.KTypeID   in (" + ToSqlInList(KTypeID_) + ")   ";
            }
            strSql.Append("  Select stock.TypeID  KTypeID_,stock.FullName KTypeName, P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,p.UserCode as BarCode,P.FullName as PTypeName,c.ColorID,c.Name AS ColorName,s.SizeId,s.Name as SizeName, P.Unit1 as  Unit,    ");
            // Whole-number sums are shown with two decimals and others with one, e.g. 12 gives
            // "12.00" and 12.25 gives "12.3". Casting to int truncates, so any fractional sum
            // takes the second branch.
            strSql.Append("  CASE WHEN Cast(IsNull(sum(gss.Qty),'0') as int)=IsNull(sum(gss.Qty),'0') THEN Cast(Cast(IsNull(sum(gss.Qty),'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(sum(gss.Qty),'0') as decimal(18,1)) as varchar(20)) END as Qty,    ");
            // Average cost is total over quantity, e.g. 30 over 4 gives 7.5. The zero test casts
            // each Qty to int before summing, so quantities that truncate to zero give '0' rather
            // than a division.
            strSql.Append("  CASE WHEN sum(CAST( gss.Qty  AS int))=0 THEN '0' ELSE  sum( CAST(gss.Total  as decimal(18,1)) ) /sum(Cast(gss.qty  as decimal(18,1)))end    as Price,       ");
            strSql.Append("  CASE WHEN Cast(IsNull(sum(gss.Total),'0')  as int)=IsNull(sum(gss.Total),'0')   THEN Cast(Cast(IsNull(sum(gss.Total),'0')  as decimal(18,2)) as varchar(20))   ELSE Cast(Cast(IsNull(sum(gss.Total),'0')  as decimal(18,1)) as varchar(20)) END as Total ,      ");
            strSql.Append("  CASE WHEN Cast(IsNull(p.RetailPrice,'0') as int)=IsNull(p.RetailPrice,'0')  THEN Cast(Cast(IsNull(p.RetailPrice,'0') as decimal(18,2)) as varchar(20))         ELSE Cast(Cast(IsNull(p.RetailPrice,'0') as decimal(18,1)) as varchar(20)) END  as RetailPrice,   ");
            // Retail value is the summed quantity times the product's retail price, formatted like
            // Qty.
            strSql.Append("  CASE WHEN Cast(IsNull(sum(gss.Qty)*p.RetailPrice ,'0') as int)=IsNull(sum(gss.Qty)*p.RetailPrice ,'0')  THEN Cast(Cast(IsNull(sum(gss.Qty)*p.RetailPrice ,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(sum(gss.Qty)*p.RetailPrice ,'0') as decimal(18,1)) as varchar(20)) END as  AveTotal     ");
            // The rights fragments go straight after gs because, among comma-separated sources, an
            // explicit JOIN attaches only to the table before it. Their ON clauses can therefore
            // refer to gs only.
            strSql.Append("  From Color c,Size s,PtypeSize ps,  PtypeColor Pc , PType P ,stock  ,GoodsStocks gs " + strWhere3 + strWhere4 + ", Goodsstockdetail gss  ");
            // gss rows reach stock through gs.orderid. Colour and size rows must exist in
            // PtypeColor and PtypeSize for the product, or the detail row is dropped.
            strSql.Append("  Where  P.Deleted='0' and gss.orderid=gs.orderid " + "AND gs.KtypeId=stock.TypeID   and  ps.SizeID=gss.SizeID and pc.ColorID=gss.ColorID and gs.ptypeid=p.typeid  " + strWhere5 + strWhere8 + strWhere7);
            // RetailPrice is in the GROUP BY because the AveTotal expression uses it outside an
            // aggregate. Rows are ordered by warehouse, then colour.
            strSql.Append("  and pc.PtypeID=p.TypeID and ps.PtypeID=p.TypeID and pc.ColorID=c.ColorID and ps.SizeID=s.SizeId " + strWhere2 + "   group by stock.TypeID ,stock.FullName, P.TypeID  ,P.ParID ,P.sonnum  ,p.UserCode  ,P.FullName  ,s.SizeId,c.ColorID,c.Name  ,s.Name  , P.Unit1   , p.RetailPrice  order by  stock.TypeID ,c.ColorID  ");

            // Query returns a DataSet, and the statement's single result set is Tables[0].
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Returns a new DataTable with no columns or rows and does not touch the database.
        /// </summary>
        public override System.Data.DataTable GetStockARTotalReport(string DbName, string stypeid, string KTypeID_, string Loginid)
        {
            DataTable dataTable = new DataTable();

            return dataTable;
        }


        /// <summary>
        /// 库存异动表（分仓）
        /// </summary>
        public override System.Data.DataTable GetStockMXReport(string DbName, string KTypeID_, string PTypeID_, string ColorID, string SizeID, int j, string LoginID, string PNum, string KNum, int NotZreo, string STypeID_)
        {
            // PNum and KNum are parameters here and go by ref, so getUserPower's values, not the
            // caller's, drive the rights branches below. BNum, ANum, SNum and ENum are class
            // members.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            //查询条件
            string strWhere = "";

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();



            //商品货号
            if (!String.IsNullOrEmpty(PTypeID_) && PTypeID_ != "00000")
            {

                // Same parent-or-leaf prefix match as the area report. The ID "00000" adds no
                // product filter.
                strWhere = strWhere + " and (P.ParID like '" + EscapeSqlLiteral(PTypeID_) + "%'" + "  Or (P.TypeID like '" + EscapeSqlLiteral(PTypeID_) + "%' and P.sonnum='0')) ";
            }

            //颜色ID
            if (!String.IsNullOrEmpty(ColorID))
            {
                strWhere = strWhere + " and c.colorid='" + EscapeSqlLiteral(ColorID) + "' ";
            }

            //尺寸ID
            if (!String.IsNullOrEmpty(SizeID))
            {
                strWhere = strWhere + " and s.sizeid='" + EscapeSqlLiteral(SizeID) + "' ";
            }

            //库房
            if (!String.IsNullOrEmpty(KTypeID_) && KTypeID_.IndexOf(',') < 0)
            {
                // A single warehouse becomes a prefix match here. A list with commas is handled
                // only by strWhere5 below, which builds an OR group.
                strWhere = strWhere + " and gs.KTypeID   like '" + EscapeSqlLiteral(KTypeID_) + "%'  ";
            }


            string strWhere2 = "";
            string strWhere3 = "";
            string strWhere7 = "";
            string strWhere8 = "";


            //权限

            if (LoginID == "00000")
            {
                strWhere2 = "  ";
                strWhere3 = "   ";
            }
            else
            {
                if (PNum == "1")
                {
                    strWhere2 = "  ";
                }
                else
                {
                    // This joins on p.typeid because the FROM clause starts with ptype P. As in
                    // the other reports, strWhere7 in the WHERE clause turns it into a filter.
                    strWhere2 = "   left join   Belrator_PRight Wp  on  Wp.RightID=p.typeid   ";
                    strWhere7 = " and Wp.Etypeid='" + EscapeSqlLiteral(LoginID) + "'  ";
                }
                if (KNum == "1")
                {
                    strWhere3 = "     ";
                }
                else
                {
                    strWhere3 = "   left join   Belrator_KRight WK  on  Wk.RightID=gs.ktypeid  ";
                    strWhere8 = "   and WK.Etypeid='" + EscapeSqlLiteral(LoginID) + "'  ";
                }
            }


            //查询为零不显示
            string strWhere9 = "";
            if (NotZreo == 1)
            {
                // Applied to the outer derived table a, so it tests the aggregated Qty, not
                // individual stock rows.
                strWhere9 = " where a.Qty<>'0'  ";
            }

            //库房
            string strWhere5 = "";

            // Empty gives LIKE '%'. One ID gives a prefix LIKE. Several give a bracketed OR group,
            // e.g. "01,02" becomes AND (GS.KTypeID like '01%' or GS.KTypeID like '02%' ). Items
            // are not trimmed, so "01, 02" searches for ' 02%'.
            if (KTypeID_.ToString().Trim() == "")
            {
                strWhere5 = "  AND GS.KTypeID like '" + EscapeSqlLiteral(KTypeID_) + "%'  ";

            }
            else
            {
                string[] aa = KTypeID_.Split(',');
                if (aa.Length == 1)
                {
                    strWhere5 = "  AND GS.KTypeID like '" + EscapeSqlLiteral(KTypeID_) + "%'  ";
                }
                else
                {
                    for (int k = 0; k < aa.Length; k++)
                    {
                        if (k == 0)
                        {
                            strWhere5 = strWhere5 + "    AND (GS.KTypeID like '" + EscapeSqlLiteral(aa[k]) + "%'  ";
                        }
                        else if (k == aa.Length - 1)
                        {
                            strWhere5 = strWhere5 + "  or GS.KTypeID like '" + EscapeSqlLiteral(aa[k]) + "%' ) ";

                        }
                        else
                        {
                            strWhere5 = strWhere5 + "  or GS.KTypeID like '" + EscapeSqlLiteral(aa[k]) + "%'  ";

                        }
                    }
                }
            }

            string STypeID = "";
            //分店范围为空
            if (STypeID_.ToString().Trim() == "")
            {
                // Branch scope follows the same empty, one or many pattern as the warehouse
                // filter, matched as prefixes of stock.BranchID.
                STypeID = "   AND  stock.BranchID like '" + EscapeSqlLiteral(STypeID_) + "%'  ";
            }
            else
            {
                string[] M = STypeID_.Split(',');
                if (M.Length == 1)
                {
                    STypeID = "  AND stock.BranchID like '" + EscapeSqlLiteral(STypeID_) + "%'  ";
                }
                else
                {
                    for (int k = 0; k < M.Length; k++)
                    {
                        if (k == 0)
                        {
                            STypeID = STypeID + "  AND  (stock.BranchID like '" + EscapeSqlLiteral(M[k]) + "%'  ";
                        }

                        else if (k == M.Length - 1)
                        {
                            STypeID = STypeID + "  or stock.BranchID like '" + EscapeSqlLiteral(M[k]) + "%' ) ";

                        }
                        else
                        {
                            STypeID = STypeID + "  or stock.BranchID like '" + EscapeSqlLiteral(M[k]) + "%'  ";

                        }
                    }
                }
            }

            // The inner query is wrapped as derived table a so that strWhere9 can filter on the
            // Qty alias after aggregation.
            strSql.Append("  Select * from ( ");
            strSql.Append("  Select    Cast(sum(ISNULL(gss.total,'0'))  as decimal(18,2)) Total,   Cast(sum(ISNULL(gss.Qty,'0'))  as decimal(18,2))  Qty, P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,p.UserCode as BarCode,P.FullName as PTypeName,c.ColorID,c.Name AS ColorName,s.SizeId,s.Name as SizeName, P.Unit1 as  Unit,    ");
            strSql.Append("  CASE WHEN sum(CAST(gss.Qty AS int))=0 THEN '0' ELSE  sum( CAST(gss.Total  as decimal(18,1)) ) /sum(Cast(gss.qty  as decimal(18,1)))end    as Price,   ");
            strSql.Append("  CASE WHEN Cast(IsNull(p.RetailPrice,'0') as int)=IsNull(p.RetailPrice,'0')  THEN Cast(Cast(IsNull(p.RetailPrice,'0') as decimal(18,2)) as varchar(20))         ELSE Cast(Cast(IsNull(p.RetailPrice,'0') as decimal(18,1)) as varchar(20)) END  as RetailPrice,   ");
            strSql.Append("  CASE WHEN Cast(IsNull(sum(gss.Qty)*p.RetailPrice ,'0') as int)=IsNull(sum(gss.Qty)*p.RetailPrice ,'0')  THEN Cast(Cast(IsNull(sum(gss.Qty)*p.RetailPrice ,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(sum(gss.Qty)*p.RetailPrice ,'0') as decimal(18,1)) as varchar(20)) END as  AveTotal     ");
            strSql.Append("  From  ptype P " + strWhere2);
            // A colour belongs to a product when its ID appears in the product's comma list.
            // Wrapping both sides in commas keeps IDs whole: coloridlist "3,15" becomes ",3,15,",
            // which contains ",15," but not ",5,".
            strSql.Append(" LEFT JOIN color c ON CHARINDEX(',' + CAST(c.colorid AS VARCHAR) + ',', ',' + p.coloridlist + ',') > 0 ");
            strSql.Append(" LEFT JOIN size s ON CHARINDEX(',' + CAST(s.sizeid AS VARCHAR) + ',', ',' + p.sizeidlist + ',') > 0 ");
            strSql.Append(" LEFT JOIN GoodsStocks gs ON gs.PtypeID = P.TypeId LEFT JOIN stock ON stock.TypeID=gs.ktypeid  ");
            // Detail rows must match the stock order and the same colour and size, so each listed
            // colour and size pair keeps its row with ISNULL-zero sums when it has no stock. The
            // rights join in strWhere3 follows because its ON clause uses gs.
            strSql.Append(" LEFT  JOIN goodsStockdetail gss ON gss.orderid = gs.orderid  AND gss.ColorID = c.ColorId  AND gss.SizeID = s.SizeID " + strWhere3);
            // The LIKE filters on GS.KTypeID and stock.BranchID are always present, so products
            // with no GoodsStocks or stock row drop out despite the left joins.
            strSql.Append("  Where  P.Deleted='0'   " + strWhere + strWhere8 + strWhere7 + strWhere5 + STypeID);
            // Warehouse is not in the grouping, so quantities and totals add up across every
            // matched warehouse.
            strSql.Append("  group by P.TypeID  ,P.ParID ,P.sonnum  ,p.UserCode  ,P.FullName  ,s.SizeId,c.ColorID,c.Name  ,s.Name  , P.Unit1  ,p.RetailPrice    ");

            strSql.Append("  )a  " + strWhere9);

            DataTable tab = new DataTable();
            // sql_table receives an empty table, and its return value is the method's result.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), tab);
        }
        /// <summary>
        /// Rolls stock up the product tree. Each stock row is grouped by a leading part of its
        /// product ID, and that part is matched against product IDs, so a parent product shows the
        /// sum of everything below it.
        /// </summary>
        public override System.Data.DataTable GetStockReport(string DbName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, int j, string UserId, int NotZreo)
        {

            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable table = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string strWhere2 = "";
            string strWhere3 = "";
            string strWhere4 = "";
            string strWhere1 = "";
             //商品货号ID
            if (PTypeID_ == "00000")
            {
                // For the product ID "00000", j is forced to 0, so the grouping prefix below is
                // just the five characters of that ID.
                j = 0;
            }
            //权限

            if (UserId == "00000")
            {
                // strWhere2 is the outer FROM source. strWhere4 is the join chain inside the stock
                // subquery, which always needs PType p for retail prices and the p.TypeID
                // condition.
                strWhere2 = " PType P  ";
            
                strWhere4 = "  left join PType  p on p.TypeID=gs.PtypeId    ";
            }
            else
            {
                if (PNum == "1")
                {
                    strWhere2 = " PType P ";
                }
                else
                {
                    strWhere2 = "  PType P left join Belrator_PRight Wp   on Wp.RightID=P.typeId  ";
                    strWhere3 = "  and Wp.Etypeid='" + EscapeSqlLiteral(UserId) + "'  ";
                    // The subquery gets its own rights alias Wpp, with the condition in strWhere1.
                    // This filters stock rows before they are summed, while Wp and strWhere3
                    // filter the outer product list.
                    strWhere4 = "  left join  Belrator_PRight Wpp   on Wpp.RightID=gs.PtypeId ";
                    strWhere1 = " and Wpp.Etypeid='" + EscapeSqlLiteral(UserId) + "'  ";
                }
                if (KNum == "1")
                {
                    // The PType join is put ahead of any Wpp join already in strWhere4, so alias p
                    // exists for the inner WHERE in every branch.
                    strWhere4 = "  left join PType P on p.TypeID=gs.PtypeId  " + strWhere4;
                }
                else
                {
                    strWhere4 = " left join PType P on p.TypeID=gs.PtypeId " + strWhere4 + " left join  Belrator_KRight Wk   on Wk.RightID=gs.ktypeId ";
                    strWhere1 = strWhere1 + " and Wk.Etypeid='" + EscapeSqlLiteral(UserId) + "'  ";
                }
            }
            string strWhere5 = "";
            //分店范围为空
            if (STypeID_.ToString().Trim() == "")
            {
                // Branch scope for the stock subquery, on st.BranchID. It is built the same way as
                // the warehouse list.
                strWhere5 = "  And st.BranchID like '" + EscapeSqlLiteral(STypeID_) + "%'  ";
            }
            else
            {
                string[] z = STypeID_.Split(',');
                if (z.Length == 1)
                {
                    strWhere5 = "  And st.BranchID like '" + EscapeSqlLiteral(STypeID_) + "%'  ";
                }
                else
                {
                    for (int k = 0; k < z.Length; k++)
                    {
                        if (k == 0)
                        {
                            strWhere5 = strWhere5 + "  And (st.BranchID like '" + EscapeSqlLiteral(z[k]) + "%'  ";
                        }

                        else if (k == z.Length - 1)
                        {
                            strWhere5 = strWhere5 + "  or st.BranchID like '" + EscapeSqlLiteral(z[k]) + "%' ) ";

                        }
                        else
                        {
                            strWhere5 = strWhere5 + "  or st.BranchID like '" + EscapeSqlLiteral(z[k]) + "%'  ";

                        }
                    }
                }
            }
            string strWhere6 = "";
            if (PTypeID_.ToString().Trim() == "")
            {
                // An empty PTypeID_ gives LIKE '%' on both columns, which keeps any product with a
                // non-null ParID and any leaf product.
                strWhere6 = "   and (P.ParID like '" + EscapeSqlLiteral(PTypeID_) + "%'" + "  Or (P.TypeID like '" + EscapeSqlLiteral(PTypeID_) + "%' and P.sonnum='0'))   ";
            }
            else
            {
                string[] B = PTypeID_.Split(',');
                if (B.Length == 1)
                {
                    strWhere6 = "   and (P.ParID like '" + EscapeSqlLiteral(PTypeID_) + "%'" + "  Or (P.TypeID like '" + EscapeSqlLiteral(PTypeID_) + "%' and P.sonnum='0'))   ";
                }
                else
                {

                    for (int k = 0; k < B.Length; k++)
                    {
                        if (k == 0)
                        {
                            // For several IDs each one adds a parent-or-leaf test joined by OR
                            // inside one outer bracket, e.g. "A,B" becomes and ((A test) or (B
                            // test)).
                            strWhere6 = strWhere6 + "     and ((P.ParID like '" + EscapeSqlLiteral(B[k]) + "%'" + "  Or (P.TypeID like '" + EscapeSqlLiteral(B[k]) + "%' and P.sonnum='0'))     ";
                        }
                        else if (k == B.Length - 1)
                        {
                            strWhere6 = strWhere6 + "  or (P.ParID like '" + EscapeSqlLiteral(B[k]) + "%'" + "  Or (P.TypeID like '" + EscapeSqlLiteral(B[k]) + "%' and P.sonnum='0')))    ";

                        }
                        else
                        {
                            strWhere6 = strWhere6 + "  or (P.ParID like '" + EscapeSqlLiteral(B[k]) + "%'" + "  Or (P.TypeID like '" + EscapeSqlLiteral(B[k]) + "%' and P.sonnum='0'))     ";

                        }
                    }
                }
            }
            string strWhere = "";
            if (KTypeID_.ToString().Trim() == "")
            {
                // There is no leading AND here because this fragment opens the subquery's WHERE
                // clause.
                strWhere = "   GS.KTypeID like '" + EscapeSqlLiteral(KTypeID_) + "%'  ";
            }
            else
            {
                string[] A = KTypeID_.Split(',');
                if (A.Length == 1)
                {
                    strWhere = "  GS.KTypeID like '" + EscapeSqlLiteral(KTypeID_) + "%'  ";
                }
                else
                {
                    for (int k = 0; k < A.Length; k++)
                    {
                        if (k == 0)
                        {
                            strWhere = strWhere + "    (GS.KTypeID like '" + EscapeSqlLiteral(A[k]) + "%'  ";
                        }
                        else if (k == A.Length - 1)
                        {
                            strWhere = strWhere + "  or GS.KTypeID like '" + EscapeSqlLiteral(A[k]) + "%' ) ";

                        }
                        else
                        {
                            strWhere = strWhere + "  or GS.KTypeID like '" + EscapeSqlLiteral(A[k]) + "%'  ";

                        }
                    }
                }
            }

            string strWhere9 = "";
            if (NotZreo == 1)
            {
                // GS is the left-joined aggregate. Products with no stock have a null Qty, and
                // NULL<>'0' is not true, so those rows are dropped too.
                strWhere9 = " and GS.Qty<>'0'  ";
            }

            strSql.Append("   Select P.UserCode AS PTypeCode,P.TypeID as PTypeID_,P.ParID as ParID_,P.sonnum as Sonnum,p.UserCode as BarCode,P.FullName as PTypeName, P.Unit1 as  Unit, ");
            strSql.Append("   CASE WHEN Cast(IsNull(GS.Qty,'0') as int)=IsNull(GS.Qty,'0') THEN Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,2)) as varchar(20))   ");
            strSql.Append("  ELSE Cast(Cast(IsNull(GS.Qty,'0') as decimal(18,1)) as varchar(20)) END as Qty,      ");
            strSql.Append("  P.Unit2 as  Unit1, ");
            // Qty1 is quantity in the second unit, Qty divided by UnitRate1. For example 24 with a
            // rate of 12 gives "2.00". A rate that truncates to 0 returns '0' instead.
            strSql.Append("  CASE WHEN Cast(p.UnitRate1 AS INT)=0 THEN '0' ELSE   CASE WHEN Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as int)=IsNull(GS.Qty*(1/p.UnitRate1),'0') THEN Cast(Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as decimal(18,2)) as varchar(20))   ");
            strSql.Append("  ELSE Cast(Cast(IsNull(GS.Qty*(1/p.UnitRate1),'0') as decimal(18,1)) as varchar(20)) END end as Qty1,      ");
            strSql.Append("  CASE WHEN Cast(IsNull(GS.Price,'0') as int)=IsNull(GS.Price,'0') THEN Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20))    ");
            strSql.Append("   ELSE Cast(Cast(IsNull(GS.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,");
            strSql.Append("    CASE WHEN Cast(IsNull(GS.Total,'0')  as int)=IsNull(GS.Total,'0')  THEN Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20))     ");
            strSql.Append("  ELSE Cast(Cast(IsNull(GS.Total,'0')  as decimal(18,2)) as varchar(20)) END as  Total , ");
            // RetailPrice is derived back from RetailTotal over Qty. When Qty is zero it is the
            // raw retail total.
            strSql.Append("    Cast(IsNull(GS.RetailTotal,'0')  as decimal(18,2))  AveTotal,case when GS.Qty='0' then  Cast(gs.Retailtotal as decimal(18,2)) else Cast(gs.Retailtotal/GS.Qty as decimal(18,2)) end  RetailPrice ");

            strSql.Append("  From " + strWhere2 + "  Left Join  ");

            // Stock is grouped by its first len(PTypeID_)+j characters. For "00001" with j of 5,
            // the first 10 characters are used. When several IDs are given, len counts the whole
            // argument, commas included.
            strSql.Append(" ( Select SubString(GS.PTypeID,1,len('" + EscapeSqlLiteral(PTypeID_) + "')+" + j + ") as PTypeID,ISnull(Sum((GS.Qty)),'0') as Qty,     ");
            strSql.Append(" Case When Sum(GS.Qty)<>0 Then ISnull(Sum(Total)/Sum(GS.Qty),'0') Else '0' End as Price,    ");
            // RetailTotal multiplies retail price by quantity at NUMERIC(24,10) precision, then
            // rounds the sum to a whole number.
            strSql.Append(" ISnull(Sum(Total),'0') as Total, ROUND(CONVERT(NUMERIC(24,10),SUM(CONVERT(NUMERIC(24,10),p.retailprice)*CONVERT(NUMERIC(24,10),Qty))),0) AS RetailTotal  ");
            strSql.Append("  From stock st ,GoodsStocks GS " + strWhere4 + "      where "
              + strWhere + "     and  p.TypeID=gs.PtypeId and gs.ktypeid=st.typeid  "
              + strWhere5 + strWhere1);
            // The outer join matches each product ID to the same prefix expression. The product
            // "00000" itself is never listed.
            strSql.Append("  Group By SubString(GS.PTypeID,1,len('" + EscapeSqlLiteral(PTypeID_) + "')+" + j + ")   )GS On SubString(GS.PTypeID,1,len('" + EscapeSqlLiteral(PTypeID_) + "')+" + j + ")=P.TypeID  Where  P.Deleted='0'  " + strWhere3 + "  AND p.TypeID<>'00000'   ");
            strSql.Append(strWhere6 + strWhere9 + "   order by P.TypeID    ");
            table = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), table);
            return table;
        }
        /// <summary>
        /// All filter arguments must be non-null because each is trimmed. An empty value skips its
        /// filter.
        /// </summary>
        public override System.Data.DataTable GetVipCard(string DbName, string VipCardCode, string VipCardName, string VipCardPhone, string BeginDate, string EndDate, string STypeID_, string CardType, string CardZT)
        {
            DataTable table = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string strWhere = string.Empty;
            if (VipCardCode.Trim().Length != 0)
            {
                // The card code argument is matched as a substring of either the card number or
                // the holder's phone.
                strWhere += "AND ( ISNULL(VS.CardNo,'') like '%" + EscapeSqlLiteral(VipCardCode) + "%' or   Vs.HolderTel like '%" + EscapeSqlLiteral(VipCardCode) + "%' ) ";
            }
            if (VipCardName.Trim().Length != 0)
            {
                strWhere += "AND ISNULL(VS.HolderName,'') like '%" + EscapeSqlLiteral(VipCardName) + "%' ";
            }
            if (VipCardPhone.Trim().Length != 0)
            {
                strWhere += "AND Vs.HolderTel like '%" + EscapeSqlLiteral(VipCardPhone) + "%' ";
            }

            if (BeginDate.Trim().Length != 0)
            {
                // The dates go in as quoted text, and the server converts them to compare with
                // HandOutDate. Both bounds are inclusive.
                strWhere += "AND vs.HandOutDate >= '" + EscapeSqlLiteral(BeginDate) + "' ";
            }
            if (EndDate.Trim().Length != 0)
            {
                strWhere += "AND vs.HandOutDate <= '" + EscapeSqlLiteral(EndDate) + "' ";
            }

            if (CardZT.Trim().Length != 0)
            {
                strWhere += "AND vs.CardState= '" + EscapeSqlLiteral(CardZT) + "' ";
            }
            if (CardType.Trim().Length != 0)
            {
                strWhere += "AND  vs.CardTypeID= '" + EscapeSqlLiteral(CardType) + "' ";
            }
            if (STypeID_.Trim().Length != 0)
            {
                // Branch codes are matched exactly through ToSqlInList.
                strWhere += "AND  VS.HandOutDept in  (" + ToSqlInList(STypeID_) + ") ";
            }

            // For card type '2' the discount comes from pricetypeid, otherwise from Discount, both
            // divided by 100, e.g. 95 gives 0.9500.
            strSql.Append(@"  SELECT    CASE WHEN vt.TYPE='2' THEN     CAST(CAST(   vt.pricetypeid AS DECIMAL(10,4))/100 AS DECIMAL(10,4))   ELSE  CAST(vt.Discount/100 AS DECIMAL(10,4))  END  Discount, vs.HandOutDate CardActivateDate,VS.Birthday Birthday,VS.HolderTel VipCardPhone,Vs.HandOutDept STypeID_,  Branch.FullName STypeName, cast(vs.UndoIntegral as Float) as UndoIntegral,vs.SaveMoney,vs.CardNo AS VipCardCode,vs.CardID,vt.Name AS TypeName, vs.HolderName AS BName,   ");
            strSql.Append(@"  '启用' AS Deleted,'' FullName,Cast(Cast( vs.AllIntegral as decimal(18,2)) as varchar(20))   AS LjJf,  vs.CardState,   ");
            // The accumulated amount is shown with no decimals when it is whole, and with two
            // otherwise.
            strSql.Append(@"  CASE WHEN Cast( vs.LJXFJFJE as int)= vs.LJXFJFJE THEN Cast(Cast(vs.LJXFJFJE as decimal(18,0)) as varchar(20))  ");
            strSql.Append(@"  ELSE Cast(Cast( vs.LJXFJFJE as decimal(18,2)) as varchar(20)) END AS LjTotal,ISNULL(VS.Comment,'') AS Comment,'' BeginMoney,'' BeginCent    ");
            strSql.Append(@"  FROM VipCardTypes VT  ");
            // This is a left join, but the WHERE clause tests VS.Deleted='0', so card types with
            // no live card give no row.
            strSql.Append(@"  left join VipCards VS on VT.OrderID=VS.CardTypeID ");
            strSql.Append(@"  left join Branch on Branch.BranchID=VS.HandOutDept ");
            strSql.Append("  WHERE VS.Deleted='0' ");
            strSql.Append(" " + strWhere + "  ");

            table = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), table);


            return table;
        }

        /// <summary>
        /// Card holders whose birthday falls in a range, optionally limited to issuing branches.
        /// </summary>
        public override System.Data.DataTable GetVipCardBirthday(string DbName, string STypeID_, string BeginDate, string EndDate)
        {
            DataTable table = new DataTable();
            string strWhere = "";
            string strSql = string.Empty;
            if (BeginDate.Trim().Length != 0)
            {
                // substring(Birthday,6,11) takes the text from the sixth character on. For a value
                // stored as yyyy-MM-dd that is MM-dd, so the bounds are compared as text and need
                // the same form, e.g. '03-01'.
                strWhere += "    and substring(Birthday,6,11)>='" + EscapeSqlLiteral(BeginDate) + "' ";
            }
            if (EndDate.Trim().Length != 0)
            {
                strWhere += "    and substring(Birthday,6,11)<='" + EscapeSqlLiteral(EndDate) + "' ";
            }
            if (STypeID_.Trim().Length != 0)
            {
                strWhere += "  and VipCards.HandOutDept in ( "+ToSqlInList(STypeID_)+") ";
            }
            // The WHERE clause starts with 1=1 so every optional filter can begin with "and".
            strSql = " select CardNo VipCardCode,HandOutDate CardActivateDate,HolderName VipCardName,HolderTel VipCardPhone, " +
                " CardTypeID CardType,CardState CardState,HolderAdd CardholderAddress,HolderID CardholderID," +
                                  "Birthday Birthday, Holderwork CardholderOrganization   from VipCards  left join  VipCardTypes on vipcards.CardTypeID =VipCardTypes.OrderID    " +
                                   " where 1=1  " + strWhere + "";

            table = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), table);

            
            return table;
        }
        /// <summary>
        /// V6.4消费累计
        /// </summary>
        public override System.Data.DataTable GetVipCardConsumption(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate, string CardType, string VipCardName, string VipCardPhone)
        {
            // Sales bills linked to a VIP card. VipCardCode, VipCardName and VipCardPhone are
            // substring matches, and CardType is an exact match.
            DataTable table = new DataTable();
            string strSql = "";
            string strWhere1 = "";
            if (!string.IsNullOrEmpty(VipCardCode))
            {
                strWhere1 = strWhere1 + " and d.cardno like '%" + EscapeSqlLiteral(VipCardCode) + "%' ";
            }
            if (!string.IsNullOrEmpty(VipCardName))
            {
                strWhere1 = strWhere1 + " and d.HolderName like '%" + EscapeSqlLiteral(VipCardName) + "%'  ";
            }
            if (!string.IsNullOrEmpty(VipCardPhone))
            {
                strWhere1 = strWhere1 + " and d.HolderTel like '%" + EscapeSqlLiteral(VipCardPhone) + "%'  ";
            }
            if (!string.IsNullOrEmpty(CardType))
            {
                strWhere1 = strWhere1 + " and d.CardTypeID='" + EscapeSqlLiteral(CardType) + "'  ";
            }

            if (!string.IsNullOrEmpty(StratDate) && !string.IsNullOrEmpty(EndDate))
            {
                // This filter applies only when both dates are given. It compares yyyy-mm-dd text
                // from style 20 with BETWEEN, so both ends are inclusive and the inputs must use
                // that form.
                strWhere1 = strWhere1 + " and CONVERT(varchar(10), b.Date, 20)  between '" + EscapeSqlLiteral(StratDate.ToString()) + "' and '" + EscapeSqlLiteral(EndDate.ToString()) + "' ";
            }

            //查询语句
            strSql = "  select  b.Vchcode BillID,b.VchType BillTypeID ,d.SaveMoney CZTotal,d.AllConsume SumTotal, "
                              + "d.HolderName VipCardName, b.vipCardID as CardID,d.cardno as cardno,d.CardTypeID as CardType,bb.name CardTypename,CONVERT(varchar(10),b.Date,121) as BillDate,  "
                              + "bn.name as BillName,b.number as billcode,CAST(abs(f.Qty) as numeric(12,0)) Qty,CAST(abs(f.total) as numeric(16,2)) Total,b.comment  "
                              + "from Dlyndx b  left join VipCards d on b.vipcardid=d.cardid left join VipCardTypes bb on d.CardTypeID=bb.OrderID  "
                              + "join (select sum(qty)as qty,sum(Tax_total) as total,vchcode from dlydata group by vchcode) f on b.vchcode=f.vchcode  "
                              + "join vchtype bn on b.vchtype=bn.vchtype  where  b.vchtype='11' and  b.vipCardID>0 " + strWhere1 + "  UNION ALL  "
                              + " select b.Vchcode BillID,b.VchType BillTypeID ,d.SaveMoney CZTotal,d.AllConsume SumTotal, d.HolderName VipCardName,  "
                              + "b.vipCardID as CardID,d.cardno as cardno,d.CardTypeID as CardType,bb.name CardTypename,CONVERT(varchar(10),b.Date,121) as BillDate,  "
                              + "bn.name as BillName,b.number as billcode,CAST(abs(f.Qty) as numeric(12,0)) Qty,CAST(abs(f.total) as numeric(16,2)) Total,b.comment  "
                              + "from Dlyndx b  left join VipCards d on b.vipcardid=d.cardid  left join VipCardTypes bb on d.CardTypeID=bb.OrderID  "
                              + "join (select sum(qty)as qty,sum(Tax_total) as total,vchcode from dlydata group by vchcode) f on b.vchcode=f.vchcode  "
                              + "join vchtype bn on b.vchtype=bn.vchtype  where  b.vchtype='12' and  b.vipCardID>0 " + strWhere1;
            // The statement unions the same query for bill types '11' and '12', each with dlydata
            // quantity and tax total summed per bill. abs makes Qty and Total positive for both
            // types. Only bills with a card ID above 0 are included.
            table = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), table);
            return table;
        }
        /// <summary>
        /// V6.4充值中心
        /// </summary>
        public override System.Data.DataTable GetVipCardRecharge(string DbName, string VipCardCode, string LoginId, string StratDate, string EndDate)
        {
            // Recharge records with FillType '1' on cards whose state is not 0. The inner join to
            // Employee drops fills without a matching operator. CardType is always '' and total is
            // the card balance rounded down.
            DataTable table = new DataTable();
            string strSql = "";
            string strWhere1 = "";
            if (!string.IsNullOrEmpty(VipCardCode))
            {
                strWhere1 = strWhere1 + " and a.cardno like '%" + EscapeSqlLiteral(VipCardCode) + "%' ";
            }
            if (!string.IsNullOrEmpty(StratDate) && !string.IsNullOrEmpty(EndDate))
            {
                // As in the consumption query, this applies only when both dates are present and
                // compares inclusive yyyy-mm-dd text.
                strWhere1 = strWhere1 + " and CONVERT(varchar(10), b.filltime, 20)  between '" + EscapeSqlLiteral(StratDate.ToString()) + "' and '" + EscapeSqlLiteral(EndDate.ToString()) + "' ";
            }

            //查询语句
            strSql = " SELECT CAST(b.money as numeric(10,0)) cztotal,CONVERT(varchar(10),b.FillTime,121) as billdate,a.cardno,'' as CardType,floor(a.savemoney) as total,b.comment  "
                 + "FROM VipCards a join CardFillList b on a.CardID=b.CardId  join Employee c on b.EtypeId=c.TypeId where  b.FillType='1' and a.cardstate!=0 " + strWhere1;
            table = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), table);
            return table;
        }
    }
}
