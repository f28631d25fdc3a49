/*
 * Builds SQL Server queries for a category tree (Stock and stype), employee and login-user
 * lookups, and attendance reports, runs them through SQLDBManger.getDbHelper(DBName), and returns
 * DataTables or counts. Most list methods page by row number: page is a zero-based row offset, and
 * rows page+1 through page+pagesize are kept. The monthly attendance report pulls raw sign-in and
 * sign-out data, pivots it per employee through GetCrossTable, and marks each day. It writes the
 * rows into a scratch table with a GUID in its name, pages that table, then drops it. Working-day
 * counts come from GetZHOUQI, Week, ifweeks, ifdate and ifdatejiaban.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;


namespace DBUtility.WEBEditionName
{
    public partial class CMBV13 : BaseWEBEditionName
     {
         /// <summary>
         /// Doubles each single quote so the value can sit inside a quoted SQL string literal, for
         /// example O'Neil becomes O''Neil. Null is returned as null, and concatenating it into a
         /// query string adds nothing, so the literal becomes ''.
         /// </summary>
         private static string SqlText(string value)
         {
             return value == null ? null : value.Replace("'", "''");
         }

         /// <summary>
         /// Returns one page of the level that holds the node typeid = parid: every Stock row whose
         /// parid equals that node's parid, numbered by typeId. For example, page = 20 and pagesize
         /// = 10 return rows with NID 21 to 30.
         /// </summary>
         public override DataTable GetStoreBack(int pagesize, int page, string parid, string DBName)
         {

             // ROW_NUMBER is computed inside the derived table, so the BETWEEN filter applies to
             // the numbering by typeId, while the outer ORDER BY only sorts the returned slice by
             // parid.
             string sql = "select * from ( select ROW_NUMBER()over(order by typeId) NID,typeId,parid,soncount,sonnum,FullName,UserCode from Stock " +
            " where parid in (select parid from Stock " +
            " where typeid='" + SqlText(parid) + "') ) t where  t.NID between " + ((page + 1)) + " and " + ((page + pagesize)) +
            " order by parid";

             return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
         }


         /// <summary>
         /// Counts the same sibling set that GetStoreBack pages, so callers can compute the page
         /// count. The result is the first cell of the count query, converted to int.
         /// </summary>
         public override int GetStoreCountBack(string parid, string DBName)
         {
             string sql = "";
             if (!string.IsNullOrEmpty(parid))
             {
                 string where = " and  parid ='" + parid + "'";
             }
             // The subquery finds the parent of the node with typeid = parid. The outer count then
             // takes all rows under that parent, including the node itself. If no node matches,
             // the count is 0.
             sql += "select count(*)  from Stock " +
            " where parid in (select parid from Stock " +
            " where typeid='" + SqlText(parid) + "') ";
             return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
         }
         /// <summary>
         /// Lists one page of non-deleted stype rows. With no search term it lists the children of
         /// parid, or the children of '00000' when parid is null or empty. With a search term it
         /// lists leaf rows (sonnum = '0') whose code or name contains the term.
         /// </summary>
         public override DataTable GetBranch(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
         {
             string where = "";
             if (string.IsNullOrEmpty(parid))
             {
                 where = " and  parid ='00000'";

             }
             else
             {
                 where = " and  parid ='" + SqlText(parid) + "'";
             }
             // A search term replaces the parent filter rather than adding to it, so the search
             // covers the whole tree. selType "1" searches UserCode, and any other value searches
             // FullName.
             if (!string.IsNullOrEmpty(nameORcode))
             {
                 if (selType == "1")
                 {
                     where = string.Format("  and UserCode like '%{0}%'  and sonnum='0'", SqlText(nameORcode));
                 }
                 else
                 { where = string.Format("  and FullName like '%{0}%' and sonnum='0' ", SqlText(nameORcode)); }
             }

             // The literal "order by" follows the second page bound with no space between them,
             // for example "between 1 and 10order by parid".
             string sql = string.Format("select * from \r\n" +
" (select ROW_NUMBER()over(order by typeId) NID,typeId,parid,\r\n" +
" soncount,sonnum,FullName,UserCode from stype\r\n" +
" where deleted='0' {0} ) t where NID between {1} and {2}" +
"order by parid ", where, page + 1, page + pagesize);

             return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
         }
         /// <summary>
         /// Must build the same filter as GetBranch so that the count matches the rows GetBranch
         /// pages. Parent default, search override and the sonnum = '0' leaf restriction all mirror
         /// that method.
         /// </summary>
         public override int GetBranchCount(string selType, string nameORcode, string parid, string DBName)
         {
             string sql = "";
             string where = "";
             if (string.IsNullOrEmpty(parid))
             {
                 where = " and  parid ='00000'";

             }
             else
             {
                 where = " and  parid ='" + SqlText(parid) + "'";
             }
             if (!string.IsNullOrEmpty(nameORcode))
             {
                 if (selType == "1")
                 {
                     where = " and  usercode like '%" + SqlText(nameORcode) + "%' and sonnum='0'";
                 }
                 else
                 {
                     where = " and  fullname like '%" + SqlText(nameORcode) + "%' and sonnum='0'";
                 }
             }
             // The literal "where 1=1" lets every optional fragment start with "and" without
             // special-casing the first condition.
             sql += "select count(*)  from stype  " +
"where 1=1 and deleted='0'" + where + " ";
             return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
         }
         /// <summary>
         /// Same sibling-level paging as GetStoreBack, but over stype. It has no deleted filter, so
         /// deleted siblings are numbered and returned too.
         /// </summary>
         public override DataTable GetBranchBack(int pagesize, int page, string parid, string DBName)
         {
             string sql = "select * from ( select ROW_NUMBER()over(order by typeId) NID,typeId,parid,soncount,sonnum,FullName,UserCode from stype " +
            " where parid in (select parid from stype " +
            " where typeid='" + SqlText(parid) + "') ) t where  t.NID between " + ((page + 1)) + " and " + ((page + pagesize)) +
            " order by parid";

             return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
         }
         /// <summary>
         /// Counts the stype siblings that GetBranchBack pages. The parent is resolved from the row
         /// whose typeid equals parid.
         /// </summary>
         public override int GetBranchCountBack(string parid, string DBName)
         {
             string sql = "";
             if (!string.IsNullOrEmpty(parid))
             {
                 string where = " and  parid ='" + parid + "'";
             }
             sql += "select count(*)  from stype " +
            " where parid in (select parid from stype " +
            " where typeid='" + SqlText(parid) + "') ";
             return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql));
         }
         /// <summary>
         /// Returns non-root Employee rows ordered by typeId. The filter is the children of parid,
         /// or of '00000' when parid is empty, unless a search term is given. aSel "0" with a
         /// non-empty aCondition searches usercode, and aSel "1" searches fullname, in both cases
         /// limited to leaf rows.
         /// </summary>
         public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
         {
             string sql = String.Empty;
             if (!string.IsNullOrEmpty(parid))
             {
                 if (parid.Length > 0)
                 {
                     sql = " and parid='" + SqlText(parid) + "' ";
                 }
             }
             else
             {
                 sql = " and parid='00000' ";
             }
             // The search fragment overwrites the parent fragment held in sql. A null aCondition
             // is not equal to "", so it enters these branches, and SqlText(null) adds nothing,
             // giving LIKE '%%', which matches every leaf.
             if (aSel == "0" && aCondition != "")
             {
                 sql = " and  usercode like '%" + SqlText(aCondition) + "%'  and sonnum='0'";
             }
             else if (aSel == "1" && aCondition != "")
             {
                 sql = " and  fullname like '%" + SqlText(aCondition) + "%'  and sonnum='0'";
             }

             // typeid != '00000' keeps the root row out of the list, whatever the filter.
             string str = "Select   Sonnum,Soncount,typeId,UserCode,ParId, FullName,comment From Employee C where typeid!='00000' " + sql + " order by typeId asc ";
             return SQLDBManger.getDbHelper(DBName).Query(str).Tables[0];
         }
         /// <summary>
         /// Joins login users to Employee on ETYPEID and returns their employee code, name and
         /// comment. aSel "0" searches USERCODE, aSel "1" searches FULLNAME, both limited to leaf
         /// rows. Any other aSel returns all matched users, apart from ETYPEID '00000'.
         /// </summary>
         public override DataTable GetOriginatorSList(string aSel, string aCondition, string DBName)
         {
             string aConditionWhere = String.Empty;
             if (aSel == "0")
             {
                 aConditionWhere += " AND  USERCODE LIKE '%" + SqlText(aCondition) + "%'  and sonnum='0'";
             }
             else if (aSel == "1")
             {
                 aConditionWhere += " AND  FULLNAME LIKE '%" + SqlText(aCondition) + "%'  and sonnum='0'";
             }
             string sql2 = "  SELECT ETYPEID TYPEID,C.FULLNAME,COMMENT,C.USERCODE FROM T_GBL_LOGINUSER B,EMPLOYEE C WHERE C.TYPEID=B.ETYPEID AND ETYPEID!='00000' " + aConditionWhere + "";

             return SQLDBManger.getDbHelper(DBName).Query(sql2).Tables[0];
         }
         /// <summary>
         /// Lists active (IsStop = '0'), non-deleted Belrator_User rows with a non-empty LoginID. A
         /// constant '0' is aliased as sonnum, so the rows have the same leaf shape as the other
         /// lookup lists.
         /// </summary>
         public override DataTable GetUserListMore(string aSel, string aCondition, string strWhere, string DBName)
         {
             string aConditionWhere = String.Empty;
             if (aSel == "0")
             {
                 aConditionWhere += " and  LoginID like '%" + SqlText(aCondition) + "%'  ";
             }
             else if (aSel == "1")
             {
                 aConditionWhere += " and  LoginName like '%" + SqlText(aCondition) + "%'  ";
             }
             string sql2 = "  select '0' sonnum,LoginID,LoginID usercode,LoginName fullname,TypeID_,FullName,ETypeID_,EFullName,IsStop,Deleted from Belrator_User where IsStop='0' and Deleted='0'   and LoginID!=''   " +
                        aConditionWhere + "";
             // strWhere is appended as is, so it must be a complete fragment that begins with a
             // connective such as " and ...". A null strWhere passes this test but appends
             // nothing.
             if (strWhere != "")
             {
                 sql2 = sql2 + (strWhere == null ? string.Empty : strWhere);
             }
             return SQLDBManger.getDbHelper(DBName).Query(sql2).Tables[0];
         }
         /// <summary>
         /// Builds a one-month attendance grid for all non-deleted users, or for one LoginID. It
         /// marks each past day, totals the categories per employee, stores the rows in a scratch
         /// table, and returns one page of totals. count receives the total number of employees.
         /// month must be "yyyy-MM": it is split on '-' and both parts are parsed, so an empty or
         /// differently shaped value throws.
         /// </summary>
         public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
         {
             DataTable dt = new DataTable();
             DataTable crossTable = new DataTable();
             string whereCase = "";
             string unionall = "";
             string where = "";
             string ddd = "";
             string dddValues = "";
             string whereID = "";
             if (!string.IsNullOrEmpty(employeeid))
             {
                 whereID = " AND a.LoginID='" + SqlText(employeeid) + "' ";
             }
             // In SQL Server, SUBSTRING with start 0 and length 8 returns the first 7 characters,
             // so for a date such as 2024-04-15 this compares "2024-04" with month.
             if (!string.IsNullOrEmpty(month))
             {
                 where += " and substring(belrator_userkaoqin.date,0,8)='" + SqlText(month) + "' ";
             }

             string[] strtime = month.ToString().Split('-');
             int year = int.Parse(strtime[0]);
             int monthNum = int.Parse(strtime[1]);
             // Day count comes from the current UI culture's calendar. A 28-day month matches none
             // of the branches below, which leaves whereCase, unionall and ddd empty, so only days
             // 01 to 28 are generated and inserted.
             int daycount = System.Threading.Thread.CurrentThread.CurrentUICulture.Calendar.GetDaysInMonth(year, monthNum);

             // Adds the tail days beyond 28 in three parallel pieces. whereCase extends the CASE,
             // unionall adds rows to the day list, and ddd adds the extra scratch-table columns
             // named in the INSERT. For example, April (30 days) adds days '29' and '30' and
             // columns d29 and d30.
             if (daycount == 30)
             {
                 whereCase = " WHEN '29' THEN b.time WHEN '30' THEN b.time ";
                 unionall = "  union all select  '29' ,0  union all select  '30' ,0   ";
                 ddd = " d29,d30 ";
             }
             else if (daycount == 29)
             {
                 whereCase = " WHEN '29' THEN b.time  ";
                 unionall = "  union all select  '29' ,0  ";
                 ddd = " d29 ";
             }
             else if (daycount == 31)
             {
                 whereCase = " WHEN '29' THEN b.time WHEN '30' THEN b.time  WHEN '31' THEN b.time ";
                 unionall = "  union all select  '29' ,0  union all select  '30' ,0   union all select  '31' ,0  ";
                 ddd = " d29,d30,d31 ";
             }


             DataTable dataTable = new DataTable();
             StringBuilder strSql = new StringBuilder();
             // For day values listed in the CASE, times is b.time. A day with no matching
             // attendance row gets a null time through the left join, and day values outside the
             // list fall to '0.00'.
             strSql.Append("  SELECT qweek,CASE a.days WHEN '01' THEN b.time WHEN '02' THEN b.time WHEN '03' THEN b.time WHEN '04' THEN b.time WHEN '05' THEN b.time WHEN '06' THEN b.time WHEN '07' THEN b.time  ");
             strSql.Append(" WHEN '08' THEN b.time  WHEN '09' THEN b.time WHEN '10' THEN b.time WHEN '11' THEN b.time WHEN '12' THEN b.time WHEN '13' THEN b.time WHEN '14' THEN b.time WHEN '15' THEN b.time  ");
             strSql.Append(" WHEN '16' THEN b.time WHEN '17' THEN b.time WHEN '18' THEN b.time WHEN '19' THEN b.time  WHEN '20' THEN b.time ");
             strSql.Append(" WHEN '21' THEN b.time WHEN '22' THEN b.time WHEN '23' THEN b.time WHEN '24' THEN b.time WHEN '25' THEN b.time WHEN '26' THEN b.time ");
             strSql.Append("  WHEN '27' THEN b.time WHEN '28' THEN b.time   " + whereCase + "");
             strSql.Append(" ELSE '0.00' end times,a .LoginID EmployeeID,a.LoginName EmployeeName,a.days ");
             // Derived table a cross-joins each non-deleted user with the day strings '01' to the
             // last day of the month, so every user has one row per day even with no sign-ins.
             strSql.Append(" FROM  (select gg.LoginID,gg.LoginName, aa.* from  belrator_user  gg , ( ");
             strSql.Append("  select '01' [days],0 [times] union all select '02' ,0  ");
             strSql.Append(" union all  select   '03' ,0  union all  select  '04' ,0 ");
             strSql.Append(" union all  select  '05' ,0    union all  select  '06' ,0 ");
             strSql.Append(" union all  select  '07' ,0  union all select  '08' ,0 ");
             strSql.Append(" union all  select  '09' ,0  union all  select  '10' ,0 ");
             strSql.Append(" union all  select  '11' ,0  union all  select  '12' ,0   union all ");
             strSql.Append(" select  '13' ,0  union all  select  '14' ,0 union all select  '15' ,0   union all ");
             strSql.Append(" select  '16' ,0  union all  select  '17' ,0  union all  select  '18' ,0   union all ");
             strSql.Append(" select  '19' ,0  union all select  '20' ,0  union all  select  '21' ,0    union all  ");
             strSql.Append(" select  '22' ,0   union all  select  '23' ,0  union all  select  '24' ,0 union all ");
             strSql.Append(" select  '25' ,0   union all  select  '26' ,0  union all  select  '27' ,0  union all ");
             strSql.Append(" select  '28' ,0    " + unionall);
             // Derived table b holds one row per user and date. substring(date,9,3) takes the day
             // digits from yyyy-MM-dd. time is encoded as "inState,inTimer;outState,outTimer",
             // where a missing state becomes '2' and a missing timer becomes '0', for example
             // "0,08:55;2,0". The two UNION halves pair sign-ins (signtype 1) with sign-outs
             // (signtype 2) from either side, so a day with only one of them still appears.
             strSql.AppendFormat(" )aa where gg.Deleted!='1')a left join (select Belrator_User.LoginID EmployeeID,loginname EmployeeName, substring(date,9,3) days,   \r\n" +
                        " REPLACE(qweek,'星期','周') qweek ,cast( isnull(ff.SignInState,'2') as varchar(500))+','+isnull(SignInTimer,'0')+';'+ cast(ISNULL( ff.SignOutState,'2') as varchar(500))+','+isnull(ff.SignOutTimer,'0')   time       \r\n" +
                        "                          from Belrator_User     \r\n" +
                        "                          left JOIN (   \r\n" +
                        "\t                        select belrator_userkaoqin.LoginID,belrator_userkaoqin.date, '1' SignIn,isnull(state,'0') SignInState,\r\n" +
                        "\t                        signtimer SignInTimer,say SignInSay \r\n" +
                        "\t                        ,signoutdt. SignOut,signoutdt.SignOutState,signoutdt.SignOutTimer,signoutdt.SignOutSay ,\r\n" +
                        "\t                        belrator_userkaoqin.Address as QInAddress\r\n" +
                        "\t                        ,belrator_userkaoqin.Image1 as QInImage,\r\n" +
                        "\t                        belrator_userkaoqin.Week as QWeek,\r\n" +
                        "\t                        belrator_userkaoqin.Date as QDate \r\n" +
                        "\t                        ,QOutAddress,QOutImage\r\n" +
                        "\t                        from belrator_userkaoqin \r\n" +
                        "\t                        left join (select LoginID,date, '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay\r\n" +
                        "\t                        ,Address as QOutAddress,Image1 as QOutImage from  belrator_userkaoqin \r\n" +
                        "\t                        where signtype=2  {0} \r\n" +
                        "\t                        )signoutdt on signoutdt.LoginID=belrator_userkaoqin.LoginID   and  \r\n" +
                        "\t                        signoutdt.date=belrator_userkaoqin.date   where signtype=1 {0}  \r\n" +
                        "\t                        union  \r\n" +
                        "\t                        select belrator_userkaoqin.LoginID,belrator_userkaoqin.date,signindt. SignIn,signindt.SignInState,signindt.SignInTimer,signindt.SignInSay  \r\n" +
                        "\t                        , '1' SignOut,isnull(state,'0') SignOutState,signtimer SignOutTimer,say SignOutSay ,\r\n" +
                        "\t                        QInAddress,QInImage,\r\n" +
                        "\t                        belrator_userkaoqin.Week as QWeek,\r\n" +
                        "\t                        belrator_userkaoqin.Date as QDate,\r\n" +
                        "\t\t                        belrator_userkaoqin.Address as QOutAddress\r\n" +
                        "\t                        ,belrator_userkaoqin.Image1 as QOutImage\r\n" +
                        "\t                        from belrator_userkaoqin  \r\n" +
                        "\t                        left join (select LoginID,date, '1' SignIn ,isnull(state,'0') SignInState ,signtimer SignInTimer ,say SignInSay  \r\n" +
                        "\t\t                        ,Address as QInAddress,Image1 as QInImage from  belrator_userkaoqin \r\n" +
                        "\t\t                        where signtype=1 {0} \r\n" +
                        "\t\t                        )signindt on signindt.LoginID=belrator_userkaoqin.LoginID   and  \r\n" +
                        "\t\t                        signindt.date=belrator_userkaoqin.date   where signtype=2  {0}  \r\n" +
                        "\t\t                        )ff    on ff.LoginID=Belrator_User.LoginID  where Belrator_User.Deleted!='1' \r\n" +
                        "                                 )b on b.days=a.days  and a.LoginID=b.EmployeeID     where 1=1  {1}  \r\n" +
                        "                            group by a.LoginName,a.LoginID,a.days,b.time,qweek  ", where, whereID);

             // Rows are sorted by EmployeeID before pivoting. GetCrossTable is then given
             // EmployeeID as the row key, days as the column source and times as the cell value.
             // Code below reads the result through columns "EmployeeID", "EmployeeName" and the
             // two-digit day columns.
             dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
             dt.DefaultView.Sort = "EmployeeID";
             dt = dt.DefaultView.ToTable();
             crossTable = GetCrossTable(dt, "EmployeeID", "days", "times");
             StringBuilder sss = new StringBuilder();
             // The GUID in "N" format (32 hex digits, no dashes) gives each call its own table
             // name, so concurrent reports do not write into the same table.
             string tableName = "attendance_" + Guid.NewGuid().ToString("N");
             string s3 = "Select Count(*) From sysobjects where name='" + tableName + "'";
             if (SQLDBManger.getDbHelper(DBName).sqltoname(s3, 0) == "1")
             {
                 sss = new StringBuilder();
                 sss.Append(" drop table " + tableName + ";");
                 SQLDBManger.getDbHelper(DBName).ExecuteSql(sss.ToString());
             }
             sss = new StringBuilder();
             // Column set: an identity key, the employee, one text column per day (d1 to dN,
             // matching daycount), and six text summary columns. TravelDays defaults to '0'.
             sss.Append(" CREATE TABLE " + tableName + "( ");
             sss.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
             sss.Append(" [EmployeeID] [nvarchar](150),");
             sss.Append(" [UserName] [nvarchar](150),");
             for (int i = 1; i <= daycount; i++)
             {
                 sss.Append(" [d" + i + "] [nvarchar](150),");
             }
             sss.Append(" [EarlyDays] [nvarchar](150),");
             sss.Append(" [LateDays] [nvarchar](150),");
             sss.Append(" [KGDays] [nvarchar](150),");
             sss.Append(" [LeaveDays] [nvarchar](150),");
             sss.Append(" [WorkDays] [nvarchar](150),");
             sss.Append(" [TravelDays] [nvarchar](150) default '0' );");

             SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sss.ToString());


             string aa = "  select kaoqinbegintime,kaoqinendtime from belrator_userkaoqinset ";
             DataTable dtt = SQLDBManger.getDbHelper(DBName).Query(aa).Tables[0];
             if (dtt.Rows.Count > 0)
             {
                 string kaoqinbegintime = dtt.Rows[0]["kaoqinbegintime"].ToString();
                 string kaoqinendtime = dtt.Rows[0]["kaoqinendtime"].ToString();
             }
             // Each pivoted row is one employee. The six counters restart at zero for each
             // employee and feed that employee's INSERT.
             for (int i = 0; i < crossTable.Rows.Count; i++)
             {
                 double zhengchang = 0;
                 double zhengachangdan = 0;
                 int chidao = 0;
                 int zaotui = 0;
                 int quekuang = 0;
                 double qingjiashijian = 0;


                 for (int ii = 1; ii <= daycount; ii++)
                 {

                     // Builds the two-digit day key, for example 7 becomes "07", to match the
                     // pivot's column names and the day strings in the SQL.
                     string liii = "";
                     if (ii < 10)
                     {
                         liii = "0" + ii;
                     }
                     else
                     {
                         liii = ii.ToString();
                     }

                     // A day is classified only when the result of ifdatecount for "yyyy-MM-dd"
                     // does not contain the two-digit day. Otherwise the cell keeps its raw pivot
                     // value.
                     if (!ifdatecount((month + "-" + liii), DBName).Contains(liii))
                     {
                         // Days after today are blanked and not counted, so a report for the
                         // current month counts only elapsed days.
                         if (DateTime.Now.Date < new DateTime(year, monthNum, ii))
                         {

                             crossTable.Rows[i][liii] = "";
                         }
                         else
                         {
                             // A blank or "0" cell on an elapsed day is marked "×" and adds a full
                             // day to qingjiashijian. Cells holding other text without ';', such
                             // as "0.00", are left as they are.
                             if (crossTable.Rows[i][liii].ToString().Trim() == "0" || crossTable.Rows[i][liii].ToString().Trim() == "")
                             {
                                 crossTable.Rows[i][liii] = "×";
                                 qingjiashijian = qingjiashijian + 1;
                             }
                             else if (crossTable.Rows[i][liii].ToString().Trim().Contains(";"))
                             {
                                 // Splits "inState,inTimer;outState,outTimer". The sign-in state
                                 // then chooses the group, and the sign-out state (daka) chooses
                                 // the mark inside it.
                                 string[] attview = crossTable.Rows[i][liii].ToString().Trim().Split(';');
                                 string[] ss = attview[0].Split(',');
                                 string zhengchangss = ss[0];
                                 string SignInTimer = ss[1];
                                 string[] SignOut = attview[1].Split(',');
                                 string daka = SignOut[0];
                                 string SignOutTimer = SignOut[1];
                                 // Sign-in state "0": sign-out "0" gives "√" and one zhengchang
                                 // day. For example, "0,08:55;1,17:40" gives "P-" and one
                                 // zhengachangdan day. Sign-out "2" adds half a day and sign-out
                                 // "3" a full day to qingjiashijian.
                                 if (zhengchangss == "0")
                                 {
                                     if (daka == "0")
                                     {
                                         crossTable.Rows[i][liii] = "√";
                                         zhengchang = zhengchang + 1;
                                     }
                                     else if (daka == "1")
                                     {
                                         crossTable.Rows[i][liii] = "P-";
                                         zhengachangdan = zhengachangdan + 1;
                                     }
                                     else if (daka == "2")
                                     {
                                         crossTable.Rows[i][liii] = "×";
                                         qingjiashijian = qingjiashijian + 0.5;
                                     }
                                     else if (daka == "3")
                                     {
                                         crossTable.Rows[i][liii] = "×";
                                         qingjiashijian = qingjiashijian + 1;
                                     }
                                 }
                                 else if (zhengchangss == "1")
                                 {
                                     if (daka == "0")
                                     {
                                         crossTable.Rows[i][liii] = "A-";
                                         chidao = chidao + 1;
                                     }
                                     else if (daka == "1")
                                     {
                                         crossTable.Rows[i][liii] = "A-";
                                         chidao = chidao + 1;
                                     }
                                     else if (daka == "2")
                                     {
                                         crossTable.Rows[i][liii] = "×";
                                         qingjiashijian = qingjiashijian + 0.5;
                                     }
                                     else if (daka == "3")
                                     {
                                         crossTable.Rows[i][liii] = "×";
                                         qingjiashijian = qingjiashijian + 1;
                                     }
                                 }
                                 else if (zhengchangss == "2")
                                 {
                                     if (daka == "0")
                                     {
                                         crossTable.Rows[i][liii] = "×";
                                         qingjiashijian = qingjiashijian + 0.5;
                                     }
                                     else if (daka == "1")
                                     {
                                         crossTable.Rows[i][liii] = "×";
                                         qingjiashijian = qingjiashijian + 0.5;
                                     }
                                     else if (daka == "2")
                                     {
                                         crossTable.Rows[i][liii] = "×";
                                         qingjiashijian = qingjiashijian + 1;
                                     }
                                     else if (daka == "3")
                                     {
                                         crossTable.Rows[i][liii] = "×";
                                         zhengachangdan = zhengachangdan + 1;
                                     }
                                 }
                                 else if (zhengchangss == "3")
                                 {
                                     crossTable.Rows[i][liii] = "×";
                                     qingjiashijian = qingjiashijian + 1;
                                 }

                             }




                         }
                     }

                 }

                 // Pivot rows with a blank EmployeeID are not inserted, so they are not in count
                 // or in the returned page.
                 if (crossTable.Rows[i]["EmployeeID"].ToString().Trim() != "")
                 {
                     // dddValues holds the quoted cells for days 29 onward, in the same order as
                     // the columns in ddd. It is declared outside the loop and overwritten for
                     // each employee. In a 28-day month it stays empty.
                     if (daycount == 30)
                     {
                         dddValues = " '" + crossTable.Rows[i]["29"].ToString().Trim() + "','" + crossTable.Rows[i]["30"].ToString().Trim() + "'";
                     }
                     else if (daycount == 29)
                     {
                         dddValues = " '" + crossTable.Rows[i]["29"].ToString().Trim() + "'";
                     }
                     else if (daycount == 31)
                     {
                         dddValues = " '" + crossTable.Rows[i]["29"].ToString().Trim() + "','" + crossTable.Rows[i]["30"].ToString().Trim() + "','" + crossTable.Rows[i]["31"].ToString().Trim() + "'";
                     }
                     sss = new StringBuilder();
                     string phone = crossTable.Rows[i]["01"].ToString().Trim();
                     // ddd is empty only for 28-day months, so the column list has exactly as many
                     // day columns as values are appended below.
                     if (string.IsNullOrEmpty(ddd))
                     {
                         sss.Append(" insert into " + tableName + "(EmployeeID,UserName,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28,EarlyDays,LateDays ,KGDays, LeaveDays, TravelDays,WorkDays) values (");
                     }
                     else
                     {
                         sss.Append(" insert into " + tableName + "(EmployeeID,UserName,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,d13,d14,d15,d16,d17,d18,d19,d20,d21,d22,d23,d24,d25,d26,d27,d28," + ddd + ",EarlyDays,LateDays ,KGDays, LeaveDays, TravelDays,WorkDays) values (");
                     }

                     // EmployeeID and EmployeeName go through SqlText. The day cells are quoted as
                     // they are.
                     sss.Append(" '" + SqlText(crossTable.Rows[i]["EmployeeID"].ToString().Trim()) + "','" + SqlText(crossTable.Rows[i]["EmployeeName"].ToString().Trim()) + "', ");
                     sss.Append(" '" + crossTable.Rows[i]["01"].ToString().Trim() + "','" + crossTable.Rows[i]["02"].ToString().Trim() + "', ");
                     sss.Append(" '" + crossTable.Rows[i]["03"].ToString().Trim() + "', ");
                     sss.Append(" '" + crossTable.Rows[i]["04"].ToString().Trim() + "','" + crossTable.Rows[i]["05"].ToString().Trim() + "', ");
                     sss.Append(" '" + crossTable.Rows[i]["06"].ToString().Trim() + "','" + crossTable.Rows[i]["07"].ToString().Trim() + "', ");
                     sss.Append(" '" + crossTable.Rows[i]["08"].ToString().Trim() + "','" + crossTable.Rows[i]["09"].ToString().Trim() + "', ");
                     sss.Append(" '" + crossTable.Rows[i]["10"].ToString().Trim() + "','" + crossTable.Rows[i]["11"].ToString().Trim() + "', ");
                     sss.Append(" '" + crossTable.Rows[i]["12"].ToString().Trim() + "','" + crossTable.Rows[i]["13"].ToString().Trim() + "', ");
                     sss.Append(" '" + crossTable.Rows[i]["14"].ToString().Trim() + "','" + crossTable.Rows[i]["15"].ToString().Trim() + "', ");
                     sss.Append(" '" + crossTable.Rows[i]["16"].ToString().Trim() + "','" + crossTable.Rows[i]["17"].ToString().Trim() + "', ");
                     sss.Append(" '" + crossTable.Rows[i]["18"].ToString().Trim() + "','" + crossTable.Rows[i]["19"].ToString().Trim() + "', ");
                     sss.Append("  '" + crossTable.Rows[i]["20"].ToString().Trim() + "',");
                     sss.Append(" '" + crossTable.Rows[i]["21"].ToString().Trim() + "','" + crossTable.Rows[i]["22"].ToString().Trim() + "', ");
                     sss.Append(" '" + crossTable.Rows[i]["23"].ToString().Trim() + "','" + crossTable.Rows[i]["24"].ToString().Trim() + "', ");
                     sss.Append(" '" + crossTable.Rows[i]["25"].ToString().Trim() + "','" + crossTable.Rows[i]["26"].ToString().Trim() + "', ");
                     if (string.IsNullOrEmpty(dddValues))
                     {
                         // The counters map by position to EarlyDays = zhengachangdan, LateDays =
                         // chidao, KGDays = qingjiashijian, LeaveDays = zaotui, TravelDays =
                         // quekuang and WorkDays = zhengchang. zaotui and quekuang are not changed
                         // in the loop, so LeaveDays and TravelDays are written as 0.
                         sss.Append(" '" + crossTable.Rows[i]["27"].ToString().Trim() + "','" + crossTable.Rows[i]["28"].ToString().Trim() + "','" + zhengachangdan + "','" + chidao + "','" + qingjiashijian + "','" + zaotui + "','" + quekuang + "' ,'" + zhengchang + "')");
                     }
                     else
                     {
                         sss.Append(" '" + crossTable.Rows[i]["27"].ToString().Trim() + "','" + crossTable.Rows[i]["28"].ToString().Trim() + "'," + dddValues + ",'" + zhengachangdan + "','" + chidao + "','" + qingjiashijian + "','" + zaotui + "','" + quekuang + "' ,'" + zhengchang + "')");
                     }
                     SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sss.ToString());
                 }
             }

             // The working-day figure for the reported month is added to every returned row as the
             // constant column Days.
             int workDay = GetWorkDay(DBName, year + "-" + monthNum.ToString("00"));
             string sql = " select  EmployeeID  from  " + tableName + " ";
             dataTable = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
             // count is the total number of inserted employees before paging, so the caller can
             // compute the page count.
             count = dataTable.Rows.Count;
             // Pages by ROW_NUMBER over EmployeeID. For example, page = 0 and pagesize = 20 return
             // rows 1 to 20.
             sql = "   select *  from (select ROW_NUMBER()over(order by EmployeeID) nId, EmployeeID,UserName,EarlyDays,LateDays , KGDays, LeaveDays, WorkDays,TravelDays,"
                     + workDay + " Days from  " + tableName + "  )  t " +
                   " where  t.nId between " + (page + 1) + " and " + (page + pagesize);
             dataTable = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

             // The scratch table is dropped after the page has been read into dataTable, so the
             // returned DataTable does not depend on it.
             sss = new StringBuilder();
             sss.Append(" drop table " + tableName + ";");
             SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sss.ToString());
             return dataTable;
         }
         /// <summary>
         /// Working days for the current month. DateTime.Now is formatted as "yyyy-MM" for the
         /// private overload.
         /// </summary>
         public override int GetWorkDay(string DBName)
         {
             return GetWorkDay(DBName, DateTime.Now.ToString("yyyy-MM"));
         }
         /// <summary>
         /// Counts the working days in yearMonth ("yyyy-MM") from the KaoqinWeeks setting. The
         /// result is 0 when GetZHOUQI returns "0", which is what it returns when no settings row
         /// exists.
         /// </summary>
         private int GetWorkDay(string DBName, string yearMonth)
         {
             int zhengchangday = 0;
             string zhouqi = GetZHOUQI(DBName);
             if (zhouqi != "0")
             {
                 string[] strtime = yearMonth.Split('-');
                 int year = int.Parse(strtime[0]);
                 string month = strtime[1];
                 int daycount = System.Threading.Thread.CurrentThread.CurrentUICulture.Calendar.GetDaysInMonth(year, int.Parse(month));
                 for (int i = 1; i <= daycount; i++)
                 {
                     // With a comma in the setting, each date is checked as follows. A configured
                     // weekday counts unless ifdate flags it, and ifdatejiaban adds one more, so a
                     // configured day that both tests flag counts as one. Any other day counts
                     // only when ifdatejiaban flags it. For example, Monday to Friday configured
                     // in a 30-day month with 22 such weekdays and one flagged date gives 21.
                     if (zhouqi.Contains(","))
                     {
                         string str = "";
                         if (i < 10)
                         {
                             str = year + "-" + month + "-0" + i;
                         }
                         else
                         { str = year + "-" + month + "-" + i; }
                         string ss = Week(str);
                         if (ifweeks(ss, DBName))
                         {
                             if (!ifdate(str, DBName))
                             {
                                 zhengchangday = zhengchangday + 1;
                             }
                             if (ifdatejiaban(str, DBName))
                             {
                                 zhengchangday = zhengchangday + 1;
                             }
                         }
                         else if (ifdatejiaban(str, DBName))
                         {
                             zhengchangday = zhengchangday + 1;
                         }
                     }
                     else
                     {
                         // When the setting holds no comma, including an empty value, each
                         // iteration sets the total to 1, so the method returns 1.
                         zhengchangday = 1;
                     }
                 }
             }
             return zhengchangday;
         }
         /// <summary>
         /// Returns true when belrator_userkaoqindate has at least one type '2' row whose
         /// KaoqinDate equals the given "yyyy-MM-dd" text. The parameter carries a date despite its
         /// name.
         /// </summary>
         public override bool ifdate(string weeks, string DBName)
         {

             bool ifWee = false;
             string cc = "   select COUNT(*) shu from belrator_userkaoqindate where KaoqinDate='" + SqlText(weeks) + "' and type='2'  ";
             DataTable dt = SQLDBManger.getDbHelper(DBName).Query(cc).Tables[0];
             if (dt.Rows.Count > 0)
             {
                 if (dt.Rows[0][0].ToString() == "0")
                 {
                     ifWee = false;
                 }
                 else
                 { ifWee = true; }
             }
             return ifWee;
         }
         /// <summary>
         /// Returns true when the weekday label from Week occurs anywhere in the first settings
         /// row's kaoqinweeks text. The match is a substring test, not a match on whole list items.
         /// With no settings row every weekday counts as configured.
         /// </summary>
         public override bool ifweeks(string weeks, string DBName)
         {
             bool ifWee = true;
             string aa = "   select kaoqinweeks from belrator_userkaoqinset  ";
             DataTable dtt = SQLDBManger.getDbHelper(DBName).Query(aa).Tables[0];
             if (dtt.Rows.Count > 0)
             {
                 if (dtt.Rows[0][0].ToString().Contains(weeks))
                 {
                     ifWee = true;
                 }
                 else
                 { ifWee = false; }
             }
             return ifWee;

         }
         /// <summary>
         /// Maps the parsed date to one of seven labels, indexed by DayOfWeek, where Sunday is 0.
         /// DateTime.Parse uses the current culture, and the callers here pass "yyyy-MM-dd".
         /// </summary>
         public override string Week(string days)
         {
             string[] Day = new string[] { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
             return Day[Convert.ToInt32(DateTime.Parse(days).DayOfWeek)];
         }
         /// <summary>
         /// Returns the first settings row's KaoqinWeeks, or "0" when the table has no rows. A NULL
         /// value becomes an empty string through ToString.
         /// </summary>
         public override string GetZHOUQI(string DBName)
         {
             string kaoqinendtime = "0";
             string aa = " select KaoqinWeeks from belrator_userkaoqinset  ";
             DataTable dt = SQLDBManger.getDbHelper(DBName).Query(aa.ToString()).Tables[0];
             if (dt.Rows.Count > 0)
             {
                 kaoqinendtime = dt.Rows[0][0].ToString();
             }
             return kaoqinendtime;
         }
         /// <summary>
         /// Returns one page of Belrator_Signing rows joined to btype for the customer name and
         /// address, newest first. count is the number of filter matches before paging. Both dates
         /// must be given for the date filter to apply, and the range includes both ends.
         /// </summary>
         public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName)
         {
             string strs = string.Empty;
             if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
             {
                 // The date filter compares the first ten characters as text, so starttime and
                 // endtime must be yyyy-MM-dd for the text BETWEEN to follow date order.
                 strs += " and CONVERT(varchar(10),a.time, 20)  between '" + SqlText(starttime) + "' and '" + SqlText(endtime) + "' ";
             }
             if (!string.IsNullOrEmpty(employee))
             {
                 strs += " and a.EmployeeID ='" + SqlText(employee) + "'";
             }
             if (!string.IsNullOrEmpty(zt))
             {
                 strs += " and a.QianType ='" + SqlText(zt) + "'";
             }

             // The count query and the page query must keep identical filters. Under SQL
             // comparison rules, rows with NULL obligate2, Address, longitude or latitude fail
             // these != and NOT LIKE tests and are excluded, as are coordinates containing the
             // letter E.
             String countstr = " select b.fullname from Belrator_Signing  a  left join btype b on b.typeID=a .BtypeID where  1=1 " + strs + " and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' AND a.latitude NOT  LIKE '%E%') and a.Address!='' ";

             DataTable dt1 = SQLDBManger.getDbHelper(DBName).Query(countstr).Tables[0];
             count = dt1.Rows.Count;
             StringBuilder strSql = new StringBuilder();
             // ROW_NUMBER orders by time descending, then EmployeeID, so equal timestamps page in
             // a fixed order.
             strSql.Append(" select *  from (select ROW_NUMBER()over(order by time desc,EmployeeID) nId, b.TelAndAddress cusAddress, a.*,b.fullname from Belrator_Signing  a  left join btype b on b.typeID=a .BtypeID where  1=1 " + strs + " and a.obligate2!='1' AND (a.longitude NOT LIKE '%E%' AND a.latitude NOT  LIKE '%E%') and a.Address!='' )  t " +
                     "   where t.nId between " + (page + 1) + " and " + (page + pagesize));
             return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
         }
         /// <summary>
         /// Counts sign-ins per employee per day for the optional date range and employee, and
         /// returns one page of those daily totals. Grouping runs into a scratch table, which is
         /// paged and then dropped.
         /// </summary>
         public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
         {
             string strr = string.Empty;
             if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
             {
                 strr += " and CONVERT(varchar(10),time, 20)  between '" + SqlText(starttime) + "' and '" + SqlText(endtime) + "' ";
             }
             if (!string.IsNullOrEmpty(employee))
             {
                 strr += " and EmployeeID='" + SqlText(employee) + "'";
             }

             StringBuilder pp = new StringBuilder();
             // A GUID-named table per call means parallel requests each group and page their own
             // rows.
             string tableName = "recordetale_" + Guid.NewGuid().ToString("N");
             string strss = "Select Count(*) From sysobjects where name='" + tableName + "'";
             if (SQLDBManger.getDbHelper(DBName).sqltoname(strss, 0) == "1")
             {
                 pp = new StringBuilder();
                 pp.Append(" drop table " + tableName + ";");
                 SQLDBManger.getDbHelper(DBName).ExecuteSql(pp.ToString());
             }
             pp = new StringBuilder();
             pp.Append(" CREATE TABLE " + tableName + "( ");
             pp.Append(" [id] [nvarchar](150),");
             pp.Append(" [EmployeeID] [nvarchar](150),");
             pp.Append(" [employeename] [nvarchar](150),");
             pp.Append(" [obligate] [nvarchar](150),");
             pp.Append(" [Time] [nvarchar](150));");
             SQLDBManger.getDbHelper(DBName).ExecuteSql(pp.ToString());

             // NEWID gives each grouped row an id that acts as a unique tie-breaker for paging.
             // obligate stores COUNT(*) for that employee and day. The ORDER BY on this INSERT
             // does not fix the order of later reads, so ordering is applied again when paging.
             string sii = "insert into " + tableName + "(id,employeeid,employeename,obligate,Time) select NEWID() as id, EmployeeID,employeename,COUNT(*) obligate, substring(time,1,10) Time from Belrator_Signing where 1=1 " + strr + " and (longitude NOT LIKE '%E%' AND latitude NOT  LIKE '%E%') group by substring(time,1,10),employeename,EmployeeID order by Time desc,EmployeeID asc";
             // count is set from the value ExcueNoQuery returns for the insert, and is used as the
             // number of daily total rows.
             count = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sii);

             // Skip-and-take paging: the inner TOP page ids in the same order are skipped, and the
             // next pagesize rows are returned. For example, page = 20 and pagesize = 10 return
             // rows 21 to 30. The trailing id in the ORDER BY keeps both orderings identical when
             // Time and EmployeeID tie.
             string sqll = " select top " + pagesize + " EmployeeID,employeename,obligate, substring(time,1,10) Time from " + tableName + "  where id  not in(  select top " + page + " id from " + tableName + " order by Time desc,EmployeeID asc,id ) order by Time desc,EmployeeID asc,id;";
             DataTable result = SQLDBManger.getDbHelper(DBName).Query(sqll).Tables[0];
             SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
             return result;
         }
         /// <summary>
         /// Returns the raw sign-in records, with their coordinates, address and obligate fields,
         /// for mapping. employeeid and starttime must not be null, because their Length is read.
         /// An empty string skips that filter.
         /// </summary>
         public override DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName)
         {
             DataTable dt = new DataTable();
             StringBuilder strSql = new StringBuilder();
             strSql.Append(" select fullname,EmployeeID,EmployeeName,DepartmentID,DepartmentName,Time,longitude,latitude,Address,Accuracy,SignTimeCount,a.Comment,obligate,obligate1,obligate2,obligate3,obligate4,obligate5,obligate6 ");
             strSql.Append(" FROM Belrator_Signing a left join btype b on b.typeid=a.btypeid ");
             strSql.Append(" where 1=1 ");

             if (employeeid.Length > 0)
             {
                 strSql.Append(" and EmployeeID='" + SqlText(employeeid) + "' ");
             }

             if (starttime.Length > 0)
             {
                 // A starttime longer than ten characters is taken as a full timestamp and matched
                 // exactly. Otherwise it is compared with the date part, for example "2024-04-15"
                 // matches every record of that day.
                 if (starttime.Length > 10)
                 {
                     strSql.Append(" and time='" + SqlText(starttime) + "' ");
                 }
                 else
                 {
                     strSql.Append(" and substring(time,1,10)='" + SqlText(starttime) + "' ");
                 }
             }

             strSql.Append(" order by EmployeeID,Time desc   ");
             return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];

         }
     }
}
