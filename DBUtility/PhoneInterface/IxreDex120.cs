/*
 * Builds one T-SQL query that lists bills filtered by many optional criteria, runs it against the
 * database named by DbName, and returns the resulting table. The override first loads the
 * operator's rights flags into inherited fields through getUserPower. It then doubles quotes in
 * the text filters and picks an ORDER BY clause. Next it builds either an order query over
 * DlyNdxOrder and BakDlyOrder or a UNION ALL query over Dlyndx. Most filters become prefix LIKE
 * tests, so an empty filter matches every non-null value. SQL fragments live in shared local
 * strings that are reassigned in a fixed order, so each subquery must be built before its
 * fragments are overwritten.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;
using DBUtility;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Inherits from IxreDex107 and replaces only GetBusinessInReport, plus a private
    /// quote-doubling helper; the rights fields PNum, BNum, KNum, ENum and the getUserPower call
    /// come from the base type.
    /// </summary>
    public class IxreDex120 : IxreDex107
    {

        /// <summary>
        /// 传入条件获取单据信息，例：时间，备注，业务员
        /// </summary>
        /// <param name="DbName">帐套名称</param>
        /// <param name="SortID">排序方式</param>
        /// <param name="STypeID_">小微客户号</param>
        /// <param name="IsBusiness">单据业务类型(购货订单还是什么)</param>
        /// <param name="BTypeID_">查询的业务单位编号</param>
        /// <param name="ETypeID_">业务员id</param>
        /// <param name="ETypeID2_">特权业务员ID</param>
        /// <param name="KTypeID_">仓库id</param>
        /// <param name="DTypeID_">部门id</param>
        /// <param name="BillCode">单据号码</param>
        /// <param name="BillType">单据类型</param>
        /// <param name="Comment">备注</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">结束日期</param>
        /// <param name="JHBeginDate">交货开始日期</param>
        /// <param name="JHEndDate">交货结束日期</param>
        /// <param name="ZT">是否完成</param>
        /// <param name="DJTQ">单据提取参数（0本人提取，1全部提取）</param>
        /// <param name="UserID">操作员ID</param>
        /// <param name="PTypeID_"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Must run before any SQL is built, because every later rights branch reads PNum,
            // BNum, KNum and ENum. In those branches the value "1" means no rights join is added
            // for that dimension; any other value adds a Belrator_*Right join restricted to
            // UserID.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            //**该编码是单据编码Wlt_Basic表单据类型    
            string Vchtype = Billtype.GetBillTypeid(BillType, EditionName).Trim();
            // Every value pasted inside a quoted SQL literal below goes through QuoteSafe first.
            // SortID, IsBusiness and DJTQ are only compared in C# and never placed in the SQL
            // text.
            BTypeID_ = QuoteSafe(BTypeID_);
            ETypeID_ = QuoteSafe(ETypeID_);
            ETypeID2_ = QuoteSafe(ETypeID2_);
            KTypeID_ = QuoteSafe(KTypeID_);
            DTypeID_ = QuoteSafe(DTypeID_);
            BillCode = QuoteSafe(BillCode);
            BillType = QuoteSafe(BillType);
            Comment = QuoteSafe(Comment);
            BeginDate = QuoteSafe(BeginDate);
            EndDate = QuoteSafe(EndDate);
            JHBeginDate = QuoteSafe(JHBeginDate);
            JHEndDate = QuoteSafe(JHEndDate);
            ZT = QuoteSafe(ZT);
            UserID = QuoteSafe(UserID);
            PTypeID_ = QuoteSafe(PTypeID_);
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string OrderBy = "";
            // Example: "3" sorts by Total descending, "4" by Total ascending, and "5" by BillDate
            // descending. Any other non-empty value, such as "1", leaves OrderBy empty, so the
            // query has no ORDER BY.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    OrderBy = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    OrderBy = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    OrderBy = " order by BillDate   desc  ";
                }
            }
            // A null SortID makes the ToString call throw, and the catch then uses the
            // BillNumberID ordering. An empty or blank SortID reaches the same ordering without an
            // exception.
            try
            {
                if (SortID.ToString().Trim() == "")
                {
                    OrderBy = " order by BillNumberID      ";
                }
            }
            catch
            {
                OrderBy = " order by BillNumberID      ";
            }

            // These strings hold optional SQL fragments: join clauses (DJTQTJTemp2, 3, 4) and
            // matching WHERE conditions (DJTQTJTempHH, 5, 6, 8). Each starts empty, so a dimension
            // with no restriction adds nothing to the query.
            string WhereSql = "";
            string JHTJ = "";
            string ZTTJ = "";
            string DJTQTJ1 = "";
            string DJTQTJTemp = "";
            string DJTQTJTemp1 = "";
            string DJTQTJTemp2 = "";
            string DJTQTJTemp3 = "";
            string DJTQTJTemp4 = "";
            string DJTQTJTemp5 = "";
            string DJTQTJTempHH = "";
            string DJTQTJTemp6 = "";
            // Uses the quoted BillType value, so the filter compares a.vchtype with the text the
            // caller passed in.
            if (BillType != "")
            {
                WhereSql = " and a.vchtype = '" + BillType + "'";
            }

            System.Data.DataTable dt;
            // The "Woolorder" value selects the order query, which reads DlyNdxOrder headers and
            // BakDlyOrder lines. Every other IsBusiness value takes the Dlyndx union query in the
            // else branch.
            if (IsBusiness.Trim() == "Woolorder")//销售订单
            {
                string DJTQTJTemp8 = "";

                string DJTQTJTemp9 = "";

                // A product filter cannot be applied on the header table, so it becomes an IN
                // subquery of vchcodes. Each vchcode qualifies when at least one BakDlyOrder line
                // has a PtypeId starting with PTypeID_. The subquery repeats the header filters
                // and the rights joins inside itself.
                if (PTypeID_.ToString() != "")
                {


                    // For the exact user ID "00000", no business-unit or product rights joins are
                    // added to the subquery.
                    if (UserID == "00000")
                    {
                        DJTQTJTemp3 = "  ";
                        DJTQTJTemp2 = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            DJTQTJTemp3 = "  ";
                        }
                        else
                        {
                            DJTQTJTemp3 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                            DJTQTJTemp8 = "  and wb.Etypeid='" + UserID + "' ";
                            // When both business-unit and stock rights are restricted, the stock
                            // join is added to the same fragment. The business-unit condition is
                            // appended to DJTQTJTemp8 a second time, which yields the same rows.
                            if (KNum != "1")
                            { DJTQTJTemp3 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  "; DJTQTJTemp8 = DJTQTJTemp8 + "  and wb.Etypeid='" + UserID + "'   and k.Etypeid='" + UserID + "'  "; }
                        }

                        if (PNum == "1")
                        {
                            DJTQTJTemp2 = "  ";
                        }
                        else
                        {
                            DJTQTJTemp2 = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            DJTQTJTemp8 = DJTQTJTemp8 + "  and kk.Etypeid='" + UserID + "' ";
                        }

                    }

                    // This check sits outside the "00000" test, so an ENum other than "1" adds the
                    // employee rights join even for that user.
                    if (ENum == "1")
                    {
                        DJTQTJTemp4 = "";
                    }
                    else
                    {
                        DJTQTJTemp4 = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        DJTQTJTemp5 = " and kE.Etypeid='" + UserID + "' ";
                    }


                    // Restricting on a LEFT JOINed rights table in WHERE keeps only rows that have
                    // a matching rights row. Example: with BNum "0" and UserID "00123", only bills
                    // whose btypeid is listed in Belrator_BRight for Etypeid '00123' survive.
                    // GROUP BY collapses several matching lines of one bill into a single vchcode.
                    DJTQTJTemp9 = " and  a.vchcode in (   select a.Vchcode from BakDlyOrder b " + DJTQTJTemp2 + ",DlyNdxOrder a   " + DJTQTJTemp4 + DJTQTJTemp3 + " where a.Vchcode=b.Vchcode and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (a.VchType='8'  or  a.VchType='7' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' " + DJTQTJTemp5 + "  and a.Date<='" + EndDate + "'  and a.AuditState='-1'  " + DJTQTJTemp8 + "   group by a.Vchcode) ";
                }
                // The delivery-date range on a.todate applies only when both bounds are given; one
                // bound alone is ignored. Like the bill dates, both bounds are inclusive.
                if (JHBeginDate != "" && JHEndDate != "")
                {
                    JHTJ = " and a.todate>='" + JHBeginDate + "' and a.todate<='" + JHEndDate + "'";
                }
                // ZT "0" asks for open orders: OrderOver='0' and no forced-completion marker
                // (强制完成) in Comment. Any other non-empty ZT matches OrderOver equal to ZT or a
                // comment that carries the marker. This mirrors the IsOver column computed in the
                // SELECT.
                if (ZT != "")
                {
                    if (ZT == "0")
                    {
                        ZTTJ = " and OrderOver='" + ZT + "'  and a.Comment not LIKE '%强制完成%'  ";
                    }
                    else
                    {
                        ZTTJ = " and (OrderOver='" + ZT + "'  or  a.Comment  LIKE '%强制完成%'  ) ";
                    }
                }

                // With DJTQ "0", only bills whose InputNo equals ETypeID2_ are listed; any other
                // DJTQ value adds no input-operator filter.
                if (DJTQ == "0")
                {
                    DJTQTJ1 = " and a.InputNo='" + ETypeID2_ + "' ";
                }

                // These assignments overwrite the fragments used by the subquery in DJTQTJTemp9,
                // now for the outer query. Here DJTQTJTemp3 always joins btype as c and
                // DJTQTJTemp2 always joins Stock as d, because the SELECT list reads c and d
                // columns.
                if (UserID == "00000")
                {
                    DJTQTJTemp3 = " left join  btype c on  a.btypeid=c.btypeId ";
                    DJTQTJTempHH = "";
                    DJTQTJTemp2 = " left join Stock d on  d.ktypeid=a.ktypeId ";
                    DJTQTJTemp6 = "";
                }
                else
                {
                    if (BNum == "1")
                    {
                        DJTQTJTemp3 = " left join  btype c on  a.btypeid=c.btypeId ";
                        DJTQTJTempHH = "";
                    }
                    else
                    {
                        // The business-unit rights join carries the Etypeid test in its ON clause,
                        // and DJTQTJTempHH repeats it in WHERE. The WHERE test is what drops bills
                        // that lack a rights row.
                        DJTQTJTemp3 = " left join  btype c on  a.btypeid=c.btypeId left join Belrator_BRight wb on c.btypeid=wb.RightID and wb.Etypeid='" + UserID + "' ";
                        DJTQTJTempHH = DJTQTJTempHH + "  and wb.Etypeid='" + UserID + "' ";
                    }

                    if (KNum == "1")
                    {
                        DJTQTJTemp2 = " left join Stock d on  d.ktypeid=a.ktypeId ";
                        DJTQTJTemp6 = "";
                    }
                    else
                    {
                        DJTQTJTemp2 = " left join Stock d on  d.ktypeid=a.ktypeId left join Belrator_KRight k on d.ktypeid=k.RightID  ";
                        DJTQTJTemp6 = "  and k.Etypeid ='" + UserID + "' ";
                    }
                    if (ENum == "1")
                    {
                        DJTQTJTemp4 = "";
                    }
                    else
                    {
                        DJTQTJTemp4 = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        DJTQTJTemp5 = " and kE.Etypeid='" + UserID + "' ";
                    }

                }
                // IsOver is 1 when the comment holds the forced-completion marker or orderover is
                // '1', and 0 otherwise. BillDate is formatted by style 121 truncated to ten
                // characters, giving yyyy-mm-dd.
                strSql.Append(" select case when a.Comment like '%强制完成%' then 1 when a.orderover='1' then 1 else  0 end IsOver, a.vchcode BillNumberID,a.Number BillCode,a.vchtype BillTypeID,e.vname BillType,  CONVERT(varchar(10),a.date,121) BillDate,c.btypeid btypeid,   isnull(c.busercode,'')as BTypeCode,isnull(c.bfullname,'')as BTypeName, ");
                strSql.Append("  isnull(f.eusercode,'') as ETypeCode,isnull(f.efullname,'') as ETypeName,isnull(d.kusercode,'') as KTypeCode,   isnull(d.kfullname,'')as KTypeName,DE.dusercode DTypeCode,DE.dfullname DTypeName,g.efullname UserName,a.summary Comment,a.comment as Summary,  ");
                // Total is returned as text with eight decimals, so a sum of 12.5 comes back as
                // "12.50000000".
                strSql.Append(" CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( b.Total as decimal(22,8)) as varchar(200)) END as Total   ");
                // Derived table b sums discounttotal over each order's lines, giving one row per
                // Vchcode. The employee rights join and its condition (DJTQTJTemp4 and
                // DJTQTJTemp5) are applied inside b. The old-style comma joins with Vchtype and
                // employee g require a matching bill type and input operator, or the bill is
                // dropped.
                strSql.Append(" from (select b.Vchcode,SUM(b.discounttotal)as Total FROM DlyNdxOrder a  " + DJTQTJTemp4 + "  ,BakDlyOrder b where a.Vchcode=b.Vchcode  " + DJTQTJTemp5 + " group by b.Vchcode ) b,Vchtype e ,employee g,DlyNdxOrder a left join employee f on  f.etypeid=a.etypeid left join Department DE on a.deptid=DE.dtypeId ");
                strSql.Append(" " + DJTQTJTemp3 + DJTQTJTemp2 + "where a.vchcode=b.vchcode and a.vchtype=e.vchtype  and g.etypeid=a.InputNo " + DJTQTJ1 + " and a.btypeid like '" + BTypeID_ + "%'   ");
                strSql.Append(" and a.ktypeid like '" + KTypeID_ + "%'  and a.etypeid like '" + ETypeID_ + "%'  AND a.deptid like '" + DTypeID_ + "%' ");
                strSql.Append(" and a.Number like '" + BillCode + "%' " + WhereSql + " and a.summary like  '" + Comment + "%' " + JHTJ + ZTTJ);
                strSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'      ");
                // The outer Total column is text, so the cast in OrderBy is replaced with b.Total,
                // which sorts on the numeric sum. Only vchtype '7' or '8' with AuditState '-1' is
                // listed, and DJTQTJTemp9 adds the product subquery when PTypeID_ is set.
                strSql.Append(" and (a.vchtype='7' or a.vchtype='8')  and a.AuditState='-1'    " + DJTQTJTempHH + DJTQTJTemp6 + "  " + DJTQTJTemp9 + "       " + OrderBy.Replace("cast(Total as DECIMAL(10,2))", "b.Total"));
            }
            else
            {
                string DJTQTJ = "";

                // Draft is compared with a.draft in every union part below. Only "Woolprocess" (2)
                // and "Wooldraft" (1) replace the initial value.
                string Draft = "aabbccdd";
                // For "Woolprocess", DJTQTJ adds a RedOld='F' test; each union part already
                // contains the same condition.
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    Draft = "2"; 
                    DJTQTJ = " and  a.RedOld='F' ";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    Draft = "1";                  
                }
                // Same product-filter pattern as the order branch, but here the rights conditions
                // go into DJTQTJTempHH. DJTQTJTemp feeds the first union part and DJTQTJTemp1
                // feeds the last one. For IsBusiness values other than the two known ones, both
                // stay empty and no product restriction applies.
                if (PTypeID_.ToString() != "")
                {
                    if (UserID == "00000")
                    {
                        DJTQTJTemp3 = "  ";
                        DJTQTJTemp2 = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            DJTQTJTemp3 = "  ";
                        }
                        else
                        {
                            DJTQTJTemp3 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID ";
                            DJTQTJTempHH = " and wb.Etypeid='" + UserID + "'  ";
                            if (KNum != "1")
                            {
                                DJTQTJTemp3 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID   ";
                                DJTQTJTempHH = DJTQTJTempHH + "  and wb.Etypeid='" + UserID + "' and k.Etypeid='" + UserID + "'  ";
                            }
                        }

                        if (PNum == "1")
                        {
                            DJTQTJTemp2 = "  ";
                        }
                        else
                        {
                            DJTQTJTemp2 = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            DJTQTJTempHH = DJTQTJTempHH + " and kk.Etypeid='" + UserID + "' ";
                        }

                        if (ENum == "1")
                        {
                            DJTQTJTemp4 = "";
                        }
                        else
                        {
                            DJTQTJTemp4 = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            DJTQTJTemp5 = " and kE.Etypeid='" + UserID + "' ";
                        }


                    }
                    // This test runs after Draft is already set above, so reassigning Draft here
                    // does not change its value.
                    if (IsBusiness.Trim() == "Woolprocess")
                    {
                        Draft = "2";
                        // Process bills may carry their lines in Dlysale or Dlybuy, so the vchcode
                        // list is a UNION ALL of both detail tables, each with its own vchtype
                        // list. Duplicates in the IN list do not change the result.
                        DJTQTJTemp = " and  a.vchcode in (   select a.Vchcode from Dlysale b " + DJTQTJTemp2 + ",DlyNdx a " + DJTQTJTemp4 + DJTQTJTemp3 + " where a.vchcode=b.vchcode and  a.draft='" + Draft + "' and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (  a.vchtype='45' or a.vchtype='11'   or a.vchtype='158' or a.vchtype='142' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'    " + DJTQTJTempHH + DJTQTJTemp5 + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode    union all select a.Vchcode from Dlybuy b " + DJTQTJTemp2 + ",DlyNdx a " + DJTQTJTemp4 + DJTQTJTemp3 + " where a.vchcode=b.vchcode and  a.draft='" + Draft + "' and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (   a.vchtype='34' or a.vchtype='6'      or a.vchtype='158'  or a.vchtype='143'     )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'    " + DJTQTJTempHH + DJTQTJTemp5 + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode   ) ";
                        // Feeds the last union part (vchtype 17, 139, 12 and similar), whose lines
                        // are read from DlyOther.
                        DJTQTJTemp1 = " and  a.vchcode in (   select a.Vchcode from DlyOther b " + DJTQTJTemp2 + ",DlyNdx a " + DJTQTJTemp4 + DJTQTJTemp3 + " where a.vchcode=b.vchcode and  a.draft='" + Draft + "' and  b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (a.vchtype='17' or  a.vchtype='139' or  a.vchtype='12' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'    " + DJTQTJTempHH + DJTQTJTemp5 + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode) ";

                    }
                    else if (IsBusiness.Trim() == "Wooldraft")
                    {

                        Draft = "1";
                       
                                // For drafts, both vchcode lists read their lines from BakDly and
                                // differ only in the vchtype lists they accept.
                                DJTQTJTemp = " and  a.vchcode in (   select a.Vchcode from BakDly b " + DJTQTJTemp2 + ",DlyNdx a " + DJTQTJTemp4 + DJTQTJTemp3 + " where a.vchcode=b.vchcode and  a.draft='" + Draft + "' and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='6' or a.vchtype='158' or a.vchtype='142' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'    " + DJTQTJTempHH + DJTQTJTemp5 + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode) ";
                                DJTQTJTemp1 = " and  a.vchcode in (   select a.Vchcode from BakDly b " + DJTQTJTemp2 + ",DlyNdx a " + DJTQTJTemp4 + DJTQTJTemp3 + " where a.vchcode=b.vchcode and  a.draft='" + Draft + "' and  b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (a.vchtype='17' or  a.vchtype='139' or  a.vchtype='12' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'    " + DJTQTJTempHH + DJTQTJTemp5 + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode) ";
                            
                               
                    }
                }
                // Same input-operator filter as in the order branch.
                if (DJTQ == "0")
                {
                    DJTQTJ1 = " and a.InputNo='" + ETypeID2_ + "' ";
                }


                // These fragments are reassigned for the main union after the subqueries have
                // captured their earlier values. c and d must be joined here because the SELECT
                // lists of the first and last parts read btype and Stock columns.
                if (UserID == "00000")
                {
                    DJTQTJTemp3 = " left join  btype c on  a.btypeid=c.btypeId ";
                    DJTQTJTempHH = "";
                    DJTQTJTemp2 = " left join Stock d on  d.ktypeid=a.ktypeId ";
                    DJTQTJTemp6 = "";
                }
                else
                {
                    if (BNum == "1")
                    {
                        DJTQTJTemp3 = " left join  btype c on  a.btypeid=c.btypeId ";
                        DJTQTJTempHH = "";
                    }
                    else
                    {
                        DJTQTJTemp3 = " left join  btype c on  a.btypeid=c.btypeId left join Belrator_BRight wb on c.btypeid=wb.RightID  ";
                        DJTQTJTempHH = " and wb.Etypeid='" + UserID + "' ";
                    }

                    if (KNum == "1")
                    {
                        DJTQTJTemp2 = " left join Stock d on  d.ktypeid=a.ktypeId ";
                        DJTQTJTemp6 = "";
                    }
                    else
                    {
                        DJTQTJTemp2 = " left join Stock d on  d.ktypeid=a.ktypeId left join Belrator_KRight k on d.ktypeid=k.RightID   ";
                        DJTQTJTemp6 = "  and k.Etypeid='" + UserID + "' ";
                    }
                    if (ENum == "1")
                    {
                        DJTQTJTemp4 = "";
                    }
                    else
                    {
                        DJTQTJTemp4 = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        DJTQTJTemp5 = " and kE.Etypeid='" + UserID + "' ";
                    }

                }
                // The parts are wrapped in derived table AA so that a single ORDER BY applies to
                // the combined rows. The sort can use the Total and BillDate aliases, and the cast
                // in OrderBy turns the text Total back into a number. Every part must keep the
                // same column count and order, or UNION ALL fails.
                strSql.Append(" SELECT * FROM( ");
                strSql.Append(" select a.vchcode BillNumberID,c.btypeId btypeid,a.Number BillCode,a.vchtype BillTypeID,e.vname BillType,  CONVERT(varchar(10),a.date,121) BillDate,   isnull(c.busercode,'')as BTypeCode,isnull(c.bfullname,'')as BTypeName, ");
                strSql.Append("  isnull(f.eusercode,'') as ETypeCode,isnull(f.efullname,'') as ETypeName,isnull(d.kusercode,'') as KTypeCode,   isnull(d.kfullname,'')as KTypeName,DE.dusercode DTypeCode,DE.dfullname DTypeName,g.efullname UserName,a.summary Comment,a.comment as Summary,  ");
                strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total   ");
                strSql.Append(" from Vchtype e ,employee g,Dlyndx a " + DJTQTJTemp4 + " left join employee f on  f.etypeid=a.etypeid left join Department DE on a.deptid=DE.dtypeId ");
                strSql.Append(" " + DJTQTJTemp3 + " ");
                strSql.Append(" " + DJTQTJTemp2 + " where  a.vchtype=e.vchtype  and g.etypeid=a.InputNo and a.btypeid like '" + BTypeID_ + "%' AND a.deptid like '" + DTypeID_ + "%'  ");
                strSql.Append(" and draft='" + Draft + "'  " + DJTQTJ + "  and a.RedOld='F'  and a.ktypeid like '" + KTypeID_ + "%'  " + DJTQTJ1 + "   and a.etypeid like '" + ETypeID_ + "%' ");
                strSql.Append(" and a.Number like '" + BillCode + "%' " + WhereSql + DJTQTJTemp5 + " and a.summary like  '" + Comment + "%' ");
                strSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  ");
                // The trailing "union all" is always emitted, so some part must follow. Either the
                // part under the next condition or the last part provides it.
                strSql.Append(" and  ( a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='6' or a.vchtype='158' or a.vchtype='142' or a.vchtype='143'   )" + DJTQTJTempHH + DJTQTJTemp6 + DJTQTJTemp + "  union all ");

                // This part is included only without a product filter, since it has no vchcode
                // subquery to restrict it. It omits the Stock join and returns blank KTypeCode and
                // KTypeName, so only the business-unit condition in DJTQTJTempHH applies and not
                // the stock one in DJTQTJTemp6.
                if (PTypeID_.ToString() == "")
                {
                    strSql.Append(" select a.vchcode BillNumberID,c.btypeId btypeid,a.Number BillCode,a.vchtype BillTypeID,e.vname BillType,  CONVERT(varchar(10),a.date,121) BillDate,   isnull(c.busercode,'')as BTypeCode,isnull(c.bfullname,'')as BTypeName, ");
                    strSql.Append("  isnull(f.eusercode,'') as ETypeCode,isnull(f.efullname,'') as ETypeName,'' as KTypeCode, '' as KTypeName,DE.dusercode DTypeCode,DE.dfullname DTypeName,g.efullname UserName,a.summary Comment,a.comment as Summary,  ");
                    strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total   ");
                    strSql.Append(" from Vchtype e ,employee g,Dlyndx a  " + DJTQTJTemp4 + "   left join employee f on  f.etypeid=a.etypeid left join Department DE on a.deptid=DE.dtypeId ");
                    strSql.Append(" " + DJTQTJTemp3 + " where  a.vchtype=e.vchtype  and g.etypeid=a.InputNo and a.btypeid like '" + BTypeID_ + "%' AND a.deptid like '" + DTypeID_ + "%'  ");
                    strSql.Append(" and draft='" + Draft + "'  " + DJTQTJ + "  and a.RedOld='F'  and a.ktypeid like '" + KTypeID_ + "%'  " + DJTQTJ1 + "   and a.etypeid like '" + ETypeID_ + "%' ");
                    strSql.Append(" and a.Number like '" + BillCode + "%' " + WhereSql + DJTQTJTemp5 + " and a.summary like  '" + Comment + "%' ");
                    strSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  and ");
                    strSql.Append(" ( a.vchtype='66' or a.vchtype='4' or a.vchtype='35' or a.vchtype='36' or a.vchtype='93'  ) " + DJTQTJTempHH + "   union all ");
                }
                // Unlike the first part, btypeid is taken from a.btypeid, so bills with no
                // matching btype row still show their ID. BTypeCode and BTypeName come back empty
                // through isnull.
                strSql.Append(" select a.vchcode BillNumberID,a.btypeid  btypeid,a.Number BillCode,a.vchtype BillTypeID,e.vname BillType,  CONVERT(varchar(10),a.date,121) BillDate, isnull(c.busercode,'')as BTypeCode,isnull(c.bfullname,'')as BTypeName, ");
                strSql.Append("  isnull(f.eusercode,'') as ETypeCode,isnull(f.efullname,'') as ETypeName,isnull(d.kusercode,'') as KTypeCode,   isnull(d.kfullname,'')as KTypeName,DE.dusercode DTypeCode,DE.dfullname DTypeName,g.efullname UserName,a.summary Comment,a.comment as Summary,  ");
                strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total   ");
                strSql.Append(" from Vchtype e ,employee g,Dlyndx a   " + DJTQTJTemp4 + "  left join employee f on  f.etypeid=a.etypeid left join Department DE on a.deptid=DE.dtypeId " + DJTQTJTemp3);
                strSql.Append(" " + DJTQTJTemp2 + " where  a.vchtype=e.vchtype  and g.etypeid=a.InputNo and a.btypeid like '" + BTypeID_ + "%'  AND a.deptid like '" + DTypeID_ + "%' ");
                strSql.Append(" and draft='" + Draft + "'  " + DJTQTJ + "  and a.RedOld='F'  and a.ktypeid like '" + KTypeID_ + "%'  " + DJTQTJ1 + "   and a.etypeid like '" + ETypeID_ + "%' ");
                strSql.Append(" and a.Number like '" + BillCode + "%' " + WhereSql + DJTQTJTemp5 + " and a.summary like  '" + Comment + "%' " + DJTQTJTempHH);
                strSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' " + DJTQTJTemp1);
                strSql.Append(" and (a.vchtype='17' or  a.vchtype='139' or  a.vchtype='126'  or  a.vchtype='12') " + DJTQTJTemp6 + " ");
                // AA closes the derived table and OrderBy is appended unchanged. In the first two
                // cases OrderBy casts the text Total to DECIMAL(10,2) for sorting.
                strSql.Append(" )AA        " + OrderBy);
            }
            dt = new DataTable();

            // The finished SQL text and a new empty DataTable are passed to the helper that
            // getDbHelper returns for DbName. Its result is returned directly.
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal:
        /// O'Neil becomes O''Neil. A null value is returned as null.
        /// </summary>
        private static string QuoteSafe(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
