/*
 * Builds and runs two ad-hoc SQL reports against the database chosen by DbName, and returns each
 * result as a DataTable. GetBusinessInReport lists bill headers with code, date, partner, store,
 * employee, stock, checker and total, and takes one of two paths. With IsBusiness "Woolorder" it
 * reads OrderIndex, and otherwise it reads BillIndex, where IsBusiness picks the draft state.
 * GetCostReport totals audited expense postings in listtable under the child accounts of one
 * expense account. Both methods first call getUserPower to fill the shared rights flags, then
 * splice escaped filter strings into one SQL text and run it through the DbName helper's
 * sql_table.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Model;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top90: BasePhoneInterface
    {
       
       /// <summary>
       ///  获取采购、销售、退货记录
       /// </summary>
       /// <param name="SortID">排序方式</param>
       /// <param name="BeginDate">查询的开始时间</param>
       /// <param name="EndDate">查询的结束时间</param>
       /// <param name="STypeID_">查询内容的门店id</param>
       /// <param name="IsBusiness">业务类型：Woolorder 订单，其他为单据</param>
       public override System.Data.DataTable GetBusinessInReport(string DbName, 
           string SortID,string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, 
           string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, 
           string ZT, string DJTQ, string UserID, string PTypeID_)
       {
           // Must run before any rights check below, because the join and WHERE choices test PNum,
           // BNum, KNum and ENum. A value of "1" in a flag leaves out that rights join; any other
           // value adds a Belrator_*Right join limited to UserID.
           getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

           Billtype.GetBillTypeid(BillType, EditionName).Trim();
           // Every filter is passed through EscapeSql before it is concatenated. BillType is
           // escaped before the 7/8/35 remap below, so the remap compares against the escaped
           // text.
           STypeID_ = EscapeSql(STypeID_);
           BTypeID_ = EscapeSql(BTypeID_);
           ETypeID_ = EscapeSql(ETypeID_);
           ETypeID2_ = EscapeSql(ETypeID2_);
           KTypeID_ = EscapeSql(KTypeID_);
           DTypeID_ = EscapeSql(DTypeID_);
           BillCode = EscapeSql(BillCode);
           BillType = EscapeSql(BillType);
           Comment = EscapeSql(Comment);
           BeginDate = EscapeSql(BeginDate);
           EndDate = EscapeSql(EndDate);
           JHBeginDate = EscapeSql(JHBeginDate);
           JHEndDate = EscapeSql(JHEndDate);
           ZT = EscapeSql(ZT);
           UserID = EscapeSql(UserID);
           PTypeID_ = EscapeSql(PTypeID_);
           StringBuilder SqlStr = new StringBuilder();
           // An empty order means the query gets no ORDER BY. That happens for any SortID other
           // than 3, 4, 5 or blank.
           string order = "";
           if (SortID != null)
           {
               if (SortID.ToString().Trim() == "3")
               {
                   // Total is produced as a varchar column, so it is cast to DECIMAL(10,4) here.
                   // This gives a numeric sort rather than a text sort.
                   order = " order by cast(Total as DECIMAL(10,4)) desc  ";
               }
               else if (SortID.ToString().Trim() == "4")
               {
                   order = " order by cast(Total as DECIMAL(10,4)) asc  ";
               }
               else if (SortID.ToString().Trim() == "5")
               {
                   order = " order by BillDate   desc  ";
               }
           }
           try
           {
               // A null SortID skips the block above, throws on ToString here and lands in the
               // catch. So null and blank both sort by BillNumberID.
               if (SortID.ToString().Trim() == "")
               {
                   order = " order by BillNumberID      ";
               }
           }
           catch
           {
               order = " order by BillNumberID      ";
           }
           // etjoin and etjoin2 are declared outside both branches and are shared between the
           // subquery step and the main query step. When the main step does not reassign them
           // (UserID "00001"), the values set while building the product subquery carry into the
           // main query.
           string etjoin="";
           string etjoin2 = "";
           string KTypeID_wh = "";
           // A blank KTypeID_ becomes like '%', which passes any non-null ktypeid. So an empty
           // stock filter means no stock restriction.
           if (KTypeID_.ToString().Trim() == "")
           {
               KTypeID_wh = "   and a.ktypeid like '" + KTypeID_ + "%'  ";
           }
           else
           {
               try
               {
                   // A comma list becomes an OR group of prefix matches. For example, "01,02,03"
                   // yields " and (a.ktypeid Like '01%' or a.ktypeid like '02%' or a.ktypeid like
                   // '03%' ) ", while a single value keeps the plain prefix form.
                   string[] sarr = KTypeID_.Split(',');
                   if (sarr.Length == 1)
                   {
                       KTypeID_wh = "   and a.ktypeid like '" + KTypeID_ + "%'  ";
                   }
                   else
                   {
                       for (int i = 0; i < sarr.Length; i++)
                       {
                           if (i == 0)
                           {
                               KTypeID_wh = KTypeID_wh + "  and (a.ktypeid Like  '" + sarr[i] + "%' ";
                           }
                           else if (i == sarr.Length - 1)
                           {
                               KTypeID_wh = KTypeID_wh + "  or a.ktypeid like '" + sarr[i] + "%' ) ";
                           }
                           else
                           {
                               KTypeID_wh = KTypeID_wh + "  or a.ktypeid like '" + sarr[i] + "%'  ";
                           }
                       }
                   }
               }
               catch
               {
                   KTypeID_wh = "   and a.ktypeid like '" + KTypeID_ + "%'  ";
               }
           }
           // Three incoming bill type codes are translated before the BillType condition is built:
           // 7 becomes 301, 8 becomes 300 and 35 becomes 158. Other values are used unchanged.
           if (BillType == "7") 
           {
               BillType = "301";
           }
           if (BillType == "8")
           {
               BillType = "300";
           }
           if (BillType == "35")
           {
               BillType = "158";
           }
           string temp = "";
           string BillType_wh = "";
           // temp adds an exact BillType match only when a type was given. It is combined with the
           // fixed type lists in each query, so a type outside the list of that part matches
           // nothing there.
           if (BillType != "")
           {
               temp = " and a.BillType = '" + BillType + "'";
           }
           // BillType_wh is built with the same prefix or OR-group rules as KTypeID_wh, but it
           // filters a.stypeid (store) rather than bill type.
           if (STypeID_.ToString().Trim() == "")
           {
               BillType_wh = "   and a.stypeid like '" + STypeID_ + "%'  ";
           }
           else
           {
               try
               {
                   string[] sarr = STypeID_.Split(',');
                   if (sarr.Length == 1)
                   {
                       BillType_wh = "   and a.stypeid like '" + STypeID_ + "%'  ";
                   }
                   else
                   {
                       for (int i = 0; i < sarr.Length; i++)
                       {
                           if (i == 0)
                           {
                               BillType_wh = BillType_wh + "  and (a.stypeid Like  '" + sarr[i] + "%' ";
                           }
                           else if (i == sarr.Length - 1)
                           {
                               BillType_wh = BillType_wh + "  or a.stypeid like '" + sarr[i] + "%' ) ";
                           }
                           else
                           {
                               BillType_wh = BillType_wh + "  or a.stypeid like '" + sarr[i] + "%'  ";
                           }
                       }
                   }

               }
               catch
               {
                   BillType_wh = "   and a.stypeid like '" + STypeID_ + "%'  ";
               }
           }

           // The "Woolorder" path queries OrderIndex and is limited to bill types 300 and 301.
           // Every other IsBusiness value takes the BillIndex path further down.
           if (IsBusiness.Trim() == "Woolorder")
           {
               string wh0 = "";
               string wh1 = "";
               string wh2 = "";
               string wh3 = "";
               string wh4 = "";
               string wh5 = "";
               string wh6 = "";
               string wh7 = "";
               string ljoin = "";
               string rjoin = "";
               // The ReachDate range applies only when both ends are given; one end on its own is
               // ignored.
               if (JHBeginDate != "" && JHEndDate != "")
               {
                   wh0 = " and a.ReachDate>='" + JHBeginDate + "' and a.ReachDate<='" + JHEndDate + "'";
               }
               if (ZT != "")
               {
                   wh1 = " and OrderState='" + ZT + "' ";
               }
               // DJTQ "0" restricts results to bills whose checke equals ETypeID2_. Any other DJTQ
               // leaves the checker unfiltered.
               if (DJTQ == "0")
               {
                   wh2 = " and a.checke='" + ETypeID2_ + "' ";
               }

               string sql5 = "";
               // The product filter needs the line table OrderBill, so it is applied as an IN
               // subquery of bill numbers. The subquery repeats the header filters and adds the
               // rights joins, and grouping by billnumberid returns each bill once.
               if (PTypeID_.ToString() != "") { 

                   // For UserID "00000" the subquery gets no rights joins and etjoin stays empty.
                   // Any other user gets joins chosen from the rights flags.
                   if (UserID == "00000")
                   {
                       ljoin = "  ";
                       rjoin = "   ";
                   }
                   else
                   {
                       if (BNum == "1")
                       {
                           ljoin = "  ";
                       }
                       else
                       {
                           ljoin = "  left join Belrator_BRight wb on a.dealbtypeid=wb.RightID  ";
                           wh5 = "  and wb.Etypeid='" + UserID + "' ";
                           // With partner rights restricted, the stock rights join is added
                           // alongside it. When BNum is "1", the stock join is not added here at
                           // all, whatever KNum holds.
                           if (!(KNum == "1"))
                           {
                               ljoin = "  left join Belrator_BRight wb on a.dealbtypeid=wb.RightID  left join Belrator_KRight k on a.ktypeid=k.RightID  ";
                               wh5 = " and wb.Etypeid='" + UserID + "'  and k.Etypeid='" + UserID + "'   ";
                           }
                       }
                       if (PNum == "1")
                       {
                           rjoin = "  ";
                       }
                       else
                       {
                           rjoin = " left join Belrator_pRight kk on b.PtypeId=kk.RightID  ";
                           wh5 = wh5 + " and kk.Etypeid='" + UserID + "'   ";
                       }
                       if (ENum == "1")
                       {
                           etjoin = "";
                       }
                       else
                       {
                           etjoin = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                           etjoin2 = " and kE.Etypeid='" + UserID + "' ";
                       }
                   }
                   // The subquery repeats the audit exclusion used by the outer query. It also
                   // contains a second BillDate upper bound and a second KTypeID_wh copy, which
                   // narrow nothing further.
                   sql5 = " and  a.billnumberid in (    select a.billnumberid from ORDERINDEX a " + etjoin + ljoin + " ,  orderbill b  " + rjoin + " where a.billnumberid=b.billnumberid and  b.PtypeId like '" + PTypeID_ + "%'    and  a.etypeid like '" + ETypeID_ + "%'  " + wh0 + wh1 + etjoin2 + wh2 +   " and  a.dtypeid like '" + DTypeID_ + "%'  and  (a.billtype='300'  or  a.billtype='301' )    and a.billcode like '" + BillCode + "%' and a.dealbtypeid like '" + BTypeID_ + "%'     and a.comment like '" + Comment + "%'  and a.billdate>='" + BeginDate + "' and  a.billdate<='" + EndDate + "' " + KTypeID_wh + "  AND ( a.billNumberId NOT IN    	( SELECT	A.billNumberId  FROM	AuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid	   	WHERE	BillIndexType = 0		 )  or ifaudit='1')   and a.billdate>='' and a.billdate<='" + EndDate + "'   " + KTypeID_wh + "  " + wh5 + "  group by a.billnumberid ) ";
               }

               // In the main query, UserID "00001" gets the plain btype and Stock joins with no
               // rights conditions. Other users get rights joins per flag, each paired with an
               // Etypeid = UserID condition placed in the WHERE clause.
               if (UserID == "00001")
               {
                   wh4 = " left join  btype c on  a.dealbtypeid=c.typeId ";
                   wh3 = "";
                   wh6 = " left join Stock d on a.ktypeid=d.typeId ";
                   wh7 = "";
               }
               else
               {
                   if (BNum == "1")
                   {
                       wh4 = " left join  btype c on  a.dealbtypeid=c.typeId ";
                       wh3 = "";
                   }
                   else
                   {
                       wh4 = " left join  btype c on  a.dealbtypeid=c.typeId left join Belrator_BRight wb on c.typeid=wb.RightID    ";
                       wh3 = " and wb.Etypeid='" + UserID + "'   ";
                   }


                   if (KNum == "1")
                   {
                       wh6 = " left join Stock d on a.ktypeid=d.typeId ";
                       wh7 = "";
                   }
                   else
                   {
                       wh6 = " left join Stock d on a.ktypeid=d.typeId left join Belrator_KRight k on d.typeid=k.RightID    ";
                       wh7 = "  and k.Etypeid='" + UserID + "' ";
                   }
                   if (ENum == "1")
                   {
                       etjoin = "";
                   }
                   else
                   {
                       etjoin = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                       etjoin2 = " and kE.Etypeid='" + UserID + "' ";
                   }
               }

               // The column aliases match those of the BillIndex path so callers read both result
               // shapes the same way. IsOver is taken from orderstate.
               SqlStr.Append(" select  a. orderstate IsOver,a.ifaudit Ifaudit,a.BillNumberID as BillNumberID,a.BillCode,a.BillType BillTypeID,n.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
               SqlStr.Append(" c.usercode BTypeCode,c.fullname BTypeName,s.usercode STypeCode,s.fullname STypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode,  ");
               SqlStr.Append(" d.fullname KTypeName,g.fullname UserName,a.Comment,  ");
               SqlStr.Append(" CASE WHEN Cast( b.Total as int)= b.Total THEN Cast( b.Total   as varchar(30))  ELSE Cast(  b.Total   as varchar(30)) END as Total   ");
               // Derived table b sums NTaxTotal over all OrderBill lines of each bill, which gives
               // the order total. The WHERE equality a.BillNumberID=b.BillNumberID below drops
               // orders with no lines.
               SqlStr.Append("  from OrderIndex a left join  (select b.BillNumberID,SUM(NTaxTotal)as Total FROM OrderIndex a,OrderBill b where a.BillNumberID=b.BillNumberID group by b.BillNumberID ) b on a.BillNumberID=b.BillNumberID " + etjoin + wh6 + " left join employee f on f.typeid=a.etypeid left join employee g on g.typeid=a.checke  ");
               SqlStr.Append(" " + wh4 + " left join  Stype s on s.typeid=a.STypeID  left join BillName n on a.billtype=n.billtype " + etjoin2);
               // In this path the partner and comment filters are prefix matches; the BillIndex
               // path matches Comment anywhere in the text.
               SqlStr.Append(" where a.BillNumberID=b.BillNumberID " + wh2 + " and a.dealbtypeid like '" + BTypeID_ + "%'  ");
               SqlStr.Append(" and a.etypeid like '" + ETypeID_ + "%'  " + KTypeID_wh + " AND a.DtypeId like '" + DTypeID_ + "%'   ");
               SqlStr.Append(" and a.BillCode like '" + BillCode + "%' " + temp + " and a.Comment like '" + Comment + "%' ");
               SqlStr.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' " + wh0 + wh1 + BillType_wh + " and  (a.BillType='300' or a.BillType='301')  ");
               // A bill whose number appears in AuditingBill, joined to its flow set and SType
               // with BillIndexType 0, is left out unless its ifaudit is '1'.
               SqlStr.Append(" AND (a.billNumberId NOT IN  ");
               SqlStr.Append("	( SELECT	A.billNumberId  FROM	AuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid	 ");
               SqlStr.Append("	WHERE	BillIndexType = 0		 ) or ifaudit='1')   " + wh3 + wh7 + sql5 + " " + order);

           }
           else
           {

               string wh1 = "";
               string wh2 = "";
               string wh3 = "";
               string wh4 = "";

               string filt = "asaa";
               string wh5 = "";
               string wh6 = "";
               string ljoin = "";
               string rjoin = "";
               string sql5 = "";
               #region MyRegion
               // filt is compared to BillIndex.draft: "Woolprocess" gives '0' and "Wooldraft"
               // gives '1'. Any other IsBusiness value sets a literal text, and only rows whose
               // draft equals that text are returned.
               if (IsBusiness.Trim() == "Woolprocess")//已审核
               {
                   filt = "0";
               }
               else if (IsBusiness.Trim() == "Wooldraft")//审核单据
               {
                   filt = "1";
               }
               else
               {
                   filt = "xxwwqqttyy";
               }
               #endregion
               // Here wh1 holds the checker filter; in the order path that filter was wh2. It is
               // reused in every union part and in both product subqueries.
               if (DJTQ == "0")
               {
                   wh1 = " and a.checke='" + ETypeID2_ + "' ";
               }
               string etjoin1 = "";
               // With a product filter, two IN subqueries are built: sql5 for the first union part
               // and wh2 for the third. Each unions bill numbers from the matching line table.
               if (PTypeID_.ToString() != "")
               {
                   if (UserID == "00000")
                   {
                       ljoin = "  ";
                       rjoin = "   ";
                   }
                   else
                   {
                       if (BNum == "1")
                       {
                           ljoin = "  ";
                       }
                       else
                       {
                           ljoin = "  left join Belrator_BRight wb on a.dealbtypeid=wb.RightID  ";
                           // etjoin1 collects the Etypeid = UserID conditions for the rights
                           // joins. It is used only inside the product subqueries.
                           etjoin1 = "  and wb.Etypeid='" + UserID + "'  ";
                           if (!(KNum == "1"))
                           {
                               ljoin = "  left join Belrator_BRight wb on a.dealbtypeid=wb.RightID   left join Belrator_KRight k on a.ktypeid=k.RightID   ";
                               etjoin1 = "  and wb.Etypeid='" + UserID + "'  and k.Etypeid='" + UserID + "'  ";
                           }
                       }
                       if (PNum == "1")
                       {
                           rjoin = "  ";
                       }
                       else
                       {
                           rjoin = " left join Belrator_pRight kk on b.PtypeId=kk.RightID    ";
                           etjoin1 = etjoin1 + " and kk.Etypeid='" + UserID + "'  ";
                       }
                       if (ENum == "1")
                       {
                           etjoin = "";
                       }
                       else
                       {
                           etjoin = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                           etjoin2 = " and kE.Etypeid='" + UserID + "' ";
                       }
                   }
                   // sql5 unions bill numbers of types 11 and 45 from salebill, 34 and 6 from
                   // buybill, and 305 from retailbill. Each branch checks the line's PtypeId
                   // prefix, the same header filters, RedWord '0', the draft state and the audit
                   // exclusion.
                   sql5 = "  and  a.billnumberid in (    select a.billnumberid from billindex a " + etjoin + ljoin + ", salebill b  " + rjoin + "  where ( a.BillType='11' or  a.BillType='45'  )     and  a.billnumberid=b.billnumberid and a.draft='" + filt + "' " + etjoin2 + wh1 + etjoin1 + "  and  b.PtypeId like '" + PTypeID_ + "%'  and    a.etypeid like '" + ETypeID_ + "%'  and  a.dtypeid like '" + DTypeID_ + "%'       and a.billcode like '" + BillCode + "%' and a.dealbtypeid like '" + BTypeID_ + "%'       and a.comment like '" + Comment + "%'  and a.RedWord='0'    and a.billdate>='" + BeginDate + "' and  a.billdate<='" + EndDate + "' " + KTypeID_wh + " AND (a.billNumberId NOT IN    	( SELECT	A.billNumberId  FROM	AuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid	  	WHERE	BillIndexType = 0		 ) or ifaudit='1')  group by a.billnumberid  union all   select a.billnumberid from billindex a " + etjoin + ljoin + ", buybill b  " + rjoin + "  where ( a.BillType='34' or  a.BillType='6'  ) and a.draft='" + filt + "' " + etjoin2 + wh1 + etjoin1 + "  and  a.billnumberid=b.billnumberid  and  b.PtypeId like '" + PTypeID_ + "%'  and    a.etypeid like '" + ETypeID_ + "%'  and  a.dtypeid like '" + DTypeID_ + "%'      and a.billcode like '" + BillCode + "%' and a.dealbtypeid like '" + BTypeID_ + "%'     and a.comment like '" + Comment + "%'   and a.RedWord='0'   and a.billdate>='" + BeginDate + "' and  a.billdate<='" + EndDate + "' " + KTypeID_wh + "  AND (a.billNumberId NOT IN    	( SELECT	A.billNumberId  FROM	AuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid	  	WHERE	BillIndexType = 0		 ) or ifaudit='1')  group by a.billnumberid   union all   select a.billnumberid from billindex a " + etjoin + ljoin + ", retailbill b  " + rjoin + "  where ( a.BillType='305'   ) and a.draft='" + filt + "' " + etjoin2 + wh1 + etjoin1 + "  and  a.billnumberid=b.billnumberid  and  b.PtypeId like '" + PTypeID_ + "%'  and    a.etypeid like '" + ETypeID_ + "%'  and  a.dtypeid like '" + DTypeID_ + "%'      and a.billcode like '" + BillCode + "%' and a.dealbtypeid like '" + BTypeID_ + "%'     and a.comment like '" + Comment + "%'   and a.RedWord='0'   and a.billdate>='" + BeginDate + "' and  a.billdate<='" + EndDate + "' " + KTypeID_wh + "  AND ( a.billNumberId NOT IN    	( SELECT	A.billNumberId  FROM	AuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid	  	WHERE	BillIndexType = 0		 ) or ifaudit='1')  group by a.billnumberid) ";
                   // wh2 covers type 139 through givebill and type 17 through movebill. It serves
                   // the third union part, whose type list includes those two types.
                   wh2 = " and  a.billnumberid in (     select a.billnumberid from billindex a " + etjoin + ljoin + ", givebill b  " + rjoin + "  where ( a.BillType='139'  )     and  a.billnumberid=b.billnumberid  and a.draft='" + filt + "' " + wh1 + etjoin2 + etjoin1 + "  and  b.PtypeId like '" + PTypeID_ + "%'  and    a.etypeid like '" + ETypeID_ + "%'  and  a.dtypeid like '" + DTypeID_ + "%'       and a.billcode like '" + BillCode + "%' and a.dealbtypeid like '" + BTypeID_ + "%'       and a.comment like '" + Comment + "%'  and a.RedWord='0'    and a.billdate>='" + BeginDate + "' and  a.billdate<='" + EndDate + "' " + KTypeID_wh + " AND (a.billNumberId NOT IN    	( SELECT	A.billNumberId  FROM	AuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid	  	WHERE	BillIndexType = 0		 ) or ifaudit='1')  group by a.billnumberid  union all   select a.billnumberid from billindex a  " + etjoin + ljoin + ", movebill b   " + rjoin + "  where ( a.BillType='17'    ) and  b.PtypeId like '" + PTypeID_ + "%'  and a.draft='" + filt + "' " + etjoin2 + wh1 + etjoin1 + "   and  a.billnumberid=b.billnumberid and    a.etypeid like '" + ETypeID_ + "%'  and  a.dtypeid like '" + DTypeID_ + "%'      and a.billcode like '" + BillCode + "%' and a.dealbtypeid like '" + BTypeID_ + "%'     and a.comment like '" + Comment + "%'   and a.RedWord='0'   and a.billdate>='" + BeginDate + "' and  a.billdate<='" + EndDate + "' " + KTypeID_wh + "  AND (a.billNumberId NOT IN    	( SELECT	A.billNumberId  FROM	AuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid	  	WHERE	BillIndexType = 0		) or ifaudit='1')  group by a.billnumberid ) ";
               }
               // These join and WHERE fragments are the same in all three union parts. wh5 here is
               // the stock-rights condition, not the product-rights condition used in the order
               // path.
               if (UserID == "00001")
               {
                   wh4 = " left join  btype c on  a.dealbtypeid=c.typeId ";
                   wh3 = "";
                   wh6 = " left join Stock d on a.ktypeid=d.typeId ";
                   wh5 = "";
               }
               else
               {
                   if (BNum == "1")
                   {
                       wh4 = " left join  btype c on  a.dealbtypeid=c.typeId ";
                       wh3 = "";
                   }
                   else
                   {
                       wh4 = " left join  btype c on  a.dealbtypeid=c.typeId left join Belrator_BRight wb on c.typeid=wb.RightID    ";
                       wh3 = "  and wb.Etypeid='" + UserID + "' ";
                   }


                   if (KNum == "1")
                   {
                       wh6 = " left join Stock d on a.ktypeid=d.typeId ";
                       wh5 = "";
                   }
                   else
                   {
                       wh6 = " left join Stock d on a.ktypeid=d.typeId left join Belrator_KRight k on d.typeid=k.RightID     ";
                       wh5 = " and k.Etypeid='" + UserID + "' ";
                   }
                   if (ENum == "1")
                   {
                       etjoin = "";
                   }
                   else
                   {
                       etjoin = " LEFT JOIN  Belrator_ERight kE on a.EtypeId=kE.RightID ";
                       etjoin2 = " and kE.Etypeid='" + UserID + "' ";
                   }
               }

               // The third union part applies the partner filter only when BTypeID_ is non-blank,
               // through DTypeIDB. The other parts always apply the prefix match, which with a
               // blank value is like '%'.
               string DTypeIDB = "";
               if (BTypeID_.Trim() != "")
               {
                   DTypeIDB = " AND a.dealbtypeid  like'" + BTypeID_ + "%'   ";
               }

               // The three union parts are wrapped in derived table AA so that the audit exclusion
               // and ORDER BY apply once to the combined rows. Each part must therefore keep the
               // same column list and order.
               SqlStr.Append(" SELECT * FROM( ");
               SqlStr.Append(" select a.ifaudit,a.BillNumberID,a.BillCode,a.BillType BillTypeID,v.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
               SqlStr.Append(" c.usercode BTypeCode,c.fullname BTypeName,s.usercode STypeCode,s.fullname STypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode,  ");
               SqlStr.Append(" d.fullname KTypeName,g.fullname UserName,a.Comment,  ");
               SqlStr.Append(" CASE WHEN Cast( a.totalmoney as int)= a.totalmoney THEN Cast(  a.totalmoney   as varchar(30))  ELSE Cast(  a.totalmoney   as varchar(30)) END as Total   ");
               // The first part covers bill types 11, 34, 45, 6, 176 and 305 and joins Stock for
               // the KType columns. Its Total is a.totalmoney.
               SqlStr.Append("  from BillIndex a  " + etjoin + " left join employee g on a.checke=g.typeid left join  Stype s on s.typeid=a.STypeID " + wh6 + " ");
               SqlStr.Append(" left join  ");
               SqlStr.Append(" employee f on a.etypeid=f.typeId   ");
               SqlStr.Append(" " + wh4 + " left join BillName v on a.BillType=v.Billtype ");
               SqlStr.Append(" where draft='" + filt + "' and a.dealbtypeid like '" + BTypeID_ + "%' " + etjoin2);
               SqlStr.Append(" and a.etypeid like '" + ETypeID_ + "%'" + wh1 + " " + KTypeID_wh + "  AND a.DtypeId like '" + DTypeID_ + "%'    ");
               // RedWord '0' is required in every part. Comment here is matched anywhere in the
               // text ('%' on both sides).
               SqlStr.Append(" and a.BillCode like '" + BillCode + "%'  and a.RedWord='0' " + temp + " and a.Comment like '%" + Comment + "%' ");
               SqlStr.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' " + BillType_wh + " and  (a.BillType='11' or a.BillType='34' or a.BillType='45'  or a.BillType='6'  or a.BillType='176' or  a.BillType='305') " + wh3 + wh5 + sql5 + " union all ");
               // The second part, types 66, 4, 36, 160, 158 and 93, is added only when no product
               // filter is set. It has no product subquery, so including it would let rows pass
               // that never matched the product. It has no Stock join, so its KType columns are
               // empty strings, and wh5 is not applied to it.
               if (PTypeID_.ToString()== "")
               {
                   SqlStr.Append(" select a.ifaudit,a.BillNumberID,a.BillCode,a.BillType BillTypeID,v.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                   SqlStr.Append(" c.usercode BTypeCode,c.fullname BTypeName,s.usercode STypeCode,s.fullname STypeName,f.usercode ETypeCode,f.fullname ETypeName,'' KTypeCode,  ");
                   SqlStr.Append(" '' KTypeName,g.fullname UserName,a.Comment,  ");
                   SqlStr.Append(" CASE WHEN Cast( a.totalmoney as int)= a.totalmoney THEN Cast(  a.totalmoney   as varchar(30))  ELSE Cast(  a.totalmoney   as varchar(30)) END as Total   ");
                   SqlStr.Append("  from BillIndex a   " + etjoin + " left join employee g on a.checke=g.typeid left join  Stype s on s.typeid=a.STypeID ");
                   SqlStr.Append(" left join  ");
                   SqlStr.Append(" employee f on a.etypeid=f.typeId   ");
                   SqlStr.Append(" " + wh4 + " left join BillName v on a.BillType=v.Billtype " + etjoin2);
                   SqlStr.Append(" where draft='" + filt + "' and a.dealbtypeid like '" + BTypeID_ + "%' ");
                   SqlStr.Append("  AND a.DtypeId like '" + DTypeID_ + "%'   and a.etypeid like '" + ETypeID_ + "%'" + wh1 + " " + KTypeID_wh + "   ");
                   SqlStr.Append(" and a.BillCode like '" + BillCode + "%'  and a.RedWord='0' " + temp + " and a.Comment like '%" + Comment + "%' ");
                   SqlStr.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' " + BillType_wh + " and  ( a.BillType='66' or a.BillType='4' or a.BillType='36' or a.BillType='160' or a.BillType='158'  or a.BillType='93') " + wh3 + " union all ");
               }
               #region MyRegion
               // The third part covers types 17, 139, 201 and 202. For type 17 it reports
               // totalinmoney as Total and for the others totalmoney.
               SqlStr.Append(" select a.ifaudit,a.BillNumberID,a.BillCode,a.BillType BillTypeID,v.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
               SqlStr.Append(" c.usercode BTypeCode,c.fullname BTypeName,s.usercode STypeCode,s.fullname STypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode,  ");
               SqlStr.Append(" d.fullname KTypeName,g.fullname UserName,a.Comment,  ");
               SqlStr.Append("  case when a.BillType='17' then   a.totalinmoney   else a.totalmoney    end  as Total    ");
               SqlStr.Append("  from BillIndex a  " + etjoin + "  left join employee g on a.checke=g.typeid left join  Stype s on s.typeid=a.STypeID " + wh6 + " ");
               SqlStr.Append(" left join  ");
               SqlStr.Append(" employee f on a.etypeid=f.typeId   ");
               SqlStr.Append(" " + wh4 + " left join BillName v on a.BillType=v.Billtype     ");
               // draft is unqualified here, as in the other parts. It relies on BillIndex being
               // the only joined table with that column.
               SqlStr.Append(" where draft='" + filt + "'   " + etjoin2);
               SqlStr.Append("  AND a.DtypeId like '" + DTypeID_ + "%'  " + DTypeIDB + "    and a.etypeid like '" + ETypeID_ + "%'" + wh1 + "    " + KTypeID_wh);
               SqlStr.Append(" and a.BillCode like '" + BillCode + "%'  and a.RedWord='0' " + temp + " and a.Comment like '%" + Comment + "%' ");
               // wh2 is empty unless a product filter was given. In that case it limits this part
               // to the bill numbers collected from givebill and movebill.
               SqlStr.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' " + BillType_wh + wh2 + " and ( a.BillType='17' or  a.BillType='139' or  a.BillType='202' or  a.BillType='201' or  a.BillType='202'  ) " + wh5 + wh3);

               // The outer filter repeats the audit exclusion on AA, which is why ifaudit is
               // selected as the first column of every part.
               SqlStr.Append(" )AA   WHERE (AA.BillNumberID NOT IN  ");
               SqlStr.Append("	( SELECT	A.billNumberId  FROM	AuditingBill A INNER JOIN AuditingFlowSet F ON A.AuditingID = F.AuditingID INNER JOIN SType S ON S.TypeID = F.Stypeid	 ");
               SqlStr.Append("	WHERE	BillIndexType = 0		 ) or ifaudit='1')    " + order);
               #endregion
           
           }
           DataTable jsontable = new DataTable();
           // The assembled text is run as a single statement on the helper for DbName, and the
           // DataTable it fills is returned.
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(SqlStr.ToString(), jsontable);
       
       
       }
       /// <summary>
       /// Reports, for each direct child of the expense account ATypeID_, the audited totals posted
       /// under it in the date range, limited by store, employee and account rights.
       /// </summary>
       public override System.Data.DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid, string ANum)
       {
           // ANum is passed by ref, so getUserPower can replace the value the caller passed before
           // it is tested below.
           getUserPower(DbName, loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

           STypeid = EscapeSql(STypeid);
           StartTime = EscapeSql(StartTime);
           EndTime = EscapeSql(EndTime);
           Etypeid_ = EscapeSql(Etypeid_);
           ATypeID_ = EscapeSql(ATypeID_);
           loginid = EscapeSql(loginid);
           StringBuilder SqlStr = new StringBuilder();
           string st = "";
           DataTable starttime;
           string etypeSql = "";
           string jo = "";
           string eap = "";
           // loginid "00001" and ANum "1" both skip the account rights join. Otherwise postings
           // count only when Belrator_ARight has a row for the account ntypeid with Etypeid equal
           // to loginid.
           if (loginid == "00001")
           {
               jo = "   ";
               eap = "";
           }
           else if (ANum == "1")
           {
               jo = "    ";
               eap = "";
           }
           else
           {
               jo = " left join Belrator_ARight on RightID=Ac.ntypeid ";
               eap = " and Belrator_ARight.Etypeid='" + loginid + "'  ";
           }
           // An empty account defaults to "00004", so the report always starts from a fixed parent
           // account when none is given.
           if (ATypeID_ == "") { 
               ATypeID_ = "00004";
           }
           string STypeid_wh = "";
           // A blank STypeid becomes like '%', which means no store restriction. A comma list
           // becomes an OR group of prefix matches on stype.typeid, just as in
           // GetBusinessInReport.
           if (STypeid.ToString().Trim() == "" && !STypeid.ToString().Trim().Contains(","))
           {
               STypeid_wh = "  And a.typeid like '" + STypeid + "%'  ";
           }
           else
           {
               string[] sarr = STypeid.Split(',');
               if (sarr.Length == 1)
               {
                   STypeid_wh = "  And a.typeid like '" + STypeid + "%'  ";
               }
               else
               {
                   for (int i = 0; i < sarr.Length; i++)
                   {
                       if (i == 0)
                       {
                           STypeid_wh = STypeid_wh + "  And (a.typeid like '" + sarr[i] + "%'  ";
                       }
                       else if (i == sarr.Length - 1)
                       {
                           STypeid_wh = STypeid_wh + "  or a.typeid like '" + sarr[i] + "%' ) ";
                       }
                       else
                       {
                           STypeid_wh = STypeid_wh + "  or a.typeid like '" + sarr[i] + "%'  ";
                       }
                   }
               }
           }
           starttime = new DataTable();
           // st is the StartDate of the first MonthProc row whose MonthNo is '本期'. If there is no
           // such row, st stays an empty string and is still spliced into the BYTotal condition.
           starttime = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(" SELECT [StartDate] FROM [MonthProc] WHERE [MonthNo]='本期'; ", starttime);
           if (starttime.Rows.Count > 0)
           {
               st = starttime.Rows[0][0].ToString();
           }
           // A blank Etypeid_ takes every employee from F_GetManDetailEType('00001'). Otherwise
           // f_split breaks the list on commas, and an employee is kept when its typeid starts
           // with any listed value.
           if (Etypeid_ == "")
           {
               etypeSql = " select typeid from F_GetManDetailEType('00001') ";
           }
           else
           {
               etypeSql = "  select a.typeid from F_GetManDetailEType('00001') a, (select * from  dbo.f_split('" + Etypeid_ + "',',')) b where left(a.typeid,len(b.a))=b.a ";
           }
           SqlStr.Append("    SELECT a.TypeID ATypeID_,a.SonNum Sonnum,a.UserCode UserCode,a.FullName ATypeName,cast(ISNULL(b.BYTotal,0) as decimal(18,2)) AS BYTotal,cast(ISNULL(b.LJTotal,0) as decimal(18,2)) AS LJTotal,a.nParId ParID_, ");
           // The outer rows are the AC_Items entries whose ntypeid is a direct child of ATypeID_
           // (nparid equals it) in F_AllTreeExpenseC('00001'). Children with no postings still
           // appear, with all totals 0 through ISNULL.
           SqlStr.Append(" cast(ISNULL(b.KZTotal,0) as decimal(18,2)) AS Total FROM (SELECT a.ntypeid TypeID,a.nParId,a.nid,a.usercode,a.fullname,a.sonnum FROM AC_Items a ");
           SqlStr.Append(" ,(select * from F_AllTreeExpenseC('00001')  ");
           SqlStr.Append(" where nparid='" + ATypeID_ + "' and  ntypeid LIKE '" + ATypeID_ + "%' ) b where a.ntypeid=b.ntypeid) a ");
           SqlStr.Append(" LEFT JOIN( ");
            // Each posting's account id is cut to the length of ATypeID_ plus five characters,
            // which rolls descendants up to their child-level prefix. For example, with ATypeID_
            // "00004", an account "000040000100002" groups under "0000400001"; this matches the
            // outer rows only where a child id is its parent id plus five characters.
            SqlStr.Append(" SELECT SUBSTRING(AC.ntypeid,1,len('" + ATypeID_ + "') + 5) AS typeid, ");
           SqlStr.Append(" SUM( ");
           // BYTotal counts only postings on or after the period start st.
           SqlStr.Append(" CASE  WHEN L.BillDate>='" + st + "' THEN L.total ELSE	0 END) AS BYTotal, ");
           // convert style 120 cut to varchar(11) compares the date part as text, so postings at
           // any time on EndTime are included. Because the WHERE clause below already limits rows
           // to this range, LJTotal and KZTotal sum the same postings.
           SqlStr.Append(" SUM(CASE	WHEN  convert(varchar(11),L.BillDate,120)>='" + StartTime + "'AND  convert(varchar(11),L.BillDate,120)<='" + EndTime + "' THEN L.total ");
           SqlStr.Append(" ELSE	0 END) AS LJTotal,SUM(L.total) AS KZTotal  ");
           SqlStr.Append(" FROM listtable L ");
           // listtable.AtypeID is joined to AC_Items by nid, while the account tree and the rights
           // join use ntypeid.
           SqlStr.Append("  INNER JOIN  AC_Items AC ON L.AtypeID=AC.nid   " + jo);
           SqlStr.Append("	INNER JOIN (" + etypeSql + ") e on (L.etypeid=e.typeid) INNER JOIN ( ");
           // The account filter also goes through f_split, so the prefix test accepts a comma
           // list. The outer parent match and the SUBSTRING grouping, however, use ATypeID_ as one
           // whole string.
           SqlStr.Append("	 select a.ntypeid typeid,a.nid from F_AllTreeExpenseC('00001') a,  ");
           SqlStr.Append("	 (select * from  dbo.f_split('" + ATypeID_ + "',',')) b where left(a.ntypeid,len(b.a))=b.a ");
           SqlStr.Append("	 ) a on (AC.ntypeid=a.typeid)  INNER JOIN ( select a.typeid from stype a ");
           // The "1=1" lets STypeid_wh always start with And, even when it only applies the
           // match-all prefix.
           SqlStr.Append("	   where 1=1 " + STypeid_wh + ") st on (L.stypeid=st.typeid) ");
           // Only postings with Audited = 1 are summed, and the account rights condition eap is
           // applied here alongside the date range.
           SqlStr.Append("	WHERE Audited = 1	" + eap + "  and  convert(varchar(11),L.BillDate,120)>='" + StartTime + "'AND convert(varchar(11),L.BillDate,120)<='" + EndTime + "' GROUP BY SUBSTRING(AC.ntypeid,1,len('" + ATypeID_ + "') + 5)");
           // Rows are ordered by the child account's usercode, and each total is cast to
           // decimal(18,2).
           SqlStr.Append("	) b  ON a.typeid=b.typeid ORDER BY usercode ");

           DataTable jsontable = new DataTable();
           return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(SqlStr.ToString(), jsontable);
       }
    }
}
