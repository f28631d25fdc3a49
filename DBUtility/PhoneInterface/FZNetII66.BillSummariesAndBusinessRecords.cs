/*
 * Builds T-SQL text for textile business-bill reports and runs it against the database picked by
 * DbName. GetBusinessBillReport returns the header and totals of one bill, or of several
 * comma-separated bill codes in the order case. GetBusinessInReport returns a filtered list of
 * bills, narrowed by the rights values that getUserPower is given by ref. In both methods
 * IsBusiness picks the tables and the draft filter ("Wooldraft", "Woolprocess" or "Woolorder").
 * Every caller string is passed through EscapeSqlText before it is joined into the SQL, and the
 * finished text goes to SQLDBManger.getDbHelper(DbName).
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    internal partial class FZNetII66 : BasePhoneInterface
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null passes through as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma list into a quoted SQL IN list, trimming each item: "A1, B2" becomes
        /// 'A1','B2'. It adds no escaping, so callers must pass text that has already been through
        /// EscapeSqlText.
        /// </summary>
        private static string ToSqlInListEscaped(string escapedValues)
        {
            if (escapedValues == null) return null;
            return "'" + string.Join("','", escapedValues.Split(',').Select(v => v.Trim())) + "'";
        }

        /// <summary>
        ///纺织专用业务单据分解报表帐05,06,07
        /// </summary>
        /// <param name="DbName">SortID表示月份按条件查询排序(表名)</param>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // Escaping has to happen before the IN list is built, because ToSqlInListEscaped only
            // adds the outer quotes and commas.
            BillTypeID = EscapeSqlText(BillTypeID);
            BillNumberID = EscapeSqlText(BillNumberID);
            // The same BillNumberID is used two ways: as a single literal in the Wooldraft and
            // Woolprocess queries, and split into an IN list in the Woolorder query.
            string billNumberList = ToSqlInListEscaped(BillNumberID);

            //Ordersql：排序sql语句
            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            string Ordersql = "";

            // SortID "1" and "2" sort by absolute quantity (descending, then ascending), "3" and
            // "4" by Preferential+Total. Null or any other value leaves the query unordered.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    Ordersql = " order by abs(a.qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    Ordersql = " order by abs(a.qty) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    Ordersql = " order by a.Preferential+a.Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    Ordersql = " order by a.Preferential+a.Total asc  ";
                }
            }
            // A null or unknown IsBusiness matches no case and falls to default.
            switch (IsBusiness)
            {
                //纺织进销存-业务单据查询
                case "Wooldraft":  //采购-000005
                    // The purchase-draft header reads one Dlyndx row with draft '1' and RedWord
                    // 'F'. It echoes the bill type and bill id back as constant columns and
                    // left-joins names for card, branch, partner, employee, department and stock.
                    stb.Append(" select '" + BillTypeID + "' BillTypeID,'" + BillNumberID + "' BillID,a.VipCardID,VipCards.CardNo, a.BranchId STypeID,branch.Name STypeName , c.typeid as bTypeID_,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,isnull(e.FullName,'') AS DTypeName,d.typeid AS  kTypeID_,isnull(d.fullname,'') AS KTypeName, ISNULL(a.summary,'') AS  Commnet, a.etypeid AS eTypeID_, ");
                    stb.Append(" ISNULL(a.Comment,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                    // Each numeric total comes out as decimal(20,8) text, so a quantity of 12 is
                    // returned as "12.00000000". abs() makes negative quantities show as positive.
                    stb.Append(" CASE WHEN Cast(abs(a.qty)  as int)= abs(a.qty)  THEN Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,   ");
                    stb.Append(" CASE WHEN Cast( a.Preferential+a.Total as int)= a.Preferential+a.Total THEN Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000))  ");
                    stb.Append(" ELSE Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000)) END as SumTotal,   ");
                    stb.Append(" CASE WHEN Cast( a.Preferential as int)= a.Preferential THEN Cast(Cast( a.Preferential as decimal(20,8)) as varchar(2000))ELSE Cast(Cast(a.Preferential as decimal(20,8)) as varchar(2000)) END  as FreeTotal , ");
                    stb.Append(" CASE WHEN Cast(a.Total as int)=a.Total THEN Cast(Cast( a.Total  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(a.Total  as decimal(20,8)) as varchar(2000)) END as BillTotal ,   ");
                    stb.Append(" CASE WHEN Cast(a.AtypeTotal as int)=a.AtypeTotal   THEN Cast(Cast( a.AtypeTotal   as decimal(20,8)) as varchar(2000))   ");
                    stb.Append("  ELSE Cast(Cast(a.AtypeTotal   as decimal(20,8)) as varchar(2000)) END  as ReTotal    ");
                    stb.Append(" from Dlyndx a  LEFT JOIN VipCards ON CardID=a.VipCardID left join Branch on Branch.BranchID=a.BranchId  left join Department e on a.DTypeId=e.typeid left join employee b on a.InputNo=b.typeId    ");
                    stb.Append(" left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId  left join employee f on f.typeid=a.etypeid  ");
                    // The bill id and type are matched exactly, and the order clause chosen from
                    // SortID is appended last.
                    stb.Append(" where a.vchcode='" + BillNumberID + "'  and draft ='1' and RedWord='F'    and VchType='" + BillTypeID + "'  " + Ordersql);
                    break;

                case "Woolprocess":  //销售单-000107
                    stb.Append(" select '" + BillTypeID + "' BillTypeID,'" + BillNumberID + "' BillID,a.VipCardID,VipCards.CardNo, a.BranchId STypeID,branch.Name STypeName ,c.typeid as bTypeID_,isnull(c.fullname,'') AS BTypeName,isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,isnull(e.FullName,'') AS DTypeName,d.typeid AS  kTypeID_,isnull(d.fullname,'') AS KTypeName, ISNULL(a.summary,'') AS  Commnet,a.etypeid AS eTypeID_,  ");
                    stb.Append(" ISNULL(a.Comment,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                    stb.Append(" CASE WHEN Cast(abs(a.qty)  as int)= abs(a.qty)  THEN Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(abs(a.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,   ");
                    stb.Append(" CASE WHEN Cast( a.Preferential+a.Total as int)= a.Preferential+a.Total THEN Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000))  ");
                    stb.Append(" ELSE Cast(Cast(a.Preferential+a.Total as decimal(20,8)) as varchar(2000)) END as SumTotal,   ");
                    stb.Append(" CASE WHEN Cast( a.Preferential as int)= a.Preferential THEN Cast(Cast( a.Preferential as decimal(20,8)) as varchar(2000))ELSE Cast(Cast(a.Preferential as decimal(20,8)) as varchar(2000)) END  as FreeTotal , ");
                    stb.Append(" CASE WHEN Cast(a.Total as int)=a.Total THEN Cast(Cast( a.Total  as decimal(20,8)) as varchar(2000)) ELSE Cast(Cast(a.Total  as decimal(20,8)) as varchar(2000)) END as BillTotal ,   ");
                    stb.Append(" CASE WHEN Cast(a.AtypeTotal as int)=a.AtypeTotal   THEN Cast(Cast( a.AtypeTotal   as decimal(20,8)) as varchar(2000))   ");
                    stb.Append("  ELSE Cast(Cast(a.AtypeTotal   as decimal(20,8)) as varchar(2000)) END  as ReTotal    ");
                    stb.Append(" from Dlyndx a LEFT JOIN VipCards ON CardID=a.VipCardID  left join Branch on Branch.BranchID=a.BranchId  left join Department e on a.DTypeId=e.typeid left join employee b on a.InputNo=b.typeId    ");
                    stb.Append(" left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId  left join employee f on f.typeid=a.etypeid  ");
                    // Same columns as the Wooldraft case, but this matches rows with draft '2'.
                    stb.Append(" where a.vchcode='" + BillNumberID + "'  and draft ='2' and RedWord='F'    and VchType='" + BillTypeID + "'  " + Ordersql);
                    break;

                case "Woolorder":  //订仓-000111
                    // The order case reads DlyNdxOrder, which can hold several bills at once
                    // because the filter below uses the IN list. BillID is selected twice, once as
                    // the echoed parameter and once as a.Vchcode.
                    stb.Append("    select  '" + BillTypeID + "' BillTypeID,'" + BillNumberID + "' BillID,a.todate, a.BranchId STypeID,branch.Name STypeName,a.Vchcode BillID,a.VchType BillType,a.inputno CheckID,e2.fullname CheckName, c.typeid bTypeID_,f.typeid eTypeID_, e.typeid dTypeID_, isnull(c.fullname,'') AS BTypeName,f.typeid as eTypeID_, isnull(f.fullname,'') AS ETypeName,e.typeid as dTypeID_,  isnull(e.fullname,'') AS DTypeName,  ");
                    //调仓单时是调出仓库类型
                    stb.Append("  case when a.VchType='211' then a.KtypeId2 else   d.typeid end AS  kTypeID_,");
                    // For VchType '211' the two stock columns swap: KtypeId2 and the s2 name fill
                    // the first pair, and KtypeId with the d name fills the second pair.
                    stb.Append("  case when a.VchType='211' then s2.fullname else  isnull(d.fullname,'') end AS KTypeName,");
                    stb.Append(" case when a.VchType='211' then a.KtypeId  else a.ktypeid2 end kTypeID2_,");
                    stb.Append(" case when a.VchType='211' then isnull(d.fullname,'') else  s2.fullname end KTypeName2, ");
                    // PayMoneyAccount takes the full name of the first matching account line in
                    // BakDly for these bills with usedtype '2'. top 1 keeps the subquery to a
                    // single value.
                    stb.Append(" (select top 1 ac.fullname  from BakDly c,atype ac where c.vchcode in(" + billNumberList + ") and c.vchtype='" + BillTypeID + "' and c.atypeid=ac.typeid and c.usedtype='2' ) as PayMoneyAccount, ISNULL(a.comment,'') AS  Commnet, ISNULL(a.summary,'') AS Explain, ISNULL(a.Number,'') AS BillCode, CONVERT(varchar(10),a.date,121) billdate,     ");
                    // Quantity and totals here come from the aggregate g over all BakDlyOrder
                    // lines of the listed bills, not from columns on a. Every selected row
                    // therefore shows the same sums.
                    stb.Append("  CASE WHEN Cast(abs(g.qty)  as int)= abs(g.qty)  THEN Cast(Cast(abs(g.qty)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(g.qty)  as decimal(20,8)) as varchar(2000)) END as SumQty,    ");
                    stb.Append("  CASE WHEN Cast( abs(g.Total) as int)= abs(g.Total) THEN Cast(Cast( abs(g.Total) as decimal(20,8)) as varchar(20))  ELSE Cast(Cast(abs(g.Total) as decimal(20,8)) as varchar(2000)) END as SumTotal,    ");
                    stb.Append("  CASE WHEN Cast( abs(h.YouHui) as int)= abs(h.YouHui) THEN Cast(Cast( abs(h.YouHui) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(h.YouHui) as decimal(20,8)) as varchar(2000)) END  as FreeTotal ,  ");
                    // BillTotal is abs(g.Total) minus abs(h.YouHui). For example, g.Total 1000 and
                    // YouHui -50 give 950.
                    stb.Append("  CASE WHEN Cast(abs(g.Total)-abs(h.YouHui) as int)=abs(g.Total)-abs(h.YouHui)  THEN Cast(Cast( abs(g.Total)-abs(h.YouHui)  as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(g.Total)-abs(h.YouHui)  as decimal(20,8)) as varchar(2000)) END as BillTotal ,    ");
                    stb.Append("  case WHEN Cast( abs(g.Total) as int)= abs(g.Total) THEN Cast(Cast( abs(g.Total) as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast(abs(g.Total) as decimal(20,8)) as varchar(2000)) END as ReTotal     ");
                    stb.Append("  from DlyNdxOrder a    left join Branch on Branch.BranchID=a.BranchId ");
                    stb.Append("  left join Department e on a.Dtypeid=e.typeid     ");
                    stb.Append("  left join employee b on a.etypeid=b.typeId    left join Stock s2  on a.ktypeid2=s2.typeId left join  employee e2 on  e2.typeid=a.InputNo  ");
                    stb.Append("   left join Stock d2  on a.ktypeid2=d2.typeId left join  employee f2 on  f2.typeid=a.InputNo   ");
                    // The trailing comma starts an old-style cross join with g, h and i. Each of
                    // these returns exactly one aggregate row, so the row count still comes from
                    // a.
                    stb.Append("   left join  employee f on  f.typeid=a.etypeid left join btype c on a.btypeid=c.typeId left join Stock d on a.ktypeid=d.typeId ,  ");
                    stb.Append("   (select SUM(Qty) AS qty, SUM(Total) AS Total FROM     ");
                    stb.Append("  BakDlyOrder       ");
                    stb.Append("   where Vchcode in(" + billNumberList + ")) g,    ");
                    // YouHui is the negated sum of qty*(1-Discount) over lines with one specific
                    // ATypeid. isnull turns an empty set into 0.
                    stb.Append("  (select -isnull(SUM(qty*(1-Discount)),0) AS YouHui FROM BakDlyOrder where ATypeid='0000100001' and Vchcode in(" + billNumberList + ")) h,   ");
                    stb.Append("  (select SUM(TOTAL) AS SKTOTAL FROM BakDlyOrder    ");
                    stb.Append("   where ( ATypeid LIKE '0000100003%' OR ATypeid LIKE '0000100004%' ) and Vchcode in(" + billNumberList + ") ) i    ");
                    stb.Append("  where       ");
                    // The order clause is rewritten to the g aggregates, because a here is
                    // DlyNdxOrder and the a.qty / a.Preferential+a.Total expressions from SortID
                    // do not apply.
                    stb.Append("  a.vchcode in(" + billNumberList + ")  and vchtype='" + BillTypeID + "'   " + Ordersql.Replace("abs(a.qty)", "abs(g.qty)").Replace("a.Preferential+a.Total", "abs(g.Total)"));
                    break;

                default:
                    // The query text is only a space in this case.
                    stb.Append(" ");
                    break;

            }
            DataTable DT = new DataTable();
            // The empty DataTable is handed to sql_table and then replaced by whatever sql_table
            // returns.
            DT = SQLDBManger.getDbHelper(DbName).sql_table(stb.ToString(), DT);
            return DT;
        }

        /// <summary>
        /// 仅纺织二使用，获取订仓单查询数据
        /// </summary>
        public override DataTable GetBusinessInReport(String DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode,
            string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // PNum, BNum, KNum and the other rights values are passed by ref to getUserPower
            // before the branches below read them. Where one equals "1", no rights join is added
            // for that kind of entity.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Every caller string is escaped here, before any concatenation. DJTQ is only
            // compared, never spliced into the SQL.
            STypeID_ = EscapeSqlText(STypeID_);
            BTypeID_ = EscapeSqlText(BTypeID_);
            ETypeID_ = EscapeSqlText(ETypeID_);
            ETypeID2_ = EscapeSqlText(ETypeID2_);
            KTypeID_ = EscapeSqlText(KTypeID_);
            DTypeID_ = EscapeSqlText(DTypeID_);
            BillCode = EscapeSqlText(BillCode);
            BillType = EscapeSqlText(BillType);
            Comment = EscapeSqlText(Comment);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            JHBeginDate = EscapeSqlText(JHBeginDate);
            JHEndDate = EscapeSqlText(JHEndDate);
            ZT = EscapeSqlText(ZT);
            UserID = EscapeSqlText(UserID);
            PTypeID_ = EscapeSqlText(PTypeID_);

            System.Text.StringBuilder stb = new System.Text.StringBuilder();

            #region 默认纺织专用的语句或公共的语句

            String dbname = "";
            String srcsql = "";
            String srcsql1 = "";
            String srcsql2 = "";
            ENum = "1";
            string ExPTypeCase = "";
            String SqlRights = "";

            //包含分店处理
            if (IsBusiness == "Woolorder")
            {
                // text carries the optional voucher-type filter, and text2 carries the optional
                // completion-state and delivery-date filters. Both are appended near the end of
                // the order query.
                string text = "";
                //1.基本条件
                //单据类型
                if (!string.IsNullOrEmpty(BillType)) { text = " and  a.vchtype='" + BillType + "' "; }

                // The delivery-date range on a.todate is applied only when both ends are
                // non-empty. Both bounds are inclusive.
                string text2 = "";

                //完成状态
                if (!string.IsNullOrEmpty(ZT)) { text2 = " and a.IsOver='" + ZT + "' "; }

                //交货日期
                if (JHBeginDate != "" && JHEndDate != "") { text2 += " and a.todate>='" + JHBeginDate + "' and a.todate<='" + JHEndDate + "'"; }

                //门店ID
                if (STypeID_.ToString().Trim() == "")
                {
                    // STypeID_ must not be null because .ToString() is called on it. When it is
                    // empty, the pattern is '%', which matches any non-null BranchID.
                    ExPTypeCase = "  And a.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    // A single branch id becomes a prefix match. A comma list becomes an OR group
                    // of prefix matches.
                    String[] stArrayXsgl = STypeID_.Split(',');
                    if (stArrayXsgl.Length == 1)
                    {
                        ExPTypeCase = "  And a.BranchID like '" + STypeID_ + "%'  ";
                    }
                    else
                    {
                        for (int i = 0; i < stArrayXsgl.Length; i++)
                        {
                            // Worked example: "01,02,03" gives And (a.BranchID like '01%' or
                            // a.BranchID like '02%' or a.BranchID like '03%' ). The parenthesis
                            // opens on the first item and closes on the last.
                            if (i == 0) { ExPTypeCase = ExPTypeCase + "  And (a.BranchID like '" + stArrayXsgl[i] + "%'  "; }
                            else if (i == stArrayXsgl.Length - 1) { ExPTypeCase = ExPTypeCase + "  or a.BranchID like '" + stArrayXsgl[i] + "%' ) "; }
                            else { ExPTypeCase = ExPTypeCase + "  or a.BranchID like '" + stArrayXsgl[i] + "%'  "; }
                        }
                    }
                }

                // For UserID "00000", no rights joins are added at all.
                if (UserID == "00000")
                {
                    srcsql = "";
                    srcsql1 = "";
                }
                else
                {
                    if (BNum == "1")
                    {
                        srcsql1 = "  ";
                    }
                    else
                    {
                        // The inner join keeps only bills whose partner has a Belrator_BRight row
                        // for this user. It references c, so srcsql1 must be placed after the
                        // btype c join in the FROM clause.
                        srcsql1 = srcsql1 + "   inner join Belrator_BRight wb on c.typeid=wb.RightID   and wb.Etypeid='" + UserID + "' ";
                    }
                    if (KNum == "1")
                    {
                        srcsql1 += " left join Stock d on a.ktypeid=d.typeId ";
                    }
                    else
                    {
                        // The stock-rights join references dd, which is why srcsql1 follows the
                        // Stock dd join.
                        srcsql1 = srcsql1 + "   inner join Belrator_KRight k on dd.typeid=k.RightID  and k.Etypeid='" + UserID + "' ";
                    }
                }

                String cncasePT = "";
                String wcasePT = "";
                // With a product filter, the bill list is narrowed to bills that have at least one
                // BakDlyOrder line whose PtypeId starts with PTypeID_.
                if (!string.IsNullOrEmpty(PTypeID_))
                {
                    if (UserID == "00000")
                    {
                        cncasePT = "  ";
                        wcasePT = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            cncasePT = "  ";
                        }
                        else
                        {
                            cncasePT = "  inner join Belrator_BRight wb on a.btypeid=wb.RightID   and wb.Etypeid='" + UserID + "' ";
                            if (KNum != "1")
                            {
                                // When both partner and stock rights apply, one string carries
                                // both inner joins and both Etypeid conditions, replacing the
                                // partner-only version above.
                                cncasePT = "  inner join Belrator_BRight wb on a.btypeid=wb.RightID  inner join Belrator_KRight k on a.ktypeid=k.RightID    and wb.Etypeid='" + UserID + "'   and k.Etypeid='" + UserID + "'  ";
                            }
                        }
                        if (PNum == "1")
                        {
                            wcasePT = "  ";
                        }
                        else
                        {
                            // wcasePT is spliced directly after "BakDlyOrder b" because it joins
                            // on b.PtypeId.
                            wcasePT = " inner join Belrator_pRight kk on b.PtypeId=kk.RightID     and kk.Etypeid='" + UserID + "' ";
                        }
                    }

                    // The subquery repeats the outer filters and limits VchType to '7' or '8'.
                    // Note that BillCode is a contains match while Comment is a prefix match.
                    // group by a.Vchcode gives one code per bill for the IN test.
                    srcsql2 += " and  a.vchcode in (   select a.Vchcode from BakDlyOrder b " + wcasePT + ",DlyNdxOrder a   " + dbname + cncasePT + " where a.Vchcode=b.Vchcode and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.Dtypeid like '" + DTypeID_ + "%'  and  (a.VchType='8'  or  a.VchType='7' )  and a.Number like '%" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'    " + text + " and a.comment like '" + Comment + "%'  and a.Date>='" + BeginDate + "' " + srcsql + "  and a.Date<='" + EndDate + "'  " + SqlRights + "   group by a.Vchcode) ";
                }
                // a.summary is returned as Comment and a.comment as Summary. Callers receive the
                // two columns swapped relative to their names.
                stb.Append("    select   a.todate, a.IsOver,a.vchcode BillNumberID,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) billdate ");
                stb.Append("  ,c.typeid btypeid,   isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  ");
                stb.Append("   isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,isnull(dd.usercode,'') as KTypeCode,   ");
                stb.Append("   isnull(dd.fullname,'')as KTypeName,DE.usercode DTypeCode,DE.fullname DTypeName,g.fullname UserName,a.summary Comment, ");
                stb.Append("   a.comment as Summary,  ");
                stb.Append("  CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( b.Total ");
                stb.Append("  as decimal(20,8)) as varchar(2000)) END as Total  ");
                // Derived table b sums DiscountPrice*Qty per Vchcode, so each bill joins to
                // exactly one total row.
                stb.Append("  from (select b.Vchcode,SUM(b.DiscountPrice*b.Qty)as Total FROM DlyNdxOrder a     ,BakDlyOrder b where a.Vchcode=b.Vchcode  ");
                stb.Append(" group by b.Vchcode ) b,Vchtype e ,employee g,DlyNdxOrder a  " + dbname + " left join  btype c on  a.btypeid=c.typeId  left join Stock dd on  dd.typeid=a.ktypeId  " + srcsql1 + " left join employee f on  f.typeid=a.etypeid left join Department DE ");
                stb.Append("    on a.Dtypeid=DE.TypeId  ");
                // Vchtype e and employee g are inner-joined through the WHERE clause, so a bill
                // whose vchtype or InputNo has no match is left out.
                stb.Append("   where a.vchcode=b.vchcode and a.vchtype=e.vchtype  and g. typeid=a.InputNo   and a.btypeid  ");
                stb.Append("  like '" + BTypeID_ + "%'   " + text + srcsql + ExPTypeCase);
                stb.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'    and a.ktypeid like '" + KTypeID_ + "%'  and a.etypeid like '" + ETypeID_ + "%'  AND a.Dtypeid like '" + DTypeID_ + "%'   " + srcsql2);
                // BillCode is matched anywhere in the number, while Comment only as a prefix.
                // text2 comes last.
                stb.Append("  and a.Number like '%" + BillCode + "%'   and a.comment like  '" + Comment + "%'   " + text2);
            }
            else   //平常
            {
                //1.基本条件
                string incasesub = "";
                string ordercase = "";
                string wcase = "";
                string wcasePT = "";
                //单据类型
                if (BillType != "")
                {
                    // The voucher-type filter is added only when BillType is non-empty.
                    ordercase = " and a.vchtype = '" + BillType + "'";
                }

                //门店ID
                if (STypeID_.ToString().Trim() == "")
                {
                    // Same branch-prefix rule as in the order case: blank means '%', one id is a
                    // prefix match, and a comma list becomes an OR group.
                    ExPTypeCase = "  And a.BranchID like '" + STypeID_ + "%'  ";
                }
                else
                {
                    String[] stArrayXsgl = STypeID_.Split(',');
                    if (stArrayXsgl.Length == 1)
                    {
                        ExPTypeCase = "  And a.BranchID like '" + STypeID_ + "%'  ";
                    }
                    else
                    {
                        for (int i = 0; i < stArrayXsgl.Length; i++)
                        {
                            if (i == 0) { ExPTypeCase = ExPTypeCase + "  And (a.BranchID like '" + stArrayXsgl[i] + "%'  "; }
                            else if (i == stArrayXsgl.Length - 1) { ExPTypeCase = ExPTypeCase + "  or a.BranchID like '" + stArrayXsgl[i] + "%' ) "; }
                            else { ExPTypeCase = ExPTypeCase + "  or a.BranchID like '" + stArrayXsgl[i] + "%'  "; }
                        }
                    }
                }

                //2.订单登记权限和管理
                //2.1订单登记人员权限
                if (DJTQ == "0")
                {
                    // When DJTQ is "0", only bills entered by ETypeID2_ are listed.
                    incasesub = " and a.InputNo='" + ETypeID2_ + "' ";
                }

                String Bcase1 = "";
                String Bcase = "";
                // Bcase1 is placed in the FROM clause and Bcase in the WHERE clause. They are
                // built together because the left join to Belrator_BRight only filters once Bcase
                // requires wb.RightID is not null.
                if (UserID == "00000")
                {
                    Bcase1 = " left join  btype c on a.btypeid=c.typeId";
                    Bcase = "";
                }
                else if (BNum == "1")
                {
                    Bcase1 = " left join  btype c on a.btypeid=c.typeId";
                    Bcase = "";
                }
                else
                {
                    // Without this WHERE condition, bills lacking a partner right would still
                    // appear with null wb columns.
                    Bcase1 = " left join  btype c on a.btypeid=c.typeId  left join Belrator_BRight wb on c.typeid=wb.RightID   and wb.Etypeid='" + UserID + "' ";
                    Bcase = " and wb.RightID is not null ";
                }

                //返回订单商品专用（传入商品不为空时，订单查询）
                if (PTypeID_.ToString() != "")
                {
                    // PTypeID_ must not be null because .ToString() is called on it. The subquery
                    // keeps bills with any BakDly line whose product id starts with PTypeID_.
                    wcase = " and a.vchcode in (select Vchcode from BakDly where PtypeId like '" + PTypeID_ + "%') ";
                    if (UserID == "00000")
                    {
                        Bcase1 = " left join  btype c on a.btypeid=c.typeId";
                        wcasePT = "   ";
                    }
                    else
                    {

                        if (BNum == "1")
                        {
                            Bcase1 = " left join  btype c on a.btypeid=c.typeId ";

                        }
                        else
                        {
                            // Bcase1 is rebuilt joining wb on a.btypeid. Bcase from the earlier
                            // block stays in force, so the partner-rights filter still applies.
                            Bcase1 = " left join  btype c on a.btypeid=c.typeId  left join Belrator_BRight wb on a.btypeid=wb.RightID   and wb.Etypeid='" + UserID + "'  ";
                            if (KNum != "1")
                            {
                                Bcase1 = " left join  btype c on a.btypeid=c.typeId  left join Belrator_BRight wb on a.btypeid=wb.RightID  and wb.Etypeid='" + UserID + "'  inner join Belrator_KRight k on a.ktypeid=k.RightID  and k.Etypeid='" + UserID + "'  ";
                            }
                        }

                        if (PNum == "1")
                        {
                            wcasePT = "  ";
                        }
                        else
                        {
                            // Joining BakDly lines can repeat a bill once per matching line. The
                            // select distinct in both queries collapses those repeats.
                            wcasePT = " left join BakDly b on a.vchcode=b.Vchcode inner join Belrator_pRight kk on b.PtypeId=kk.RightID   and kk.Etypeid='" + UserID + "' ";
                        }
                    }
                }

                //3.区分单据类型                
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    // The processed-bill list reads dlyndx rows with draft '2' where neither
                    // RedOld nor RedWord is set, sorted by accounttime.
                    stb.Append(" select distinct a.vchcode BillNumberID,a.vchtype BillTypeID,  ");
                    stb.Append(" v.name as BillType,a.vchcode,a.draft,CONVERT(varchar(10),a.date,121) BillDate  ");
                    stb.Append(" ,a.number BillCode,a.InputNo, '' as BTypeCode,c.fullname as BTypeName,isnull(e1.fullname,'') as ETypeName,  ");
                    stb.Append(" a.account, a.redword,a.AcceptState,a.checkandaccept, isnull(e1.usercode,'') as ETypeCode,  ");
                    // vctypeid left-pads the VIP card id to ten characters, e.g. 123 becomes
                    // 0000000123.
                    stb.Append(" a.ktypeid,isnull(k2.fullname,'') as KType2Name,a.etypeid,a.redold,right('0000000000'+cast(a.vipcardid as varchar),10) as vctypeid,  ");
                    stb.Append("  a.qty,CASE WHEN a.vchtype in (212,218,222,234) THEN a.BranchId2 ELSE a.BranchId END as BcTypeId,  ");
                    // BcTypeId takes BranchId2 for voucher types 212, 218, 222 and 234. Total is
                    // reported as 0 for types 170 and 125.
                    stb.Append("  a.BtypeId    , a.comment as Summary ,a.summary Comment,     case when a.vchtype=170 then 0 when a.vchtype=125 then 0 else a.Total    ");
                    stb.Append("  end as Total,a.PrintNum,AccountTime,e.fullname as inputname , e1.fullname as inputname1, '' AS inputname2,  ");
                    stb.Append("  '' AS inputname3, '' AS inputname4,'' AS inputname5, a.vipcardid,a.ifcheck,	c.usercode BTypeCode,c.fullname BTypeName,  ");
                    stb.Append("  k2.usercode KTypeCode,  DE.usercode DTypeCode,DE.fullname DTypeName,  k2.fullname KTypeName,c.fullname UserName,  ");
                    // auditFlag maps IfAudit 0, 1 and -1 to three status labels, and anything
                    // else, including no matching audit row, to a fourth. The scalar subquery must
                    // find at most one AuditingBill row per bill.
                    stb.Append("  CASE (SELECT IfAudit FROM AuditingBill AB WHERE  exists(select 1 from AuditingFlowSet AF where AB.AuditingID=AF.AuditingID )   ");
                    stb.Append("  AND AB.VchCode=a.vchcode AND BillIndexType= '1')  WHEN 0 THEN '待审核' WHEN 1 THEN '审核通过' WHEN -1 THEN '审核未通过' ELSE '原始单据'   ");
                    stb.Append("  END AS auditFlag   from dlyndx a  " + wcasePT + " left join vchtype v on a.vchtype=v.vchtype   ");
                    stb.Append("  left join Stock k2 on a.KTypeId=k2.TypeId   ");
                    stb.Append(" left join Department DE on a.Dtypeid=DE.typeId    ");
                    stb.Append("  left join employee e on a.inputno=e.TypeId  " + dbname + "  ");
                    stb.Append("  left join employee e1 on a.etypeid=e1.TypeId  " + Bcase1 + " ");
                    stb.Append(" where draft='2'  and a.btypeid like '" + BTypeID_ + "%' and RedOld ='F' and RedWord  ='F' " + Bcase + wcase + srcsql);
                    stb.Append(" and a.etypeid like '" + ETypeID_ + "%' " + incasesub + " and a.ktypeid like '" + KTypeID_ + "%' " + ExPTypeCase);
                    stb.Append(" and a.number like '%" + BillCode + "%' " + ordercase + " and a.Comment like '%" + Comment + "%' ");
                    stb.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and redword='F' " + SqlRights);
                    stb.Append(" ORDER BY accounttime");
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    // The draft list uses the same columns, but matches draft 1 or 10 and does not
                    // test RedOld. UserName here is the entering employee rather than the partner
                    // name.
                    stb.Append(" select distinct a.vchcode BillNumberID,a.vchtype BillTypeID,  ");
                    stb.Append(" v.name as BillType,a.vchcode,a.draft,CONVERT(varchar(10),a.date,121) BillDate  ");
                    stb.Append(" ,a.number BillCode,a.InputNo, '' as BTypeCode,c.fullname as BTypeName,isnull(e1.fullname,'') as ETypeName,  ");
                    stb.Append(" a.account, a.redword,a.AcceptState,a.checkandaccept, isnull(e1.usercode,'') as ETypeCode,  ");
                    stb.Append(" a.ktypeid,isnull(k2.fullname,'') as KType2Name,a.etypeid,a.redold,right('0000000000'+cast(a.vipcardid as varchar),10) as vctypeid,  ");
                    stb.Append("  a.qty,CASE WHEN a.vchtype in (212,218,222,234) THEN a.BranchId2 ELSE a.BranchId END as BcTypeId,  ");
                    stb.Append("  a.BtypeId,  a.comment as Summary ,a.summary Comment, case when a.vchtype=170 then 0 when a.vchtype=125 then 0 else a.Total    ");
                    stb.Append("  end as Total,a.PrintNum,AccountTime,e.fullname as inputname , e1.fullname as inputname1, '' AS inputname2,  ");
                    stb.Append("  '' AS inputname3, '' AS inputname4,'' AS inputname5, a.vipcardid,a.ifcheck,	c.usercode BTypeCode,c.fullname BTypeName,  ");
                    stb.Append("  k2.usercode KTypeCode,  DE.usercode DTypeCode,DE.fullname DTypeName,  k2.fullname KTypeName,e.fullname UserName,  ");
                    stb.Append("  CASE (SELECT IfAudit FROM AuditingBill AB WHERE  exists(select 1 from AuditingFlowSet AF where AB.AuditingID=AF.AuditingID )   ");
                    stb.Append("  AND AB.VchCode=a.vchcode AND BillIndexType= '1')  WHEN 0 THEN '待审核' WHEN 1 THEN '审核通过' WHEN -1 THEN '审核未通过' ELSE '原始单据'   ");
                    stb.Append("  END AS auditFlag   from dlyndx a " + wcasePT + " left join vchtype v on a.vchtype=v.vchtype   ");
                    stb.Append(" left join Department DE on a.Dtypeid=DE.typeId    ");
                    stb.Append(" left join Stock k2 on a.KTypeId=k2.TypeId   ");
                    stb.Append(" left join employee e on a.inputno=e.TypeId  " + dbname + " ");
                    stb.Append(" left join employee e1 on a.etypeid=e1.TypeId   ");
                    // Bcase1 comes after every other join, so its rights join can reference c.
                    stb.Append(" " + Bcase1 + " where  a.draft in(1,10)   and a.btypeid like '" + BTypeID_ + "%'   " + Bcase + wcase + srcsql);
                    stb.Append(" and a.etypeid like '" + ETypeID_ + "%' " + incasesub + " and a.ktypeid like '" + KTypeID_ + "%' " + ExPTypeCase);
                    stb.Append(" and a.number like '%" + BillCode + "%' " + ordercase + " and a.Comment like '%" + Comment + "%' ");
                    stb.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and redword='F' " + SqlRights);
                    stb.Append("  ORDER BY accounttime");

                }

            }
            DataTable myds = new DataTable();
            // Query returns a DataSet, and only its first table is returned.
            myds = SQLDBManger.getDbHelper(DbName).Query(stb.ToString()).Tables[0];
            return myds;
            #endregion
        }
    }
}
