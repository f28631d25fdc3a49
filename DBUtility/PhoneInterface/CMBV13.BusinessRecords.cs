/*
 * Builds and runs SQL report queries for the phone interface: bill listings for orders and for
 * stock or draft bills, account balances, per-employee sales totals, batch-number stock and a
 * bill-audit list. GetBusinessInReport, GetCostReport and GetEmployeeSale first call getUserPower
 * to fill the permission flags. They then escape the text inputs with EscapeSqlText, turn each
 * flag into optional LEFT JOIN and WHERE fragments on the Belrator_*Right tables, and join the
 * pieces into one SQL string with a StringBuilder. Every query goes to the helper returned by
 * DBManager.SQLDBManger.getDbHelper(DbName) for the named database. GetNoApproved instead calls a
 * stored procedure and then runs further queries for each returned row to fill in audit status and
 * customer name.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;

using DBUtility;
using Model;

using DBUtility.DBManager;
using System.Text;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    partial class CMBV13 : BasePhoneInterface
    {
        /// <summary>
        /// 业务表 
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_,
            string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT,
            string DJTQ, string UserID, string PTypeID_)
        {
            // Fills PNum, BNum, KNum, ANum, SNum and ENum by ref before any fragment below reads
            // them; throughout this method a flag equal to "1" leaves out the matching right join
            // and its condition.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref  SNum, ref ENum);
            //选择单据类型
            Billtype.GetBillTypeid(BillType, EditionName).Trim();

            // Each value that is later spliced into the SQL text is escaped first; SortID,
            // IsBusiness, ZT and DJTQ are only compared against fixed strings and never reach the
            // SQL.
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
            UserID = EscapeSqlText(UserID);
            PTypeID_ = EscapeSqlText(PTypeID_);

            StringBuilder sbSql = new StringBuilder();
            string groupsql = "";
            // Maps the sort code to an ORDER BY clause: "3" and "4" sort by Total descending or
            // ascending, "5" by BillDate descending.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    // Total leaves the select as text, so the cast makes the sort numeric: as text
                    // '10.00' sorts before '9.00', as decimals 9.00 comes first.
                    groupsql = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    groupsql = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    groupsql = " order by BillDate   desc  ";
                }
            }
            // A null SortID throws at ToString and lands in the catch, so null and "" both sort by
            // BillNumberID; any other code, such as "1", leaves groupsql empty and the query has
            // no ORDER BY.
            try
            {
                if (SortID.ToString().Trim() == "")
                {
                    groupsql = " order by BillNumberID      ";
                }
            }
            catch
            {
                groupsql = " order by BillNumberID      ";
            }

            // Filled in either branch below and used both inside the product subquery and in the
            // main query, so the handler-permission join appears in each.
            string jointype = "";//经手人权限连接
            string joinWhere = "";//经手人权限条件

            //受单据类型影响的条件
            string VchTypeWhere = string.Empty;
            string VchTypeWhere1 = string.Empty;
            // Bill types 7 and 8 are turned into vchtype 150 and 151, the two types the order
            // branch accepts; an empty BillType adds no bill-type filter.
            if (BillType == "7") { BillType = "150"; }
            if (BillType == "8") { BillType = "151"; }

            if (BillType != "")
            {
                VchTypeWhere1 = " and a.vchtype = '" + BillType + "'";
            }

            string otherwh = "";
            // Order branch: reads order headers from DlyndxOrder, limited to vchtype 150 or 151
            // and draft '2'.
            if (IsBusiness.Trim() == "Woolorder")
            {             
                string ReportLeftJoin = "";
                string ReportLeftJoin1 = "";
                string ReportLeftJoin3 = "";
                // The product filter needs detail lines, so it becomes a subquery that returns the
                // codes of orders with at least one BakDlyOrder line whose PtypeId starts with
                // PTypeID_, with the same header filters repeated.
                if (PTypeID_.ToString() != "")
                {
                    // User "00001" gets no permission joins or conditions.
                    if (UserID == "00001")
                    {
                        ReportLeftJoin1 = "  ";
                        ReportLeftJoin3 = "   ";
                    }
                    else
                    {
                        //业务权限
                        if (BNum == "1")
                        {
                            ReportLeftJoin1 = "  ";
                        }
                        else
                        {
                            // The LEFT JOIN alone removes no rows; the WHERE equality on
                            // wb.Etypeid does, because a bill whose customer has no right row for
                            // this user gets NULL there and fails the test.
                            ReportLeftJoin1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                            ReportLeftJoin = " and wb.Etypeid='" + UserID + "' ";
                            if (KNum == "1")
                            {
                            }
                            else
                            {
                                // With the customer rights join in place, KNum other than "1" also
                                // joins the warehouse rights table on a.ktypeid.
                                ReportLeftJoin1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                                ReportLeftJoin = " and wb.Etypeid='" + UserID + "' ";
                            }
                        }
                        //商品权限
                        if (PNum == "1")
                        {
                            ReportLeftJoin3 = "  ";
                        }
                        else
                        {
                            // This join refers to b, so it is placed right after "BakDlyOrder b".
                            // In a comma-separated FROM, SQL Server lets a JOIN's ON clause see
                            // only tables in its own join chain, which is also why jointype and
                            // ReportLeftJoin1 follow "DlyNdxOrder a".
                            ReportLeftJoin3 = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            ReportLeftJoin = ReportLeftJoin + " and kk.Etypeid='" + UserID + "'  ";
                        }
                        //经手人权限
                        if (ENum == "1")
                        {
                            jointype = "";
                        }
                        else
                        {
                            // Handler permission: joins the employee rights table on a.EtypeId and
                            // requires a row for this user.
                            jointype = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            joinWhere = " and kE.Etypeid='" + UserID + "' ";
                        }

                        //经手人权限
                        if (ENum == "1")
                        {
                            jointype = "";
                        }
                        else
                        {
                            jointype = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            joinWhere = " and kE.Etypeid='" + UserID + "' ";
                        }
                    }

                    string timewheresql = "";

                    // A filter of the form LIKE 'X%' with an empty X matches every non-null value,
                    // so blank inputs switch the filter off; BTypeID_ "0001" matches "00010002".
                    // Grouping by a.Vchcode yields each matching order code once even when several
                    // of its lines match.
                    otherwh = " and  a.vchcode in (   select a.Vchcode from BakDlyOrder b " + ReportLeftJoin3 + ",DlyNdxOrder a " + jointype + ReportLeftJoin1 + " where a.Vchcode=b.Vchcode and b.PtypeId like '" + PTypeID_ +
                        "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like '" + DTypeID_ +
                        "%'  and  (a.VchType='150'  or  a.VchType='151' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ +
                        "%'    " + ReportLeftJoin + joinWhere + " and a.summary like '" + Comment +
                        "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' " + timewheresql + "  group by a.Vchcode) ";
                }

                //单据状态
                string zt = "";
                // ZT "0" keeps orders with neither orderover nor userover set; "1" keeps orders
                // where either is '1'; any other value adds no status filter.
                if (ZT != "")
                {
                    if (ZT == "0")
                    {
                        zt = " and a.orderover='0' and a.userover='0' ";
                    }
                    else if (ZT == "1")
                    {
                        zt = " and (a.orderover='1' or a.userover='1') ";
                    }
                }

                // The permission fragments are rebuilt for the outer query, whose joins differ
                // from those of the subquery.
                jointype = "";
                ReportLeftJoin1 = "";
                ReportLeftJoin = "";
                ReportLeftJoin3 = "";
                if (UserID == "00001")
                {
                    ReportLeftJoin1 = "  ";
                    ReportLeftJoin3 = "   ";
                }
                else
                {
                    //权限类和连接条件
                    if (BNum == "1")
                    {
                        ReportLeftJoin1 = "  ";
                    }
                    else
                    {
                        ReportLeftJoin1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                        ReportLeftJoin = " and wb.Etypeid='" + UserID + "' ";
                        if (KNum == "1")
                        {
                        }
                        else
                        {
                            ReportLeftJoin1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                            // In the outer query the warehouse right also adds its condition, so
                            // the bill needs both a customer right and a warehouse right row for
                            // this user.
                            ReportLeftJoin = " and wb.Etypeid='" + UserID + "' and k.Etypeid='" + UserID + "' ";
                        }
                    }

                    //商品权限
                    if (PNum == "1")
                    {
                        ReportLeftJoin3 = "  ";
                    }
                    else
                    {
                        ReportLeftJoin3 = " , Belrator_pRight kk     ";
                    }

                    //经手人权限
                    if (ENum == "1")
                    {
                        jointype = "";
                    }
                    else
                    {
                        jointype = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        joinWhere = " and kE.Etypeid='" + UserID + "' ";
                    }

                    //经手人权限
                    if (ENum == "1")
                    {
                        jointype = "";
                    }
                    else
                    {
                        jointype = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        joinWhere = " and kE.Etypeid='" + UserID + "' ";
                    }
                }

                // Selects one row per order header; the columns are renamed to the names the
                // caller reads, such as BillNumberID, BillCode and Total.
                sbSql.Append(" select  a.orderover IsOver, a.auditleveal Ifaudit, a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,c.typeId btypeid,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                sbSql.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");
                // Both CASE arms give the same result: Total rounded to two decimals and returned
                // as text.
                sbSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.Total as decimal(18,2)) as varchar(20)) END as Total    ");
                // DlyndxOrder a comes last in the comma list so that the permission joins and the
                // employee, btype, department and stock LEFT JOINs can refer to it.
                sbSql.Append(" from Vchtype e ,employee g,  DlyndxOrder a  " + jointype + ReportLeftJoin1 + " left join employee f on  f.typeid=a.etypeid left join  btype c on  a.btypeid=c.typeId left join Department DE on a.projectid=DE.typeId ");
                sbSql.Append(" left join Stock d on  d.typeid=a.ktypeId   ");
                sbSql.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like '" + BTypeID_ + "%' ");
                sbSql.Append(" and a.ktypeid like '" + KTypeID_ + "%'   AND a.projectid like '" + DTypeID_ + "%' ");
                sbSql.Append(" and a.etypeid like '" + ETypeID_ + "%'  and a.Number like '" + BillCode + "%' " + joinWhere + VchTypeWhere1 + " and a.summary like '" + Comment + "%'    ");
                // The subquery (otherwh), the status filter and the permission conditions are
                // appended after the fixed date, type and draft filters.
                sbSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' and (a.vchtype='150' or a.vchtype='151') and  A.draft='2'     " + otherwh + zt + ReportLeftJoin);
                sbSql.Append("     " + groupsql);
            }
            else
            {
                // draft is set to "2" or "1" below only for Woolprocess or Wooldraft; for any
                // other IsBusiness it keeps this initial text, and the query compares the draft
                // column against it.
                string draft = "aabbccdd";
                string Rightjoin2 = "";
                string ReportLeftJoin1 = "";
                string joinkc = "";
                string joink = "";
                string joinkWhere = "";
                string joinkcWhere = "";
                // Product filter for non-order bills: the codes of bills with a matching detail
                // line are collected in a subquery, as in the order branch.
                if (PTypeID_.ToString() != "")
                {
                    string Search = "";
                    if (UserID == "00001")
                    {
                        ReportLeftJoin1 = "  ";
                        Rightjoin2 = "   ";
                    }
                    else
                    {
                        //业务权限
                        if (BNum == "1")
                        {
                            ReportLeftJoin1 = "  ";
                        }
                        else
                        {
                            ReportLeftJoin1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   ";
                            // Search collects the permission conditions for the subquery; they are
                            // appended after the date filter in each part of the subquery.
                            Search = "  and wb.Etypeid='" + UserID + "'  ";
                            if (KNum == "1")
                            {                                
                            }
                            else
                            {
                                ReportLeftJoin1 = "  left join Belrator_BRight wb on a.btypeid=wb.RightID   left join Belrator_KRight k on a.ktypeid=k.RightID    ";
                                Search = "  and wb.Etypeid='" + UserID + "' and k.Etypeid='" + UserID + "'    ";
                            }
                        }
                        //商品权限
                        if (PNum == "1")
                        {
                            Rightjoin2 = "  ";
                        }
                        else
                        {
                            Rightjoin2 = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            Search = Search + "  and kk.Etypeid='" + UserID + "'   ";
                        }

                        //经手人权限
                        if (ENum == "1")
                        {
                            jointype = "";
                        }
                        else
                        {
                            jointype = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            joinWhere = " and kE.Etypeid='" + UserID + "' ";
                        }
                    }

                    // Woolprocess (draft 2) checks three detail tables, each with its own vchtype
                    // group: Dlybuy for 34 and 6, Dlysale for 45 and 11, DlyOther for 17, 12 and
                    // 21. UNION ALL may return a code twice, which does not matter inside IN.
                    if (IsBusiness.Trim() == "Woolprocess")
                    {
                        draft = "2";
                        ///////////////////////////////////////追加商品//////////////////////////////////////////
                        //采购入库，销售出库，杂项入库
                        otherwh = " and  a.vchcode in (   select a.Vchcode from Dlybuy b " + Rightjoin2 + ",DlyNdx a " + jointype + ReportLeftJoin1 + " where a.Vchcode=b.Vchcode and b.PtypeId like '" + PTypeID_ +
                            "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like '" + DTypeID_ +
                            "%'  and  (a.vchtype='34' or  a.vchtype='6'      )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ +
                            "%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   " + Search + joinWhere + "   group by a.Vchcode" +

                        "      union all   select a.Vchcode from Dlysale b " + Rightjoin2 + ",DlyNdx a " + jointype + ReportLeftJoin1 + " where a.Vchcode=b.Vchcode and b.PtypeId like '" + PTypeID_ +
                        "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like '" + DTypeID_ +
                        "%'  and  (  a.vchtype='45' or a.vchtype='11' or a.vchtype='45'     )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ +
                        "%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   " + Search + joinWhere + "  group by a.Vchcode" +

                        "       union all   select a.Vchcode from DlyOther b " + Rightjoin2 + ",DlyNdx a " + jointype + ReportLeftJoin1 + " where a.Vchcode=b.Vchcode and b.PtypeId like '" + PTypeID_ +
                        "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like '" + DTypeID_ +
                        "%'  and  (    a.vchtype='17' or a.vchtype='12' or a.vchtype='21' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ +
                        "%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   " + Search + joinWhere + "   group by a.Vchcode    ) ";
                    }
                    else if (IsBusiness.Trim() == "Wooldraft")
                    {
                        // Wooldraft (draft 1) checks one table, BakDly, across all the listed
                        // vchtypes, and keeps only bills with AuditState '-1'.
                        draft = "1";
                        //采购入库，销售出库，杂项入库，借货入库，借货出库
                        otherwh = " and  a.vchcode in (   select a.Vchcode from BakDly b " + Rightjoin2 + ",DlyNdx a " + jointype + ReportLeftJoin1 + " where a.Vchcode=b.Vchcode and b.PtypeId like '" + PTypeID_ +
                            "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.projectid like '" + DTypeID_ +
                            "%'  and  (a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='17' or a.vchtype='12' or a.vchtype='6' or a.vchtype='12' or a.vchtype='21'  or a.vchtype='140'  or a.vchtype='141' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + "%' and a.ktypeid like '" + KTypeID_ +
                            "%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   " + Search + joinWhere + " and a.AuditState='-1' group by a.Vchcode) ";
                    }
                }

                // draft is set again here because the assignments above run only when a product
                // filter was given.
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    draft = "2";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    draft = "1";
                }

                // DJTQ "0" limits the list to bills whose InputNo equals ETypeID2_.
                if (DJTQ == "0")
                {
                    VchTypeWhere = " and a.InputNo='" + ETypeID2_ + "' ";
                }

                // In the main query the customer and warehouse rights are joined onto the btype c
                // and Stock d joins. Those two joins are always present because the select reads c
                // and d columns, even when no permission condition is added.
                if (UserID == "00001")
                {
                   joink = " left join  btype c on  a.btypeid=c.typeId ";
                   joinkWhere = "";  joinkc = " left join Stock d on  d.typeid=a.ktypeId ";
                   joinkcWhere = ""; 
                }
                else
                {
                    //仓库权限
                    if (BNum == "1")
                    {
                        joink = " left join  btype c on  a.btypeid=c.typeId ";
                        joinkWhere = "";
                    }
                    else
                    {
                        joink = " left join  btype c on  a.btypeid=c.typeId left join Belrator_BRight wb on c.typeid=wb.RightID   ";
                        joinkWhere = " and wb.Etypeid='" + UserID + "'   ";
                    }
                    if (KNum == "1")
                    {
                        joinkc = " left join Stock d on  d.typeid=a.ktypeId ";
                        joinkcWhere = "";
                    }
                    else
                    {
                        joinkc = " left join Stock d on  d.typeid=a.ktypeId left join Belrator_KRight k on d.typeid=k.RightID  ";
                        joinkcWhere = "  and k.Etypeid='" + UserID + "'  ";
                    }

                    //经手人权限
                    if (ENum == "1")
                    {
                        jointype = "";
                    }
                    else
                    {
                        jointype = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        joinWhere =  " and kE.Etypeid='" + UserID + "' ";
                    }
                }              
                // The whole query is wrapped in a derived table AA so that the trailing ORDER BY
                // applies to the combined result of both parts of the union.
                sbSql.Append(" SELECT * FROM( ");
                sbSql.Append(" select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                sbSql.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,isnull(d.usercode,'') as KTypeCode, isnull(d.fullname,'')as KTypeName,g.fullname UserName,a.summary Comment,    ");
                sbSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(20)) END as Total    ");
                sbSql.Append(" from Vchtype e ,employee g,Dlyndx a " + jointype + "  left join employee f on  f.typeid=a.etypeid " + joink + joinkc + " left join Department DE on a.projectid=DE.typeId ");
                sbSql.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like '" + BTypeID_ + "%' " + joinWhere);
                // Non-order bills are filtered by draft: "2" for Woolprocess and "1" for
                // Wooldraft.
                sbSql.Append(" and draft='" + draft + "'   and a.ktypeid like '" + KTypeID_ + "%'   AND a.projectid like '" + DTypeID_ + "%' " );
                // Only bills with RedWord 'F' are listed; bill type, comment prefix and the
                // customer and warehouse permission conditions follow.
                sbSql.Append(" and a.etypeid like '" + ETypeID_ + "%' " + VchTypeWhere + "  and a.Number like '" + BillCode + "%'  and a.RedWord='F' " + VchTypeWhere1 + " and a.summary like '" + Comment + "%' " + joinkWhere + joinkcWhere);
                // First set of bill types; otherwh, the product subquery, narrows it further only
                // when PTypeID_ was given.
                sbSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   and (  a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='6' or a.vchtype='21'" +
                    "  or a.vchtype='140' or a.vchtype='12' or a.vchtype='141' or a.vchtype='17' ) " + otherwh + "   ");

                //开始计划添加
                if (PTypeID_.ToString() == "")
                {
                    sbSql.Append("  union all   select a.vchcode BillNumberID,a.btypeid btypeid,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) BillDate,    ");
                    sbSql.Append(" isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,'' as KTypeCode, '' as KTypeName,g.fullname UserName,a.summary Comment,    ");
                    sbSql.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total    ");
                    sbSql.Append(" from Vchtype e ,employee g,Dlyndx a  " + jointype + " left join employee f on  f.typeid=a.etypeid " + joink + joinkc + " left join Department DE on a.projectid=DE.typeId ");
                    sbSql.Append(" where  a.vchtype=e.vchtype  and g.typeid=a.InputNo   and  a.btypeid like '" + BTypeID_ + "%' " + joinWhere);
                    sbSql.Append(" and draft='" + draft + "'   and a.ktypeid like '" + KTypeID_ + "%'  AND a.projectid like '" + DTypeID_ + "%'  ");
                    sbSql.Append(" and a.etypeid like '" + ETypeID_ + "%' " + VchTypeWhere + "  and a.Number like '" + BillCode + "%'  and a.RedWord='F' " + VchTypeWhere1 + " and a.summary like '" + Comment + "%' " + joinkWhere + joinkcWhere);
                    sbSql.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'   and (a.vchtype='66' or a.vchtype='4' or a.vchtype='36' or a.vchtype='35' or a.vchtype='93')    ");
                }
                //结束
                sbSql.Append(" )AA   " + groupsql);
            }

            DataTable dt = new DataTable();
            // Runs the built SQL into dt and returns the table that sql_table gives back.
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt);
        }

        /// <summary>
        /// Lists the accounts directly under one account node, with each account's DebitTTL as
        /// Total, filtered by the user's account rights.
        /// </summary>
        public override System.Data.DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum)
        {
            // The ANum parameter has the same name as the field, so ref passes the parameter and
            // the ANum tested below is whatever getUserPower leaves in it, not the caller's
            // original argument.
            getUserPower(DbName,loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            loginid = EscapeSqlText(loginid);
            ATypeID_ = EscapeSqlText(ATypeID_);
            StringBuilder sbSql = new StringBuilder();

            string ATypeWhere = "";
            string ReportLeftJoin1 = "";
            // User "00001", or ANum "1", sees every account; otherwise accounts need a
            // Belrator_ARight row for loginid.
            if (loginid == "00001")
            {
                ATypeWhere = "   ";
                ReportLeftJoin1 = "";
            }
            else if (ANum == "1")
            {
                ATypeWhere = "    ";
                ReportLeftJoin1 = "";
            }
            else
            {
                // Despite the names, ATypeWhere holds the join and ReportLeftJoin1 holds the WHERE
                // condition; the join is placed right after "ATypecw a" so its ON clause can refer
                // to A.
                ATypeWhere = " left join Belrator_ARight on RightID=A.typeId ";
                ReportLeftJoin1 = " and Belrator_ARight.Etypeid='" + loginid + "'  ";
            }
            // An empty account id starts from node "00004".
            if (ATypeID_ == "") { ATypeID_ = "00004"; }
            sbSql.Append("  Select A.typeId AS ATypeID_,a.UserCode,A.ParID ParID_,A.Sonnum as Sonnum,A.FullName as ATypeName,   ");
            sbSql.Append(" CASE WHEN Cast(A.DebitTTL as int)=A.DebitTTL THEN Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20)) ");
            sbSql.Append(" ELSE Cast(Cast(A.DebitTTL as decimal(18,2)) as varchar(20)) END as Total  ");
            sbSql.Append(" From ATypecw a " + ATypeWhere + "     where A.Deleted='0' and (A.TypeID like '" + ATypeID_ + "%'  ) " + ReportLeftJoin1);
            sbSql.Append(" and (A.ParID ='" + ATypeID_ + "' Or (A.TypeID='" + ATypeID_ + "' and A.sonnum='0'));");

            DataTable dt1 = new DataTable();
            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt1);

        }

        /// <summary>
        /// Sums sales per employee node one level below ETypeID over a date range, with optional
        /// product, customer and warehouse prefix filters.
        /// </summary>
        public override System.Data.DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_,
            string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int j ,string ENum)
        {
            // PNum, BNum, KNum and ENum are parameters that hide the fields of the same name, so
            // getUserPower writes into these parameters; ANum and SNum here are the fields.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = EscapeSqlText(UserId);
            ETypeID = EscapeSqlText(ETypeID);
            KTypeID_ = EscapeSqlText(KTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            BTypeID_ = EscapeSqlText(BTypeID_);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);

            DataTable dt = new DataTable();
            StringBuilder sbSql = new StringBuilder();

            //排序          
            string groupsql = "";
            // Sort codes "1" to "6" sort by Qty, Total or Price, descending for odd codes and
            // ascending for even ones; each column is cast to decimal so it sorts numerically.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    groupsql = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    groupsql = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    groupsql = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    groupsql = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    groupsql = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    groupsql = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }

            // A null, empty or unknown sort code falls back to the employee OrderNo.
            if (groupsql.Trim() == "") { groupsql = " ORDER BY OrderNo "; }

            string ReportLeftJoin = "";
            string ReportLeftJoin1 = "";
            // User "00001", or ENum "1", sees every employee; otherwise the employee rights join
            // and its condition are added.
            if (UserId == "00001")
            {
                ReportLeftJoin = "";
            }
            else if (ENum == "1")
            {
                ReportLeftJoin = "";
            }
            else
            {
                ReportLeftJoin = "  LEFT JOIN Belrator_ERight wkE ON e.[typeid] = wkE.RightID   ";
                ReportLeftJoin1 = " and wkE.Etypeid='" + UserId + "'  ";
            }

            // An employee with an empty typeid is reported under '99999'.
            sbSql.Append("     SELECT  CASE WHEN e.[typeid] = '' THEN '99999' ELSE e.[typeid] END AS ETypeID_ ,    e.UserCode ETypeCode,  ");
            sbSql.Append(" e.FullName ETypeName,e.Parid ParID ,e.[OrderNo] AS [OrderNo] ,ISNULL(ds.[Qty], 0) AS Qty ,  ISNULL(ds.[Total], 0) AS Total ,ISNULL(ds.[Tax_Total],   ");
            sbSql.Append("  0) AS Tax_Total ,   ISNULL(ds.[TaxTotal], 0) AS TaxTotal , ISNULL(ds.[CostTotal], 0) AS CostTotal ,   ISNULL(total, 0) - ISNULL(costtotal, 0) AS  ");
            // Price is Total divided by Qty, or '0' when Qty is '0', so a node with no sales never
            // divides by zero; MTotal is Total minus CostTotal.
            sbSql.Append("   MTotal , case when qty='0' then '0' ELSE  (isnull(total,'0')/qty) END Price,   e.sonnum Sonnum   FROM  dbo.Employee e   " + ReportLeftJoin);

            // Sale lines are grouped by the first len(ETypeID)+j characters of their employee id.
            // With ETypeID "00001" and j 5, a line whose etypeid is "000010000200003" counts under
            // "0000100002", so each child node gets the totals of its whole subtree.
            sbSql.Append("  LEFT JOIN (SELECT    substring(s.[etypeid],1,len('" + ETypeID + "')+" + j + ") AS [etypeid] ,   SUM(ISNULL(-s.[Qty], 0)) AS Qty ,   SUM(ISNULL(-s.[discountTotal], 0)) AS   ");
            sbSql.Append("   Total ,    SUM(ISNULL(-s.[Tax_Total], 0)) AS Tax_Total ,    SUM(ISNULL(-s.[Tax_Total], 0))    - SUM(ISNULL(-s.[discountTotal], 0)) AS TaxTotal ,   ");
            // Qty, Total, Tax_Total and CostTotal are summed with their sign flipped; TaxTotal is
            // the flipped tax total minus the flipped discount total.
            sbSql.Append("     -SUM(ISNULL(s.total - s.discounttotal,   0)) AS disTotal ,  SUM(ISNULL(-s.[CostTotal], 0)) AS CostTotal   FROM      DlySale s    INNER JOIN  ");
            sbSql.Append("      Dlyndx n ON s.[Vchcode]  = n.[VchCode]     LEFT JOIN Ptype p ON p.Typeid = s.Ptypeid  INNER JOIN (SELECT typeid btypeid FROM dbo.btype   ");
            // The inner joins to btype and stock keep only sale lines whose customer and warehouse
            // ids exist in those tables.
            sbSql.Append("       where 1=1   ) br ON s.btypeid = br.btypeid  INNER JOIN (SELECT typeId ktypeid FROM dbo.stock where 1=1  ) kr ON s.ktypeid = kr.ktypeid     ");
            // Each optional filter has the form ('X%' = '%' OR column LIKE 'X%'): with X empty the
            // literal test is true and the filter is off. The brand and project tests compare '%'
            // with '%' and so are always true.
            sbSql.Append("       WHERE     n.[date] >= '" + BeginDate + "'  AND n.[date] <= '" + EndDate + "'     AND ( '%' = '%'      OR p.Brandtypeid LIKE '%'  )  AND ( '" + PTypeID_ + "%' = '%'    ");
            sbSql.Append("        OR s.[ptypeid] LIKE '" + PTypeID_ + "%'  )  AND ( '" + BTypeID_ + "%' = '%'   OR s.[btypeid] LIKE '" + BTypeID_ + "%' )  AND ( '" + KTypeID_ + "%' = '%'    OR s.[ktypeid] LIKE '" + KTypeID_ + "%'      )  AND ( '%' = '%'    ");
            sbSql.Append("          OR n.[Projectid] LIKE '%'    )    GROUP BY  substring(s.[etypeid],1,len('" + ETypeID + "')+" + j + ")       )  ");

            // The grouped sales are matched to employees on the same prefix, so an employee row
            // only gets sums when its typeid is exactly that length.
            sbSql.Append("          ds ON e.[typeid] = substring(ds.[etypeid],1,len('" + ETypeID + "')+" + j + ")  ");
            // AND binds tighter than OR here: rows are the children of ETypeID, or ETypeID itself
            // when it is a leaf; the permission condition is appended after the parentheses.
            sbSql.Append("            WHERE  (ParID='" + ETypeID + "' OR e.[typeid]='" + ETypeID + "' and  Sonnum='0')   " + ReportLeftJoin1);

            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt);
        }

        /// <summary>
        /// 批号库存查询(普通店专用)
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="KTypeid"></param>
        /// <param name="PTypeid"></param>
        /// <returns></returns>
        public override DataTable GetGoodsNumber(string DbName, string KTypeid, string PTypeid)
        {
            DataTable dt = new DataTable();
            string Where = "";
            StringBuilder sbSql = new StringBuilder();
            // Both filters match exactly, unlike the LIKE prefix filters elsewhere; a blank id
            // adds no condition.
            if (PTypeid.ToString().Trim() != "")
            {
                Where = Where + " AND P.typeId = '" + EscapeSqlText(PTypeid) + "'     ";
            }
            if (KTypeid.ToString().Trim() != "")
            {
                Where = Where + " AND st.typeid = '" + EscapeSqlText(KTypeid) + "'   ";
            }

            // stockuniqueid, CostPrice and ProduceDate are returned as empty strings; ProDate is
            // returned as ValidDate.
            sbSql.Append(" Select gs.KTypeID as KTypeID_, '' stockuniqueid, ");
            sbSql.Append(" st.UserCode KUserCode,st.fullname AS SFullName,  ");
            sbSql.Append(" gs.PTypeID as PTypeID_,p.UserCode PUserCode,p.fullname AS PFullName,  ");
            sbSql.Append(" cast (gs.Qty as DECIMAL(10,2)) Qty,'' AS CostPrice, ");
            sbSql.Append("  GS.BlockNo as GoodsNumber,  ");
            sbSql.Append(" '' as ProduceDate, ");
            sbSql.Append(" GS.ProDate ValidDate, ");
            sbSql.Append(" GoodsOrder From GoodsStocks GS,dbo.Stock ST,dbo.ptype P  ");
            // Only stock rows that carry a batch number and a nonzero quantity are listed.
            sbSql.Append(" WHERE gs.KtypeId=st.typeid AND p.typeid=GS.PtypeId  and GS.BlockNo!='' and gs.Qty<>0 ");
            sbSql.Append("   " + Where);

            return DBManager.SQLDBManger.getDbHelper(DbName).sql_table(sbSql.ToString(), dt);
        }

        /// <summary>
        /// Lists bills from the stored procedure PR_CMsql_table and adds, for each bill, an audit
        /// status text and the customer's full name.
        /// </summary>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment,
            string AudState)
        {
            //选择单据类型
            if (Billtype.GetBillTypeid(BillTypeID, EditionName).Trim() == "" && BillTypeID == null)
            {
                // BillTypeID becomes "" only when it is null and the bill-type lookup also returns
                // blank.
                BillTypeID = "";
            }

            DataTable dt = new DataTable();

            // Bill types 7 and 8 are passed on as vchtype 150 and 151, the same mapping
            // GetBusinessInReport uses.
            if (BillTypeID == "7") { BillTypeID = "150"; }

            if (BillTypeID == "8") { BillTypeID = "151"; }

            //AudState 状态0代表未审核，1点审核完成，2代表审核未完成
            if (AudState == "0")
            {
                // Only "0" asks for unaudited bills; any other value, null included, is sent as
                // "1".
                AudState = "0";//未审核
            }
            else
            {
                AudState = "1";//审核
            }

            #region 
            // An empty bill type is sent as "0"; customer and handler are fixed to "00000", and
            // paging is off, so PageSize and PageIndex have no effect on the call.
            IDataParameter[] parameters ={   
                                        new SqlParameter("@nVchtype", string.IsNullOrEmpty(BillTypeID) ? "0" : BillTypeID),   //必填
                                        new SqlParameter("@szBtypeID", "00000"),  //必填
                                        new SqlParameter("@szEtypeID", "00000"),
                                        new SqlParameter("@szBeginDate", StartDate),
                                        new SqlParameter("@szEndDate", EndDate),
                                        new SqlParameter("@OperatorID", OperatorId),
                                        new SqlParameter("@IsAudited", AudState),
                                        new SqlParameter("@ShowAll", "0"),
                                        new SqlParameter("@IsPaging", "0"),
                                        new SqlParameter("@PageSize", "50"),
                                        new SqlParameter("@PageIndex", "0"),
                                        new SqlParameter("@PageTotal","")                                                                         
                                   };
            #endregion

            // RunProcedure returns the table the rows are read from; its columns depend on what
            // the procedure returns.
            dt = DBManager.SQLDBManger.getDbHelper(DbName).RunProcedure("PR_CMsql_table", parameters, dt);

            // The three columns are added when the procedure does not return them, so the
            // assignments below have a column to write to.
            if (!dt.Columns.Contains("BtypeName"))
            {
                dt.Columns.Add("BtypeName", typeof(string));
            }
            if (!dt.Columns.Contains("AudType"))
            {
                dt.Columns.Add("AudType", typeof(string));
            }

            if (!dt.Columns.Contains("Total"))
            {
                dt.Columns.Add("Total", typeof(string));
            }

            // Runs three audit queries for each bill, plus a customer lookup when btypeid is set,
            // so N bills cost up to 4N extra round trips.
            foreach (DataRow dr in dt.Rows)
            {

                string AudType = "";
                //审核状态
                string sql_ = "  select * from V_BillAuditDetailRecord where Vchcode='" + EscapeSqlText(dr["Vchcode"].ToString()) + "'";
                DataTable dt2_ = DBManager.SQLDBManger.getDbHelper(DbName).Query(sql_).Tables[0];

                string sql_1 = "  select COUNT(*) as count,IsAudit from V_BillAuditDetailRecord where Vchcode='" + EscapeSqlText(dr["Vchcode"].ToString()) + "' and IsAudit='0' group by IsAudit";
                DataTable dt2_1 = DBManager.SQLDBManger.getDbHelper(DbName).Query(sql_1).Tables[0];

                string sql_12 = "  select COUNT(*) as count,IsAudit from V_BillAuditDetailRecord where Vchcode='" + EscapeSqlText(dr["Vchcode"].ToString()) + "' and IsAudit='1' group by IsAudit";
                DataTable dt2_12 = DBManager.SQLDBManger.getDbHelper(DbName).Query(sql_12).Tables[0];

                // If every record is unaudited the text is "not audited"; if only some are, it is
                // "audit incomplete".
                if (dt2_1.Rows.Count > 0)
                {
                    if (int.Parse(dt2_1.Rows[0]["count"].ToString()) == dt2_.Rows.Count)
                    {
                        AudType = "未审核";
                    }
                    else
                    {
                        AudType = "审核未完成";
                    }
                }

                // This check runs after the first one and overrides it: when every record is
                // audited the text becomes "audit complete". With 3 records of which 1 is audited,
                // both checks give "audit incomplete"; a bill with no records gets an empty
                // status.
                if (dt2_12.Rows.Count > 0)
                {
                    if (int.Parse(dt2_12.Rows[0]["count"].ToString()) == dt2_.Rows.Count)
                    {
                        AudType = "审核完成";
                    }
                    else
                    {
                        AudType = "审核未完成";
                    }
                }

                //审核状态
                dr["AudType"] = AudType;

                //市场名称
                if (dr["btypeid"].ToString() != "")
                {
                    // Reads the customer's FullName from Btype and writes the first column of the
                    // first returned row into BtypeName.
                    string sql = " select FullName from Btype where  typeId='" + EscapeSqlText(dr["btypeId"].ToString()) + "' ";
                    DataTable dt2 = DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
                    dr["BtypeName"] = dt2.Rows[0][0].ToString();
                }
            }
            // Returns the procedure's table with AudType and BtypeName filled in for each row.
            return dt;
        }

    }
}
