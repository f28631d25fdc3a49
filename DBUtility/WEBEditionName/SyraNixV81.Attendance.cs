/*
 * Builds attendance reports for one named database. It produces a monthly grid for each employee
 * with a mark per day and totals, paged lists of raw sign records, daily sign counts, sign
 * locations, and uploaded-image paths. The monthly report runs one large query that pairs each
 * user with each day of the month. GetCrossTable then pivots the result so days become columns,
 * after which each cell is marked, counters are tallied, rows go into a scratch table named per
 * call, one page is read back, and the table is dropped. Working-day counts come from GetWorkDay,
 * which checks each date against the weekly schedule from GetZHOUQI and the per-date exceptions
 * read by ifdate and ifdatejiaban. Queries are built as strings, with caller strings wrapped in
 * SqlValue, and run through the helper that SQLDBManger.getDbHelper returns for DBName.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Text;


namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {

        /// <summary>
        /// Returns one page of monthly totals per employee and sets count to the number of
        /// employees written to the scratch table. month must be "yyyy-MM", and page is a row
        /// offset rather than a page index. Each returned row also carries the month's working-day
        /// count from GetWorkDay in a Days column.
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            string belrator_userkaoqin1 = "";
            string d29 = "";
            string d29d30 = "";
            string d28 = "";
            string daynum = "";
            string yeardate = "";
            if (!string.IsNullOrEmpty(employeeid))
            {
                // This filter is applied to the outer user-by-day grid, so only that user's rows
                // come back.
                yeardate = " AND a.LoginID='" + SqlValue(employeeid) + "' ";
            }
            if (!string.IsNullOrEmpty(month))
            {
                // In SQL Server, SUBSTRING with start 0 and length 8 yields the first 7
                // characters, the "yyyy-MM" part of the record date, which is compared with month.
                // The same fragment is reused in both the sign-in and the sign-out subqueries.
                belrator_userkaoqin1 = " and substring(belrator_userkaoqin.date,0,8)='" + SqlValue(month) + "' ";
            }
            // Split and int.Parse run even when month was empty, so month must always be a
            // "yyyy-MM" string or this line throws.
            string[] amonth = month.ToString().Split('-');
            int aYear = int.Parse(amonth[0]);
            int aMonth = int.Parse(amonth[1]);

            // days is 28 to 31. For 30, d29 adds CASE branches for '29' and '30', d28 adds grid
            // rows '29' and '30', and d29d30 becomes " d29,d30 ". For 28, all three stay empty, so
            // the grid and the later insert stop at day 28.
            int days = System.Threading.Thread.CurrentThread.CurrentUICulture.Calendar.GetDaysInMonth(aYear, aMonth);
            if (days == 30)
            {
                d29 = " WHEN '29' THEN b.time WHEN '30' THEN b.time ";
                d28 = "  union all select  '29' ,0  union all select  '30' ,0   ";
                d29d30 = " d29,d30 ";
            }
            else if (days == 29)
            {
                d29 = " WHEN '29' THEN b.time  ";
                d28 = "  union all select  '29' ,0  ";
                d29d30 = " d29 ";
            }
            else if (days == 31)
            {
                d29 = " WHEN '29' THEN b.time WHEN '30' THEN b.time  WHEN '31' THEN b.time ";
                d28 = "  union all select  '29' ,0  union all select  '30' ,0   union all select  '31' ,0  ";
                d29d30 = " d29,d30,d31 ";
            }
            DataTable dtrcount = new DataTable();
            StringBuilder strSql = new StringBuilder();
            // The CASE returns b.time for every day that appears in the grid, and '0.00' for any
            // other day. When no sign record joins for a user and day, b.time is null, so times is
            // null too.
            strSql.Append("  SELECT qweek,CASE a.days WHEN '01' THEN b.time WHEN '02' THEN b.time WHEN '03' THEN b.time WHEN '04' THEN b.time WHEN '05' THEN b.time WHEN '06' THEN b.time WHEN '07' THEN b.time  ");

            strSql.Append(" WHEN '08' THEN b.time  WHEN '09' THEN b.time WHEN '10' THEN b.time WHEN '11' THEN b.time WHEN '12' THEN b.time WHEN '13' THEN b.time WHEN '14' THEN b.time WHEN '15' THEN b.time  ");

            strSql.Append(" WHEN '16' THEN b.time WHEN '17' THEN b.time WHEN '18' THEN b.time WHEN '19' THEN b.time  WHEN '20' THEN b.time ");
            strSql.Append(" WHEN '21' THEN b.time WHEN '22' THEN b.time WHEN '23' THEN b.time WHEN '24' THEN b.time WHEN '25' THEN b.time WHEN '26' THEN b.time ");
            strSql.Append("  WHEN '27' THEN b.time WHEN '28' THEN b.time   " + d29 + " ELSE '0.00' end times,a .LoginID EmployeeID,a.LoginName EmployeeName,a.days ");

            // Derived table a cross joins every non-deleted user with the list of day numbers.
            // Each user therefore gets one row per day even if they have no records.
            strSql.Append(" FROM  (select gg.LoginID,gg.LoginName, aa.* from  belrator_user  gg , ( select '01' [days],0 [times] union all select '02' ,0  ");
            strSql.Append(" union all  select   '03' ,0  union all  select  '04' ,0 ");
            strSql.Append(" union all  select  '05' ,0    union all  select  '06' ,0 ");
            strSql.Append(" union all  select  '07' ,0  union all select  '08' ,0 ");
            strSql.Append(" union all  select  '09' ,0  union all  select  '10' ,0 ");
            strSql.Append(" union all  select  '11' ,0  union all  select  '12' ,0   union all ");
            strSql.Append(" select  '13' ,0  union all  select  '14' ,0 union all select  '15' ,0   union all ");
            strSql.Append(" select  '16' ,0  union all  select  '17' ,0  union all  select  '18' ,0   union all ");
            strSql.Append(" select  '19' ,0  union all select  '20' ,0  union all  select  '21' ,0    union all  ");
            strSql.Append(" select  '22' ,0   union all  select  '23' ,0  union all  select  '24' ,0 union all ");
            strSql.Append(" select  '25' ,0   union all  select  '26' ,0  union all  select  '27' ,0  union all  ");
            // Table b gives one "inState,inTimer;outState,outTimer" string per user and day. The
            // UNION merges sign-in rows (signtype 1) that have their matching sign-out with
            // sign-out rows (signtype 2) that have their matching sign-in, so a day with only one
            // side still appears. The missing side gets state '2' and timer '0'; for example, a
            // lone sign-in with state 0 becomes "0,<timer>;2,0". The day is read as characters 9
            // to 11 of date, and qweek has '星期' replaced by '周'.
            strSql.Append(" select  '28' ,0    " + d28 + " )aa where gg.Deleted!='1')a left join (select Belrator_User.LoginID EmployeeID,loginname EmployeeName, substring(date,9,3) days,   " + "\r\n" + "                           REPLACE(qweek,'星期','周') qweek ,cast( isnull(ff.SignInState,'2') as varchar(500))+','+isnull(SignInTimer,'0')+';'+ cast(ISNULL( ff.SignOutState,'2') as varchar(500))+','+isnull(ff.SignOutTimer,'0')   time       " + "\r\n" + "                          from Belrator_User     " + "\r\n" + "                          left JOIN (   " + "\r\n" + "\t                        select belrator_userkaoqin.LoginID,belrator_userkaoqin.date, '1' SignIn,isnull(state,'0') SignInState,       " + "\r\n" + "\t                        signtimer SignInTimer,say SignInSay " + "\r\n" + "\t                        ,signoutdt.SignOut,signoutdt.SignOutState,signoutdt.SignOutTimer,signoutdt.SignOutSay ,    " + "\r\n" + "\t                        belrator_userkaoqin.Address as QInAddress" + "\r\n" + "\t                        ,belrator_userkaoqin.Image1 as QInImage," + "\r\n" + "\t                        belrator_userkaoqin.Week as QWeek," + "\r\n" + "\t                        belrator_userkaoqin.Date as QDate " + "\r\n" + "\t                        ,QOutAddress,QOutImage " + "\r\n" + "\t                        from belrator_userkaoqin         " + "\r\n" + "\t                        left join (select LoginID,date, '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay" + "\r\n" + "\t                        ,Address as QOutAddress,Image1 as QOutImage from  belrator_userkaoqin where signtype=2  " + belrator_userkaoqin1 + "  )signoutdt " + "\r\n" + "\t                        on signoutdt.LoginID=belrator_userkaoqin.LoginID" + "   and  " + "\r\n" + "\t                        signoutdt.date=belrator_userkaoqin.date   where signtype=1 " + belrator_userkaoqin1 + "  " + "\r\n" + "\t                        union  " + "\r\n" + "\t                        select belrator_userkaoqin.LoginID,belrator_userkaoqin.date,signindt. SignIn,signindt.SignInState,signindt.SignInTimer,signindt.SignInSay  " + "\r\n" + "\t                        , '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay ,    " + "\r\n" + "\t                        QInAddress,QInImage,   " + "\r\n" + "\t                        belrator_userkaoqin.Week as QWeek,  " + "\r\n" + "\t                        belrator_userkaoqin.Date as QDate, " + "\r\n" + "\t                        " + "\r\n" + "\t\t                        belrator_userkaoqin.Address as QOutAddress" + "\r\n" + "\t                        ,belrator_userkaoqin.Image1 as QOutImage" + "\r\n" + "\t                        from belrator_userkaoqin  " + "\r\n" + "\t                        left join (select LoginID,date, '1' SignIn ,isnull(state,'0') SignInState ,signtimer SignInTimer ,say SignInSay  " + "\r\n" + "\t\t                        ,Address as QInAddress,Image1 as QInImage from  belrator_userkaoqin        " + "\r\n" + "\t\t                        where signtype=1 " + belrator_userkaoqin1 + "  " + "\r\n" + "\t\t                        )signindt on signindt.LoginID=belrator_userkaoqin.LoginID" + "   and  " + "\r\n" + "\t\t                        signindt.date=belrator_userkaoqin.date   where signtype=2  " + belrator_userkaoqin1 + "  " + "\r\n" + "\t\t                        )ff  " + "  on ff.LoginID=Belrator_User.LoginID  where Belrator_User.Deleted!='1' " + "\r\n" + "                                 )b on b.days=a.days " + "  and a.LoginID=b.EmployeeID     where 1=1  " + yeardate + "  " + "\r\n" + "                            group by a.LoginName,a.LoginID,a.days,b.time,qweek  ");

            // The result has the columns qweek, times, EmployeeID, EmployeeName and days.
            dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            // Sorting by EmployeeID is required because GetCrossTable starts a new output row each
            // time the key value changes.
            dt.DefaultView.Sort = "EmployeeID";
            dt = dt.DefaultView.ToTable();

            // After the pivot there is one row per employee with qweek, EmployeeID and
            // EmployeeName, plus one column per distinct day ("01", "02", ...). Each day cell
            // holds the times string, or "" where times was null.
            dt1 = GetCrossTable(dt, "EmployeeID", "days", "times");

            //新建时间表
            StringBuilder strSqltable = new StringBuilder();
            // The GUID suffix gives each call its own scratch table, so simultaneous reports do
            // not write into the same table.
            string tableName = "attendance_" + Guid.NewGuid().ToString("N");
            string isStr = "Select Count(*) From sysobjects where name='" + tableName + "'";
            // The drop runs only if sysobjects already holds a table with this exact name.
            if (SQLDBManger.getDbHelper(DBName).sqltoname(isStr, 0) == "1")
            {
                strSqltable = new StringBuilder();
                strSqltable.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqltable.ToString());
            }
            strSqltable = new StringBuilder();
            strSqltable.Append(" CREATE TABLE " + tableName + "( ");
            strSqltable.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strSqltable.Append(" [EmployeeID] [nvarchar](150),");
            strSqltable.Append(" [UserName] [nvarchar](150),");

            // One column per day of the month, d1 to d28, d29, d30 or d31, matching the insert
            // column lists below.
            for (int i = 1; i <= days; i++)
            {
                strSqltable.Append(" [d" + i + "] [nvarchar](150),");
            }
            strSqltable.Append(" [EarlyDays] [nvarchar](150),");
            strSqltable.Append(" [LateDays] [nvarchar](150),");
            strSqltable.Append(" [KGDays] [nvarchar](150),");
            strSqltable.Append(" [LeaveDays] [nvarchar](150),");
            strSqltable.Append(" [WorkDays] [nvarchar](150),");
            // All counter columns are nvarchar, so the numeric totals are stored and returned as
            // text.
            strSqltable.Append(" [TravelDays] [nvarchar](150) default '0' );");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqltable.ToString());

            string strdatetime = "  select kaoqinbegintime,kaoqinendtime from belrator_userkaoqinset ";

            DataTable dtdatetime = SQLDBManger.getDbHelper(DBName).Query(strdatetime).Tables[0];
            if (dtdatetime.Rows.Count > 0)
            {
                string strbegintime = dtdatetime.Rows[0]["kaoqinbegintime"].ToString();
                string strbendtime = dtdatetime.Rows[0]["kaoqinendtime"].ToString();
            }

            // For each employee, the day cells are rewritten in place as display marks and the
            // counters below are accumulated for the insert.
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                // shishu counts "√" days and goes to WorkDays. shishshu counts "P-" days and the
                // 2/3 state pair and goes to EarlyDays. chidao counts "A-" days and goes to
                // LateDays. kuanggongshu counts absences in halves and goes to KGDays. zaotui and
                // chuchai are inserted as LeaveDays and TravelDays and are not changed in this
                // loop.
                double shishu = 0;
                double shishshu = 0;
                int chidao = 0;
                int zaotui = 0;
                int chuchai = 0;
                double kuanggongshu = 0;
                for (Int32 c = 1; c <= days; c++)
                {
                    // fff is the two-digit day, for example 7 becomes "07". It matches both the
                    // pivot column names and the day part used by ifdatecount.
                    string fff = "";
                    if (c < 10)
                    {
                        fff = "0" + c;
                    }
                    else
                    {
                        fff = c.ToString();
                    }

                    // ifdatecount returns ",dd" when the date is listed in belrator_userkaoqindate
                    // with type '2'. Such dates keep their raw pivot value and add to no counter.
                    // This check issues one query per day for each employee row.
                    if (!ifdatecount(month + "-" + fff, DBName).Contains(fff))
                    {
                        // Days after the local current date are blanked whatever records exist, so
                        // a report for the current month counts only up to today.
                        if (new DateTime(aYear, aMonth, c) > DateTime.Today)
                        {
                            dt1.Rows[i][fff] = "";
                        }
                        else if (dt1.Rows[i][fff].ToString().Trim() == "0" || dt1.Rows[i][fff].ToString().Trim() == "")
                        {
                            // "0" is the pivot default for a day column that had no source row,
                            // and "" is a day with no sign record; both count as one full absence
                            // day.
                            dt1.Rows[i][fff] = "×";
                            kuanggongshu++;
                        }
                        else if (dt1.Rows[i][fff].ToString().Trim().Contains(";"))
                        {
                            // The cell is parsed as "inState,inTimer;outState,outTimer". For
                            // example, "1,x;2,0" gives ssaa "1" and sscc "2", which marks "×" and
                            // adds 0.5 to kuanggongshu.
                            string[] strs = dt1.Rows[i][fff].ToString().Trim().Split(';');
                            string[] strsa = strs[0].Split(',');
                            string ssaa = strsa[0];
                            string ssbb = strsa[1];
                            string[] strsb = strs[1].Split(new String[] { "," }, StringSplitOptions.None);
                            string sscc = strsb[0];
                            string ssdd = strsb[1];
                            // ssaa is the sign-in state and sscc the sign-out state. States 0 to 3
                            // are handled below; any other value leaves the raw cell text in place
                            // and counts nothing.
                            if (ssaa == "0")
                            {
                                if (sscc == "0")
                                {
                                    // Both states 0 count as a full normal day.
                                    dt1.Rows[i][fff] = "√";
                                    shishu = shishu + 1;
                                }

                                else if (sscc == "1")
                                {
                                    // Sign-in 0 with sign-out 1 is marked "P-" and counted into
                                    // EarlyDays.
                                    dt1.Rows[i][fff] = "P-";
                                    shishshu = shishshu + 1;
                                }
                                else if (sscc == "2")
                                {
                                    dt1.Rows[i][fff] = "×";
                                    kuanggongshu = kuanggongshu + 0.5;
                                }
                                else if (sscc == "3")
                                {
                                    dt1.Rows[i][fff] = "×";
                                    kuanggongshu = kuanggongshu + 1;
                                }
                            }
                            else if (ssaa == "1")
                            {
                                if (sscc == "0")
                                {
                                    // Sign-in 1 is marked "A-" and counted into LateDays when
                                    // sign-out is 0 or 1.
                                    dt1.Rows[i][fff] = "A-";
                                    chidao = chidao + 1;
                                }

                                else if (sscc == "1")
                                {
                                    dt1.Rows[i][fff] = "A-";
                                    chidao = chidao + 1;
                                }
                                else if (sscc == "2")
                                {
                                    // A missing sign-out (state 2, the default from the query)
                                    // after a sign-in counts as half an absence day.
                                    dt1.Rows[i][fff] = "×";
                                    kuanggongshu = kuanggongshu + 0.5;
                                }
                                else if (sscc == "3")
                                {
                                    dt1.Rows[i][fff] = "×";
                                    kuanggongshu = kuanggongshu + 1;
                                }
                            }

                            else if (ssaa == "2")
                            {
                                if (sscc == "0")
                                {
                                    // A missing sign-in paired with a sign-out of state 0 or 1
                                    // counts as half an absence day.
                                    dt1.Rows[i][fff] = "×";
                                    kuanggongshu = kuanggongshu + 0.5;
                                }

                                else if (sscc == "1")
                                {
                                    dt1.Rows[i][fff] = "×";
                                    kuanggongshu = kuanggongshu + 0.5;
                                }
                                else if (sscc == "2")
                                {
                                    // Both sides missing counts as one full absence day.
                                    dt1.Rows[i][fff] = "×";
                                    kuanggongshu = kuanggongshu + 1;
                                }
                                else if (sscc == "3")
                                {
                                    // The 2/3 pair is marked "×" but is counted into EarlyDays,
                                    // not into the absence total.
                                    dt1.Rows[i][fff] = "×";
                                    shishshu = shishshu + 1;
                                }
                            }
                            else if (ssaa == "3")
                            {
                                // Sign-in state 3 counts as a full absence whatever the sign-out
                                // state.
                                dt1.Rows[i][fff] = "×";
                                kuanggongshu = kuanggongshu + 1;
                            }

                        }
                    }
                }

                // Rows with a blank EmployeeID are not written, so they add nothing to count.
                if (dt1.Rows[i]["EmployeeID"].ToString().Trim() != "")
                {
                    // daynum holds the quoted values for days 29 to 31 in month order. It is
                    // declared outside the loop, but days is fixed, so every row fills the same
                    // set, and for a 28-day month it stays "".
                    if (days == 30)
                    {
                        daynum = " '" + SqlValue(dt1.Rows[i]["29"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["30"].ToString().Trim()) + "'";
                    }
                    else if (days == 29)
                    {
                        daynum = " '" + SqlValue(dt1.Rows[i]["29"].ToString().Trim()) + "'";
                    }
                    else if (days == 31)
                    {
                        daynum = " '" + SqlValue(dt1.Rows[i]["29"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["30"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["31"].ToString().Trim()) + "'";
                    }

                    strSqltable = new StringBuilder();
                    string dayme = dt1.Rows[i]["01"].ToString().Trim();
                    // d29d30 is empty only for a 28-day month, when the column list ends at d28.
                    if (string.IsNullOrEmpty(d29d30))
                    {

                        // The value order must match this column list. The counters follow in the
                        // order EarlyDays, LateDays, KGDays, LeaveDays, TravelDays, WorkDays.
                        strSqltable.Append(" insert into " + tableName + "(EmployeeID,UserName,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28,EarlyDays,LateDays ,KGDays, LeaveDays, TravelDays,WorkDays) values (");
                    }
                    else
                    {

                        strSqltable.Append(" insert into " + tableName + "(EmployeeID,UserName,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28," + d29d30 + ",EarlyDays,LateDays ,KGDays, LeaveDays, TravelDays,WorkDays) values (");
                    }

                    strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["EmployeeID"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["EmployeeName"].ToString().Trim()) + "', ");
                    strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["01"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["02"].ToString().Trim()) + "', ");
                    strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["03"].ToString().Trim()) + "', ");
                    strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["04"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["05"].ToString().Trim()) + "', ");
                    strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["06"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["07"].ToString().Trim()) + "', ");
                    strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["08"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["09"].ToString().Trim()) + "', ");
                    strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["10"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["11"].ToString().Trim()) + "', ");
                    strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["12"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["13"].ToString().Trim()) + "', ");
                    strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["14"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["15"].ToString().Trim()) + "', ");
                    strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["16"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["17"].ToString().Trim()) + "', ");
                    strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["18"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["19"].ToString().Trim()) + "', ");
                    strSqltable.Append("  '" + SqlValue(dt1.Rows[i]["20"].ToString().Trim()) + "',"); strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["21"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["22"].ToString().Trim()) + "', ");
                    strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["23"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["24"].ToString().Trim()) + "', ");
                    strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["25"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["26"].ToString().Trim()) + "', ");
                    if (string.IsNullOrEmpty(daynum))
                    {
                        // The counters are supplied as shishshu, chidao, kuanggongshu, zaotui,
                        // chuchai, shishu, in the same order as the insert column list.
                        strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["27"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["28"].ToString().Trim()) + "','" + shishshu.ToString() + "','" + chidao + "','" + kuanggongshu + "','" + zaotui + "','" + chuchai + "' ,'" + shishu + "')");
                    }
                    else
                    {
                        strSqltable.Append(" '" + SqlValue(dt1.Rows[i]["27"].ToString().Trim()) + "','" + SqlValue(dt1.Rows[i]["28"].ToString().Trim()) + "'," + daynum + ",'" + shishshu.ToString() + "','" + chidao + "','" + kuanggongshu + "','" + zaotui + "','" + chuchai + "' ,'" + shishu + "')");
                    }

                    // Each employee is inserted with its own statement, so the number of round
                    // trips grows with the number of employees.
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqltable.ToString());
                }
            }

            //人数
            int zhouqijiang = GetWorkDay(month, DBName); //周期天数计算

            // count is the number of employee rows written, not the number of rows on the page.
            string strSql1rowcount = " select  EmployeeID  from  " + tableName + " ";
            dtrcount = SQLDBManger.getDbHelper(DBName).Query(strSql1rowcount).Tables[0];
            count = dtrcount.Rows.Count;
            // ROW_NUMBER ordered by EmployeeID makes page a zero-based row offset. For example,
            // page 20 with pagesize 10 returns nId 21 to 30. The working-day count is repeated as
            // the Days column on every row.
            strSql1rowcount = "   select *  from (select ROW_NUMBER()over(order by EmployeeID) nId, EmployeeID,UserName,EarlyDays,LateDays , KGDays, LeaveDays, WorkDays,TravelDays," + zhouqijiang + " Days from  " + tableName + "  )  t where  t.nId between " + (page + 1) + " and " + (page + pagesize);

            dt1 = SQLDBManger.getDbHelper(DBName).Query(strSql1rowcount).Tables[0];

            strSqltable = new StringBuilder();
            strSqltable.Append(" drop table " + tableName + ";");
            // The scratch table is dropped only after the page has been read into dt1.
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqltable.ToString());
            return dt1;
        }



        /// <summary>
        /// 获取举行周期天数
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetWorkDay(string DBName)
        {
            // Uses the local clock's current month in "yyyy-MM" form.
            return GetWorkDay(System.DateTime.Now.ToString("yyyy-MM"), DBName);
        }

        /// <summary>
        /// Counts the working days of month ("yyyy-MM") from the weekly schedule and the per-date
        /// exceptions, or returns 0 when no schedule row exists.
        /// </summary>
        private int GetWorkDay(string month, string DBName)
        {
            int days = 0;
            string week = GetZHOUQI(DBName);
            // "0" is what GetZHOUQI returns when belrator_userkaoqinset has no row, and in that
            // case no days are counted.
            if (week != "0")
            {


                string[] amonth = month.Split('-');
                int aYear = int.Parse(amonth[0]);
                // The month is kept as text so its leading zero survives in the dates built below,
                // such as "yyyy-05-07".
                string aMonth = amonth[1];
                int monthday = System.Threading.Thread.CurrentThread.CurrentUICulture.Calendar.GetDaysInMonth(aYear, int.Parse(aMonth));
                for (int i = 1; i <= monthday; i++)   //获取当月天数并条件查询考勤数
                {
                    // A schedule value without a comma sets days to 1 on every iteration, so the
                    // method returns 1 for such a setting.
                    if (week.Contains(","))
                    {
                        string dd = "";
                        if (i < 10)
                        {
                            dd = aYear + "-" + aMonth + "-0" + i;
                        }
                        else
                        {
                            dd = aYear + "-" + aMonth + "-" + i;
                        }


                        // Week gives names such as "周一", which ifweeks looks for inside the
                        // KaoqinWeeks text.
                        string strweek = Week(dd);

                        // On a scheduled weekday, the day counts once unless it is a type '2'
                        // date, and counts once more if it is a type '1' date; a scheduled day
                        // that is type '1' but not type '2' therefore adds 2. An unscheduled day
                        // counts only when it is a type '1' date. Each day issues up to three
                        // queries.
                        if (ifweeks(strweek, DBName))
                        {
                            if (!ifdate(dd, DBName))
                            {
                                days++;
                            }
                            if (ifdatejiaban(dd, DBName))
                            {
                                days++;
                            }
                        }
                        else
                        {
                            if (ifdatejiaban(dd, DBName))
                            {
                                days++;
                            }
                        }
                    }
                    else
                    {
                        days = 1;
                    }

                }
            }
            return days;
        }


        /// <summary>
        /// 判断是否有请假的
        /// </summary>
        /// <param name="weeks"></param>
        /// <returns></returns>
        public override bool ifdate(string weeks, string DBName)
        {
            bool ifd = false;
            // KaoqinDate is compared as a string, so weeks must be in the same text form as the
            // stored dates, for example "yyyy-MM-dd".
            string strSql11 = "   select COUNT(*) shu from belrator_userkaoqindate where KaoqinDate='" + SqlValue(weeks) + "' and type='2'  ";


            DataTable da1 = SQLDBManger.getDbHelper(DBName).Query(strSql11).Tables[0];
            if (da1.Rows.Count > 0)
            {

                // COUNT(*) always returns one row; any non-zero count means the date is listed as
                // type '2'.
                if (da1.Rows[0][0].ToString() == "0")
                {
                    ifd = false;
                }
                else
                {
                    ifd = true;
                }

            }

            return ifd;
        }


        /// <summary>
        /// 判断是否规定的周期星期
        /// </summary>
        /// <param name="weeks"></param>
        /// <returns></returns>
        public override bool ifweeks(string weeks, string DBName)
        {
            // With no settings row the result stays true, so every weekday is treated as
            // scheduled.
            bool ifd = true;
            string strSql11 = "   select kaoqinweeks from belrator_userkaoqinset  ";


            DataTable da1 = SQLDBManger.getDbHelper(DBName).Query(strSql11).Tables[0];
            if (da1.Rows.Count > 0)
            {

                // This is a substring test, so a KaoqinWeeks text such as "周一,周三" matches both
                // "周一" and "周三".
                if (da1.Rows[0][0].ToString().Contains(weeks))
                {
                    ifd = true;
                }
                else
                {
                    ifd = false;
                }

            }

            return ifd;
        }


        /// <summary>
        /// 根据日期获取星期名称
        /// </summary>
        /// <param name="days"></param>
        /// <returns></returns>
        public override string Week(string days)
        {
            // The array is ordered to match DayOfWeek, where Sunday is 0.
            string[] weekDays = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };

            // DateTime.Parse uses the current culture and throws for text it cannot parse as a
            // date.
            int day = System.Convert.ToInt32(System.DateTime.Parse(days).DayOfWeek);
            return weekDays[day];
        }

        /// <summary>
        /// 获取到周期设置
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string GetZHOUQI(string DBName)
        {
            // Only the first row's KaoqinWeeks is used; "0" is returned when the table is empty.
            string week = "0";
            string strSql11 = " select KaoqinWeeks from belrator_userkaoqinset  ";


            DataTable da1 = SQLDBManger.getDbHelper(DBName).Query(strSql11.ToString()).Tables[0];

            if (da1.Rows.Count > 0)
            {
                week = da1.Rows[0][0].ToString();

            }
            return week;
        }


        /// <summary>
        /// 获取考勤记录列表
        /// </summary>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="employee"></param>
        /// <param name="zt"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page,
             ref int count, string DBName)
        {

            // Shared filter fragment, used by both the count query and the page query.
            string str = string.Empty;
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                // The filter applies only when both bounds are given. Style 20 turns time into
                // "yyyy-MM-dd ..." text, so the first 10 characters are compared inclusively with
                // the bounds.
                str += " and CONVERT(varchar(10),a.time, 20)  between '" + SqlValue(starttime.ToString()) + "' and '" + SqlValue(endtime.ToString()) + "' ";
            }
            if (!string.IsNullOrEmpty(employee))
            {
                str += " and a.EmployeeID ='" + SqlValue(employee) + "'";
            }
            if (!string.IsNullOrEmpty(zt))
            {
                str += " and a.QianType ='" + SqlValue(zt) + "'";
            }
            // This count query applies the same filters and exclusions as the page query: rows
            // with obligate2 '1', coordinates containing the letter E, or an empty Address are
            // left out.
            string strSql2 = " select b.fullname from Belrator_Signing  a  left join btype b on b.typeID=a .BtypeID" +
                             " where  1=1 " + str + " and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' " +
                                              "AND a.latitude NOT  LIKE '%E%') and a.Address!='' ";
            DataTable dt2 = SQLDBManger.getDbHelper(DBName).Query(strSql2).Tables[0];
            count = dt2.Rows.Count;
            // Paging uses TOP with NOT IN. The first page rows in time-descending, EmployeeID
            // order are excluded by nub and the next pagesize rows are returned, so page is a row
            // offset. The outer query repeats str and the exclusions because it reads the whole
            // table again.
            string strSql1 = " select top " + pagesize + " a.*,b.fullname from Belrator_Signing  a  left join btype b " +
                             "on b.typeID=a .BtypeID where nub  not in( select top " + page +
                             " nub from Belrator_Signing a left join btype b  on b.typeID=a .BtypeID " +
                             " where 1=1 " + str + "  and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' " +
                             "AND a.latitude NOT  LIKE '%E%') and a.Address!='' order by time desc,EmployeeID)  " + str +
                             "  and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' " +
                             "AND a.latitude NOT  LIKE '%E%') and a.Address!='' order by time desc,EmployeeID;";
            return SQLDBManger.getDbHelper(DBName).Query(strSql1).Tables[0];
        }

        /// <summary>
        /// 获取考勤统计记录列表
        /// </summary>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="employee"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee,

            int pagesize, int page, ref int count, string DBName)
        {
            string str = string.Empty;

            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                // Both bounds are needed; the first 10 characters of time are compared
                // inclusively, as in GetAttendanceList.
                str += " and CONVERT(varchar(10),time, 20)  between '" + SqlValue(starttime.ToString()) + "' and '" + SqlValue(endtime.ToString()) + "' ";
            }
            if (!string.IsNullOrEmpty(employee))
            {
                str += " and EmployeeID='" + SqlValue(employee) + "'";
            }
            StringBuilder strSqltable = new StringBuilder();
            // The GUID suffix gives each call its own scratch table for the grouped counts.
            string tableName = "recordetale_" + Guid.NewGuid().ToString("N");
            string isStr = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DBName).sqltoname(isStr, 0) == "1")
            {
                strSqltable = new StringBuilder();
                strSqltable.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqltable.ToString());
            }
            strSqltable = new StringBuilder();
            strSqltable.Append(" CREATE TABLE " + tableName + "( ");
            strSqltable.Append(" [id] [nvarchar](150),");
            strSqltable.Append(" [EmployeeID] [nvarchar](150),");
            strSqltable.Append(" [employeename] [nvarchar](150),");
            strSqltable.Append(" [obligate] [nvarchar](150),");
            strSqltable.Append(" [Time] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqltable.ToString());
            // Writes one row per employee per day with the number of sign records for that day in
            // obligate. Records whose coordinates contain the letter E are not counted. NEWID
            // supplies an id so the page query below can exclude rows by key.
            string strSql = "insert into " + tableName + "(id,employeeid,employeename,obligate,Time) select NEWID()  as id, EmployeeID,employeename,COUNT(*) obligate, " +
                             "substring(time,1,10) Time from Belrator_Signing " +
                             "where 1=1 " + str + " and (longitude NOT LIKE '%E%' AND latitude NOT  LIKE '%E%') " +
                             "group by substring(time,1,10),employeename,EmployeeID order by Time desc,EmployeeID asc";
            // The value that ExcueNoQuery returns for the insert becomes count, the total of
            // employee-day rows before paging.
            count = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
            // The id is added as the last sort key so ties on Time and EmployeeID keep a fixed
            // order between the inner TOP and the outer query; page is again a row offset.
            string strSql1 = " select top " + pagesize + " EmployeeID,employeename,obligate, substring(time,1,10) Time from " + tableName + "  where id  not  in(  select top " + page + " id from " + tableName + " order by Time desc,EmployeeID asc,id ) order by Time desc,EmployeeID asc,id;";

            DataTable pageTable = SQLDBManger.getDbHelper(DBName).Query(strSql1).Tables[0];
            // The scratch table is dropped only after the page has been read.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return pageTable;
        }

        /// <summary>
        /// 获取统计经纬度
        /// </summary>
        /// <param name="employeeid"></param>
        /// <param name="starttime"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName)
        {
            DataTable dtrcount = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select fullname,EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,longitude,latitude,Address,");
            strSql.Append(" Accuracy,SignTimeCount,a.Comment,obligate,obligate1,obligate2,obligate3,obligate4,obligate5,obligate6 ");
            strSql.Append(" FROM Belrator_Signing a left join btype b on b.typeid=a.btypeid ");
            strSql.Append(" where 1=1 ");
            // employeeid and starttime must not be null; an empty string skips that filter.
            if (employeeid.Length > 0)
            {
                strSql.Append(" and EmployeeID='" + SqlValue(employeeid) + "' ");
            }
            if (starttime.Length > 0)
            {
                // Text longer than 10 characters is treated as a full timestamp and matched
                // exactly. Otherwise it is matched against the "yyyy-MM-dd" date part of time.
                if (starttime.Length > 10)
                {
                    strSql.Append(" and time='" + SqlValue(starttime) + "' ");
                }
                else
                {
                    strSql.Append(" and substring(time,1,10)='" + SqlValue(starttime) + "' ");
                }

            }
            strSql.Append(" order by EmployeeID,Time desc   ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 重新排序，dt中返回新排序的数据源
        /// </summary>
        /// <param name="Dt">待转换的数据表</param>
        /// <param name="OnlyColumn">不变列</param>
        /// <param name="CvrtColumn">转成行的源列</param>
        /// <param name="ValueColumn">行值</param>
        /// <returns>转换好的数据表</returns>
        public override DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            // Input that cannot be pivoted (null, fewer than three columns, or no rows) is
            // returned as is.
            if (Dt == null || Dt.Columns.Count < 3 || Dt.Rows.Count == 0)
            {
                return Dt;
            }
            System.Collections.ArrayList alTemp = new System.Collections.ArrayList();
            // Every column other than the pivot column and the value column is carried over
            // unchanged; in the monthly report these are qweek, EmployeeID and EmployeeName.
            for (int i = 0; i <= Dt.Columns.Count - 1; i++)
            {
                if (Dt.Columns[i].ColumnName.ToString() != CvrtColumn & Dt.Columns[i].ColumnName.ToString() != ValueColumn)
                {
                    alTemp.Add(Dt.Columns[i].ColumnName.ToString());
                }
            }
            DataTable Fdt = new DataTable();
            for (int i = 0; i <= alTemp.Count - 1; i++)
            {
                Fdt.Columns.Add(alTemp[i].ToString());
            }
            // The distinct pivot values, in order of first appearance, become the new column
            // names.
            DataTable CvtDt = Dt.DefaultView.ToTable(("dtColumns"), true, CvrtColumn);
            for (int i = 0; i <= CvtDt.Rows.Count - 1; i++)
            {
                string strColName = null;
                // DateTime values are named using their current-culture ToString text.
                if (CvtDt.Rows[i][0] is DateTime)
                {
                    strColName = Convert.ToDateTime(CvtDt.Rows[i][0]).ToString().Trim();
                }
                else
                {
                    strColName = CvtDt.Rows[i][0].ToString().Trim();
                }
                Fdt.Columns.Add(strColName);
                // A key with no source row for a column reads "0" in that cell.
                Fdt.Columns[Fdt.Columns.Count - 1].DefaultValue = "0";
            }
            // The first group's carried columns come from the first input row.
            DataRow nRow = Fdt.NewRow();
            for (int i = 0; i <= alTemp.Count - 1; i++)
            {
                nRow[alTemp[i].ToString()] = Dt.Rows[0][alTemp[i].ToString()];
            }
            string strTemp = nRow[OnlyColumn].ToString();
            foreach (DataRow row in Dt.Rows)
            {
                string strCol = row[CvrtColumn].ToString().Trim();
                string strValue = row[ValueColumn].ToString();
                // Rows are grouped by consecutive equal keys, compared ignoring case. For example,
                // rows (E1,"01",v1), (E1,"02",v2), (E2,"01",v3) give E1 with 01=v1 and 02=v2, and
                // E2 with 01=v3 and 02="0". A repeated pivot value within a group overwrites the
                // earlier one.
                if (row[OnlyColumn].ToString().Equals(strTemp, StringComparison.CurrentCultureIgnoreCase))
                {
                    nRow[strCol] = strValue.ToString();
                }
                else
                {
                    // A key change closes the current row and starts a new one, using the current
                    // row's carried columns, which is why the input must be sorted by OnlyColumn.
                    Fdt.Rows.Add(nRow);
                    nRow = Fdt.NewRow();
                    for (int i = 0; i <= alTemp.Count - 1; i++)
                    {
                        nRow[alTemp[i].ToString()] = row[alTemp[i].ToString()];
                    }
                    strTemp = nRow[OnlyColumn].ToString();

                    nRow[strCol] = strValue.ToString();
                }
            }
            // The last group is added after the loop, since no key change follows it.
            Fdt.Rows.Add(nRow);
            return Fdt;
        }


        /// <summary>
        /// 获取指定日期的请假日号
        /// </summary>
        /// <param name="weeks"></param>
        /// <returns></returns>
        public override string ifdatecount(string weeks, string DBName)
        {
            string a = "";
            // Characters 9 to 11 of KaoqinDate give the day part, so "yyyy-MM-07" yields "07".
            string strSql11 = "   select substring( KaoqinDate,9,3) shu from belrator_userkaoqindate where KaoqinDate='" + SqlValue(weeks) + "' and type='2'  ";


            DataTable da1 = SQLDBManger.getDbHelper(DBName).Query(strSql11).Tables[0];
            if (da1.Rows.Count > 0)
            {
                // Every matching row has the same KaoqinDate, so the result is ",dd" whenever any
                // type '2' row exists and "" otherwise. The caller tests it with Contains(dd).
                for (int i = 0; i < da1.Rows.Count; i++)
                {
                    a = "," + da1.Rows[i]["shu"].ToString();
                }
                a = a.Substring(0);
            }
            return a;
        }


        /// <summary>
        /// 判断其他时间有出勤的
        /// </summary>
        /// <param name="weeks"></param>
        /// <returns></returns>
        public override bool ifdatejiaban(string weeks, string DBName)
        {
            bool ifd = false;
            // Type '1' dates are extra working days; GetWorkDay counts them even on weekdays
            // outside the schedule.
            string strSql11 = "   select COUNT(*) shu from belrator_userkaoqindate where KaoqinDate='" + SqlValue(weeks) + "' and type='1'  ";


            DataTable da1 = SQLDBManger.getDbHelper(DBName).Query(strSql11).Tables[0];
            if (da1.Rows.Count > 0)
            {

                if (da1.Rows[0][0].ToString() == "0")
                {
                    ifd = false;
                }
                else
                {
                    ifd = true;
                }

            }

            return ifd;
        }

        public override DataTable GetUserDataTable(string DBName)
        {
            // Only users with a non-empty LoginID and deleted = 0 are returned.
            string strSql0 = "select LoginID,LoginName  from Belrator_User where LoginID<>'' and deleted=0";
            return SQLDBManger.getDbHelper(DBName).Query(strSql0).Tables[0];
        }

        /// <summary>
        /// 查询上传图片
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="etypeid"></param>
        /// <param name="btypeid"></param>
        /// <param name="imagetype"></param>
        /// <param name="chk1"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {


            string str = "";
            if (!string.IsNullOrEmpty(bdate))
            {
                // SUBSTRING from 0 with length 11 gives the first 10 characters of billdate. These
                // are compared as text with bdate and edate, both bounds inclusive.
                str = string.Format(" and substring(u.billdate,0,11) >='{0}'", SqlValue(bdate));
            }
            if (!string.IsNullOrEmpty(edate))
            {
                str += string.Format(" and substring(u.billdate,0,11) <= '{0}'", SqlValue(edate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                str += string.Format(" and u.Btypeid='{0}' ", SqlValue(btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                // This filter is on the joined user row, so when etypeid is given, uploads with no
                // matching active user drop out.
                str += string.Format(" and e.ETypeID_ ='{0}' ", SqlValue(etypeid));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                str += string.Format(" and l.ImageTypeID='{0}' ", SqlValue(imagetype));
            }
            // The join conditions sit in the ON clause, so an upload whose user is deleted or
            // stopped is still returned unless the etypeid filter applies. An upload with no list
            // rows yields one row with a null ImgIn.
            string strSql = string.Format(@"SELECT l.ImgIn FROM Belrator_UpLoadImage u 
                      LEFT JOIN Belrator_UpLoadImage_list l  on l.BillId=u.BillId  
                      left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  
                      and e.isstop!='1' where 1=1  {0}  and u.deleted!='1' ", str);

            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];


        }


    }
}
