/*
 * Produces attendance reports from SQL Server tables of sign-in/sign-out records, working-day
 * settings, special dates, field check-ins and uploaded photos, and returns DataTables for display
 * and paging. The monthly summary queries one row per employee per day holding a combined
 * "state,time;state,time" string, sorts it by employee and pivots it with GetCrossTable. It then
 * turns each day into a mark and a running tally, writes the rows to a uniquely named scratch
 * table, reads one page back and drops the table. GetWorkDay chains GetZHOUQI, Week, ifweeks,
 * ifdate and ifdatejiaban to count the month's working days. The other methods filter the check-in
 * and photo tables, and every query runs through DBManager.SQLDBManger.getDbHelper(DBName).
 */
using System;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix: BaseWEBEditionName
    {
        /// <summary>
        /// 获取考勤统计
        /// </summary>
        /// <param name="month"></param>
        /// <param name="employeeid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dtnew = new System.Data.DataTable();
            // str adds CASE branches and str1 adds day-number rows for days 29 to 31, so the
            // generated SQL fits the month's length.
            string str = "";
            string str1 = "";
            // Holds the extra insert column names (d29 and up) that match the values later built
            // into d.
            string o = "";
            string d = ""; //填充查询d29的字符串
            string s = "";
            string u = "";
            // The employee filter is applied as {1} in the outer WHERE of the big query, after the
            // per-day grid has been joined.
            if (!string.IsNullOrEmpty(employeeid))
            {
                u = " AND a.LoginID='" + SqlText(employeeid) + "' ";
            }
            // In SQL Server, SUBSTRING with start 0 and length 8 returns only the first 7
            // characters, so "yyyy-MM-dd" dates compare as "yyyy-MM". The filter is injected as
            // {0} into each inner sign-in/sign-out subquery.
            if (!string.IsNullOrEmpty(month))
            {
                s = s + " and substring(belrator_userkaoqin.date,0,8)='" + SqlText(month) + "' ";
            }
            // month is required in "yyyy-MM" form. A null or empty value, or one without '-',
            // throws here, even though the filter above tolerates an empty month.
            string[] dates = month.ToString().Split('-');
            int year = int.Parse(dates[0]);
            int months = int.Parse(dates[1]);
            // Uses the calendar of the current UI culture, so February yields 28 or 29 depending
            // on the year.
            int day = System.Threading.Thread.CurrentThread.CurrentUICulture.Calendar.GetDaysInMonth(year, months);
            // A 28-day month matches none of these branches and leaves str, str1 and o empty, so
            // only days 01 to 28 are generated and inserted.
            if (day == 30)
            {
                str = " WHEN '29' THEN b.time WHEN '30' THEN b.time ";
                str1 = "  union all select  '29' ,0  union all select  '30' ,0   ";
                o = " d29,d30 ";
            }
            else if (day == 29)
            {
                str = " WHEN '29' THEN b.time  ";
                str1 = "  union all select  '29' ,0  ";
                o = " d29 ";
            }
            else if (day == 31)
            {
                str = " WHEN '29' THEN b.time WHEN '30' THEN b.time  WHEN '31' THEN b.time ";
                str1 = "  union all select  '29' ,0  union all select  '30' ,0   union all select  '31' ,0  ";
                o = " d29,d30,d31 ";
            }
            System.Data.DataTable da = new System.Data.DataTable();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // For each listed day the CASE yields b.time, the combined sign string, or NULL when
            // the left join finds no record for that user and day.
            sb.Append("  SELECT qweek,CASE a.days WHEN '01' THEN b.time WHEN '02' THEN b.time WHEN '03' THEN b.time WHEN '04' THEN b.time WHEN '05' THEN b.time WHEN '06' THEN b.time WHEN '07' THEN b.time  ");
            sb.Append(" WHEN '08' THEN b.time  WHEN '09' THEN b.time WHEN '10' THEN b.time WHEN '11' THEN b.time WHEN '12' THEN b.time WHEN '13' THEN b.time WHEN '14' THEN b.time WHEN '15' THEN b.time  ");
            sb.Append(" WHEN '16' THEN b.time WHEN '17' THEN b.time WHEN '18' THEN b.time WHEN '19' THEN b.time  WHEN '20' THEN b.time ");
            sb.Append(" WHEN '21' THEN b.time WHEN '22' THEN b.time WHEN '23' THEN b.time WHEN '24' THEN b.time WHEN '25' THEN b.time WHEN '26' THEN b.time ");
            sb.Append("  WHEN '27' THEN b.time WHEN '28' THEN b.time   " + str);
            sb.Append(" ELSE '0.00' end times,a .LoginID EmployeeID,a.LoginName EmployeeName,a.days ");
            // Alias a is the cross product of non-deleted users with the day numbers 01..N, so
            // every user gets a row for every day of the month even without any attendance record.
            sb.Append(" FROM  (select gg.LoginID,gg.LoginName, aa.* from  belrator_user  gg , ( ");
            sb.Append("  select '01' [days],0 [times] union all select '02' ,0  ");
            sb.Append(" union all  select   '03' ,0  union all  select  '04' ,0 ");
            sb.Append(" union all  select  '05' ,0    union all  select  '06' ,0 ");
            sb.Append(" union all  select  '07' ,0  union all select  '08' ,0 ");
            sb.Append(" union all  select  '09' ,0  union all  select  '10' ,0 ");
            sb.Append(" union all  select  '11' ,0  union all  select  '12' ,0   union all ");
            sb.Append(" select  '13' ,0  union all  select  '14' ,0 union all select  '15' ,0   union all ");
            sb.Append(" select  '16' ,0  union all  select  '17' ,0  union all  select  '18' ,0   union all ");
            sb.Append(" select  '19' ,0  union all select  '20' ,0  union all  select  '21' ,0    union all  ");
            sb.Append(" select  '22' ,0   union all  select  '23' ,0  union all  select  '24' ,0 union all ");
            sb.Append(" select  '25' ,0   union all  select  '26' ,0  union all  select  '27' ,0  union all ");
            sb.Append(" select  '28' ,0    " + str1);
            // Alias b builds one string per user and day as
            // "SignInState,SignInTimer;SignOutState,SignOutTimer". A missing state defaults to '2'
            // and a missing timer to '0', so a day with only a sign-in of state 0 gives "0,<in
            // time>;2,0". The UNION of sign-ins joined to their sign-outs and sign-outs joined to
            // their sign-ins covers days that have only one of the two. substring(date,9,3) takes
            // the day part of "yyyy-MM-dd".
            sb.AppendFormat(" )aa where gg.Deleted!='1')a left join (select Belrator_User.LoginID EmployeeID,loginname EmployeeName, substring(date,9,3) days,   \r\n                           REPLACE(qweek,'星期','周') qweek ,cast( isnull(ff.SignInState,'2') as varchar(500))+','+isnull(SignInTimer,'0')+';'+ cast(ISNULL( ff.SignOutState,'2') as varchar(500))+','+isnull(ff.SignOutTimer,'0')   time       \r\n                          from Belrator_User     \r\n                          left JOIN (   \r\n\t                        select belrator_userkaoqin.LoginID,belrator_userkaoqin.date, '1' SignIn,isnull(state,'0') SignInState,\r\n\t                        signtimer SignInTimer,say SignInSay \r\n\t                        ,signoutdt. SignOut,signoutdt.SignOutState,signoutdt.SignOutTimer,signoutdt.SignOutSay ,\r\n\t                        belrator_userkaoqin.Address as QInAddress\r\n\t                        ,belrator_userkaoqin.Image1 as QInImage,\r\n\t                        belrator_userkaoqin.Week as QWeek,\r\n\t                        belrator_userkaoqin.Date as QDate \r\n\t                        ,QOutAddress,QOutImage\r\n\t                        from belrator_userkaoqin \r\n\t                        left join (select LoginID,date, '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay\r\n\t                        ,Address as QOutAddress,Image1 as QOutImage from  belrator_userkaoqin \r\n\t                        where signtype=2  {0} \r\n\t                        )signoutdt on signoutdt.LoginID=belrator_userkaoqin.LoginID   and  \r\n\t                        signoutdt.date=belrator_userkaoqin.date   where signtype=1 {0}  \r\n\t                        union  \r\n\t                        select belrator_userkaoqin.LoginID,belrator_userkaoqin.date,signindt. SignIn,signindt.SignInState,signindt.SignInTimer,signindt.SignInSay  \r\n\t                        , '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay ,\r\n\t                        QInAddress,QInImage,\r\n\t                        belrator_userkaoqin.Week as QWeek,\r\n\t                        belrator_userkaoqin.Date as QDate,\r\n\t\t                        belrator_userkaoqin.Address as QOutAddress\r\n\t                        ,belrator_userkaoqin.Image1 as QOutImage\r\n\t                        from belrator_userkaoqin  \r\n\t                        left join (select LoginID,date, '1' SignIn ,isnull(state,'0') SignInState ,signtimer SignInTimer ,say SignInSay  \r\n\t\t                        ,Address as QInAddress,Image1 as QInImage from  belrator_userkaoqin \r\n\t\t                        where signtype=1 {0} \r\n\t\t                        )signindt on signindt.LoginID=belrator_userkaoqin.LoginID   and  \r\n\t\t                        signindt.date=belrator_userkaoqin.date   where signtype=2  {0}  \r\n\t\t                        )ff    on ff.LoginID=Belrator_User.LoginID  where Belrator_User.Deleted!='1' \r\n                                 )b on b.days=a.days  and a.LoginID=b.EmployeeID     where 1=1  {1}  \r\n                            group by a.LoginName,a.LoginID,a.days,b.time,qweek  ", s, u);
            dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
            // GetCrossTable starts a new output row whenever EmployeeID changes between
            // consecutive rows, so the rows must be grouped by employee first. Unsorted input
            // would split one employee across several rows.
            dt.DefaultView.Sort = "EmployeeID";
            dt = dt.DefaultView.ToTable();
            // Pivots to one row per employee, with columns qweek, EmployeeID and EmployeeName plus
            // one column per day number ("01".."N"). Each day cell holds the sign string, "" for a
            // NULL time, or "0" when no row for that day existed.
            dtnew = GetCrossTable(dt, "EmployeeID", "days", "times");
            System.Text.StringBuilder sb1 = new System.Text.StringBuilder();
            // The "N" format gives 32 hex digits without hyphens, which keeps the table name a
            // plain identifier and keeps concurrent calls from sharing a table.
            string attTable = "attendance" + Guid.NewGuid().ToString("N");
            string dtname = "Select Count(*) From sysobjects where name='" + attTable + "'";
            // Drops any table of the same name when the sysobjects count read back is "1", so the
            // CREATE below does not fail.
            if (DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(dtname, 0) == "1")
            {
                sb1 = new System.Text.StringBuilder();
                sb1.Append(" drop table " + attTable + ";");
                DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(sb1.ToString());
            }
            sb1 = new System.Text.StringBuilder();
            // All report columns are nvarchar text. Num is an identity column, and the day columns
            // d1..dN are created to match the month length; a 30-day month gets d1..d30.
            sb1.Append(" CREATE TABLE " + attTable + "( ");
            sb1.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sb1.Append(" [EmployeeID] [nvarchar](150),");
            sb1.Append(" [UserName] [nvarchar](150),");
            for (int i = 1; i <= day; i++)
            {
                sb1.Append(" [d" + i + "] [nvarchar](150),");
            }
            sb1.Append(" [EarlyDays] [nvarchar](150),");
            sb1.Append(" [LateDays] [nvarchar](150),");
            sb1.Append(" [KGDays] [nvarchar](150),");
            sb1.Append(" [LeaveDays] [nvarchar](150),");
            sb1.Append(" [WorkDays] [nvarchar](150),");
            sb1.Append(" [TravelDays] [nvarchar](150) default '0' );");
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb1.ToString());
            string dx = "  select kaoqinbegintime,kaoqinendtime from belrator_userkaoqinset ";
            System.Data.DataTable dt2 = DBManager.SQLDBManger.getDbHelper(DBName).Query(dx).Tables[0];
            if (dt2.Rows.Count > 0)
            {
                string kqstart = dt2.Rows[0]["kaoqinbegintime"].ToString();
                string kqend = dt2.Rows[0]["kaoqinendtime"].ToString();
            }
            // Classifies each pivoted employee row day by day, rewriting the day cells in place
            // and counting tallies for the insert below.
            for (int i = 0; i < dtnew.Rows.Count; i++)
            {
                // al counts "√" days and is stored as WorkDays. be counts "P-" days plus sign-in
                // state 2 with sign-out state 3, and is stored as EarlyDays.
                double al = 0;
                double be = 0;
                // a counts "A-" days and is stored as LateDays.
                int a = 0;//a是迟到
                // b and BSpan_Digit are stored as LeaveDays and TravelDays.
                int b = 0;
                int BSpan_Digit = 0;
                // Half-day cases add 0.5, so KGDays can be fractional; one full "×" plus one half
                // case gives 1.5.
                double al1 = 0;//所有打"×"的求和
                for (int de = 1; de <= day; de++)
                {
                    // Zero-pads the day so it matches the pivot column names: day 5 becomes "05"
                    // and day 12 stays "12".
                    string dayKey = "";
                    if (de < 10)
                    {
                        dayKey = "0" + de;
                    }
                    else
                    {
                        dayKey = "" + de;
                    }
                    // ifdatecount returns ",dd" when this date is registered with type '2' in
                    // belrator_userkaoqindate, and "" otherwise. A registered day, for example
                    // ",05" containing "05", skips classification and keeps its raw pivot value.
                    if (!ifdatecount(month + "-" + dayKey, DBName).Contains(dayKey))
                    {
                        // Days after today (server local date) are blanked rather than marked
                        // absent.
                        if (new DateTime(year, months, de) > System.DateTime.Now.Date)
                        {
                            dtnew.Rows[i][dayKey] = "";
                        }
                        else
                        {
                            // "0" is the pivot default for a day with no row, and "" comes from a
                            // NULL time. Both count as one full "×".
                            if (dtnew.Rows[i][dayKey].ToString().Trim() == "0" || dtnew.Rows[i][dayKey].ToString().Trim() == "") //0是两个都没打卡
                            {
                                dtnew.Rows[i][dayKey] = "×";//两个都没打卡显示"×"
                                al1++;
                            }
                            else if (dtnew.Rows[i][dayKey].ToString().Trim().Contains(";"))
                            {
                                string[] attview = dtnew.Rows[i][dayKey].ToString().Trim().Split(';');
                                string[] SignIn = attview[0].Split(',');
                                string SignInState = SignIn[0];
                                string SignInTimer = SignIn[1];
                                string[] SignOut = attview[1].Split(',');
                                string SignOutState = SignOut[0];
                                string SignOutTimer = SignOut[1];

                                // Sign-in state 0: sign-out 0 gives "√" (WorkDays), 1 gives "P-"
                                // (EarlyDays), 2 gives "×" with half a day, and 3 gives "×" with a
                                // full day. Any other sign-out state leaves the raw string in the
                                // cell.
                                if (SignInState == "0")
                                {
                                    if (SignOutState == "0")
                                    {
                                        dtnew.Rows[i][dayKey] = "√";//两个都正常显示"√"
                                        al++;
                                    }
                                    else if (SignOutState == "1")
                                    {
                                        dtnew.Rows[i][dayKey] = "P-";
                                        be++;
                                    }
                                    else if (SignOutState == "2")
                                    {
                                        dtnew.Rows[i][dayKey] = "×";
                                        al1 += 0.5;
                                    }
                                    else if (SignOutState == "3")
                                    {
                                        dtnew.Rows[i][dayKey] = "×";
                                        al1++;
                                    }
                                }
                                else if (SignInState == "1")
                                {
                                    if (SignOutState == "0")
                                    {
                                        dtnew.Rows[i][dayKey] = "A-";
                                        a++;
                                    }
                                    else if (SignOutState == "1")
                                    {
                                        dtnew.Rows[i][dayKey] = "A-";
                                        a++;
                                    }
                                    else if (SignOutState == "2")
                                    {
                                        dtnew.Rows[i][dayKey] = "×";
                                        al1 += 0.5;
                                    }
                                    else if (SignOutState == "3")
                                    {
                                        dtnew.Rows[i][dayKey] = "×";
                                        al1++;
                                    }
                                }
                                else if (SignInState == "2")
                                {
                                    if (SignOutState == "0")
                                    {
                                        dtnew.Rows[i][dayKey] = "×";
                                        al1 += 0.5;
                                    }
                                    else if (SignOutState == "1")
                                    {
                                        dtnew.Rows[i][dayKey] = "×";
                                        al1 += 0.5;
                                    }
                                    else if (SignOutState == "2")
                                    {
                                        dtnew.Rows[i][dayKey] = "×";
                                        al1++;
                                    }
                                    else if (SignOutState == "3")
                                    {
                                        dtnew.Rows[i][dayKey] = "×";
                                        be++;
                                    }
                                }
                                else if (SignInState == "3")
                                {
                                    dtnew.Rows[i][dayKey] = "×";
                                    al1++;
                                }
                            }
                        }
                    }
                }
                // Rows whose EmployeeID is empty after trimming are not written to the scratch
                // table.
                string employeeID = dtnew.Rows[i]["EmployeeID"].ToString().Trim();//员工ID
                if (employeeID != "")
                {
                    // d holds the quoted values for days 29 to 31 in the same order as o. Because
                    // day is fixed for the call, d is either set for every row or empty for every
                    // row.
                    if (day == 30)
                    {
                        d = " '" + SqlText(dtnew.Rows[i]["29"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["30"].ToString().Trim()) + "'";
                    }
                    else if (day == 29)
                    {
                        d = " '" + SqlText(dtnew.Rows[i]["29"].ToString().Trim()) + "'";
                    }
                    else if (day == 31)
                    {
                        d = " '" + SqlText(dtnew.Rows[i]["29"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["30"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["31"].ToString().Trim()) + "'";
                    }
                    sb1 = new System.Text.StringBuilder();
                    // The column list includes o only for months longer than 28 days, so it always
                    // matches the columns created above.
                    if (string.IsNullOrEmpty(o) == true)
                    {
                        sb1.Append(" insert into " + attTable + "(EmployeeID,UserName,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28,EarlyDays,LateDays ,KGDays, LeaveDays, TravelDays,WorkDays) values (");
                    }
                    else
                    {
                        sb1.Append(" insert into " + attTable + "(EmployeeID,UserName,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28," + o + ",EarlyDays,LateDays ,KGDays, LeaveDays, TravelDays,WorkDays) values (");
                    }
                    
                    // Every value is passed through SqlText and quoted, since every column of the
                    // scratch table is nvarchar.
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["EmployeeID"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["EmployeeName"].ToString().Trim()) + "', ");
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["01"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["02"].ToString().Trim()) + "', ");
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["03"].ToString().Trim()) + "', ");
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["04"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["05"].ToString().Trim()) + "', ");
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["06"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["07"].ToString().Trim()) + "', ");
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["08"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["09"].ToString().Trim()) + "', ");
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["10"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["11"].ToString().Trim()) + "', ");
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["12"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["13"].ToString().Trim()) + "', ");
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["14"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["15"].ToString().Trim()) + "', ");
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["16"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["17"].ToString().Trim()) + "', ");
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["18"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["19"].ToString().Trim()) + "', ");
                    sb1.Append("  '" + SqlText(dtnew.Rows[i]["20"].ToString().Trim()) + "',");
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["21"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["22"].ToString().Trim()) + "', ");
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["23"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["24"].ToString().Trim()) + "', ");
                    sb1.Append(" '" + SqlText(dtnew.Rows[i]["25"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["26"].ToString().Trim()) + "', ");
                    // The tallies follow the column order EarlyDays=be, LateDays=a, KGDays=al1,
                    // LeaveDays=b, TravelDays=BSpan_Digit, WorkDays=al. The two branches differ
                    // only in whether the day 29-31 values in d are inserted between day 28 and
                    // the tallies.
                    if (string.IsNullOrEmpty(d) == true)
                    {
                        sb1.Append(" '" + SqlText(dtnew.Rows[i]["27"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["28"].ToString().Trim()) + "','" + be.ToString() + "','" + a + "','" + al1 + "','" + b + "','" + BSpan_Digit + "' ,'" + al + "')");
                    }
                    else
                    {
                        sb1.Append(" '" + SqlText(dtnew.Rows[i]["27"].ToString().Trim()) + "','" + SqlText(dtnew.Rows[i]["28"].ToString().Trim()) + "'," + d + ",'" + be.ToString() + "','" + a + "','" + al1 + "','" + b + "','" + BSpan_Digit + "' ,'" + al + "')");
                    }

                    // Runs one INSERT statement per employee.
                    DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb1.ToString());
                }
            }
            // The month's working-day count is the same for all employees and is returned as the
            // constant column Days.
            int zhoui = GetWorkDay(month, DBName);


            string attend = " select  EmployeeID  from  " + attTable + " ";
            da = DBManager.SQLDBManger.getDbHelper(DBName).Query(attend).Tables[0];
            // count is the total number of employees written, which the caller uses for paging.
            count = da.Rows.Count;
            // page is the number of rows to skip, not a page index. The query takes the first
            // pagesize rows in EmployeeID order whose ID is not among the first page IDs, so
            // pagesize 20 and page 40 return rows 41 to 60.
            attend = " select TOP " + pagesize + " EmployeeID,UserName,EarlyDays,LateDays , KGDays, LeaveDays, WorkDays,TravelDays," + zhoui + " Days from  " + attTable + "  WHERE EmployeeID NOT IN (SELECT TOP " + page + " EmployeeID  FROM " + attTable + " order by EmployeeID) order by EmployeeID  ";
            da = DBManager.SQLDBManger.getDbHelper(DBName).Query(attend).Tables[0];

            sb1 = new System.Text.StringBuilder();
            sb1.Append(" drop table " + attTable + ";");
            // The scratch table is dropped only after the page has been read into da.
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb1.ToString());
            return da;
        }
        /// <summary>
        /// Uses the current month, formatted as "yyyy-MM" to match the overload below.
        /// </summary>
        public override int GetWorkDay(string DBName)
        {
            return GetWorkDay(System.DateTime.Now.ToString("yyyy-MM"), DBName);
        }

        /// <summary>
        /// Returns 0 when no settings row exists (GetZHOUQI gives "0"), and 1 when the weekday
        /// setting has no comma. Otherwise, for each day of the month, a configured weekday adds 1
        /// unless it is a type-2 excluded date. Any type-1 date adds one more, whether or not it is
        /// a configured weekday.
        /// </summary>
        private int GetWorkDay(string month, string DBName)
        {
            int zhoui = 0;
            string ends = GetZHOUQI(DBName);
            if (ends != "0")
            {
                // The month text is reused unchanged in the date strings, so it must be two digits
                // for "yyyy-MM-dd" to match KaoqinDate exactly.
                string[] dates = month.Split('-');

                int year = int.Parse(dates[0]);
                string months = dates[1];
                int day = System.Threading.Thread.CurrentThread.CurrentUICulture.Calendar.GetDaysInMonth(year, int.Parse(months));

                for (int i = 1; i <= day; i++)
                {
                    if (ends.Contains(","))
                    {
                        string weekss = "";
                        if (i < 10)
                        {
                            // Days below 10 are zero-padded so the built date has the same fixed
                            // width as the stored KaoqinDate values.
                            weekss = year + "-" + months + "-0" + i;
                        }
                        else
                        {
                            weekss = year + "-" + months + "-" + i;
                        }
                        // Week gives names such as "周一", which ifweeks looks for inside the
                        // configured KaoqinWeeks text.
                        string Weeks = Week(weekss);
                        if (ifweeks(Weeks, DBName) == true)
                        {
                            if (ifdate(weekss, DBName) == false)
                            {
                                zhoui++;
                            }
                            if (ifdatejiaban(weekss, DBName) == true)
                            {
                                zhoui++;
                            }
                        }
                        else
                        {
                            if (ifdatejiaban(weekss, DBName) == true)
                            {
                                zhoui++;
                            }
                        }
                    }
                    else
                    {
                        // Without a comma the setting is not treated as a weekday list, and every
                        // iteration sets the result to 1 instead of counting days.
                        zhoui = 1;
                    }
                }
            }
            return zhoui;
        }
        /// <summary>
        /// True when at least one type '2' (excluded) row exists for exactly this date string. The
        /// COUNT(*) value is read as text and compared with "0".
        /// </summary>
        public override bool ifdate(string weeks, string DBName)
        {
            bool zhoui = false;
            string da = "   select COUNT(*) shu from belrator_userkaoqindate where KaoqinDate='" + SqlText(weeks) + "' and type='2'  ";
            System.Data.DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(da).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() == "0")
                {
                    zhoui = false;
                }
                else
                {
                    zhoui = true;
                }
            }
            return zhoui;
        }
        /// <summary>
        /// True when the first settings row's kaoqinweeks text contains the given weekday name as a
        /// substring, and also true when no settings row exists.
        /// </summary>
        public override bool ifweeks(string weeks, string DBName)
        {
            bool zhoui = true;
            string da = "   select kaoqinweeks from belrator_userkaoqinset  ";
            System.Data.DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(da).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString().Contains(weeks))
                {
                    zhoui = true;
                }
                else
                {
                    zhoui = false;
                }
            }
            return zhoui;
        }
        /// <summary>
        /// DayOfWeek numbers Sunday as 0, so the array starts with "周日". A string that
        /// DateTime.Parse cannot read throws FormatException.
        /// </summary>
        public override string Week(string days)
        {
            string[] Week1 = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
            DateTime dt = DateTime.Parse(days);
            string day = Week1[Convert.ToInt32(dt.DayOfWeek)];
            return day;
        }
        /// <summary>
        /// Returns the first settings row's KaoqinWeeks as text, or "0" when the table is empty.
        /// GetWorkDay treats "0" as "not configured".
        /// </summary>
        public override string GetZHOUQI(string DBName)
        {
            string monthView = "0";
            string ou = " select KaoqinWeeks from belrator_userkaoqinset  ";
            System.Data.DataTable dt2 = DBManager.SQLDBManger.getDbHelper(DBName).Query(ou.ToString()).Tables[0];
            if (dt2.Rows.Count > 0)
            {
                monthView = dt2.Rows[0][0].ToString();
            }
            return monthView;
        }
        /// <summary>
        /// 获取工作时长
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
        public override System.Data.DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName)
        {
            // Returns one page of field check-ins joined to their customer name and area, and sets
            // count to the total number of matching rows.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string sqlWhere = string.Empty;
            // The date range applies only when both ends are given. The first 10 characters of
            // time (the date part) are compared as text, and BETWEEN includes both ends.
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                sqlWhere = sqlWhere + " and CONVERT(varchar(10),a.time, 20)  between '" + SqlText(starttime.ToString()) + "' and '" + SqlText(endtime.ToString()) + "' ";
            }
            if (!string.IsNullOrEmpty(employee))
            {
                sqlWhere = sqlWhere + " and a.EmployeeID ='" + SqlText(employee) + "'";
            }
            if (!string.IsNullOrEmpty(zt))
            {
                sqlWhere = sqlWhere + " and a.QianType ='" + SqlText(zt) + "'";
            }
            // The count query repeats the exact row filter used for paging: it drops rows with
            // obligate2 '1', coordinates whose text contains 'E', and empty Address.
            string sqls = " select b.bfullname fullname from Belrator_Signing  a  left join btype b on b.btypeID=a .BtypeID where  1=1 " + sqlWhere + " and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' AND a.latitude NOT  LIKE '%E%') and a.Address!='' ";
            System.Data.DataTable dts = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqls).Tables[0];
            count = dts.Rows.Count;
            sb.Clear();
            // Paging skips the first page rows in the same time-desc, EmployeeID order by
            // excluding their nub values, then takes pagesize rows. The outer query repeats the
            // filter so the skipped set and the page come from the same rows.
            sb.Append(" select top " + pagesize + "  b.area cusAddress, a.*,b.bfullname fullname  from Belrator_Signing  a  left join btype b on b.BtypeID=a .BtypeID where nub  not in( select top " + page + " nub from Belrator_Signing a left join btype b on b.BtypeID=a .BtypeID  where 1=1 " + sqlWhere + " and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' AND a.latitude NOT  LIKE '%E%') and a.Address!='' order by time desc,EmployeeID )  " + sqlWhere + " and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' AND a.latitude NOT  LIKE '%E%') and a.Address!='' order by time desc,EmployeeID;");
            System.Data.DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
            return dt;
        }
        /// <summary>
        /// 统计考勤记录
        /// </summary>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="employee"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            // Counts check-ins per employee per calendar day (first 10 characters of time) and
            // returns one page of those counts, newest day first. Unlike GetAttendanceList, it
            // does not exclude obligate2 '1' or empty Address rows.
            string sqlWhere = string.Empty;
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                sqlWhere = sqlWhere + " and CONVERT(varchar(10),time, 20)  between '" + SqlText(starttime.ToString()) + "' and '" + SqlText(endtime.ToString()) + "' ";
            }
            if (!string.IsNullOrEmpty(employee))
            {
                sqlWhere = sqlWhere + " and EmployeeID='" + SqlText(employee) + "'";
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Uses a GUID-suffixed scratch table so that parallel calls never share rows; it is
            // created, filled, read and dropped within this call.
            string recTable = "recordetale" + Guid.NewGuid().ToString("N");
            string dt1 = "Select Count(*) From sysobjects where name='" + recTable + "'";
            if (DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(dt1, 0) == "1")
            {
                sb = new System.Text.StringBuilder();
                sb.Append(" drop table " + recTable + ";");
                DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(sb.ToString());
            }
            sb = new System.Text.StringBuilder();
            sb.Append(" CREATE TABLE " + recTable + "( ");
            sb.Append(" [id] [nvarchar](150),");
            sb.Append(" [EmployeeID] [nvarchar](150),");
            sb.Append(" [employeename] [nvarchar](150),");
            sb.Append(" [obligate] [nvarchar](150),");
            sb.Append(" [Time] [nvarchar](150));");
            DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(sb.ToString());
            // NEWID() gives each grouped row a unique id, which the NOT IN paging below needs
            // because employee and day alone can repeat across employees.
            string sqls = "insert into " + recTable + "(id,employeeid,employeename,obligate,Time) select NEWID() as id, EmployeeID,employeename,COUNT(*) obligate, substring(time,1,10) Time from Belrator_Signing where 1=1 " + sqlWhere + " and (longitude NOT LIKE '%E%' AND latitude NOT  LIKE '%E%') group by substring(time,1,10),employeename,EmployeeID order by Time desc,EmployeeID asc";
            // count takes the value ExcueNoQuery returns for the INSERT, which is the number of
            // grouped rows.
            count = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqls);
            // Skips the first page rows and takes pagesize, using the same order in both parts
            // with id as the final tiebreaker so the skipped set and the page do not overlap.
            string sqlss = " select top " + pagesize + " EmployeeID,employeename,obligate, substring(time,1,10) Time from " + recTable + "  where id  not in(  select top " + page + " id from " + recTable + " order by Time desc,EmployeeID asc,id ) order by Time desc,EmployeeID asc,id;";
            System.Data.DataTable result = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlss).Tables[0];
            DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + recTable + ";");
            return result;
        }
        /// <summary>
        /// 显示签到详情的数据源
        /// </summary>
        /// <param name="employeeid"></param>
        /// <param name="starttime"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName)
        {
            // employeeid and starttime must not be null, since their Length is read. Empty strings
            // drop that filter.
            System.Text.StringBuilder ssql = new System.Text.StringBuilder();
            ssql.Append(" select bfullname fullname,EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,longitude,latitude,Address,Accuracy,SignTimeCount,a.Comment,obligate,obligate1,obligate2,obligate3,obligate4,obligate5,obligate6 ");
            ssql.Append(" FROM Belrator_Signing a left join btype b on b.btypeid=a.btypeid ");
            ssql.Append(" where 1=1 ");
            if (employeeid.Length > 0)
            {
                ssql.Append(" and EmployeeID='" + SqlText(employeeid) + "' ");
            }
            if (starttime.Length > 0)
            {
                // Values longer than 10 characters must match time exactly. A plain "yyyy-MM-dd"
                // of 10 characters or fewer matches every record on that day through the first 10
                // characters.
                if (starttime.Length > 10)
                {
                    ssql.Append(" and time='" + SqlText(starttime) + "' ");
                }
                else
                {
                    ssql.Append(" and substring(time,1,10)='" + SqlText(starttime) + "' ");
                }
            }
            ssql.Append(" order by EmployeeID,Time desc   ");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(ssql.ToString()).Tables[0];
        }
        /// <summary>
        /// 透视列表
        /// </summary>
        /// <param name="Dt"></param>
        /// <param name="OnlyColumn"></param>
        /// <param name="CvrtColumn"></param>
        /// <param name="ValueColumn"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetCrossTable(System.Data.DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            // Input that is null, has fewer than 3 columns or has no rows is returned unchanged
            // rather than pivoted. Otherwise the rows must already be grouped by OnlyColumn,
            // because a change of key between consecutive rows starts a new output row.
            if (Dt == null || Dt.Columns.Count < 3 || Dt.Rows.Count == 0)
            {
                return Dt;
            }
            System.Collections.ArrayList ls = new System.Collections.ArrayList();
            // Every column except the pivot and value columns is kept as-is in the output and
            // taken from the first row of each group.
            for (int i = 0; i <= Dt.Columns.Count - 1; i++)
            {
                if (Dt.Columns[i].ColumnName.ToString() != CvrtColumn & Dt.Columns[i].ColumnName.ToString() != ValueColumn)
                {
                    ls.Add(Dt.Columns[i].ColumnName.ToString());
                }
            }

            System.Data.DataTable endDt = new System.Data.DataTable();
            for (int i = 0; i <= ls.Count - 1; i++)
            {
                endDt.Columns.Add(ls[i].ToString());
            }
            // Each distinct CvrtColumn value becomes an output column; DateTime values are named
            // by their ToString text.
            System.Data.DataTable tmpDt = Dt.DefaultView.ToTable("dtColumns", true, new string[] { CvrtColumn });
            for (int i = 0; i <= tmpDt.Rows.Count - 1; i++)
            {
                string strColName = null;
                if (tmpDt.Rows[i][0] is DateTime)
                {
                    strColName = Convert.ToDateTime(tmpDt.Rows[i][0]).ToString().Trim();
                }
                else
                {
                    strColName = tmpDt.Rows[i][0].ToString().Trim();
                }
                endDt.Columns.Add(strColName);
                // Cells with no source row read "0". GetKaoQianCountList treats "0" as "no record
                // for that day".
                endDt.Columns[endDt.Columns.Count - 1].DefaultValue = "0";
            }

            // The first output row is seeded from the first input row before the loop compares
            // keys.
            System.Data.DataRow ndr = endDt.NewRow();
            for (int i = 0; i <= ls.Count - 1; i++)
            {
                ndr[ls[i].ToString()] = Dt.Rows[0][ls[i].ToString()];
            }
            string strOnly = ndr[OnlyColumn].ToString();
            foreach (System.Data.DataRow dr in Dt.Rows)
            {
                string strCvrtColValue = dr[CvrtColumn].ToString().Trim();
                string strValueColValue = dr[ValueColumn].ToString();
                // Keys are compared case-insensitively with the current culture. Rows (E1,"01",x),
                // (E1,"02",y), (E2,"01",z) give E1 with 01=x and 02=y, and E2 with 01=z and
                // 02="0". A repeated pivot value within a group overwrites the earlier one.
                if (dr[OnlyColumn].ToString().Equals(strOnly, StringComparison.CurrentCultureIgnoreCase))
                {
                    ndr[strCvrtColValue] = strValueColValue.ToString();
                }
                else
                {
                    // On a key change the finished row is added, and a new row starts from this
                    // input row's kept columns and value.
                    endDt.Rows.Add(ndr);
                    ndr = endDt.NewRow();
                    for (int i = 0; i <= ls.Count - 1; i++)
                    {
                        ndr[ls[i].ToString()] = dr[ls[i].ToString()];
                    }
                    strOnly = ndr[OnlyColumn].ToString();
                    ndr[strCvrtColValue] = strValueColValue.ToString();
                }
            }
            // The last group is still pending after the loop and is added here.
            endDt.Rows.Add(ndr);
            return endDt;
        }
        #region 是否有每月自抽取排除的日期
        /// <summary>
        /// 是否有每月日期排除的日期
        /// </summary>
        /// <param name="weeks">传入时间</param>
        /// <returns></returns>
        public override string ifdatecount(string weeks, string DBName)
        {
            // Returns "," plus the day part (characters 9 onward) of KaoqinDate when the date is
            // registered with type '2', or "" when it is not. All matched rows share the queried
            // date, so the day part is the same for each.
            string zhoui = "";
            string da = "   select substring( KaoqinDate,9,3) shu from belrator_userkaoqindate where KaoqinDate='" + SqlText(weeks) + "' and type='2'  ";
            System.Data.DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(da).Tables[0];
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    zhoui = ","+dt.Rows[i]["shu"].ToString();
                    
                }
                zhoui = zhoui.Substring(0);
            }
            return zhoui;
        }
        #endregion

        #region 是否有每月自抽取加班的日期
        /// <summary>
        /// 是否有每月日期加班的日期
        /// </summary>
        /// <param name="weeks">传入时间</param>
        /// <returns></returns>
        public override bool ifdatejiaban(string weeks, string DBName)
        {
            // True when at least one type '1' row exists for exactly this date string. GetWorkDay
            // adds such dates to the working-day count.
            bool zhoui = false;
            string da = "   select COUNT(*) shu from belrator_userkaoqindate where KaoqinDate='" + SqlText(weeks) + "' and type='1'  ";
            System.Data.DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(da).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() == "0")
                {
                    zhoui = false;
                }
                else
                {
                    zhoui = true;
                }
            }
            return zhoui;
        }
        #endregion

        #region 获取所有人员
        /// <summary>
        /// 获取所有人员
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetUserDataTable(string DBName)
        {
            // Returns users with a non-empty LoginID whose deleted flag is 0.
            string sql = "select LoginID,LoginName  from Belrator_User where LoginID<>'' and deleted=0";
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        #endregion
        #region 获取外勤照片Url
        /// <summary>
        /// 获取外勤照片
        /// </summary>
        /// <param name="bdate"></param>
        /// <param name="edate"></param>
        /// <param name="etypeid"></param>
        /// <param name="btypeid"></param>
        /// <param name="imagetype"></param>
        /// <param name="chk1"></param>
        public override System.Data.DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1, string DBName)
        {
            // Filters are appended only when given. Each date bound compares the first 10
            // characters of billdate (SUBSTRING from 0 with length 11) as text, and both bounds
            // are inclusive.
            string where = "";//用于记录筛选条件的语句
            if (!string.IsNullOrEmpty(bdate))//开始时间条件
            {
                where = string.Format(" and substring(u.billdate,0,11) >='{0}'", SqlText(bdate));
            }
            if (!string.IsNullOrEmpty(edate))//结束时间条件
            {
                where += string.Format(" and substring(u.billdate,0,11) <= '{0}'", SqlText(edate));
            }
            if (!string.IsNullOrEmpty(btypeid))
            {
                where += string.Format(" and u.Btypeid='{0}' ", SqlText(btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                where += string.Format(" and e.ETypeID_ ='{0}' ", SqlText(etypeid));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                where += string.Format(" and l.ImageTypeID='{0}' ", SqlText(imagetype));
            }

            string sqlurl = string.Empty;
            if ((chk1 == "a"))
            {
                // Returns one ImgIn per image-list row. The user's deleted and stopped conditions
                // sit in the ON clause, so they only blank the user columns; they remove rows only
                // when the etypeid filter on e.ETypeID_ is present.
                sqlurl = string.Format(@"SELECT l.ImgIn FROM Belrator_UpLoadImage u 
                      LEFT JOIN Belrator_UpLoadImage_list l  on l.BillId=u.BillId  
                      left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  
                      and e.isstop!='1' where 1=1  {0}  and u.deleted!='1' ", where);
            }
            else
            {
                sqlurl = string.Format(@"SELECT l.ImgIn FROM Belrator_UpLoadImage u 
                      LEFT JOIN Belrator_UpLoadImage_list l  on l.BillId=u.BillId  
                      left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  
                      and e.isstop!='1' where 1=1  {0}  and u.deleted!='1' ", where);
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlurl).Tables[0];
        }
        #endregion
    }
}
