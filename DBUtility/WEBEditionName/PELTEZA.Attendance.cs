/*
 * Builds attendance reports from SQL Server tables, sending every query through
 * SQLDBManger.getDbHelper(DBName) and passing filter values through SqlText before they are
 * concatenated into the SQL. The monthly grid first queries every user for every day.
 * GetCrossTable then pivots that result into one row per employee, and each past day is marked
 * from its sign-in and sign-out states. The rows are written into a uniquely named work table, one
 * page is read back, and the table is dropped. Working days come from the weekday list in
 * belrator_userkaoqinset, adjusted per date by belrator_userkaoqindate rows of type '1' (added)
 * and type '2' (removed). The other reports read Belrator_Signing rows or uploaded images, and the
 * paged methods treat page as the number of rows to skip.
 */
using System;
using System.Data;
using System.Threading;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using DBUtility.DBManager;
using System.Collections;
using Model;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class PELTEZA : BaseWEBEditionName
    {
        #region 考勤统计
        /// <summary>
        /// Returns one page of per-employee monthly summary rows and sets count to the number of
        /// employees in the grid. month must be "yyyy-MM", because it is split and parsed below; a
        /// null or empty month throws there. employeeid, when given, limits the grid to that login.
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {
            DataTable dt = new DataTable();
            DataTable dt4 = new DataTable();
            string mydays = "";
            string daysi = "";
            string select = "";
            string employees = "";
            string managelogin = "";
            #region chaxun
            if (!string.IsNullOrEmpty(employeeid))
            {
                // Placed as {1} in the outer WHERE of the grid query, so it removes other users'
                // rows after the per-day join rather than inside it.
                managelogin = " AND a.LoginID='" + SqlText(employeeid) + "' ";
            }
            #endregion

            string sql5 = "";
            if (!string.IsNullOrEmpty(month))
            {
                // In SQL Server, substring(date,0,8) yields the first seven characters, so
                // '2024-05-07' is compared as '2024-05'. The fragment is placed as {0} into all
                // four inner selects, so only that month's punches are joined.
                sql5 = sql5 + " and substring(belrator_userkaoqin.date,0,8)='" + SqlText(month) + "' ";
            }
            // With "2024-05", i is the year 2024 and j is the month 5; a value without '-' makes
            // bl[1] fail.
            string[] bl = month.ToString().Split('-');
            int i = int.Parse(bl[0]);
            int j = int.Parse(bl[1]);
            // The day count comes from the current UI culture's calendar; for "2024-02" on the
            // Gregorian calendar it is 29. The count drives the CASE branches, the day list, the
            // work table columns and the day loop below.
            int a = Thread.CurrentThread.CurrentUICulture.Calendar.GetDaysInMonth(i, j);
            // The three fragments add days 29 to a to the CASE, to the generated day list and to
            // the insert column list. For a 28-day month they stay empty, and all three stop at
            // day 28.
            if (a == 30) ///30
            {
                mydays = " WHEN '29' THEN b.time WHEN '30' THEN b.time ";
                daysi = "  union all select  '29' ,0  union all select  '30' ,0   ";
                select = " d29,d30 ";
            }
            else if (a == 29) ///29
            {
                mydays = " WHEN '29' THEN b.time  ";
                daysi = "  union all select  '29' ,0  ";
                select = " d29 ";
            }
            else if (a == 31) ///31
            {
                mydays = " WHEN '29' THEN b.time WHEN '30' THEN b.time  WHEN '31' THEN b.time ";
                daysi = "  union all select  '29' ,0  union all select  '30' ,0   union all select  '31' ,0  ";
                select = " d29,d30,d31 ";
            }
            DataTable dt3 = new DataTable();
            StringBuilder sb1 = new StringBuilder();
            //查询考勤所有人
            sb1.Append("  SELECT qweek,CASE a.days WHEN '01' THEN b.time WHEN '02' THEN b.time WHEN '03' THEN b.time WHEN '04' THEN b.time WHEN '05' THEN b.time WHEN '06' THEN b.time WHEN '07' THEN b.time  ");
            sb1.Append(" WHEN '08' THEN b.time  WHEN '09' THEN b.time WHEN '10' THEN b.time WHEN '11' THEN b.time WHEN '12' THEN b.time WHEN '13' THEN b.time WHEN '14' THEN b.time WHEN '15' THEN b.time  ");
            sb1.Append(" WHEN '16' THEN b.time WHEN '17' THEN b.time WHEN '18' THEN b.time WHEN '19' THEN b.time  WHEN '20' THEN b.time ");
            sb1.Append(" WHEN '21' THEN b.time WHEN '22' THEN b.time WHEN '23' THEN b.time WHEN '24' THEN b.time WHEN '25' THEN b.time WHEN '26' THEN b.time ");
            sb1.Append("  WHEN '27' THEN b.time WHEN '28' THEN b.time   " + mydays);
            sb1.Append(" ELSE '0.00' end times,a .LoginID EmployeeID,a.LoginName EmployeeName,a.days ");
            // Cross-joining each user whose Deleted is not '1' with the day list gives one row per
            // user per day, even for days without punches. Users whose Deleted is NULL also drop
            // out, because != against NULL is not true.
            sb1.Append(" FROM  (select gg.LoginID,gg.LoginName, aa.* from  belrator_user  gg , ( ");//全部查询用户
            sb1.Append("  select '01' [days],0 [times] union all select '02' ,0  ");
            sb1.Append(" union all  select   '03' ,0  union all  select  '04' ,0 ");
            sb1.Append(" union all  select  '05' ,0    union all  select  '06' ,0 ");
            sb1.Append(" union all  select  '07' ,0  union all select  '08' ,0 ");
            sb1.Append(" union all  select  '09' ,0  union all  select  '10' ,0 ");
            sb1.Append(" union all  select  '11' ,0  union all  select  '12' ,0   union all ");
            sb1.Append(" select  '13' ,0  union all  select  '14' ,0 union all select  '15' ,0   union all ");
            sb1.Append(" select  '16' ,0  union all  select  '17' ,0  union all  select  '18' ,0   union all ");
            sb1.Append(" select  '19' ,0  union all select  '20' ,0  union all  select  '21' ,0    union all  ");
            sb1.Append(" select  '22' ,0   union all  select  '23' ,0  union all  select  '24' ,0 union all ");
            sb1.Append(" select  '25' ,0   union all  select  '26' ,0  union all  select  '27' ,0  union all ");
            sb1.Append(" select  '28' ,0    " + daysi);//  特例29、30、31
            // Subquery b turns each user's punches into "inState,inTimer;outState,outTimer", with
            // '2' for a missing state and '0' for a missing timer. ff unions sign-in rows
            // (signtype 1) with their matching sign-out and sign-out rows (signtype 2) with their
            // matching sign-in. UNION then collapses a day that has both punches into one row and
            // keeps one-sided days. A lone sign-in in state 0 gives "0,<in time>;2,0". The day key
            // is substring(date,9,3), so '2024-05-07' gives '07'.
            sb1.AppendFormat(" )aa where gg.Deleted!='1')a left join (select Belrator_User.LoginID EmployeeID,loginname EmployeeName, substring(date,9,3) days,   \r\n                           REPLACE(qweek,'星期','周') qweek ,cast( isnull(ff.SignInState,'2') as varchar(500))+','+isnull(SignInTimer,'0')+';'+ cast(ISNULL( ff.SignOutState,'2') as varchar(500))+','+isnull(ff.SignOutTimer,'0')   time       \r\n                          from Belrator_User     \r\n                          left JOIN (   \r\n\t                        select belrator_userkaoqin.LoginID,belrator_userkaoqin.date, '1' SignIn,isnull(state,'0') SignInState,\r\n\t                        signtimer SignInTimer,say SignInSay \r\n\t                        ,signoutdt. SignOut,signoutdt.SignOutState,signoutdt.SignOutTimer,signoutdt.SignOutSay ,\r\n\t                        belrator_userkaoqin.Address as QInAddress\r\n\t                        ,belrator_userkaoqin.Image1 as QInImage,\r\n\t                        belrator_userkaoqin.Week as QWeek,\r\n\t                        belrator_userkaoqin.Date as QDate \r\n\t                        ,QOutAddress,QOutImage\r\n\t                        from belrator_userkaoqin \r\n\t                        left join (select LoginID,date, '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay\r\n\t                        ,Address as QOutAddress,Image1 as QOutImage from  belrator_userkaoqin \r\n\t                        where signtype=2  {0} \r\n\t                        )signoutdt on signoutdt.LoginID=belrator_userkaoqin.LoginID   and  \r\n\t                        signoutdt.date=belrator_userkaoqin.date   where signtype=1 {0}  \r\n\t                        union  \r\n\t                        select belrator_userkaoqin.LoginID,belrator_userkaoqin.date,signindt. SignIn,signindt.SignInState,signindt.SignInTimer,signindt.SignInSay  \r\n\t                        , '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay ,\r\n\t                        QInAddress,QInImage,\r\n\t                        belrator_userkaoqin.Week as QWeek,\r\n\t                        belrator_userkaoqin.Date as QDate,\r\n\t\t                        belrator_userkaoqin.Address as QOutAddress\r\n\t                        ,belrator_userkaoqin.Image1 as QOutImage\r\n\t                        from belrator_userkaoqin  \r\n\t                        left join (select LoginID,date, '1' SignIn ,isnull(state,'0') SignInState ,signtimer SignInTimer ,say SignInSay  \r\n\t\t                        ,Address as QInAddress,Image1 as QInImage from  belrator_userkaoqin \r\n\t\t                        where signtype=1 {0} \r\n\t\t                        )signindt on signindt.LoginID=belrator_userkaoqin.LoginID   and  \r\n\t\t                        signindt.date=belrator_userkaoqin.date   where signtype=2  {0}  \r\n\t\t                        )ff    on ff.LoginID=Belrator_User.LoginID  where Belrator_User.Deleted!='1' \r\n                                 )b on b.days=a.days  and a.LoginID=b.EmployeeID     where 1=1  {1}  \r\n                            group by a.LoginName,a.LoginID,a.days,b.time,qweek  ", sql5, managelogin);
            dt = SQLDBManger.getDbHelper(DBName).Query(sb1.ToString()).Tables[0];
            // The sort is required because GetCrossTable opens a new output row whenever
            // EmployeeID differs from the previous input row. Unsorted input would split one
            // employee across several rows.
            dt.DefaultView.Sort = "EmployeeID";
            dt = dt.DefaultView.ToTable();
            // dt4 keeps qweek, EmployeeID and EmployeeName and adds one column per day, named
            // "01".."31". Each day cell holds the punch string, or "" where times was NULL.
            dt4 = GetCrossTable(dt, "EmployeeID", "days", "times");
            //指定月考勤总数
            //考勤
            StringBuilder sb = new StringBuilder();
            // A fresh GUID name keeps concurrent calls from sharing a work table. The sysobjects
            // count only finds an existing table of the same name.
            string attTable = "attendance_" + Guid.NewGuid().ToString("N");
            string sql1 = "Select Count(*) From sysobjects where name='" + attTable + "'";
            string NameorPrice = SQLDBManger.getDbHelper(DBName).sqltoname(sql1, 0);
            // Each call builds its own work table with a unique name, with this month's day
            // columns, and drops it after reading.
            if (NameorPrice == "1")
            {
                sb = new StringBuilder();
                sb.Append(" drop table " + attTable + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(sb.ToString());
            }
            sb = new StringBuilder();
            // The table gets columns d1..dN for the month length plus the summary columns. All of
            // them are nvarchar, so the counters are stored as text.
            sb.Append(" CREATE TABLE " + attTable + "( ");
            sb.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sb.Append(" [EmployeeID] [nvarchar](150),");
            sb.Append(" [UserName] [nvarchar](150),");
            for (int m = 1; m <= a; m++)
            {
                sb.Append(" [d" + m + "] [nvarchar](150),");
            }
            sb.Append(" [EarlyDays] [nvarchar](150),");
            sb.Append(" [LateDays] [nvarchar](150),");
            sb.Append(" [KGDays] [nvarchar](150),");
            sb.Append(" [LeaveDays] [nvarchar](150),");
            sb.Append(" [WorkDays] [nvarchar](150),");
            sb.Append(" [TravelDays] [nvarchar](150) default '0' );");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
            string sql4 = "  select kaoqinbegintime,kaoqinendtime from belrator_userkaoqinset ";
            DataTable dt1 = SQLDBManger.getDbHelper(DBName).Query(sql4).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                string kaoqinbegintime = dt1.Rows[0]["kaoqinbegintime"].ToString();
                string kaoqinendtime = dt1.Rows[0]["kaoqinendtime"].ToString();
            }
            // Counters per employee: zc counts √ days, zz counts A- days, qq counts missed days in
            // halves, and zochuchai counts P- days plus the × cases noted below.
            for (int k = 0; k < dt4.Rows.Count; k++)
            {
                double zc = 0, zochuchai = 0;
                int dd = 0, zz = 0, zr = 0; double qq = 0;
                // n is turned into a two-digit key such as "05" so that it matches the pivot
                // column names.
                for (int n = 1; n <= a; n++)
                {
                    string days = "";
                    if (n < 10)
                    {
                        days = "0" + n;
                    }
                    else
                    {
                        days = n + "";
                    }
                    // Days listed as type '2' in belrator_userkaoqindate are skipped, so their
                    // cell keeps the raw value from the query. ifdatecount returns "" when there
                    // is no such row, and then the day is processed.
                    if (!ifdatecount(month + "-" + days, DBName).Contains((days)))
                    {
                        // Dates after today are blanked and count nothing. Today itself is
                        // compared as midnight and not greater, so it is still classified.
                        if (new DateTime(i, j, n) > DateTime.Today)
                        {
                            dt4.Rows[k]["" + days + ""] = "";
                        }
                        else
                        {
                            // A cell is "0" when it still holds the column default set in
                            // GetCrossTable, and empty when the day has no punch; either counts as
                            // one full missed day.
                            if (dt4.Rows[k]["" + days + ""].ToString().Trim() == "0" || dt4.Rows[k]["" + days + ""].ToString().Trim() == "")
                            {
                                dt4.Rows[k]["" + days + ""] = "×";
                                qq++;//错误
                            }
                            else
                            {
                                // ss[0] is the sign-in pair and ss[1] the sign-out pair. Only the
                                // state before each comma is used; the timers do not affect the
                                // result. A non-empty cell without ';' is left as it is and counts
                                // nothing.
                                if (dt4.Rows[k]["" + days + ""].ToString().Trim().Contains(";"))
                                {
                                    string[] ss = dt4.Rows[k]["" + days + ""].ToString().Trim().Split(';');
                                    string[] stimer = ss[0].Split(',');
                                    string ztime = stimer[0];
                                    string ztimeother = stimer[1];
                                    string[] xtimer = ss[1].Split(',');
                                    string xtime = xtimer[0];
                                    string xtimerother = xtimer[1];
                                    //考勤类型（0：正常，1：迟到，2：早退，3：旷工，4：未打卡，空没记录)
                                    if (ztime == "0")
                                    {
                                        if (xtime == "0")
                                        {
                                            dt4.Rows[k]["" + days + ""] = "√";
                                            zc++;
                                        }
                                        else if (xtime == "1")
                                        {
                                            dt4.Rows[k]["" + days + ""] = "P-";
                                            zochuchai++;
                                        }
                                        else if (xtime == "2")
                                        {
                                            dt4.Rows[k]["" + days + ""] = "×";
                                            qq += 0.5;//错误
                                        }
                                        else if (xtime == "3")
                                        {
                                            dt4.Rows[k]["" + days + ""] = "×";
                                            qq++;//错误
                                        }
                                    }
                                    else if (ztime == "1")
                                    {
                                        if (xtime == "0")
                                        {
                                            dt4.Rows[k]["" + days + ""] = "A-";
                                            zz++;
                                        }
                                        else if (xtime == "1")
                                        {
                                            dt4.Rows[k]["" + days + ""] = "A-";
                                            zz++;
                                        }
                                        else if (xtime == "2")
                                        {
                                            dt4.Rows[k]["" + days + ""] = "×";
                                            qq += 0.5;//错误
                                        }
                                        else if (xtime == "3")
                                        {
                                            dt4.Rows[k]["" + days + ""] = "×";
                                            qq++;//错误
                                        }
                                    }
                                    else if (ztime == "2")
                                    {
                                        if (xtime == "0")
                                        {
                                            dt4.Rows[k]["" + days + ""] = "×";
                                            qq += 0.5;//错误
                                        }
                                        else if (xtime == "1")
                                        {
                                            dt4.Rows[k]["" + days + ""] = "×";
                                            qq += 0.5;//错误
                                        }
                                        else if (xtime == "2")
                                        {
                                            dt4.Rows[k]["" + days + ""] = "×";
                                            qq++;//错误 
                                        }
                                        else if (xtime == "3")
                                        {
                                            dt4.Rows[k]["" + days + ""] = "×";
                                            zochuchai++;
                                        }
                                    }
                                    else if (ztime == "3")
                                    {
                                        dt4.Rows[k]["" + days + ""] = "×";
                                        zochuchai++;
                                    }
                                }
                            }
                        }
                    }
                }
                // A pivot row with a blank EmployeeID is never inserted, so it is neither counted
                // nor paged.
                if (!(dt4.Rows[k]["EmployeeID"].ToString().Trim() == ""))
                {
                    // employees holds the quoted cells for days 29..a, in the same order as the
                    // select fragment's column names. It stays "" for a 28-day month.
                    if (a == 30)
                    {

                        employees = " '" + dt4.Rows[k]["29"].ToString().Trim() +
                        "','" + dt4.Rows[k]["30"].ToString().Trim() + "'";
                    }
                    else if (a == 29)
                    {
                        employees = " '" + dt4.Rows[k]["29"].ToString().Trim() + "'";

                    }
                    else if (a == 31)
                    {
                        employees = " '" + dt4.Rows[k]["29"].ToString().Trim() +
                        "','" + dt4.Rows[k]["30"].ToString().Trim() +
                        "','" + dt4.Rows[k]["31"].ToString().Trim() + "'";

                    }
                    sb = new StringBuilder();
                    string day = dt4.Rows[k]["01"].ToString().Trim();
                    // The column list and the value list must have the same length: EmployeeID,
                    // UserName, a day cells, then six summary values.
                    if (string.IsNullOrEmpty(select))
                    {
                        sb.Append(" insert into " + attTable + "(EmployeeID,UserName,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28,EarlyDays,LateDays ,KGDays, LeaveDays, TravelDays,WorkDays) values (");
                    }
                    else
                    {
                        sb.Append(" insert into " + attTable + "(EmployeeID,UserName,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28," + select + ",EarlyDays,LateDays ,KGDays, LeaveDays, TravelDays,WorkDays) values (");
                    }
                    // Only EmployeeID and the name go through SqlText; the day cells are inserted
                    // as they are.
                    sb.Append(" '" + SqlText(dt4.Rows[k]["EmployeeID"].ToString().Trim()) + "','" + SqlText(dt4.Rows[k]["EmployeeName"].ToString().Trim()) + "', ");
                    sb.Append(" '" + dt4.Rows[k]["01"].ToString().Trim() + "','" + dt4.Rows[k]["02"].ToString().Trim() + "', ");
                    sb.Append(" '" + dt4.Rows[k]["03"].ToString().Trim() + "', ");
                    sb.Append(" '" + dt4.Rows[k]["04"].ToString().Trim() + "','" + dt4.Rows[k]["05"].ToString().Trim() + "', ");
                    sb.Append(" '" + dt4.Rows[k]["06"].ToString().Trim() + "','" + dt4.Rows[k]["07"].ToString().Trim() + "', ");
                    sb.Append(" '" + dt4.Rows[k]["08"].ToString().Trim() + "','" + dt4.Rows[k]["09"].ToString().Trim() + "', ");
                    sb.Append(" '" + dt4.Rows[k]["10"].ToString().Trim() + "','" + dt4.Rows[k]["11"].ToString().Trim() + "', ");
                    sb.Append(" '" + dt4.Rows[k]["12"].ToString().Trim() + "','" + dt4.Rows[k]["13"].ToString().Trim() + "', ");
                    sb.Append(" '" + dt4.Rows[k]["14"].ToString().Trim() + "','" + dt4.Rows[k]["15"].ToString().Trim() + "', ");
                    sb.Append(" '" + dt4.Rows[k]["16"].ToString().Trim() + "','" + dt4.Rows[k]["17"].ToString().Trim() + "', ");
                    sb.Append(" '" + dt4.Rows[k]["18"].ToString().Trim() + "','" + dt4.Rows[k]["19"].ToString().Trim() + "', ");
                    sb.Append("  '" + dt4.Rows[k]["20"].ToString().Trim() + "',");
                    sb.Append(" '" + dt4.Rows[k]["21"].ToString().Trim() + "','" + dt4.Rows[k]["22"].ToString().Trim() + "', ");
                    sb.Append(" '" + dt4.Rows[k]["23"].ToString().Trim() + "','" + dt4.Rows[k]["24"].ToString().Trim() + "', ");
                    sb.Append(" '" + dt4.Rows[k]["25"].ToString().Trim() + "','" + dt4.Rows[k]["26"].ToString().Trim() + "', ");
                    if (string.IsNullOrEmpty(employees))
                    {
                        // The summary values land in column order: zochuchai in EarlyDays, zz in
                        // LateDays, qq in KGDays, dd in LeaveDays, zr in TravelDays and zc in
                        // WorkDays. Reordering either list breaks this mapping.
                        sb.Append(" '" + dt4.Rows[k]["27"].ToString().Trim() + "','" + dt4.Rows[k]["28"].ToString().Trim() + "','" + zochuchai + "','" + zz + "','" + qq + "','" + dd + "','" + zr + "' ,'" + zc + "')");
                    }
                    else
                    {
                        sb.Append(" '" + dt4.Rows[k]["27"].ToString().Trim() + "','" + dt4.Rows[k]["28"].ToString().Trim() + "'," + employees + ",'" + zochuchai + "','" + zz + "','" + qq + "','" + dd + "','" + zr + "' ,'" + zc + "')");
                    }
                    //String ExcuteSQL 用来执行数据增、删、改 返回受影响的行数
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
                }
            }
            //过滤工作日
            int count34 = GetWorkDay(month, DBName);
            string sql35 = " select  EmployeeID  from  " + attTable + " ";
            dt3 = SQLDBManger.getDbHelper(DBName).Query(sql35).Tables[0];
            // count is the number of inserted employees, taken before paging.
            count = dt3.Rows.Count;
            // page is the number of rows skipped in EmployeeID order: pagesize 20 with page 40
            // returns rows 41 to 60. Only the summary columns are selected; the d columns stay in
            // the work table.
            sql35 = " select TOP " + pagesize + " EmployeeID,UserName,EarlyDays,LateDays , KGDays, LeaveDays, WorkDays,TravelDays," + count34 + " Days from  " + attTable + "  WHERE EmployeeID NOT IN (SELECT TOP " + page + " EmployeeID FROM " + attTable + " order by EmployeeID) order by EmployeeID  ";
           
            dt3 = SQLDBManger.getDbHelper(DBName).Query(sql35).Tables[0];
            //drop
            sb = new StringBuilder();
            // The table is dropped after the page has been read, so nothing from this call stays
            // in the database when it returns normally.
            sb.Append(" drop table " + attTable + ";");
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
            return dt3;
        }
        public override int GetWorkDay(string DBName)
        {
            // The current month is formatted as "yyyy-MM", the same form GetKaoQianCountList
            // passes in.
            return GetWorkDay(DateTime.Now.ToString("yyyy-MM"), DBName);
        }

        /// <summary>
        /// Counts the attendance days of a "yyyy-MM" month. The weekday setting decides which dates
        /// count, and per-date overrides adjust the result. For May 2024 with Monday to Friday
        /// listed there are 23 weekdays before overrides.
        /// </summary>
        private int GetWorkDay(string month, string DBName)
        {
            int count = 0;
            string oneDay = GetZHOUQI(DBName);
            // "0" from GetZHOUQI means there is no settings row, and the result is 0.
            if (!(oneDay == "0"))
            {
                string[] arr = month.Split('-');
                int qyear = int.Parse(arr[0]);
                string qMonth = arr[1];
                int days = Thread.CurrentThread.CurrentUICulture.Calendar.GetDaysInMonth(qyear, int.Parse(qMonth));
                // A comma-separated weekday list enables the per-day loop. A setting without a
                // comma yields 1 whatever the month.
                if (oneDay.Contains(","))
                {
                    for (int tR = 1; tR <= days; tR++)
                    {
                        string timeGe = "";
                        if (tR < 10)
                        {
                            timeGe = qyear + "-" + qMonth + "-0" + tR;
                        }
                        else
                        {
                            timeGe = qyear + "-" + qMonth + "-" + tR;
                        }
                        // Week returns the weekday name for the date, and ifweeks tests whether
                        // the configured list contains it.
                        string WeekT = Week(timeGe);
                        bool datekaoqin = ifweeks(WeekT, DBName);
                        if (datekaoqin)
                        {
                            // On a listed weekday, the date counts unless a type '2' row exists,
                            // and a type '1' row adds one independently. A listed weekday with a
                            // type '1' row therefore adds 2, and one with both row types adds 1.
                            bool dkong = ifdate(timeGe, DBName);
                            if (!(dkong))
                            {
                                count = count + 1;
                            }
                            bool dtrue = ifdatejiaban(timeGe, DBName);
                            if (dtrue)
                            {
                                count = count + 1;
                            }
                        }
                        else
                        {
                            // An unlisted weekday counts only when a type '1' row exists for the
                            // date.
                            bool dtrue = ifdatejiaban(timeGe, DBName);
                            if (dtrue)
                            {
                                count = count + 1;
                            }
                        }


                    }
                }
                else
                {
                    count = 1;
                }

            }
            return count;
        }
        /// <summary>
        /// True when at least one type '2' row in belrator_userkaoqindate has exactly this
        /// KaoqinDate text, so the date format must match the stored one.
        /// </summary>
        public override bool ifdate(string weeks, string DBName)
        {
            bool iftrue = false;
            string sql35 = "   select COUNT(*) shu from belrator_userkaoqindate where KaoqinDate='" + SqlText(weeks) + "' and type='2'  ";
            DataTable dt3 = SQLDBManger.getDbHelper(DBName).Query(sql35).Tables[0];
            if (dt3.Rows.Count > 0)
            {
                // COUNT(*) returns one row even when nothing matches, and any non-"0" count gives
                // true.
                if (dt3.Rows[0][0].ToString() == "0")
                {
                    iftrue = false;
                }
                else
                {
                    iftrue = true;
                }
            }
            return iftrue;

        }
        /// <summary>
        /// Defaults to true when there is no settings row, so every weekday counts in that case.
        /// Otherwise it is a substring test of the name against the first row's kaoqinweeks text.
        /// </summary>
        public override bool ifweeks(string weeks, string DBName)
        {
            bool iftrue = true;
            string sql35 = "   select kaoqinweeks from belrator_userkaoqinset  ";
            DataTable dt3 = SQLDBManger.getDbHelper(DBName).Query(sql35).Tables[0];
            if (dt3.Rows.Count > 0)
            {
                if (dt3.Rows[0][0].ToString().Contains(weeks))
                {
                    iftrue = true;
                }
                else
                {
                    iftrue = false;
                }
            }
            return iftrue;

        }
        public override string Week(string days)
        {
            string[] weekDaysName = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
            // DayOfWeek puts Sunday at 0, so the array begins with Sunday; "2024-05-01" is a
            // Wednesday, index 3. DateTime.Parse uses the current culture and throws on text it
            // cannot parse.
            int day = Convert.ToInt32(System.DateTime.Parse(days).DayOfWeek);
            return weekDaysName[day];
        }
        //查询设置的周期
        public override string GetZHOUQI(string DBName)
        {
            string days = "0";
            // This reads the same table and column as ifweeks and takes only the first row.
            string sql35 = " select KaoqinWeeks from belrator_userkaoqinset  ";
            DataTable dt3 = SQLDBManger.getDbHelper(DBName).Query(sql35.ToString()).Tables[0];
            if (dt3.Rows.Count > 0)
            {
                days = dt3.Rows[0][0].ToString();
            }
            // Returns "0" when belrator_userkaoqinset has no row; otherwise the raw KaoqinWeeks
            // text.
            return days;
        }
        #endregion

        #region 考勤记录报表
        /// <summary>
        /// 考勤记录报表
        /// </summary>
        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName)
        {
            #region 参数
            // The filter fragments are shared by the count query and by both halves of the paged
            // query.
            string sqlPar = string.Empty;
            //时间
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                // The filter applies only when both bounds are given. CONVERT style 20 yields
                // 'yyyy-mm-dd', compared as text and inclusive at both ends, so '2024-05-01' to
                // '2024-05-31' covers the whole of May.
                sqlPar += " and CONVERT(varchar(10),a.time, 20)  between '" + SqlText(starttime.ToString()) + "' and '" + SqlText(endtime.ToString()) + "' ";
            }
            //人
            if (!string.IsNullOrEmpty(employee))
            {
                sqlPar += " and a.EmployeeID ='" + SqlText(employee) + "'";
            }
            //状态
            if (!string.IsNullOrEmpty(zt))
            {
                sqlPar += " and a.QianType ='" + SqlText(zt) + "'";
            }
            #endregion

            // count is taken from this separate query. Rows are excluded when obligate2 is '1',
            // when either coordinate contains the letter E, or when Address is empty. A NULL in
            // any of these columns also excludes the row, because the comparison is not true.
            string sqlCount = " select b.fullname from Belrator_Signing  a  left join btype b on b.typeID=a .BtypeID where  1=1 " + sqlPar + " and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' AND a.latitude NOT  LIKE '%E%') and a.Address!='' ";
            DataTable dtCount = SQLDBManger.getDbHelper(DBName).Query(sqlCount).Tables[0];
            count = dtCount.Rows.Count;
            // The inner select skips page rows by nub in time desc, EmployeeID order, and the
            // outer one takes pagesize rows. Both filters must stay identical to the count query,
            // or the offset and the total disagree.
            string sql = " select top " + pagesize + " a.*,b.fullname,b.address cusAddress from Belrator_Signing  a  left join btype b on b.typeID=a .BtypeID where nub  not in( select top " + page + " nub from Belrator_Signing a left join btype b on b.typeID=a .BtypeID  where 1=1 " + sqlPar + " and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' AND a.latitude NOT  LIKE '%E%') and a.Address!='' order by time desc,EmployeeID)  " + sqlPar + " and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' AND a.latitude NOT  LIKE '%E%') and a.Address!='' order by time desc,EmployeeID;";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

        }
        #endregion

        #region 考勤统计表
        /// <summary>
        /// 考勤统计表
        /// </summary>
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            #region 参数
            // These filters are applied once, inside the insert that fills the work table.
            string sqlPar = string.Empty;
            //时间
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                // Here time is compared unqualified, with the same inclusive 'yyyy-mm-dd' range as
                // GetAttendanceList.
                sqlPar += " and CONVERT(varchar(10),time, 20)  between '" + SqlText(starttime.ToString()) + "' and '" + SqlText(endtime.ToString()) + "' ";
            }
            //人
            if (!string.IsNullOrEmpty(employee))
            {
                sqlPar += " and EmployeeID='" + SqlText(employee) + "'";
            }

            #endregion
            StringBuilder sb = new StringBuilder();
            string recTable = "recordetale_" + Guid.NewGuid().ToString("N");
            string sql = "Select Count(*) From sysobjects where name='" + recTable + "'";
            string NameorPrice = SQLDBManger.getDbHelper(DBName).sqltoname(sql, 0);
            // Each call builds its own work table with a unique name and drops it after reading.
            if (NameorPrice == "1")
            {
                sb = new StringBuilder();
                sb.Append(" drop table " + recTable + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(sb.ToString());
            }
            sb = new StringBuilder();
            // obligate holds the number of records per employee and day, stored as text, and id
            // receives a NEWID value per row.
            sb.Append(" CREATE TABLE " + recTable + "( ");
            sb.Append(" [id] [nvarchar](150),");
            sb.Append(" [EmployeeID] [nvarchar](150),");
            sb.Append(" [employeename] [nvarchar](150),");
            sb.Append(" [obligate] [nvarchar](150),");
            sb.Append(" [Time] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(sb.ToString());
            // Groups Belrator_Signing by the first ten characters of time and by employee, and
            // counts the records in each group. Unlike GetAttendanceList, only the coordinate
            // filter applies here; obligate2 and Address are not checked.
            string insert = "insert into " + recTable + "(id,employeeid,employeename,obligate,Time) select NEWID() as id, EmployeeID,employeename,COUNT(*) obligate, substring(time,1,10) Time from Belrator_Signing where 1=1 " + sqlPar + " and (longitude NOT LIKE '%E%' AND latitude NOT  LIKE '%E%') group by substring(time,1,10),employeename,EmployeeID order by Time desc,EmployeeID asc";
            // count takes the value ExcueNoQuery returns for the insert, which is one per
            // employee-day group.
            count = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insert);
            // The inner TOP selects the page ids to skip, so page is again a row offset rather
            // than a page index.
            string sql1 = " select top " + pagesize + " EmployeeID,employeename,obligate, substring(time,1,10) Time from " + recTable + "  where id  not in(  select top " + page + " id from " + recTable + "  );";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql1).Tables[0];
            // The work table is dropped once the page has been read.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + recTable + ";");
            return dt;
        }
        #endregion

        #region 每日统计
        /// <summary>
        /// 每日统计
        /// </summary>
        public override DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName)
        {
            // Returns every matching Belrator_Signing row joined to its btype name. employeeid and
            // starttime must not be null, because their Length is read directly; an empty string
            // skips that filter.
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            sb.Append(" select fullname,EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,longitude,latitude,a.Address,Accuracy,SignTimeCount,a.Comment,obligate,obligate1,obligate2,obligate3,obligate4,obligate5,obligate6 ");
            sb.Append(" FROM Belrator_Signing a left join btype b on b.typeid=a.btypeid ");
            sb.Append(" where 1=1 ");
            if (employeeid.Length != 0)
            {
                sb.Append(" and EmployeeID='" + SqlText(employeeid) + "' ");
            }
            if (starttime.Length != 0)
            {
                // Text longer than ten characters must equal time exactly, as in "2024-05-01
                // 08:30". Ten or fewer characters match the date prefix, so "2024-05-01" returns
                // the whole day.
                if (starttime.Length > 10)
                {
                    sb.Append(" and time='" + SqlText(starttime) + "' ");
                }
                else
                {
                    sb.Append(" and substring(time,1,10)='" + SqlText(starttime) + "' ");
                }
            }
            // Rows come grouped by employee, with the newest time first.
            sb.Append(" order by EmployeeID,Time desc   ");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }

        #endregion

        #region 行转列方法
        /// <summary>
        /// Pivots Dt so that each distinct CvrtColumn value becomes a column filled from
        /// ValueColumn. Consecutive rows sharing OnlyColumn become one row. For input rows
        /// (E1,01,a), (E1,02,b), (E2,01,c), E1 gets 01=a and 02=b, while E2 gets 01=c and keeps 02
        /// at "0".
        /// </summary>
        public override DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            ///
            ///将表转换成交叉表
            ///
            ///本表
            ///交叉的标识列，如果这一列的数据了有重复，那么可以多列（末尾列为值列）
            ///要现实在行位置上的列，也就是行列对应的哪一个字段，这个字段现在的值为列的名字
            ///要现实在行列位置上的列，也就是行列对应的哪一个字段，这个字段现在的值为行里面的内容
            ///
            if (Dt == null || Dt.Columns.Count < 3 || Dt.Rows.Count == 0)
            {
                return Dt;
            }

            // Every column except the pivot and value columns is carried over as an identity
            // column, taken from the first input row of each group.
            ArrayList arrExistColumns = new ArrayList();
            for (int i = 0; i <= Dt.Columns.Count - 1; i++)
            {
                if (Dt.Columns[i].ColumnName.ToString() != CvrtColumn & Dt.Columns[i].ColumnName.ToString() != ValueColumn)
                {
                    arrExistColumns.Add(Dt.Columns[i].ColumnName.ToString());
                }
            }

            DataTable newDt = new DataTable();
            for (int i = 0; i <= arrExistColumns.Count - 1; i++)
            {
                newDt.Columns.Add(arrExistColumns[i].ToString());
            }

            // Distinct pivot values become column names in first-seen order, and each new column
            // defaults to "0". DateTime values are named through ToString in the current culture,
            // the same text the row loop produces.
            DataTable distinctDtColumns = Dt.DefaultView.ToTable("dtColumns", true, CvrtColumn);
            for (int i = 0; i <= distinctDtColumns.Rows.Count - 1; i++)
            {
                object objCvrtColumnName = null;
                if (distinctDtColumns.Rows[i][0] is DateTime)
                {
                    objCvrtColumnName = Convert.ToDateTime(distinctDtColumns.Rows[i][0]).ToString().Trim();
                }
                else
                {
                    objCvrtColumnName = distinctDtColumns.Rows[i][0].ToString().Trim();
                }
                newDt.Columns.Add(objCvrtColumnName.ToString());
                newDt.Columns[newDt.Columns.Count - 1].DefaultValue = "0";
            }

            #region 生成第1行
            // The first output row is seeded from input row 0, so OnlyValue starts as the first
            // group's key.
            DataRow objNewRow = newDt.NewRow();
            for (int i = 0; i <= arrExistColumns.Count - 1; i++)
            {
                objNewRow[arrExistColumns[i].ToString()] = Dt.Rows[0][arrExistColumns[i].ToString()];
            }
            string OnlyValue = objNewRow[OnlyColumn].ToString();
            #endregion

            foreach (DataRow rowTemp in Dt.Rows)
            {
                string strCvrtColumnName = rowTemp[CvrtColumn].ToString().Trim();
                string objValue = rowTemp[ValueColumn].ToString();

                // Matching ignores case under the current culture. A repeated pivot value within
                // one group overwrites the earlier cell, so the last row wins.
                if (rowTemp[OnlyColumn].ToString().Equals(OnlyValue, StringComparison.CurrentCultureIgnoreCase))
                {
                    objNewRow[strCvrtColumnName] = objValue.ToString();
                }
                else
                {
                    // When the key changes, the finished row is added and a new one starts from
                    // the current row's identity values and cell. Rows are never looked up again,
                    // which is why the input must be sorted by OnlyColumn.
                    newDt.Rows.Add(objNewRow);
                    objNewRow = newDt.NewRow();
                    for (int j = 0; j <= arrExistColumns.Count - 1; j++)
                    {
                        objNewRow[arrExistColumns[j].ToString()] = rowTemp[arrExistColumns[j].ToString()];
                    }
                    objNewRow[strCvrtColumnName] = objValue.ToString();
                    OnlyValue = objNewRow[OnlyColumn].ToString();
                }
            }

            // The loop only adds a row when the key changes, so the last group is added here.
            newDt.Rows.Add(objNewRow);
            return newDt;
        }
        #endregion

        #region 临时方法-查询指定日期记录
        /// <summary>
        /// Returns "," followed by the day part of a matching type '2' date, such as ",07" for
        /// '2024-05-07'. The caller only tests this result with Contains.
        /// </summary>
        public override string ifdatecount(string weeks, string DBName)
        {
            string en = "";
            string sql35 = "   select substring( KaoqinDate,9,3) shu from belrator_userkaoqindate where KaoqinDate='" + SqlText(weeks) + "' and type='2'  ";
            DataTable dt3 = SQLDBManger.getDbHelper(DBName).Query(sql35).Tables[0];
            if (dt3.Rows.Count > 0)
            {
                for (int i = 0; i < dt3.Rows.Count; i++)
                {
                    // Each pass assigns rather than appends, so only the last row's day remains;
                    // all rows share the same KaoqinDate, so they carry the same day.
                    en = "," + dt3.Rows[i]["shu"].ToString();
                }
                en = en.Substring(0);
            }
            return en;

        }
        #endregion

        #region 临时方法-查询当月每日是否为加班
        /// <summary>
        /// Same count check as ifdate, but for type '1' rows; GetWorkDay uses a true result to add
        /// a day.
        /// </summary>
        public override bool ifdatejiaban(string weeks, string DBName)
        {
            bool iftrue = false;
            string sql35 = "   select COUNT(*) shu from belrator_userkaoqindate where KaoqinDate='" + SqlText(weeks) + "' and type='1'  ";
            DataTable dt3 = SQLDBManger.getDbHelper(DBName).Query(sql35).Tables[0];
            if (dt3.Rows.Count > 0)
            {
                if (dt3.Rows[0][0].ToString() == "0")
                {
                    iftrue = false;
                }
                else
                {
                    iftrue = true;
                }
            }
            return iftrue;

        }
        #endregion

        #region 照片  A1
        /// <summary>
        /// Returns only the ImgIn column of uploads that match the filters and whose deleted flag
        /// is not '1'.
        /// </summary>
        public override DataTable GetPhotoQueryUrl(string bdate, string edate, string etypeid, string btypeid, string imagetype, string chk1,string DBName)
        {

            string sWhere = "";
            if (!string.IsNullOrEmpty(bdate))
            {

                // substring(billdate,0,11) yields the first ten characters, so both bounds compare
                // 'yyyy-mm-dd' text inclusively.
                sWhere = string.Format(" and substring(u.billdate,0,11) >='{0}'", SqlText(bdate));
            }

            if (!string.IsNullOrEmpty(edate))
            {
                sWhere += string.Format(" and substring(u.billdate,0,11) <= '{0}'", SqlText(edate));
            }

            if (!string.IsNullOrEmpty(btypeid))
            {
                sWhere += string.Format(" and u.Btypeid='{0}' ", SqlText(btypeid));
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                // The etypeid test sits in WHERE on the left-joined user, so uploads without a
                // matching active user drop out only when etypeid is given.
                sWhere += string.Format(" and e.ETypeID_ ='{0}' ", SqlText(etypeid));
            }
            if (!string.IsNullOrEmpty(imagetype))
            {
                sWhere += string.Format(" and l.ImageTypeID='{0}' ", SqlText(imagetype));
            }
            // The user's deleted and isstop checks are inside the ON clause, so they only decide
            // whether user columns are filled. An upload without list rows still returns one row
            // with a NULL ImgIn unless the imagetype filter is set.
            string s = string.Format("SELECT l.ImgIn FROM Belrator_UpLoadImage u \r\n                      LEFT JOIN Belrator_UpLoadImage_list l  on l.BillId=u.BillId  \r\n                      left join belrator_user e on e.loginid =u.etypeid and e.deleted!='1' and u.deleted!='1'  \r\n                      and e.isstop!='1' where 1=1  {0}  and u.deleted!='1' ", sWhere);
            return SQLDBManger.getDbHelper(DBName).Query(s).Tables[0];
        }
        #endregion
    }
}
