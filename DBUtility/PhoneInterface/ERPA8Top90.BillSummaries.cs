/*
 * Builds and runs one SQL Server query that returns a summary row per bill for a comma-separated
 * list of bill numbers of a single bill type. IsBusiness picks the source and state: Woolaudit and
 * Wooldraft read BillIndex rows with draft='1', Woolprocess reads BillIndex rows with draft='0',
 * and Woolorder reads OrderIndex. BillTypeID picks the detail table whose quantities are summed
 * and which column set applies. SortID picks an ORDER BY template that is filled from qtyKey and
 * totalKey only when each query ends, so branches adjust those keys first. Amounts and quantities
 * come back as varchar text, and ToIdList cleans the id list before it is spliced into SQL.
 */
using DBUtility.DBManager;
using System.Data;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top90: BasePhoneInterface
    {
        #region 按单据编号查询单据报表
        /// <summary>
        /// 按单据编号查询单据报表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID"></param>
        /// <param name="IsBusiness"></param>
        /// <param name="BillTypeID"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            bool selectbilltypeid = Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "";
            // Reduces the id list to plain integers, so every later IN(...) splice holds only
            // digits, minus signs and commas; see ToIdList for the parsing rules.
            BillNumberID = ToIdList(BillNumberID);
            // Single quotes are doubled so the type id can sit inside a quoted SQL literal, e.g.
            // 1'1 becomes 1''1; a null stays null and concatenates as an empty literal.
            string billTypeIdSql = BillTypeID == null ? null : BillTypeID.Replace("'", "''");
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Stays empty when SortID is null or not 1 to 4; string.Format on it then yields an
            // empty string, so no ORDER BY is appended.
            string Sort = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    // SumQty and SumTotal are returned as varchar, so each query sorts on the
                    // numeric expression behind them instead; otherwise "10" would sort before
                    // "9". A SortID other than 1 to 4 leaves the row order unspecified.
                    Sort = " order by {0} desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    Sort = " order by {0} asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    // {1} is totalKey; with the default key, SortID 3 gives " order by
                    // abs(a.totalmoney) desc".
                    Sort = " order by {1} desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    Sort = " order by {1} asc  ";
                }
            }

            #region 运行语句
            // Names the detail table summed into g by the SUM(MQTY) subqueries; any BillTypeID not
            // listed below keeps MoveBill. The exchange and order branches name their tables
            // directly and ignore this value.
            string billType = "MoveBill";
            string swwhere = "";
            string qtyw = "";
            string qtyw1 = "";
            string qtyw2 = "";
            // Numeric expressions behind SumQty ({0}) and SumTotal ({1}) for the ORDER BY.
            string qtyKey = "abs(g.qty)";
            string totalKey = "abs(a.totalmoney)";
            if (BillTypeID == "11") { billType = "SALEBILL"; }
            if (BillTypeID == "6") { billType = "BuyBackBill"; }
            if (BillTypeID == "45") { billType = "SaleBackBill"; }
            else if (BillTypeID == "34") { billType = "BuyBill"; }
            else if (BillTypeID == "66") { billType = "PayBill"; }
            else if (BillTypeID == "4") { billType = "gatheringBill"; }
            else if (BillTypeID == "158" || BillTypeID == "36" || BillTypeID == "93") { billType = "MoneyBill"; }
            else if (BillTypeID == "139") { billType = "givebill"; }
            else if (BillTypeID == "201" || BillTypeID == "202") { billType = "otherinoutbill"; }
            else if (BillTypeID == "305") { billType = "retailbill"; }
            else if (BillTypeID == "17") { billType = "movebill"; }
            else if (BillTypeID == "160") { billType = "SaleGoodsExchangeBill"; }
            // Any IsBusiness value other than the four cases below leaves the command text blank.
            switch (IsBusiness)
            {
                // Audited and draft requests share one query shape.
                case "Woolaudit":
                case "Wooldraft":
                    // Types 4, 66, 158 and 36 are handled as money bills: no detail join is added,
                    // so quantity, discount and net-total columns are blank strings.
                    if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36")
                    {
                        qtyw = " '' as SumQty,";
                        swwhere = "";
                        qtyw1 = " '' as FreeTotal,";
                        qtyw2 = " '' as BillTotal,";
                        // g is not joined in this branch, so the quantity sort key becomes a
                        // constant; SortID 1 or 2 then leaves rows unordered instead of referring
                        // to a missing alias.
                        qtyKey = "(select null)";
                    }
                    else if (BillTypeID == "160")
                    {
                        qtyw = "  CASE WHEN Cast( g.qty   as int)=  g.qty   THEN Cast(  g.qty     as varchar(40))  ELSE Cast(  g.qty    as varchar(40)) END as SumQty,";
                        // Signed, to match the unwrapped SumQty above.
                        qtyKey = "g.qty";
                        // Exchange quantity is outgoing minus incoming, e.g. 3 returned and 5
                        // issued gives -3 + 5 = 2. It is not wrapped in abs, so it can be
                        // negative. Each side groups by bill, so a bill with no 'I' or no 'O'
                        // lines has no row in g, and the join then drops that bill entirely.
                        swwhere = " join (SELECT a.QTY+b.QTY QTY,a.BillNumberID FROM   (SELECT SUM(-QTY) QTY,SUM(-NTaxTotal)  Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ") AND  InOrOut='I'  GROUP BY BillNumberID) a ,  (SELECT SUM(QTY) QTY,SUM(NTaxTotal) Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ")  AND InOrOut='O' GROUP BY BillNumberID) b where a.BillNumberID=b.BillNumberID ) g on g.BillNumberID=a.BillNumberId";
                        // Unlike the other branches these amounts are not wrapped in abs, so
                        // negative values keep their sign; BillTotal is totalmoney minus
                        // preferencemoney, e.g. 120 - 20 = 100.
                        qtyw1 = " CASE WHEN Cast(  a.preferencemoney  as int)=  a.preferencemoney  THEN Cast(   a.preferencemoney   as varchar(40))  ELSE Cast(  a.preferencemoney    as varchar(40)) END  as FreeTotal ,";
                        qtyw2 = " CASE WHEN Cast( a.totalmoney - a.preferencemoney  as int)= a.totalmoney - a.preferencemoney   THEN Cast(  a.totalmoney - a.preferencemoney    as varchar(40))  ELSE Cast(  a.totalmoney - a.preferencemoney   as varchar(40)) END as BillTotal ,";
                    }
                    else
                    {
                        // SumQty is the magnitude of the summed MQTY; a bill with no detail rows
                        // gets null here from the left join.
                        qtyw = "  CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast( abs(g.qty)   as varchar(40))  ELSE Cast( abs(g.qty)    as varchar(40)) END as SumQty,";
                        // This subquery yields one MQTY total per listed bill, and the left join
                        // keeps each bill row with its own total.
                        swwhere = " left join (select SUM(MQTY) AS qty,BillNumberId FROM " + billType + "  where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g on g.BillNumberId=a.BillNumberId";
                        // Magnitudes are taken before subtracting, so BillTotal is abs(totalmoney)
                        // - abs(preferencemoney): a total of -120 with preference -20 shows 100.
                        qtyw1 = " CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(  abs(a.preferencemoney)  as varchar(40))  ELSE Cast( abs(a.preferencemoney)  as varchar(40)) END  as FreeTotal ,";
                        qtyw2 = " CASE WHEN Cast(abs(a.totalmoney)-abs(a.preferencemoney) as int)=abs(a.totalmoney)-abs(a.preferencemoney)  THEN Cast(  abs(a.totalmoney)-abs(a.preferencemoney)    as varchar(40))  ELSE Cast( abs(a.totalmoney)-abs(a.preferencemoney)    as varchar(40)) END as BillTotal ,";
                    }
                    // The payment account id is the item's TypeId, falling back to nTypeId when
                    // TypeId is an empty string.
                    sb.Append(" select  BillAttachFiles.data FileName,a.etypeid eTypeID_,a.DealBTypeID bTypeID_,a.ktypeid kTypeID_, a.dTypeID dTypeID_,A.Stypeid STypeID,SType.FullName STypeName,CASE WHEN ac_items.TypeId='' THEN ac_items.nTypeId ELSE ac_items.TypeId END  PayATypeID, ac_items.fullname PayMoneyAccount, a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                    sb.Append(" isnull(d.fullname,'') AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,  " + qtyw);
                    // SumTotal is the magnitude of totalmoney in every type of this branch, and
                    // ReTotal that of totalinmoney.
                    sb.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(  abs(a.totalmoney)  as varchar(40))  ELSE Cast( abs(a.totalmoney)   as varchar(40)) END as SumTotal," + qtyw1 + qtyw2);
                    sb.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(  abs(a.totalinmoney)   as varchar(40))  ELSE Cast( abs(a.totalinmoney)   as varchar(40)) END as ReTotal ");
                    // The attachment filter sits in the ON clause, so bills with no png or jpg
                    // attachment still appear with a null FileName, while a bill with several such
                    // files yields one row per file. The other lookups are left joins as well, so
                    // missing names give nulls or the ISNULL blanks.
                    sb.Append(" from BillIndex a   left join SType on SType.TypeId=A.Stypeid  left join ac_items on ac_items.nid=a.atypeid    LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId  AND ( FileName LIKE '%png' OR FileName LIKE '%jpg')      left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join employee b on a.etypeid=b.typeId left join btype c on a.DealBTypeID=c.typeId left join Stock d on a.ktypeid=d.typeId left join employee f on f.typeid=a.etypeid " + swwhere);
                    // Keeps only the requested ids of exactly this type with draft = '1' and
                    // redword = '0', then applies the chosen sort.
                    sb.Append(" where a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + billTypeIdSql + "' and draft ='1' and redword='0'  " + string.Format(Sort, qtyKey, totalKey));
                    break;
                case "Woolprocess":
                    if (BillTypeID == "4" || BillTypeID == "66" || BillTypeID == "158" || BillTypeID == "36")
                    {
                        // Here PayATypeID is the raw a.atypeid rather than the TypeId/nTypeId
                        // choice of the audit branch, and there is no SType join, so this result
                        // has no STypeName column.
                        sb.Append(" select BillAttachFiles.data FileName,a.atypeid PayATypeID, ac_items.fullname PayMoneyAccount, A.Stypeid STypeID,a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                        sb.Append(" '' AS KTypeName, ISNULL(a.explain,'') AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,'' as SumQty, ");
                        sb.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast(  abs(a.totalmoney)   as varchar(40))  ELSE Cast( abs(a.totalmoney)  as varchar(40)) END as SumTotal,");
                        sb.Append(" '' as FreeTotal ,");
                        sb.Append(" '' as BillTotal ,");
                        sb.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(  abs(a.totalinmoney)   as varchar(40))  ELSE Cast( abs(a.totalinmoney)   as varchar(40)) END as ReTotal ");
                        // Both employee aliases are joined through WHERE, so a bill whose etypeid
                        // matches no employee drops out instead of showing a blank name as in the
                        // audit branch.
                        sb.Append(" from employee b,employee f ");
                        sb.Append("  ,BillIndex a left join ac_items on ac_items.nid=a.atypeid    LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   ");
                        sb.Append("   AND ( FileName LIKE '%png' OR FileName LIKE '%jpg')  left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join btype c on a.DealBTypeID=c.typeId ");
                        sb.Append(" where a.etypeid=b.typeId and f.typeid=a.etypeid   ");
                        // Set before the string.Format below, because this query has no g quantity
                        // to sort on.
                        qtyKey = "(select null)";
                        // Process bills are the rows with draft = '0'.
                        sb.Append(" and a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + billTypeIdSql + "' and draft ='0' and redword='0'  " + string.Format(Sort, qtyKey, totalKey));
                    }
                    else if (BillTypeID == "17")
                    {
                        // Type 17 reports totalinmoney as SumTotal and as the base of BillTotal,
                        // so the total sort key follows it.
                        totalKey = "abs(a.totalinmoney)";
                        swwhere = " left join (select SUM(MQTY) AS qty,BillNumberId FROM " + billType + "  where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g on g.BillNumberId=a.BillNumberId ";
                        sb.Append(" select  BillAttachFiles.data FileName,a.atypeid PayATypeID, ac_items.fullname PayMoneyAccount,A.Stypeid STypeID,SType.FullName STypeName,a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                        sb.Append(" isnull(d.fullname,'') AS KTypeName, a.explain AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate, ");
                        sb.Append(" CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast( abs(g.qty)    as varchar(40))  ELSE Cast( abs(g.qty)   as varchar(40)) END as SumQty, ");
                        sb.Append(" CASE WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(  abs(a.totalinmoney)  as varchar(40))  ELSE Cast( abs(a.totalinmoney)   as varchar(40)) END as SumTotal,");
                        sb.Append(" CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast( abs(a.preferencemoney)   as varchar(40))  ELSE Cast( abs(a.preferencemoney)   as varchar(40)) END  as FreeTotal ,");
                        sb.Append(" CASE WHEN Cast(abs(a.totalinmoney)-abs(a.preferencemoney) as int)=abs(a.totalinmoney)-abs(a.preferencemoney)  THEN Cast(  abs(a.totalinmoney)-abs(a.preferencemoney)    as varchar(40))  ELSE Cast( abs(a.totalinmoney)-abs(a.preferencemoney)   as varchar(40)) END as BillTotal ,");
                        sb.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(  abs(a.totalinmoney)   as varchar(40))  ELSE Cast( abs(a.totalinmoney)   as varchar(40)) END as ReTotal ");
                        sb.Append(" from employee b,Stock d, employee f   ");
                        // The left joins bind to BillIndex a only. Their ON clauses may use a and
                        // the joined tables but not b, d or f, which are tied in through WHERE
                        // instead.
                        sb.Append("  ,BillIndex a  left join SType on SType.TypeId=A.Stypeid  left join ac_items on ac_items.nid=a.atypeid  LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   ");
                        sb.Append("   AND ( FileName LIKE '%png' OR FileName LIKE '%jpg') left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join btype c on a.DealBTypeID=c.typeId " + swwhere);
                        // These conditions make b, d and f inner joins: a bill whose etypeid or
                        // ktypeid has no matching employee or Stock row is left out of the result.
                        sb.Append(" where a.etypeid=b.typeId and a.ktypeid=d.typeId and f.typeid=a.etypeid   ");
                        sb.Append(" and a.BillNumberId in(" + BillNumberID + ")  and  a.billtype='" + billTypeIdSql + "' and draft ='0' and redword='0'  " + string.Format(Sort, qtyKey, totalKey));
                    }
                    else
                    {
                        // Exchange bills reuse the inner-joined I/O subquery of the audit branch,
                        // but here SumQty is wrapped in abs, which matches the unchanged
                        // abs(g.qty) sort key.
                        if (BillTypeID == "160")
                        {
                            swwhere = " join (SELECT a.QTY+b.QTY QTY,a.BillNumberID FROM   (SELECT SUM(-QTY) QTY,SUM(-NTaxTotal)  Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ") AND InOrOut='I' GROUP BY BillNumberID) a ,  (SELECT SUM(QTY) QTY,SUM(NTaxTotal) Total,BillNumberID  FROM salegoodsexchangebill  where BillNumberID in(" + BillNumberID + ")  AND InOrOut='O' GROUP BY BillNumberID) b where a.BillNumberID=b.BillNumberID ) g on g.BillNumberID=a.BillNumberId";
                        }
                        else
                        {
                            // Other types sum MQTY from the table named by billType, one row per
                            // listed bill.
                            swwhere = " left join (select SUM(MQTY) AS qty,BillNumberId FROM " + billType + "  where BillNumberId in(" + BillNumberID + ") group by BillNumberId) g on g.BillNumberId=a.BillNumberId ";
                        }
                        sb.Append(" select  BillAttachFiles.data FileName,a.atypeid PayATypeID, ac_items.fullname PayMoneyAccount,A.Stypeid STypeID,SType.FullName STypeName,a.BillNumberId BillID,a.BillType BillType,A.ktypeid2 kTypeID2_,S2.FullName  KTypeName2,a.checke CheckID,E2.fullname CheckName , isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.FullName AS DTypeName,   ");
                        sb.Append(" isnull(d.fullname,'') AS KTypeName, a.explain AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate, ");
                        sb.Append(" CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast( abs(g.qty)   as varchar(40))  ELSE Cast( abs(g.qty)   as varchar(40)) END as SumQty, ");
                        sb.Append(" CASE WHEN Cast( abs(a.totalmoney) as int)= abs(a.totalmoney) THEN Cast( abs(a.totalmoney)  as varchar(40))  ELSE Cast( abs(a.totalmoney)   as varchar(40)) END as SumTotal,");
                        sb.Append(" CASE WHEN Cast( abs(a.preferencemoney) as int)= abs(a.preferencemoney) THEN Cast(  abs(a.preferencemoney)   as varchar(40))  ELSE Cast( abs(a.preferencemoney)   as varchar(40)) END  as FreeTotal ,");
                        sb.Append(" CASE WHEN Cast(abs(a.totalmoney)-abs(a.preferencemoney) as int)=abs(a.totalmoney)-abs(a.preferencemoney)  THEN Cast(  abs(a.totalmoney)-abs(a.preferencemoney)   as varchar(40))  ELSE Cast( abs(a.totalmoney)-abs(a.preferencemoney)    as varchar(40)) END as BillTotal ,");
                        sb.Append(" case WHEN Cast( abs(a.totalinmoney) as int)= abs(a.totalinmoney) THEN Cast(  abs(a.totalinmoney)  as varchar(40))  ELSE Cast( abs(a.totalinmoney)  as varchar(40)) END as ReTotal ");
                        sb.Append(" from employee b,Stock d, employee f  ");
                        sb.Append("  ,BillIndex a  left join SType on SType.TypeId=A.Stypeid  left join ac_items on ac_items.nid=a.atypeid  LEFT JOIN  BillAttachFiles ON dbo.BillAttachFiles.BillNumberId=a.BillNumberId   ");
                        sb.Append("   AND ( FileName LIKE '%png' OR FileName LIKE '%jpg') left join Stock S2 on a.ktypeid2=S2.typeId LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join btype c on a.DealBTypeID=c.typeId " + swwhere);
                        sb.Append(" where a.etypeid=b.typeId and a.ktypeid=d.typeId and f.typeid=a.etypeid   ");
                        sb.Append(" and a.BillNumberId in(" + BillNumberID + ")  and  a.billtype='" + billTypeIdSql + "' and draft ='0' and redword='0'  " + string.Format(Sort, qtyKey, totalKey));
                    }
                    break;
                case "Woolorder":
                    // Orders have no attachment, payment account or second store here, so those
                    // columns are constant blanks. isUsed is 1 when the order's summed ReachQty is
                    // above zero, e.g. lines reaching 0 and 3 sum to 3 and give 1.
                    sb.Append(" select  a.etypeid eTypeID_,a.DealBTypeID bTypeID_,a.ktypeid kTypeID_, a.DtypeId dTypeID_,ReachDate ToDate,A.Stypeid STypeID,SType.FullName STypeName,'' PayATypeID ,CASE WHEN Ob.ReachQty>0 THEN 1 ELSE 0 END AS isUsed, ''  PayMoneyAccount,a.BillNumberId BillID,a.BillType BillType,'' kTypeID2_,''  KTypeName2,a.checke CheckID,E2.fullname CheckName , c.typeid as bTypeID_, isnull(c.fullname,'') AS BTypeName,f.typeid as eTypeID_, isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,e.FullName AS DTypeName,   ");
                    sb.Append(" d.typeid AS  kTypeID_, isnull(d.fullname,'') AS KTypeName,a.explain AS  Commnet, ISNULL(a.Comment,'') AS Explain, ISNULL(a.BillCode,'') AS BillCode, CONVERT(varchar(10),a.BillDate,121) billdate,    ");
                    sb.Append(" CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast( abs(g.qty)    as varchar(40))  ELSE Cast( abs(g.qty)    as varchar(40)) END as SumQty,   ");
                    // SumTotal removes the discounted share: with totalmoney 200 and a line
                    // Discount of 0.9, g.Discount is 0.1 and SumTotal is 200 - 20 = 180; BillTotal
                    // repeats this value.
                    sb.Append("   CASE WHEN Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount) as int)=abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  THEN Cast(  abs(a.totalmoney)-abs(a.totalmoney*g.Discount)    as varchar(40))  ELSE Cast( abs(a.totalmoney)-abs(a.totalmoney*g.Discount)    as varchar(40)) END as SumTotal ,");
                    sb.Append("  '0'  FreeTotal ,CASE WHEN Cast(abs(a.totalmoney)-abs(a.totalmoney*g.Discount) as int)=abs(a.totalmoney)-abs(a.totalmoney*g.Discount)  THEN Cast(  abs(a.totalmoney)-abs(a.totalmoney*g.Discount)    as varchar(40))  ELSE Cast( abs(a.totalmoney)-abs(a.totalmoney*g.Discount)    as varchar(40)) END as BillTotal ,");
                    sb.Append("   case WHEN Cast( abs(a.NCustomerTotal) as int)= abs(a.NCustomerTotal) THEN Cast(  abs(a.NCustomerTotal)   as varchar(40))  ELSE Cast( abs(a.NCustomerTotal)  as varchar(40)) END   as ReTotal ");
                    // Ob totals ReachQty over all of OrderBill with no id filter and is joined
                    // back per bill.
                    sb.Append(" from OrderIndex a    left join SType on SType.TypeId=A.Stypeid    LEFT JOIN Employee E2 ON E2.typeId=A.checke  left join Department e on a.DTypeId=e.typeid left join employee b on a.etypeid=b.typeId left join btype c on a.DealBTypeID=c.typeId left join Stock d on a.ktypeid=d.typeId left join employee f on f.typeid=a.etypeid   left  join (SELECT billNumberID,SUM(ReachQty) AS ReachQty FROM OrderBill ");
                    // g sums QTY divided by MUnitRate (1 when null) over non-gift lines, e.g. 24
                    // units at rate 12 count as 2. It stores 1 - Discount, and because it groups
                    // by Discount too, a bill whose lines carry several discounts yields one row
                    // per discount.
                    sb.Append("  GROUP BY billNumberID) Ob on Ob.BillNumberId=a.BillNumberId  left join (select BillNumberId, SUM(QTY/isnull(MUnitRate,1)) AS qty,(1-Discount) as Discount FROM OrderBill  ");
                    sb.Append(" where BillNumberId in(" + BillNumberID + ") AND IsGift='0' group by Discount,BillNumberId) g on g.BillNumberId=a.BillNumberId ");
                    // Assigned before the ORDER BY is formatted below, so sorting by total uses
                    // the discounted amount; qtyKey stays abs(g.qty).
                    totalKey = "abs(a.totalmoney)-abs(a.totalmoney*g.Discount)";
                    // Orders get no draft filter, only redword = '0'.
                    sb.Append(" where a.BillNumberId in(" + BillNumberID + ")  and a.billtype='" + billTypeIdSql + "' and redword='0'  " + string.Format(Sort, qtyKey, totalKey));
                    break;
                default:
                    sb.Append("  ");
                    break;
            }
            #endregion       

            DataTable dt = new DataTable();
            // The text runs on the helper chosen by DbName, filling the new table; the method
            // returns whatever sql_table returns.
            return SQLDBManger.getDbHelper(DbName).sql_table(sb.ToString(), dt);
        }
        #endregion

        /// <summary>
        /// Turns a comma-separated id list into canonical integers: each part is trimmed of spaces
        /// and single quotes and kept only if it parses as a long, e.g. " '12', 007,abc" becomes
        /// "12,7".
        /// </summary>
        private static string ToIdList(string ids)
        {
            // Null or empty input is returned unchanged, without parsing.
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            foreach (string part in ids.Split(','))
            {
                long value;
                // Decimals, text and values outside the long range fail TryParse and are dropped
                // without error.
                if (long.TryParse(part.Trim().Trim('\''), out value))
                {
                    // Re-rendering the parsed value drops leading zeros and plus signs, so only
                    // digits and a minus sign reach the SQL.
                    list.Add(value.ToString());
                }
            }
            // If no part parses, the result is an empty string.
            return string.Join(",", list.ToArray());
        }
    }
}
