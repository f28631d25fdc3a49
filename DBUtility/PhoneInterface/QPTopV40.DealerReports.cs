/*
 * Builds SQL Server query text for dealer reports and runs each statement on the database helper
 * picked by DbName, returning the resulting DataTable. Caller parameters are concatenated into the
 * text after SqlEscape doubles their single quotes. The reports cover business bills, customer
 * receivable and payable totals, an account list, an account statement, price records and sales
 * detail. Several methods first call getUserPower with six rights flags passed by ref. In the
 * branches shown, a flag equal to '1' selects the unrestricted query, and any other value joins a
 * Belrator rights table keyed by the user. Those flags are instance fields, so a method that reads
 * them without calling getUserPower sees whatever an earlier call left.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;

/// <summary>
/// 企品通 V4.0 的接口服务
/// 获取经销商业务单据
/// 获取往来汇总报表
/// 获取导购员账号列表
///  获取经销商往来对账单表
///  返回价格记录
///  销售明细报表接口 
/// </summary>
namespace DBUtility.PhoneInterface
{
    public partial class QPTopV40 : BasePhoneInterface
    {

        // 1  获取经销商业务单据  返回数据集
        public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_,
                    string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_,
                    string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate,
                    string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ,
                    string UserID, string PTypeID_)
        {
            // Returns a bill list from one of two sources chosen by IsBusiness. 'Woolorder' reads
            // OrderIndex and computes each bill's total from its OrderBill lines; any other value
            // reads BillIndex and its totalmoney, filtered on draft. Both queries apply prefix
            // LIKE filters on customer, employee, stock, bill code and comment, plus a BillDate
            // range, and sort by BillDate. An empty filter turns LIKE 'x%' into LIKE '%'. That
            // still drops rows whose left-joined customer, employee or stock is missing, because a
            // NULL typeid never matches LIKE.
            StringBuilder strSql = new StringBuilder();
            string strleft = "";
            string strwhere = "";


            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // BNum, KNum and ENum are forced to '1' after getUserPower, so in this method only
            // PNum can add a rights join. These are fields, so the forced values also stay in
            // place for later calls on the same instance.
            BNum = "1";
            KNum = "1";
            ENum = "1";
            // Each value has its single quotes doubled before it goes inside a quoted SQL literal,
            // so a comment such as it's is written as it''s.
            UserID = SqlEscape(UserID);
            BTypeID_ = SqlEscape(BTypeID_);
            ETypeID_ = SqlEscape(ETypeID_);
            ETypeID2_ = SqlEscape(ETypeID2_);
            KTypeID_ = SqlEscape(KTypeID_);
            BillCode = SqlEscape(BillCode);
            BillType = SqlEscape(BillType);
            Comment = SqlEscape(Comment);
            BeginDate = SqlEscape(BeginDate);
            EndDate = SqlEscape(EndDate);
            JHBeginDate = SqlEscape(JHBeginDate);
            JHEndDate = SqlEscape(JHEndDate);
            PTypeID_ = SqlEscape(PTypeID_);
            string strJHBeginDate = "";
            string strDTypeID = string.Empty;
            string strBillType1 = "";
            // strBillType1 is set after the 7 and 8 remapping below, so order bill types are
            // compared as 301 and 300.
            if (BillType == "7")
            {
                BillType = "301";
            }

            if (BillType == "8")
            {
                BillType = "300";
            }
            // An empty BillType adds no bill type condition. Otherwise the possibly remapped code
            // is matched exactly, so '7' ends up as a.BillType = '301'.
            if (BillType != "")
            {
                strBillType1 = " and a.BillType = '" + BillType + "'";
            }

            if (BillType == "35")
            {
                BillType = "158";

            }

            DataTable dt;
            string strSJETypeID2_ = "";
            string str2 = "";
            string str3 = "";
            string str1 = "";
            string str5 = "";
            // The value is trimmed before the comparison, so ' Woolorder ' also selects the order
            // branch. The comparison is case-sensitive.
            if (IsBusiness.Trim() == "Woolorder")
            {
                // The arrival date filter needs both bounds. With only JHBeginDate or only
                // JHEndDate set, no ReachDate condition is added.
                if ((JHBeginDate != "") && (JHEndDate != "")) //按到货日期时间段
                {
                    strJHBeginDate = " and a.ReachDate>='" + JHBeginDate + "' and a.ReachDate<='" + JHEndDate + "'";
                }
                // DJTQ '0' keeps orders whose BillEID equals the rec of the employee with typeid
                // ETypeID2_. If no employee has that typeid, the subquery yields NULL and no row
                // passes. If several employees match, SQL Server rejects the scalar subquery with
                // an error.
                if (DJTQ == "0")
                {
                    strSJETypeID2_ = " and  a.BillEID=(select rec from employee where typeid='" + ETypeID2_ + "')";

                }


                string strpleft = "";
                string strpleft2 = "";
                string str4 = "";
                // A product filter becomes an IN subquery on bill IDs. An order qualifies when at
                // least one of its lines has a product typeid starting with PTypeID_. The subquery
                // repeats the outer customer, employee, stock, code, comment, date and order type
                // filters, and GROUP BY b.billid lists each bill once.
                if (PTypeID_.ToString() != "")
                {
                    string strpwhere = "";
                    // For UserID '00000', and for flags equal to '1', the join strings are only
                    // spaces and add nothing to the subquery.
                    if (UserID == "00000")
                    {
                        strpleft = "  ";
                        strpleft2 = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            strpleft = "  ";
                        }

                        if (PNum == "1")
                        {
                            strpleft2 = "  ";
                        }
                        else
                        {
                            // Without full product rights (PNum "1"), product lines are joined to
                            // the user's Belrator_DealerspRight rows, and strpwhere limits those
                            // rows to UserID.
                            strpleft2 = " left join Belrator_DealerspRight kk on ptype.typeid=kk.RightID   ";
                            strpwhere = strpwhere + "  and kk.Etypeid='" + UserID + "' ";
                        }
                    }

                    // strleft and strwhere are empty throughout this method, so the subquery's
                    // joins and conditions come only from the pieces built above.
                    str4 = "  and a.BillID in (  select  b.billid from orderbill b left join ptype on ptype.rec=b.prec " + strpleft2 + " ,orderindex  a left join   Stock dd on a.kRec=dd.Rec left join btype cc on cc.rec=a.brec left join employee ff  " + strleft + " on ff.Rec=a.eRec left join employee gg on gg.Rec=a.BillEID  " + strpleft + " where  b.billid=a.billid and ptype.typeid like '" + PTypeID_ + "%' and cc.typeid like '" + BTypeID_ + "%'  " + strJHBeginDate + strSJETypeID2_ + strwhere + strpwhere + " and ff.typeid like '" + ETypeID_ + "%' and dd.typeid like '" + KTypeID_ + "%'   and a.BillCode like '" + BillCode + "%' and (a.BillType='300' or a.BillType='301')  and a.Comment like '" + Comment + "%' and a.billdate>='" + BeginDate + "'  and a.billdate<='" + EndDate + "'  group by b.billid)  ";


                }

                str1 = " left join btype c on a.bRec=c.Rec ";
                str2 = "";
                str3 = " left join Stock d on a.ktypeid=d.typeId ";
                str5 = "";


                strSql.Append(" select a.BillID as BillNumberID,a.BillCode,c.typeId btypeid, a.BillType BillTypeID,n.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                strSql.Append(" c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,'' DTypeCode,'' DTypeName,d.usercode KTypeCode,  ");
                strSql.Append(" d.fullname KTypeName,g.fullname UserName,a.Comment,  ");
                // Total comes back as varchar text rounded to two decimals, so a bill total of
                // 1234.5 is returned as '1234.50'.
                strSql.Append(" CASE WHEN Cast( b.Total as int)= b.Total THEN Cast(Cast( b.Total as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( b.Total as decimal(18,2)) as varchar(20)) END as Total   ");
                // The derived table b sums Price * qty over all lines of each bill, so lines of 2
                // x 5.00 and 1 x 3.50 give 13.50. It is then matched to the outer OrderIndex row
                // by BillID.
                strSql.Append("  from (select b.BillID,SUM(b.Price * b.qty)as Total FROM OrderIndex a,OrderBill b where a.BillID=b.BillID group by b.BillID ) b,OrderIndex a left join Stock d on a.kRec=d.Rec left join employee f on f.Rec=a.eRec left join employee g on g.Rec=a.BillEID  " + strleft);
                strSql.Append(" " + str1 + " left join BillType n on a.billtype=n.billtype " + strwhere);
                strSql.Append(" where a.BillID=b.BillID " + strSJETypeID2_ + strJHBeginDate + " and c.typeid like '" + BTypeID_ + "%'  ");
                strSql.Append(" and f.typeid like '" + ETypeID_ + "%' and d.typeid like '" + KTypeID_ + "%'   ");
                strSql.Append(" and a.BillCode like '" + BillCode + "%' " + strBillType1 + " and a.Comment like '" + Comment + "%' ");
                // Order types are fixed to 300 and 301 here. Combined with strBillType1, a
                // requested type outside those two, after remapping, returns no rows.
                strSql.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' " + strDTypeID + str2 + str5 + " and  (a.BillType='300' or a.BillType='301')  " + str4 + "   order by BillDate ");
            }

            else
            {
                string strleft2 = "";
                // strDrafe is compared with BillIndex.draft: 'Woolprocess' compares with '0' and
                // 'Wooldraft' with '1'.
                string strDrafe = "asaa";
                if (IsBusiness.Trim() == "Woolprocess")
                {
                    strDrafe = "0";
                }
                if (IsBusiness.Trim() == "Wooldraft")
                {
                    strDrafe = "1";
                }

                if (DJTQ == "0")
                {
                    // This branch compares BillIndex's BillE column, where the order branch uses
                    // BillEID.
                    strSJETypeID2_ = " and  a.BillE=(select rec from employee where typeid='" + ETypeID2_ + "')";
                }

                string strpleft = "";
                string str4 = "";

                // The product filter takes bill IDs from SaleBill, BuyBill and MoveBill whose
                // lines have a product typeid starting with PTypeID_. Unlike the order branch, it
                // does not repeat the header filters, which the outer query applies. UNION ALL can
                // list a bill more than once, which IN tolerates.
                if (PTypeID_.ToString() != "")
                {
                    string strpwhere = "";
                    if (UserID == "00000")
                    {
                        strpleft = "  ";
                        strleft2 = "   ";
                    }
                    else
                    {
                        if (BNum == "1")
                        {
                            strpleft = "  ";
                        }
                        if (PNum == "1")
                        {
                            strleft2 = "  ";
                        }
                        else
                        {
                            strleft2 = " left join Belrator_DealerspRight kk on ptype.typeid=kk.RightID    ";
                            strpwhere = strpwhere + "  and kk.Etypeid='" + UserID + "' ";
                        }
                    }
                    str4 = "  and a.BillID in (  select  b.billid from SaleBill b left join ptype on ptype.rec=b.prec " + strleft2 + " where ptype.typeid like '" + PTypeID_ + "%' " + strpwhere + "  union all   " +
                          "select  b.billid from BuyBill b left join ptype on ptype.rec=b.prec " + strleft2 + " where ptype.typeid like '" + PTypeID_ + "%' " + strpwhere + "  union all   " +
                          "select  b.billid from MoveBill b left join ptype on ptype.rec=b.prec " + strleft2 + " where ptype.typeid like '" + PTypeID_ + "%' " + strpwhere + "  )  ";

                }


                // Because BNum was forced to '1', str1 always joins btype c in this branch. The
                // select list and the c.typeid filter both need that join.
                if (UserID == "00000")
                {
                    str1 = " left join   btype c on a.BRec=c.Rec";
                    str2 = "";
                    str3 = " left join Stock d on a.KRec=d.Rec ";
                    str5 = "";
                }
                else
                {
                    if (BNum == "1")
                    {
                        str1 = " left join   btype c on a.BRec=c.Rec";
                        str2 = "";
                    }
                    str3 = " left join Stock d on a.KRec=d.Rec ";

                }

                // strPType keeps the product IN subquery before str4 is reused for the bill type
                // list, and both are appended to the WHERE clause.
                string strPType = str4;
                // Without a product filter, ten bill types are accepted. With one, only 17, 34,
                // 45, 11 and 158 remain. A requested BillType outside the active list returns no
                // rows.
                if (PTypeID_.ToString() == "")
                {
                    str4 = " and  (a.BillType='17' or a.BillType='34' or a.BillType='45' or a.BillType='11' or a.BillType='6' or a.BillType='66' or a.BillType='4' or a.BillType='36' or a.BillType='158' or a.BillType='35') ";
                }
                else
                {
                    str4 = " and  (a.BillType='17' or a.BillType='34' or a.BillType='45' or a.BillType='11'     or a.BillType='158'  ) ";
                }

                strSql.Append(" select a.BillID as BillNumberID,c.typeId btypeid,a.BillCode,a.BillType BillTypeID,n.BillName BillType, CONVERT(varchar(10),a.BillDate,121) BillDate,  ");
                strSql.Append(" c.usercode BTypeCode,c.fullname BTypeName,f.usercode ETypeCode,f.fullname ETypeName,DE.usercode DTypeCode,DE.fullname DTypeName,d.usercode KTypeCode,  ");
                strSql.Append(" d.fullname KTypeName,g.fullname UserName,a.Comment,  ");
                strSql.Append(" CASE WHEN Cast( a.totalmoney as int)= a.totalmoney THEN Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20))  ELSE Cast(Cast( a.totalmoney as decimal(18,2)) as varchar(20)) END as Total   ");
                strSql.Append("  from BillIndex a " + str3 + " left join employee f on f.Rec=a.eRec left join employee g on g.Rec=a.BillE  " + strleft);
                strSql.Append(" " + str1 + " left join BillType n on a.billtype=n.billtype left join Department DE on a.Department=DE.typeId  ");
                strSql.Append(" where draft='" + strDrafe + "'  and c.typeid like '" + BTypeID_ + "%' ");
                strSql.Append(" and f.typeid like '" + ETypeID_ + "%'  " + strSJETypeID2_ + " and d.typeid like '" + KTypeID_ + "%'   " + strwhere);
                // Only BillIndex rows with RedWord '0' are listed, in addition to the draft test
                // above.
                strSql.Append(" and a.BillCode like '" + BillCode + "%'  and a.RedWord='0' " + strBillType1 + " and a.Comment like '" + Comment + "%' ");
                strSql.Append(" and a.BillDate>='" + BeginDate + "' and a.BillDate<='" + EndDate + "' " + str4 + strPType + str2 + str5 + "  order by BillDate ");


            }


            dt = new System.Data.DataTable();
            // getDbHelper selects the helper for DbName, and sql_table runs the statement and
            // supplies the table that this method returns.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

        }

        // 2  获取经销商往来汇总报表
        public override DataTable GetDealersBTypeAPTotalReport(string DbName, string STypeID_,
                 string BTypeID_, int j, string UserId)
        {

            // Rolls customer receivable, payable and prepaid totals up to the level just below
            // BTypeID_. BNum is not assigned here, so the value read below is whatever an earlier
            // getUserPower call, or an override in another method, left on this instance.
            DataTable dt = new System.Data.DataTable();
            BTypeID_ = SqlEscape(BTypeID_);

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string strleft = "";
            string strwhere = "";
            // For UserId '00000', or when BNum is '1', the FROM clause names BType B and the inner
            // query gets its WHERE keyword.
            if (UserId == "00000")
            {
                strleft = " BType B ";
                strwhere = " where ";
            }
            else
            {
                if (BNum == "1")
                {
                    strleft = " BType B ";
                    strwhere = " where ";
                }
            }

            strSql.Append(" Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal ,  ");

            strSql.Append(" CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) END  as APTotal,  ");
            strSql.Append(" CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) END  as YPTotal , ");//yupreAPTotal
            strSql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) END  as YRTotal  ");//yupreartotal


            strSql.Append(" From " + strleft + " Left Join (  ");
            // Grouping by the first Len(BTypeID_)+j characters adds every non-deleted Btype row
            // into its ancestor at that depth. With BTypeID_ '00001' and j 5, rows '0000100002'
            // and '000010000200003' both add into '0000100002'. j is inserted as a number; with j
            // 0, everything under BTypeID_ groups at BTypeID_'s own code.
            strSql.Append(" Select SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal " +
                    ",Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal  ,Sum(preaptotal) as YPTotal  From Btype " + strwhere + " Deleted='0' and typeId Like '%'  ");
            strSql.Append(" Group By SubString(typeId,1,Len('" + BTypeID_ + "')+" + j + ") ) BB  On BB.BTypeID =B.typeId  ");
            // Lists the direct children of BTypeID_, matched on ParID, plus BTypeID_ itself when
            // it has no children, so a leaf still shows its own totals. A row with no matching
            // sums gets NULL totals from the left join.
            strSql.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "'  Or (B.TypeID='" + BTypeID_ + "'  and B.sonnum='0'))   ");




            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);


        }

        /// <summary>
        /// Lists leaf customers (sonnum '0') with their own totals, without rolling up, because the
        /// inner query groups by the full typeId. BTypeID_ '00000' lists every leaf; any other
        /// value keeps leaves whose TypeID starts with it.
        /// </summary>
        public override DataTable GetDealersBTypeAPTotalLinearReport(string DbName, string STypeID_,
                      string BTypeID_, int j, string UserId)
        {
            DataTable dt = new System.Data.DataTable();
            BTypeID_ = SqlEscape(BTypeID_);

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string strleft = "";
            string strwhere = "";
            string strjoinATp = "";
            string strBtyp = "";

            if (BTypeID_ == "00000")
            {
                strBtyp = "  ";
            }
            else
            {

                strBtyp = " and B.TypeID like '" + BTypeID_ + "%' ";
            }

            // Here UserId '00001', not '00000' as in the summary report, takes the same path as
            // BNum '1'. Like the summary report, this method does not call getUserPower, so BNum
            // is read as last set on this instance.
            if (UserId == "00001")
            {
                strleft = " BType B ";
                strwhere = " where ";
            }
            else
            {
                if (BNum == "1")
                {
                    strleft = " BType B ";
                    strwhere = " where ";
                }
            }

            strSql.Append(" Select B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal ,  ");
            strSql.Append(" CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) END  as APTotal , ");
            strSql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) END  as YRTotal , ");
            strSql.Append(" CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) END  as YPTotal  ");

            strSql.Append(" From " + strleft + " Left Join (  ");
            strSql.Append("  Select typeId as BTypeID,Sum(ARTotal) as ARTotal " +
                    ",Sum(APTotal) as APTotal,Sum(preartotal) as YRTotal  ,Sum(preaptotal) as YPTotal  From Btype " + strwhere + " Deleted='0' and typeId Like '%'  ");
            strSql.Append("  Group By typeId ) BB  On BB.BTypeID =B.typeId  ");
            strSql.Append("  Where B.Deleted='0' " + strBtyp + strjoinATp + "  and B.sonnum='0'   ");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);


        }




        // 4 获取导购员账号列表
        public override System.Data.DataTable GetCYListDealers(string DbName, string strWhere)
        {

            // Returns every Belrator_DealersUser account that is not stopped, not deleted and has
            // a SysType other than '8', with its BType row left-joined on Btypeid. BTypePriceType
            // is always an empty string, and loginuserid and loginusername are renamed to ETypeID_
            // and EFullName.
            DataTable dt = new System.Data.DataTable();


            string strSql = "";
            strSql = " Select num,STypeID_,LoginID,LoginName,TypeID_,PassWord,SysType as SysID,IsStop,LoginSet,Deleted,xiwamaxtime,Btypeid,Btypename,''  AS   BTypePriceType,loginuserid ETypeID_ ,loginusername EFullName    From Belrator_DealersUser left join BType on  Belrator_DealersUser.Btypeid=BType.typeid Where "
                  + " IsStop ='0' and deleted='0' and SysType<>'8'";


            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);


        }

        // 5 获取往来对账单
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid)
        {

            // Builds an account statement from audited listtable entries in the StartTime to
            // EndTime range, summed per account at one level below ATypeID_. Accounts with no
            // entries still appear, with 0 totals through ISNULL, and rows are ordered by
            // usercode.
            StringBuilder strsql = new StringBuilder();
            loginid = SqlEscape(loginid);
            ATypeID_ = SqlEscape(ATypeID_);
            StartTime = SqlEscape(StartTime);
            EndTime = SqlEscape(EndTime);
            STypeid = SqlEscape(STypeid);
            string strleft = string.Empty;
            string strwhere = "";
            string strappend = "";
            if (loginid == "00000")
            {
                strleft = "   ";
                strwhere = "";


            }
            // This test sets strleft and strwhere in both of its arms, so it alone decides the
            // rights join whatever loginid is.
            if (ANum == "1")
            {
                strleft = "    ";
                strwhere = "";
            }
            else
            {
                // Without full account rights (ANum "1"), rows are limited to accounts listed for
                // loginid in Belrator_ARight.
                strleft = " left join Belrator_ARight on RightID=a.typeid ";
                strwhere = " and Belrator_ARight.Etypeid='" + loginid + "'  ";


            }

            // An empty ATypeID_ defaults to '00004' and shows only the four listed accounts. A
            // code of ten or more characters shows that account's children; parid LIKE without a
            // wildcard acts as an exact match. A shorter non-empty code adds no parent filter, so
            // every account that passes the rights filter appears.
            if (ATypeID_ == "")
            {
                ATypeID_ = "00004";
                strwhere += " and a.typeid in ('0000400004' ,'0000400003' ,'0000400002' ,'0000400001' ) ";

            }
            else if (ATypeID_.Length >= 10)
            {
                strwhere = strwhere + " and a.parid like '" + ATypeID_ + "' ";
            }

            strsql.Append("	SELECT  a.TypeID ATypeID_, a.SonNum, a.UserCode, a.FullName ATypeName,a.ParID ParID_, ");
            strsql.Append("	ISNULL(b.BYTotal,0) AS Total, ISNULL(b.LJTotal,0) AS LJTotal, ISNULL(b.KZTotal,0) AS KZTotal ");
            strsql.Append("	FROM atype a " + strleft);
            // The inner query groups by the first Len(ATypeID_)+5 characters of atypeid. With
            // '00004', an entry on '000040000300001' adds into '0000400003', which is the key the
            // outer ON a.typeid=b.typeid matches.
            strsql.Append("	LEFT JOIN ( SELECT  SUBSTRING(atypeid,1,len('" + ATypeID_ + "') + 5) AS typeid, ");
            // DATEADD(month, DATEDIFF(month, 0, GETDATE()), 0) is the first day of the current
            // month, so BYTotal counts from then. LJTotal counts within StartTime to EndTime, and
            // KZTotal sums every row the WHERE lets through, which is itself limited to that range
            // and to Audited = 1.
            strsql.Append("		SUM(CASE  WHEN BillDate>=DATEADD(month, DATEDIFF(month, 0, GETDATE()), 0) THEN total ELSE 0 END ) AS BYTotal, ");
            strsql.Append("	SUM(CASE  WHEN BillDate>='" + StartTime + "'AND BillDate<='" + EndTime + "' THEN total ELSE 0 END ) AS LJTotal, ");
            strsql.Append("		SUM(total) AS KZTotal  FROM listtable ");
            // Only leaf accounts (sonnum 0) whose typeid starts with '00004' contribute to the
            // sums, whatever ATypeID_ is.
            strsql.Append("	 INNER JOIN (select typeid from atype where sonnum=0 ");
            strsql.Append("	and  typeid like '00004%'  ) a on (listtable.atypeid=a.typeid)   ");
            // STypeid is a comma-separated list split by f_split. An entry counts when its stypeid
            // is among the F_GetManDetailSType('00001') results and starts with any listed value,
            // so '00001,00002' keeps stypeids beginning with either.
            strsql.Append("	INNER JOIN (select a.typeid from F_GetManDetailSType('00001') a, (select * from  dbo.f_split('" + STypeid + "',',')) b  ");
            strsql.Append("	where left(a.typeid,len(b.a))=b.a) st on (listtable.stypeid=st.typeid)  ");
            strsql.Append("	WHERE Audited = 1 and BillDate>='" + StartTime + "'AND BillDate<='" + EndTime + "' GROUP BY SUBSTRING(atypeid,1,len('" + ATypeID_ + "') +5)" + strappend + " ) b ");
            strsql.Append("	ON a.typeid=b.typeid  where  1=1  " + strwhere + " ORDER BY usercode");

            DataTable dt = new System.Data.DataTable();
            // This method runs the text through Query and takes the first table of the returned
            // set, rather than using sql_table like the other methods.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(strsql.ToString()).Tables[0];

        }

        //返回价格记录
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            // Returns PriceTrack cost and sale prices per customer and product, along with the
            // unit ID whose FullName equals the product's unit entry. A PTypeID or BTypeID that is
            // blank after trimming adds no condition. Non-blank values are escaped without
            // trimming, so surrounding spaces stay in the compared text.
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new System.Data.DataTable();
            string strCon = "";
            if (PTypeID.Trim() != "")
            { strCon = strCon + "and a.PtypeID ='" + SqlEscape(PTypeID) + "'"; }

            if (BTypeID.Trim() != "")
            { strCon = strCon + " and a.BtypeID='" + SqlEscape(BTypeID) + "' "; }


            strSql.Append(" SELECT  b.UnitID_,BtypeID AS BTypeID_,a.PtypeID AS PTypeID_,   ");
            // When the product's unit entry has isdefault 0, the price is scaled by the product's
            // UnitRate1: CostPrice 12.5 with UnitRate1 10 gives 125.00, while a default unit
            // returns 12.50. ISNULL turns a missing price into 0.
            strSql.Append(" CASE when d.isdefault=0 THEN  Cast(Cast(ISNULL(a.CostPrice,'0') as decimal(18,2))  as decimal(18,2))*p.UnitRate1 else ");
            strSql.Append("  Cast(Cast(ISNULL(a.CostPrice,'0') as decimal(18,2))  as decimal(18,2))  end CostPrice, ");
            // salediscount and buydiscount are constant '1' strings on every row.
            strSql.Append("  '1' salediscount,'1' buydiscount,    ");
            strSql.Append("  CASE when d.isdefault=0 THEN   Cast(Cast(ISNULL(a.SalePrice,'0') as decimal(18,2)) as decimal(18,2))*p.UnitRate1 else ");
            strSql.Append("   Cast(Cast(ISNULL(a.SalePrice,'0') as decimal(18,2)) as decimal(18,2))  end SalePrice     ");
            // The five tables are comma-joined, so a product with no PType_Price, unit or ptype
            // row is dropped. Several PType_Price rows for one product would repeat its results,
            // and the GROUP BY collapses those repeats.
            strSql.Append("  FROM PriceTrack a, Belrator_units b, PType_Price c,belrator_ptypeunits d ,ptype p    ");
            strSql.Append("  where 1=1 " + strCon + " AND d.PTypeID_=p.typeid   ");
            strSql.Append("  AND a.PtypeID=c.PTypeID  AND d.PTypeID_=a.PTypeID AND b.FullName=d.UnitName   ");
            strSql.Append("  group by b.UnitID_,BtypeID ,a.PtypeID ,a.costprice,a.SalePrice,d.isdefault ,p.UnitRate1 ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

        }

        //销售明细报表接口  

        public override DataTable GetSaleDetailReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum, int NotZreo)
        {


            // PNum, BNum and ENum here are this method's parameters, which hide the same-named
            // fields, so getUserPower's values for them stay local to this call. KNum, ANum and
            // SNum are still the shared fields.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = SqlEscape(UserId);
            BeginDate = SqlEscape(BeginDate);
            EndDate = SqlEscape(EndDate);
            KTypeID_ = SqlEscape(KTypeID_);
            PTypeID_ = SqlEscape(PTypeID_);
            ETypeID = SqlEscape(ETypeID);
            BTypeID_ = SqlEscape(BTypeID_);



            DataTable dt = new System.Data.DataTable();

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string wleft, jleft2, pwhere, pwhere2;

            string pwhere3 = string.Empty;

            string strappend = "";
            string strleft = "";
            string strOrderby = "";

            // UserId '00001' skips all rights joins and uses PType itself as the driving table.
            if (UserId == "00001")
            {
                wleft = " PType W ";
                pwhere = " BB.TypeID=w.typeId";
                pwhere3 = "BB.TypeID=W.typeId";
                jleft2 = "  ";
                pwhere2 = "";
            }
            else
            {
                // With PNum '1', PType drives the query, so any product with matching sales
                // appears.
                if (PNum == "1")
                {
                    wleft = " PType W ";
                    pwhere = " BB.TypeID=w.typeId";
                    pwhere3 = "BB.TypeID=W.typeId";

                }
                else
                {
                    // The user filter sits in the ON clause of a left join, so other users'
                    // Belrator_PRight rows survive with P null. The WHERE test BB.TypeID=p.typeId
                    // is what drops them and keeps only products granted to UserId.
                    wleft = @" Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                    pwhere = " BB.TypeID=w.rightid";
                    pwhere3 = "BB.TypeID=p.typeId";
                }

                if (BNum == "1")
                {
                    jleft2 = "  ";
                    pwhere2 = "";
                }

                else
                {
                    // Comma-joins the user's customer rights. pwhere2 then keeps only sale rows
                    // whose customer appears in Belrator_BRight for UserId.
                    jleft2 = " ,Belrator_BRight wb left join btype bbb on bbb.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                    pwhere2 = " and bb.BTypeID=bbb.typeId";
                }

                if (ENum == "1")
                {
                    strleft = "";
                    strappend = "";
                }
                else
                {
                    // With restricted employee rights, a bill is kept only if its employee is
                    // granted to UserId in Belrator_eRight.
                    strleft = "  left join Belrator_eRight wbe on  a.etypeId=wbe.RightID   ";
                    strappend = "  and wbe.Etypeid='" + UserId + "'   ";
                }


            }
            // Rows are ordered by bill ID ascending.
            strOrderby = " order by billNumberId";

            // The statement has the shape: FROM driving table, LEFT JOIN sales rows BB ON product
            // match, optional customer rights, then WHERE product match plus customer match. The
            // WHERE repeats the ON test, so driving rows without sales are dropped and the left
            // join behaves like an inner join.
            strSql.Append(" Select billNumberId,CONVERT(varchar(10),BB.BillDate,121) AS BillDate,BB.BTypeID AS BTypeID_,BB.BUserCode as BTypeCode,BB.BFullName as BTypeName,     ");
            // Qty is negated here and total inside BB. A line stored with Qty -3 and total -30
            // comes out as Qty 3 and Total '30.00'.
            strSql.Append(" BB.TypeID AS PTypeID_,BB.UserCode as PTypeCode,BB.PStandard,BB.PType,BB.FullName as PTypeName,    BB.Type, BB.Unit1 as Unit,-BB.Qty Qty,BB.Price,BB.Total    ");
            strSql.Append(" From    " + wleft + "  left join  ( select A.billNumberId,A.BillDate,BT.TypeID AS BTypeID,BT.UserCode AS BUserCode,BT.FullName AS BFullName,P.TypeID,P.UserCode, ");
            // Bill types 11 and 12 are labelled '销售'; the other accepted types, 45, 24 and 160,
            // are labelled '退货'.
            strSql.Append(" p.Standard AS PStandard,p.Type AS PType,P.FullName,     Case A.BillType  When '11' Then '销售' When '12' Then '销售'  Else '退货' End as Type,   ");
            strSql.Append(" p.Unit1,  B.Qty ,B.Price , ");
            strSql.Append("     CASE WHEN Cast(-B.total  as bigint)=B.total  ");
            strSql.Append("     THEN Cast(Cast(-B.total  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(-B.total  as decimal(18,2)) as varchar(20)) END as Total   ");
            strSql.Append("    from billindex A  " + strleft + "  ,InOutstocktable B,PType P,BType BT    Where  ");
            strSql.Append("   P.typeID=p.typeId   and (A.BillType='11' Or A.BillType='12' Or A.BillType='45'  ");
            // Only bills with RedWord '0' and Draft '0' are read, and strappend adds the employee
            // rights test when ENum is not '1'.
            strSql.Append("   Or A.BillType='24' Or A.BillType='160' )   and A.RedWord='0' and A.Draft='0'   and A.billNumberId=B.billNumberId    " + strappend);
            strSql.Append("  and B.PTypeID=P.TypeID And P.Deleted='0'   and  BT.typeid=A.BTypeID   and A.BillDate>= '" + BeginDate + "' and A.BillDate<='" + EndDate + "'   ");
            strSql.Append(" and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   ");
            strSql.Append("  And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%'   ");
            strSql.Append(" ) BB  on " + pwhere + " " + jleft2 + " ");
            strSql.Append(" where " + pwhere3 + " " + pwhere2 + "  " + strOrderby);

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

        }

        //销售流向详情获取销售明细报表  

        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // Produces the same sales rows as GetSaleDetailReport, with these differences: there
            // is no employee rights join and no UserId shortcut, so every user goes through the
            // PNum and BNum tests. BillDate is returned as an empty string, Qty and Price come
            // back as two-decimal text, and rows are sorted by bill ID descending. The three flags
            // are again parameters that hide the fields.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            UserId = SqlEscape(UserId);
            BeginDate = SqlEscape(BeginDate);
            EndDate = SqlEscape(EndDate);
            KTypeID_ = SqlEscape(KTypeID_);
            PTypeID_ = SqlEscape(PTypeID_);
            ETypeID = SqlEscape(ETypeID);
            BTypeID_ = SqlEscape(BTypeID_);

            DataTable dt = new System.Data.DataTable();

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string wleft, jleft2, pwhere, pwhere3;
            string pwhere2 = string.Empty;



            if (PNum == "1")
            {

                wleft = " PType W ";
                pwhere = " BB.TypeID=w.typeId";
                pwhere3 = "BB.TypeID=W.typeId";
            }
            else
            {
                // The user filter sits in the ON clause, so other users' Belrator_PRight rows
                // survive with P null. The WHERE test BB.TypeID=p.typeId is what drops them.
                wleft = @" Belrator_PRight W left join PType P on W.RightID=P.typeId" +
                               " and w.Etypeid='" + UserId + "'";
                pwhere = " BB.TypeID=w.rightid";
                pwhere3 = "BB.TypeID=p.typeId";
            }

            if (BNum == "1")
            {
                jleft2 = "  ";
                pwhere2 = "";
            }
            else
            {
                // Comma-joins the user's customer rights. pwhere2 then keeps only sales rows whose
                // customer appears in Belrator_BRight for UserId.
                jleft2 = " ,Belrator_BRight wb left join btype bbb on bbb.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                pwhere2 = " and bb.BTypeID=bbb.typeId";
            }

            strSql.Append(" Select '' AS BillDate,billNumberId, BB.BTypeID AS BTypeID_,BB.BUserCode as BTypeCode,BB.BFullName as BTypeName,    BB.TypeID AS PTypeID_,BB.UserCode as PTypeCode, ");
            strSql.Append(" BB.PStandard,BB.PType,BB.FullName as PTypeName,    BB.Type, BB.Unit1 as Unit,BB.Qty,BB.Price,BB.Total    From   " + wleft + "   left join   ");
            strSql.Append(" ( select A.billNumberId,A.BillDate,BT.TypeID AS BTypeID,BT.UserCode AS BUserCode,BT.FullName AS BFullName,P.TypeID,P.UserCode,p.Standard AS PStandard,p.Type AS PType," +
                         "P.FullName,   Case A.BillType  When '11' Then '销售' When '12' Then '销售'  Else '退货' End as Type,  p.Unit1,   CASE WHEN Cast(-B.Qty  as int)=-B.Qty   THEN Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20))" +
                         "  ELSE Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20)) END  as Qty,    CASE WHEN Cast(B.Price as bigint)=B.Price THEN Cast(Cast(B.Price as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.Price as decimal(18,2)) as varchar(20)) END as Price,   " +
                         "  CASE WHEN Cast(-B.total  as bigint)=B.total  THEN Cast(Cast(-B.total  as decimal(18,2)) as varchar(20))   ELSE Cast(Cast(-B.total  as decimal(18,2)) as varchar(20)) END as Total   from billindex A,InOutstocktable B,PType P,BType BT     Where  (A.BillType='11'" +
                         " Or A.BillType='12' Or A.BillType='45' Or A.BillType='24'  Or A.BillType='160' )   and A.RedWord='0' and A.Draft='0'    and A.billNumberId=B.billNumberId   and B.PTypeID=P.TypeID And P.Deleted='0'      and A.BillDate>= '" + BeginDate + "'  " +
                         "and A.BillDate<='" + EndDate + "'  and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'      " +
                         "And A.KTypeID like '" + KTypeID_ + "%' and A.ETypeID like  '" + ETypeID + "%'  and  bt.typeid=a.btypeid   ) BB  on   " + pwhere + jleft2);
            strSql.Append(" where " + pwhere3 + " " + pwhere2 + "   order by BB.billNumberId desc  ");

            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);

            return dt;
        }

        private static string SqlEscape(string value)
        {
            // Doubles every single quote so the value stays inside a '...' literal, turning it's
            // into it''s. Null is returned as null; concatenating null in C# adds nothing, so a
            // null filter reaches a LIKE as '%'.
            return value == null ? null : value.Replace("'", "''");
        }

    }

}
