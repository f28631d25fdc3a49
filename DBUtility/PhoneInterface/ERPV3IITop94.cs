/*
 * Overrides a set of phone-interface reads and writes on top of ERPV3IITop90, each run against the
 * database that DbName selects through SQLDBManger.getDbHelper. The report and price-track methods
 * build SQL text by concatenation. Caller values go through SqlText or SqlInList first, so single
 * quotes are doubled before they land inside a literal. The account lists read Ac_Items directly,
 * and the draft query hands its filters to a stored procedure. InsertPtype and AddBtype first call
 * an insert procedure, then find the new row again by user code and full name. Its typeid then
 * drives follow-up writes: units and pictures for products, and denomination, review records,
 * coordinates and route links for customers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBUtility.DBManager;
using Model.JsonClass;
using System.Text;
using System.IO;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Web;
using System.Drawing;
using Newtonsoft.Json;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Every member overrides a base method except the two private static quoting helpers at the
    /// end. Callers reach these overrides through the base type, so names and parameter lists have
    /// to stay as they are.
    /// </summary>
    public class ERPV3IITop94 : ERPV3IITop90
    {

        /// <summary>
        /// Returns one summary row set for the bills in BillNumberID, all of type BillTypeID.
        /// IsBusiness picks which index table and draft state are read, and SortID picks the ORDER
        /// BY. Amounts come back as text columns (SumQty, SumTotal, FreeTotal, BillTotal, ReTotal)
        /// rather than numbers, and the query text is built in SqlStr and run once at the end.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName,string SortID,string IsBusiness, string BillTypeID, string BillNumberID)
        {
            string strbillTypeid = Billtype.GetBillTypeid(BillTypeID, EditionName).Trim();
            // From here on BillNumberID is a ready quoted list, e.g. "101,102" becomes
            // "'101','102'", and it goes into every IN (...) below. BillTypeID only has its quotes
            // doubled, so the type tests that follow still compare against bare codes such as
            // "45".
            BillNumberID = SqlInList(BillNumberID);
            BillTypeID = SqlText(BillTypeID);

            StringBuilder SqlStr = new StringBuilder();
            string order = "";
            // Codes 1 and 2 sort on the quantity key descending or ascending, and 3 and 4 on the
            // total key. A null SortID, a blank one or any other code leaves order empty.
            // string.Format on an empty string adds nothing, so those rows come back without an
            // ORDER BY.
            switch (SortID == null ? null : SortID.Trim())
            {
                case "1": order = " order by {0} desc "; break;
                case "2": order = " order by {0} asc  "; break;
                case "3": order = " order by {1} desc  "; break;
                case "4": order = " order by {1} asc  "; break;
            }
            // Detail table whose MQTY rows are summed into g for goods bills. Types not named in
            // the tests below keep MoveBill.
            string Tablename = "MoveBill";
            string strSumQty = "";
            string strqty = "";
            string strFreeTotal = "";
            string strSumTotal = "";
            // The ORDER BY sorts on the numbers behind SumQty ({0}) and SumTotal ({1}): SQL Server takes a
            // select-list alias there only on its own, and a money bill's SumQty is ''.
            string qtyKey = "abs(g.qty)";

            // Type 11 is tested on its own, outside the else-if chain. None of the chain's tests
            // match 11, so it keeps SALEBILL; type 6 passes through the chain unchanged in the
            // same way.
            if (BillTypeID == "11")//销售单
            {
                Tablename = "SALEBILL";

            }
            if (BillTypeID == "6")//采购退货单
            {
                Tablename = "BuyBackBill";
            }
            // Only this chain is exclusive: at most one of its branches replaces the table name.
            // Both 201 and 202 share otherinoutbill, and 158 and 36 share MoneyBill.
            if (BillTypeID == "45")//销售退货单
            {
                Tablename = "SaleBackBill";
            }
            else if (BillTypeID == "34")//采购单
            {
                Tablename = "BuyBill";
            }
            else if (BillTypeID == "66")//付款单
            {
                Tablename = "PayBill";
            }
            else if (BillTypeID == "4")//收款单
            {
                Tablename = "gatheringBill";
            }
            else if (BillTypeID == "158" || BillTypeID == "36")//其他收入或其他支出
            {
                Tablename = "MoneyBill";
            }
            else if (BillTypeID == "139")//赠送出库
            {
                Tablename = "givebill";
            }
            else if (BillTypeID == "160")//换货单
            {
                Tablename = "SaleGoodsExchangeBill";
            }
            else if (BillTypeID == "305")//零售
            {
                Tablename = "retailbill";
            }
            else if (BillTypeID == "201" || BillTypeID == "202")//其他出入库
            {
                Tablename = "otherinoutbill";
            }
            else if (BillTypeID == "17")//调拨单
            {
                Tablename = "movebill";
            }
                // Woolaudit and Wooldraft read draft bills (draft='1') from BillIndex. Woolprocess
                // reads non-draft ones (draft='0'), and Woolorder reads OrderIndex with no draft
                // test at all. Any other IsBusiness value leaves a single space as the query text.
                switch (IsBusiness)
                {

                    case "Woolaudit":
                    case "Wooldraft":

                        // Receipt, payment and the two other money types carry no goods lines.
                        // Quantity, discount and net total come out as empty strings for them, and
                        // no g table is joined.
                        if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36")
                        {
                            strSumQty = " '' as SumQty,";
                            strqty = "";
                            strFreeTotal = " '' as FreeTotal,";
                            strSumTotal = " '' as BillTotal,";
                            // Ordering by a subquery that returns null gives every row the same
                            // key in SQL Server. Sort codes 1 and 2 therefore leave these bills in
                            // no particular order, while codes 3 and 4 still sort on
                            // abs(a.totalmoney).
                            qtyKey = "(select null)";
                        }
                        else if (BillTypeID == "160")
                        {
                            // Exchange bills keep the sign of the net quantity: SumQty has no abs
                            // and qtyKey is plain g.qty. A net of -2 therefore shows as
                            // -2.00000000 and sorts below bills with positive quantities.
                            strSumQty = "  CASE WHEN Cast( g.qty   as int)=  g.qty   THEN Cast(Cast( g.qty    as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( g.qty   as decimal(22,8)) as varchar(200)) END as SumQty,";
                            qtyKey = "g.qty";
                            // g nets the exchange lines of each requested bill: 'I' rows count
                            // negative and 'O' rows positive. With 3 in and 5 out, QTY is -3 + 5 =
                            // 2. g exposes only QTY, and it is comma-joined with no condition
                            // tying it to a.
                            strqty = " ,(SELECT a.QTY+b.QTY QTY FROM   " +
                                       " (SELECT SUM(-QTY) QTY,SUM(-NTaxTotal)  Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ") AND  InOrOut='I' GROUP BY BillNumberID) a ,  " +
                                       " (SELECT SUM(QTY) QTY,SUM(NTaxTotal) Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ")  AND InOrOut='O' GROUP BY BillNumberID) b" +
                                       " ) g";
                            // For exchange bills the discount and net total skip abs. A totalmoney
                            // of 100 with preferencemoney 10 gives BillTotal 90.00000000, and a
                            // negative total stays negative.
                            strFreeTotal = " CASE WHEN Cast(  a.preferencemoney  as int)=  a.preferencemoney  THEN Cast(Cast(  a.preferencemoney  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.preferencemoney  as decimal(22,8)) as varchar(200)) END  as FreeTotal ,";
                            strSumTotal = " CASE WHEN Cast( a.totalmoney - a.preferencemoney  as int)= a.totalmoney - a.preferencemoney   THEN Cast(Cast( a.totalmoney - a.preferencemoney  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.totalmoney - a.preferencemoney   as decimal(22,8)) as varchar(200)) END as BillTotal ,";

                        }
                        else
                        {
                            // Every amount passes through decimal(22,8) before becoming varchar,
                            // so 12.5 comes out as '12.50000000' and 3 as '3.00000000'. Both CASE
                            // branches produce that same text.
                            strSumQty = "  CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty,";
                            // A left join keeps bills with no detail rows, leaving their SumQty
                            // null. The inner IN list limits the MQTY summing to the requested
                            // bills.
                            strqty = " left join (select BillNumberId,SUM(MQTY) AS qty FROM " + Tablename + "  where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g on g.BillNumberId=a.BillNumberId";
                            strFreeTotal = " CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(Cast( abs(a.preferencemoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.preferencemoney) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,";
                            // BillTotal is abs(totalmoney) minus abs(preferencemoney). A total of
                            // -250 with a discount of 20 gives 230.00000000, so return bills show
                            // positive figures.
                            strSumTotal = " CASE WHEN Cast(abs(a.totalmoney)-abs(a.preferencemoney) as int)=abs(a.totalmoney)-abs(a.preferencemoney)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200)) END as BillTotal ,";
                        }

                        // BillMulAccount and BillAttachFiles are left joined without grouping, so
                        // one bill can yield several rows: one per account entry and one per png
                        // or jpg attachment. PayATypeID falls back to nTypeId when TypeId is
                        // empty. a.explain is returned as Commnet and a.Comment as Explain.
                        SqlStr.Append(
                            " select  BillAttachFiles.data FileName,a.etypeid eTypeID_,a.DealBTypeID bTypeID_,a.ktypeid kTypeID_,a.ktypeid2," +
                            "a.dTypeID dTypeID_,'' STypeID,a.BillNumberId BillID,CASE WHEN ac_items.TypeId=''" +
                            "    THEN ac_items.nTypeId  ELSE ac_items.TypeId  END  PayATypeID, ac_items.fullname PayMoneyAccount,a.BillType BillType,A.ktypeid2 kTypeID2_," +
                            "S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , " +
                            "isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   " +
                            "isnull(d.fullname,'') AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'')" +
                            "  AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,  " + strSumQty +
                            " CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(22,8)) as varchar(200)) END as SumTotal," +
                            strFreeTotal + strSumTotal +
                            " case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal " +
                            " from BillIndex a  left join BillMulAccount on a.BillNumberId=BillMulAccount.BillNumberId  left join  ac_items on " +
                            "ac_items.nid=BillMulAccount.ATypeID   LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   AND ( FileName LIKE '%png' OR FileName LIKE '%jpg') " +
                            " left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke" +
                            "  left join Department e on a.DTypeId=e.typeid left join employee b on a.etypeid=b.typeId left join btype c on a.DealBTypeID=c.typeId " +
                            "left join Stock d on a.ktypeid=d.typeId left join employee f on f.typeid=a.etypeid " + strqty +
                            " where a.BillNumberId in(" + BillNumberID + ")" +
                            "  and a.billtype='" + BillTypeID + "' and draft ='1' and redword='0'  " + string.Format(order, qtyKey, "abs(a.totalmoney)"));

                        break;
                    // Non-draft bills. Unlike the draft query, employees and stores are matched
                    // through comma joins in the WHERE, so rows without a match drop out.
                    case "Woolprocess":

                        // Non-draft money bills need an employee row for a.etypeid through b and
                        // f, or the bill is not returned. The account comes straight from
                        // a.atypeid, and KTypeName, SumQty, FreeTotal and BillTotal are fixed
                        // empty strings.
                        if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36")
                            {
                                SqlStr.Append(" select  BillAttachFiles.data FileName,'' STypeID,a.atypeid PayATypeID, ac_items.fullname PayMoneyAccount,a.BillNumberId BillID,a.BillType BillType," +
                                                " A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , " +
                                                " isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   " +
                                                " '' AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'') AS Explain, " +
                                                " ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,'' as SumQty, " +
                                                " CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(22,8)) as varchar(200)) END as SumTotal," +
                                                " '' as FreeTotal ," +
                                                " '' as BillTotal ," +
                                                " case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal " +
                                                " from employee b,employee f " +
                                                "  ,BillIndex a  left join ac_items on ac_items.nid=a.atypeid   LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   " +
                                                "   AND ( FileName LIKE '%png' OR FileName LIKE '%jpg') left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke" +
                                                "  left join Department e on a.DTypeId=e.typeid left join btype c on a.DealBTypeID=c.typeId " +
                                                " where a.etypeid=b.typeId and f.typeid=a.etypeid   " +
                                                " and a.BillNumberId in(" + BillNumberID + ")" +
                                                "  and a.billtype='" + BillTypeID + "' and draft ='0' and redword='0'  " + string.Format(order, "(select null)", "abs(a.totalmoney)"));
                            }
                        else
                            {
                                // Transfer bills (17) report totalinmoney as SumTotal and base
                                // BillTotal on it, and sort codes 3 and 4 sort on
                                // abs(a.totalinmoney). The other goods bills use totalmoney for
                                // all three.
                                if (BillTypeID == "17")
                                {

                                    // Here g is a comma-joined derived table tied to a by
                                    // g.BillNumberId in the WHERE. A transfer with no detail rows
                                    // is therefore not returned at all.
                                    strqty = " ,(select BillNumberId,SUM(MQTY) AS qty FROM " + Tablename + "  where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g ";
                                    SqlStr.Append(" select  BillAttachFiles.data FileName,'' STypeID,a.atypeid PayATypeID, ac_items.fullname PayMoneyAccount,a.BillNumberId BillID,a.BillType BillType," +
                                                            " A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , " +
                                                            "isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   " +
                                                            "isnull(d.fullname,'') AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'')  AS Explain, " +
                                                            "ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate, " +
                                                            " CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty, " +
                                                            " CASE WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as SumTotal," +
                                                            " CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(Cast( abs(a.preferencemoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.preferencemoney) as decimal(22,8)) as varchar(200)) END  as FreeTotal ," +
                                                            " CASE WHEN Cast(abs(a.totalinmoney)-abs(a.preferencemoney) as int)=abs(a.totalinmoney)-abs(a.preferencemoney)  THEN Cast(Cast( abs(a.totalinmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200)) END as BillTotal ," +
                                                            " case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal " +
                                                            " from employee b,Stock d, employee f  " + strqty + "" +
                                                            "  ,BillIndex a left join ac_items on ac_items.nid=a.atypeid    LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   " +
                                                            "   AND ( FileName LIKE '%png' OR FileName LIKE '%jpg') left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke" +
                                                            "  left join Department e on a.DTypeId=e.typeid left join btype c on a.DealBTypeID=c.typeId " +
                                                            " where a.etypeid=b.typeId and a.ktypeid=d.typeId and f.typeid=a.etypeid and g.BillNumberId=a.BillNumberId   " +
                                                            " and a.BillNumberId in(" + BillNumberID + ")" +
                                                            "  and a.billtype='" + BillTypeID + "' and draft ='0' and redword='0'  " + string.Format(order, "abs(g.qty)", "abs(a.totalinmoney)"));
                                }
                                else
                                {
                                    // The exchange g carries no BillNumberId column. The WHERE
                                    // below drops the g.BillNumberId test for type 160 and keeps
                                    // it for every other type.
                                    if (BillTypeID == "160")
                                    {
                                        strqty = " ,(SELECT a.QTY+b.QTY QTY FROM   " +
                                        " (SELECT SUM(-QTY) QTY,SUM(-NTaxTotal)  Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ") AND  InOrOut='I' GROUP BY BillNumberID) a ,  " +
                                        " (SELECT SUM(QTY) QTY,SUM(NTaxTotal) Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ")  AND InOrOut='O' GROUP BY BillNumberID) b" +
                                        " ) g";
                                    }
                                    else
                                    {
                                        // Per-bill sum of MQTY from the detail table chosen above,
                                        // e.g. 4 and 6 on one bill give qty 10. It is joined to a
                                        // through the g.BillNumberId test in the WHERE.
                                        strqty = " ,(select BillNumberId,SUM(MQTY) AS qty FROM " + Tablename + "  where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g ";
                                    }
                                    // Stock d is matched through a.ktypeid=d.typeId, so a
                                    // non-draft goods bill whose store has no Stock row is left
                                    // out. Attachments still add one row per png or jpg file.
                                    SqlStr.Append(" select  BillAttachFiles.data FileName,'' STypeID,a.atypeid PayATypeID, ac_items.fullname PayMoneyAccount,a.BillNumberId BillID,a.BillType BillType," +
                                                            " A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , " +
                                                            "isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   " +
                                                            "isnull(d.fullname,'') AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'')  AS Explain, " +
                                                            "ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate, " +
                                                            " CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty, " +
                                                            " CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(22,8)) as varchar(200)) END as SumTotal," +
                                                            " CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(Cast( abs(a.preferencemoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.preferencemoney) as decimal(22,8)) as varchar(200)) END  as FreeTotal ," +
                                                            " CASE WHEN Cast(abs(a.totalmoney)-abs(a.preferencemoney) as int)=abs(a.totalmoney)-abs(a.preferencemoney)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200)) END as BillTotal ," +
                                                            " case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal " +
                                                            " from employee b,Stock d, employee f  " + strqty + "" +
                                                            "  ,BillIndex a left join ac_items on ac_items.nid=a.atypeid    LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   " +
                                                            "   AND ( FileName LIKE '%png' OR FileName LIKE '%jpg') left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke" +
                                                            "  left join Department e on a.DTypeId=e.typeid left join btype c on a.DealBTypeID=c.typeId " +
                                                            " where a.etypeid=b.typeId and a.ktypeid=d.typeId and f.typeid=a.etypeid   " + (BillTypeID == "160" ? "" : " and g.BillNumberId=a.BillNumberId ") +
                                                            " and a.BillNumberId in(" + BillNumberID + ")" +
                                                            "  and a.billtype='" + BillTypeID + "' and draft ='0' and redword='0'  " + string.Format(order, "abs(g.qty)", "abs(a.totalmoney)"));
                                }
                            }



                        break;
                    // Order bills, read from OrderIndex with redword='0' and no draft test.
                    // SortID's total key is the discounted total, not the raw totalmoney.
                    case "Woolorder":
                        // isUsed is 1 when the bill's summed ReachQty is above 0. The join to g
                        // ignores gift lines; g.qty converts each line's QTY to the main unit
                        // through MUnitRate, defaulting the rate to 1. Discount is the sum of
                        // (1-Discount) over the lines and is applied to the whole total: two lines
                        // at 0.9 and 1 give 0.1, so a total of 200 shows 180. With only gift
                        // lines, g is null and so are SumQty and SumTotal.
                        SqlStr.Append(" select  a.etypeid eTypeID_,a.btypeid bTypeID_,a.ktypeid kTypeID_, "+
                            "a.DtypeId dTypeID_,convert(varchar(10),ReachDate,120)  ToDate,'' STypeID,CASE WHEN Ob.ReachQty>0 THEN 1 ELSE 0 END AS isUsed,"+
                            "a.BillNumberId BillID,a.BillType BillType,'' PayATypeID, ''  PayMoneyAccount,'' kTypeID2_,''  KTypeName2,a.checke CheckID,E2.fullname CheckName , " +
                            "c.typeid as bTypeID_, isnull(c.fullname,'') AS BTypeName,f.typeid as eTypeID_, isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,e.FullName AS DTypeName,   " +
                            " d.typeid AS  kTypeID_, isnull(d.fullname,'') AS KTypeName, ISNULL(a.explain,'') AS  Commnet, a.comment AS Explain, ISNULL(a.BillCode,'') AS BillCode, " +
                            "CONVERT(varchar(10),a.BillDate,121) billdate,    " +
                            "CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE " +
                            "Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty,   " +
                            " CASE WHEN Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount) as int)=abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  THEN "+
                            "Cast(Cast( abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200))  ELSE "+
                            "Cast(Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200)) END as SumTotal ,"+
                            " '0' FreeTotal, CASE WHEN Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount) as int)=abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  THEN "+
                            "Cast(Cast( abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200))  ELSE " +
                            "Cast(Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200)) END as BillTotal ,"+
                            "   case WHEN Cast( abs(a.NCustomerTotal) as int)= abs(a.NCustomerTotal) THEN Cast(Cast( abs(a.NCustomerTotal) as decimal(22,8)) as varchar(200))"+
                            "  ELSE Cast(Cast(abs(a.NCustomerTotal) as decimal(22,8)) as varchar(200)) END   as ReTotal "+
                            " from OrderIndex a " +
                            "     LEFT JOIN Employee E2 ON E2.typeId=A.checke " +
                            " left join Department e on a.DTypeId=e.typeid left join employee b on a.etypeid=b.typeId left join btype c on a.DealBTypeID=c.typeId left join Stock d on a.ktypeid=d.typeId"+
                            " left join employee f on f.typeid=a.etypeid "+
                            "  left  join (SELECT billNumberID,SUM(ReachQty) AS ReachQty FROM OrderBill "+
                            "GROUP BY billNumberID) Ob on Ob.BillNumberId=a.BillNumberId  " +
                            "left join (select BillNumberId,SUM(QTY/isnull(MUnitRate,1)) AS qty,"+
                            "sum((1-Discount)) as Discount FROM OrderBill"+
                            " where BillNumberId in(" + BillNumberID + ") AND IsGift='0'  group by  BillNumberId) g on g.BillNumberId=a.BillNumberId " +
                            "where a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + BillTypeID + "' and redword='0'  " + string.Format(order, "abs(g.qty)", "abs(a.totalmoney)-abs(a.totalmoney*g.Discount)"));


                        break;
                    // Leaves the query as one space; whatever sql_table does with it decides the
                    // result.
                    default:
                        SqlStr.Append(" ");
                        break;
                }

                DataTable d = new DataTable();

                // Runs the built text once and returns the table that sql_table fills.
                return SQLDBManger.getDbHelper(DbName).sql_table(SqlStr.ToString(), d);
        }





        /// <summary>
        /// Creates a product from the InsertP JSON in BelratorValue and returns its typeid, or an
        /// empty string. The product goes in through QP_Gp_InsertP and is read back by user code
        /// and full name. Its units are then resolved or created in PType_Units and linked in
        /// PType_Units_Ext. Each Base64 image is saved to disk and written to Belrator_PtypeImage
        /// and PType_Picture.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            string valueBack = "";

            Dictionary<string, object> dicpara = new Dictionary<string, object>();
            DataTable table = new DataTable();
            // Every field the steps below read comes from this one deserialized object. UnitRate2
            // and UnitRate3 are changed on it in place when empty.
            InsertP de = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));

            // Only dicpara1 goes to the procedure. Names, barcode and prices come from the JSON,
            // and every unit id starts at 1; the unit branches below overwrite those ids once real
            // units are known.
            Dictionary<string, object> dicpara1 = new Dictionary<string, object>();
            dicpara1.Add("customitemid", "");
            dicpara1.Add("customitemfrom", "");
            dicpara1.Add("customitemname", "");
            dicpara1.Add("customitemrefid", "");
            dicpara1.Add("dbname", "Ptype");
            dicpara1.Add("ParId", de.Parid);
            dicpara1.Add("UserCode", de.UserCode);
            dicpara1.Add("FullName", de.FullName);
            dicpara1.Add("Pycode", de.NamePy);
            dicpara1.Add("Name", de.FullName);
            dicpara1.Add("Standard", de.Standard);
            dicpara1.Add("Type", de.Type);
            dicpara1.Add("Area", de.Area);
            dicpara1.Add("UnitsType", "1");
            dicpara1.Add("UnitRate1", "0");
            dicpara1.Add("UnitRate2", "0");
            dicpara1.Add("UsefulLifeMonth", "0");
            dicpara1.Add("UsefulLifeDay", "0");
            dicpara1.Add("Comment", de.Comment);
            dicpara1.Add("ColorGroupID", "0");
            dicpara1.Add("SizeGroupID", "0");
            dicpara1.Add("EntryCode", de.Barcode);
            dicpara1.Add("IfSerial", "0");
            dicpara1.Add("SerialCount", "0");
            dicpara1.Add("ValidDays", "0");
            dicpara1.Add("DwgNo", "");
            dicpara1.Add("PreBuyPrice1", de.BuyPrice1);
            dicpara1.Add("PreBuyPrice2", de.BuyPrice2);
            dicpara1.Add("PreBuyPrice3", de.BuyPrice3);
            dicpara1.Add("PreBuyPrice4", de.BuyPrice4);
            dicpara1.Add("PreBuyPrice5", de.BuyPrice5);
            dicpara1.Add("TopBuyPrice", de.TopBuyPrice);
            dicpara1.Add("PreSalePrice1", de.SalePrice1);
            dicpara1.Add("PreSalePrice2", de.SalePrice2);
            dicpara1.Add("PreSalePrice3", de.SalePrice3);
            dicpara1.Add("PreSalePrice4", de.SalePrice4);
            dicpara1.Add("PreSalePrice5", de.SalePrice5);
            dicpara1.Add("PreSalePrice6", de.SalePrice6);
            dicpara1.Add("PreSalePrice7", de.SalePrice7);
            dicpara1.Add("PreSalePrice8", de.SalePrice8);
            dicpara1.Add("PreSalePrice9", de.SalePrice9);
            dicpara1.Add("PreSalePrice10", de.SalePrice10);
            dicpara1.Add("RetailPrice", de.RetailPrice);
            dicpara1.Add("TopSalePrice", de.TopSalePrice);
            dicpara1.Add("LowSalePrice", de.LowSalePrice);
            dicpara1.Add("Brand", "");
            dicpara1.Add("Import", "");
            dicpara1.Add("GeneralType", "");
            dicpara1.Add("GeneralDwgNo", "");
            dicpara1.Add("Property", "");
            dicpara1.Add("PackageQty", "");
            dicpara1.Add("Weight", "0");
            dicpara1.Add("TaxNumber", "");
            dicpara1.Add("Taxrate", "0");
            dicpara1.Add("BTypeID", "");
            dicpara1.Add("FcUnit", "");
            dicpara1.Add("FcPrice", "0");
            dicpara1.Add("integral", "0");
            dicpara1.Add("autotypepycode", de.Type);
            dicpara1.Add("baseUnitid", "1");
            dicpara1.Add("StockUnitId", "1");
            dicpara1.Add("BuyUnitId", "1");
            dicpara1.Add("SaleUnitId", "1");
            dicpara1.Add("AssistantUnitId", "");
            dicpara1.Add("ProduceUnitId", "1");
            dicpara1.Add("IfUseEntryCode", "0");
            dicpara1.Add("IfUseGoodsNum", "0");
            dicpara1.Add("isservice", "0");
            // The procedure's result is copied into table but not read; table is replaced before
            // the image loop uses it.
            table = SQLDBManger.getDbHelper(DbName).sql_table_erp("QP_Gp_InsertP", table, dicpara1).Copy();

            // The quote-doubled code and name are reused in every WHERE below that finds this
            // product again.
            string userCodeText = SqlText(de.UserCode);
            string fullNameText = SqlText(de.FullName);
            // The new product is found again by usercode and fullname. Everything else runs only
            // when exactly one row matches, so zero or duplicate matches return an empty string
            // and skip units and images.
            string sql = "select typeid from ptype where usercode='" + userCodeText + "' and fullname='" + fullNameText + "' ";
            DataTable dsc = SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
            if (dsc.Rows.Count == 1)
            {
                valueBack = dsc.Rows[0][0].ToString();

                string sqlstr = "";
                // Unit1 becomes the base unit. When it is empty, no base-unit row is queued and
                // the ids passed to the procedure stay in place.
                if (de.Unit1 != "")
                {


                    // Units are matched by FullName, and the first matching row supplies UnitsId.
                    string sqlunits = "   select * from PType_Units where FullName ='" + SqlText(de.Unit1) + "';";
                    DataTable dsunits = SQLDBManger.getDbHelper(DbName).Query(sqlunits).Tables[0];
                    if (dsunits.Rows.Count > 0)
                    {
                        // An existing unit becomes the sale, buy, stock, job and base unit at
                        // once. Its PType_Units_Ext row is queued with rate 1 and IsDefaultUnit 1
                        // and written later with the other unit rows.
                        string sql2 = " update ptype set SaleUnitId='" + dsunits.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dsunits.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dsunits.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dsunits.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dsunits.Rows[0]["UnitsId"].ToString() + "'  where usercode='" + userCodeText + "' and fullname='" + fullNameText + "'   ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql2);
                        sqlstr = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dsc.Rows[0][0].ToString() + "'," + dsunits.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";
                    }
                    else
                    {

                        // A missing unit is created with its name as both UserCode and FullName.
                        // It is then read back by that name to get the UnitsId the database
                        // assigned.
                        string sql2 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(de.Unit1) + "','" + SqlText(de.Unit1) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql2);

                        string sqlunits1 = "   select * from PType_Units where FullName ='" + SqlText(de.Unit1) + "';";
                        DataTable dsunits1 = SQLDBManger.getDbHelper(DbName).Query(sqlunits1).Tables[0];
                        if (dsunits1.Rows.Count > 0)
                        {
                            sqlstr = " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dsc.Rows[0][0].ToString() + "'," + dsunits1.Rows[0]["UnitsId"].ToString() + ",0,1,1,N''); ";

                            // A newly created base unit is also set as AssistantUnitId, which the
                            // branch for an existing unit does not touch.
                            sql2 = " update ptype set SaleUnitId='" + dsunits1.Rows[0]["UnitsId"].ToString() + "',BuyUnitId='" + dsunits1.Rows[0]["UnitsId"].ToString() + "',StockUnitId='" + dsunits1.Rows[0]["UnitsId"].ToString() + "',JobUnitId='" + dsunits1.Rows[0]["UnitsId"].ToString() + "',baseUnitId='" + dsunits1.Rows[0]["UnitsId"].ToString() + "',AssistantUnitId='" + dsunits1.Rows[0]["UnitsId"].ToString() + "' where usercode='" + userCodeText + "' and fullname='" + fullNameText + "'   ";
                            SQLDBManger.getDbHelper(DbName).ExecuteSql(sql2);
                        }
                    }


                }
                // Unit2 and Unit3 are extra units. Each is linked with its own rate and
                // IsDefaultUnit 0 and never written into the ptype unit columns.
                if (de.Unit2 != "")
                {
                    // An empty rate is stored as 0. Any other text goes in quoted as given, with
                    // quotes doubled, e.g. "12" is written as '12'.
                    if (de.UnitRate2 == "")
                    {
                        de.UnitRate2 = "0";
                    }
                    string sqlunits = "   select * from PType_Units where FullName ='" + SqlText(de.Unit2) + "';";
                    DataTable dsunits = SQLDBManger.getDbHelper(DbName).Query(sqlunits).Tables[0];
                    if (dsunits.Rows.Count > 0)
                    {
                        // Appended to the same batch as the base unit's row, so all unit links are
                        // written by the single ExecuteSql below.
                        sqlstr = sqlstr + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dsc.Rows[0][0].ToString() + "'," + dsunits.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(de.UnitRate2) + "',0,N''); ";
                    }
                    else
                    {
                        string sql2 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(de.Unit2) + "','" + SqlText(de.Unit2) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql2);
                        string sqlunits1 = "   select * from PType_Units where FullName ='" + SqlText(de.Unit2) + "';";
                        DataTable dsunits1 = SQLDBManger.getDbHelper(DbName).Query(sqlunits1).Tables[0];
                        if (dsunits1.Rows.Count > 0)
                        {
                            sqlstr = sqlstr + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dsc.Rows[0][0].ToString() + "'," + dsunits1.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(de.UnitRate2) + "',0,N''); ";
                        }
                    }
                }
                // Same steps as Unit2, with UnitRate3 and its own empty-to-0 default.
                if (de.Unit3 != "")
                {
                    if (de.UnitRate3 == "")
                    {
                        de.UnitRate3 = "0";
                    }
                    string sqlunits = "   select * from PType_Units where FullName ='" + SqlText(de.Unit3) + "';";
                    DataTable dsunits = SQLDBManger.getDbHelper(DbName).Query(sqlunits).Tables[0];
                    if (dsunits.Rows.Count > 0)
                    {
                        sqlstr = sqlstr + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dsc.Rows[0][0].ToString() + "'," + dsunits.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(de.UnitRate3) + "',0,N''); ";
                    }
                    else
                    {
                        string sql2 = " insert into PType_Units (UserCode,FullName,Comment ) values('" + SqlText(de.Unit3) + "','" + SqlText(de.Unit3) + "','') ";
                        SQLDBManger.getDbHelper(DbName).ExecuteSql(sql2);
                        string sqlunits2 = "   select * from PType_Units where FullName ='" + SqlText(de.Unit3) + "';";
                        DataTable dsunits2 = SQLDBManger.getDbHelper(DbName).Query(sqlunits2).Tables[0];
                        if (dsunits2.Rows.Count > 0)
                        {
                            sqlstr = sqlstr + " INSERT INTO PType_Units_Ext(PtypeID,UnitsId,RateType,Rate,IsDefaultUnit,EntryCode) values('" + dsc.Rows[0][0].ToString() + "'," + dsunits2.Rows[0]["UnitsId"].ToString() + ",0,'" + SqlText(de.UnitRate3) + "',0,N''); ";
                        }
                    }
                }


                // Sends all queued PType_Units_Ext inserts as one batch after every unit has been
                // resolved. Units created above were already written by their own ExecuteSql
                // calls. When no unit was given, sqlstr is still the empty string here.
                SQLDBManger.getDbHelper(DbName).ExecuteSql(sqlstr);

                table = new DataTable();
                // A failure outside the inner tries, such as Image text that is not valid Base64,
                // ends the loop for the remaining images. That failure is swallowed, and the
                // product id is still returned.
                try
                {
                    // ToDataTable turns ImageList into rows, which are read below by their Image
                    // and NubCount columns.
                    table = ToDataTable(de.ImageList);
                    int i = table.Rows.Count;
                    for (int a = 0; a < table.Rows.Count; a++)
                    {
                        // Blank Image entries are skipped but still use up a position, so file
                        // numbers follow the list index: an entry at index 2 is saved with 3 in
                        // its name.
                        if (!string.IsNullOrEmpty(table.Rows[a]["Image"].ToString().Trim()))
                        {

                            // The Base64 text is decoded into a Bitmap so it can be written to
                            // disk with Save.
                            Bitmap ma=(Bitmap) Image.FromStream(new MemoryStream(Convert.FromBase64String(table.Rows[a]["Image"].ToString().Trim())));
                            string path1 = System.Web.HttpRuntime.AppDomainAppPath + "UserData\\ptype";
                            if (!Directory.Exists(path1))
                            {
                                Directory.CreateDirectory(path1);
                            }
                            // The name joins FullName and UserCode through SafeFileName and
                            // appends a+1, so the first picture ends in 1.jpg. Save writes through
                            // MapPath of ptycode, and path reads the file back from the
                            // application root; both are expected to name the same file.
                            string path = System.Web.HttpRuntime.AppDomainAppPath + "UserData//ptype//" +SafeFileName(de.FullName+ de.UserCode)+(a+1) + ".jpg";

                            string ptycode = "UserData/ptype/"+SafeFileName(de.FullName+ de.UserCode) + (a + 1) + ".jpg";

                            ma.Save(HttpContext.Current.Server.MapPath(ptycode));

                            // The bitmap is disposed before the file is opened again, then the
                            // file's bytes become buf for both database writes.
                            ma.Dispose();
                            FileStream fs;

                            // Reading the saved file back means the stored bytes are exactly those
                            // written to disk, not the decoded Base64.
                            fs = new FileStream(path, FileMode.Open);

                            byte[] buf = new byte[fs.Length];	//实例化一个大小和文件长度相等的字节
                            buf = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));	//讲文件内容读到一个字节数组中，然后供使用。
                            fs.Close();

                            try
                            {
                                // Belrator_PtypeImage holds one row per product and NubCount. An
                                // existing row has its image replaced; otherwise a row is inserted
                                // with the current time as text.
                                string sqlimage = "select * from Belrator_PtypeImage where ptypeid_='" + valueBack + "'  and NubCount='" + SqlText(table.Rows[a]["NubCount"].ToString()) + "'  ";

                                if (SQLDBManger.getDbHelper(DbName).Query(sqlimage).Tables[0].Rows.Count > 0)
                                {
                                    sqlimage = "  update  Belrator_PtypeImage set Image=@image where ptypeid_='" + valueBack + "' and  NubCount='" + SqlText(table.Rows[a]["NubCount"].ToString()) + "'  ";
                                }
                                else
                                {
                                    sqlimage = string.Format("insert into  Belrator_PtypeImage values('{0}','{1}',@image,'{2}')", valueBack, SqlText(table.Rows[a]["NubCount"].ToString()), DateTime.Now.ToString());
                                }
                                // buf is passed to Writre for @image. A failure here is swallowed,
                                // so the PType_Picture write below still runs.
                                SQLDBManger.getDbHelper(DbName).Writre(sqlimage, buf);
                            }
                            catch
                            {

                            }

                            try
                            {
                                // NubCount is read as a 1-based position among the product's
                                // pictures ordered by OrderID: NubCount 2 picks the picture with
                                // the second-lowest OrderID. That picture is overwritten if it
                                // exists.
                                string sqlOrderID = "  SELECT OrderID FROM   (SELECT ROW_NUMBER() OVER(ORDER BY OrderID ASC) AS rowNum, OrderID   FROM PType_Picture WHERE PTypeID='" + valueBack + "') AS Tb WHERE rowNum='" + SqlText(table.Rows[a]["NubCount"].ToString().Trim()) + "'";
                                DataTable dtOrderID = SQLDBManger.getDbHelper(DbName).Query(sqlOrderID).Tables[0];
                                if (dtOrderID.Rows.Count > 0)
                                {
                                    sqlOrderID = "  update  PType_Picture set pic=@image where Ptypeid='" + valueBack + "' and OrderID='" + dtOrderID.Rows[0]["OrderID"].ToString().Trim() + "' ";
                                }
                                else
                                {
                                    // A new picture gets a GenerateId() value plus .jpg as ImgURL,
                                    // and buf's length. Its filename is the full name plus the
                                    // time as yyyy-MM-dd HH:mm:ss with '-', ':' and ' ' turned
                                    // into '0', which leaves 19 digits.
                                    sqlOrderID = string.Format("insert into  PType_Picture(PTypeID,Name, pic,type,ImgURL,length,filename) values('{0}','默认图片', @image,'image/pjpeg','{1}','{2}','{3}' )", valueBack, GenerateId() + ".jpg", buf.Length, fullNameText + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('-', '0').Replace(':', '0').Replace(' ', '0') + ".jpg");
                                }
                                SQLDBManger.getDbHelper(DbName).Writre(sqlOrderID, buf);
                            }
                            catch
                            {

                            }
                        }

                    }
                }
                catch
                {

                }



            }
            // Empty unless exactly one product matched the lookup after the insert, even when
            // later unit or image steps failed.
            return valueBack;
        }


        /// <summary>
        /// Creates a customer through Gp_InsertB and returns its typeid, or an empty string when
        /// the procedure returns no rows. After creation it fills in the denomination, then a
        /// review record, coordinates and a route link through the interface for editionname and
        /// this class. Errors in those later steps are swallowed.
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {


            Dictionary<string, object> dicpara = new Dictionary<string, object>();
            DataTable table = new DataTable();
            dicpara.Add("Parid", Parid);
            dicpara.Add("DbName", "Btype");
            dicpara.Add("UserCode", UserCode);
            dicpara.Add("FullName", FullName);
            // The short name is the first six characters of FullName, so an eight-character name
            // loses its last two.
            dicpara.Add("Name", FullName.Length > 6 ? FullName.Substring(0, 6) : FullName);
            dicpara.Add("Area", string.Empty);
            dicpara.Add("TelAndAddress", TelAndAddress);
            dicpara.Add("PostCode", string.Empty);
            dicpara.Add("Person", string.Empty);
            dicpara.Add("TaxNumber", string.Empty);
            dicpara.Add("bankandacount", string.Empty);
            dicpara.Add("Artotal00", "0");
            dicpara.Add("Aptotal00", "0");
            // LinkComment1 fills the customer's Comment and LinkTel1 fills Tel1, while the contact
            // fields of the same names are sent empty.
            dicpara.Add("Comment", LinkComment1);
            dicpara.Add("Client", "1");
            dicpara.Add("ARLimit", "");
            dicpara.Add("ARLimitTime", "9999");
            dicpara.Add("PaymentLTime", "9999");
            dicpara.Add("Tel1", LinkTel1);
            dicpara.Add("Tel2", string.Empty);
            dicpara.Add("Tel3", string.Empty);
            dicpara.Add("WWW", string.Empty);
            dicpara.Add("Email", string.Empty);
            dicpara.Add("Fax", string.Empty);
            dicpara.Add("Bank", string.Empty);
            dicpara.Add("BankName", string.Empty);
            dicpara.Add("LinkMan1", LinkMan1);
            dicpara.Add("LinkSex1", "1");
            dicpara.Add("LinkBirthDay1", string.Empty);
            dicpara.Add("LinkJob1", string.Empty);
            dicpara.Add("LinkCall1", string.Empty);
            dicpara.Add("LinkTel1", string.Empty);
            dicpara.Add("LinkMobile1", LinkMobile1);
            dicpara.Add("LinkEMail1", string.Empty);
            dicpara.Add("LinkPost1", string.Empty);
            dicpara.Add("LinkAddress1", string.Empty);
            dicpara.Add("LinkComment1", string.Empty);
            dicpara.Add("LinkMan2", string.Empty);
            dicpara.Add("LinkSex2", "1");
            dicpara.Add("LinkBirthDay2", "1980-01-01 00:00:00");
            dicpara.Add("LinkJob2", string.Empty);
            dicpara.Add("LinkCall2", string.Empty);
            dicpara.Add("LinkTel2", string.Empty);
            dicpara.Add("LinkMobile2", string.Empty);
            dicpara.Add("LinkEMail2", string.Empty);
            dicpara.Add("LinkPost2", string.Empty);
            dicpara.Add("LinkAddress2", string.Empty);
            dicpara.Add("LinkComment2", string.Empty);
            dicpara.Add("CreateDate", DateTime.Now.ToString());
            dicpara.Add("SaleZeKou", "1");
            dicpara.Add("BuyZeKou", "1");
            // Pinyin code built from FullName by GetChineseSpell.
            dicpara.Add("PyCode", GetChineseSpell.Convert(FullName));
            dicpara.Add("Price", "0");
            dicpara.Add("AreaTypeID", "");
            dicpara.Add("ifStype", "0");
            dicpara.Add("etypeid", "");
            dicpara.Add("buyprice", "0");
            dicpara.Add("consignee", "");
            dicpara.Add("consigneetel", "");
            dicpara.Add("consigneeaddress", "");
            dicpara.Add("valeditprice", "0");
            // An empty GatherBTypeID is fixed up after the insert by pointing the customer at
            // itself.
            dicpara.Add("denominatedid", GatherBTypeID);
            dicpara.Add("backlimitday", "0");
            dicpara.Add("backpercent", "0");
            dicpara.Add("cid", "1");
            dicpara.Add("pricetrackenable", "1");





            // Only the row count of the procedure's result is used: any row means the insert is
            // treated as done.
            table = SQLDBManger.getDbHelper(DbName).sql_table_cm("Gp_InsertB", table, dicpara).Copy();

            string valueBack = "";
            // With no rows from the procedure, the method returns an empty string with no
            // follow-up steps.
            if (table.Rows.Count > 0)
            {
                // The new customer is found again by usercode and fullname, and column 0 of the
                // result becomes its typeid.
                valueBack = SQLDBManger.getDbHelper(DbName).sqltoname("select typeid from btype where usercode='" + SqlText(UserCode) + "' and fullname='" + SqlText(FullName) + "' ", 0);
                // This update runs before the -1 check below, so it also runs when the lookup
                // returns -1.
                if (GatherBTypeID == "")
                {
                    SQLDBManger.getDbHelper(DbName).ExecuteSql(" update btype set denominatedid='" + valueBack + "'  where typeid='" + valueBack + "' and deleted =0 ");
                }
                try
                {
                    // A lookup result of -1 skips the review, coordinate and route steps, and -1
                    // is returned as is.
                    if (valueBack == "-1")
                    {
                    }
                    else
                    {
                        // The review step goes through the interface for editionname, which need
                        // not be this class. An existing record is updated and the result ignored;
                        // otherwise this instance inserts one. TelAndAddress fills both address
                        // arguments.
                        BasePhoneInterface interfaceObj = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        if (interfaceObj.UpdateCustomerifexists(DbName, valueBack))
                        {
                            if (interfaceObj.UpdateCustomerupdate(DbName, valueBack, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype))
                            {
                            }
                        }
                        else
                        {
                            this.UpdateCustomerinsertdatashenhe(DbName, "", valueBack, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // Coordinates are saved only when Longitude is given; Latitude is passed
                        // along unchecked.
                        if (Longitude.ToString() != "")
                        {
                            this.savedata(DbName, valueBack, Longitude, Latitude);
                        }

                        // A route link is added only when LineID is neither null nor empty, with
                        // loginid as the user.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            this.insertnewbtypeid(DbName, valueBack, LineID, loginid);
                        }
                    }
                }
                catch
                {
                }


                return valueBack;

            }
            else
            {
                return valueBack;
            }
        }


        /// <summary>
        /// Returns the last tracked buy and sale prices per unit for the given products, optionally
        /// limited to one customer. Buy prices fill CostPrice and BuyDiscount, and sale prices fill
        /// SalePrice and SaleDiscount. STYPEID does not enter the query.
        /// </summary>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            StringBuilder SqlStr = new StringBuilder();
            DataTable d = new DataTable();

            string where = "";

            // A blank PTypeID adds no product filter, so all products with tracked prices are
            // returned.
            if (PTypeID.Trim() != "")
            {

                try
                {
                    // A single id is compared with '=', and a comma list becomes an IN list, e.g.
                    // "p1,p2" turns into in('p1','p2').
                    if (PTypeID.Split(',').Length == 1)
                    {
                        where = " and  a.PtypeID='" + SqlText(PTypeID) + "' ";
                    }
                    else
                    {
                        where = " and a.PtypeID in(" + SqlInList(PTypeID) + ") ";
                    }
                }
                catch
                {
                    where = " and  a.PtypeID='" + SqlText(PTypeID) + "' ";
                }
            }
            // The customer filter is added only when BTypeID is not blank after trimming.
            if (BTypeID.Trim() != "")
            {
                where = where + " and a.BtypeID='" + SqlText(BTypeID) + "' ";
            }

            // The outer query sums each side's price into one row per date, unit, customer,
            // product and discount pair. Each half fills the other half's price and discount
            // columns with 0.00.
            SqlStr.Append(" SELECT SaleDate,BuyDate, price.UnitID_,price.BTypeID_,price.PTypeID_,SUM(price.CostPrice) AS CostPrice,SUM(price.SalePrice) AS SalePrice,BuyDiscount,SaleDiscount  FROM  ");
            SqlStr.Append(" ( ");
            SqlStr.Append(" SELECT  b.UnitID_,BtypeID AS BTypeID_,a.PtypeID AS PTypeID_,  ");
            SqlStr.Append("   Cast(ISNULL(a.Price,'0') as decimal(18,4))   AS  CostPrice,0.00 SalePrice,'' SaleDate,'' BuyDate , a.DiscountRate  BuyDiscount , 0.00 SaleDiscount    ");
            // The same where text serves both halves because a names PriceTrack_Buy here and
            // PriceTrack_Sale in the second half.
            SqlStr.Append(" FROM PriceTrack_Buy a, Belrator_units b, PType_Price c,PType_Units d  where 1=1 " + where);
            SqlStr.Append("     AND a.PtypeID=c.PTypeID  AND d.UnitsId=a.uid AND b.FullName=d.FullName  ");
            // Grouping on the price folds the duplicate rows that the join with PType_Price makes
            // when a product has several price rows.
            SqlStr.Append(" group by b.UnitID_,BtypeID ,a.PtypeID ,a.Price,  a.DiscountRate ");
            SqlStr.Append(" UNION ALL ");
            SqlStr.Append(" SELECT  b.UnitID_,BtypeID AS BTypeID_,a.PtypeID AS PTypeID_, 0.00 AS CostPrice, ");
            SqlStr.Append("  Cast(ISNULL(a.Price,'0') as decimal(18,4))    as SalePrice ,'' SaleDate,''  BuyDate ,0.00 BuyDiscount  , a.DiscountRate SaleDiscount  ");
            SqlStr.Append(" FROM PriceTrack_Sale a, Belrator_units b, PType_Price c,PType_Units d  where  1=1 " + where);
            SqlStr.Append("    AND a.PtypeID=c.PTypeID  AND d.UnitsId=a.uid AND b.FullName=d.FullName  ");
            SqlStr.Append(" group by b.UnitID_,BtypeID ,a.PtypeID ,a.Price  , a.DiscountRate");
            SqlStr.Append(" ) price ");
            // The discounts are group keys, and each half sets the other's discount to 0.00. A buy
            // row and a sale row for the same unit merge only when both their discounts are 0.00;
            // otherwise each comes out on its own row.
            SqlStr.Append(" GROUP BY SaleDate,BuyDate,price.UnitID_,price.BTypeID_,price.PTypeID_ ,BuyDiscount,SaleDiscount ");



            return SQLDBManger.getDbHelper(DbName).sql_table(SqlStr.ToString(), d);
        }



        /// <summary>
        /// Lists the undeleted Ac_Items entries whose TypeName is 'B' as a tree ordered by TypeId;
        /// strWhere does not enter the query.
        /// </summary>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            DataTable table = new DataTable();
            string strsql = "";

            // The parent id '0000400003' is reported as '00000', so that node's children come back
            // under the root id '00000' instead.
            strsql = "   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber       From Ac_Items A Where a.Deleted='0'        And ( A.TypeName='B'  )       ORDER BY A.TypeId    ";



            return SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), table);
        }

        /// <summary>
        /// Same list as GetFeiYongCYList with an extra constant Type column of '0'.
        /// </summary>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            DataTable table = new DataTable();
            string strsql = "";

            // Uses the same parent remap as the expense list, so both lists share one tree layout.
            strsql = "   Select '' STypeID_, A.nTypeId as TypeID_,   Case When A.nParId='0000400003' Then '00000' else   A.nParId end as ParID,A.Leveal as Leveal,    a.SonNum as Sonnum, A.SonCount as Soncount,A.UserCode,a.FullName,a.PyCode as NamePy,a.Comment,a.IxveRixMaxNumber ,'0' Type      From Ac_Items A Where a.Deleted='0'        And (  A.TypeName='B'   )       ORDER BY A.TypeId    ";



            return SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), table);
        }

        /// <summary>
        /// Queries draft bills through PR_BelratorQueryDraft after mapping some caller type codes
        /// to the ones the procedure gets. The filter strings are passed as SQL parameters rather
        /// than spliced into text.
        /// </summary>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {

            if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "" && BillTypeID == null) { BillTypeID = ""; }
            // Code remaps: 35 becomes 158, 8 becomes 300, 7 becomes 301, 141 becomes 201 and 145
            // becomes 202. Other codes pass through unchanged.
            if (BillTypeID == "35") { BillTypeID = "158"; }
            if (BillTypeID == "8") { BillTypeID = "300"; }
            if (BillTypeID == "66") { BillTypeID = "66"; }
            if (BillTypeID == "34") { BillTypeID = "34"; }
            if (BillTypeID == "7") { BillTypeID = "301"; }
            if (BillTypeID == "141") { BillTypeID = "201"; }
            if (BillTypeID == "145") { BillTypeID = "202"; }
            // Parameter names must match those PR_BelratorQueryDraft declares. The array ends with
            // a null entry.
            IDataParameter[] parameters = {
					        new SqlParameter("@OperatorId", OperatorId),
					        new SqlParameter("@StartDate", StartDate),
					        new SqlParameter("@EndDate", EndDate),
					        new SqlParameter("@BillCode", BillCode),
					        new SqlParameter("@BillTypeID", BillTypeID),
					        new SqlParameter("@Comment", Comment),
					        new SqlParameter("@AudState", AudState),
					        null};
            DataTable d = new DataTable();
            // The procedure's result set is returned in d.
            return SQLDBManger.getDbHelper(DbName).RunProcedure("PR_BelratorQueryDraft", parameters, d);

        }


        /// <summary>
        /// Returns the tracked sale price and discount per unit for one customer and the listed
        /// products. Buy price and discount are joined on where they exist. UCode and UintRate do
        /// not enter the query.
        /// </summary>
        public override DataTable GetPriceTrack(string DbName, string BTypeID_, string PTypeID_, string UCode, string UintRate)
        {

            StringBuilder SqlStr = new StringBuilder();
            DataTable d = new DataTable();

            // Builds a quoted IN list by hand: quotes are doubled, then each comma becomes "','",
            // so "p1,p2" ends up as 'p1','p2'.
            PTypeID_ = PTypeID_.Replace("'", "''").Replace(",", "','");
            PTypeID_ = "'" + PTypeID_ + "'";
            BTypeID_ = SqlText(BTypeID_);



            // Sale prices drive the rows. A product or unit with only a buy track for this
            // customer is not returned, while a missing buy track shows CostPrice and buydiscount
            // as '0.00'. A null sale discount reads as 1.00.
            SqlStr.Append(" select sale.*,isnull(cast(buy.CostPrice as decimal(18,4)),'0.00')  CostPrice,isnull(cast(buy.buydiscount as decimal(18,4)),'0.00') buydiscount from ( SELECT  b.UnitID_,BtypeID AS BTypeID_,sale.PtypeID AS PTypeID_,  ");
            SqlStr.Append(" isnull(cast(SALE.PRICE as decimal(18,4)),'0.00')  SalePrice,  isnull(cast(SALE.DiscountRate as decimal(18,4)),'1.00') salediscount    ");
            SqlStr.Append("   FROM PriceTrack_sale sale, Belrator_units b, PType_Price c,PType_Units d ");
            SqlStr.Append("  where sale.BtypeID='" + BTypeID_ + "' and sale.PtypeID in(" + PTypeID_ + ") AND ");
            SqlStr.Append("  sale.PtypeID=c.PTypeID  AND d.UnitsId=sale.uid AND b.FullName=d.FullName ");
            SqlStr.Append("  group by b.UnitID_,BtypeID ,sale.PtypeID, SALE.PRICE ,SALE.DiscountRate ");
            SqlStr.Append("              )sale    left join (   ");
            SqlStr.Append("  SELECT  b.UnitID_,BtypeID AS BTypeID_,Buy .PtypeID AS PTypeID_,   ");
            SqlStr.Append("  BUY.PRICE CostPrice,isnull(cast(BUY.DiscountRate as decimal(18,4)),'1.00') buydiscount  ");
            SqlStr.Append("  FROM PriceTrack_Buy Buy , Belrator_units b, PType_Price c,PType_Units d  ");
            SqlStr.Append("  where buy.BtypeID='" + BTypeID_ + "' and buy.PtypeID in(" + PTypeID_ + ") AND  ");
            SqlStr.Append("  Buy .PtypeID=c.PTypeID  AND d.UnitsId=Buy .uid AND b.FullName=d.FullName ");
            // Buy rows match sale rows on unit, product and customer. Several buy prices for one
            // unit each give their own row against the same sale row.
            SqlStr.Append("  group by b.UnitID_,BtypeID ,Buy .PtypeID, Buy .PRICE ,Buy .DiscountRate )buy on sale.UnitID_=buy.UnitID_  and sale.PTypeID_=buy.PTypeID_ " +
                          "   and sale.BTypeID_=buy.BTypeID_ ");
           

            return SQLDBManger.getDbHelper(DbName).sql_table(SqlStr.ToString(), d);
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated list into quoted SQL literals for IN (...). Null returns null,
        /// and an empty string returns a single '' item.
        /// </summary>
        private static string SqlInList(string values)
        {
            if (values == null)
            {
                return null;
            }
            // Items are not trimmed, so "a, b" yields 'a',' b' with the leading space kept inside
            // the second literal.
            string[] items = values.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = "'" + items[i].Replace("'", "''") + "'";
            }
            return string.Join(",", items);
        }
    }
}
