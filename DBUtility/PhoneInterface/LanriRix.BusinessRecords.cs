/*
 * Builds and runs three SQL reports: a filtered bill list, an expense-account summary and a
 * per-employee sales summary. Each method doubles single quotes in its text filters with
 * EscapeSqlLiteral. It then assembles one SELECT statement in a StringBuilder by concatenating
 * filter, permission and ordering fragments. The statement runs on the helper that
 * SQLDBManger.getDbHelper returns for the given database name, and the filled DataTable is
 * returned. Permission flags decide whether a Belrator_*Right table is joined and filtered on the
 * logged-in employee id; GetBusinessInReport and GetEmployeeSale load those flags through
 * getUserPower first, while GetCostReport takes its flag as a parameter.
 */
using System;
using System.Text;
using System.Data;
using System.Net.Sockets;
using System.Web;
using System.Security.Cryptography;
using DBUtility.DBManager;
using DBUtility.PhoneInterface;
using Model;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
	/// <summary>
	/// 数据库应用接口类
	/// </summary>
	public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// 获得订单单据信息
        /// </summary>
        /// <param name="DbName">数据库名</param>
        /// <param name="SortID">排序类型</param>
        /// <param name="STypeID_">帐套</param>
        /// <param name="IsBusiness">类型</param>
        /// <param name="BTypeID_">往来单位</param>
        /// <param name="ETypeID_">职员编号根</param>
        /// <param name="ETypeID2_">制单人</param>
        /// <param name="KTypeID_">仓库</param>
        /// <param name="DTypeID_">部门编号</param>
        /// <param name="BillCode">单据编号</param>
        /// <param name="BillType">单据类型</param>
        /// <param name="Comment">备注</param>
        /// <param name="BeginDate">单据开始日期</param>
        /// <param name="EndDate">单据结束日期</param>
        /// <param name="JHBeginDate">交货开始日期</param>
        /// <param name="JHEndDate">叫货结束日期</param>
        /// <param name="ZT">开启状态</param>
        /// <param name="DJTQ">单据提取方式</param>
        /// <param name="UserID">登陆员工ID</param>
        /// <param name="PTypeID_">商品ID</param>
        /// <returns></returns>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_
		                  , string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate
		                  , string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // The permission flags are passed by ref, so the PNum, BNum, KNum and ENum values read
            // by every branch below are whatever getUserPower leaves in them for this database and
            // user. It has to run before any fragment is built.
            getUserPower(DbName,UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            Billtype.GetBillTypeid(BillType, EditionName);
            // Each filter that is pasted between quotes is escaped first, so a value such as it's
            // becomes it''s and stays one SQL literal. SortID and IsBusiness are only compared in
            // C# and never pasted. DJTQ is also only compared.
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            ETypeID_ = EscapeSqlLiteral(ETypeID_);
            ETypeID2_ = EscapeSqlLiteral(ETypeID2_);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            DTypeID_ = EscapeSqlLiteral(DTypeID_);
            BillCode = EscapeSqlLiteral(BillCode);
            BillType = EscapeSqlLiteral(BillType);
            Comment = EscapeSqlLiteral(Comment);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            JHBeginDate = EscapeSqlLiteral(JHBeginDate);
            JHEndDate = EscapeSqlLiteral(JHEndDate);
            ZT = EscapeSqlLiteral(ZT);
            UserID = EscapeSqlLiteral(UserID);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            // str collects the whole statement. orderby_str is appended last, or after the outer
            // wrapper, so that it sorts the final result.
            StringBuilder str = new StringBuilder();
            string orderby_str = "";
            // SortID "3" and "4" sort by total, descending and ascending. "5" sorts by bill date
            // descending. Any other non-empty value leaves orderby_str empty, so the result has no
            // ORDER BY.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    orderby_str = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    orderby_str = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    orderby_str = " order by BillDate   desc  ";
                }
            }
            // A null SortID makes ToString throw here. The catch then applies the same default as
            // an empty SortID, which is ordering by BillNumberID.
            try
            {
                if (SortID.ToString().Trim() == "")
                {
                    orderby_str = " order by BillNumberID      ";
                }
            }
            catch
            {
                orderby_str = " order by BillNumberID      ";
            }

            // All fragments start empty, so any fragment a branch never sets concatenates as
            // nothing. Some of them are reused with a second meaning: Wooinnerjoin_ERight and
            // Wooinnerjoin_PRight first carry permission joins for the product subquery, and are
            // later reassigned to the btype and Stock joins of the outer query.
            string Wooinnerjoin_ERight = "";
            string Wooinnerjoin_ERight2 = "";
            string InerStrWooi = "";
            string BillTypeWhere = "";
            string ZTWhereStr = "";
            string JHBeginDateEndDate = "";
            string ETypeID2_WhereStr = "";
            string InerStrWooi2 = "";
            string BTInerStrWooi = "";
            string KInerStrWooi = "";
            string InerStrWooi3 = "";

            // BillType is an exact match on vchtype and applies only when non-empty. The other
            // text filters are LIKE prefixes, so an empty value, for example BTypeID_ "", becomes
            // like '%' and matches every row.
            if (BillType != "")
            {
               BillTypeWhere = " and a.vchtype = '"+BillType+"'";
            }
            // Order bills come from DlyNdxOrder headers with BakDlyOrder lines and are limited to
            // vchtype 7 or 8. Every other IsBusiness value takes the else branch over Dlyndx.
            if (IsBusiness.Trim() == "Woolorder")
            {
                 
                
                string Wooinnerjoin_PRight_DlyNdx = "";
                string Wooinnerjoin_PRight = "";
                // The product filter is only built when PTypeID_ is non-empty. Without it,
                // InerStrWooi2 stays empty and bills are not checked for their lines.
                if (PTypeID_.ToString() != "")
                {
                    // UserID "00000" gets no permission joins. For any other user, each flag other
                    // than "1" adds a left join to its Belrator_*Right table plus a WHERE
                    // condition that its Etypeid equals UserID, which drops rows with no matching
                    // right.
                    if (UserID == "00000")
                    {
                        Wooinnerjoin_ERight = "  ";
                        Wooinnerjoin_PRight = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            Wooinnerjoin_ERight = "  ";
                        }
                        else
                        {
                            Wooinnerjoin_ERight = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  ";
                            Wooinnerjoin_PRight_DlyNdx = "  and wb.Etypeid='" + UserID + "' ";

                            // When stock rights also apply, the customer join string is replaced
                            // by one that joins both customer and stock rights, and the stock
                            // condition is appended to the subquery filter.
                            if (KNum != "1")
                            {
                                Wooinnerjoin_ERight = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                                Wooinnerjoin_PRight_DlyNdx = Wooinnerjoin_PRight_DlyNdx + "  and wb.Etypeid='" + UserID + "'   and k.Etypeid='" + UserID + "'  ";
                            }
                        }

                        if (PNum == "1")
                        {
                            Wooinnerjoin_PRight = "  ";
                        }
                        else
                        {
                            Wooinnerjoin_PRight = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            Wooinnerjoin_PRight_DlyNdx = Wooinnerjoin_PRight_DlyNdx + "  and kk.Etypeid='" + UserID + "' ";
                        }
                    }


                    // This ENum check sits outside the "00000" test, so it runs for every user
                    // whenever a product filter is given.
                    if (ENum == "1")
                    {
                        Wooinnerjoin_ERight2 = "";
                    }
                    else
                    {
                        Wooinnerjoin_ERight2 = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                        InerStrWooi = " and kE.Etypeid='" + UserID + "' ";
                    }



                    // This condition keeps only bills that have at least one BakDlyOrder line
                    // whose PtypeId starts with PTypeID_, and it repeats the header filters and
                    // permission joins built above. It is captured into a string here because the
                    // join variables are reassigned for the outer query further down; building it
                    // after that point would make the subquery use the outer joins.
                    InerStrWooi2 = " and  a.vchcode in (   select a.Vchcode from BakDlyOrder b " + Wooinnerjoin_PRight + ",DlyNdxOrder a   " + Wooinnerjoin_ERight2 + Wooinnerjoin_ERight +
                                       " where a.Vchcode=b.Vchcode and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (a.VchType='8'  or  a.VchType='7' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ +
                                       "%' and a.ktypeid like '" + KTypeID_ + "%'     and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' " + InerStrWooi + "  and a.Date<='" + EndDate + "' " + Wooinnerjoin_PRight_DlyNdx +"   group by a.Vchcode) ";
                }
                // The delivery-date range on todate applies only when both ends are given. If only
                // one end is given, it is ignored.
                if (JHBeginDate!="" && JHEndDate!="")
                {
                    JHBeginDateEndDate = " and a.todate>='"+JHBeginDate+"' and a.todate<='"+JHEndDate+"'";
                }
                // ZT "0" keeps open orders: OrderOver is '0' and Comment lacks the
                // forced-completion marker. Any other non-empty ZT keeps rows whose OrderOver
                // equals ZT or whose Comment carries the marker, which matches the IsOver column
                // computed in the select.
                if (ZT != "")
                {
                    if (ZT == "0")
                    {
                        ZTWhereStr = " and OrderOver='" + ZT + "'  and a.Comment not LIKE '%强制完成%'  ";
                    }
                    else
                    {
                        ZTWhereStr = " and (OrderOver='" + ZT + "'  or  a.Comment  LIKE '%强制完成%'  ) ";
                    }
                }
                // DJTQ "0" keeps only bills whose InputNo equals ETypeID2_ exactly. Any other
                // value ignores ETypeID2_.
                if (DJTQ == "0")
                {
                    ETypeID2_WhereStr = " and a.InputNo='" + ETypeID2_ + "' ";
                }
                
                // These joins are for the outer query. Its select list reads aliases c and d, so
                // every path here must leave Wooinnerjoin_ERight joining btype as c and
                // Wooinnerjoin_PRight joining Stock as d.
                if (UserID == "00000")
                {
                    Wooinnerjoin_ERight= " left join  btype c on  a.btypeid=c.btypeId ";
                    BTInerStrWooi = "";
                    Wooinnerjoin_PRight = " left join Stock d on  d.ktypeid=a.ktypeId ";
                    KInerStrWooi = "";
                }
                else
                {
                    if (BNum == "1")
                    {
                        Wooinnerjoin_ERight = " left join  btype c on  a.btypeid=c.btypeId ";
                        BTInerStrWooi = "";
                    }
                    else
                    {
                        // The wb join has Etypeid in its ON clause, and BTInerStrWooi repeats the
                        // condition in WHERE. Together they keep only bills whose customer has a
                        // right row for UserID.
                        Wooinnerjoin_ERight = " left join  btype c on  a.btypeid=c.btypeId left join Belrator_BRight wb on c.btypeid=wb.RightID and wb.Etypeid='" + UserID + "' ";
                        BTInerStrWooi = BTInerStrWooi + "  and wb.Etypeid='" + UserID + "' ";
                    }

                    if (KNum == "1")
                    {
                        Wooinnerjoin_PRight = " left join Stock d on  d.ktypeid=a.ktypeId ";
                        KInerStrWooi = "";
                    }
                    else
                    {
                        Wooinnerjoin_PRight = " left join Stock d on  d.ktypeid=a.ktypeId left join Belrator_KRight k on d.ktypeid=k.RightID  ";
                        KInerStrWooi = "  and k.Etypeid ='" + UserID + "' ";
                    }


 // The employee-right join is set again for the outer query. Wooinnerjoin_ERight2 and InerStrWooi
 // end up inside the totals subquery, not in the outer WHERE.
 if(ENum=="1")
  
            	   {
               	 Wooinnerjoin_ERight2="";
               }
               else
               {
                 Wooinnerjoin_ERight2=" LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                 InerStrWooi=" and kE.Etypeid='"+UserID+"' ";
               }

                }


                // IsOver is 1 when Comment contains the forced-completion marker or orderover is
                // '1', and 0 otherwise.
                str.Append(" select case when a.Comment like '%强制完成%' then 1 when a.orderover='1' then 1 else  0 end IsOver, a.vchcode BillNumberID,a.Number BillCode,a.vchtype BillTypeID,e.vname BillType,  CONVERT(varchar(10),a.date,121) BillDate,c.btypeid btypeid,   isnull(c.busercode,'')as BTypeCode,isnull(c.bfullname,'')as BTypeName, ");
                str.Append("  isnull(f.eusercode,'') as ETypeCode,isnull(f.efullname,'') as ETypeName,isnull(d.kusercode,'') as KTypeCode,   isnull(d.kfullname,'')as KTypeName,DE.dusercode DTypeCode,DE.dfullname DTypeName,g.efullname UserName,a.summary Comment,a.comment as Summary,  ");
                // Total here is b.Total, the per-bill sum, returned as varchar text of a decimal
                // with eight places.
                str.Append(" CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( b.Total as decimal(22,8)) as varchar(200)) END as Total   ");
                // Derived table b sums BakDlyOrder discounttotal per Vchcode, giving one row per
                // bill; for example, lines of 100 and 50.5 yield a Total of 150.5. The
                // employee-right join and InerStrWooi inside it limit which bills get a total.
                // Employee g is joined on InputNo and supplies UserName.
                str.Append(" from (select b.Vchcode,SUM(b.discounttotal)as Total FROM DlyNdxOrder a  " + Wooinnerjoin_ERight2 + "  ,BakDlyOrder b where a.Vchcode=b.Vchcode  " + InerStrWooi + " group by b.Vchcode ) b,Vchtype e ,employee g,DlyNdxOrder a left join employee f on  f.etypeid=a.etypeid left join Department DE on a.deptid=DE.dtypeId ");
                str.Append(" " + Wooinnerjoin_ERight + Wooinnerjoin_PRight + "where a.vchcode=b.vchcode and a.vchtype=e.vchtype  and g.etypeid=a.InputNo " + ETypeID2_WhereStr + " and a.btypeid like '" + BTypeID_ + "%'   ");
                str.Append(" and a.ktypeid like '" + KTypeID_ + "%'  and a.etypeid like '" + ETypeID_ + "%'  AND a.deptid like '" + DTypeID_ + "%' ");
                str.Append(" and a.Number like '" + BillCode + "%' " + BillTypeWhere + " and a.summary like  '" + Comment + "%' " + JHBeginDateEndDate + ZTWhereStr);
                str.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'      ");
                // The outer Total is text, so the Replace swaps the cast for the numeric b.Total;
                // SortID "3" then yields " order by b.Total desc". The permission conditions and
                // the product subquery come before the ORDER BY, which has to stay last.
                str.Append(" and (a.vchtype='7' or a.vchtype='8')    " + BTInerStrWooi + KInerStrWooi + "  " + InerStrWooi2 + "       " + orderby_str.Replace("cast(Total as DECIMAL(10,2))", "b.Total"));
            }
            else
            {
                // In the else branch, DraftType picks the draft value: "Woolprocess" uses '2' plus
                // RedOld='F', and "Wooldraft" uses '1'. Any other IsBusiness keeps "aabbccdd", and
                // every draft='...' condition below compares against that text.
                string Redtype = "";
                string DraftType = "aabbccdd";
                if (IsBusiness.Trim() == "Woolprocess")    //已审单据 
                {
                    DraftType = "2";
                    Redtype = " and  a.RedOld='F' ";
                }
                else if (IsBusiness.Trim() == "Wooldraft")   //草稿单据
                {
                    DraftType = "1";

                }
                string Wooinnerjoin_PRight = "";
                // This is the product filter for Dlyndx bills. It is built only when PTypeID_ is
                // non-empty, and only the two IsBusiness values checked further down turn it into
                // subqueries.
                if (PTypeID_.ToString() != "")
                {
                    if (UserID == "00000")
                    {
                        Wooinnerjoin_ERight = "  ";
                        Wooinnerjoin_PRight = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            Wooinnerjoin_ERight = "  ";
                        }
                        else
                        {
                            // Here BTInerStrWooi carries the permission conditions for the product
                            // subqueries only. It is reset before the outer query uses it.
                            Wooinnerjoin_ERight = "  left join Belrator_BRight wb on a.btypeid=wb.RightID ";
                            BTInerStrWooi = " and wb.Etypeid='" + UserID + "'  ";
                            if (KNum != "1")
                            {
                                Wooinnerjoin_ERight = "  left join Belrator_BRight wb on a.btypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID   ";
                                BTInerStrWooi = BTInerStrWooi + "  and wb.Etypeid='" + UserID + "' and k.Etypeid='" + UserID + "'  ";
                            }
                        }

                        if (PNum == "1")
                        {
                            Wooinnerjoin_PRight = "  ";
                        }
                        else
                        {
                            Wooinnerjoin_PRight = " left join Belrator_pRight kk on b.PtypeId=kk.RightID   ";
                            BTInerStrWooi = BTInerStrWooi + " and kk.Etypeid='" + UserID + "' ";
                        }

                        if (ENum == "1")
                        {
                            Wooinnerjoin_ERight2 = "";
                        }
                        else
                        {
                            Wooinnerjoin_ERight2 = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                            InerStrWooi = " and kE.Etypeid='" + UserID + "' ";
                        }
                    }
                    // For processed bills, InerStrWooi2 unions two lookups. One covers bills with
                    // a matching Dlysale line and vchtype 45, 11, 158 or 142. The other covers
                    // bills with a matching Dlybuy line and vchtype 34, 6, 158 or 143. It
                    // restricts the first part of the outer union.
                    if (IsBusiness.Trim() == "Woolprocess")    //已审单据 （带商品ID）
                    {
                        DraftType = "2";
                        InerStrWooi2 = " and  a.vchcode in (   select a.Vchcode from Dlysale b " + Wooinnerjoin_PRight + ",DlyNdx a " + Wooinnerjoin_ERight2 + Wooinnerjoin_ERight + 
                                       " where a.vchcode=b.vchcode and  a.draft='" + DraftType + "' and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (  a.vchtype='45' or a.vchtype='11'   or a.vchtype='158' or a.vchtype='142' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ + 
                                       "%' and a.ktypeid like '" + KTypeID_ + "%'    " + BTInerStrWooi +InerStrWooi + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode " + 
                                        "   union all select a.Vchcode from Dlybuy b " + Wooinnerjoin_PRight + ",DlyNdx a " + Wooinnerjoin_ERight2 + Wooinnerjoin_ERight + " where a.vchcode=b.vchcode and  a.draft='" + DraftType + "' and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (   a.vchtype='34' or a.vchtype='6'      or a.vchtype='158'  or a.vchtype='143'     )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ +
                                       "%' and a.ktypeid like '" + KTypeID_ + "%'    " + BTInerStrWooi  + InerStrWooi + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode   ) ";

                        // InerStrWooi3 does the same lookup over DlyOther lines for vchtype 17,
                        // 139 or 12. It restricts the third part of the outer union.
                        InerStrWooi3 = " and  a.vchcode in (   select a.Vchcode from DlyOther b " + Wooinnerjoin_PRight + ",DlyNdx a " + Wooinnerjoin_ERight2 + Wooinnerjoin_ERight +
                                    " where a.vchcode=b.vchcode and  a.draft='" + DraftType + "' and  b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (a.vchtype='17' or  a.vchtype='139' or  a.vchtype='12' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ +
                                    "%' and a.ktypeid like '" + KTypeID_ + "%'    " + BTInerStrWooi + InerStrWooi + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode) ";
                    }
                    else if (IsBusiness.Trim() == "Wooldraft")    //草稿单据 （带商品ID）
                    {
                        // For drafts, both subqueries read their lines from BakDly with draft '1',
                        // split by the same vchtype groups as the outer parts.
                        DraftType = "1";

                        InerStrWooi2 = " and  a.vchcode in (   select a.Vchcode from BakDly b " + Wooinnerjoin_PRight + ",DlyNdx a " + Wooinnerjoin_ERight2 + Wooinnerjoin_ERight +
                                       " where a.vchcode=b.vchcode and  a.draft='" + DraftType + "' and b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='6' or a.vchtype='158' or a.vchtype='142' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ +
                                       "%' and a.ktypeid like '" + KTypeID_ + "%'    " + BTInerStrWooi + InerStrWooi + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode) ";

                        InerStrWooi3 = " and  a.vchcode in (   select a.Vchcode from BakDly b " + Wooinnerjoin_PRight + ",DlyNdx a " + Wooinnerjoin_ERight2 + Wooinnerjoin_ERight +
                                    " where a.vchcode=b.vchcode and  a.draft='" + DraftType + "' and  b.PtypeId like '" + PTypeID_ + "%'   and  a.etypeid like '" + ETypeID_ + "%'  and  a.DeptID like '" + DTypeID_ + "%'  and  (a.vchtype='17' or  a.vchtype='139' or  a.vchtype='12' )  and a.Number like '" + BillCode + "%' and a.btypeid like '" + BTypeID_ +
                                    "%' and a.ktypeid like '" + KTypeID_ + "%'    " + BTInerStrWooi + InerStrWooi + " and a.summary like '" + Comment + "%'  and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  group by a.Vchcode) ";
                    }
                }

                // This is the same InputNo rule as in the order branch: only DJTQ "0" applies
                // ETypeID2_.
                if (DJTQ == "0")
                {
                    ETypeID2_WhereStr = " and a.InputNo='" + ETypeID2_ + "' ";
                }
                
                // These joins belong to the outer union. The first and third parts read c and d,
                // and the second part reads only c, so the btype and Stock joins must always be
                // present.
                if (UserID == "00000")
                {
                    Wooinnerjoin_ERight = " left join  btype c on  a.btypeid=c.btypeId ";
                    BTInerStrWooi = "";
                    Wooinnerjoin_PRight = " left join Stock d on  d.ktypeid=a.ktypeId ";
                    KInerStrWooi = "";
                }
                else
                {

                    if (BNum == "1")
                    {
                        Wooinnerjoin_ERight = " left join  btype c on  a.btypeid=c.btypeId ";
                        BTInerStrWooi = "";
                    }
                    else
                    {
                        Wooinnerjoin_ERight = " left join  btype c on  a.btypeid=c.btypeId left join Belrator_BRight wb on c.btypeid=wb.RightID  ";
                        BTInerStrWooi = " and wb.Etypeid='" + UserID + "' ";
                    }

                    if (KNum == "1")
                    {
                        Wooinnerjoin_PRight = " left join Stock d on  d.ktypeid=a.ktypeId ";
                        KInerStrWooi = "";
                    }
                    else
                    {
                        Wooinnerjoin_PRight = " left join Stock d on  d.ktypeid=a.ktypeId left join Belrator_KRight k on d.ktypeid=k.RightID   ";
                        KInerStrWooi = "  and k.Etypeid='" + UserID + "' ";
                    }

if(ENum=="1")
  
            	   {
               	 Wooinnerjoin_ERight2="";
               }
               else
               {
                 Wooinnerjoin_ERight2=" LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                 InerStrWooi=" and kE.Etypeid='"+UserID+"' ";
               }



                }




                // Wrapping the union in SELECT * FROM (...) AA lets the single ORDER BY at the end
                // sort all parts by their shared column names. Every part must return the same
                // columns in the same order.
                str.Append(" SELECT * FROM( ");
                str.Append(" select a.vchcode BillNumberID,c.btypeId btypeid,a.Number BillCode,a.vchtype BillTypeID,e.vname BillType,  CONVERT(varchar(10),a.date,121) BillDate,   isnull(c.busercode,'')as BTypeCode,isnull(c.bfullname,'')as BTypeName, ");
                str.Append("  isnull(f.eusercode,'') as ETypeCode,isnull(f.efullname,'') as ETypeName,isnull(d.kusercode,'') as KTypeCode,   isnull(d.kfullname,'')as KTypeName,DE.dusercode DTypeCode,DE.dfullname DTypeName,g.efullname UserName,a.summary Comment,a.comment as Summary,  ");
                str.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total   ");
                str.Append(" from Vchtype e ,employee g,Dlyndx a " + Wooinnerjoin_ERight2 + " left join employee f on  f.etypeid=a.etypeid left join Department DE on a.deptid=DE.dtypeId ");
                str.Append(" " + Wooinnerjoin_ERight + " ");
                str.Append(" " + Wooinnerjoin_PRight + " where  a.vchtype=e.vchtype  and g.etypeid=a.InputNo and a.btypeid like '" + BTypeID_ + "%' AND a.deptid like '" + DTypeID_ + "%'  ");
                // Only rows with the chosen draft value and RedOld 'F' are listed in each part.
                str.Append(" and draft='" + DraftType + "'  " + Redtype + "  and a.RedOld='F'  and a.ktypeid like '" + KTypeID_ + "%'  " + ETypeID2_WhereStr + "   and a.etypeid like '" + ETypeID_ + "%' ");
                str.Append(" and a.Number like '" + BillCode + "%' " + BillTypeWhere + InerStrWooi + " and a.summary like  '" + Comment + "%' ");
                str.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  ");
                // The first part covers vchtype 34, 45, 11, 6, 158, 142 and 143. It applies the
                // customer, stock and employee conditions and the product subquery, and it ends
                // with union all, so another part must always follow.
                str.Append(" and  ( a.vchtype='34' or a.vchtype='45' or a.vchtype='11' or a.vchtype='6' or a.vchtype='158' or a.vchtype='142' or a.vchtype='143'   )" + BTInerStrWooi + KInerStrWooi + InerStrWooi2 + "  union all ");




                // The second part is added only when there is no product filter. It has no Stock
                // join, so KTypeCode and KTypeName are empty strings and only the customer
                // condition is applied; it also ends with union all.
                if (PTypeID_.ToString() == "")    //草稿单据 
                {
                    str.Append(" select a.vchcode BillNumberID,c.btypeId btypeid,a.Number BillCode,a.vchtype BillTypeID,e.vname BillType,  CONVERT(varchar(10),a.date,121) BillDate,   isnull(c.busercode,'')as BTypeCode,isnull(c.bfullname,'')as BTypeName, ");
                    str.Append("  isnull(f.eusercode,'') as ETypeCode,isnull(f.efullname,'') as ETypeName,'' as KTypeCode, '' as KTypeName,DE.dusercode DTypeCode,DE.dfullname DTypeName,g.efullname UserName,a.summary Comment,a.comment as Summary,  ");
                    str.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total   ");
                    str.Append(" from Vchtype e ,employee g,Dlyndx a  " + Wooinnerjoin_ERight2 + "   left join employee f on  f.etypeid=a.etypeid left join Department DE on a.deptid=DE.dtypeId ");
                    str.Append(" " + Wooinnerjoin_ERight + " where  a.vchtype=e.vchtype  and g.etypeid=a.InputNo and a.btypeid like '" + BTypeID_ + "%' AND a.deptid like '" + DTypeID_ + "%'  ");
                    str.Append(" and draft='" + DraftType + "'  " + Redtype + "  and a.RedOld='F'  and a.ktypeid like '" + KTypeID_ + "%'  " + ETypeID2_WhereStr + "   and a.etypeid like '" + ETypeID_ + "%' ");
                    str.Append(" and a.Number like '" + BillCode + "%' " + BillTypeWhere + InerStrWooi + " and a.summary like  '" + Comment + "%' ");
                    str.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "'  and ");
                    str.Append(" ( a.vchtype='66' or a.vchtype='4' or a.vchtype='35' or a.vchtype='36' or a.vchtype='93'  ) " + BTInerStrWooi + "   union all ");
                }
                // The third part always closes the union. It takes btypeid from a rather than from
                // c, so the value is present even when no btype row matches.
                str.Append(" select a.vchcode BillNumberID,a.btypeid  btypeid,a.Number BillCode,a.vchtype BillTypeID,e.vname BillType,  CONVERT(varchar(10),a.date,121) BillDate, isnull(c.busercode,'')as BTypeCode,isnull(c.bfullname,'')as BTypeName, ");
                str.Append("  isnull(f.eusercode,'') as ETypeCode,isnull(f.efullname,'') as ETypeName,isnull(d.kusercode,'') as KTypeCode,   isnull(d.kfullname,'')as KTypeName,DE.dusercode DTypeCode,DE.dfullname DTypeName,g.efullname UserName,a.summary Comment,a.comment as Summary,  ");
                str.Append(" CASE WHEN Cast( a.Total as int)= a.Total THEN Cast(Cast( a.Total as decimal(22,8)) as varchar(200))  ELSE Cast(Cast( a.Total as decimal(22,8)) as varchar(200)) END as Total   ");
                str.Append(" from Vchtype e ,employee g,Dlyndx a   " + Wooinnerjoin_ERight2 + "  left join employee f on  f.etypeid=a.etypeid left join Department DE on a.deptid=DE.dtypeId " + Wooinnerjoin_ERight);
                str.Append(" " + Wooinnerjoin_PRight + " where  a.vchtype=e.vchtype  and g.etypeid=a.InputNo and a.btypeid like '" + BTypeID_ + "%'  AND a.deptid like '" + DTypeID_ + "%' ");
                str.Append(" and draft='" + DraftType + "'  " + Redtype + "  and a.RedOld='F'  and a.ktypeid like '" + KTypeID_ + "%'  " + ETypeID2_WhereStr + "   and a.etypeid like '" + ETypeID_ + "%' ");
                str.Append(" and a.Number like '" + BillCode + "%' " + BillTypeWhere + InerStrWooi + " and a.summary like  '" + Comment + "%' " + BTInerStrWooi);
                // InerStrWooi3 is non-empty only when a product filter was given for processed
                // bills or drafts. Otherwise this part is not limited by lines.
                str.Append(" and a.Date>='" + BeginDate + "' and a.Date<='" + EndDate + "' " + InerStrWooi3);
                str.Append(" and (a.vchtype='17' or  a.vchtype='139' or  a.vchtype='126'  or  a.vchtype='12') " + KInerStrWooi + " ");
                // Total is text here, so the cast in orderby_str makes the sort numeric: with
                // SortID "3", a total of 100 comes before 90, while a text comparison would put
                // "90..." first.
                str.Append(" )AA        " + orderby_str);
            }
			 
            DataTable table = new DataTable();
            // The statement runs on the helper for DbName, and the filled table is returned.
            return SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), table);
        }
        /// <summary>
        /// 费用结算表
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeid"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="Etypeid_"></param>
        /// <param name="ATypeID_"></param> 
        /// <param name="loginid"></param>
        /// <param name="ANum"></param>
        /// <returns></returns>
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum)
        {
            StringBuilder str = new StringBuilder();
            ATypeID_ = EscapeSqlLiteral(ATypeID_);
            loginid = EscapeSqlLiteral(loginid);

            string Wooinnerjoin_ARight = "";
            string InerStrWooi = "";

            // When loginid is "00000" or ANum is "1", no account right applies. Otherwise
            // Belrator_ARight is joined on the account id and must have Etypeid equal to loginid.
            // ANum here is the parameter; this method does not call getUserPower.
            if (loginid == "00000")
            {
                Wooinnerjoin_ARight = "   ";
                InerStrWooi = "";
            }
            else if (ANum == "1")
            {
                Wooinnerjoin_ARight = "    ";
                InerStrWooi = "";

            }
            else
            {
                Wooinnerjoin_ARight = " left join Belrator_ARight on RightID=A.AtypeId ";
                InerStrWooi = " and Belrator_ARight.Etypeid='" + loginid + "'  ";
            }
            // An empty ATypeID_ becomes "00004", which is then the parent whose children are
            // listed.
            if (ATypeID_ == "")
            {
                ATypeID_ = "00004";
            }
            str.Append("  Select a.[AtypeId] ATypeID_, A.asonnum Sonnum, a.parid ParID_,a.ausercode UserCode,a.aname ATypeName,");
            str.Append(" \tcast(sum(isnull(b.[ttl00], 0)) as decimal(18,2)) as [ttl00], ");
            str.Append("\tcast(sum(isnull(b.[total], 0)) as decimal(18,2)) as  Total, ");
            str.Append("\tcast(sum(isnull(b.[total], 0)) as decimal(18,2)) as [ttl] ");
            str.Append(" From  ( ");
            // Derived table a holds undeleted atype rows under the fixed prefix on the next line.
            // atypeid2 is a sort key made by inserting the rowindex text at position
            // (leveal-1)*5+1; for leveal 2 that is position 6, right after the first five
            // characters. It is used only for ordering.
            str.Append(" \tSELECT * FROM  ( select asonnum,atypeid,ausercode,afullname aname, STUFF(atypeid,(leveal-1)*5+1,0,RIGHT('00000',5-len(rowindex))+rowindex) as atypeid2,leveal,parid,ltrim(cast(rowindex as varchar)) row, ");
            str.Append("  deleted  from atype) a Where [deleted]<>1  and (Left([AtypeId], Len('0000400003'))='0000400003') ");
            str.Append(" )  a,  ( ");
            // Derived table b holds undeleted leaf accounts (Asonnum 0) with their ttl00 and total
            // values, limited by the account-right join and condition chosen above.
            str.Append("\tSelect a.[Atypeid],  ");
            str.Append("\t\tisnull([ttl00], 0) as [ttl00],  ");
            str.Append("\t\tisnull([total], 0) as [total], ");
            str.Append("\t\tisnull([ttl00] , 0) as [Lastttl], ");
            str.Append("\t\tisnull([ttl01], 0) as [Nextttl] ");
            str.Append("\tFrom  " + "atype" + " a " + Wooinnerjoin_ARight);
            str.Append("\tWhere  a.[deleted]<>1 and a.[Asonnum]=0 " + InerStrWooi);
            str.Append(" ) b ");
            // Each a row is paired with every leaf whose id starts with a's id, so an account X
            // sums leaves such as X00001 and X00002. The rows kept are the direct children of
            // ATypeID_, plus ATypeID_ itself when it is a leaf.
            str.Append(" Where  left(b.[Atypeid], len(a.[Atypeid]))=a.[Atypeid]     and (parid='" + ATypeID_ + "' or (a.atypeid='" + ATypeID_ + "' and asonnum='0')) ");
            // Grouping is per a row, and ttl and Total both come from the same summed total
            // column.
            str.Append(" group by a.[AtypeId], a.Asonnum,a.atypeid2,a.parid,a.ausercode ,a.aname  ");
            str.Append(" order by a.atypeid2,a.[AtypeId]  ");
            DataTable tables = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), tables);
        }//GetCostReport 

        /// <summary>
        /// 员工销售客户商品统计接口
        /// </summary>
        /// <param name="SortID">排序</param>
        /// <param name="STypeID_">帐套编号</param>
        /// <param name="BeginDate">开始日期</param>
        /// <param name="EndDate">截止日期 </param>
        /// <param name="KTypeID_">仓库编号 </param>
        /// <param name="PTypeID_">商品编号</param>
        /// <param name="ETypeID">销售人员编号</param>
        /// <param name="BTypeID_">客户编号（组） </param>
        /// <param name="UserId">登陆员工编号 </param>
        /// <param name="PNum">是否开启商品权限</param>
        /// <param name="BNum">是否开启客户权限</param>
        /// <param name="KNum">是否开启仓库权限</param>
        /// <param name="j">查询字符位长度(区分等级) </param>
        /// <param name="ENum">是否开启员工权限</param>
        /// <returns></returns>
        public override DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int j, string ENum)
        {
            // PNum, BNum, KNum and ENum are parameters, but they are passed by ref here, so the
            // flags used below are what getUserPower leaves in them, not what the caller sent.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BeginDate = EscapeSqlLiteral(BeginDate);
            EndDate = EscapeSqlLiteral(EndDate);
            KTypeID_ = EscapeSqlLiteral(KTypeID_);
            PTypeID_ = EscapeSqlLiteral(PTypeID_);
            ETypeID = EscapeSqlLiteral(ETypeID);
            BTypeID_ = EscapeSqlLiteral(BTypeID_);
            UserId = EscapeSqlLiteral(UserId);
            DataTable dt = new DataTable();
            StringBuilder str = new StringBuilder();
            string orderby_str = "";
            // SortID "1"/"2" sort by Qty, "3"/"4" by Total and "5"/"6" by Price. The columns are
            // returned as text, so they are cast back for a numeric sort; otherwise "9.00" would
            // sort above "10.00" in descending order.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    orderby_str = " order by cast(Qty as DECIMAL(10,2)) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {

                    orderby_str = " order by cast(Qty as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {

                    orderby_str = " order by cast(Total as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {

                    orderby_str = " order by cast(Total as DECIMAL(10,2)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    orderby_str = " order by cast(Price as DECIMAL(10,2)) desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    orderby_str = " order by cast(Price as DECIMAL(10,2)) asc  ";
                }
            }
            string Wooinnerjoin_ERight2 = "";
            string Wooinnerjoin_ERight = "";
            string InerStrWooi = "";
            string InerStrWooi2 = "";
            string Wooinnerjoin_PRight = "";
            // The product filter is an exact match on the trimmed PTypeID_, unlike the prefix
            // filters. An empty value adds no condition.
            string WooILeft = PTypeID_.Trim().Length == 0 ? "" : " and B.ptypeid= '" + PTypeID_.Trim() + "'";
            // Each right table that applies is RIGHT JOINed after DlySale B, and its Etypeid
            // condition goes into WHERE. Only sale lines whose customer, product and stock each
            // have a right row for UserId remain.
            if (BNum == "1")
            {
                Wooinnerjoin_PRight = " ";
            }
            else
            {
                Wooinnerjoin_PRight = " RIGHT JOIN Belrator_BRight wb ON B.btypeid = wb.RightID  ";
                InerStrWooi = "  and wb.Etypeid='" + UserId + "'   ";
            }
            if (PNum == "1")
            {
                Wooinnerjoin_PRight += " ";
            }
            else
            {
                Wooinnerjoin_PRight += " RIGHT JOIN Belrator_PRight wp ON wp.RightID=b.ptypeid  ";
                InerStrWooi += " and wp.Etypeid='" + UserId + "'  ";
            }
            if (KNum == "1")
            {
                Wooinnerjoin_PRight += " ";
            }
            else
            {
                Wooinnerjoin_PRight += " RIGHT JOIN Belrator_KRight wk ON B.ktypeid = wk.RightID  ";
                InerStrWooi += " and wk.Etypeid='" + UserId + "'  ";
            }
            // ETypeID "00000" adds no employee filter. Any other value keeps bills whose employee
            // id starts with it.
            if (ETypeID != "00000")
            {
                InerStrWooi2 = " and A.ETypeID like '" + ETypeID + "%' ";
            }
            // The employee-right join attaches to DlyNdx A. Its condition is stored in
            // Wooinnerjoin_ERight, which is a WHERE fragment despite the name.
            if (ENum == "1")
            {
                Wooinnerjoin_ERight2 = " ";
            }
            else
            {
                Wooinnerjoin_ERight2 = "  LEFT JOIN Belrator_ERight wkE ON A.ETypeID = wkE.RightID   ";
                Wooinnerjoin_ERight = " and wkE.Etypeid='" + UserId + "'  ";
            }
            // The outer query lists employee rows. Each figure is returned as text with two
            // decimals, and ISNULL turns a missing sales row into 0.
            str.Append(" Select e.etypeid  AS eTypeID_,e.ParID as ParID,e.esonnum  as Sonnum,e.eusercode  as ETypeCode,e.efullname  as ETypeName,e.Department, ");
            str.Append(" CASE WHEN Cast(Isnull(B.Qty,'0') as int)=Isnull(B.Qty,'0') THEN Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2))   as varchar(20))      ");
            str.Append(" ELSE Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20)) END  as Qty,     ");
            str.Append(" CASE WHEN Cast(Isnull(B.Price,'0') as int)=Isnull(B.Price,'0') THEN Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20))   ");
            str.Append(" ELSE Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) END  as Price,     ");
            str.Append(" CASE WHEN Cast(IsNull(B.Total,'0') as int)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))    ");
            str.Append(" ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20)) END  as Total,    ");
            str.Append(" CASE WHEN Cast(Isnull(B.CostPrice,'0') as int)=Isnull(B.CostPrice,'0') THEN Cast(Cast(Isnull(B.CostPrice,'0') as decimal(18,2)) as varchar(20))   ");
            str.Append(" ELSE Cast(Cast(Isnull(B.CostPrice,'0') as decimal(18,2)) as varchar(20)) END  as CostPrice,   ");
            str.Append(" CASE WHEN Cast(IsNull(B.CostTotal,'0') as int)=IsNull(B.CostTotal,'0') THEN Cast(Cast(IsNull(B.CostTotal,'0') as decimal(18,2)) as varchar(20))    ");
            str.Append(" ELSE Cast(Cast(IsNull(B.CostTotal,'0') as decimal(18,2)) as varchar(20)) END  as CostTotal,    ");
            str.Append(" CASE WHEN Cast(IsNull(B.MTotal,'0') as int)=IsNull(B.MTotal,'0') THEN Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20))    ");
            str.Append(" ELSE Cast(Cast(IsNull(B.MTotal,'0') as decimal(18,2)) as varchar(20)) END  as MTotal    ");
            str.Append(" From   employee E Left Join  (       ");
            // Sales are grouped by the first len(ETypeID)+j characters of etypeid; for example,
            // ETypeID "00001" with j 5 groups by the first 10 characters. Sums are negated, and
            // Price is Total/Qty: summed Qty -10 and Total -250 give Qty 10 and Price 25.
            // CostPrice is CostTotal/Qty, and a zero quantity gives '0' for both prices.
            str.Append(" SELECT substring(a.etypeid,1,len('" + ETypeID + "')+" + j + ")  AS etypeid,   -Sum(B.Qty) as Qty,   Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.Total)/Sum(B.Qty),'0')   ");
            str.Append(" Else '0' End as Price,   -Sum(B.DiscountTotal) as Total, Case When Sum(B.Qty)<>'0' Then IsNull(Sum(CostTotal)/Sum(B.Qty),'0')   ");
            str.Append(" Else '0' End as CostPrice,-SUM(CostTotal) AS CostTotal, -Sum(B.DiscountTotal-CostTotal) as MTotal   ");
            str.Append(" From DlyNdx A  " + Wooinnerjoin_ERight2 + ",DlySale B    ");
            str.Append(" " + Wooinnerjoin_PRight + " ");
            // Only bills with vchtype 11, 45 or 142, RedOld and RedWord 'F', and Draft '2' are
            // counted.
            str.Append(" where (A.VchType='11' Or A.VchType='45' or A.VchType='142') and RedOld='F' and A.RedWord='F' and A.Draft='2'   and A.Vchcode=B.Vchcode     " + Wooinnerjoin_ERight + InerStrWooi);
            str.Append("and A.Date>='" + BeginDate + "'  and A.Date<='" + EndDate + "'  and A.BTypeID LIKE  '" + BTypeID_ + "%'    ");
            str.Append(" And A.KTypeID like '" + KTypeID_ + "%'  " + InerStrWooi2 + WooILeft + " Group By substring(a.etypeid,1,len('" + ETypeID + "')+" + j + ")  ");
            str.Append(" )   ");
            // The left join on the same prefix keeps employees with no sales. Putting B.Qty<>0 in
            // ON rather than WHERE leaves those employees with zero figures instead of dropping
            // them. The rows kept are undeleted direct children of ETypeID, or ETypeID itself when
            // esonnum is '0'.
            str.Append(" B    On  substring(B.etypeid,1,len('" + ETypeID + "')+" + j + ") =e.etypeid and B.Qty<>0  Where  e.Deleted='0' and (e.ParID ='" + ETypeID + "'  Or (e.etypeid='" + ETypeID + "'  and e.esonnum='0'))  " + orderby_str);
            return SQLDBManger.getDbHelper(DbName).sql_table(str.ToString(), dt);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // A null value stays null. Otherwise each single quote is doubled, so it's becomes
            // it''s.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
