/*
 * Builds receivable, payable, customer-visit and account/counterparty summary reports as
 * DataTables from one named database. Each method runs its string arguments through SqlText,
 * builds one SQL statement with a StringBuilder, runs it through the helper that
 * SQLDBManger.getDbHelper returns for DbName, and returns the filled table. The receivable and
 * payable lists then walk the rows in BillNumberId order, adding an opening balance and a running
 * balance to each row. The summary reports first call getUserPower, which receives PNum, BNum,
 * KNum, ANum, SNum and ENum by ref. A user id of "00000" or a flag of "1" then selects the plain
 * tables, and any other value limits rows through a rights table keyed by Etypeid.
 */
using System;
using System.Data;
using System.Web;
using System.Security;
using System.Text;
using DBUtility;
using Model;
using DBUtility.DBManager;
using System.Web.UI;
using System.Net.Security;
using System.Text.RegularExpressions;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        #region Common
        /// <summary>
        /// 获取业务往来客户应收款列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetReceivableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            // Only the values that are concatenated into the query are passed through SqlText.
            starttime = SqlText(starttime);
            endtime = SqlText(endtime);
            BTypeID_ = SqlText(BTypeID_);
            DataTable dt = new DataTable();
            //构造查询条件sql语句
            StringBuilder strsql = new StringBuilder();
            // The outer query joins voucher lines (da) to fn_btype rows (b) and voucher headers
            // (dn), then left-joins btype for the name. naddtotal and rectotal split the signed
            // sum Reduce + Increase: a positive sum goes to naddtotal, and the absolute value of a
            // negative sum goes to rectotal. Both are returned as two-decimal strings. For
            // example, a sum of -40 gives naddtotal "0.00" and rectotal "40.00", and a sum of zero
            // gives "0.00" in both.
            strsql.Append("  select a.*,btype.bfullname BilllTypeName from  ");
            strsql.Append(" ( ");
            strsql.Append("   Select dn.[vchcode]  BillNumberId,  dn.vchtype BillType,  dn.[date] BillDate,dn.vchcode UserCode, dn.[redword],");
            // cetotal is cast to int in this list, while the payable list returns it uncast.
            strsql.Append("	 Cast(cetotal  as int) cetotal , Cast(Cast(case when Reduce + Increase >= 0 then Reduce + Increase else 0 end as decimal(18,2)) as varchar(20)) as naddtotal, ");
            strsql.Append("	Cast(Cast(case when  Reduce + Increase <= 0  then abs(Reduce + Increase) else 0 end as decimal(18,2)) as varchar(20)) as rectotal, ");
            strsql.Append("	 Cast(Cast(jscztotal as decimal(18,2)) as varchar(20)) as jscztotal,Cast(Cast(Total3 as decimal(18,2)) as varchar(20)) as Total3,Cast(Cast(Total4 as decimal(18,2)) as varchar(20)) as Total4,isnull(dn.[number], '') as  BillCode,dn.vname BillName,  dn.vname FullName,");
            strsql.Append("	 isnull(dn.[summary], '') as comment,b.btypeid BtypeId,dn.[redold] rowfontcolor");
            strsql.Append("	 from fn_btype('L','00000',-1) b,   ");
            strsql.Append(" (  ");
            strsql.Append(" Select [vchcode], [vchtype], [date], [redword], cetotal , Increase,Reduce,total3,total4,jscztotal,  [btypeid]");
            strsql.Append("	 From   ");
            strsql.Append("	 ( 	 ");
            strsql.Append("       select [vchcode], [vchtype], [date], [redword],  [btypeid] ,");
            strsql.Append("		 cetotal, Increase , Reduce , jscztotal, total3 , total4  ");
            strsql.Append(" from   ");
            strsql.Append(" 	(  ");
            strsql.Append("	select [vchcode], [vchtype], [date], [redword],  [btypeid],  ");
            // This is the first UNION ALL branch. For atypeid 0000100005, Reduce is the line
            // total. For atypeid 0000200001, Increase is the negated total. For example, a
            // 0000100005 line with total 100 gives Reduce 100 and Increase 0, so naddtotal is 100.
            // A 0000200001 line with total 40 gives Increase -40, so rectotal is 40.
            strsql.Append("	 case when atypeid = '0000100005' then total else 0 end  Reduce, ");
            strsql.Append("	 case when atypeid = '0000200001' then -total else 0 end  Increase, ");
            strsql.Append("	 case when atypeid = '0000100005' then total else 0 end -  ");
            strsql.Append("	 case when atypeid = '0000200001' then total else 0 end cetotal, ");
            strsql.Append("	0 total3,0 total4, 0  jscztotal ");
            strsql.Append("	from DLYA  ");
            // The date bounds are inclusive text comparisons. The prefix LIKE with an empty
            // BTypeID_ becomes '%', which matches every non-null btypeid.
            strsql.Append("	where date>='" + starttime + "' and date<='" + endtime + "'  and (atypeid='0000100005' or atypeid='0000200001') ");
            strsql.Append("	and btypeid like '" + BTypeID_ + "%'  ");
            strsql.Append("    union all	 ");
            // UNION ALL matches columns by position, and the column names come from the first
            // branch. Here the zero columns are listed as Increase, Reduce, cetotal, against
            // Reduce, Increase, cetotal above. This makes no difference only because every one of
            // them is 0.
            strsql.Append("   select [vchcode], [vchtype], [date], [redword], [btypeid],0 Increase,0 Reduce, 0 cetotal,   ");
            // The sign of total3 + total4 is split into two non-negative columns. A 0000100009
            // line with total 50 has an inner total4 of 50, so the outer total3 is 50. A
            // 0000200005 line with total 20 has an inner total3 of -20, so the outer total4 is 20.
            strsql.Append("			case when (total3 + total4) >= 0 then (total3 + total4) else 0 end total3,");
            strsql.Append("			case when (total3 + total4) < 0 then -(total3 + total4) else 0 end total4,jscztotal");
            strsql.Append("		from   ");
            strsql.Append("		(				");
            strsql.Append("	         select [vchcode], [vchtype], [date], [redword], btypeid,0 Increase,0 Reduce, 0 cetotal,");
            strsql.Append("			 case when atypeid = '0000200005' then -total else 0 end total3,");
            strsql.Append("				case when atypeid = '0000100009' then total else 0 end total4,");
            strsql.Append("				case when atypeid = '0000100009' then total else 0 end -  ");
            strsql.Append("				case when atypeid = '0000200005' then total else 0 end jscztotal   ");
            strsql.Append("			  from DlyA da  ");
            // Unlike the first branch, this branch keeps only redword='F' lines.
            strsql.Append("			  where date>='" + starttime + "' and date<='" + endtime + "' AND redword='F'   and (atypeid='0000200005' or atypeid='0000100009')  ");
            strsql.Append("	          and btypeid like '" + BTypeID_ + "%'");
            strsql.Append("	     )a  ");
            strsql.Append("   )da");
            // Grouping by every selected column with no aggregate works like DISTINCT. Two lines
            // of the same voucher with identical values therefore collapse into one row.
            strsql.Append("	   group by [vchcode], [vchtype], [date], [redword],  [btypeid],cetotal, Increase , Reduce , jscztotal, total3 , total4   ");
            strsql.Append("	  )da");
            strsql.Append(" )da,(");
            strsql.Append("			Select [vchcode], [number], [summary], [redold] ,DlyNdx.vchtype,[date], [redword] ,vchtype.vname");
            strsql.Append("	   From DlyNdx,Vchtype  ");
            // Headers are limited to RedOld='F' in the same date range and are matched to lines
            // only by vchcode.
            strsql.Append("	   Where Dlyndx.VchType=vchtype.vchtype AND Dlyndx.RedOld='F' and date>='" + starttime + "' and date<='" + endtime + "'  ");
            strsql.Append("	 ) dn 			 ");
            // The comma joins with these conditions act as inner joins. A line is dropped when
            // fn_btype does not return its btypeid or when no qualifying header exists.
            strsql.Append("  Where b.btypeid =da.btypeid  and da.Vchcode =dn.vchcode  ");
            strsql.Append(" ) a  left join btype on btype.btypeid=a.BtypeId ");
            // The running balance loop below depends on this order.
            strsql.Append(" order by  a.BillNumberId  ");
            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), dt);

            // The query never returns these columns, so they are added here as decimal columns for
            // the loop to fill.
            if (!dt.Columns.Contains("BeforeData"))
            {
                dt.Columns.Add("BeforeData", typeof(decimal));
            }
            if (!dt.Columns.Contains("nystotal"))
            {
                dt.Columns.Add("nystotal", typeof(decimal));
            }

            decimal afterTotal = 0;//期初
            decimal A = 0;//期初
            decimal Total = 0;//合计
            decimal C = 0;//当前总金额存储变量
            // The opening amount from GetQiChuDatA is used only when it returns a row with a
            // non-empty first cell; otherwise it stays 0. A non-numeric cell makes decimal.Parse
            // throw.
            DataTable dtA = GetQiChuDatA(DbName, BTypeID_);
            if (dtA.Rows.Count > 0)
            {
                if (dtA.Rows[0][0].ToString() != "")
                {
                    A = decimal.Parse(dtA.Rows[0][0].ToString());
                }
            }
            // This adds the amount GetBeforeData returns for the same prefix up to starttime, with
            // the same empty-cell rule.
            DataTable dtAfterA = GetBeforeData(DbName, BTypeID_, starttime);
            if (dtAfterA.Rows.Count > 0)
            {
                if (dtAfterA.Rows[0][0].ToString() != "")
                {
                    afterTotal = decimal.Parse(dtAfterA.Rows[0][0].ToString());
                }
            }
            // C keeps the starting balance for every row's BeforeData, while Total keeps running.
            // For example, A 1000 plus afterTotal 200 gives 1200. A row with naddtotal "300.00"
            // then gets nystotal 1500, and a following row with rectotal "100.00" gets 1400. Both
            // rows show BeforeData 1200.
            Total = A + afterTotal;
            C = Total;
            if (dt != null) { 
            foreach (DataRow dr in dt.Rows)
            {
                // The values parsed here are the two-decimal strings produced by the SQL casts.
                Total = Total + decimal.Parse(dr["naddtotal"].ToString()) - decimal.Parse(dr["rectotal"].ToString());
                dr["nystotal"] = Total;
                dr["BeforeData"] = C;
            }

            }
            return dt;
        }
        /// <summary>
        /// 获取所有往来客户应付款列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPayableList(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_)
        {
            // The query matches the receivable list except that the roles of the two account codes
            // are swapped in the first union branch.
            starttime = SqlText(starttime);
            endtime = SqlText(endtime);
            BTypeID_ = SqlText(BTypeID_);
            DataTable dt = new DataTable();
            //构造查询条件sql语句
            StringBuilder strsql = new StringBuilder();
            strsql.Append("  select  a.*,btype.bfullname BilllTypeName from  ");
            strsql.Append(" ( ");
            strsql.Append("   Select dn.[vchcode]  BillNumberId,  dn.vchtype BillType,  dn.[date] BillDate,dn.vchcode UserCode, dn.[redword],");
            // cetotal is returned in its stored type here, without the int cast used in the
            // receivable list.
            strsql.Append("	cetotal,Cast(Cast( case when Reduce + Increase >= 0 then Reduce + Increase else 0 end as decimal(18,2)) as varchar(20)) as naddtotal, ");
            strsql.Append("	Cast(Cast(case when  Reduce + Increase <= 0  then abs(Reduce + Increase) else 0 end as decimal(18,2)) as varchar(20)) as rectotal, ");
            strsql.Append("	 Cast(Cast(jscztotal as decimal(18,2)) as varchar(20)) as jscztotal,Cast(Cast(Total3 as decimal(18,2)) as varchar(20)) as Total3,Cast(Cast(Total4 as decimal(18,2)) as varchar(20)) as Total4,isnull(dn.[number], '') as  BillCode,dn.vname BillName,  dn.vname FullName,");
            strsql.Append("	 isnull(dn.[summary], '') as comment,b.btypeid BtypeId,dn.[redold] rowfontcolor");
            strsql.Append("	 from fn_btype('L','00000',-1) b,   ");
            strsql.Append(" (  ");
            strsql.Append(" Select [vchcode], [vchtype], [date], [redword], cetotal , Increase,Reduce,total3,total4,jscztotal,  [btypeid]");
            strsql.Append("	 From   ");
            strsql.Append("	 ( 	 ");
            strsql.Append("       select [vchcode], [vchtype], [date], [redword],  [btypeid] ,");
            strsql.Append("		 cetotal, Increase , Reduce , jscztotal, total3 , total4  ");
            strsql.Append(" from   ");
            strsql.Append(" 	(  ");
            strsql.Append("	select [vchcode] , [vchtype], [date], [redword],  [btypeid],  ");
            // Here a 0000200001 line gives Reduce = total and a 0000100005 line gives Increase =
            // -total. For example, a 0000200001 line with total 60 ends up as naddtotal "60.00".
            strsql.Append("	 case when atypeid = '0000200001' then total else 0 end  Reduce, ");
            strsql.Append("	 case when atypeid = '0000100005' then -total else 0 end  Increase, ");
            strsql.Append("	 case when atypeid = '0000200001' then total else 0 end -  ");
            strsql.Append("	 case when atypeid = '0000100005' then total else 0 end cetotal, ");
            strsql.Append("	0 total3,0 total4, 0  jscztotal ");
            strsql.Append("	from DLYA  ");
            strsql.Append("	where date>='" + starttime + "' and date<='" + endtime + "'  and (atypeid='0000100005' or atypeid='0000200001') ");
            strsql.Append("	and btypeid like '" + BTypeID_ + "%'  ");
            strsql.Append("    union all	 ");
            strsql.Append("   select [vchcode], [vchtype], [date], [redword], [btypeid],0 Increase,0 Reduce, 0 cetotal,   ");
            strsql.Append("			case when (total3 + total4) >= 0 then (total3 + total4) else 0 end total3,");
            strsql.Append("			case when (total3 + total4) < 0 then -(total3 + total4) else 0 end total4,jscztotal");
            strsql.Append("		from   ");
            strsql.Append("		(				");
            strsql.Append("	         select [vchcode], [vchtype], [date], [redword], btypeid,0 Increase,0 Reduce, 0 cetotal,");
            strsql.Append("			 case when atypeid = '0000200005' then -total else 0 end total3,");
            strsql.Append("				case when atypeid = '0000100009' then total else 0 end total4,");
            strsql.Append("				case when atypeid = '0000100009' then total else 0 end -  ");
            strsql.Append("				case when atypeid = '0000200005' then total else 0 end jscztotal   ");
            strsql.Append("			  from DlyA da  ");
            strsql.Append("			  where date>='" + starttime + "' and date<='" + endtime + "' AND redword='F'   and (atypeid='0000200005' or atypeid='0000100009')  ");
            strsql.Append("	          and btypeid like '" + BTypeID_ + "%'");
            strsql.Append("	     )a  ");
            strsql.Append("   )da");
            strsql.Append("	   group by [vchcode], [vchtype], [date], [redword],  [btypeid],cetotal, Increase , Reduce , jscztotal, total3 , total4   ");
            strsql.Append("	  )da");
            strsql.Append(" )da,(");
            strsql.Append("			Select [vchcode], [number], [summary], [redold] ,DlyNdx.vchtype,[date], [redword] ,vchtype.vname");
            strsql.Append("	   From DlyNdx,Vchtype  ");
            strsql.Append("	   Where Dlyndx.VchType=vchtype.vchtype AND Dlyndx.RedOld='F' and date>='" + starttime + "' and date<='" + endtime + "'  ");
            strsql.Append("	 ) dn 			 ");
            strsql.Append("  Where b.btypeid =da.btypeid  and da.Vchcode =dn.vchcode  ");
            strsql.Append(" ) a  left join btype on btype.btypeid=a.BtypeId ");
            strsql.Append(" order by  a.BillNumberId  ");
            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), dt);

            if (!dt.Columns.Contains("BeforeData"))
            {
                dt.Columns.Add("BeforeData", typeof(decimal));
            }
            if (!dt.Columns.Contains("nystotal"))
            {
                dt.Columns.Add("nystotal", typeof(decimal));
            }

            decimal afterTotal = 0;//期初
            decimal A = 0;//期初
            decimal Total = 0;//合计
            // This reads the first cell of GetQiChuyingfu directly, so the call expects at least
            // one row with a numeric first cell. Otherwise the indexer or decimal.Parse throws.
            decimal B = decimal.Parse(GetQiChuyingfu(DbName, BTypeID_).Rows[0][0].ToString());//该期初应付款
            DataTable dtA = GetBeforeyingfu(DbName, BTypeID_, starttime);
            // dtA is also indexed at row 0 without a row count check. Only an empty first cell
            // leaves afterTotal at 0.
            if (dtA.Rows[0][0].ToString() != "")
            {
                afterTotal = decimal.Parse(dtA.Rows[0][0].ToString());
            }
            // A serves as both the running start and the BeforeData value of every row. For
            // example, B 500 plus afterTotal 100 gives 600. A row with rectotal "50.00" then gets
            // nystotal 550.
            A = B + afterTotal;
            Total = A;
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    Total = Total + decimal.Parse(dr["naddtotal"].ToString()) - decimal.Parse(dr["rectotal"].ToString());
                    dr["nystotal"] = Total;
                    dr["BeforeData"] = A;
                }

            }
            return dt;
        }
        /// <summary>
        /// 获取已拜访客户报表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            ename = SqlText(ename);
            edate = SqlText(edate);
            DataTable dt = new DataTable();
            //构造查询条件sql语句
            StringBuilder strsql = new StringBuilder();
            string temp = "";
            string s = "";
            // A blank ename drops the employee filter on both the plan rows (a.ETypeid) and the
            // sign-in rows (EmployeeID), so every employee is included.
            if (ename.Trim() != "")
            {
                s = " and a.ETypeid='" + ename + "'  ";
                temp = " and  EmployeeID ='" + ename + "' ";
            }

            // Subquery a holds planned customers per employee whose plan date matches edate.
            // Subquery b counts sign-ins per employee, customer and day. The join keeps a planned
            // customer only when the same employee signed in at that customer on that day. The
            // outer GROUP BY leaves one row per employee, customer and plan date before btype
            // supplies the name, area, comment and TelAndAddress.
            strsql.Append("      select ff.*,btype.bfullname fullname,btype .Area address,BTYPE.bcomment COMMENT,Btype.TelAndAddress from ( SELECT a.etypeid,b.BtypeID,a.BillDate FROM (SELECT a.etypeid, b.Customerid,a.BillDate ");
            strsql.Append("	FROM Belrator_EmBaiCusPlan a,   Belrator_EmBaiCusPlan_list b");
            // Only the first 11 characters of billdate and Time are compared. edate must therefore
            // be given in the same text form as those leading characters.
            strsql.Append("	WHERE a.billid=b.billid and SUBSTRING(a.billdate,1,11) ='" + edate + "' " + s + " ) a,  ");
            strsql.Append("(SELECT  EmployeeID,BtypeID,COUNT(*) Num,SUBSTRING(Time,1,11) datetime FROM Belrator_Signing  ");
            strsql.Append("WHERE BtypeID!='' and   SUBSTRING(Time,1,11) ='" + edate + "' " + temp + "  group BY EmployeeID,BtypeID,SUBSTRING(Time,1,11) ) b ");
            strsql.Append("   WHERE a.ETypeid=b.EmployeeID AND a.Customerid=b.BtypeID and b.datetime=SUBSTRING(a.BillDate,1,11)  GROUP BY a.etypeid,a.BillDate,b.BtypeID)ff  ");
            strsql.Append(" left join    btype on btype.btypeid =ff.BtypeID  ");
            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), dt);
            return dt;
        }
        /// <summary>
        /// 获取未访拜客户报表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            ename = SqlText(ename);
            edate = SqlText(edate);
            DataTable dt = new DataTable();
            //构造查询条件sql语句
            StringBuilder strsql = new StringBuilder();
            string sql = "";
            string temp = "";

            // This first query fetches the customers that have sign-ins for edate, filtered to the
            // employee when one is given. Its result only decides which of the report statements
            // below is built.
            string strsql1 = " select BtypeID from  Belrator_Signing where SUBSTRING([Time],1,11)='" + edate + "' " + (ename.Trim() != "" ? " and  EmployeeID ='" + ename + "' " : "") + " and btypeid!='' ";


            if (ename.Trim() != "")
            {
                sql = " and aa.ETypeid ='" + ename + "' ";
                temp = " and  EmployeeID ='" + ename + "' ";
            }


            DataTable dt1 = new DataTable();
            dt1 = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql1.ToString(), dt1);

            // Sign-ins whose first BtypeID cell is non-empty lead to the excluding query.
            // Otherwise every planned customer for the day is listed.
            if (dt1.Rows.Count > 0)
            {
                if (dt1.Rows[0][0].ToString() != "")
                {

                    // This branch lists planned customers for edate with NOT IN removing any
                    // customer signed in that day. The plan date is compared for exact equality,
                    // while sign-in times are compared on their first 11 characters.
                    strsql.Append("      select c.Customerid,c.ETypeid,g.bFullName FullName,g.area Address,g.bcomment COMMENT,g.TelAndAddress  ");
                    strsql.Append("	from");
                    strsql.Append("	(      ");

                    strsql.Append("	SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid" + sql + " and aa.BillDate='" + edate + "'  ");
                    strsql.Append("	and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + edate + "' ");
                    strsql.Append(temp + " and btypeid!='')  ");

                    strsql.Append("	group by aa.etypeid,b.Customerid) c ");

                    strsql.Append("	left join btype g on c.Customerid =g.bTypeID ");
                    // The WHERE condition on the left-joined signing rows discards rows with no
                    // match. Only employees with at least one sign-in on edate remain. The final
                    // GROUP BY removes the duplicates this join creates, one per sign-in.
                    strsql.Append("	left join Belrator_Signing s  on s.EmployeeID=c.ETypeid where SUBSTRING(s.[Time],1,11)='" + edate + "' ");
                    strsql.Append("	group by c.Customerid,c.ETypeid,g.bFullName ,g.area,g.bcomment,g.TelAndAddress  ");


                }
                else
                {
                    // With no exclusion, the result is every planned customer for the employee or
                    // employees on edate.
                    strsql.Append("      select c.Customerid,c.ETypeid,g.bFullName FullName,g.area Address,g.bcomment COMMENT,g.TelAndAddress  ");
                    strsql.Append("	from");
                    strsql.Append("	(      ");
                    strsql.Append("	SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid" + sql + " and aa.BillDate='" + edate + "'  ");

                    strsql.Append("	group by aa.etypeid,b.Customerid) c ");

                    strsql.Append("	left join btype g on c.Customerid =g.bTypeID ");

                    strsql.Append("	group by c.Customerid,c.ETypeid,g.bFullName ,g.area ,g.bcomment,g.TelAndAddress   ");
                }

            }
            else
            {
                // No sign-ins at all for the day returns the full plan list. The alias is
                // lowercase comment here, and DataTable column lookup is case-insensitive.
                strsql.Append("      select c.Customerid,c.ETypeid,g.bFullName FullName,g.area Address,g.bcomment comment,g.TelAndAddress  ");
                strsql.Append("	from");
                strsql.Append("	(      ");
                strsql.Append("	SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid" + sql + " and aa.BillDate='" + edate + "'  ");
                strsql.Append("	group by aa.etypeid,b.Customerid) c ");
                strsql.Append("	left join btype g on c.Customerid =g.bTypeID ");
                strsql.Append("	group by c.Customerid,c.ETypeid,g.bFullName ,g.area,g.bcomment,g.TelAndAddress  ");
            }

            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), dt);
            return dt;
        }
        /// <summary>
        /// 获取往来科目类别汇总表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            DataTable dt = new DataTable();
            //构造查询条件sql语句
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            ATypeID_ = SqlText(ATypeID_);
            UserID = SqlText(UserID);
            StringBuilder strsql = new StringBuilder();
            // Each child level adds this many characters to the id. For ATypeID_ "00001",
            // substring(atypeid,1,10) rolls every descendant, such as 000010000300002, up to the
            // child id 0000100003.
            int ATypeID_Lenth = 5;
            string strPaixu = "";
            // "3" sorts by Total descending, "4" ascending, and any other value, including null,
            // leaves the order unspecified.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "3")
                {
                    strPaixu = " order by Total desc  ";
                }
                else if (SortID.ToString().Trim() == "4")
                {
                    strPaixu = " order by Total asc  ";
                }
            }

            string tablename = "";
            string tablewhere = "";
            // For restricted users, the rights table is left-joined and tablewhere keeps only rows
            // whose wa.Etypeid is the user. This limits both the listed accounts and the rows
            // summed in AT, because tablename appears in both places.
            if (UserID == "00000")
            {
                tablename = " Atype A  ";
                tablewhere = "";
            }
            else
            {
                if (ANum == "1")
                {
                    tablename = " Atype A  ";
                    tablewhere = "";
                }
                else
                {
                    tablename = " Atype A left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on a.atypeid=wa.RightID ";
                    tablewhere = " and wa.Etypeid='" + UserID + "'  ";
                }
            }
            // For the root "00001", only children whose ids start with 0000100003 or 0000100004
            // are listed and summed.
            if (ATypeID_ == "00001")
            {
                // A leaf (ASonnum 0) shows its own TTL00 + Total, and a parent shows the sum
                // rolled up from its descendants. By SQL Server type precedence, the CASE result
                // type is decimal, so the varchar branches are converted back and ORDER BY Total
                // sorts numerically.
                strsql.Append("Select DISTINCT A.ATypeID AS ATypeID_,A.ParID,A.ASonnum as Sonnum,A.AFullName as ATypeName, CASE WHEN A.ASonnum=0 Then Cast(A.TTL00+A.Total as ");
                strsql.Append("decimal(18,2)) When Cast(AT.Total as int)=AT.Total THEN Cast(Cast(AT.Total as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(AT.Total ");
                strsql.Append("as decimal(18,2)) as varchar(20)) END as Total ");
                strsql.Append("From " + tablename);
                strsql.Append("left join(select substring(atypeid,1,LEN('" + ATypeID_ + "')+" + ATypeID_Lenth + ") as atypeid,SUM(TTL00+Total) as ");
                strsql.Append("Total from " + tablename + " where (ATYPEID like '0000100003%' or atypeid like '0000100004%') " + tablewhere + " group by substring(atypeid,1,LEN('" + ATypeID_ + "')+" + ATypeID_Lenth + ")) AT ");
                strsql.Append("on a.atypeid =at.atypeid where (a.atypeid LIKE '0000100003%' or a.atypeid LIKE '0000100004%') AND A.PARID='00001'" + tablewhere + "  " + strPaixu + "");
            }
            else
            {
                // For any other parent, direct children of ATypeID_ are listed. Sums cover every
                // account with that prefix, grouped at the child level.
                strsql.Append("Select DISTINCT A.ATypeID AS ATypeID_,A.ParID,A.ASonnum as Sonnum,A.AFullName as ATypeName, CASE WHEN A.ASonnum=0 Then Cast(A.TTL00+A.Total as ");
                strsql.Append("decimal(18,2)) When Cast(AT.Total as int)=AT.Total THEN Cast(Cast(AT.Total as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(AT.Total ");
                strsql.Append("as decimal(18,2)) as varchar(20)) END as Total ");
                strsql.Append("From " + tablename);
                strsql.Append("left join(select substring(atypeid,1,LEN('" + ATypeID_ + "')+" + ATypeID_Lenth + ") as atypeid,SUM(TTL00+Total) as ");
                strsql.Append("Total from " + tablename + " where (ATYPEID like '" + ATypeID_ + "%') " + tablewhere + " group by substring(atypeid,1,LEN('" + ATypeID_ + "')+" + ATypeID_Lenth + ")) AT ");
                strsql.Append("on a.atypeid =at.atypeid where A.PARID='" + ATypeID_ + "' " + tablewhere + "  " + strPaixu + "");
            }
            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), dt);
            return dt;
        }
        /// <summary>
        /// 获取往来科目类别明细表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_,
            string UserID, ref DataTable dtTotal)
        {
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            ATypeID_ = SqlText(ATypeID_);
            UserID = SqlText(UserID);
            StringBuilder strSql = new StringBuilder();
            string tablesql = "";

            // User "00000" or ANum "1" reads all DlyA lines. Otherwise the inner join keeps only
            // accounts that have a rights row for this user.
            if (UserID == "00000")
            {
                tablesql = " DlyA da  ";
            }
            else if (ANum == "1")
            {
                tablesql = " DlyA da  ";
            }
            else
            {
                tablesql = " DlyA da inner join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on da.atypeid=wa.RightID and wa.Etypeid='" + UserID + "'  ";
            }
            // Increase is a positive total, and Reduce is the absolute value of a negative total.
            // Balance therefore equals the signed total. For example, a total of -50 gives
            // Increase 0, Reduce 50 and Balance -50.
            strSql.Append("  SELECT T.vchcode,t.vchtype billtypeid,v.vname billtypename,date, t.atypeid, atype.afullname,t.etypeid,employee.efullname, ");
            strSql.Append(" t.total,increase,reduce,number,t.comment,t.btypeid,btype.bfullname, (Increase-Reduce) Balance  ");

            strSql.Append("	From   	( ");
            strSql.Append("		Select   da.[vchcode], da.[vchtype], da.[date], da.[redword], da.atypeid,  ");
            strSql.Append("		 isnull(e.etypeid, '') etypeid, isnull(da.[total], 0) as Total, ");
            strSql.Append("			ABS((case when isnull(da.[total], 0) > 0 then isnull(da.[total], 0) else 0 end)) as Increase, ");
            strSql.Append("			ABS((case when isnull(da.[total], 0) < 0 then isnull(da.[total], 0) else 0 end)) as Reduce, ");
            strSql.Append("			isnull(dn.[number], '') as number,  ");
            strSql.Append("			isnull(dn.[summary], '') as comment, ");
            strSql.Append("			da.comment as comment1, dn.[redold] as rowfontcolor, da.btypeid From  ( ");
            strSql.Append("			Select [vchcode], [vchtype], [date], [redword], [total],da.[atypeid],da.EtypeID ,comment,");
            strSql.Append("			da.btypeid ");
            strSql.Append("			From   " + tablesql);
            strSql.Append("			Where  ");
            // BETWEEN includes both bounds. EtypeID like '%%' matches any non-null EtypeID. Only
            // yearPeriod 1 lines are read.
            strSql.Append("			[Date] BETWEEN  '" + BeginDate + "' AND '" + EndDate + "' and da.[atypeId] like '" + ATypeID_ + "%' ");
            strSql.Append("	                   and da.EtypeID like '%%' and yearPeriod=1 ");
            strSql.Append("		) da  ");
            strSql.Append("		left outer join Employee e on da.Etypeid = e.eTypeid,  ");
            strSql.Append("		(select vchcode,vchtype,date,number,redold,summary from dlyndx  ");
            // Headers come from both dlyndx and dlyndxorder. A line is matched to its header by
            // vchcode and vchtype within the same date range.
            strSql.Append("		union all select vchcode,vchtype,date,number,redold,summary  from dlyndxorder) dn ");
            strSql.Append("		Where da.[vchcode]=dn.[vchcode] AND da.[vchtype]=dn.[vchtype]  and dn.[Date] BETWEEN '" + BeginDate + "' AND '" + EndDate + "' ");
            // The name lookups are left joins, so a missing voucher type, account, employee or
            // counterparty leaves its name null without dropping the line.
            strSql.Append("	) T left join vchtype v  on v.vchtype=t.vchtype left join atype on  atype.atypeid=t.atypeid  ");
            strSql.Append("	left join employee on employee.etypeid=t.etypeid left join btype on btype.btypeid=t.btypeid  Order by [vchcode]  ");

            string mysql = strSql.ToString();
            DataTable dtShouYi = new DataTable();

            dtShouYi = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(mysql.ToString(), dtShouYi);
            return dtShouYi;
        }
        /// <summary>
        /// 获取往来单位与总账报表 
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // BNum is passed by ref, so getUserPower decides the value tested below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BTypeID_ = SqlText(BTypeID_);
            UserId = SqlText(UserId);
            DataTable dt = new DataTable();
            StringBuilder strsql = new StringBuilder();

            string B = "";
            string where_ = "";
            string where__ = "";
            // For restricted users, the listed rows come from the rights table joined to BType and
            // are filtered by where__. where_ joins the rights table into the summing subquery and
            // ends with "and", so the following Deleted='0' completes that WHERE clause. For the
            // other users, where_ is just " where ".
            if (UserId == "00000")
            {
                B = " BType B ";
                where_ = " where ";
            }
            else if (BNum == "1")
            {
                B = " BType B ";
                where_ = " where ";
            }
            else
            {
                B = " (  select Etypeid,RightID,RState   from Belrator_BRight  group by  Etypeid,RightID,RState) w left join BType B on w.RightID=b.BTypeId  ";
                where__ = " and w.Etypeid='" + UserId + "' ";
                where_ = "  left join ( select Etypeid,RightID,RState   from Belrator_BRight  group by  Etypeid,RightID,RState  ) w on  w.RightID=BType.BTypeID where    w.Etypeid='" + UserId + "' and  ";
            }

            strsql.Append(" Select distinct B.BTypeID as BTypeID_,B.ParID,B.BSonnum as Sonnum, B.BFullName as BTypeName, ");
            // Both CASE branches produce the same two-decimal string, so integral and fractional
            // totals are formatted alike.
            strsql.Append("  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal , ");
            strsql.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) END  as APTotal, ");
            strsql.Append("  CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) END as YRTotal , ");
            strsql.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) END  as YPTotal ");
            strsql.Append("  From " + B + "  Left Join ( ");
            // j is the number of characters one child level adds. For BTypeID_ "00001" and j 5,
            // every counterparty id is cut to 10 characters, so descendant balances roll up to
            // their child of BTypeID_.
            strsql.Append("  Select SubString(BTypeID,1,Len('" + BTypeID_ + "')+" + j + ") as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(YPTotal) as   YPTotal  ,Sum( YRTotal) as  YRTotal   ");
            strsql.Append("  From BType " + where_ + " Deleted='0' and BTypeID Like '%' ");
            strsql.Append("  Group By SubString(BTypeID,1,Len('" + BTypeID_ + "')+" + j + ") ) BB On BB.BTypeID=B.BTypeID ");
            // The rows are the non-deleted direct children of BTypeID_, or BTypeID_ itself when it
            // is a leaf. DISTINCT removes repeats caused by duplicate rights rows.
            strsql.Append("  Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "' Or (B.BTypeID='" + BTypeID_ + "' and B.Bsonnum='0'))   " + where__ + "");
            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), dt);
            return dt;
        }
        /// <summary>
        /// 获取往来单位往来单位应收应付余额对照表(表格显示)
        /// </summary>
        /// <returns></returns>
        public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BTypeID_ = SqlText(BTypeID_);
            UserId = SqlText(UserId);
            DataTable dt = new DataTable();
            StringBuilder strsql = new StringBuilder();
            string btype = "";
            string where_ = "";
            string where1 = "";
            string where__ = "";
            // "00000" applies no id filter, and any other value limits rows to ids starting with
            // BTypeID_.
            if (BTypeID_ == "00000")
            {
                where__ = "  ";
            }
            else
            {
                where__ = " and B.BTypeID like '" + BTypeID_ + "%'  ";
            }
            if (UserId == "00000")
            {
                btype = " BType B ";
                where_ = " where ";
            }
            // The table choice that takes effect is set here from BNum. "1" gives plain BType, and
            // any other value gives the rights-table join restricted to UserId.
            if (BNum == "1")
            {
                btype = " BType B ";
                where_ = " where ";
            }
            else
            {
                btype = "Belrator_BRight w left join BType B on w.RightID=b.BTypeId   ";
                where1 = "  and w.Etypeid='" + UserId + "'  ";
                // where_ adds the rights table as a comma join and ends with "and", so the
                // following Deleted='0' completes the summing subquery's WHERE clause.
                where_ = " ,Belrator_BRight w where  w.RightID=BType.BTypeID and w.Etypeid='" + UserId + "' and  ";
            }

            strsql.Append(" Select B.BTypeID as BTypeID_,B.ParID,B.BSonnum as Sonnum, B.BFullName as BTypeName, ");
            strsql.Append("  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20)) END as ARTotal , ");
            strsql.Append("  CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20)) END  as APTotal, ");
            strsql.Append("  CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20)) END  as YRTotal, ");
            strsql.Append("  CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) ELSE Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20)) END  as YPTotal ");
            strsql.Append("  From " + btype + "Left Join ( ");
            // Grouping by the full BTypeID performs no roll-up, so each counterparty shows only
            // its own sums.
            strsql.Append("  Select BTypeID as BTypeID,Sum(ARTotal) as ARTotal,Sum(APTotal) as APTotal,Sum(YRTotal) as YRTotal    ,Sum(YPTotal) as YPTotal ");
            strsql.Append("  From BType " + where_ + " Deleted='0' and BTypeID Like '%' ");
            strsql.Append("  Group By BTypeID ) BB On BB.BTypeID=B.BTypeID ");
            // Only leaf counterparties (Bsonnum 0) that are not deleted and pass the prefix and
            // rights filters are returned.
            strsql.Append("  Where B.Deleted='0' " + where__ + where1 + " and B.Bsonnum='0' ");
            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).sql_table(strsql.ToString(), dt);
            return dt;
        }
        #endregion
    }
}
