/*
 * Builds one SQL Server query that returns summary rows for a comma-separated list of bill ids,
 * runs it on the database helper chosen by DbName, and returns the result. GetBusinessBillReport
 * first passes the id list through SafeIdList and doubles quotes in BillTypeID, since both are
 * concatenated into the SQL text. IsBusiness picks the header table and aggregate sources,
 * BillTypeID picks the column layout, and SortID picks the ORDER BY that is appended last. Amounts
 * and quantities come back as decimal(22,8) strings, not numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
namespace DBUtility.PhoneInterface
{
    partial class CMBV13 : BasePhoneInterface
    {

        #region 获取业务单据
        /// <summary>
        /// Returns one row per matching bill header with names, codes, totals and payment columns.
        /// Every branch emits the same core column names, so callers can read any mode the same
        /// way; only the order branch adds isUsed and only the non-sale branches add
        /// PayMoneyAccount and PayATypeID.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName,string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {

            Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();

            // From here on BillNumberID contains only integers joined by commas, which is what
            // lets it go straight into the many IN (...) lists below.
            BillNumberID = SafeIdList(BillNumberID);
            if (BillTypeID != null)
            {
                // Doubling single quotes keeps BillTypeID inside the quoted vchtype literal; plain
                // digit strings such as "66" are unchanged, so the equality checks that follow
                // still match.
                BillTypeID = BillTypeID.Replace("'", "''");
            }

           
            StringBuilder sbSql = new StringBuilder();
            string sort = "";
            if (SortID != null)
            {
                // SumQty and SumTotal come out of the query as varchar; SumQty sorts on the numeric
                // expression behind it ({0}, set per query), SumTotal on the bill's a.Total, to
                // sort by value and not as text. SortID values other than 1 to 4 leave it unordered.
                if (SortID.ToString().Trim() == "1")
                {
                    // {0} is filled by string.Format in each branch with the quantity expression;
                    // sorts 3 and 4 have no placeholder, and an empty sort stays empty after
                    // Format.
                    sort = " order by {0} desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    sort = " order by {0} asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    sort = " order by a.Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    sort = " order by a.Total asc  ";
                }              
            }
            if (IsBusiness == "Wooldraft")
            {
                // These five type ids take the reduced sale layout, which leaves quantity,
                // discount and bill-total columns as empty strings.
                if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36" || BillTypeID == "93")
                {//销售
                    // The sale draft layout reports only the header Total, as SumTotal and as its
                    // absolute value in ReTotal.
                    sbSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                    sbSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                    sbSql.Append(" '' as SumQty , ");
                    // Either branch of the CASE renders the value with eight decimals, so a Total
                    // of 12.5 comes out as '12.50000000'.
                    sbSql.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                    sbSql.Append("  ''  as FreeTotal , ");
                    sbSql.Append(" '' as BillTotal ,  ");
                    sbSql.Append(" case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal  ");
                    // The derived tables g and h after the comma are aggregates with no GROUP BY,
                    // so each yields exactly one row and the cross join keeps one output row per
                    // bill.
                    sbSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId , ");
                    sbSql.Append(" (select SUM(QTY) AS qty FROM BakDly where Vchcode in(" + BillNumberID + ")) g,  ");
                    sbSql.Append(" (select SUM(total*(1-discount)) AS YouHui FROM BakDly where Vchcode in(" + BillNumberID + ")) h ");
                    // Here {0} becomes (select null), a constant, so sorts 1 and 2 put no order on
                    // the rows, while 3 and 4 still order by a.Total.
                    sbSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + string.Format(sort, "(select null)"));
                }
                else
                {
                    // The payment account name and id come from two TOP 1 subqueries with the same
                    // filter over BakDly lines with usedtype '2' and goodsno '0', skipping one
                    // fixed account id; a bill with no such line gets NULL in both.
                    sbSql.Append(" select '' STypeID,  (select top 1 ac.fullname  from BakDly c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                    sbSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from BakDly c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                    sbSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'   and goodsno='0' and  c.usedtype='2'   ) as PayATypeID, a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                    sbSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_,  ");
                    // SumQty is the absolute value of g.qty. g sums over every id in the list, so
                    // when several bills are requested each row carries the same combined
                    // quantity.
                    sbSql.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                    sbSql.Append("  CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                    sbSql.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                    // BillTotal is the header Total minus the discount; for a Total of 100 and a
                    // debittotal sum of -5, YouHui is 5 and BillTotal is '95.00000000'.
                    sbSql.Append(" CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                    sbSql.Append(" case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal  ");
                    sbSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId , ");
                    // Quantities are converted by unit rate: 24 units at a rate of 12 count as 2.
                    // Lines with no unit row fall back to a rate of 1 through ISNULL.
                    sbSql.Append(" (select  SUM(ABS(QTY/isnull(T.UnitRate,'1')))  AS qty FROM BakDly left join  Belrator_PTypeUnits t on BakDly.PtypeId=t.PTypeID_ and Unit=t.UnitNum where Vchcode in(" + BillNumberID + ")) g,  ");
                    // YouHui negates the summed debittotal of usedtype '6' rows. With no such rows
                    // SUM gives NULL, which makes FreeTotal and BillTotal NULL as well.
                    sbSql.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + BillNumberID + ")) h, ");
                    // SKTOTAL negates the summed Total of usedtype '2' detail lines, and ReTotal
                    // then shows its absolute value.
                    sbSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM BakDly  ");
                    sbSql.Append(" where  usedtype='2'  AND Vchcode in(" + BillNumberID + ") ) i  ");

                    // Sorts 1 and 2 order by the same abs(g.qty) that SumQty shows, not by its
                    // varchar text.
                    sbSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + string.Format(sort, "abs(g.qty)"));
                }
            }
            else if (IsBusiness == "Woolaudit" || IsBusiness == "Woolprocess")
            {
                // The audit and process modes share one query. Like the draft sale layout, the
                // sale layout here fills only SumTotal and ReTotal.
                if (BillTypeID == "66" || BillTypeID == "4" || BillTypeID == "35" || BillTypeID == "36" || BillTypeID == "93")
                {//销售
                    sbSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                    sbSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate, '' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                    sbSql.Append(" '' as SumQty , ");
                    sbSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                    sbSql.Append(" '' as FreeTotal , ");
                    sbSql.Append(" '' as BillTotal ,  ");
                    sbSql.Append("  case WHEN Cast( abs(a.Total) as int)= abs(a.Total) THEN Cast(Cast( abs(a.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.Total) as decimal(22,8)) as varchar(200)) END as ReTotal  ");
                    // g, h and i read Dlybuy and DLYA, but as single-row aggregates they do not
                    // change the row count.
                    sbSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join Stock d on a.ktypeid=d.typeId left join Btype c on a.btypeid=c.typeId, ");
                    sbSql.Append(" (select SUM(QTY) AS qty FROM Dlybuy where Vchcode in(" + BillNumberID + ")) g,  ");
                    sbSql.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='1' and Vchcode in(" + BillNumberID + ")) h, ");
                    sbSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA  ");
                    // Received money is summed from DLYA rows whose account id starts with either
                    // of two prefixes, not filtered by usedtype.
                    sbSql.Append(" where( ATypeid LIKE '0000100005%' OR ATypeid LIKE '0000100004%' )and Vchcode in(" + BillNumberID + ") ) i ");

                    sbSql.Append("  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + string.Format(sort, "(select null)"));
                }
                else
                {//非销售

                    // The detail table for the quantity sum depends on bill type: 34 and 6 use
                    // Dlybuy, 11 and 45 use DlySale, and all others use DlyOther. The alias A lets
                    // the unit join below work for each of them.
                    string tableStr = "DlyOther A ";
                    if (BillTypeID == "34" || BillTypeID == "6")
                    {
                        tableStr = "Dlybuy A";
                    }
                    else if (BillTypeID == "11" || BillTypeID == "45")
                    {
                        tableStr = "DlySale A";
                    }

                    // Unlike the draft branch, the payment account is looked up in dlya and
                    // without the goodsno filter.
                    sbSql.Append(" select '' STypeID, (select top 1 ac.fullname  from dlya c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                    sbSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'    and  c.usedtype='2'   ) as PayMoneyAccount, (select top 1 ac.typeid  from dlya c,atypecw ac where c.vchcode in(" + BillNumberID + ") and c.vchtype='" + BillTypeID + "' and  ");
                    sbSql.Append(" ac.typeid=c.atypeid and c.atypeid!='000040000390000'     and  c.usedtype='2'   ) as PayATypeID,a.Vchcode BillID,a.VchType BillType,A.ktypeid2 kTypeID2_,S2.FullName KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName, ");
                    sbSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.NUMBER as BillCode,a.date as BillDate,'' bTypeID_,'' eTypeID_,'' kTypeID_,'' AS dTypeID_, ");
                    sbSql.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                    sbSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                    sbSql.Append("  CASE WHEN Cast( (abs(h.YouHui)) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(h.YouHui) as decimal(22,8)) as varchar(200)) END  as FreeTotal , ");
                    sbSql.Append("  CASE WHEN Cast( a.Total-(h.YouHui) as int)=a.Total-(h.YouHui) THEN Cast(Cast( a.Total-(h.YouHui) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(a.Total-(h.YouHui) as decimal(22,8)) as varchar(200)) END as BillTotal ,  ");
                    sbSql.Append("  case WHEN Cast( abs(i.SKTOTAL) as int)= abs(i.SKTOTAL) THEN Cast(Cast( abs(i.SKTOTAL)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(i.SKTOTAL) as decimal(22,8)) as varchar(200)) END as ReTotal  ");
                    sbSql.Append(" from Dlyndx a left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId , ");
                    // With no ISNULL on UnitRate, a line with no matching unit row divides to NULL
                    // and SUM skips it, so that line adds nothing to qty.
                    sbSql.Append(" (select SUM(ABS(QTY/T.UnitRate)) AS qty FROM " + tableStr + "  left join  Belrator_PTypeUnits t on A.PtypeId=t.PTypeID_ and Unit=t.UnitNum  where Vchcode in(" + BillNumberID + ")) g,  ");
                    sbSql.Append(" (select -SUM(debittotal) AS YouHui FROM DLYA where usedtype='6' and Vchcode in(" + BillNumberID + ")) h, ");
                    sbSql.Append(" (select -SUM(TOTAL) AS SKTOTAL FROM DLYA");
                    sbSql.Append(" where Vchcode in(" + BillNumberID + ")  AND usedtype='2' ) i ");
                    sbSql.Append("  where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + string.Format(sort, "abs(g.qty)"));

                }
            }
            else if (IsBusiness == "Woolorder")
            {//销售订单，采购订单
                // Order type ids 301 and 300 are queried as vchtype 150 and 151. This mapping runs
                // after quote doubling and only in this branch.
                if (BillTypeID == "301") { BillTypeID = "150"; }if (BillTypeID == "300") { BillTypeID = "151"; }
                // isUsed is 1 when the order lines' summed toqty is above zero; with no lines gg
                // is NULL, the comparison fails, and the result is 0.
                sbSql.Append(" select '' STypeID,a.Vchcode BillID,a.VchType BillType,CASE WHEN gg.ToQty>0 THEN 1 ELSE 0 END AS isUsed,'' kTypeID2_,'' KTypeName2,a.inputno CheckID,E2.fullname CheckName, ISNULL(c.FullName,'') as BTypeName,isnull(b.FullName,'')as ETypeName,ISNULL(de.FullName,'')as DTypeName, ISNULL(d.FullName,'')as KTypeName,  ");
                // Only order rows return the real btype, etype, ktype and project ids; the other
                // branches leave these columns empty.
                sbSql.Append(" ISNULL(a.summary,'')as Commnet,'' as Explain,a.btypeid AS bTypeID_,a.etypeid AS eTypeID_,a.ktypeid AS kTypeID_,a.ProjectID AS dTypeID_,a.NUMBER as BillCode,a.date as BillDate, ");
                sbSql.Append(" CASE WHEN Cast( abs(g.qty) as int)= abs(g.qty)  THEN Cast(Cast( abs(g.qty) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty , ");
                sbSql.Append("  CASE WHEN Cast( g.Total as int)= g.Total THEN Cast(Cast( g.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(g.Total as decimal(22,8)) as varchar(200)) END as SumTotal, ");
                sbSql.Append("  '' as FreeTotal , ");
                sbSql.Append(" '' as BillTotal ,  ");
                sbSql.Append(" case WHEN Cast( abs(g.Total) as int)= abs(g.Total) THEN Cast(Cast( abs(g.Total)as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.Total) as decimal(22,8)) as varchar(200)) END as ReTotal  ");
                // gg and g are grouped by Vchcode and left-joined on it, so each order gets its
                // own totals instead of sums over the whole id list.
                sbSql.Append(" from DlyndxOrder a  LEFT JOIN Employee E2 ON E2.typeId=A.InputNo left join Department de  on a.projectid=de.typeid left join  employee b on a.etypeid=b.typeId left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId left join (select Vchcode, SUM(toqty) ToQty  FROM    ");
                sbSql.Append(" BakDlyOrder   ");
                sbSql.Append(" where Vchcode in(" + BillNumberID + ") group by  Vchcode  ) gg on gg.vchcode=a.vchcode left join    ");
                // Order totals come from summed discounttotal, and unit rates come from
                // T_Jxc_PtypeUnit keyed on PtypeId and nUnit.
                sbSql.Append(" (select Vchcode,SUM(QTY/T.UnitRate) AS qty,sum(discounttotal) as Total FROM BakDlyOrder  left join T_Jxc_PtypeUnit t  on BakDlyOrder.PtypeId=t.PtypeId and BakDlyOrder.Unit=t.nUnit  where Vchcode in(" + BillNumberID + ") group by Vchcode) g on g.Vchcode=a.Vchcode  ");
                // SumTotal here comes from g.Total, so the Replace redirects sorts 3 and 4 from
                // a.Total to g.Total, keeping the order in step with the column shown.
                sbSql.Append(" where a.vchcode in(" + BillNumberID + ")  and a.vchtype='" + BillTypeID + "'   " + string.Format(sort, "abs(g.qty)").Replace("a.Total", "g.Total"));
            }
            else
            {
                // Any other IsBusiness value leaves the command as a single space, which is still
                // passed to sql_table below.
                sbSql.Append(" ");
            }

            DataTable dt = new DataTable();
            // The query runs on the helper that getDbHelper picks for DbName, and the method
            // returns sql_table's result as is.
            return SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt);

        }
        #endregion

        /// <summary>
        /// Turns a list such as " '12', 7 ,abc" into "12,7". Null or empty input comes back
        /// unchanged, and a list with no numeric items becomes an empty string.
        /// </summary>
        protected static string SafeIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            List<string> parts = new List<string>();
            foreach (string part in ids.Split(','))
            {
                // Removes spaces, then surrounding single quotes, then spaces again, so both 12
                // and '12' are accepted.
                string item = part.Trim().Trim('\'').Trim();
                long value;
                // Any item that long.TryParse rejects is dropped, including empty items from
                // doubled commas and values too large for a long.
                if (long.TryParse(item, out value))
                {
                    // Writing the parsed value back normalises its form, so "007" becomes "7" and
                    // no original text reaches the SQL.
                    parts.Add(value.ToString());
                }
            }
            return string.Join(",", parts.ToArray());
        }
    }
}
