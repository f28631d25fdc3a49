/*
 * Builds SQL Server query text for the dealer reports on the phone interface and runs it against
 * the database named by DbName through the shared helper's sql_table call. Each report escapes its
 * text parameters with EscapeSqlValue, then concatenates them into the query as quoted literals,
 * usually as prefix LIKE filters. Optional clauses are held in small string fragments that stay
 * empty when unused, so they can be appended unconditionally. The bill report also reads the
 * permission flags PNum and BNum, which getUserPower fills and which the partner-balance reports
 * later read as instance members.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using DBUtility.DBManager;
using Model;
namespace DBUtility.PhoneInterface
{
    public partial class LanriRix: BasePhoneInterface
    {
        /// <summary>
        /// 获取报表单据
        /// </summary>
        /// <param name="IsBusiness">是否业务、采购OR批发  Belrator_retailsale</param>
        public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // getUserPower fills the permission flags by reference for this database and user
            // before any clause is built, because the product-rights join below depends on PNum.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // The lookup's BNum, KNum and ENum are replaced with "1" here, so only PNum from
            // getUserPower changes the query text in this method.
            BNum = "1"; KNum = "1"; ENum = "1";
            // Every value that ends up inside a quoted SQL literal is escaped first. Escaping only
            // doubles single quotes, so % and _ typed by the caller still act as wildcards in the
            // LIKE filters.
            BTypeID_ = EscapeSqlValue(BTypeID_);
            ETypeID_ = EscapeSqlValue(ETypeID_);
            ETypeID2_ = EscapeSqlValue(ETypeID2_);
            KTypeID_ = EscapeSqlValue(KTypeID_);
            DTypeID_ = EscapeSqlValue(DTypeID_);
            BillCode = EscapeSqlValue(BillCode);
            BillType = EscapeSqlValue(BillType);
            Comment = EscapeSqlValue(Comment);
            BeginDate = EscapeSqlValue(BeginDate);
            EndDate = EscapeSqlValue(EndDate);
            JHBeginDate = EscapeSqlValue(JHBeginDate);
            JHEndDate = EscapeSqlValue(JHEndDate);
            ZT = EscapeSqlValue(ZT);
            UserID = EscapeSqlValue(UserID);
            PTypeID_ = EscapeSqlValue(PTypeID_);
            StringBuilder strSql = new StringBuilder();
            string orderby = "";
            // Only SortID "3", "4" and "5" produce an ORDER BY. Any other value, or null, leaves
            // orderby empty and the row order is whatever the server returns.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")//总额降序
                {
                    // Total is selected as a varchar, so it is cast back to a number to sort. For
                    // example, "9.00" and "10.00" would sort as text with "10.00" first, but as
                    // decimals 9 comes before 10. DECIMAL(10,2) holds up to eight digits before
                    // the point.
                    orderby = " order by cast(Total as DECIMAL(10,2)) desc " + " ";
                }
                else if (SortID.ToString().Trim() == "4")//总额升序
                {
                    orderby = " order by cast(Total as DECIMAL(10,2)) asc " + " ";
                }
                else if (SortID.ToString().Trim() == "5")//日期降序
                {
                    orderby = " order by BillDate " + "  desc " + " ";
                }
            }
            // Each fragment below is either empty or a complete clause beginning with a space,
            // such as " and ..." or " left join ...". An empty fragment adds nothing when it is
            // concatenated, so the queries can append all of them in fixed positions.
            string usernum = "";
            string ynum = "";
            string ynum2 = "";
            string ynum3 = "";
            string ynum4 = "";
            string ynum5 = "";
            string ynum6 = "";
            string ynum7 = "";
            string ynum8 = "";
            string ynum9 = "";
            string ynum10 = "";
            string ynum11 = "";
            //VchcodeID=11 是购货合同   //=6 是购货订单 //=34 购货
            //VchcodeID=35 是销售报价   //=36 是销售合同 //=66 削售订单//=4是销售
            if (BillType != "")
            {
                // A non-empty BillType narrows every branch to that single vchtype, on top of the
                // fixed type lists each branch already applies.
                ynum7 = " and a.vchtype = '" + BillType + "'";
            }

            DataTable myTable;
            // The "Woolorder" report reads order headers from DlyNdxOrder and sums order lines
            // from BakDlyOrder. Every other IsBusiness value takes the else branch over Dlyndx.
            // IsBusiness must not be null, because Trim is called on it.
            if (IsBusiness.Trim() == "Woolorder")//如果是业务查询调入DlyNdxOrder表
            {
                string ynum_2 = "";
                string ynum_3 = "";
                // The product filter applies only when a product ID prefix is given. It becomes an
                // IN subquery over order lines, so a bill is kept when at least one of its lines
                // matches the prefix.
                if (PTypeID_.ToString() != "")
                {
                    // User "00000" gets no rights join and no rights clause, so every matching
                    // product passes.
                    if (UserID == "00000")
                    {
                        ynum9 = "  ";
                        ynum10 = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {

                            ynum9 = "  ";
                        }

                        if (PNum == "1")
                        {

                            ynum10 = "  ";
                        }
                        else
                        {
                            // When PNum is not "1", products are joined to Belrator_DealerspRight
                            // and must carry a right row for this user. The join and its Etypeid
                            // condition are built together so the subquery alias kk exists.
                            ynum10 = " left join Belrator_DealerspRight kk on b.PtypeId=kk.RightID   ";
                            ynum_2 = ynum_2 + "  and kk.Etypeid='" + UserID + "' ";
                        }
                    }


                    // The subquery repeats the header filters, limits them to AuditState '-1' and
                    // vchtype 7 or 8, and groups by Vchcode so that each bill appears once in the
                    // IN list. It is built now, before ynum9 and ynum10 are reused further down.
                    ynum_3 = " and  a.vchcode in (   select a.Vchcode from BakDlyOrder b " + ynum10 + ",DlyNdxOrder a   " + ynum + ynum9 + " where a.Vchcode=b.Vchcode " + " and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (a.VchType='8'  or  a.VchType='7' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' " + ynum2 + "  and a.Date<='" + EndDate + "' and a.AuditState='-1' " + ynum_2 + "   group by a.Vchcode) ";

                }

                // The todate range is applied only when both ends are given. A single bound is
                // ignored.
                if (JHBeginDate != "" && JHEndDate != "")
                {
                    ynum5 = " and a.todate>='" + JHBeginDate + "' and a.todate<='" + JHEndDate + "'";
                }

                if (ZT != "")
                {
                    // ZT "0" keeps open orders that also lack the forced-completion marker in
                    // Comment. Any other non-empty ZT keeps orders whose OrderOver equals ZT or
                    // whose Comment carries that marker.
                    if (ZT == "0")//未结案
                    {

                        ynum6 = " and OrderOver='" + ZT + "'  and a.Comment not LIKE '%强制完成%'  ";
                    }
                    else//已结案
                    {
                        ynum6 = " and (OrderOver='" + ZT + "'  or  a.Comment  LIKE '%强制完成%'  ) ";
                    }

                }
                // DJTQ "0" restricts the report to bills entered by ETypeID2_ (InputNo). Any other
                // value leaves out the entry-person filter.
                if (DJTQ == "0")//单据条趣
                {
                    ynum8 = " and a.InputNo='" + ETypeID2_ + "' ";
                }

                // ynum9 and ynum10 are reassigned here as the customer and stock joins of the main
                // query. This is only correct because the product subquery has already been
                // concatenated from their earlier values.
                ynum9 = " left join  btype c on  a.btypeid=c.btypeId ";
                ynum3 = "";
                ynum10 = " left join Stock d on  d.ktypeid=a.ktypeId ";
                ynum11 = "";
                strSql.Append(" select a.vchcode BillNumberID,a.Number BillCode,a.vchtype BillTypeID,e.vname BillType,  CONVERT(varchar(10),a.date,121) BillDate,c.btypeid btypeid,   isnull(c.busercode,'')as BTypeCode,isnull(c.bfullname,'')as BTypeName, ");
                strSql.Append("  isnull(f.eusercode,'') as ETypeCode,isnull(f.efullname,'') as ETypeName,isnull(d.kusercode,'') as KTypeCode,   isnull(d.kfullname,'')as KTypeName,DE.dusercode DTypeCode,DE.dfullname DTypeName,g.efullname UserName,a.summary Comment,a.comment as Summary,  ");
                // Both CASE branches produce the same expression, so Total always comes back as a
                // varchar rounded to two decimals rather than as a number.
                strSql.Append(" CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( b.Total as decimal(18,2)) as varchar(20)) END as Total   ");
                // Derived table b sums discounttotal per Vchcode over every order line, so Total
                // reflects the whole bill even when the product filter matched only one line.
                strSql.Append(" from (select b.Vchcode,SUM(b.discounttotal)as Total FROM DlyNdxOrder a  " + ynum + "  ,BakDlyOrder b where a.Vchcode=b.Vchcode group by b.Vchcode ) b,Vchtype e ,employee g,DlyNdxOrder a left join employee f on  f.etypeid=a.etypeid left join Department DE on a.deptid=DE.dtypeId ");
                strSql.Append(" " + ynum9 + ynum10 + "where a.vchcode=b.vchcode and a.vchtype=e.vchtype  and g.etypeid=a.InputNo " + ynum8 + ynum2 + " and a.btypeid like '" + BTypeID_ + "%'   ");
                strSql.Append(" and a.ktypeid like '" + KTypeID_ + "%'  and a.etypeid like '" + ETypeID_ + "%'  AND a.deptid like '" + DTypeID_ + "%' ");
                strSql.Append(" and a.Number like '" + BillCode + "%' " + ynum7 + " and a.summary like  '" + Comment + "%' " + ynum5 + ynum6);
                strSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'      ");
                // In this single-level query, ORDER BY on the alias expression is rewritten to the
                // numeric b.Total, so sorting does not depend on the varchar Total column.
                strSql.Append(" and (a.vchtype='7' or a.vchtype='8') " + ynum3 + ynum11 + "  " + ynum_3 + "       " + orderby.Replace("cast(Total as DECIMAL(10,2))", "b.Total"));//销售才有已核销集合 
            }
            else//如果是采购或批发查询调入Dlybuy表 Dlysale表
            {

                // ys is the value compared with Dlyndx.draft in every part below: "2" for
                // "Woolprocess" and "1" for "Wooldraft". Any other IsBusiness leaves the initial
                // literal in place, and the draft filters then compare against that.
                string ys = "aabbccdd";
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    ys = "2";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    ys = "1";
                }

                // When a product prefix is given, usernum and ynum4 become IN subqueries over the
                // line tables. If IsBusiness is neither "Woolprocess" nor "Wooldraft", both stay
                // empty and no product restriction is applied.
                if (PTypeID_.ToString() != "")
                {
                    if (UserID == "00000")
                    {
                        ynum9 = "  ";
                        ynum10 = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {

                            ynum9 = "  ";
                        }

                        if (PNum == "1")
                        {

                            ynum10 = "  ";
                        }
                        else
                        {
                            ynum10 = " left join Belrator_DealerspRight kk on b.PtypeId=kk.RightID   ";

                            // The rights condition is collected in ynum3 so that each product
                            // subquery below can include it. ynum3 is cleared again before the
                            // main SELECT is assembled.
                            ynum3 = ynum3 + " and kk.Etypeid='" + UserID + "' ";
                        }
                    }
                 

                    if (IsBusiness.Trim() == "Woolprocess")
                    {

                        ys = "2";
                        // For "Woolprocess", the bills in the first union part are matched through
                        // two line tables: Dlysale for one set of vchtypes and Dlybuy for another.
                        // The two results are combined with union all inside one IN list, so
                        // duplicates do no harm.
                        usernum = " and  a.vchcode in (   select a.Vchcode from Dlysale b " + ynum10 + ",DlyNdx a " + ynum + ynum9 + " where a.vchcode=b.vchcode and  a.draft='" + ys + "' and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (  a.vchtype='45' or a.vchtype='11'  " + " or a.vchtype='158' or a.vchtype='142' " + ")  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'    " + ynum3 + ynum2 + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode" +
                                  "    union all select a.Vchcode from Dlybuy b " + ynum10 + ",DlyNdx a " + ynum + ynum9 + " where a.vchcode=b.vchcode and  a.draft='" + ys + "' and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (   a.vchtype='34' or a.vchtype='6' " + "     or a.vchtype='158'  or a.vchtype='143' " + "    )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'    " + ynum3 + ynum2 + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode" +
                                  "   ) ";

                        // ynum4 is the product subquery for the third union part. It matches lines
                        // in DlyOther for vchtype 17, 139 or 12.
                        ynum4 = " and  a.vchcode in (   select a.Vchcode from DlyOther b " + ynum10 + ",DlyNdx a " + ynum + ynum9 + " where a.vchcode=b.vchcode and  a.draft='" + ys + "' and  b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (a.vchtype='17' or  a.vchtype='139' or  a.vchtype='12' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'    " + ynum3 + ynum2 + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode) ";






                    }
                    else if (IsBusiness.Trim() == "Wooldraft")
                    {
                        ys = "1";
                        // For "Wooldraft", both product subqueries match lines in BakDly instead
                        // of the per-kind line tables. They use the same vchtype sets as the
                        // corresponding union parts.
                        usernum = " and  a.vchcode in (   select a.Vchcode from BakDly b " + ynum10 + ",DlyNdx a " + ynum + ynum9 + " where a.vchcode=b.vchcode and  a.draft='" + ys + "' and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='6' or a.vchtype='158' or a.vchtype='142' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'    " + ynum3 + ynum2 + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode) ";

                        ynum4 = " and  a.vchcode in (   select a.Vchcode from BakDly b " + ynum10 + ",DlyNdx a " + ynum + ynum9 + " where a.vchcode=b.vchcode and  a.draft='" + ys + "' and  b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (a.vchtype='17' or  a.vchtype='139' or  a.vchtype='12' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ + "%'    " + ynum3 + ynum2 + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode) ";


                    }


                }

                if (DJTQ == "0")//单据条趣
                {
                    ynum8 = " and a.InputNo='" + ETypeID2_ + "' ";
                }
                // These resets turn ynum9 and ynum10 into the customer and stock joins and clear
                // ynum3. The product subqueries built above keep the rights join and clause they
                // were built with.
                ynum9 = " left join  btype c on  a.btypeid=c.btypeId ";
                ynum3 = "";
                ynum10 = " left join Stock d on  d.ktypeid=a.ktypeId ";
                ynum11 = "";










                // The union is wrapped in a derived table AA so that a single ORDER BY can sort
                // all parts by the Total column alias.
                strSql.Append(" SELECT * FROM( ");






                strSql.Append(" select a.vchcode BillNumberID,c.btypeId btypeid,a.Number BillCode,a.vchtype BillTypeID,e.vname BillType,  CONVERT(varchar(10),a.date,121) BillDate,   isnull(c.busercode,'')as BTypeCode,isnull(c.bfullname,'')as BTypeName, ");
                strSql.Append("  isnull(f.eusercode,'') as ETypeCode,isnull(f.efullname,'') as ETypeName,isnull(d.kusercode,'') as KTypeCode,   isnull(d.kfullname,'')as KTypeName,DE.dusercode DTypeCode,DE.dfullname DTypeName,g.efullname UserName,a.summary Comment,a.comment as Summary,  ");
                strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.Total as decimal(18,2)) as varchar(20)) END as Total   ");
                strSql.Append(" from Vchtype e ,employee g,Dlyndx a " + ynum + " left join employee f on  f.etypeid=a.etypeid left join Department DE on a.deptid=DE.dtypeId ");
                strSql.Append(" " + ynum9 + " ");
                strSql.Append(" " + ynum10 + " where  a.vchtype=e.vchtype  and g.etypeid=a.InputNo and a.btypeid like '" + BTypeID_ + "%' AND a.deptid like '" + DTypeID_ + "%'  ");
                // Every part keeps only rows with draft equal to ys and RedOld 'F', in addition to
                // the shared prefix filters. An empty parameter becomes LIKE '%', which matches
                // any non-null value but not NULL.
                strSql.Append(" and draft='" + ys + "' and a.RedOld='F'  and a.ktypeid like '" + KTypeID_ + "%'  " + ynum8 + "   and a.etypeid like '" + ETypeID_ + "%' ");
                strSql.Append(" and a.Number like '" + BillCode + "%' " + ynum7 + ynum2 + " and a.summary like  '" + Comment + "%' ");
                strSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  ");
                // The first part returns the types from the first list with customer and stock
                // names, restricted by usernum when a product prefix was given. It ends with union
                // all, so a following part must always be appended.
                strSql.Append(" and  ( a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='6' or a.vchtype='158' or a.vchtype='142' or a.vchtype='143'   )" + ynum3 + ynum11 + usernum + "  union all ");
                // The second part, for vchtype 66, 4, 35 and 36, is added only without a product
                // prefix, so bills of these types never appear in product-filtered results. It
                // returns empty stock columns and has no stock join.
                if (PTypeID_.ToString() == "")//服务单来源于服务
                {

                    strSql.Append(" select a.vchcode BillNumberID,c.btypeId btypeid,a.Number BillCode,a.vchtype BillTypeID,e.vname BillType,  CONVERT(varchar(10),a.date,121) BillDate,   isnull(c.busercode,'')as BTypeCode,isnull(c.bfullname,'')as BTypeName, ");
                    strSql.Append("  isnull(f.eusercode,'') as ETypeCode,isnull(f.efullname,'') as ETypeName,'' as KTypeCode, '' as KTypeName,DE.dusercode DTypeCode,DE.dfullname DTypeName,g.efullname UserName,a.summary Comment,a.comment as Summary,  ");
                    strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.Total as decimal(18,2)) as varchar(20)) END as Total   ");
                    strSql.Append(" from Vchtype e ,employee g,Dlyndx a  " + ynum + "   left join employee f on  f.etypeid=a.etypeid left join Department DE on a.deptid=DE.dtypeId ");
                    strSql.Append(" " + ynum9 + " where  a.vchtype=e.vchtype  and g.etypeid=a.InputNo and a.btypeid like '" + BTypeID_ + "%' AND a.deptid like '" + DTypeID_ + "%'  ");
                    strSql.Append(" and draft='" + ys + "' and a.RedOld='F'  and a.ktypeid like '" + KTypeID_ + "%'  " + ynum8 + "   and a.etypeid like '" + ETypeID_ + "%' ");
                    strSql.Append(" and a.Number like '" + BillCode + "%' " + ynum7 + ynum2 + " and a.summary like  '" + Comment + "%' ");
                    strSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  and ");
                    strSql.Append(" ( a.vchtype='66' or a.vchtype='4' or a.vchtype='35' or a.vchtype='36'  ) " + ynum3 + "   union all ");


                }


                // The third part always runs. It returns empty customer columns and joins only
                // stock (ynum10), because customer join ynum9 is left out here.
                strSql.Append(" select a.vchcode BillNumberID,'' btypeid,a.Number BillCode,a.vchtype BillTypeID,e.vname BillType,  CONVERT(varchar(10),a.date,121) BillDate, '' as BTypeCode,'' as BTypeName, ");
                strSql.Append("  isnull(f.eusercode,'') as ETypeCode,isnull(f.efullname,'') as ETypeName,isnull(d.kusercode,'') as KTypeCode,   isnull(d.kfullname,'')as KTypeName,DE.dusercode DTypeCode,DE.dfullname DTypeName,g.efullname UserName,a.summary Comment,a.comment as Summary,  ");
                strSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.Total as decimal(18,2)) as varchar(20)) END as Total   ");
                strSql.Append(" from Vchtype e ,employee g,Dlyndx a   " + ynum + "  left join employee f on  f.etypeid=a.etypeid left join Department DE on a.deptid=DE.dtypeId ");
                strSql.Append(" " + ynum10 + " where  a.vchtype=e.vchtype  and g.etypeid=a.InputNo and a.btypeid like '" + BTypeID_ + "%'  AND a.deptid like '" + DTypeID_ + "%' ");
                strSql.Append(" and draft='" + ys + "' and a.RedOld='F'  and a.ktypeid like '" + KTypeID_ + "%'  " + ynum8 + "   and a.etypeid like '" + ETypeID_ + "%' ");
                strSql.Append(" and a.Number like '" + BillCode + "%' " + ynum7 + ynum2 + " and a.summary like  '" + Comment + "%' ");
                // ynum4 applies the DlyOther or BakDly product subquery to this part when one was
                // built.
                strSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' " + ynum4);
                strSql.Append(" and (a.vchtype='17' or  a.vchtype='139'  or  a.vchtype='12') " + ynum11 + " ");
                // orderby is used unchanged here. Its cast of Total back to DECIMAL(10,2) sorts
                // the varchar alias of AA numerically.
                strSql.Append(" )AA        " + orderby);//销售才有已核销集合
            }
            myTable = new DataTable();
            // The query text is run through the helper for DbName, and the resulting DataTable is
            // returned to the caller.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), myTable);
         
        }
     
      
        /// <summary>
        /// 来往对账查询
        /// </summary>
        public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            DataTable myTable = new DataTable();
            BTypeID_ = EscapeSqlValue(BTypeID_);
     
            StringBuilder strSql = new StringBuilder();
            string yn = "";
            string yn2 = "";
            string yn3 = "";

            // yn supplies the FROM table and yn2 supplies the WHERE keyword. They are set only
            // when the user is "00000" or BNum, as it currently stands on the instance, is "1".
            if (UserId == "00000")
            {
                yn = " BType B ";
                yn2 = " where ";
            }
            if (BNum == "1")
            {

                yn = " BType B ";
                yn2 = " where ";
            }

            strSql.Append(" Select B.BTypeID as BTypeID_,B.ParID,B.BSonnum as Sonnum, B.BFullName as BTypeName, ");
            strSql.Append("  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal , ");
            strSql.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) END  as APTotal, ");
            strSql.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) END  as YPTotal, ");
            strSql.Append("  CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) END  as YRTotal ");
            strSql.Append("  From " + yn + "  Left Join ( ");
            // Every BType row is grouped by its ID cut to the parent ID's length plus j, so each
            // child gets the sum over itself and all descendants. For example, with a
            // five-character parent "00001" and j = 5, child "0000100002" totals every ID that
            // begins with "0000100002".
            strSql.Append("  Select SubString(BTypeID,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(YRTotal) as YRTotal    ,Sum(YPTotal) as YPTotal ");
            // LIKE '%' matches every non-null BTypeID, so only Deleted='0' actually narrows the
            // rows that are summed.
            strSql.Append("  From BType " + yn2 + " Deleted='0' and BTypeID Like '%' ");
            strSql.Append("  Group By SubString(BTypeID,1,Len('" + BTypeID_ + "')+" + j + ") ) BB On BB.BTypeID=B.BTypeID ");
            // The rows returned are the direct children of BTypeID_, plus BTypeID_ itself when it
            // has no children. Each row's totals come from the matching prefix group, or are NULL
            // when no group matched.
            strSql.Append("  Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "' Or (B.BTypeID='" + BTypeID_ + "' and B.Bsonnum='0'))   " + yn3);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), myTable);
        }


        /// <summary>
        /// 来往对归查询线性
        /// </summary>
        public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId)
        {
            DataTable myTable = new DataTable();
            BTypeID_ = EscapeSqlValue(BTypeID_);
            StringBuilder strSql = new StringBuilder();
            string yn = "";
            string yn2 = "";
            string yn3 = "";
            string yn4 = "";
            // "00000" drops the ID filter so every leaf partner is listed. Any other ID limits the
            // list to partners whose ID begins with it.
            if (BTypeID_ == "00000")
            {

                yn4 = "  ";
            }
            else
            {
                yn4 = " and B.BTypeID like '" + BTypeID_ + "%'  ";
            }
            if (UserId == "00000")
            {
                yn = " BType B ";
                yn2 = " where ";
            }
            if (BNum == "1")
            {
                yn = " BType B ";
                yn2 = " where ";
            }
         
            strSql.Append(" Select B.BTypeID as BTypeID_,B.ParID,B.BSonnum as Sonnum, B.BFullName as BTypeName, ");
            strSql.Append("  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal , ");
            strSql.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) END  as APTotal, ");
            strSql.Append("  CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) END  as YRTotal, ");
            strSql.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) END  as YPTotal ");
            strSql.Append("  From " + yn + "Left Join ( ");
            // Grouping by the full BTypeID gives each partner only its own totals, not the totals
            // of its descendants.
            strSql.Append("  Select BTypeID as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(YRTotal) as YRTotal    ,Sum(YPTotal) as YPTotal ");
            strSql.Append("  From BType " + yn2 + " Deleted='0' and BTypeID Like '%' ");
            strSql.Append("  Group By BTypeID ) BB On BB.BTypeID=B.BTypeID ");
            // Bsonnum='0' keeps only partners without children, so the list is flat rather than
            // one tree level.
            strSql.Append("  Where B.Deleted='0' " + yn4 + yn3 + " and B.Bsonnum='0' ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), myTable);
        }




      
        /// <summary>
       ///  代理客户拜访计划客户列表
        /// </summary>
        /// <param name="LoginID">当前登陆ID</param>
        public override DataTable GetWeiBTypeVisitList(string DbName,string LoginID, string ConditionType, string Condition)
        {

            string WhereStr = "";
            StringBuilder strSql = new StringBuilder();
            DataTable myTable = new DataTable();
            LoginID = EscapeSqlValue(LoginID);
            Condition = EscapeSqlValue(Condition);
         
            // ConditionType picks which customer columns are searched for Condition as a
            // substring. An unknown type leaves WhereStr empty, and an empty Condition matches any
            // non-null value.
            if (ConditionType == "All")
            {
                WhereStr = " and ( g.bnamepy like '%" + Condition + "%' or g.busercode like '%" + Condition + "%' or g.bfullname like '%" + Condition + "%'  or g.telandaddress like '%" + Condition + "%'    )";
            }
            else if (ConditionType == "Namepy")
            {
                WhereStr = " and   g.bnamepy like '%" + Condition + "%' ";
            }
            else if (ConditionType == "UserCode")
            {
                WhereStr = " and   g.busercode like '%" + Condition + "%' ";
            }
            else if (ConditionType == "FullName")
            {
                WhereStr = " and   g.bfullname like '%" + Condition + "%' ";
            }
            else if (ConditionType == "MoPhone")
            {
                WhereStr = " and   g.telandaddress like '%" + Condition + "%' ";
            }







            // Today's date comes from the web server's local clock in yyyy-MM-dd form. It bounds
            // both the sign-in lookups and the visit plans.
            string TODate = DateTime.Now.ToString("yyyy-MM-dd");

            // The first 11 characters of Time are compared on both sides with today's date string,
            // so the range selects this employee's sign-ins whose Time begins with today. Rows
            // with an empty btypeid are left out.
            string str_select = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)>='" + TODate + "' and SUBSTRING([Time],1,11)<='" + TODate + "' and  employeeid ='" + LoginID + "' and btypeid!='' ";
            DataTable dt_check = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(str_select).Tables[0];
            // The presence of a sign-in today, and the customer ID in the first row, decide which
            // of three queries runs. Only the first two return the sign-in and route columns.
            if (dt_check.Rows.Count > 0) //从历史签到中查询结果，需排除已经拜访一次客户，才能显示出来
            {
                if (dt_check.Rows[0][0].ToString() != "")
                {
                    strSql.Append("       select CUSlode.LODEID,c.Comment, la.Longitude,la.Latitude,g.person Person,g.telandaddress Tel,g.telandaddress MoPhone,c.sort,g.busercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.bFullName BTypeName,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(      ");
                    strSql.Append(" SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid FROM Belrator_EmBaiCusPlan aa, ");
                    strSql.Append(" Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + LoginID + "' and aa.BillDate<='" + DateTime.Now.ToString("yyyy-MM-dd") + "'   and aa.enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                    // Customers with a sign-in today whose EndTime is not empty are removed from
                    // the plan, so a visit that has been completed drops off today's list.
                    strSql.Append(" and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)>='" + TODate + "' and SUBSTRING([Time],1,11)<='" + TODate + "' and EndTime!='' and ");
                    strSql.Append(" employeeid ='" + LoginID + "' and btypeid!='') ");
                    // The join to Belrator_Signing on the employee can repeat each plan row once
                    // per sign-in. The GROUP BY below collapses the repeats back to one row per
                    // customer and route.
                    strSql.Append(" group by aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid) c left join btype g on c.Customerid =g.bTypeID left join Belrator_Latitude la on  la.btypeid= g.btypeid  left join Belrator_Signing s on s.EmployeeID=c.ETypeid ");
                    strSql.Append("  LEFT JOIN Belrator_BtypeCusLode CUSlode ");
                    strSql.Append("  ON  CUSlode.BTYPEID=g.Btypeid and CUSlode.LoginID=c.ETypeid  AND c.Lodeid=cuslode.Lodeid    ");
                    strSql.Append("  left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");
                    strSql.Append("  ON TYPEE.Num=CUSlode.lodeid  where 1=1 " + WhereStr);
                    strSql.Append("  group by c.Customerid,g.telandaddress,g.busercode,g.bFullName,c.ETypeid,g.bFullName ,g.area ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId,g.person ,uu.LoginName ,g.btypeid,c.sort,  la.Longitude,la.Latitude,c.Comment  order by c.sort ");
                }
                else
                {
                    strSql.Append("     select  CUSlode.LODEID,c.Comment, la.Longitude,la.Latitude,g.person Person,g.telandaddress Tel,g.telandaddress MoPhone,c.sort,g.busercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.bFullName BTypeName,g.area Address,'' as  qiandaoadd,'' QiandaoAddress,'' QiandaoDate,CUSlode.lodeid ,TYPEE.FullName lodename,TYPEE.ETypeId lodeloginid,uu.LoginName lodeLOGINname  from(      ");
                    strSql.Append(" SELECT aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid FROM Belrator_EmBaiCusPlan aa, ");
                    strSql.Append(" Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + LoginID + "' and aa.BillDate<='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  and aa.enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                    strSql.Append(" group by aa.etypeid,b.Customerid,b.sort,aa.Comment,b.Lodeid) c left join btype g on c.Customerid =g.bTypeID  left join Belrator_Latitude la on  la.btypeid=g.btypeid ");
                    strSql.Append(" LEFT JOIN Belrator_BtypeCusLode CUSlode ");
                    strSql.Append(" ON  CUSlode.BTYPEID=g.Btypeid and CUSlode.LoginID=c.ETypeid  AND c.Lodeid=cuslode.Lodeid    ");
                    strSql.Append("left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");
                    strSql.Append(" ON TYPEE.Num=CUSlode.lodeid    where 1=1  " + WhereStr);
                    strSql.Append("  group by c.Customerid,g.telandaddress,g.busercode,g.bFullName,c.ETypeid,g.bFullName ,g.area ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,g.person,uu.LoginName ,g.btypeid,c.sort,  la.Longitude,la.Latitude,c.Comment  order by c.sort ");

                }
            }
            else //连线查询直接查询对应的客户
            {
                // Without a sign-in today, the list returns a narrower column set: no sign-in
                // placeholders and no route names. Callers must handle both shapes.
                strSql.Append("       select  CUSlode.LODEID,c.Comment, la.Longitude,la.Latitude,g.person Person,g.telandaddress Tel,g.telandaddress MoPhone,c.sort,g.busercode BTypeCode, c.Customerid BTypeID,c.ETypeid,g.bFullName BTypeName,g.area Address  from(     ");
                strSql.Append("  SELECT aa.etypeid,b.sort,aa.Comment,b.Customerid,b.CustomerName,b.Lodeid FROM Belrator_EmBaiCusPlan aa, ");
                strSql.Append("  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid and aa.etypeid ='" + LoginID + "' and aa.BillDate<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' and aa.enddate>='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  ");
                strSql.Append("  group by aa.etypeid,b.sort,aa.Comment,b.Customerid,b.CustomerName,b.Lodeid) c left join btype g on c.Customerid =g.bTypeID  left join Belrator_Latitude la on  la.btypeid=g.btypeid ");
                strSql.Append("   LEFT JOIN Belrator_BtypeCusLode CUSlode ");
                strSql.Append("   ON  CUSlode.BTYPEID=g.Btypeid and CUSlode.LoginID=c.ETypeid   AND c.Lodeid=cuslode.Lodeid ");
                strSql.Append("   left join(select * from Belrator_user where deleted='0' and isstop='0' )uu on uu.LoginID =CUSlode.LoginID LEFT JOIN Belrator_BtypeLode TYPEE ");
                strSql.Append("   ON TYPEE.Num=CUSlode.lodeid   where 1=1 " + WhereStr);
                strSql.Append("  group by c.Customerid,g.telandaddress,g.busercode,g.bFullName,c.ETypeid,g.bFullName ,g.area ,CUSlode.lodeid ,TYPEE.FullName ,TYPEE.ETypeId ,uu.LoginName,g.person ,g.btypeid,c.sort , la.Longitude,la.Latitude,c.Comment  order by c.sort ");

            }

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), myTable);
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubling each single quote keeps the value inside its quoted literal, so O'Neil
            // becomes O''Neil. A null input returns null, which then concatenates as an empty
            // string.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
