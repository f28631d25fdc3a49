/*
 * Builds and runs SQL Server report queries against the database chosen by DbName. The reports
 * cover visit-plan check-ins, account totals and account line details, sales detail lines, bill
 * image attachments and customer AR/AP summaries. Most string inputs go through SqlEscape before
 * being concatenated into one query string. The methods that depend on permissions first call
 * getUserPower so that flags such as ANum, PNum and BNum are loaded, and a flag of "1" drops the
 * Belrator_*Right joins. Every method ends by passing its SQL to
 * SQLDBManger.getDbHelper(DbName).sql_table and returning the filled DataTable.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Text;
namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Top90 : BasePhoneInterface
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null value stays null, so callers that then call Trim or Split on the
        /// result still need a non-null argument.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Lists the customers that were both on an employee's visit plan (Belrator_EmBaiCusPlan
        /// with its _list lines) and signed in at through Belrator_Signing on day edate. Each row
        /// carries the btype name, area, comment and TelAndAddress. Dates are compared on their
        /// first 11 characters, so edate must match that prefix of the stored values.
        /// </summary>
        public override DataTable GetXuyifang(string ename, string edate, string DbName)
        {
            ename = SqlEscape(ename);
            edate = SqlEscape(edate);
            DataTable dt = new DataTable();

            string sql = "";
            string where = "";
            string where2 = "";


            // An empty ename leaves both filters empty, so every employee is reported. A null
            // ename throws at Trim, because SqlEscape returns null unchanged.
            if (ename.Trim() != "")
            {
                where = " and a.ETypeid='" + ename + "'  ";
                where2 = " and  EmployeeID ='" + ename + "' ";
            }
                        // Derived table a holds the day's plan lines and derived table b holds the
                        // day's sign-ins per employee and customer, skipping rows with an empty
                        // BtypeID. The join keeps only planned customers that also have a sign-in.
                        // GROUP BY then collapses repeated plan lines into one row before btype is
                        // left-joined for the details.
                        sql = @"      select ff.*,btype.fullname fullname,btype .Area address,BTYPE.comment COMMENT,Btype.TelAndAddress from ( SELECT a.etypeid,b.BtypeID,a.BillDate FROM (SELECT a.etypeid, b.Customerid,a.BillDate FROM Belrator_EmBaiCusPlan a,   Belrator_EmBaiCusPlan_list b WHERE a.billid=b.billid and SUBSTRING(a.billdate,1,11) ='" + edate + "' " + where + ") a,  (SELECT  EmployeeID,BtypeID,COUNT(*) Num,SUBSTRING(Time,1,11) datetime FROM Belrator_Signing WHERE BtypeID!='' and   SUBSTRING(Time,1,11) ='" + edate + "' " + where2 + "  group BY EmployeeID,BtypeID,SUBSTRING(Time,1,11) ) b    WHERE a.ETypeid=b.EmployeeID AND a.Customerid=b.BtypeID and b.datetime=SUBSTRING(a.BillDate,1,11)  GROUP BY a.etypeid,a.BillDate,b.BtypeID)ff left join    btype on btype.typeid =ff.BtypeID  ";
            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        /// <summary>
        /// Lists the customers planned for day edate that have no sign-in that day, for one
        /// employee or, when ename is empty, for everyone. Unlike GetXuyifang, the plan's BillDate
        /// is compared to edate as a whole string, not by its first 11 characters.
        /// </summary>
        public override DataTable GetWeifang(string ename, string edate, string DbName)
        {
            ename = SqlEscape(ename);
            edate = SqlEscape(edate);

            DataTable dt = new DataTable();

            string sql = "";

            string where1 = "";

            string where2 = "";
            string where3 = "";

            if (ename.Trim() != "")
            {
                where1 = " and aa.ETypeid ='" + ename + "' ";// 业务

                where3 = " and EmployeeID ='" + ename + "' ";

                where2 = " and  EmployeeID ='" + ename + "' ";
            }

            // Probe query that fetches the day's non-empty sign-in customer ids. Its result only
            // decides which of the statements below is run.
            string sql3 = " select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + edate + "'  " + where3 + "  and btypeid!='' ";
            DataTable dt3 = new DataTable();
            dt3 = SQLDBManger.getDbHelper(DbName).sql_table(sql3.ToString(), dt3);

            // When sign-ins exist, planned customers whose id appears among them are removed by
            // NOT IN. When there are none, every planned customer of the day is returned, because
            // there is nothing to exclude.
            if (dt3.Rows.Count > 0)
            {
                // If the first returned value is an empty string, the code falls back to the full
                // plan list, the same as the no-rows case.
                if (dt3.Rows[0][0].ToString() != "")
                {

                    // The left join to Belrator_Signing on employee and day can repeat rows. The
                    // final GROUP BY over all selected columns reduces them back to one row per
                    // customer and employee.
                    sql = @"      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + where1 + "  and aa.BillDate='" + edate + "'   and b.Customerid not in (select BtypeID from Belrator_Signing where SUBSTRING([Time],1,11)='" + edate + "'  " + where2 + " and btypeid!='')  group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID left join Belrator_Signing s  on s.EmployeeID=c.ETypeid and SUBSTRING(s.[Time],1,11)='" + edate + "' group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  ";

                }
                else
                {
                    sql = @"      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid " + where1 + " and aa.BillDate='" + edate + "'   group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID  group by c.Customerid,c.ETypeid,g.FullName ,g.area ,g.comment,g.TelAndAddress ";

                }
            }
            else
            {
                sql = @"      select c.Customerid,c.ETypeid,g.FullName ,g.area Address,g.comment COMMENT,g.TelAndAddress  from(       SELECT aa.etypeid,b.Customerid FROM Belrator_EmBaiCusPlan aa,  Belrator_EmBaiCusPlan_list b WHERE aa.billid=b.billid  " + where1 + " and aa.BillDate='" + edate + "'   group by aa.etypeid,b.Customerid) c left join btype g on c.Customerid =g.TypeID    group by c.Customerid,c.ETypeid,g.FullName ,g.area,g.comment,g.TelAndAddress  ";
            }




            return SQLDBManger.getDbHelper(DbName).sql_table(sql.ToString(), dt);
        }

        /// <summary>
        /// Returns the direct children of account ATypeID_, meaning Ac_Items rows of TypeName 'B'
        /// whose nParID equals it. Each child carries the summed AType_Total amount of every
        /// account whose id starts with that child's id, restricted to the STypeID_ prefixes.
        /// </summary>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // ANum is passed by reference, so the value tested further down is whatever
            // getUserPower leaves in it, which may differ from the caller's argument.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            STypeID_ = SqlEscape(STypeID_);
            ATypeID_ = SqlEscape(ATypeID_);
            UserID = SqlEscape(UserID);
            StringBuilder strSql = new StringBuilder();
            // This is the number of id characters kept beyond ATypeID_ when totals are rolled up
            // in jj.
            int fourNum = 5;
            string where = "";
            string where3 = "";
            string where4 = "";
            string where5 = "";
            string atype2 = "";
            // An empty STypeID_ yields LIKE '%', which matches every STypeID, and a single value
            // becomes one prefix match. A list such as "01,02,03" becomes (STypeID like '01%' or
            // STypeID like '02%' or STypeID like '03%').
            if (STypeID_.ToString().Trim() == "" && !STypeID_.ToString().Trim().Contains(","))
            {
                where4 = "  And STypeID like '" + STypeID_ + "%'  ";

            }
            else
            {
                string[] Typeids = STypeID_.Split(',');
                if (Typeids.Length == 1)
                {
                    where4 = "  And STypeID like '" + STypeID_ + "%'  ";

                }
                else
                {
                    for (int i = 0; i < Typeids.Length; i++)
                    {
                        if (i == 0)
                        {
                            where4 += "  And (STypeID like '" + Typeids[i] + "%'  ";
                        }
                        else if (i == Typeids.Length - 1)
                        {
                            where4 += "  or STypeID like '" + Typeids[i] + "%' ) ";
                        }
                        else
                        {
                            where4 += "  or STypeID like '" + Typeids[i] + "%'  ";
                        }
                    }
                }
            }
            atype2 = "";
            where5 = "";
            if (UserID == "00001")
            {
                where = " Ac_Items A ";
                atype2 = " Ac_Items AA  ";

            }
            // ANum "1" means both account sources are plain Ac_Items. Otherwise each source
            // left-joins the Belrator_ARight rows. The extra where3/where5 condition on
            // wu/wa.Etypeid then keeps only accounts whose Ntypeid is granted to UserID, so the
            // left joins act as filters.
            if (ANum == "1")
            {
                atype2 = " Ac_Items aa  ";
                where = " Ac_Items A ";


            }
            else
            {
                where = " Ac_Items A left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wu on a.Ntypeid=wu.RightID ";
                where3 = "  and  wu.Etypeid='" + UserID + "'  ";
                atype2 = " Ac_Items aa left join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on aa.Ntypeid=wa.RightID ";
                where5 = " and  wa.Etypeid='" + UserID + "'  ";
            }


            // aa is the outer list of children, so a child with no matching totals still appears,
            // with a null Total from the left join.
            strSql.Append("   SELECT  AA.ntypeid ATypeID_ ,jj.Total, aa.nParID As ParID,aa.Sonnum as   ");
            strSql.Append(" Sonnum,aa.FullName as ATypeName from (select * from  " + atype2 + " where  aa.nParID='" + ATypeID_ + "' AND aa.TypeName='B'  " + where5);
            strSql.Append(" ) aa   ");
            strSql.Append("  left join (  ");
            // jj cuts each account's ntypeid to len(ATypeID_)+5 characters and sums per prefix.
            // For example, ATypeID_ '00001' keeps 10 characters, so '000010000200007' counts
            // toward child '0000100002'. The sum is returned as text with two decimals, e.g. 12.5
            // gives '12.50'.
            strSql.Append("   select SubString(a.ntypeid,1,len('" + ATypeID_ + "')+" + fourNum + ") ATypeID_,  "); strSql.Append("   CASE WHEN   Cast(sum(ISNULL(AT.Total,0)) as int)=sum(ISNULL(AT.Total,0))  "); strSql.Append("    THEN Cast(Cast(sum(ISNULL(AT.Total,0)) as decimal(18,2)) as    varchar(20)) ELSE Cast(Cast(sum(ISNULL(AT.Total,0))  "); strSql.Append("     as decimal(18,2)) as varchar(20)) END as Total    from  " + where + " ,AType_Total at   where  a.TypeName='B'   " + where3); strSql.Append("    and a.nid=at.ATypeID     " + where4);
            strSql.Append("    GROUP by SubString(a.ntypeid,1,len('" + ATypeID_ + "')+" + fourNum + ")  )jj  "); strSql.Append("     on aa.ntypeid=jj.ATypeID_  ");

            DataTable dtDs = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dtDs);
        }

        /// <summary>
        /// Lists the bill lines posted to the account whose Ac_Items.typeid equals ATypeID_,
        /// limited to CID '1', to store types matching STypeID_, and to bills with redword 0 and
        /// ifYearBill 0. Only bills dated from BeginDate to EndDate inclusive are included, and
        /// lines are grouped per bill and line attributes and ordered by bill date.
        /// </summary>
        public override DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            StringBuilder strSql = new StringBuilder();
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BeginDate = SqlEscape(BeginDate);
            EndDate = SqlEscape(EndDate);
            STypeID_ = SqlEscape(STypeID_);
            ATypeID_ = SqlEscape(ATypeID_);
            string where = "";
            // This follows the same prefix rules as GetATypeTotalReport, here applied to
            // stype.typeid: an empty value matches everything, and a comma list becomes a
            // parenthesised OR group.
            if (STypeID_.ToString().Trim() == "" && !STypeID_.ToString().Trim().Contains(","))
            {
                where = "  And typeid like '" + STypeID_ + "%'  ";

            }
            else
            {
                string[] Typeids = STypeID_.Split(',');
                if (Typeids.Length == 1)
                {
                    where = "  And typeid like '" + STypeID_ + "%'  ";

                }
                else
                {
                    for (int i = 0; i < Typeids.Length; i++)
                    {
                        if (i == 0)
                        {
                            where += "  And (typeid like '" + Typeids[i] + "%'  ";
                        }
                        else if (i == Typeids.Length - 1)
                        {
                            where += "  or typeid like '" + Typeids[i] + "%' ) ";
                        }
                        else
                        {
                            where += "  or typeid like '" + Typeids[i] + "%'  ";
                        }
                    }
                }
            }
            string where3 = "";
            // where3 stays blank for user "00001", or when the ANum member filled by getUserPower
            // is "1". Otherwise the inner join drops every line whose account is not granted to
            // the user in Belrator_ARight.
            if (UserID == "00001")
            {
                where3 = "   ";
            }
            else
            {
                if (ANum == "1")
                {
                    where3 = "   ";
                }
                else
                {
                    where3 = "   inner join (SELECT Etypeid,RightID,RState FROM dbo.Belrator_ARight GROUP BY Etypeid,RightID,RState) wa on c.nTypeID=wa.RightID and wa.Etypeid='" + SqlEscape(UserID) + "' ";

                }
            }


            strSql.Append("     SELECT  c.BillNumberId vchcode,  c.BillDate date, c.billtype billtypeid,billname.billname billtypename, ");

            // Bill type 145 has its quantity and all three money columns negated, e.g. a summed
            // qty of 3 is reported as -3.
            strSql.Append("     CASE a.billtype WHEN 145 THEN -ISNULL(SUM(c.qty),0)	else  ISNULL(SUM(c.qty),0)	end as qty, ");

            strSql.Append("    	 CASE a.billtype WHEN 145 THEN -ISNULL(SUM(c.Costtotal),0)	else  ISNULL(SUM(c.Costtotal),0)	end as Costtotal, ");

            strSql.Append("    	 CASE a.billtype WHEN 145 THEN -ISNULL(SUM(c.total),0)	else  ISNULL(SUM(c.total),0)	end as total, ");

            strSql.Append("     CASE a.billtype WHEN 145 THEN -ISNULL(SUM(c.Ntotal),0)	else  ISNULL(SUM(c.Ntotal),0)	end as Increase, ");

            strSql.Append("    	 c.CostPrice Reduce, a.BillCode  Number,  a.Comment, a.RedWord,  a.billtype,c.atypeid, ");

            strSql.Append("    	 (	 SELECT ISNULL(fullname,'')  FROM ptype b WHERE c.ptypeid = b.typeid) AS ptype, ");

            // For bill type 145 the stock column shows the fixed label '代销库' instead of a Stock
            // lookup by Ktypeid.
            strSql.Append("    	   case a.billtype when 145 then '代销库'  	else (SELECT ISNULL(fullname,'') FROM Stock b WHERE c.Ktypeid = b.typeid)  ");

            strSql.Append("    	 end	AS Ktype, ( SELECT ISNULL(fullname,'') FROM ac_items b WHERE c.atypeid = b.nid ) AS  afullname, ");

            strSql.Append("       a.btypeid,btype.fullname bfullname, a.etypeid,employee.fullname efullname , bc.ratypeid ");

            // Subquery c picks the Listtable lines whose account row has typeid ATypeID_ and CID
            // '1' and whose STypeID passes the prefix filter built above.
            strSql.Append("     FROM (SELECT *  FROM Listtable LEFT JOIN dbo.Ac_Items ON Ac_Items.nId=AtypeId  WHERE STypeID IN(SELECT TypeID FROM  ");
            strSql.Append("    (select typeid from stype where 1=1 " + where + " )ss)  AND Ac_Items.typeid='" + ATypeID_ + "'   AND CID='1'  ) c ");

            strSql.Append("    INNER JOIN BillIndex a ON C.BillNumberId = a.BillNumberId  ");
            strSql.Append("   LEFT JOIN ( SELECT	BillNumberId, 	RaTypeId FROM	BillIndex_CarRepair ");
            strSql.Append("   )Bc ON a.BillNumberId = Bc.BillNumberId	" + where3 + "  left join billname on billname.billtype=c.billtype	 ");
            strSql.Append("  left join btype on btype.typeid=a.btypeid left join employee on employee.typeid=	a.etypeid ");
            strSql.Append("   left join stype on stype.typeid=a.stypeid ");
            strSql.Append("  WHERE a.redword=0  ");
            // Both date bounds are inclusive, and each is compared with billdate exactly as the
            // caller passed it.
            strSql.Append("   AND a.ifYearBill= 0  AND a.billdate>='" + BeginDate + "' AND a.billdate<='" + EndDate + "'  GROUP BY  ");

            // Grouping also by c.costprice, c.qty, product and stock keeps lines of one bill apart
            // when those values differ.
            strSql.Append(" c.BillNumberId, c.billdate, c.billtype, a.billtype, c.costprice, c.qty, a.billcode,employee.fullname, ");
            strSql.Append("   a.comment, a.redword,btype.fullname, c.ptypeid, c.ktypeid, c.atypeid, a.btypeid, a.etypeid,billname.billname, ");

            strSql.Append("    bc.ratypeid, a.stypeid, c.billdate,a.BillCode ORDER BY c.billdate ");
            DataTable dt = new DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

        /// <summary>
        /// Returns sale and return lines for bill types 11, 12, 45 and 24 with RedWord and Draft
        /// both '0', filtered by date range and by prefixes of product, customer, employee, stock
        /// and store ids. Products and settlement customers are further limited to those the user
        /// may see. Quantity and total are negated, and both, like price, come back as two-decimal
        /// text.
        /// </summary>
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // PNum, BNum and ENum are parameters passed by reference, so getUserPower can replace
            // the caller's values before they are tested below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            STypeID_ = SqlEscape(STypeID_);
            BeginDate = SqlEscape(BeginDate);
            EndDate = SqlEscape(EndDate);
            KTypeID_ = SqlEscape(KTypeID_);
            PTypeID_ = SqlEscape(PTypeID_);
            ETypeID = SqlEscape(ETypeID);
            BTypeID_ = SqlEscape(BTypeID_);
            UserId = SqlEscape(UserId);


            System.Data.DataTable dt = new System.Data.DataTable();
            StringBuilder strSql = new StringBuilder();
            string Mx3_where1 = string.Empty;
            string Mx_where1 = "";
            string Mx_where2 = "";

            #region 条件判断
            // Only when KTypeID_ is empty and STypeID_ has no comma do both filters stay plain
            // prefix matches, with the empty stock id matching everything. In every other case
            // both ids are split and turned into parenthesised OR groups.
            if (KTypeID_.ToString().Trim() == "" && !STypeID_.Contains(","))
            {
                Mx_where1 = "   And A.KTypeID like '" + KTypeID_ + "%'  ";
                Mx_where2 = "   and B.STypeID like  '" + STypeID_ + "%'  ";
            }
            else
            {
                string[] KTypeID_s = KTypeID_.Split(',');

                for (int i = 0; i < KTypeID_s.Length; i++)
                {
                    if (i == 0)
                    {
                        Mx_where1 += "  and (A.KTypeID Like  '" + KTypeID_s[i] + "%' ";
                    }
                    else if (i == KTypeID_s.Length - 1)
                    {
                        Mx_where1 += "  or A.KTypeID like '" + KTypeID_s[i] + "%' ) ";
                    }
                    else
                    {
                        Mx_where1 += "  or A.KTypeID like '" + KTypeID_s[i] + "%'  ";
                    }
                }
                // A one-item list opens "(" at i == 0 but never reaches the closing branch, so the
                // parenthesis is closed here. For example, "02" gives and (A.KTypeID Like '02%' ).
                if (KTypeID_s.Length == 1)
                {
                    Mx_where1 += " ) ";
                }
                string[] STypeID_s = STypeID_.Split(',');
                for (int i = 0; i < STypeID_s.Length; i++)
                {
                    if (i == 0)
                    {
                        Mx_where2 += "  And ( B.STypeID like '" + STypeID_s[i] + "%'  ";
                    }
                    else if (i == STypeID_s.Length - 1)
                    {
                        Mx_where2 += "  or B.STypeID like '" + STypeID_s[i] + "%' ) ";
                    }
                    else
                    {
                        Mx_where2 += "  or B.STypeID like '" + STypeID_s[i] + "%'  ";
                    }
                }
                // This closes the single-item STypeID group the same way as the stock group above.
                if (STypeID_s.Length == 1)
                {
                    Mx_where2 += " ) ";
                }
            }
            #endregion
            string WherePType = string.Empty;
            string WhereBType = string.Empty;
            string WhereNumBType = string.Empty;
            string WhereNumPType = string.Empty;

            // With PNum "1" the outer FROM reads every PType row, and the final WHERE BB.TypeID =
            // W.typeId keeps only products that have sale lines. Otherwise it reads
            // Belrator_PRight with the user filter inside the left join's ON clause. Other users'
            // rows therefore get a null P and are removed by BB.TypeID = p.typeId.
            if (PNum == "1")
            {
                Mx3_where1 = " PType W ";
                WhereBType = " BB.TypeID=w.typeId";
                WhereNumBType = "BB.TypeID=W.typeId";
            }
            else
            {
                Mx3_where1 = " Belrator_PRight W left join PType P on W.RightID=P.typeId and w.Etypeid='" + UserId + "'";
                WhereBType = " BB.TypeID=w.rightid";
                WhereNumBType = "BB.TypeID=p.typeId";
            }

            // A BNum other than "1" appends a comma join of Belrator_BRight with btype for the
            // user, plus the condition bb.BJSTypeID = bbb.typeId. Together these keep only lines
            // whose settlement customer the user holds a right to.
            if (BNum == "1")
            {
                WherePType = "  ";
                WhereNumPType = "";
            }
            else
            {
                WherePType = " ,Belrator_BRight wb left join btype bbb on bbb.typeId=wb.RightID and wb.Etypeid='" + UserId + "' ";
                WhereNumPType = " and bb.BJSTypeID=bbb.typeId";

            }

            strSql.Append(" Select BB.BillCode,'' BillDate,BB.BillName,BB.BWLTypeID AS BTypeID_,BB.BWLUserCode as BTypeCode,BB.BWLFullName as BTypeName,  BB.BJSTypeID AS BJSTypeID_,BB.BJSUserCode as BJSTypeCode,BB.BJSFullName as BJSTypeName, BB.STtypeId,BB.STUserCode,BB.STFullName,  ");
            strSql.Append(" BB.TypeID AS PTypeID_,BB.Area,BB.PStandard,BB.PType,BB.UserCode as PTypeCode,BB.FullName as PTypeName, BB.EtypeID AS EtypeID,BB.EUserCode AS EUserCode,BB.EFullname AS EFullname,  ");
            strSql.Append(" BB.Type, BB.Unit1 as Unit,BB.Qty,BB.Price,BB.Total    From  " + Mx3_where1 + " ");
            // TOP 100 PERCENT lets SQL Server accept the ORDER BY inside this derived table. The
            // returned order comes from the outer ORDER BY BB.BillDate desc.
            strSql.Append(" left join  ( select top 100 percent  A.BillCode,A.BillDate,BT.TypeID AS BJSTypeID,BT.UserCode AS BJSUserCode,BT.FullName AS BJSFullName, BB.TypeID AS BWLTypeID,BB.UserCode AS BWLUserCode,BB.FullName AS BWLFullName,ee.typeId AS EtypeID,ee.UserCode AS EUserCode,ee.FullName AS EFullname,bn.BillName,sss.typeId AS STtypeId,sss.UserCode AS STUserCode,sss.FullName AS STFullName, P.TypeID,P.UserCode,p.Area, p.Standard AS PStandard,p.Type AS PType,P.FullName,    ");
            // Bill types 11 and 12 get the label '销售', and the other two listed types get '退货'.
            strSql.Append(" Case A.BillType  When '11' Then '销售' When '12' Then '销售'  Else '退货' End as Type,  P1.FullName Unit1,  ");

            strSql.Append(" CASE WHEN Cast(-B.Qty  as int)=-B.Qty  THEN Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(-B.Qty  as decimal(18,2)) as varchar(20)) END  as Qty,  ");
            strSql.Append(" CASE WHEN Cast(B.Price as int)=B.Price THEN Cast(Cast(B.Price as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(B.Price as decimal(18,2)) as varchar(20)) END as Price,   ");
            strSql.Append(" CASE WHEN Cast(-B.total  as int)=B.total  THEN Cast(Cast(-B.total  as decimal(18,2)) as varchar(20))  ELSE Cast(Cast(-B.total  as decimal(18,2)) as varchar(20)) END as Total ");

            strSql.Append("  from billindex A,InOutstocktable B,PType P,PType_Units p1,BType BT,btype bb,dbo.employee ee,billname bn,stock sss   ");

            // B.MunitId must match a PType_Units row, so a line whose unit is missing from
            // PType_Units is not reported.
            strSql.Append(" Where B.MunitId=p1.UnitsId and (A.BillType='11' Or A.BillType='12' Or A.BillType='45' Or A.BillType='24' )  ");
            strSql.Append(" and A.RedWord='0' and A.Draft='0'   and A.billNumberId=B.billNumberId AND sss.typeId=a.ktypeid  ");
            strSql.Append(" and B.PTypeID=P.TypeID And P.Deleted='0'   and  BT.typeId=A.BTypeID  AND bb.typeId=a.DEALBTYPEID  AND a.etypeid=ee.typeId AND bn.Billtype=a.BillType ");
            strSql.Append(" and A.BillDate>= '" + BeginDate + "' and A.BillDate<='" + EndDate + "' ");
            strSql.Append(" and P.TypeID LIKE '" + PTypeID_ + "%'  and BT.TypeID  Like  '" + BTypeID_ + "%'   " + Mx_where1 + Mx_where2 + "");
            strSql.Append("    and A.ETypeID like  '" + ETypeID + "%'     ORDER BY  a.BillDate ASC   ");
            strSql.Append(" ) BB  on " + WhereBType + " " + WherePType + " ");
            strSql.Append(" where " + WhereNumBType + " " + WhereNumPType + "  order by BB.BillDate desc  ");

            dt = SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
            return dt;
        }

        /// <summary>
        /// Returns every BillAttachFiles row of bill BillNumberID whose FileType starts with
        /// 'image', including the content column DATA. The uploader's employee name is null when no
        /// employee matches, because of the left join.
        /// </summary>
        public override System.Data.DataTable GetBillLookFujin(string DbName, string BillNumberID)
        {
            BillNumberID = SqlEscape(BillNumberID);
            string mx = " select FileName,Size,ETypeId uploadid,FullName uploadfullname,AttachDate uploaddate,BillAttachFiles.Comment,DATA from BillAttachFiles  left join employee on employee.typeId=ETypeId where BillAttachFiles.BillNumberId='" + BillNumberID + "' and FileType like 'image%' ";
            System.Data.DataTable dt = new System.Data.DataTable();
            return SQLDBManger.getDbHelper(DbName).sql_table(mx.ToString(), dt);
        }
        /// <summary>
        /// Summarises the customers directly under BTypeID_, or BTypeID_ itself when it is a leaf.
        /// Each row carries AR, AP, YS and YF totals from BType_ArApTotal, plus HK, XS and
        /// bill-count figures from ListTable and BillIndex. All figures are limited by the store
        /// filter and, unless BNum is "1", by the user's Belrator_BRight rights.
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            // BNum is a parameter passed by reference, so getUserPower can change it before the
            // test below.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            STypeID_ = SqlEscape(STypeID_);
            BTypeID_ = SqlEscape(BTypeID_);
            UserId = SqlEscape(UserId);
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            string where1 = "";
            string where3 = "";
            string balanSql = "";
            // balanSql is appended to the queries that read BType_ArApTotal, ListTable and
            // BillIndex, so all figures share one store filter. An empty STypeID_ gives like '%'.
            if (STypeID_.ToString().Trim() == "")
            {
                balanSql = "  and   stypeid like '" + STypeID_ + "%'  ";

            }
            else
            {
                string[] Typeids = STypeID_.Split(',');
                if (Typeids.Length == 1)
                {
                    balanSql = "  and  stypeid like '" + STypeID_ + "%'  ";
                }
                else
                {
                    for (int i = 0; i < Typeids.Length; i++)
                    {
                        if (i == 0)
                        {
                            balanSql += "  and ( stypeid like '" + Typeids[i] + "%'  ";
                        }
                        else if (i == Typeids.Length - 1)
                        {
                            balanSql += "  or stypeid like '" + Typeids[i] + "%' ) ";
                        }
                        else
                        {
                            balanSql += "  or stypeid like '" + Typeids[i] + "%'  ";
                        }
                    }
                }
            }
            if (UserId == "00001")
            {
                where3 = " BType B ";
                where1 = " where ";

            }
            // where1 must end in "where " or "and ", because the statement continues directly with
            // BTypeID Like '%'. Restricted users also get a comma join of Belrator_BRight so that
            // only customers granted to UserId are summed. where3 is used twice: as the outer FROM
            // and inside the BT subquery.
            if (BNum == "1")
            {
                where3 = " BType B ";
                where1 = " where ";
            }
            else
            {
                where3 = "Belrator_BRight w left join BType B on w.RightID=b.TypeId and w.Etypeid='" + UserId + "' ";
                where1 = " ,Belrator_BRight w where  w.RightID=BType_ArApTotal.BTypeID and w.Etypeid='" + UserId + "' and  ";
            }

            // j is the number of id characters added beyond BTypeID_ when totals are rolled up.
            // For the root '00000' it is 0, so rows are grouped on their first 5 characters.
            if (BTypeID_ == "00000")
            {
                // 如果总的显示客商金额
                j = 0;
            }
            // Amounts come back as two-decimal text. A null sum fails the WHEN test, and the ELSE
            // branch's IsNull turns it into '0.00'.
            strSql.Append(" Select distinct B.TypeID as BTypeID_,B.ParID,B.Sonnum as Sonnum, B.FullName as BTypeName,  CASE WHEN Cast(BB.ARTotal as int)=BB.ARTotal THEN Cast(Cast(BB.ARTotal as decimal(18,2)) as varchar(20))    ");
            strSql.Append("  ELSE Cast(Cast(IsNull(BB.ARTotal,'0') as decimal(18,2)) as varchar(20)) END as ARTotal ,    ");
            strSql.Append(" CASE WHEN Cast(BB.APTotal as int)=BB.APTotal THEN Cast(Cast(BB.APTotal as decimal(18,2)) as varchar(20))   ");
            strSql.Append(" ELSE Cast(Cast(IsNull(BB.APTotal,'0') as decimal(18,2)) as varchar(20)) END  as APTotal, bt.XS,bt.HK,bt.Counts,   ");
            strSql.Append(" CASE WHEN Cast(BB.YRTotal as int)=BB.YRTotal THEN Cast(Cast(BB.YRTotal as decimal(18,2)) as varchar(20))   ");
            strSql.Append(" ELSE Cast(Cast(IsNull(BB.YRTotal,'0') as decimal(18,2)) as varchar(20)) END  as YRTotal,   ");
            strSql.Append(" CASE WHEN Cast(BB.YPTotal as int)=BB.YPTotal THEN Cast(Cast(BB.YPTotal as decimal(18,2)) as varchar(20))   ");
            strSql.Append(" ELSE Cast(Cast(IsNull(BB.YPTotal,'0') as decimal(18,2)) as varchar(20)) END  as YPTotal   ");
            strSql.Append(" From " + where3 + " Left Join (    ");
            // BB groups BType_ArApTotal by the first Len(BTypeID_)+j characters of BTypeID. For
            // example, BTypeID_ '00001' with j = 5 folds '000010000300002' onto '0000100003',
            // which then joins to B on TypeID.
            strSql.Append(" Select SubString(BTypeID,1,Len('" + BTypeID_ + "')+" + j + ") as TypeID,(SUM(ARTotal00)-SUM(ARTotal00)+SUM(ARTotal)) as ARTotal,(SUM(APTotal00)-SUM(APTotal00)+SUM(APTotal)) as APTotal,SUM(YSTOTAL) YRTotal  ,SUM(YFTOTAL) YPTotal    From BType_ArApTotal " + where1 + " BTypeID Like '%'" + balanSql);
            strSql.Append(" Group By SubString(BTypeID,1,Len('" + BTypeID_ + "')+" + j + ") ) BB On BB.TypeID=B.TypeID    ");
            strSql.Append(" LEFT JOIN (SELECT 	B.TypeID,B.UserCode,B.FullName,B.SonNum,SUM(ISNULL(A.HK,0)) AS HK,SUM(ISNULL(A.Counts,0)) AS Counts, ");
            strSql.Append(" SUM(ISNULL(A.XS,0)) AS XS FROM 	" + where3 + " LEFT JOIN (SELECT	R.BTypeID,SUM(R.Counts) AS Counts,SUM(R.HK) AS HK,SUM(R.XS) AS XS FROM( ");
            // HK adds the line totals of accounts with TypeName 'B' other than user codes 2181,
            // 2131 and 1151, skipping bill type 36. It also adds lines on user code 2131 with bill
            // type 159, and every other line contributes 0.
            strSql.Append(" SELECT 	BB.BTypeId,0 AS Counts,SUM(CASE  WHEN (BB.TypeName='B' AND BB.UserCode<>'2181' AND BB.UserCode<>'2131' AND BB.UserCode<>'1151') AND BB.BillType<>36 THEN ISNULL(BB.Total,0) ");
            strSql.Append(" WHEN (BB.UserCode = '2131' AND BB.billtype=159) THEN ISNULL(BB.Total,0) ELSE 0 END ) AS HK,0 AS XS ");
            strSql.Append(" FROM (SELECT 	L.BillType,A.UserCode,A.TypeName,L.BTypeId,	L.Total,L.NTotal ");
            strSql.Append(" FROM 	ListTable L INNER JOIN AC_Items A ON L.AtypeID=A.nid  INNER JOIN dbo.SType S ON L.STypeId = S.TypeId  ");
            strSql.Append(" WHERE patindex('%',L.BTypeId)>0 AND L.BillType IN (4,11,305,45,141,115,116,148,149,93,85,159,160,167,168,172,189,181,215) ");
            strSql.Append(" AND ((A.TypeName='B' AND A.UserCode<>'2181' AND A.UserCode<>'2131' AND A.UserCode<>'1151') OR A.UserCode='987'  ");
            strSql.Append(" OR A.UserCode = '2181' OR A.UserCode='2131')AND L.Audited = 1  " + balanSql);
            strSql.Append(" )	BB GROUP BY BB.BTypeId UNION ALL SELECT 	Bil.BTypeId, 0 AS Counts, 0 AS HK, ");
            // XS sums TotalMoney per customer and bill type. Types 45 and 215 are negative, types
            // 305, 11, 160 and 141 are positive, and the other listed types give 0.
            strSql.Append("  CASE  WHEN BillType IN (45,215) THEN -1*ISNULL(SUM(TotalMoney),0) WHEN BillType IN (305,11,160,141) THEN ISNULL(SUM(TotalMoney),0)  ");
            strSql.Append("  ELSE 0 END AS XS FROM 	BillIndex Bil  INNER JOIN dbo.SType S ON Bil.STypeId = S.TypeId  ");
            strSql.Append(" WHERE   Bil.BillType IN (4,11,305,45,141,115,116,148,149,93,85,159,160,167,168,172,189,181,215) ");
            strSql.Append(" AND Bil.BTypeId LIKE '%' AND Bil.draft = 0 AND Bil.RedWord = 0 AND Bil.isini<>1 AND Bil.IfYearBill = 0 " + balanSql);
            strSql.Append(" GROUP BY  Bil.BTypeId, Bil.BillType ");
            strSql.Append(" UNION ALL	 ");
            // Counts is the number of bills of type 4 or 11 whose totalinmoney is above 0.
            strSql.Append(" SELECT 	Bil.BTypeId, COUNT(draft) AS Counts, 0 AS HK, 0 AS XS ");
            strSql.Append(" FROM 	BillIndex Bil   WHERE   Bil.BillType IN (4,11) ");
            strSql.Append(" AND Bil.BTypeId LIKE '%' AND Bil.draft = 0 AND Bil.RedWord = 0 AND Bil.isini<>1 AND Bil.IfYearBill = 0  AND totalinmoney >0 " + balanSql);
            // R sums the three parts per BTypeId. A's rows are then added to every B whose TypeID
            // is a prefix of A.BTypeId, so a child's HK, XS and Counts include every customer
            // beneath it.
            strSql.Append(" GROUP BY 	 Bil.BTypeId ) R GROUP BY R.BTypeId ) A ON   A.BTypeId LIKE b.TypeId+'%' ");
            strSql.Append(" WHERE	1 = 1  AND B.ParId = '" + BTypeID_ + "' ");
            strSql.Append(" GROUP BY B.TypeID, B.UserCode, B.FullName,		 ");
            strSql.Append("  B.SonNum) BT ON bt.typeId=b.typeId ");
            // The rows shown are the undeleted children of BTypeID_, or BTypeID_ itself when its
            // sonnum is '0', so a leaf customer reports its own figures.
            strSql.Append(" Where B.Deleted='0' and (B.ParID ='" + BTypeID_ + "'  Or (B.TypeID='" + BTypeID_ + "'  and B.sonnum='0'))   ");
            return SQLDBManger.getDbHelper(DbName).sql_table(strSql.ToString(), dt);
        }

    }
}
