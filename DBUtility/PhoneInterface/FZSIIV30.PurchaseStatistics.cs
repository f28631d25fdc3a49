/*
 * Builds and runs the SQL behind four purchase-side reports: a bill list (orders, posted bills or
 * drafts), a daily item/colour/size detail, a goods roll-up one level below an item class, and a
 * supplier roll-up one level below a partner class. Every method first calls getUserPower to load
 * the shared PNum, BNum, KNum, ANum, SNum and ENum fields for the user. Wherever PNum, BNum or
 * KNum is not "1", the method adds joins against the Belrator right tables so rows outside the
 * user's rights drop out. Filter text is concatenated into the command, user values are bound as
 * SqlParameters, and the query runs through the helper that SQLDBManger.getDbHelper returns for
 * DbName, returning a single DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DBUtility;
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
    partial class FZSIIV30 : BasePhoneInterface
    {


        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {


            // The flags are instance fields passed by reference, so every branch below reads
            // whatever this call loaded for UserID; a later call for another user replaces them.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            System.Text.StringBuilder CmdTxt = new System.Text.StringBuilder();
            // Stays empty unless SortID trims to "3", "4" or "5". Only the non-order branch
            // appends it, so the Woolorder query carries no ORDER BY.
            string OrderByStr = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    // Total is built as varchar in the select list, so it is cast back to decimal
                    // to sort by amount; as plain text, '100.00000000' would sort before
                    // '20.00000000'.
                    OrderByStr = " order by cast(Total as DECIMAL(20,8)) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    OrderByStr = " order by cast(Total as DECIMAL(20,8)) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    // BillDate is the yyyy-mm-dd text from CONVERT style 121, so text order
                    // matches date order.
                    OrderByStr = " order by BillDate   desc  ";

                }
            }

            string Permission1 = "";
            string Permission2 = "";
            //暂时没用ENum
            ENum = "1";

            if (IsBusiness == "Woolorder")
            {
                string State = "";
                if (!string.IsNullOrEmpty(ZT))
                {
                    // With ZT empty, no IsOver condition is added, so bills in every IsOver state
                    // are returned.
                    State = " and a.IsOver=@ZT ";
                }
                // The todate range is added only when both delivery dates are non-empty; if either
                // one is blank, the whole range is dropped rather than half-applied.
                if (JHBeginDate != "" && JHEndDate != "")
                {
                    State += " and a.todate>=@JHBeginDate and a.todate<=@JHEndDate";
                }
                string Order = "";
                if (BillType != "")
                {
                    Order = " and a.vchtype = @BillType";
                }
                string WOAllowed = "";
                string Permission4 = "";
                // Permission4 is joined into the outer order query and accumulates: BNum "1" adds
                // nothing, otherwise an inner join keeps only bills whose btypeid is a RightID for
                // @UserID. KNum can then append a second join for the store.
                if (BNum == "1")
                {
                    Permission4 = "  ";
                }
                else
                {
                    Permission4 += "   inner join Belrator_BRight wb on a.btypeid=wb.RightID   and wb.Etypeid=@UserID ";
                }
                if (KNum == "1")
                {
                    Permission4 += " ";
                }
                else
                {
                    Permission4 += "  inner join Belrator_KRight k on a.ktypeid=k.RightID   and k.Etypeid=@UserID ";
                }
                string Permission3 = "";
                string Permission5 = "";
                string Permission6 = "";
                string Filter = "";
                // Permission5 is placed right after BakDlyOrder b inside the Filter subquery. When
                // PNum is not "1", a bill survives only if at least one of its lines has a PtypeId
                // in the user's item rights.
                if (PNum == "1")
                {
                    Permission5 = "  ";
                }
                else
                {
                    Permission5 = " inner join Belrator_pRight kk on b.PtypeId=kk.RightID   and kk.Etypeid=@UserID ";
                }
                // Rights inside the subquery are rebuilt only when an item filter is given. For
                // UserID "00000", both the partner/store joins and the item join are blanked, so
                // the subquery applies no right joins at all.
                if (!string.IsNullOrEmpty(PTypeID_))
                {
                    if (UserID == "00000")
                    {
                        Permission3 = "  ";
                        Permission5 = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            Permission3 = "  ";
                        }
                        else
                        {
                            Permission3 = "  inner join Belrator_BRight wb on a.btypeid=wb.RightID   and wb.Etypeid=@UserID ";
                            if (KNum != "1")
                            {
                                // When partner and store are both restricted, the two joins are
                                // written together and both Etypeid tests sit on the second ON
                                // clause. As inner joins this filters the same rows as two
                                // separate ON conditions.
                                Permission3 = "  inner join Belrator_BRight wb on a.btypeid=wb.RightID  inner join Belrator_KRight k on a.ktypeid=k.RightID   and wb.Etypeid=@UserID   and k.Etypeid=@UserID  ";
                            }
                        }
                        if (PNum == "1")
                        {
                            Permission5 = "  ";
                        }
                        else
                        {
                            Permission5 = " inner join Belrator_pRight kk on b.PtypeId=kk.RightID    and kk.Etypeid=@UserID ";
                        }
                    }
                }

                // Narrows the outer query to Vchcodes that have at least one BakDlyOrder line
                // whose PtypeId starts with @PTypeID, among the listed vchtypes and under the same
                // header filters. GROUP BY makes the IN list distinct. With @PTypeID empty, any
                // bill that has at least one line with a non-null PtypeId passes.
                Filter = " and  a.vchcode in (   select a.Vchcode from BakDlyOrder b " + Permission5 + ",DlyNdxOrder a   " + Permission6 + Permission3 + " where a.Vchcode=b.Vchcode and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.Dtypeid like @DTypeID + '%'  and  (a.VchType='8'  or  a.VchType='7'  or  a.VchType='221' or  a.VchType='212' or  a.VchType='211'  )  and a.Number like '%' + @BillCode + '%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'     and a.comment like @Comment + '%'  and a.Date>=@BeginDate " + Order + Permission2 + "  and a.Date<=@EndDate " + WOAllowed + "   group by a.Vchcode) ";

                CmdTxt.Append("    select a.todate,  a.IsOver,a.vchcode BillNumberID,a.Number BillCode,a.vchtype BillTypeID,e.name BillType,  CONVERT(varchar(10),a.date,121) billdate ");
                CmdTxt.Append("  ,c.typeid btypeid,   isnull(c.usercode,'')as BTypeCode,isnull(c.fullname,'')as BTypeName,  ");
                CmdTxt.Append("   isnull(f.usercode,'') as ETypeCode,isnull(f.fullname,'') as ETypeName,isnull(d.usercode,'') as KTypeCode,   ");
                CmdTxt.Append("   isnull(d.fullname,'')as KTypeName,DE.usercode DTypeCode,DE.fullname DTypeName,g.fullname UserName,a.summary Comment, ");
                CmdTxt.Append("   a.comment as Summary,  ");
                // Both CASE arms cast to decimal(20,8), so Total always comes back as text with
                // eight places; for example, 12.5 becomes '12.50000000'.
                CmdTxt.Append("  CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( b.Total ");
                CmdTxt.Append("  as decimal(20,8)) as varchar(2000)) END as Total  ");
                // The derived table b sums discounttotal over every line of each order, with no
                // item or right filter. Total is therefore the whole bill amount even when Filter
                // matched the bill through only one line.
                CmdTxt.Append("  from (select b.Vchcode,SUM(b.discounttotal)as Total FROM DlyNdxOrder a     ,BakDlyOrder b where a.Vchcode=b.Vchcode  ");
                CmdTxt.Append(" group by b.Vchcode ) b,Vchtype e ,employee g,DlyNdxOrder a  " + Permission6 + " left join  btype c on  a.btypeid=c.typeId     " + Permission4 + " left join employee f on  f.typeid=a.etypeid left join Department DE   ");
                CmdTxt.Append("    on a.Dtypeid=DE.TypeId  left join Stock d on a.ktypeid=d.typeId ");
                // Vchtype e and employee g are comma-joined and tied in WHERE, so they act as
                // inner joins: a bill with no Vchtype row or no employee for InputNo is dropped.
                // Partner, employee, department and store are left joins, so a missing row keeps
                // the bill with '' or null in those columns.
                CmdTxt.Append("   where a.vchcode=b.vchcode and a.vchtype=e.vchtype  and g. typeid=a.InputNo   and a.btypeid  ");
                CmdTxt.Append("  like @BTypeID + '%'   " + Order + Permission2 + Permission1 + Filter);
                CmdTxt.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate  and a.ktypeid like @KTypeID + '%'  and a.etypeid like @ETypeID + '%'  AND a.Dtypeid like @DTypeID + '%'   ");
                // State goes last, so the IsOver and todate conditions are ANDed after the Filter
                // subquery.
                CmdTxt.Append("  and a.Number like '%' + @BillCode + '%'   and a.comment like  @Comment + '%'   " + State);
            }
            else
            {
                string Draft = "asaa";
                string Permission7 = "";
                string Order = "";
                if (BillType != "")
                {
                    Order = " and a.vchtype = @BillType";
                }
                // Draft selects posted ('2') or draft ('1') headers. It is concatenated as a
                // quoted literal in both the subqueries and the outer WHERE.
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    Draft = "2";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    Draft = "1";
                }
                else
                {
                    //不是处理也不是草稿的情况
                    Draft = "xxwwqqttyy";
                }

                // When DJTQ is "0", only bills entered by @ETypeID2 (matched on InputNo) are
                // returned; any other DJTQ shows bills from all entry users.
                if (DJTQ == "0")
                {
                    Permission7 = " and a.InputNo=@ETypeID2 ";
                }
                string Permission3 = "";
                string Permission4 = "";
                // Permission3 is placed after the Branch join in the outer FROM. Both KNum cases
                // end with the Stock left join aliased d, which the select list reads, so that
                // join has to stay in this string whichever case runs.
                if (BNum == "1")
                {
                    Permission3 = "  ";
                }
                else
                {
                    Permission3 = Permission3 + "   inner join Belrator_BRight wb on a.btypeid=wb.RightID  and wb.Etypeid=@UserID ";
                }
                if (KNum == "1")
                {
                    Permission3 = Permission3 + " left join Stock d on a.ktypeid=d.typeId ";
                }
                else
                {
                    Permission3 = Permission3 + "  inner join Belrator_KRight k on a.ktypeid=k.RightID   and k.Etypeid=@UserID     left join Stock d on a.ktypeid=d.typeId ";
                }

                string Permission5 = "";
                string Permission6 = "";
                string Permission7_1 = "";
                string Filter = "";
                // Permission6 follows the line table b in the subqueries. Outside PNum "1", it
                // keeps only bills with a line whose PtypeId is in the user's item rights.
                if (PNum == "1")
                {
                    Permission6 = "  ";
                }
                else
                {
                    Permission6 = " inner join Belrator_pRight kk on b.PtypeId=kk.RightID   and kk.Etypeid=@UserID ";
                }

                // PTypeID_ must not be null here, because ToString on null throws; an empty string
                // skips the block and keeps the Permission6 set just above.
                if (PTypeID_.ToString() != "")
                {
                    if (UserID == "00000")
                    {
                        Permission5 = "  ";
                        Permission6 = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            Permission5 = "  ";
                        }
                        else
                        {
                            Permission5 = "  inner join Belrator_BRight wb on a.btypeid=wb.RightID   and wb.Etypeid=@UserID  ";
                            if (KNum != "1")
                            {
                                Permission5 = "  inner join Belrator_BRight wb on a.btypeid=wb.RightID  inner join Belrator_KRight k on a.ktypeid=k.RightID    and wb.Etypeid=@UserID and k.Etypeid=@UserID  ";
                            }
                        }
                        if (PNum == "1")
                        {
                            Permission6 = "  ";
                        }
                        else
                        {
                            Permission6 = " inner join Belrator_pRight kk on b.PtypeId=kk.RightID    and kk.Etypeid=@UserID ";
                        }
                    }
                }


                if (IsBusiness.Trim() == "Woolprocess")
                {
                    Draft = "2";
                    // First arm: posted bills of the listed vchtypes that have a dlydata line
                    // whose PtypeId starts with @PTypeID, under the same header filters, with
                    // summary matched as a prefix of @Comment.
                    Filter = "and ( a.vchcode in (   select a.Vchcode from dlydata b   " + Permission6 + " ,DlyNdx a " + Permission1 + Permission5 + "  where a.vchcode=b.vchcode and  a.draft='" + Draft + "' and b.PtypeId like @PTypeID + '%' and  a.etypeid like  @ETypeID + '%'  and  a.Dtypeid like @DTypeID + '%' and  ( a.VchType='11'  or a.VchType='34' or a.VchType='45' or a.VchType='6' or a.VchType='17'or a.VchType='12' or a.VchType='222' or a.VchType='223' or a.VchType='218' or a.VchType='234' or a.VchType='24' or  a.VchType='100') and a.Number like  '%' + @BillCode + '%' and a.btypeid like @BTypeID + '%' and a.ktypeid like  @KTypeID + '%'      and a.summary like @Comment + '%' " + Order + Permission7_1 + Permission2 + "and a.Date>=@BeginDate and a.Date<=@EndDate  group by a.Vchcode   ) ";
                    // The second arm reads dlya and has no PtypeId test. It is added only when no
                    // item filter is set, so with an item filter, vchtype '4' bills come back only
                    // if they match the first arm.
                    if (string.IsNullOrEmpty(PTypeID_))
                    {
                        Filter += "OR a.vchcode in (   select a.Vchcode from dlya b   ,DlyNdx a " + Permission1 + Permission5 + "  where a.vchcode=b.vchcode and  a.draft='" + Draft + "' and  a.etypeid like  @ETypeID + '%'  and  a.Dtypeid like @DTypeID + '%'  and  ( a.VchType='4' ) and a.Number like  '%' + @BillCode + '%' and a.btypeid like @BTypeID + '%' and a.ktypeid like  @KTypeID + '%'      and a.summary like @Comment + '%' " + Order + Permission7_1 + Permission2 + "and a.Date>=@BeginDate and a.Date<=@EndDate  group by a.Vchcode   ) ";
                    }
                    // The closing parenthesis wraps both arms, so the OR stays inside this group
                    // and does not break the outer AND chain.
                    Filter += " ) ";
                }
                else if (IsBusiness.Trim() == "Wooldraft")
                {
                    Draft = "1";
                    // Drafts are checked against BakDly lines, and vchtype '4' sits in the same
                    // list here, so draft type-4 bills must also match the item prefix.
                    Filter = " and  a.vchcode in (   select a.Vchcode from BakDly b " + Permission6 + ",DlyNdx a " + Permission1 + Permission5 + " where a.vchcode=b.vchcode and  a.draft='" + Draft + "' and b.PtypeId like @PTypeID + '%'   and  a.etypeid like @ETypeID + '%'  and  a.Dtypeid like @DTypeID + '%'  and  (  a.VchType='11'  or a.VchType='34' or a.VchType='4' or a.VchType='45' or a.VchType='6' or a.VchType='17'or a.VchType='12' or a.VchType='222'or a.VchType='223' or a.VchType='218' or a.VchType='234' or a.VchType='24' or  a.VchType='100' )  and a.Number like '%' + @BillCode + '%' and a.btypeid like @BTypeID + '%' and a.ktypeid like @KTypeID + '%'    " + Order + Permission7_1 + Permission2 + " and a.summary like @Comment + '%'  and a.Date>=@BeginDate and a.Date<=@EndDate  group by a.Vchcode   ) ";
                }

                // The kk columns come from the account sub-select below. They are null for bills
                // without a matching line.
                CmdTxt.Append(" select  kk.AtypeId,kk.FullName,kk.UserCode,kk.atyeptotal, a.vchcode BillNumberID,a.number BillCode,a.VchType BillTypeID,v.Name  BillType, CONVERT(varchar(10),a.Date,121) BillDate,  ");
                CmdTxt.Append(" c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,d.usercode KTypeCode, DE.usercode DTypeCode,DE.fullname DTypeName,  ");
                CmdTxt.Append(" d.fullname KTypeName,b.fullname UserName, a.comment as Summary ,a.summary Comment,  ");
                // Both CASE arms give decimal(20,8) text, the same as in the order branch, so the
                // Total sort above also casts it back.
                CmdTxt.Append(" CASE WHEN Cast( a.total as int)= a.total THEN Cast(Cast( a.total as decimal(20,8)) as varchar(2000))  ELSE Cast(Cast( a.total as decimal(20,8)) as varchar(2000)) END as Total,bb.FullName STypeName,bb.usercode STypeCode    ");
                CmdTxt.Append("  from Dlyndx a  LEFT JOIN  Branch bb ON a.BranchId=bb.BranchId " + Permission3 + " left join employee f on f.typeid=a.InputNo  ");
                CmdTxt.Append(" left join  ");
                CmdTxt.Append(" employee b on a.etypeid=b.typeId " + Permission1 + "   LEFT join VchType v on a.VchType=v.Vchtype     ");
                // kk takes BakDly lines with UsedType '3', attaches Atype names and groups them. A
                // bill with several distinct account/total pairs yields one output row per pair,
                // and a bill with none keeps a single row with null kk columns.
                CmdTxt.Append(" left join  btype c on  a.btypeid=c.typeId left join Department DE on a.Dtypeid=DE.typeId  left join (select vchcode,AtypeId,UserCode,FullName,gg.total atyeptotal from (select vchcode,AtypeId,total from  BakDly where  UsedType='3')gg left join Atype   ");
                CmdTxt.Append(" on  Atype.TypeID=AtypeId  ");
                // "UserCode is not null" sits in the ON clause of the left join, so a line with no
                // named account keeps its row with null name and code.
                CmdTxt.Append("  and UserCode is not null group by vchcode,AtypeId,UserCode,FullName,gg.total)kk  ");
                CmdTxt.Append("  on kk.Vchcode=a.Vchcode    ");
                // Only bills with RedOld and RedWord both 'F' are listed; draft is unqualified and
                // resolves to the Dlyndx column.
                CmdTxt.Append(" where draft='" + Draft + "'  and a.btypeid like @BTypeID + '%'  and a.RedOld ='F' and a.RedWord  ='F'  " + Permission2 + Permission4);
                CmdTxt.Append(" and a.etypeid like @ETypeID + '%' " + Permission7 + " and a.ktypeid like @KTypeID + '%'   " + Filter);
                // In the outer query, Comment is matched anywhere inside a.Comment. The subqueries
                // instead require a.summary to start with @Comment, and both tests apply when
                // Filter is set.
                CmdTxt.Append(" and a.number like '%' + @BillCode + '%' " + Order + " and a.Comment like '%' + @Comment + '%' ");
                CmdTxt.Append(" and a.Date>=@BeginDate and a.Date<=@EndDate and redword='F'  " + OrderByStr);
            }

            System.Data.DataTable informationTable = new System.Data.DataTable();
            // Every parameter is bound whether or not the chosen SQL text uses it, and null
            // arguments become empty strings, which the LIKE prefixes turn into match-all.
            SqlParameter[] parameters = { new SqlParameter("@BTypeID", BTypeID_ ?? ""), new SqlParameter("@ETypeID", ETypeID_ ?? ""), new SqlParameter("@ETypeID2", ETypeID2_ ?? ""),
                new SqlParameter("@KTypeID", KTypeID_ ?? ""), new SqlParameter("@DTypeID", DTypeID_ ?? ""), new SqlParameter("@PTypeID", PTypeID_ ?? ""), new SqlParameter("@BillCode", BillCode ?? ""),
                new SqlParameter("@BillType", BillType ?? ""), new SqlParameter("@Comment", Comment ?? ""), new SqlParameter("@BeginDate", BeginDate ?? ""), new SqlParameter("@EndDate", EndDate ?? ""),
                new SqlParameter("@JHBeginDate", JHBeginDate ?? ""), new SqlParameter("@JHEndDate", JHEndDate ?? ""), new SqlParameter("@ZT", ZT ?? ""), new SqlParameter("@UserID", UserID ?? "") };
            // The first result table of the returned set is the report.
            informationTable = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(CmdTxt.ToString(), parameters).Tables[0];
            return informationTable;
        }

        /// <summary>
        /// Returns one row per date, partner, item, colour and size for posted bills (Draft '2',
        /// RedWord 'F') of vchtypes 6, 7 and 34. Quantity and Total are summed from DlyDataDetail,
        /// and Price is averaged from DlyData. SortID "1" to "6" sorts by quantity, amount or
        /// average price, descending or ascending.
        /// </summary>
        public override System.Data.DataTable GetProcurementDetailStat(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            System.Data.DataTable informationTable = new System.Data.DataTable();
            System.Text.StringBuilder CmdTxt = new System.Text.StringBuilder();
            string OrderByStr = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    OrderByStr = " order by SUM(c.Qty) desc ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    OrderByStr = " order by SUM(c.Qty)  asc  ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    OrderByStr = " order by sum(c.SaleMoney) desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    OrderByStr = " order by sum(c.SaleMoney) asc  ";
                }
                else if (SortID.ToString().Trim() == "5")
                {
                    // Uses the same guarded expression as the Price column, so groups with zero
                    // quantity sort as 0 instead of dividing by zero.
                    OrderByStr = " order by case when sum(b.qty)=0 then 0 else sum(B.SaleMoney)/sum(B.qty) end desc  ";
                }
                else if (SortID.ToString().Trim() == "6")
                {
                    OrderByStr = " order by case when sum(b.qty)=0 then 0 else sum(B.SaleMoney)/sum(B.qty) end asc  ";
                }

            }
            string Permission = "";
            string Permission2 = "";
            string Filter = "";
            string PType;
            string Type;
            string Permission3;
            // With item rights restricted, the FROM starts at Belrator_PRight left-joined to
            // PType. Because w.Etypeid=@UserId sits in the ON clause, other users' right rows
            // leave P null. The later B.PTypeID=P.TypeID test then drops them, so only this user's
            // items remain.
            if (PNum == "1")
            {
                PType = " PType p ";
                Permission3 = " ";
            }
            else
            {
                PType = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid=@UserId";

                Permission3 = "AND B.PTypeID=w.rightid";
            }
            string Permission1;
            // Applies the same pattern to partners: BType is reached through Belrator_BRight, and
            // Permission1 ties each bill's BTypeID to a right row, whose BT must also match
            // A.BTypeID.
            if (BNum == "1")
            {
                Type = "  ,BType BT";
                Permission1 = "";
            }
            else
            {
                Type = " ,Belrator_BRight wb left join BType BT on BT.typeId=wb.RightID and wb.Etypeid=@UserId ";
                Permission1 = " and A.BTypeID=wb.RightID ";
            }

            CmdTxt.Append(" Select CONVERT(varchar(10),A.Date,121) AS BillDate,BT.TypeId AS BTypeID_,BT.UserCode AS BTypeCode,BT.FullName as BTypeName, P.TypeID AS PTypeID_,P.UserCode as PTypeCode,P.FullName as PTypeName,    ");
            CmdTxt.Append("   '' Type,  P.Unit1 as Unit, D.ColorID,D.Name Color,E.SizeID,E.Name Size,    ");
            // Whole quantities print with two places and fractional ones with one; for example, 5
            // becomes '5.00' and 2.75 becomes '2.8', because the decimal cast rounds.
            CmdTxt.Append(" CASE WHEN Cast(SUM(c.Qty)  as int)=SUM(c.Qty)    THEN Cast(Cast(SUM(c.Qty) as decimal(18,2)) as varchar(20))    ");
            CmdTxt.Append(" ELSE Cast(Cast(SUM(c.Qty)    as decimal(18,1)) as varchar(20)) END  as Qty,     ");
            // Price is total SaleMoney divided by total qty for the group, and returns '0' when
            // the quantity sum is zero. It uses the same two-place or one-place format as Qty.
            CmdTxt.Append(" case when sum(b.qty)=0  then '0' else case WHEN Cast(sum(B.SaleMoney)/sum(B.qty) as int)=sum(B.SaleMoney)/sum(B.qty) THEN Cast(Cast(sum(B.SaleMoney)/sum(B.qty) as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(sum(B.SaleMoney)/sum(B.qty) as decimal(18,1)) as varchar(20)) end END as Price,  ");
            CmdTxt.Append(" CASE WHEN Cast(sum(c.SaleMoney) as int)=sum(c.SaleMoney)    ");
            CmdTxt.Append(" THEN Cast(Cast(sum(c.SaleMoney)  as decimal(18,2)) as varchar(20))     ");
            CmdTxt.Append(" ELSE Cast(Cast(sum(c.SaleMoney)  as decimal(18,1)) as varchar(20)) END as Total      ");
            // All tables are comma-joined, so every link between them is an inner condition in the
            // WHERE below.
            CmdTxt.Append(" From Dlyndx A,DlyData B,DlyDataDetail C,Color D,Size E," + PType + Type + "  " + Filter);
            CmdTxt.Append(" Where A.vchcode=B.vchcode and (A.vchtype='6' Or A.vchtype='7' Or A.vchtype='34'  ) and A.RedWord='F' and A.Draft='2'    ");
            // Detail rows join to their line through both Vchcode and DlyOrder, so each
            // colour/size row adds up under exactly one bill line.
            CmdTxt.Append(" and  B.PTypeID=P.TypeID " + Permission3 + " AND B.Vchcode =C.Vchcode  AND B.DlyOrder =C.DlyOrder    " + Permission2);
            CmdTxt.Append(" AND C.SizeID =E.SizeId AND C.ColorID=D.ColorID  AND P.Deleted='0' and  BT.TypeID=A.BTypeID " + Permission1 + "  ");

            CmdTxt.Append(" and A.Date>= @BeginDate and A.Date<=@EndDate ");
            CmdTxt.Append(" and P.TypeID LIKE @PTypeID + '%'  and BT.TypeID  Like  @BTypeID + '%'   ");
            CmdTxt.Append("  And A.KTypeID like @KTypeID + '%' and A.ETypeID like  @ETypeID + '%'    ");
            // a.Date is in the GROUP BY, so the same item, colour, size and partner gives a
            // separate row for each day in the range.
            CmdTxt.Append(" GROUP BY  P.TypeID,P.UserCode,P.FullName, ");
            CmdTxt.Append(" P.Unit1, D.ColorID,D.Name,E.SizeID,E.Name,a.Date,BT.TypeId,BT.UserCode,BT.FullName " + OrderByStr);
            // The rows are filled into the supplied empty DataTable, which is also what gets
            // returned.
            informationTable = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(CmdTxt.ToString(), informationTable, new SqlParameter("@BeginDate", BeginDate ?? ""), new SqlParameter("@EndDate", EndDate ?? ""),
                new SqlParameter("@PTypeID", PTypeID_ ?? ""), new SqlParameter("@BTypeID", BTypeID_ ?? ""), new SqlParameter("@KTypeID", KTypeID_ ?? ""), new SqlParameter("@ETypeID", ETypeID ?? ""), new SqlParameter("@UserId", UserId ?? ""));
            return informationTable;
        }

        public override System.Data.DataTable GetProcurementGoodsStat(string DbName, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID, string KTypeID_, string STypeID_, string DTypeID_, int j, string UserId)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            System.Data.DataTable informationTable = new System.Data.DataTable();
            System.Text.StringBuilder CmdTxt = new System.Text.StringBuilder();
            string BelratorRight = "";
            string BelratorRightControl = "";
            string BelratorRightControl1 = "";
            string BelratorRightControl2 = "";
            // UserId "00001" skips every right join whatever the flags hold. For other users, the
            // item rights restrict the outer PType list.
            if (UserId == "00001")
            {
                BelratorRight = " PType P ";
                BelratorRightControl = " where ";
            }
            else
            {
                if (PNum == "1")
                {
                    BelratorRight = " PType P ";
                }
                else
                {
                    BelratorRight = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid=@UserId ";
                }
                if (BNum == "1")
                {
                    BelratorRightControl = " where ";
                }
                else
                {
                    if (PNum == "1")
                    {
                        // BelratorRightControl carries its own WHERE and a trailing AND, so it
                        // goes straight before the vchtype test. Its b refers to the DlyData B
                        // alias that precedes it in the FROM.
                        BelratorRightControl = " ,Belrator_BRight w where w.RightID=b.BTypeID and w.Etypeid=@UserId and ";
                    }
                    else
                    {
                        // When both partners and items are restricted, the inner query also keeps
                        // only lines whose item is in the user's item rights, on top of the outer
                        // restriction.
                        BelratorRightControl = " ,Belrator_PRight wp,Belrator_BRight w where wp.RightID=b.PTypeID and w.RightID=b.BTypeID and w.Etypeid=@UserId and wp.Etypeid=@UserId and ";
                    }
                }
            }
            string Filter = "";
            List<SqlParameter> parameters = new List<SqlParameter>();
            // STypeID_ must not be null here. An empty value or one without commas uses the single
            // @STypeID prefix. A list such as "01,02,03" produces (a.BranchID like @STypeID0+'%'
            // or like @STypeID1+'%' or like @STypeID2+'%'), with one parameter per piece.
            if (STypeID_.ToString().Trim() == "")
            {
                Filter = "  And a.BranchID like @STypeID + '%'  ";
            }
            else
            {
                string[] rtn;
                rtn = STypeID_.Split(new char[] { ',' });
                if (rtn.Length == 1)
                {
                    Filter = "  And a.BranchID like @STypeID + '%'  ";
                }
                else
                {
                    for (int cnt = 0; cnt < rtn.Length; cnt++)
                    {
                        if (cnt == 0)
                        {
                            Filter = Filter + "  And (a.BranchID like @STypeID" + cnt + " + '%'  ";
                        }
                        else if (cnt == rtn.Length - 1)
                        {
                            Filter = Filter + "  or a.BranchID like @STypeID" + cnt + " + '%' ) ";
                        }
                        else
                        {
                            Filter = Filter + "  or a.BranchID like @STypeID" + cnt + " + '%'  ";
                        }
                        parameters.Add(new SqlParameter("@STypeID" + cnt, rtn[cnt]));
                    }
                }
            }

            CmdTxt.Append(" Select P.TypeID AS PTypeID_,P.ParID as ParID,P.Standard PStandard  , P.Type  PType,P.Sonnum as Sonnum, P.UserCode as PTypeCode,P.FullName as PTypeName,P.Unit1 as Unit,  ");
            CmdTxt.Append(" CASE WHEN Cast(Isnull(B.Qty,'0') as int)=Isnull(B.Qty,'0') THEN Cast(Cast(Isnull(B.Qty,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(Isnull(B.Qty,'0') as decimal(18,1)) as varchar(20)) END  as Qty,  ");
            CmdTxt.Append(" CASE WHEN Cast(Isnull(B.Price,'0') as int)=Isnull(B.Price,'0') THEN Cast(Cast(Isnull(B.Price,'0') as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(Isnull(B.Price,'0') as decimal(18,1)) as varchar(20)) END  as Price,  ");
            CmdTxt.Append(" CASE WHEN Cast(IsNull(B.Total,'0') as int)=IsNull(B.Total,'0') THEN Cast(Cast(IsNull(B.Total,'0') as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(IsNull(B.Total,'0') as decimal(18,1)) as varchar(20)) END  as Total ");
            CmdTxt.Append(" From " + BelratorRight + " Left Join  (  ");
            // j is spliced in as a number. For example, @PTypeID '00001' with j 5 cuts each line
            // id to 10 characters, so every line under the same child class collapses onto that
            // child's TypeID.
            CmdTxt.Append(" Select SubString(B.PTypeID,1,len(@PTypeID)+" + j + ")  as PTypeID,   Sum(B.Qty) as Qty,  ");
            // When the quantity sum is zero, Price falls back to '0', which SQL Server converts to
            // the numeric type of the other branch.
            CmdTxt.Append(" Case When Sum(B.Qty)<>'0' Then IsNull(Sum(B.Tax_total)/Sum(B.Qty),'0') Else '0' End as Price,  ");
            CmdTxt.Append(" Sum(B.Tax_total) as Total From Dlyndx A  " + BelratorRightControl1 + "  ,DlyData B  " + BelratorRightControl + " (A.vchtype='6' Or A.vchtype='7' Or A.vchtype='34' ) and A.RedOld='F' and A.Draft='2'  ");
            CmdTxt.Append(" and A.vchcode=B.vchcode  " + BelratorRightControl2 + Filter);
            CmdTxt.Append(" and A.Date>=@BeginDate  and A.Date<=@EndDate  and A.BTypeID LIKE  @BTypeID + '%'  ");
            CmdTxt.Append(" And A.KTypeID like @KTypeID + '%' and A.ETypeID like  @ETypeID + '%'  ");
            CmdTxt.Append(" Group By SubString(B.PTypeID,1,len(@PTypeID)+" + j + ")  ");
            // The left join keeps every listed PType row; rows with no matching purchase get null
            // B columns, which IsNull in the select list shows as 0.
            CmdTxt.Append(" ) B On SubString(B.PTypeID,1,len(@PTypeID)+" + j + ")=P.TypeID   ");

            CmdTxt.Append(" Where  P.Deleted='0'  ");
            // Lists the direct children of @PTypeID, or @PTypeID itself when it has no children
            // (sonnum '0'), and only items not marked deleted.
            CmdTxt.Append(" and (P.ParID =@PTypeID  Or (P.TypeID=@PTypeID  and P.sonnum='0')) ORDER BY Total DESC ");
            // @STypeID is always bound, even when the numbered branch parameters already added
            // above are the ones the text uses.
            parameters.AddRange(new SqlParameter[] { new SqlParameter("@STypeID", STypeID_ ?? ""), new SqlParameter("@BeginDate", BeginDate ?? ""), new SqlParameter("@EndDate", EndDate ?? ""), new SqlParameter("@PTypeID", PTypeID_ ?? ""),
                new SqlParameter("@BTypeID", BTypeID_ ?? ""), new SqlParameter("@KTypeID", KTypeID_ ?? ""), new SqlParameter("@ETypeID", ETypeID ?? ""), new SqlParameter("@UserId", UserId ?? "") });
            informationTable = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(CmdTxt.ToString(), informationTable, parameters.ToArray());
            return informationTable;
        }
        public override System.Data.DataTable GetProcurementSupplierStat(string DbName, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string DTypeID_, int j, string UserId)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            System.Data.DataTable informationTable = new System.Data.DataTable();
            System.Text.StringBuilder CmdTxt = new System.Text.StringBuilder();
            string BelratorRight = "";
            string BelratorRightControl = "";
            string Type = "";
            string Type2 = "";
            string Filter = "";
            // For BTypeID_ "00000", j is forced to 0, so line ids are cut to the same five
            // characters as the parameter.
            if (BTypeID_ == "00000")
            {
                j = 0;
            }

            if (UserId == "00001")
            {
                // UserId "00001" reads BType and PType with no right tables.
                BelratorRight = " BType BT ";
                BelratorRightControl = " PType P where";
            }
            else
            {
                if (BNum == "1")
                {
                    BelratorRight = " BType BT ";
                }
                else
                {
                    BelratorRight = " BType BT  inner join Belrator_BRight W on W.RightID=BT.typeId and w.Etypeid=@UserId ";
                }
                if (PNum == "1")
                {
                    BelratorRightControl = " PType P where ";
                }
                else
                {
                    if (BNum == "1")
                    {
                        BelratorRightControl = " Belrator_PRight Wp,PType P where Wp.RightID=P.typeId and wp.Etypeid=@UserId and  ";
                    }
                    else
                    {
                        // With both restrictions, the inner query ties each line's bTypeID to a
                        // partner right and its PTypeID (through P) to an item right of the same
                        // user.
                        BelratorRightControl = " Belrator_BRight w ,Belrator_PRight Wp,PType P where Wp.RightID=P.typeId and b.bTypeID=w.RightID and w.Etypeid=@UserId and wp.Etypeid=@UserId and ";
                    }
                }
            }
            CmdTxt.Append("  Select BT.TypeID AS BTypeID_,BT.ParID as ParID,BT.Sonnum as Sonnum,  ");
            CmdTxt.Append("  BT.UserCode as BTypeCode,BT.FullName as BTypeName,'' as Unit,  ");
            // All three CASE branches cast to decimal(18,2), so every figure prints with two
            // places; for example, 3 becomes '3.00' and 2.5 becomes '2.50'.
            CmdTxt.Append("  CASE WHEN Cast(ISNULL(B.Qty,0) as int)=ISNULL(B.Qty,0) THEN Cast(Cast(ISNULL(B.Qty,0) as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(ISNULL(B.Qty,0) as decimal(18,2)) as varchar(20)) END as Qty , ");
            CmdTxt.Append("  CASE WHEN Cast(ISNULL(B.Price,0) as int)=ISNULL(B.Price,0) THEN Cast(Cast(ISNULL(B.Price,0) as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(ISNULL(B.Price,0) as decimal(18,2)) as varchar(20)) END as Price ,");
            CmdTxt.Append("  CASE WHEN Cast(ISNULL(B.Total,0) as int)=ISNULL(B.Total,0) THEN Cast(Cast(ISNULL(B.Total,0) as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(ISNULL(B.Total,0) as decimal(18,2)) as varchar(20)) END as Total ");
            CmdTxt.Append("  From " + BelratorRight + " Left Join ( Select SubString(B.bTypeID,1,len(@BTypeID)+" + j + ") as BTypeID,'' as Unit1,Sum(B.Qty) as Qty,  ");
            // Price is the positive DiscountTotal per unit, while Total is the negated sum; for
            // example, lines totalling 200 over 4 units give Price 50.00 and Total -200.00.
            CmdTxt.Append("  Case When Sum(B.QTY)<>0 Then IsNull(Sum(B.DiscountTotal)/Sum(B.Qty),'0') Else '0' End as Price, -Sum(B.DiscountTotal) as Total  ");
            CmdTxt.Append("  From Dlyndx A  " + Type2 + "  ,dlydata B," + BelratorRightControl + " ");
            CmdTxt.Append("  (A.vchtype='6' Or A.vchtype='7' Or A.vchtype='34' ) and  A.Redold='F' and A.Draft='2'  ");
            // Each line must match an item row that is not deleted and, when restricted, is in the
            // user's rights; lines for other items never reach the sums.
            CmdTxt.Append("  and A.Vchcode=B.Vchcode and B.PTypeID=P.TypeID And P.Deleted='0'  " + Filter);
            CmdTxt.Append("  and A.Date>=@BeginDate and A.Date<=@EndDate  and P.TypeID LIKE  @PTypeID + '%'   ");
            CmdTxt.Append("  And A.KTypeID like  @KTypeID + '%'  and A.ETypeID like  @ETypeID + '%'    Group By SubString(B.bTypeID,1,len(@BTypeID)+" + j + ")   ");
            // Keeps the direct children of @BTypeID, or the partner itself when it has no
            // children, and excludes usertypes 0, 1, 6 and 7.
            CmdTxt.Append("  ) B On BT.TypeID=SubString(B.BTypeID,1,len(@BTypeID)+" + j + ") Where  (BT.ParID =@BTypeID Or (BT.TypeID=@BTypeID  and BT.Sonnum='0')) and bt.usertype!='1' and bt.usertype!='0' and bt.usertype!='6' and bt.usertype!='7'  " + Type);

            // The same parameter set is bound in every rights case; @UserId is simply unused when
            // no right table appears in the text.
            informationTable = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(CmdTxt.ToString(), informationTable, new SqlParameter("@BeginDate", BeginDate ?? ""), new SqlParameter("@EndDate", EndDate ?? ""),
                new SqlParameter("@PTypeID", PTypeID_ ?? ""), new SqlParameter("@BTypeID", BTypeID_ ?? ""), new SqlParameter("@KTypeID", KTypeID_ ?? ""), new SqlParameter("@ETypeID", ETypeID ?? ""), new SqlParameter("@UserId", UserId ?? ""));
            return informationTable;
        }

    }
}
