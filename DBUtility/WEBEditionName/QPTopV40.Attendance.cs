/*
 * Builds and runs SQL Server query text for three jobs: tree browsing of Stock and stype rows,
 * employee and user pickers, and attendance reports. Each method returns a DataTable or a count
 * from the database that DBName selects through SQLDBManger.getDbHelper, and caller values pass
 * through EscapeSqlValue before being spliced into the SQL. Paged methods number rows with
 * ROW_NUMBER or TOP and treat page as a zero-based row offset, so callers pair each page method
 * with the count method that uses the same filters. GetKaoQianCountList pivots per-day sign-in and
 * sign-out data, turns each day into a mark and counters, stores the rows in a uniquely named work
 * table, pages from it and then drops it. GetWorkDay, with ifdate, ifweeks, Week and GetZHOUQI,
 * computes the month's expected attendance days from the attendance settings table.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class QPTopV40 : BaseWEBEditionName
    {
        #region 树

        /// <summary>
        /// Returns one page of the Stock rows that share a parent with the row whose typeid equals
        /// parid, so that row and its siblings. Rows are numbered by typeId and page acts as a
        /// zero-based row offset: page 20 with pagesize 10 keeps NID 21 to 30, which are then
        /// ordered by parid.
        /// </summary>
        public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
        {
            string pagestr;
            // If parid matches no typeid the subquery is empty and so is the page. If several rows
            // share that typeid, the siblings of each are included.
            pagestr = "select * from ( select ROW_NUMBER()over(order by typeId) NID,typeId,parid,soncount,sonnum,FullName,UserCode from Stock " +
                               " where parid in (select parid from Stock  where typeid='" + EscapeSqlValue(parid) + "') ) t where " +
                               " t.NID between " + (page + 1) + " and " + (page + pagesize) + " order by parid";

            return SQLDBManger.getDbHelper(DBName).Query(pagestr).Tables[0];
        }

        /// <summary>
        /// Counts the set GetStoreBack pages through, using the same sibling subquery. A change to
        /// one query's filter must be made in the other as well, or the pager total will not match
        /// the pages.
        /// </summary>
        public override int GetStoreCountBack(string parid, string DBName)
        {
            string strSql = "";

            strSql += "select count(*)  from Stock  where parid in (select parid from Stock  where typeid='" + EscapeSqlValue(parid) + "') ";
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql));
        }

        /// <summary>
        /// Returns a page of stype rows whose deleted is '0'. With no search term it lists the
        /// children of parid, or of 'root' when parid is null or empty. With a search term the
        /// parent condition is replaced, so the LIKE match runs over all branches and keeps only
        /// rows whose sonnum is '0'. The match is on UserCode when selType is "1" and on FullName
        /// for any other selType.
        /// </summary>
        public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid,
            string DBName)
        {
            string strif = "";
            if (string.IsNullOrEmpty(parid))
            {
                strif = " and  parid ='root'";
            }
            else
            {
                strif = " and  parid ='" + EscapeSqlValue(parid) + "'";
            }


            // Assigning strif here, rather than appending to it, is what removes the parent
            // condition while searching.
            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    strif = string.Format("  and UserCode like '%{0}%'  and sonnum='0'", EscapeSqlValue(nameORcode));
                }

                else
                {
                    strif = string.Format("  and FullName like '%{0}%'  and sonnum='0'", EscapeSqlValue(nameORcode));
                }
            }

            // {0} receives the condition built above. Numbering is by typeId and page is a row
            // offset: page 0 with pagesize 15 returns NID 1 to 15.
            string pagestr = string.Format("select * from " +
                                           "                                    (select ROW_NUMBER()over(order by typeId) NID,typeId,parid," +
                                           "                                     soncount,sonnum,FullName,UserCode from stype" +
                                           "                                     where deleted='0' {0} ) t where NID between " + (page + 1) + " and " + (page + pagesize) + "order by parid ", strif);

            return SQLDBManger.getDbHelper(DBName).Query(pagestr).Tables[0];
        }

        /// <summary>
        /// Counts the rows GetBranch would page through. The parent and search conditions are built
        /// in the same way, so the two methods must change together for the pager total to match.
        /// </summary>
        public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
        {
            #region 字段

            string strSql = "";

            #endregion

            string strif = "";
            if (string.IsNullOrEmpty(parid))
            {
                strif = " and  parid ='root'";
            }
            else
            {
                strif = " and  parid ='" + EscapeSqlValue(parid) + "'";
            }

            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    strif = " and  usercode like '%" + EscapeSqlValue(nameORcode) + "%' and sonnum='0'";
                }
                else
                {
                    strif = " and  fullname like '%" + EscapeSqlValue(nameORcode) + "%' and sonnum='0'";
                }
            }


            // The '1=1' lets strif start with ' and' whichever branch built it.
            strSql += "select count(*)  from stype   where 1=1 and deleted='0'" + strif + " ";
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql));
        }

        /// <summary>
        /// Uses the same sibling paging as GetStoreBack but over stype. There is no deleted
        /// condition here, unlike GetBranch, so rows are returned whatever their deleted value.
        /// </summary>
        public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
        {
            string pagestr;
            pagestr = "select * from ( select ROW_NUMBER()over(order by typeId) NID,typeId,parid,soncount,sonnum,FullName,UserCode from stype " +
                               " where parid in (select parid from stype  where typeid='" + EscapeSqlValue(parid) + "') ) t where " +
                               " t.NID between " + (page + 1) + " and " + (page + pagesize) + " order by parid";

            return SQLDBManger.getDbHelper(DBName).Query(pagestr).Tables[0];

        }

        /// <summary>
        /// Counts the sibling set that GetBranchBack pages through, with the same subquery and
        /// likewise no deleted condition.
        /// </summary>
        public override int GetBranchCountBack(string parid, string DBName)
        {
            string strSql = "";

            strSql += "select count(*)  from stype  where parid in (select parid from stype  where typeid='" + EscapeSqlValue(parid) + "') ";
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql));

        }
        #endregion
        #region 员工表格
        /// <summary>
        ///  员工表格
        /// </summary>
        /// <param name="aSel">搜索类型   0编号  1姓名</param>
        /// <param name="aCondition">搜索条件</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetEmployeeList(string aSel, string aCondition,string parid, string DBName)
        {
            // The parent condition defaults to '00000' when parid is null or empty. A non-empty
            // aCondition with aSel "0" (usercode) or "1" (fullname) then replaces it, so the
            // search covers every employee regardless of parent. Any other aSel keeps the parent
            // condition and ignores aCondition.
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(parid))
            {
                if (parid.Length!=0)
                {
                    strWhere = " and parid='" + EscapeSqlValue(parid) + "' ";
                }
            }
            else
            {
                strWhere = " and parid='00000' ";
            }

            if (aSel == "0" && aCondition != "")
            {
                strWhere = " and  usercode like '%" + EscapeSqlValue(aCondition) + "%' ";
            }
            else if (aSel == "1" && aCondition != "")
            {
                strWhere = " and  fullname like '%" + EscapeSqlValue(aCondition) + "%' ";
            }

            // Returns every matching employee at once, sorted by usercode, with no paging.
            string sql = " select typeId, ParId, Sonnum, Soncount, UserCode, FullName , comment" +
                             " from employee where 1=1  " + strWhere + " order by usercode";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 审批人表格
        /// </summary>
        /// <param name="aSel">搜索类型   0编号  1姓名</param>
        /// <param name="aCondition">搜索条件</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
        {
            // Only employees that appear in LOGINUSER (joined on ETYPEID) and have DELETED 0 are
            // returned. aSel "0" matches USERCODE and "1" matches FULLNAME; any other value
            // applies no search. With aSel set, an empty aCondition becomes LIKE '%%', which
            // matches every non-null value.
            string strSql = string.Empty;

            if (aSel == "0")
            {
                strSql += " AND  USERCODE LIKE '%" + EscapeSqlValue(aCondition) + "%' ";
            }
            else if (aSel == "1")
            {
                strSql += " AND  FULLNAME LIKE '%" + EscapeSqlValue(aCondition) + "%' ";
            }

            string StrSql = " SELECT ETYPEID TYPEID,C.FULLNAME,COMMENT,C.USERCODE FROM LOGINUSER B,EMPLOYEE C " +
                            "  WHERE C.TYPEID=B.ETYPEID AND C.DELETED=0" +
                            " " + strSql + "";
            return SQLDBManger.getDbHelper(DBName).Query(StrSql).Tables[0];
        }
        /// <summary>
        ///  应用用户表格
        /// </summary>
        /// <param name="aSel">搜索类型   0编号  1姓名</param>
        /// <param name="aCondition">搜索条件</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
        {
            // aSel "0" searches LoginID and "1" searches LoginName. The fixed part of the query
            // keeps users that are neither stopped nor deleted and have a non-empty LoginID.
            // LoginID and LoginName are also returned as usercode and fullname, with sonnum fixed
            // at '0'.
            string strSql = string.Empty;

            if (aSel == "0")
            {
                strSql += " and  LoginID like '%" + EscapeSqlValue(aCondition) + "%' ";
            }
            else if (aSel == "1")
            {
                strSql += " and  LoginName like '%" + EscapeSqlValue(aCondition) + "%' ";
            }
            string StrSql = "" +
                  "  select '0' sonnum,LoginID,LoginID usercode,LoginName fullname,TypeID_,FullName,ETypeID_,EFullName,IsStop,Deleted from Belrator_User where IsStop='0' and Deleted='0' " +
                  "  and LoginID!=''  "
                     + strSql;

            // strWhere is appended exactly as given after the search condition, so it must begin
            // with its own ' and'. A null strWhere passes this check and is appended as empty
            // text.
            if (strWhere != "")
            {
                StrSql += strWhere ?? "";
            }
            return SQLDBManger.getDbHelper(DBName).Query(StrSql).Tables[0];
        }

        #endregion

        #region 考勤
        /// <summary>
        /// 统计
        /// </summary>
        /// <param name="month">月份:20**-05</param>
        /// <param name="employeeid">员工编号 空为查询全部</param>
        /// <param name="pagesize">每页大小</param>
        /// <param name="page">页码</param>
        /// <param name="count">总记录数</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page,
            ref int count, string DBName)
        {
            DataTable dt = new DataTable();

            // selectBiaoDues3, k1 and tableliename1 hold the SQL pieces for days 29 to 31 and are
            // filled below from the month length. All three stay empty for a 28-day month.
            // selectBiaoDues4 is rebuilt for each employee in the insert loop.
            string selectBiaoDues3 = "";
            string selectBiaoDues4 = "";

            string k1 = "";

                string tableliename1 = "";
            string where = "";
            string where1 = "";
                // where limits the final pivot input to one LoginID. where1 limits both the
                // sign-in and sign-out subqueries to the requested month.
                if (!string.IsNullOrEmpty(employeeid))
                {
                where = " AND a.LoginID='" + EscapeSqlValue(employeeid) + "' ";
            }

            if (!string.IsNullOrEmpty(month))
            {
                // In SQL Server, SUBSTRING with start 0 and length 8 yields the first seven
                // characters, so '2017-05-04' gives '2017-05', which is compared with month.
                where1 += " and substring(belrator_userkaoqin.date,0,8)='" + EscapeSqlValue(month) + "' ";
            }

           
                // month must be in 'yyyy-MM' form: a null or empty month makes this split or
                // int.Parse throw before any SQL runs. d is the month length from the UI culture's
                // calendar; with the Gregorian calendar, 2024-02 gives 29.
                string[] aa = month.ToString().Split('-');
                int y = int.Parse(aa[0]);
                int m = int.Parse(aa[1]);
                int d = System.Threading.Thread.CurrentThread.CurrentUICulture.Calendar.GetDaysInMonth(y, m);
                // For 29, 30 or 31 days, this adds the extra CASE branches, the extra rows of the
                // day list and the extra column names for the insert. A 28-day month leaves all
                // three empty.
                if (d == 30)
                {
                    selectBiaoDues3 =
                        " WHEN '29' THEN b.time WHEN '30' THEN b.time ";
                k1 = " union all select  '29' ,0  union all select  '30' ,0   ";
                tableliename1 = " d29,d30 ";
                }
                else if (d == 29)
                {
                    selectBiaoDues3 =
                        " WHEN '29' THEN b.time  ";
                  k1 = " union all select  '29' ,0  ";
                tableliename1 = " d29 ";
                }
                else if (d == 31)
                {
                    selectBiaoDues3 =
                       " WHEN '29' THEN b.time WHEN '30' THEN b.time  WHEN '31' THEN b.time ";

                    k1 = " union all select  '29' ,0  union all select  '30' ,0   union all select  '31' ,0  ";



               tableliename1 = " d29,d30,d31 ";
                }

                DataTable dtt = new DataTable();
                StringBuilder strSql = new StringBuilder();
                // Cross joins every user whose Deleted is not '1' with a day list of '01' to '28'
                // plus k1. It then left joins each user's per-day text, built as
                // 'inState,inTimer;outState,outTimer', on the day taken by substring(date,9,3).
                // Missing states become '2' and missing timers become '0'. Sign-in rows (signtype
                // 1) and sign-out rows (signtype 2) are paired on LoginID and date in both
                // directions and combined with UNION, so a day with only one of them still yields
                // a row. Grouping removes duplicate rows.
                strSql.Append(" " +
                               "  SELECT qweek,CASE a.days WHEN '01' THEN b.time WHEN '02' THEN b.time WHEN '03' THEN b.time WHEN '04' THEN b.time " +
                               "WHEN '05' THEN b.time WHEN '06' THEN b.time WHEN '07' THEN b.time  "
                               + " WHEN '08' THEN b.time  WHEN '09' THEN b.time WHEN '10' THEN b.time WHEN '11' THEN b.time WHEN '12' THEN b.time " +
                               "WHEN '13' THEN b.time WHEN '14' THEN b.time WHEN '15' THEN b.time  "
                               + " WHEN '16' THEN b.time WHEN '17' THEN b.time WHEN '18' THEN b.time WHEN '19' THEN b.time  WHEN '20' THEN b.time "
                               + " WHEN '21' THEN b.time WHEN '22' THEN b.time WHEN '23' THEN b.time WHEN '24' THEN b.time WHEN '25' THEN b.time " +
                               "WHEN '26' THEN b.time "
                               + "  WHEN '27' THEN b.time WHEN '28' THEN b.time   " + selectBiaoDues3 + " " +
                               " ELSE '0.00' end times,a .LoginID EmployeeID,a.LoginName EmployeeName,a.days " +
                               " FROM  (select gg.LoginID,gg.LoginName, aa.* from  belrator_user  gg ,(" +
                               "  select '01' [days],0 [times] union all select '02' ,0 "
                               + " union all  select   '03' ,0  union all  select  '04' ,0"
                               + " union all  select  '05' ,0    union all  select  '06' ,0"
                               + " union all  select  '07' ,0  union all select  '08' ,0"
                               + " union all  select  '09' ,0  union all  select  '10' ,0"
                               + " union all  select  '11' ,0  union all  select  '12' ,0  "
                               + " union all "
                               + " select  '13' ,0  union all  select  '14' ,0 union all select  '15' ,0  "
                               + " union all "
                               + " select  '16' ,0  union all  select  '17' ,0  union all  select  '18' ,0  "
                               + " union all "
                               + " select  '19' ,0  union all select  '20' ,0  union all  select  '21' ,0   "
                               + " union all  "
                               + " select  '22' ,0   union all  select  '23' ,0  union all  select  '24' ,0"
                               + " union all "
                               + " select  '25' ,0   union all  select  '26' ,0  union all  select  '27' ,0  union all"
                               + " select  '28' ,0    " + k1 +
                               " )aa where gg.Deleted!='1')a" +
                               " left join (select Belrator_User.LoginID EmployeeID,loginname EmployeeName, substring(date,9,3) days,   " +
                               "                                         REPLACE(qweek,'星期','周') qweek ," +
                               "cast( isnull(ff.SignInState,'2') as varchar(500))+','+isnull(SignInTimer,'0')+';'+ cast(ISNULL( ff.SignOutState,'2') as varchar(500))+','+isnull(ff.SignOutTimer,'0')" +
                               "   time       " +
                               "                                         from Belrator_User     " +
                               "                                         left JOIN (   " +
                               "															select belrator_userkaoqin.LoginID,belrator_userkaoqin.date, '1' SignIn,isnull(state,'0') SignInState,signtimer SignInTimer,say SignInSay " +
                               "															,signoutdt.SignOut,signoutdt.SignOutState,signoutdt.SignOutTimer,signoutdt.SignOutSay ,belrator_userkaoqin.Address as QInAddress,belrator_userkaoqin.Image1 as QInImage,belrator_userkaoqin.Week as QWeek,belrator_userkaoqin.Date as QDate " +
                               "															,QOutAddress,QOutImage" +
                               "															from belrator_userkaoqin " +
                               "															left join (select LoginID,date, '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay" +
                               ",Address as QOutAddress,Image1 as QOutImage from  belrator_userkaoqin " +
                               "															where signtype=2 " + where1 + "" +
                               ")signoutdt on signoutdt.LoginID=belrator_userkaoqin.LoginID   and  " +
                               "															signoutdt.date=belrator_userkaoqin.date" +
                               "															where signtype=1 " + where1 + "" +

                               "															union  " +
                               "															select belrator_userkaoqin.LoginID,belrator_userkaoqin.date,signindt.SignIn,signindt.SignInState,signindt.SignInTimer,signindt.SignInSay" +
                               "														 , '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay,QInAddress,QInImage,belrator_userkaoqin.Week as QWeek,belrator_userkaoqin.Date as QDate" +
                               "																,belrator_userkaoqin.Address as QOutAddress,belrator_userkaoqin.Image1 as QOutImage" +
                               "														from belrator_userkaoqin " +
                               "														left join (select LoginID,date, '1' SignIn ,isnull(state,'0') SignInState ,signtimer SignInTimer ,say SignInSay" +
                               ",Address as QInAddress,Image1 as QInImage from  belrator_userkaoqin " +
                               "														where signtype=1 " + where1 + "" +
                               ")signindt on signindt.LoginID=belrator_userkaoqin.LoginID   and  " +
                               "														signindt.date=belrator_userkaoqin.date" +
                               "                             where signtype=2 " + where1 + "" +
                               "														)ff" +
                               "														on ff.LoginID=Belrator_User.LoginID  where Belrator_User.Deleted!='1' " +
                               " )b on b.days=a.days  and a.LoginID=b.EmployeeID     where 1=1 " + where + " " +
                               "                            group by a.LoginName,a.LoginID,a.days,b.time,qweek   ");
                dtt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
                // GetCrossTable reshapes the rows by EmployeeID, days and times. The loop below
                // reads columns '01' up to the month length, plus EmployeeID and EmployeeName,
                // from its result.
                dt = GetCrossTable(dtt, "EmployeeID", "days", "times");


              

                StringBuilder strSqlX = new StringBuilder();
                // The GUID suffix gives each call its own work table, so concurrent reports on the
                // same database do not mix rows. The sysobjects check drops a table of that name
                // if one already exists.
                string attendanceTable = "attendance_" + Guid.NewGuid().ToString("N");
                String strSqlXIsTable = "Select Count(*) From sysobjects where name='" + attendanceTable + "'";
                if (SQLDBManger.getDbHelper(DBName).sqltoname(strSqlXIsTable, 0) == "1")
                {
                    strSqlX = new StringBuilder();
                    strSqlX.Append(" drop table " + attendanceTable + ";");
                    SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlX.ToString());
                }

                strSqlX = new StringBuilder();
                // The table has an identity Num, the employee columns, one column d1 to dN for
                // each day of the month, and six nvarchar summary columns. Only TravelDays has a
                // default.
                strSqlX.Append(" CREATE TABLE " + attendanceTable + "( ")
                     .Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),")
                     .Append(" [EmployeeID] [nvarchar](150),")
                     .Append(" [UserName] [nvarchar](150),");


                for (int i = 1; i <= d; i++)
                {
                    strSqlX.Append(@" [d" + i + "] [nvarchar](150),");
                }
                strSqlX.Append(" [EarlyDays] [nvarchar](150),")
                     .Append(" [LateDays] [nvarchar](150),")
                     .Append(" [KGDays] [nvarchar](150),")
                     .Append(" [LeaveDays] [nvarchar](150),")
                     .Append(" [WorkDays] [nvarchar](150),")
                     .Append(" [TravelDays] [nvarchar](150) default '0' );");
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqlX.ToString());


                // Each pivoted row is one employee. For each day the cell is rewritten into a mark
                // and one counter may rise. zhengchang counts '√' days, chidao counts 'A-' days,
                // chidaozaotui counts 'P-' days and the state-3 cases, and weiqin counts '×' days
                // in half or whole steps. zaotui and lost are never incremented here, so they are
                // stored as 0.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    double zhengchang = 0;
                    double chidaozaotui = 0;
                    int chidao = 0;
                    int zaotui = 0;
                    int lost = 0;

                    double weiqin = 0;


                    for (int j = 1; j <= d; j++)
                    {
                        // strt is the two-digit day, so 7 becomes '07'. This matches the pivot's
                        // column names and the dd part of the date built from month.
                        string strt = "";
                        if (j < 10)
                        {
                            strt = "0" + j;
                        }
                        else
                        {
                            strt = "" + j;
                        }
                        // When ifdatecount's result for this date contains the day text, the cell
                        // keeps its pivoted value and no counter changes.
                        if (ifdatecount(month + "-" + strt, DBName).Contains(strt))
                        {
                        }
                        else
                        {
                            // Days after today are blanked without counting. This relies on month
                            // plus '-' plus strt forming a date that DateTime.Parse accepts.
                            if (DateTime.Parse(month + "-" + strt) > DateTime.Today)
                            {
                                dt.Rows[i][strt] = "";
                            }
                            else if (dt.Rows[i][strt].ToString().Trim() == "0")
                            {
                                // A cell whose trimmed text is just '0' counts as a whole day in
                                // weiqin.
                                dt.Rows[i][strt] = "×";
                                weiqin++;
                            }


                            else
                            {

                                // Cells without ';' keep their text and are not counted. Otherwise
                                // the text splits into an in part and an out part, each
                                // 'state,timer', and the two states choose the mark. For example,
                                // '1,08:40;0,18:05' gives aStart1 '1' and aEnd1 '0', so the day
                                // becomes 'A-' and chidao rises by one. '0,08:55;2,0' gives '×'
                                // and adds 0.5 to weiqin.
                                if (dt.Rows[i][strt].ToString().Trim().Contains(";"))
                                {
                                    string[] aArame = dt.Rows[i][strt].ToString().Trim().Split(';');
                                    string[] aStart = aArame[0].Split(',');
                                    string aStart1 = aStart[0];
                                    string aStart2 = aStart[1];
                                    string[] aEnd = aArame[1].Split(',');
                                    string aEnd1 = aEnd[0];
                                    string aEnd2 = aEnd[1];
                                    // For in state '0': out '0' gives '√', '1' gives 'P-', '2'
                                    // adds half a day to weiqin and '3' adds a whole day. Any
                                    // other out state leaves the cell and the counters unchanged.
                                    if (aStart1 == "0")
                                    {
                                        if (aEnd1 == "0")
                                        {
                                            dt.Rows[i][strt] = "√"; //正常
                                            zhengchang++;
                                        }
                                        else if (aEnd1 == "1")
                                        {
                                            dt.Rows[i][strt] = "P-";
                                            chidaozaotui++;
                                        }
                                        else if (aEnd1 == "2")
                                        {
                                            dt.Rows[i][strt] = "×"; //未签退
                                            weiqin = weiqin + 0.5;
                                        }
                                        else if (aEnd1 == "3")
                                        {
                                            dt.Rows[i][strt] = "×";
                                            weiqin++;
                                        }
                                    }
                                    else if (aStart1 == "1")
                                    {
                                        // For in state '1': out '0' or '1' gives 'A-', and out '2'
                                        // or '3' adds half or a whole day to weiqin, as above.
                                        if (aEnd1 == "0")
                                        {
                                            dt.Rows[i][strt] = "A-"; //迟到
                                            chidao++;
                                        }
                                        else if (aEnd1 == "1")
                                        {
                                            dt.Rows[i][strt] = "A-"; //迟到
                                            chidao++;
                                        }
                                        else if (aEnd1 == "2")
                                        {
                                            dt.Rows[i][strt] = "×"; //未签退
                                            weiqin = weiqin + 0.5;
                                        }
                                        else if (aEnd1 == "3")
                                        {
                                            dt.Rows[i][strt] = "×";
                                            weiqin++;
                                        }
                                    }
                                    else if (aStart1 == "2")
                                    {
                                        // For in state '2' the mark is always '×'. Out '0' or '1'
                                        // adds half a day and out '2' a whole day to weiqin, while
                                        // out '3' counts chidaozaotui instead.
                                        if (aEnd1 == "0")
                                        {
                                            dt.Rows[i][strt] = "×";
                                            weiqin = weiqin + 0.5;
                                        }
                                        else if (aEnd1 == "1")
                                        {
                                            dt.Rows[i][strt] = "×";
                                            weiqin = weiqin + 0.5;
                                        }
                                        else if (aEnd1 == "2")
                                        {
                                            dt.Rows[i][strt] = "×"; //未签退
                                            weiqin++;
                                        }
                                        else if (aEnd1 == "3")
                                        {
                                            dt.Rows[i][strt] = "×";
                                            chidaozaotui++;
                                        }
                                    }
                                    else if (aStart1 == "3")
                                    {
                                        // For in state '3' the mark is '×' and chidaozaotui rises,
                                        // whatever the out state is.
                                        dt.Rows[i][strt] = "×";
                                        chidaozaotui++;
                                    }

                                }


                            }


                        }
                    }

                    // Only rows with a non-empty EmployeeID are written, so only those are counted
                    // and paged below.
                    if (dt.Rows[i]["EmployeeID"].ToString().Trim() != "")
                    {

                        if (d == 30)
                        {
                            // selectBiaoDues4 carries the values for days 29 to 31 in the same
                            // order as tableliename1. For a 28-day month it stays empty, and the
                            // shorter column list and value list are used instead.
                            selectBiaoDues4 = " '" + dt.Rows[i]["29"].ToString().Trim() + "','" + dt.Rows[i]["30"].ToString().Trim() + "'";
                        }
                        else if (d == 29)
                        {
                            selectBiaoDues4 = " '" + dt.Rows[i]["29"].ToString().Trim() + "'";
                        }
                        else if (d == 31)
                        {
                            selectBiaoDues4 = " '" + dt.Rows[i]["29"].ToString().Trim() + "','" + dt.Rows[i]["30"].ToString().Trim() + "','" + dt.Rows[i]["31"].ToString().Trim() + "'";
                        }

                        strSqlX = new StringBuilder();
                        if (string.IsNullOrEmpty(tableliename1))
                        {
                            strSqlX.Append(" insert into " + attendanceTable + "(EmployeeID,UserName,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28,EarlyDays,LateDays ,KGDays, LeaveDays, TravelDays,WorkDays) values (");
                        }
                        else
                        {
                            strSqlX.Append(" insert into " + attendanceTable + "(EmployeeID,UserName,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28," + tableliename1 + ",EarlyDays,LateDays ,KGDays, LeaveDays, TravelDays,WorkDays) values (");
                        }
                        // Values follow the column list order. The day marks fill d1 to dN, and
                        // the counters land as EarlyDays = chidaozaotui, LateDays = chidao, KGDays
                        // = weiqin, LeaveDays = zaotui, TravelDays = lost and WorkDays =
                        // zhengchang.
                        strSqlX.Append(" '" + EscapeSqlValue(dt.Rows[i]["EmployeeID"].ToString().Trim()) + "','" + EscapeSqlValue(dt.Rows[i]["EmployeeName"].ToString().Trim()) + "', ")
                            .Append(" '" + dt.Rows[i]["01"].ToString().Trim() + "','" + dt.Rows[i]["02"].ToString().Trim() + "', ")
                            .Append(" '" + dt.Rows[i]["03"].ToString().Trim() + "', ")
                            .Append(" '" + dt.Rows[i]["04"].ToString().Trim() + "','" + dt.Rows[i]["05"].ToString().Trim() + "', ")
                            .Append(" '" + dt.Rows[i]["06"].ToString().Trim() + "','" + dt.Rows[i]["07"].ToString().Trim() + "', ")
                            .Append(" '" + dt.Rows[i]["08"].ToString().Trim() + "','" + dt.Rows[i]["09"].ToString().Trim() + "', ")
                            .Append(" '" + dt.Rows[i]["10"].ToString().Trim() + "','" + dt.Rows[i]["11"].ToString().Trim() + "', ")
                            .Append(" '" + dt.Rows[i]["12"].ToString().Trim() + "','" + dt.Rows[i]["13"].ToString().Trim() + "', ")
                            .Append(" '" + dt.Rows[i]["14"].ToString().Trim() + "','" + dt.Rows[i]["15"].ToString().Trim() + "', ")
                            .Append(" '" + dt.Rows[i]["16"].ToString().Trim() + "','" + dt.Rows[i]["17"].ToString().Trim() + "', ")
                            .Append(" '" + dt.Rows[i]["18"].ToString().Trim() + "','" + dt.Rows[i]["19"].ToString().Trim() + "', ")
                            .Append("  '" + dt.Rows[i]["20"].ToString().Trim() + "',")
                            .Append(" '" + dt.Rows[i]["21"].ToString().Trim() + "','" + dt.Rows[i]["22"].ToString().Trim() + "', ")
                            .Append(" '" + dt.Rows[i]["23"].ToString().Trim() + "','" + dt.Rows[i]["24"].ToString().Trim() + "', ")
                            .Append(" '" + dt.Rows[i]["25"].ToString().Trim() + "','" + dt.Rows[i]["26"].ToString().Trim() + "', ");

                        if (string.IsNullOrEmpty(selectBiaoDues4))
                        {
                            // weiqin can be fractional, such as 2.5, which fits because every
                            // summary column is nvarchar.
                            strSqlX.Append(" '" + dt.Rows[i]["27"].ToString().Trim() + "','" + dt.Rows[i]["28"].ToString().Trim() + "','" + chidaozaotui.ToString() + "','" + chidao + "','" + weiqin + "','" + zaotui + "','" + lost + "' ,'" + zhengchang + "')");
                        }
                        else
                        {
                            strSqlX.Append(" '" + dt.Rows[i]["27"].ToString().Trim() + "','" + dt.Rows[i]["28"].ToString().Trim() + "'," + selectBiaoDues4 + ",'" + chidaozaotui.ToString() + "','" + chidao + "','" + weiqin + "','" + zaotui + "','" + lost + "' ,'" + zhengchang + "')");
                        }
                        SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqlX.ToString());
                    }
                }

                // workdate is the same for every employee and is returned as the constant Days
                // column.
                int workdate = GetWorkDay(month, DBName);
                string strSqlCount = " select  EmployeeID  from  " + attendanceTable + " ";
                DataTable dtNumber = SQLDBManger.getDbHelper(DBName).Query(strSqlCount).Tables[0];

                // count is the number of employees written to the work table, not the size of the
                // returned page.
                count = dtNumber.Rows.Count;
                // Rows are numbered by EmployeeID and page is a row offset: page 0 with pagesize
                // 20 returns employees 1 to 20. The per-day columns are not selected, so the
                // result holds only the row number, the identity columns, the summary columns and
                // Days.
                strSqlCount =
                    "   select *  from (select ROW_NUMBER()over(order by EmployeeID) nId, EmployeeID,UserName,EarlyDays,LateDays , KGDays, LeaveDays, WorkDays,TravelDays," +
                    workdate + " Days from  " + attendanceTable + "  "
                    + " )  t where  t.nId between " + (page + 1) + " and " + (page + pagesize) + "";
                dtNumber = SQLDBManger.getDbHelper(DBName).Query(strSqlCount).Tables[0];

                strSqlX = new StringBuilder();
                strSqlX.Append(" drop table " + attendanceTable + ";");
                // The work table is dropped before returning; it lives only for the length of this
                // call.
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqlX.ToString());
           
           
            return dtNumber;
        }
        /// <summary>
        /// 得到考勤天数
        /// </summary>
        /// <returns></returns>
        public override int GetWorkDay(string DBName)
        {
            // Uses the current month, formatted as the 'yyyy-MM' text that the private overload
            // splits.
            return GetWorkDay(DateTime.Now.ToString("yyyy-MM"), DBName);
        }

        /// <summary>
        /// Counts the expected attendance days in month, and the result is 0 when GetZHOUQI returns
        /// '0'. If the setting contains a comma, each date is checked. A day whose label ifweeks
        /// accepts adds one unless ifdate finds it with type '2', and adds one more when
        /// ifdatejiaban is true; any other day adds one only when ifdatejiaban is true. If the
        /// setting has no comma, each day sets the count to 1, so the result is 1.
        /// </summary>
        private int GetWorkDay(string month, string DBName)
        {
            int number1 = 0;
            string zhouqishu = GetZHOUQI(DBName);
            if (zhouqishu != "0")
            {

                string[] aArame = month.Split('-');
                int y = int.Parse(aArame[0]);
                string m = aArame[1];
                int d = System.Threading.Thread.CurrentThread.CurrentUICulture.Calendar.GetDaysInMonth(y, int.Parse(m));
                // For example, a comma-separated setting of five weekday labels, in a month with
                // 22 such days of which one is in the type '2' list and none passes ifdatejiaban,
                // gives 21.
                for (int i = 1; i <= d; i++)
                {
                    if (zhouqishu.Contains(","))
                    {
                        string days = "";
                        if (i < 10)
                        {
                            days = y + "-" + m + "-0" + i;
                        }
                        else
                        {
                            days = y + "-" + m + "-" + i;
                        }
                        // ifweeks and ifdate each run a query for every date, and ifweeks re-reads
                        // the settings row each time.
                        string weeks = Week(days);
                        if (ifweeks(weeks, DBName) == true)
                        {
                            if (ifdate(days, DBName) == false)
                            {
                                number1 = number1 + 1;
                                
                            }
                            if (ifdatejiaban(days, DBName))
                            {
                                number1 = number1 + 1;
                                
                            }
                        }
                        else if (ifdatejiaban(days, DBName))
                        {
                            number1 = number1 + 1;
                        }


                        
                    }
                    else
                    {
                            number1 = 1;
                        }
                }
            }

            return number1;

        }
        /// <summary>
        /// 带入时间 验证是否是公休
        /// </summary>
        /// <param name="weeks">带入时间</param>
        /// <returns>true为公休</returns>
        public override bool ifdate(string weeks, string DBName)
        {
            // COUNT(*) returns one row, so the result is true exactly when at least one row with
            // this KaoqinDate text and type '2' exists. The text is compared as stored, as in
            // '2017-05-01'.
            bool flag = false;
            string strSql = "   select COUNT(*) shu from belrator_userkaoqindate where KaoqinDate='" + EscapeSqlValue(weeks) + "' and type='2'  ";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() == "0")
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }

            }
            return flag;
        }
        /// <summary>
        /// 带入时间 验证时间是否在一星期内的工作日
        /// </summary>
        /// <param name="weeks">带入时间</param>
        /// <returns></returns>
        public override bool ifweeks(string weeks, string DBName)
        {
            // With no settings row, every label counts as a working day. Otherwise this is a
            // substring test on the first row's kaoqinweeks text, so '周一' is found in a value such
            // as '周一,周二'.
            bool flag = true;
            string strSql = "   select kaoqinweeks from belrator_userkaoqinset  ";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString().Contains(weeks))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }
        /// <summary>
        /// 得到天所对应的星期  周日为起始计算
        /// </summary>
        /// <param name="days">需要计算的天 格式为2012-02-12</param>
        /// <returns>返回星期如 周一</returns>
        public override string Week(string days)
        {
            // DayOfWeek numbers Sunday as 0, which indexes this array. days must be text that
            // DateTime.Parse accepts, or the call throws.
            string[] WeekDays = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
            int j = Convert.ToInt32(DateTime.Parse(days).DayOfWeek);
            return WeekDays[j];
        }
        /// <summary>
        /// 得到考勤周期 
        /// </summary>
        /// <returns>考勤周期</returns>
        public override string GetZHOUQI(string DBName)
        {
            // Reads the same KaoqinWeeks column that ifweeks tests. It returns '0' when the
            // settings table is empty, which GetWorkDay treats as no attendance days.
            string zhouqi = "0";
            string strSql = " select KaoqinWeeks from belrator_userkaoqinset  ";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                zhouqi = dt.Rows[0][0].ToString();
            }
            return zhouqi;
        }

        /// <summary>
        ///  考勤查询
        /// </summary>
        /// <param name="starttime">开始时间   2017-01-04</param>
        /// <param name="endtime">结束时间   2017-01-04</param>
        /// <param name="employee">账户</param>
        /// <param name="zt">类型  1签到  2签退</param>
        /// <param name="pagesize">每页大小</param>
        /// <param name="page">页面</param>
        /// <param name="count">总数量</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName)
        {

            // The range applies only when both dates are given. CONVERT style 20 to varchar(10)
            // gives 'yyyy-mm-dd', so the inclusive BETWEEN works on whole days: '2017-01-04' to
            // '2017-01-04' returns that single day.
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                strWhere += " and CONVERT(varchar(10),a.time, 20)  between '" + EscapeSqlValue(starttime) + "' and '" + EscapeSqlValue(endtime) + "' ";
            }
            if (!string.IsNullOrEmpty(employee))
            {
                strWhere += " and a.EmployeeID ='" + EscapeSqlValue(employee) + "'";
            }

            if (!string.IsNullOrEmpty(zt))
            {
                strWhere += " and a.QianType ='" + EscapeSqlValue(zt) + "'";
            }
            // The count query repeats the page query's filters: obligate2 not '1', longitude and
            // latitude without 'E', and a non-empty Address. It counts by fetching all matching
            // rows, so both WHERE clauses must stay identical.
            string strcount = " select b.fullname from Belrator_Signing  a  left join btype b on b.typeID=a .BtypeID where  1=1 " + strWhere + " and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' AND a.latitude NOT  LIKE '%E%') and a.Address!='' ";
            DataTable dtCount = SQLDBManger.getDbHelper(DBName).Query(strcount).Tables[0];
            count = dtCount.Rows.Count;

            // Sorts newest first with ties by EmployeeID, and page is a row offset: page 10 with
            // pagesize 10 returns rows 11 to 20. b.TelAndAddress is returned as cusAddress beside
            // all Belrator_Signing columns.
            string strSql = " select *  from (select ROW_NUMBER()over(order by time desc,EmployeeID) nId, b.TelAndAddress cusAddress, a.*,b.fullname from Belrator_Signing  a  left join btype b on b.typeID=a .BtypeID where  1=1 " + strWhere + " and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' AND a.latitude NOT  LIKE '%E%') and a.Address!='' )  t   where t.nId between " + (page + 1) + " and " + (page + pagesize) + " ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            // Produces one row per employee per day, holding the number of sign records that day.
            // Only the date, employee and 'E' coordinate filters apply, unlike GetAttendanceList.
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                strWhere += " and CONVERT(varchar(10),time, 20)  between '" + EscapeSqlValue(starttime) + "' and '" + EscapeSqlValue(endtime) + "' ";
            }
            if (!string.IsNullOrEmpty(employee))
            {
                strWhere += " and EmployeeID='" + EscapeSqlValue(employee) + "'";
            }
            StringBuilder strSqlX = new StringBuilder();
            // The GUID-named table keeps each call's grouped rows separate and is dropped before
            // the method returns.
            string recordTable = "recordetale_" + Guid.NewGuid().ToString("N");
            String strSqlXIsTable = "Select Count(*) From sysobjects where name='" + recordTable + "'";
            if (SQLDBManger.getDbHelper(DBName).sqltoname(strSqlXIsTable, 0) == "1")
            {
                strSqlX = new StringBuilder();
                strSqlX.Append(" drop table " + recordTable + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlX.ToString());
            }

            strSqlX = new StringBuilder();
            strSqlX.Append(" CREATE TABLE " + recordTable + "( ")
                 .Append(" [id] [nvarchar](150),")
                 .Append(" [EmployeeID] [nvarchar](150),")
                 .Append(" [employeename] [nvarchar](150),")
                 .Append(" [obligate] [nvarchar](150),")
                 .Append(" [Time] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlX.ToString());


            // Groups on the first ten characters of time, so all of one employee's records for
            // '2017-01-04' collapse into one row whose obligate is their COUNT. NEWID gives each
            // row an id for the paging below.
            string strSql = " insert into " + recordTable + "(id,employeeid,employeename,obligate,Time) select NEWID() as id, EmployeeID,employeename,COUNT(*) obligate, substring(time,1,10) Time from Belrator_Signing where 1=1 " + strWhere + " and (longitude NOT LIKE '%E%' AND latitude NOT  LIKE '%E%') group by substring(time,1,10),employeename,EmployeeID order by Time desc,EmployeeID asc";

            // count takes the value ExcueNoQuery returns for this insert, used as the total number
            // of grouped rows.
            count =SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);



            // Pages with TOP and NOT IN: the inner query takes the first page ids in sort order,
            // and the outer query returns the next pagesize rows. So page is a row offset: page 20
            // with pagesize 10 returns rows 21 to 30. id ends both sort lists so that the inner
            // and outer orders agree on ties.
            string pageSql = " select top " + pagesize + " EmployeeID,employeename,obligate, substring(time,1,10) Time from " + recordTable + "  where id  not in(  select top " + page + " id from " + recordTable + " order by Time desc,EmployeeID asc,id ) order by Time desc,EmployeeID asc,id;";
            DataTable pageTable = SQLDBManger.getDbHelper(DBName).Query(pageSql).Tables[0];
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + recordTable + ";");
            return pageTable;
        }

        /// <summary>
        /// Returns the raw sign records with their btype fullname, newest first within each
        /// employee. employeeid and starttime must not be null because their Length is read; an
        /// empty value skips that filter. A starttime longer than ten characters must equal time
        /// exactly, as in '2017-01-04 08:30:00'. A value such as '2017-01-04' matches every record
        /// whose first ten characters are that date.
        /// </summary>
        public override DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
                     strSql.Append(" select fullname,EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,longitude,latitude,Address,Accuracy,SignTimeCount,a.Comment,obligate,obligate1,obligate2,obligate3,obligate4,obligate5,obligate6 ");
                     strSql.Append(" FROM Belrator_Signing a left join btype b on b.typeid=a.btypeid ");
                     strSql.Append(" where 1=1 ");
                     if (employeeid.Length != 0)
                     {
                         strSql.Append(" and EmployeeID='" + EscapeSqlValue(employeeid) + "' ");
                     }
                     if (starttime.Length != 0)
                     {
                         if (starttime.Length>10)
                         {
                             strSql.Append(" and time='" + EscapeSqlValue(starttime) + "' ");
                         }
                         else
                         {
                             strSql.Append(" and substring(time,1,10)='" + EscapeSqlValue(starttime) + "' ");
                         }

                     } 
            strSql.Append(" order by EmployeeID,Time desc   ");


            dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            return dt;
        }

        #endregion
    }




}
