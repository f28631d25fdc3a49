/*
 * Builds and runs a SQL Server query that lists the requested bills, one row per bill or per
 * joined attachment or discount row, with quantities and amounts returned as text.
 * GetBusinessBillReport first picks a detail table from BillTypeID and then branches on
 * IsBusiness. Audit and draft bills come from BillIndex with draft='1', processed bills from
 * BillIndex with draft='0' plus image attachments, and orders from OrderIndex. Each of these
 * branches first passes the bill numbers through ToBillNumberList, because the result is spliced
 * straight into IN(...) clauses. SortID's ordering is applied to the numeric expression behind
 * whichever column it names.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using DBUtility;
using System.Text;
using System.Globalization;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Inherits from ERPA8Top96 and overrides GetBusinessBillReport. DbName picks the database
    /// helper that runs the query.
    /// </summary>
    public class ERPA8Top97 : ERPA8Top96
    {
        /// <summary>
        /// Returns report rows for the comma list of bills in BillNumberID whose billtype equals
        /// BillTypeID. IsBusiness picks the query shape and SortID the ordering. Most money columns
        /// pass through abs(), so amounts stored as negatives come back positive.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            string str2 = Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() ;
            StringBuilder strSql = new StringBuilder();
            string strOrder = "";
            // SortID "1"/"2" orders by quantity and "3"/"4" by amount. A null or any other value
            // gives no ORDER BY. SumQty and SumTotal are text, so each query sorts on the numeric
            // expression behind them instead; otherwise "10" would sort before "9".
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    strOrder = " order by {0} desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    strOrder = " order by {0} asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    strOrder = " order by {1} desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strOrder = " order by {1} asc  ";
                }
            }

            // Detail table used to sum quantities into g. A BillTypeID not listed below keeps
            // MoveBill.
            string qtyBillName = "MoveBill";
            // Numeric expressions behind SumQty ({0}) and SumTotal ({1}) for the ORDER BY.
            string qtyKey = "abs(g.qty)";
            // Branches that change how SumQty or SumTotal is computed reassign these keys, so the
            // ORDER BY follows the column actually shown.
            string totalKey = "abs(a.totalmoney)";
            // qty, qty1, qty2 and qty3 are spliced only into the audit/draft query. They hold the
            // SumQty column, the join that supplies g, and the FreeTotal and BillTotal columns.
            string qty = "";
            string qty1 = "";
            string qty2 = "";
            string qty3 = "";
            // Single quotes are doubled because this value sits inside a quoted SQL literal, e.g.
            // 1'1 becomes 1''1. A null BillTypeID stays null and concatenates as an empty string.
            string billTypeSql = BillTypeID == null ? null : BillTypeID.Replace("'", "''");

            // "11" and "6" are tested in separate ifs. Neither value matches anything in the
            // else-if chain that starts at "45", so each keeps the table set here.
            if (BillTypeID == "11")
            {
                qtyBillName = "SALEBILL";
            }
            if (BillTypeID == "6")
            {
                qtyBillName = "BuyBackBill";
            }
            if (BillTypeID == "45")
            {
                qtyBillName = "SaleBackBill";
            }
            else if (BillTypeID == "34")
            {
                qtyBillName = "BuyBill";
            }
            else if (BillTypeID == "66")
            {
                qtyBillName = "PayBill";
            }
            else if (BillTypeID == "4")
            {
                qtyBillName = "gatheringBill";
            }
            else if (BillTypeID == "158" || BillTypeID == "36" || BillTypeID == "93")
            {
                qtyBillName = "MoneyBill";
            }
            else if (BillTypeID == "139")
            {
                qtyBillName = "givebill";
            }
            else if (BillTypeID == "201" || BillTypeID == "202")
            {
                qtyBillName = "otherinoutbill";
            }
            else if (BillTypeID == "305")
            {
                qtyBillName = "retailbill";
            }
            else if (BillTypeID == "17")
            {
                qtyBillName = "movebill";
            }
            else if (BillTypeID == "160")
            {
                qtyBillName = "SaleGoodsExchangeBill";
            }
            // Each named case normalizes BillNumberID first. That must happen before the qty1
            // strings and WHERE clauses are built, since they embed it. A null IsBusiness falls to
            // default.
            switch (IsBusiness)
            {
                case "Woolaudit":
                case "Wooldraft":
                    BillNumberID = ToBillNumberList(BillNumberID);
                    // Types 4, 66, 158, 36 and 93 get no g join. SumQty, FreeTotal and BillTotal
                    // are empty text, and sorting by quantity sorts by a constant.
                    if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36" || BillTypeID == "93")
                    {
                        qty = " '' as SumQty,";
                        qty1 = "";
                        qty2 = " '' as FreeTotal,";
                        qty3 = " '' as BillTotal,";
                        qtyKey = "(select null)";
                    }
                    else if (BillTypeID == "160")
                    {
                        // For type 160 the quantity keeps its sign. g's QTY is the negated sum of
                        // the InOrOut='l' rows plus the sum of the InOrOut='O' rows; e.g. 3 and 5
                        // give -3+5 = 2. FreeTotal and BillTotal here are not passed through
                        // abs().
                        qtyKey = "g.qty";
                        qty = "  CASE WHEN Cast( g.qty   as int)=  g.qty   THEN Cast(Cast( g.qty    as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( g.qty   as decimal(22,8)) as varchar(200)) END as SumQty,";
                        qty1 = " ,(SELECT a.QTY+b.QTY QTY FROM   (SELECT SUM(-QTY) QTY,SUM(-NTaxTotal)  Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ") AND InOrOut='l' GROUP BY BillNumberID) a ,  (SELECT SUM(QTY) QTY,SUM(NTaxTotal) Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ")  AND InOrOut='O' GROUP BY BillNumberID) b ) g";
                        qty2 = " CASE WHEN Cast(  a.preferencemoney  as int)=  a.preferencemoney  THEN Cast(Cast(  a.preferencemoney  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.preferencemoney  as decimal(22,8)) as varchar(200)) END  as FreeTotal ,";
                        qty3 = " CASE WHEN Cast( a.totalmoney - a.preferencemoney  as int)= a.totalmoney - a.preferencemoney   THEN Cast(Cast( a.totalmoney - a.preferencemoney  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.totalmoney - a.preferencemoney   as decimal(22,8)) as varchar(200)) END as BillTotal ,";
                    }
                    else
                    {
                        // Values are returned as text with eight decimals, e.g. a g.qty of -4
                        // gives '4.00000000'.
                        qty = "  CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty,";
                        // g holds one row per bill, so each output row shows its own bill's
                        // quantity. A bill with no detail rows gets a NULL quantity.
                        qty1 = " left join (select BillNumberId,SUM(MQTY) AS qty FROM " + qtyBillName + "  where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g on g.BillNumberId=a.BillNumberId";
                        qty2 = " CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(Cast( abs(a.preferencemoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.preferencemoney) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,";
                        // BillTotal is the absolute total minus the absolute preference amount,
                        // e.g. totalmoney -100 and preferencemoney -15 give 85.00000000.
                        qty3 = " CASE WHEN Cast(abs(a.totalmoney)-abs(a.preferencemoney) as int)=abs(a.totalmoney)-abs(a.preferencemoney)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200)) END as BillTotal ,";
                    }

                    // Every lookup table here is left joined, so a bill keeps its row when an
                    // employee, stock, department or business-unit match is missing. PayATypeID
                    // falls back to ac_items.nTypeId when TypeId is empty.
                    strSql.Append(" select  a.etypeid eTypeID_,a.DealBTypeID bTypeID_,a.ktypeid kTypeID_, a.DTypeId dTypeID_,A.Stypeid STypeID,SType.FullName STypeName,CASE WHEN ac_items.TypeId='' THEN ac_items.nTypeId ELSE ac_items.TypeId END  PayATypeID, ac_items.fullname PayMoneyAccount, a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                    strSql.Append(" isnull(d.fullname,'') AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,  " + qty);
                    strSql.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(22,8)) as varchar(200)) END as SumTotal," + qty2 + qty3);
                    strSql.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal ");
                    strSql.Append(" from BillIndex a left join SType on SType.TypeId=A.Stypeid  left join ac_items on ac_items.nid=a.atypeid     left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join employee b on a.etypeid=b.typeId left join btype c on a.DealBTypeID=c.typeId left join Stock d on a.ktypeid=d.typeId left join employee f on f.typeid=a.etypeid " + qty1);
                    // string.Format fills {0} with qtyKey and {1} with totalKey. An empty strOrder
                    // formats to an empty string, leaving the rows unordered.
                    strSql.Append(" where a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + billTypeSql + "' and draft ='1' and redword='0'  " + string.Format(strOrder, qtyKey, totalKey));
                    break;
                // Processed bills use draft='0'. BillAttachFiles is left joined only to file names
                // ending in png or jpg, so a bill with two such files returns two rows; the
                // FileName column carries the attachment's data column.
                case "Woolprocess":
                    BillNumberID = ToBillNumberList(BillNumberID);
                    if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36" || BillTypeID == "93")
                    {
                        strSql.Append(" select BillAttachFiles.data FileName,a.atypeid PayATypeID, ac_items.fullname PayMoneyAccount, A.Stypeid STypeID,SType.FullName STypeName,a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                        strSql.Append(" '' AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,'' as SumQty, ");
                        strSql.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(Cast( abs(a.totalmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney) as decimal(22,8)) as varchar(200)) END as SumTotal,");
                        strSql.Append(" '' as FreeTotal ,");
                        strSql.Append(" '' as BillTotal ,");
                        strSql.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal ");
                        // Comma joins to employee b and f, together with the WHERE conditions, act
                        // as inner joins. A bill whose etypeid matches no employee is not
                        // returned.
                        strSql.Append(" from employee b,employee f ");
                        strSql.Append("  ,BillIndex a left join SType on SType.TypeId=A.Stypeid left join ac_items on ac_items.nid=a.atypeid    LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   ");
                        strSql.Append("   AND ( FileName LIKE '%png' OR FileName LIKE '%jpg')  left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join btype c on a.DealBTypeID=c.typeId ");
                        strSql.Append(" where a.etypeid=b.typeId and f.typeid=a.etypeid   ");
                        // Set before the string.Format below because this query has no g. A
                        // quantity sort therefore orders by a constant.
                        qtyKey = "(select null)";
                        strSql.Append(" and a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + billTypeSql + "' and draft ='0' and redword='0'  " + string.Format(strOrder, qtyKey, totalKey));
                    }
                    else
                    {
                        // Unlike the audit branch, g is comma-joined here. For types other than
                        // 160, the WHERE adds g.BillNumberId=a.BillNumberId, so a bill with no
                        // rows in the detail table is dropped.
                        if (BillTypeID == "160")
                        {
                            qty1 = " ,(SELECT a.QTY+b.QTY QTY FROM   (SELECT SUM(-QTY) QTY,SUM(-NTaxTotal)  Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ") AND InOrOut='l' GROUP BY BillNumberID) a ,  (SELECT SUM(QTY) QTY,SUM(NTaxTotal) Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ")  AND InOrOut='O' GROUP BY BillNumberID) b ) g";
                        }
                        else
                        {
                            qty1 = " ,(select BillNumberId,SUM(MQTY) AS qty FROM " + qtyBillName + "  where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g ";
                        }
                        // Transfer bills report their amount from the incoming total
                        string moneyField = BillTypeID == "17" ? "totalinmoney" : "totalmoney";
                        // Keeps a sort by amount on the same field that SumTotal and BillTotal
                        // show. For type 17 that is totalinmoney.
                        totalKey = "abs(a." + moneyField + ")";

                        strSql.Append(" select  BillAttachFiles.data FileName,a.atypeid PayATypeID, ac_items.fullname PayMoneyAccount,A.Stypeid STypeID,SType.FullName STypeName,a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                        strSql.Append(" isnull(d.fullname,'') AS KTypeName, a.explain AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate, ");
                        strSql.Append(" CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty, ");
                        strSql.Append(" CASE WHEN Cast( abs(a." + moneyField + ") as int)= abs(a." + moneyField + ") THEN Cast(Cast( abs(a." + moneyField + ") as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a." + moneyField + ") as decimal(22,8)) as varchar(200)) END as SumTotal,");
                        strSql.Append(" CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(Cast( abs(a.preferencemoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.preferencemoney) as decimal(22,8)) as varchar(200)) END  as FreeTotal ,");
                        strSql.Append(" CASE WHEN Cast(abs(a." + moneyField + ")-abs(a.preferencemoney) as int)=abs(a." + moneyField + ")-abs(a.preferencemoney)  THEN Cast(Cast( abs(a." + moneyField + ")-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a." + moneyField + ")-abs(a.preferencemoney)  as decimal(22,8)) as varchar(200)) END as BillTotal ,");
                        strSql.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(Cast( abs(a.totalinmoney) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalinmoney) as decimal(22,8)) as varchar(200)) END as ReTotal ");
                        // Stock d is also an inner comma join on a.ktypeid, so a bill without a
                        // matching stock row is left out.
                        strSql.Append(" from employee b,Stock d, employee f  " + qty1);
                        strSql.Append("  ,BillIndex a left join SType on SType.TypeId=A.Stypeid left join ac_items on ac_items.nid=a.atypeid  LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   ");
                        strSql.Append("   AND ( FileName LIKE '%png' OR FileName LIKE '%jpg') left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join btype c on a.DealBTypeID=c.typeId ");
                        strSql.Append(" where a.etypeid=b.typeId and a.ktypeid=d.typeId and f.typeid=a.etypeid   " + (BillTypeID == "160" ? "" : " and g.BillNumberId=a.BillNumberId "));
                        strSql.Append(" and a.BillNumberId in(" + BillNumberID + ")  and  a.billtype='" + billTypeSql + "' and draft ='0' and redword='0'  " + string.Format(strOrder, qtyKey, totalKey));
                    }
                    break;
                // Orders come from OrderIndex with no draft filter. Ob sums ReachQty per bill
                // across all of OrderBill, and isUsed is 1 when that sum is above zero.
                case "Woolorder":
                    BillNumberID = ToBillNumberList(BillNumberID);
                    strSql.Append(" select  a.etypeid eTypeID_,a.DealBTypeID bTypeID_,a.ktypeid kTypeID_, a.DtypeId dTypeID_,ReachDate ToDate,A.Stypeid STypeID,SType.FullName STypeName,ac_items.TypeId  PayATypeID ,CASE WHEN Ob.ReachQty>0 THEN 1 ELSE 0 END AS isUsed, dbo.Ac_Items.FullName  PayMoneyAccount,a.BillNumberId BillID,a.BillType BillType,'' kTypeID2_,''  KTypeName2,a.checke CheckID,E2.fullname CheckName , c.typeid as bTypeID_, isnull(c.fullname,'') AS BTypeName,f.typeid as eTypeID_, isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,e.FullName AS DTypeName,   ");
                    strSql.Append(" d.typeid AS  kTypeID_, isnull(d.fullname,'') AS KTypeName,a.explain AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,    ");
                    strSql.Append(" CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(g.qty)  as decimal(22,8)) as varchar(200)) END as SumQty,   ");
                    // SumTotal and BillTotal both take the discount off the total. For example,
                    // totalmoney 200 with a line discount of 0.9 gives g.Discount 0.1, so 200 - 20
                    // = 180. If a bill has no non-gift lines, g.Discount is NULL and both amounts
                    // are NULL.
                    strSql.Append("  CASE WHEN Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount) as int)=abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200)) END as SumTotal ,");
                    strSql.Append("  '0' FreeTotal,CASE WHEN Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount) as int)=abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  THEN Cast(Cast( abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  as decimal(22,8)) as varchar(200)) END as BillTotal ,");
                    strSql.Append("   case WHEN Cast( abs(a.NCustomerTotal) as int)= abs(a.NCustomerTotal) THEN Cast(Cast( abs(a.NCustomerTotal) as decimal(22,8)) as varchar(200))  ELSE Cast(Cast(abs(a.NCustomerTotal) as decimal(22,8)) as varchar(200)) END   as ReTotal ");
                    strSql.Append(" from OrderIndex a left join SType on SType.TypeId=A.Stypeid  LEFT JOIN dbo.Ac_Items ON dbo.Ac_Items.nId=a.atypeID    LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join employee b on a.etypeid=b.typeId left join btype c on a.DealBTypeID=c.typeId left join Stock d on a.ktypeid=d.typeId left join employee f on f.typeid=a.etypeid   left  join (SELECT billNumberID,SUM(ReachQty) AS ReachQty FROM OrderBill ");
                    // g groups non-gift lines by bill and discount. Each line's QTY is divided by
                    // MUnitRate, or by 1 when that is null. A bill whose lines carry two discount
                    // rates yields two g rows and so two output rows.
                    strSql.Append("  GROUP BY billNumberID) Ob on Ob.BillNumberId=a.BillNumberId  left join (select BillNumberId, SUM(QTY/isnull(MUnitRate,1)) AS qty,(1-Discount) as Discount FROM OrderBill ");
                    strSql.Append(" where BillNumberId in(" + BillNumberID + ") AND IsGift='0' group by Discount,BillNumberId) g on g.BillNumberId=a.BillNumberId ");
                    // Matches the SumTotal expression above, so sorting by amount uses the
                    // discounted figure.
                    totalKey = "abs(a.totalmoney)-abs(a.totalmoney*g.Discount)";
                    strSql.Append(" where a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + billTypeSql + "' and redword='0'  " + string.Format(strOrder, qtyKey, totalKey));
                    break;
                // A null or unrecognized IsBusiness leaves the command as blank text, and
                // BillNumberID is not checked.
                default:
                    strSql.Append("  ");
                    break;
            }
            DataTable BusinessBillReport = new DataTable();
            // The SQL text and a new empty DataTable go to the helper chosen by DbName. Whatever
            // sql_table returns is passed back unchanged.
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), BusinessBillReport);
        }

        /// <summary>
        /// Rewrites a comma list of bill numbers, each optionally wrapped in single quotes, as
        /// plain invariant-culture integers. For example, " '12', 7 ,'+3'" becomes "12,7,3". Null
        /// throws ArgumentNullException, and any entry that does not parse throws
        /// ArgumentException.
        /// </summary>
        private static string ToBillNumberList(string billNumberIds)
        {
            if (billNumberIds == null)
            {
                throw new ArgumentNullException("BillNumberID");
            }
            StringBuilder list = new StringBuilder();
            // Empty segments are not skipped. An empty input or a trailing comma, as in "1,2,",
            // yields an empty item that fails to parse and throws.
            foreach (string part in billNumberIds.Split(','))
            {
                string item = part.Trim();
                // Strips exactly one pair of enclosing quotes, then trims again so "' 12 '"
                // parses. A lone quote or unbalanced quotes stay in place and fail the parse.
                if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
                {
                    item = item.Substring(1, item.Length - 2).Trim();
                }
                long id;
                // NumberStyles.Integer accepts surrounding whitespace and a leading sign only.
                // Decimals, thousands separators and values beyond the long range all fail, e.g.
                // 9223372036854775808.
                if (!long.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                {
                    throw new ArgumentException("Invalid bill number list.", "BillNumberID");
                }
                if (list.Length > 0)
                {
                    list.Append(',');
                }
                // Re-emitting the parsed value means only digits, minus signs and commas reach the
                // SQL, and leading zeros vanish, so '0012' becomes 12.
                list.Append(id.ToString(CultureInfo.InvariantCulture));
            }
            return list.ToString();
        }
    }
}
