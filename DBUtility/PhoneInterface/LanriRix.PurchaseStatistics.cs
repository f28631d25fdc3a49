/*
 * Builds SQL Server queries for the phone interface's reports and runs them through the helper
 * that getDbHelper returns for the named database, returning each result as a DataTable. The
 * reports cover stock batches, pending audit bills, price history, and purchase and sales
 * statistics. Most queries are put together by joining strings, with each caller value passed
 * through SqlText, or through SqlTextList when it holds a comma-separated list. The four
 * statistics methods call getUserPower first and then choose right-table joins from the resulting
 * flags to narrow rows to the user; the user ID "00000" skips those joins. The drill-down reports
 * group bill lines by an ID prefix j characters longer than the chosen node's ID, so calling again
 * with a child ID walks one step down the tree.
 */
using System;
using System.Data;
using System.Web;
namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// Turns a comma-separated list into a SQL IN list. Each item is trimmed, unwrapped from
        /// any surrounding single quotes, passed through SqlText and wrapped in quotes again. For
        /// example, "'A1', B2" splits into "'A1'" and " B2", which become A1 and B2 before quoting
        /// and joining with commas. An empty input gives one empty item, so the result is a single
        /// pair of quotes around SqlText of an empty string.
        /// </summary>
        private static string SqlTextList(string values)
        {
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                // The length check keeps a lone "'" from being treated as a quoted value. Doubled
                // quotes inside are collapsed back to one so that SqlText sees the plain text.
                if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                items[i] = "'" + SqlText(item) + "'";
            }
            return string.Join(",", items);
        }
        /// <summary>
        /// Lists stock batches with a nonzero quantity, along with warehouse and product names,
        /// batch number, production date and a computed expiry date. A blank KTypeid or PTypeid
        /// drops that filter, so two blanks list every warehouse and product.
        /// </summary>
        public override DataTable GetGoodsNumber(string DbName,string KTypeid, string PTypeid)
        {
            DataTable returnDT = new DataTable();
            string where = "";
            System.Text.StringBuilder strSql_Table = new System.Text.StringBuilder();
            if (PTypeid.ToString().Trim() != "")
            {
                where = where + " AND P.ptypeId = '" + SqlText(PTypeid) + "'   ";
            }
            if (KTypeid.ToString().Trim() != "")
            {
                where = where + " AND st.ktypeid = '" + SqlText(KTypeid) + "'    ";
            }
            strSql_Table.Append(" Select gs.KTypeID as KTypeID_,'' stockuniqueid, ");
            strSql_Table.Append(" st.KUserCode,st.kfullname AS SFullName, ");
            strSql_Table.Append(" gs.PTypeID as PTypeID_,p.PUserCode,p.pfullname AS PFullName, ");
            strSql_Table.Append(" cast (gs.Qty as DECIMAL(10,2)) Qty,cast (gs.Price as DECIMAL(10,4)) AS CostPrice, ");
            strSql_Table.Append(" JobNumber as GoodsNumber, convert(varchar(100),OutFactoryDate,120) as ProduceDate, ");
            // The expiry date is the production date plus UsefulLifeDay. When the life is nonzero,
            // one day less is added, so a life of 30 days gives a date 29 days after production. A
            // blank OutFactoryDate yields an empty ValidDate instead of a conversion.
            strSql_Table.Append("        case when UsefulLifeDay='0'  then case when    gs.OutFactoryDate='' then '' else   CONVERT(CHAR(10), (CONVERT(datetime, gs.OutFactoryDate) + P.UsefulLifeDay  ), ");
            strSql_Table.Append("  120) end   else case when     gs.OutFactoryDate='' then '' else   CONVERT(CHAR(10), (CONVERT(datetime, gs.OutFactoryDate) + P.UsefulLifeDay-1 ),  ");
            strSql_Table.Append("  120) end end  ValidDate ,  ");
            strSql_Table.Append(" GoodsOrder From GoodsStocks GS,dbo.Stock ST,dbo.ptype P ");
            // Comma joins with the conditions here act as inner joins, so a batch whose warehouse
            // or product row is missing is not listed. The optional filters from above are
            // appended after this.
            strSql_Table.Append(" WHERE gs.KtypeId=st.ktypeid AND p.ptypeid=GS.PtypeId and gs.Qty<>0 ");
            strSql_Table.Append("  " + where);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql_Table.ToString(), returnDT);
        }
        /// <summary>
        /// Runs two stored procedures with the same parameters and returns one table: the rows of
        /// the first procedure followed by the rows of the second. Only OperatorId, AudState and
        /// BillCode reach the procedures.
        /// </summary>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            if (Billtype.GetBillTypeid(BillTypeID,EditionName).Trim() == "" && BillTypeID == null)
            {
                BillTypeID = "";
            }
            DataTable returnDT = new DataTable();
            DataTable returnDT1 = new DataTable();
            // An AudState of "1" is sent to the procedures as an empty @IfAudit value; any other
            // value is passed unchanged.
            if (AudState == "1")
            {
                AudState = "";
            }
            IDataParameter[] parameters = { new System.Data.SqlClient.SqlParameter("@cMode", "MYAUDIT"),
											   new System.Data.SqlClient.SqlParameter("@vchcode", "0"),
											   new System.Data.SqlClient.SqlParameter("@OperatorID", OperatorId),
                                               new System.Data.SqlClient.SqlParameter("@lpower", "1"),
                                               new System.Data.SqlClient.SqlParameter("@IfAudit", AudState),
                                               new System.Data.SqlClient.SqlParameter("@vcchcode", BillCode)
            };
            returnDT = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorAddDataToAuditingBill", parameters, returnDT);
            // A second parameter array with the same values is built for the order procedure
            // instead of reusing the first array.
            IDataParameter[] parameter = { new System.Data.SqlClient.SqlParameter("@cMode", "MYAUDIT"),
											   new System.Data.SqlClient.SqlParameter("@vchcode", "0"),
											   new System.Data.SqlClient.SqlParameter("@OperatorID", OperatorId),
                                               new System.Data.SqlClient.SqlParameter("@lpower", "1"),
                                               new System.Data.SqlClient.SqlParameter("@IfAudit", AudState),
                                               new System.Data.SqlClient.SqlParameter("@vcchcode", BillCode)
            };
            returnDT1 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorAddDataToAuditingBillorder", parameter, returnDT1);
            if (returnDT1.Rows.Count > 0)
            {
                // ImportRow copies each row into returnDT, matching columns by name. The combined
                // table therefore keeps the first procedure's columns, and any column only the
                // second procedure returns is not carried over.
                for (int i = 0; i < returnDT1.Rows.Count; i++)
                {
                    returnDT.ImportRow(returnDT1.Rows[i]);
                }
            }
            return returnDT;
        }
        /// <summary>
        /// Returns, for each product, customer and unit with a positive tracked price, the four
        /// tracked prices side by side and the dates of two of them. PTypeID_ may hold one ID or a
        /// comma-separated list; BTypeID_ is optional. UCode and UintRate do not enter the query.
        /// </summary>
        public override DataTable GetPriceTrack(string DbName,string BTypeID_, string PTypeID_, string UCode, string UintRate)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            DataTable returnDT = new DataTable();
            string where = "";
            if (PTypeID_.Trim() != "")
            {
                // If building the list filter throws, the code falls back to a plain equality test
                // on the whole string.
                try
                {
                    // One item gives an equality test; several give an IN list. For example,
                    // "P1,P2" becomes in('…','…') with each item quoted by SqlTextList.
                    if (PTypeID_.Split(',').Length == 1)
                    {
                        where = " and  PTypeId='" + SqlText(PTypeID_) + "' ";
                    }
                    else
                    {
                        where = " and PTypeId in(" + SqlTextList(PTypeID_) + ") ";
                    }
                }
                catch
                {
                    where = " and  PTypeId='" + SqlText(PTypeID_) + "' ";
                }
            }
            if (BTypeID_.Trim() != "")
            {
                where = where + " and BtypeID='" + SqlText(BTypeID_) + "' ";
            }
            strSql.Append("   SELECT WU.UnitID_,Tb.PTypeId AS PTypeID_,Tb.BTypeId AS BTypeID_,  ");
            // When no row of a given type exists, the LEFT JOIN leaves it NULL. CostPrice and
            // SalePrice then default to 0 and the two discount columns default to 1. BuyDate and
            // SaleDate stay NULL.
            strSql.Append(" CAST(ISNULL(PF1.Price,'0') AS DECIMAL(18,2)) AS CostPrice,  ");
            strSql.Append(" CAST(ISNULL(PF2.Price,'1') AS DECIMAL(18,2)) AS BuyDiscount,  ");
            strSql.Append(" CONVERT(VARCHAR(10),PF2.BillDt,120) AS BuyDate,  ");
            strSql.Append(" CAST(ISNULL(PF3.Price,'0') AS DECIMAL(18,2)) AS SalePrice,  ");
            strSql.Append(" CAST(ISNULL(PF4.Price,'1') AS DECIMAL(18,2)) AS SaleDiscount,  ");
            strSql.Append(" CONVERT(VARCHAR(10),PF4.BillDt,120) AS SaleDate  ");
            strSql.Append(" FROM xw_PtypeUnit PU,Belrator_Units WU,  ");
            // Tb holds the distinct product, customer and unit triples that have at least one
            // positive price of the four types. The caller filters apply only here, so they decide
            // which triples appear, while the joined price rows below are not limited to positive
            // prices.
            strSql.Append(" (Select PTypeId,BTypeId,UnitID  ");
            strSql.Append(" FROM xw_P_PriceFollow PF  ");
            strSql.Append(" WHERE 1=1 AND  ");
            strSql.Append(" (PF.PRTypeId='0005' OR PF.PRTypeId='0006' OR PF.PRTypeId='0007' OR PF.PRTypeId='0008')  ");
            strSql.Append(" AND PF.Price>0  " + where + "");
            strSql.Append(" GROUP BY PTypeId,BTypeId,UnitID) Tb  ");
            // Each join takes the row of one PRTypeId for the same triple: '0005' feeds CostPrice,
            // '0006' BuyDiscount and BuyDate, '0007' SalePrice, and '0008' SaleDiscount and
            // SaleDate. If a type had several rows for one triple, the output row would repeat.
            strSql.Append(" LEFT JOIN xw_P_PriceFollow PF1 ON Tb.PTypeId=PF1.PTypeId AND Tb.BTypeId=PF1.BTypeId  ");
            strSql.Append(" AND Tb.UnitID=PF1.UnitID AND PF1.PRTypeId='0005'  ");
            strSql.Append(" LEFT JOIN xw_P_PriceFollow PF2 ON Tb.PTypeId=PF2.PTypeId AND Tb.BTypeId=PF2.BTypeId  ");
            strSql.Append(" AND Tb.UnitID=PF2.UnitID AND PF2.PRTypeId='0006'  ");
            strSql.Append(" LEFT JOIN xw_P_PriceFollow PF3 ON Tb.PTypeId=PF3.PTypeId AND Tb.BTypeId=PF3.BTypeId  ");
            strSql.Append(" AND Tb.UnitID=PF3.UnitID AND PF3.PRTypeId='0007'  ");
            strSql.Append(" LEFT JOIN xw_P_PriceFollow PF4 ON Tb.PTypeId=PF4.PTypeId AND Tb.BTypeId=PF4.BTypeId  ");
            strSql.Append(" AND Tb.UnitID=PF4.UnitID AND PF4.PRTypeId='0008'  ");
            strSql.Append(" WHERE   ");
            // Tb.UnitID is matched against the unit's Ordid for that product, so a triple whose
            // unit number has no xw_PtypeUnit row is dropped.
            strSql.Append(" Tb.UnitID=PU.Ordid AND Tb.PTypeId=PU.PTypeId   ");
            // This is an inner match on unit name. A price row whose unit has no entry in
            // Belrator_Units by FullName is dropped.
            strSql.Append(" AND PU.Unit1=WU.FullName ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), returnDT);

        }
        /// <summary>
        /// Lists purchase bill lines one row per line (date, supplier, product, type label, base
        /// unit, quantity, price, total), optionally sorted and narrowed by the user's product,
        /// supplier and employee rights. The ID filters are prefix matches, so an empty value
        /// matches every row.
        /// </summary>
        public override DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
        {
            // getUserPower fills PNum, BNum, KNum, ANum, SNum and ENum through ref. The choices
            // below read PNum, BNum and ENum, so the call must come first.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable returnDT = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string order = "";
            // SortID "1" through "6" sort by quantity, total or price, descending then ascending
            // in each pair. A null or other value leaves the rows unsorted. The columns are cast
            // back to decimal because the query returns them as text, which would otherwise sort
            // character by character.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    order = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    order = " order by cast(Qty as DECIMAL(10,2))  asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    order = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    order = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            string b = "";
            string sb = "";
            string s;
            string bJoin;
            string joinOn;
            string bWhere;
            string whereOn = string.Empty;
            // The user ID "00000" uses the full product table and adds no supplier or employee
            // restriction, whatever the flags say.
            if (UserId == "00000")
            {
                s = " PType W ";
                joinOn = " BB.pTypeID=w.ptypeId";
                whereOn = "BB.pTypeID=W.ptypeId";
                bJoin = "  ";
                bWhere = "";
            }
            else
            {
                if (PNum == "1")
                {
                    s = " PType W ";
                    joinOn = " BB.pTypeID=w.ptypeId";
                    whereOn = "BB.pTypeID=W.ptypeId";
                }
                else
                {
                    // Without full product rights, the outer rows come from the user's entries in
                    // Belrator_PRight. The where condition then compares bill lines against the
                    // joined PType row, so only products listed there survive.
                    s = " Belrator_PRight W left join PType P on W.RightID=P.ptypeId and w.Etypeid='" + SqlText(UserId) + "'";
                    joinOn = " BB.pTypeID=w.rightid";
                    whereOn = " BB.pTypeID=p.ptypeId";
                }
                if (BNum == "1")
                {
                    bJoin = "  ";
                    bWhere = "";
                }
                else
                {
                    // This fragment is appended after the ON clause of the bill join. It adds the
                    // supplier right table and requires each line's supplier to match a btype row
                    // joined from the user's entries.
                    bJoin = " ,Belrator_BRight wb left join btype bbb on bbb.btypeId=wb.RightID and wb.Etypeid='" + SqlText(UserId) + "' ";
                    bWhere = " and bb.BTypeID=bbb.btypeId";
                }
                if (ENum == "1")
                {
                    b = "";
                }
                else
                {
                    // Without full employee rights, bills are joined to Belrator_eRight by
                    // employee, and sb, placed inside the bill subquery, keeps only right rows
                    // that belong to this user.
                    b = "  left join Belrator_eRight we   on a.etypeId=we.RightID ";
                    sb = " and we.Etypeid='" + SqlText(UserId) + "'  ";
                }
            }
            strSql.Append(" Select CONVERT(varchar(10),BB.Date,121) AS BillDate,BB.BTypeID AS BTypeID_,BB.BUserCode as BTypeCode,bb. PStandard,bb. PType,BB.BFullName as BTypeName,   ");
            strSql.Append(" BB.PTypeID AS PTypeID_,BB.PUserCode as PTypeCode,BB.PFullName as PTypeName,   ");
            strSql.Append(" BB.Types as Type, BB.Unit1 as Unit,BB.Qty,BB.Price,BB.Total    From  " + s + " ");
            strSql.Append(" left join  ( Select A.Date,BT.BTypeID,BT.BUserCode,BT.BFullName, ");
            strSql.Append("  P.PTypeID,P.PUserCode,p.Standard AS PStandard,p.Type AS PType,P.PFullName, ");
            strSql.Append("  Case A.VchType When '34' Then '进货' Else '退货' End as Types,");
            strSql.Append("  PU.Unit1,  ");
            // Either branch yields a two-decimal string, so 5 becomes '5.00' and 2.5 becomes
            // '2.50'. The cast to int or bigint is used only in the comparison.
            strSql.Append(" CASE WHEN Cast(B.Qty  as int)=B.Qty  THEN Cast(Cast(B.Qty  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.Qty  as decimal(18,2)) as varchar(20)) END  as Qty, ");
            strSql.Append(" CASE WHEN Cast(B.DiscountPrice as bigint)=B.DiscountPrice THEN Cast(Cast(B.DiscountPrice as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.DiscountPrice as decimal(18,2)) as varchar(20)) END as Price, ");
            strSql.Append(" CASE WHEN Cast(B.DiscountTotal  as bigint)=B.DiscountTotal  THEN Cast(Cast(B.DiscountTotal  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.DiscountTotal  as decimal(18,2)) as varchar(20)) END as Total  ");
            strSql.Append("  From DlyNdx A  " + b + ",DlyBuy B,PType P,xw_PtypeUnit PU,BType BT ");
            // Only bills of these five VchType values count, and only those with RedWord and
            // RedOld 'F' and Draft '2'. VchType '34' gets one label in Types and every other type
            // gets the other.
            strSql.Append("  Where (A.VchType='34' Or A.VchType='6' or A.VchType='143' or A.VchType='28' or A.VchType='0') and A.RedWord='F' and RedOld='F' and A.Draft='2' ");
            strSql.Append("  and A.Vchcode=B.Vchcode and B.PTypeID=P.PTypeID And P.Deleted='0' " + sb);
            strSql.Append("  and PU.IsBase='1' and PU.PTypeID=P.PTypeID AND BT.BTypeID=A.BTypeID ");
            strSql.Append("  and A.Date>='" + SqlText(BeginDate) + "' and A.Date<='" + SqlText(EndDate) + "'  ");
            // Every ID filter is a LIKE prefix match. A parent ID therefore includes all IDs that
            // begin with it, and an empty ID matches everything.
            strSql.Append("  and P.PTypeID LIKE '" + SqlText(PTypeID_) + "%' and BT.BTypeID  Like '" + SqlText(BTypeID_) + "%'  ");
            strSql.Append("  And A.KTypeID like '" + SqlText(KTypeID_) + "%' and A.ETypeID like '" + SqlText(ETypeID) + "%'    ");
            strSql.Append(" ) BB  on " + joinOn + " " + bJoin + " ");
            // The subquery is left-joined, but this where condition compares a BB column, so
            // products with no matching bill lines are dropped from the result.
            strSql.Append(" where " + whereOn + " " + bWhere + " " + order);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), returnDT);
        }
        /// <summary>
        /// Purchase totals by product for one level of the product tree. For each child of
        /// PTypeID_, or for PTypeID_ itself when it has no children, it returns quantity, average
        /// price, total and margin. The totals are summed over every bill line whose product ID
        /// begins with that row's ID.
        /// </summary>
        public override DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable returnDT = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string pway = "";
            string bway = "";
            string eway = "";
            string swhere = "";
            string wherenoz = "";
            string where = "";
            if (UserId == "00000")
            {
                pway = " PType P ";
                // bway always ends in "where" or "and" because the VchType condition is appended
                // right after it in the subquery.
                bway = " where ";
            }
            else
            {
                if (PNum == "1")
                {
                    pway = " PType P ";
                }
                else
                {
                    // The user filter is applied a second time in the outer where. This turns the
                    // left join from Belrator_PRight into a match on the user's own right rows.
                    pway = " Belrator_PRight W left join PType P on W.RightID=P.PtypeId and w.Etypeid='" + SqlText(UserId) + "'";
                    where = "  and w.Etypeid='" + SqlText(UserId) + "' ";
                }
                if (BNum == "1")
                {
                    bway = " where ";
                }
                else if (PNum == "1")
                {
                    bway = " ,Belrator_BRight w where w.RightID=b.BTypeID and w.Etypeid='" + SqlText(UserId) + "' and ";
                }
                else
                {
                    // With neither full product nor full supplier rights, each bill line must have
                    // both its product and its supplier in the user's right tables.
                    bway = " ,Belrator_PRight wp,Belrator_BRight w where wp.RightID=b.PTypeID and w.RightID=b.BTypeID and w.Etypeid='" + SqlText(UserId) + "' and wp.Etypeid='" + SqlText(UserId) + "' and  ";
                }
                if (ENum == "1")
                {
                    eway = "  ";
                }
                else
                {
                    eway = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    swhere = " and WE.Etypeid='" + SqlText(UserId) + "' ";
                }
            }
            strSql.Append(" Select P.PTypeID AS PTypeID_,P.ParID as ParID,P.PSonnum as Sonnum,P.Standard PStandard  , P.Type  PType, P.PUserCode as PTypeCode,P.PFullName as PTypeName,PU.Unit1 as Unit, ");
            strSql.Append("  CASE WHEN Cast(Isnull(B.Qty,'0') as int)=Isnull(B.Qty,'0') THEN Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END  as Qty, ");
            strSql.Append(" CASE WHEN Cast(Isnull(B.Price,'0') as int)=Isnull(B.Price,'0') THEN Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,  ");
            strSql.Append("  CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END  as Total, ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            strSql.Append("  From " + pway + "  LEFT JOIN xw_PtypeUnit PU ON       PU.PTypeID=P.PTypeID AND PU.IsBase='1'  Left Join  ( ");
            // Truncating the line's product ID to len(PTypeID_)+j characters rolls lines up to
            // their ancestor at that depth. For example, with PTypeID_ "00001" and j 5, a line for
            // "00001000020003" is summed under "0000100002".
            strSql.Append("  Select SubString(B.PTypeID,1,len('" + SqlText(PTypeID_) + "')+" + j + ")  as PTypeID,   Sum(B.Qty) as Qty, ");
            // Average price is the total divided by the quantity, or 0 when the summed quantity is
            // zero, which avoids dividing by zero. MTotal is the discounted total minus the cost
            // total.
            strSql.Append("  Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.DiscountTotal)/Sum(B.Qty),'0') Else '0' End as Price, ");
            strSql.Append("  Sum(B.DiscountTotal) as Total,(Sum(B.DiscountTotal)-(Sum(B.CostTotal))) as MTotal From DlyNdx A  " + eway + "  ,DlyBuy B " + bway + " (A.VchType='34' Or A.VchType='6' or A.VchType='143' or A.VchType='28' or A.VchType='0') and A.Draft='2' and A.RedOld='F' " + swhere);
            strSql.Append("  and A.Vchcode=B.Vchcode and A.Date>='" + SqlText(BeginDate) + "' and A.Date<='" + SqlText(EndDate) + "' and A.BTypeID LIKE '" + SqlText(BTypeID_) + "%' ");
            strSql.Append(" And A.KTypeID like '" + SqlText(KTypeID_) + "%' and A.ETypeID like '" + SqlText(ETypeID) + "%' AND A.DeptID LIKE '" + SqlText(DTypeID_) + "%'");
            strSql.Append(" Group By SubString(B.PTypeID,1,len('" + SqlText(PTypeID_) + "')+" + j + ") ");
            // B.Qty<>0 sits in the ON clause, so a product whose lines net to zero still appears,
            // with its figures shown as 0.00 through IsNull.
            strSql.Append("  ) B On SubString(B.PTypeID,1,len('" + SqlText(PTypeID_) + "')+" + j + ")=P.PTypeID and B.Qty<>0  ");
            strSql.Append("  Where  P.Deleted='0'   ");
            // This restricts the output to the children of PTypeID_, or to PTypeID_ itself when
            // Psonnum is '0'. A leaf node thus shows its own totals.
            strSql.Append(" and (P.ParID ='" + SqlText(PTypeID_) + "' Or (P.PTypeID='" + SqlText(PTypeID_) + "' and P.Psonnum='0'))   " + where + wherenoz);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), returnDT);
        }
        /// <summary>
        /// Purchase totals by supplier for one level of the supplier tree. It works like the
        /// product drill-down, but groups bill lines by a supplier ID prefix of len(BTypeID_)+j
        /// characters and lists the children of BTypeID_, or BTypeID_ itself when it has no
        /// children. Unit is always empty.
        /// </summary>
        public override DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable returnDT = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string bway = "";
            string pway = "";
            string eway = "";
            string swhere = "";
            string wherenoz = "";
            string where = "";
            if (UserId == "00000")
            {
                bway = " BType BT ";
                pway = " PType P where ";
            }
            else
            {
                if (BNum == "1")
                {
                    bway = " BType BT ";
                }
                else
                {
                    // Without full supplier rights, suppliers are left-joined to Belrator_BRight,
                    // and the outer where keeps only rows whose right entry belongs to this user.
                    bway = " BType BT  left join Belrator_BRight W on W.RightID=BT.BtypeId  ";
                    where = " and w.Etypeid='" + SqlText(UserId) + "'   ";
                }
                if (PNum == "1")
                {
                    pway = " PType P Where";
                }
                else if (BNum == "1")
                {
                    pway = " Belrator_PRight wp , PType P where wp.RightID=P.PtypeId and wp.Etypeid='" + SqlText(UserId) + "' and ";
                }
                else
                {
                    // With neither full product nor full supplier rights, bill lines need both
                    // their product and their supplier in the user's right tables. pway ends in
                    // "and" so that the VchType condition can follow it directly.
                    pway = " Belrator_BRight w,Belrator_PRight wp , PType P where wp.RightID=P.PtypeId and b.bTypeID=w.RightID and w.Etypeid='" + SqlText(UserId) + "' and wp.Etypeid='" + SqlText(UserId) + "' and ";
                }
                if (ENum == "1")
                {
                    eway = "  ";
                }
                else
                {
                    eway = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    swhere = " and WE.Etypeid='" + SqlText(UserId) + "' ";
                }
            }
            strSql.Append("Select BT.BTypeID AS BTypeID_,BT.ParID as ParID,BT.BSonnum as Sonnum, ");
            strSql.Append("  BT.BUserCode as BTypeCode,BT.BFullName as BTypeName,'' as Unit, ");
            strSql.Append("  CASE WHEN Cast(IsNull(B.Qty,'0') as int)=IsNull(B.Qty,'0') THEN Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END as Qty, ");
            strSql.Append("  CASE WHEN Cast(IsNull(B.Price,'0') as bigint)=IsNull(B.Price,'0') THEN Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(IsNull(B.Price,'0') as decimal(18,2)) as varchar(20)) END as Price, ");
            strSql.Append("  CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END as Total,  ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            strSql.Append("  From " + bway + " Left Join ( ");
            // The supplier ID is truncated as in the product report. With BTypeID_ "002" and j 3,
            // a line for supplier "002003004" is summed under "002003".
            strSql.Append("  Select SubString(B.bTypeID,1,len('" + SqlText(BTypeID_) + "')+" + j + ") as BTypeID,'' as Unit1,Sum(B.Qty) as Qty, ");
            strSql.Append(" Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.DiscountTotal)/Sum(B.Qty),'0') Else '0' End as Price, ");
            strSql.Append("  Sum(B.DiscountTotal) as Total,(Sum(B.DiscountTotal)-(Sum(B.CostTotal))) as MTotal ");
            strSql.Append("  From DlyNdx A  " + eway + " ,DlyBuy B," + pway + " (A.VchType='34' Or A.VchType='6' or A.VchType='143' or A.VchType='28' or A.VchType='0') and RedOld='F' and A.Draft='2' ");
            strSql.Append("  and A.Vchcode=B.Vchcode and B.PTypeID=P.PTypeID And P.Deleted='0' " + swhere);
            strSql.Append("  and A.Date>='" + SqlText(BeginDate) + "' and A.Date<='" + SqlText(EndDate) + "' and P.PTypeID LIKE '" + SqlText(PTypeID_) + "%' ");
            strSql.Append("  And A.KTypeID like '" + SqlText(KTypeID_) + "%' AND A.DeptID LIKE '" + SqlText(DTypeID_) + "%' and A.ETypeID like '" + SqlText(ETypeID) + "%' ");
            // Here B.Qty<>0 filters lines before grouping. Zero-quantity lines are left out of the
            // sums, while suppliers without lines still appear through the outer left join with
            // 0.00 figures.
            strSql.Append("  and B.Qty<>0 Group By SubString(B.bTypeID,1,len('" + SqlText(BTypeID_) + "')+" + j + ") ");
            strSql.Append("  ) B On BT.BTypeID=SubString(B.bTypeID,1,len('" + SqlText(BTypeID_) + "')+" + j + ")  ");
            // Keeps the children of BTypeID_, or BTypeID_ itself when Bsonnum is '0'. The where
            // fragment adds the supplier right check when BNum is not "1".
            strSql.Append("  Where  (BT.ParID ='" + SqlText(BTypeID_) + "' Or (BT.BTypeID='" + SqlText(BTypeID_) + "' and BT.Bsonnum='0'))  " + where + wherenoz);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), returnDT);
        }
        /// <summary>
        /// Sales totals by product for one level of the product tree, built like the purchase
        /// drill-down but over DlySale and sales VchType values, with an optional sort applied at
        /// the end.
        /// </summary>
        public override DataTable GetPTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, int j, string UserId, string Num, string BNum, string DTypeID_, string ENum, string KNum, int NotZreo)
        {
            // BNum, KNum and ENum are parameters of this method, so the ref arguments here refer
            // to those parameters. PNum, ANum and SNum resolve to members with those names.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable returnDT = new DataTable();
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string pway = "";
            string bway = "";
            string order = "";

            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    order = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    order = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    order = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    order = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    order = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            string eway = "";
            string swhere = "";
            string where = "";
            if (UserId == "00000")
            {
                pway = " PType P ";
                bway = " where ";
            }
            else
            {
                // Product rights here are decided by the Num parameter, not by PNum.
                if (Num == "1")
                {
                    pway = " PType P ";
                }
                else
                {
                    pway = " Belrator_PRight W left join PType P on W.RightID=P.PtypeId and w.Etypeid='" + SqlText(UserId) + "'";
                    where = "  and w.Etypeid='" + SqlText(UserId) + "' ";
                }
                if (BNum == "1")
                {
                    bway = " where ";
                }
                else if (Num == "1")
                {
                    bway = " ,Belrator_BRight w where w.RightID=b.BTypeID and w.Etypeid='" + SqlText(UserId) + "' and ";
                }
                else
                {
                    bway = " ,Belrator_PRight wp,Belrator_BRight w where wp.RightID=b.PTypeID and w.RightID=b.BTypeID and w.Etypeid='" + SqlText(UserId) + "' and wp.Etypeid='" + SqlText(UserId) + "' and  ";
                }
                if (ENum == "1")
                {
                    eway = "  ";
                }
                else
                {
                    eway = " left join Belrator_ERight WE    on WE.RightID=A.EtypeId ";
                    swhere = " and WE.Etypeid='" + SqlText(UserId) + "' ";
                }
            }
            strSql.Append(" Select P.PTypeID AS PTypeID_,P.ParID as ParID,P.PSonnum as Sonnum,P.Standard PStandard  , P.Type  PType, P.PUserCode as PTypeCode,P.PFullName as PTypeName,PU.Unit1 as Unit, ");
            strSql.Append("  CASE WHEN Cast(Isnull(B.Qty,'0') as int)=Isnull(B.Qty,'0') THEN Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END  as Qty, ");
            strSql.Append(" CASE WHEN Cast(Isnull(B.Price,'0') as int)=Isnull(B.Price,'0') THEN Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,  ");
            strSql.Append("  CASE WHEN Cast(IsNull(B.Total,'0') as bigint)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END  as Total, ");
            strSql.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as bigint)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) ");
            strSql.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal ");
            strSql.Append("  From " + pway + "  Left Join  ( ");
            // Quantity, total and margin are negated sums. Price divides the raw sums, so its sign
            // matches the negated figures. For example, lines summing to Qty -10, DiscountTotal
            // -200 and CostTotal -150 give Qty 10, Total 200, Price 20 and MTotal 50.
            strSql.Append("  Select SubString(B.PTypeID,1,len('" + SqlText(PTypeID_) + "')+" + j + ")  as PTypeID,   -Sum(B.Qty) as Qty, ");
            strSql.Append("  Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.DiscountTotal)/Sum(B.Qty),'0') Else '0' End as Price, ");
            strSql.Append("  -Sum(B.DiscountTotal) as Total,(-Sum(B.DiscountTotal)-(-Sum(B.CostTotal))) as MTotal From DlyNdx A  " + eway + "  ,DlySale B " + bway + " (A.VchType='11' Or A.VchType='45' or A.VchType='142') and A.Draft='2' and A.RedOld='F' " + swhere);
            strSql.Append("  and A.Vchcode=B.Vchcode and A.Date>='" + SqlText(BeginDate) + "' and A.Date<='" + SqlText(EndDate) + "' and A.BTypeID LIKE '" + SqlText(BTypeID_) + "%' ");
            strSql.Append(" And A.KTypeID like '" + SqlText(KTypeID_) + "%' and A.ETypeID like '" + SqlText(ETypeID) + "%' AND A.DeptID LIKE '" + SqlText(DTypeID_) + "%'");
            strSql.Append(" Group By SubString(B.PTypeID,1,len('" + SqlText(PTypeID_) + "')+" + j + ") ");
            // The base unit is left-joined after the totals, so a product without a base unit row
            // still appears, with a NULL Unit.
            strSql.Append("  ) B On SubString(B.PTypeID,1,len('" + SqlText(PTypeID_) + "')+" + j + ")=P.PTypeID and B.Qty<>0 left join xw_PtypeUnit PU on  PU.IsBase='1' and PU.PTypeID=P.PTypeID    ");
            strSql.Append("  Where  P.Deleted='0'   ");
            // The sort clause must come last because it follows the outer where conditions in the
            // finished statement.
            strSql.Append(" and (P.ParID ='" + SqlText(PTypeID_) + "' Or (P.PTypeID='" + SqlText(PTypeID_) + "' and P.Psonnum='0'))   " + where + order);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), returnDT);
        }
    }

}
