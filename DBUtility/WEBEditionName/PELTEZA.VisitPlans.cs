/*
 * Reads and writes visit plans, their customer lines, check-in records, users and user rights in a
 * SQL Server database that is picked per call by DBName through SQLDBManger.getDbHelper. Each
 * method builds SQL text by string concatenation or string.Format, with most caller strings first
 * passed through EscapeSql, and runs it on the helper. The paged lists share one pattern: a count
 * query fills the ref count, then SELECT TOP pagesize … NOT IN (SELECT TOP page …) skips the first
 * page rows in the same order. The check-in detail list stages its rows in a table created and
 * dropped within the same call, so it can number and page them by an identity column.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Configuration;

namespace DBUtility.WEBEditionName
{
    public partial class PELTEZA : BaseWEBEditionName
    {
        #region

        /// <summary>
        /// 签到列表
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
            // where filters the plan header (A) in the outer query, while where1 carries the same
            // date bounds into the P-aliased subqueries that count the planned customers not yet
            // checked in.
            string where = string.Empty;
            string where1 = string.Empty;
            // Quotes are doubled before these values are spliced into literals, so a value such as
            // a'b becomes a''b and stays inside its quotes.
            userid = EscapeSql(userid);
            begindate = EscapeSql(begindate);
            enddate = EscapeSql(enddate);

            // An empty or null filter adds no condition, so calling with all three blank counts
            // and lists plans for every active user.
            if (!string.IsNullOrEmpty(userid))
            {
                where = where + " AND A.ETYPEID = '" + userid + "' ";
            }

            // BILLDATE is compared as text, so the bound only sorts correctly when both sides use
            // the same date format.
            if (!string.IsNullOrEmpty(begindate))
            {
                where = where + " AND BILLDATE >= '" + begindate + "' ";
                // In SQL Server, SUBSTRING starting at 0 with length 11 returns the first ten
                // characters, so the date part of P.BILLDATE is compared and any time part is
                // ignored.
                where1 = where1 + " AND SUBSTRING( P.BILLDATE,0,11) >= '" + begindate + "' ";
            }

            if (!string.IsNullOrEmpty(enddate))
            {
                where = where + " AND BILLDATE <= '" + enddate + "' ";
                where1 = where1 + " AND SUBSTRING( P.BILLDATE,0,11) <= '" + enddate + "' ";
            }

            // The query groups by plan, so it yields one row per plan rather than a single total.
            // A plan with five customer lines gives one grouped row. W counts each plan's
            // customers who have no finished check-in (ENDTIME not empty) by the plan's employee
            // between the plan's BILLDATE and ENDDATE.
            string strsql = string.Format(@"SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN A 
                                LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID 
                                LEFT JOIN BELRATOR_USER U ON U.LOGINID=A.ETYPEID   
                                LEFT JOIN (SELECT A. BILLID,COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A 
                                LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID GROUP BY A.BILLID) T ON T.BILLID=A.BILLID 
                                LEFT JOIN (        SELECT COUNT(LIST.BILLID)  NOCOUNT,LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P,  
                                BELRATOR_EMBAICUSPLAN_LIST LIST  WHERE  P.BILLID=LIST.BILLID  {1}
                                AND LIST.CUSTOMERID NOT IN (   SELECT SIGNDATA.BTYPEID FROM   (SELECT P.ETYPENAME,P.BILLDATE,LIST.CUSTOMERID,P.ETYPEID, LIST.BILLID 
                                FROM BELRATOR_EMBAICUSPLAN P,  BELRATOR_EMBAICUSPLAN_LIST LIST   WHERE  P.BILLID=LIST.BILLID  {1}) BAIFANG,(SELECT BTYPEID,EMPLOYEEID FROM BELRATOR_SIGNING WHERE SUBSTRING( TIME,0,11) >=P.BILLDATE 
                                AND SUBSTRING( TIME,0,11) <=P.ENDDATE AND ENDTIME!=''  AND EmployeeID=p.ETypeid)SIGNDATA WHERE SIGNDATA.BTYPEID=BAIFANG.CUSTOMERID     
                                AND SIGNDATA.EMPLOYEEID=BAIFANG.ETYPEID )  GROUP BY LIST.BILLID
                                ) W ON W.BILLID=A.BILLID WHERE 1=1 {0}  AND U.ISSTOP=0 AND U.DELETED=0 GROUP BY B.BILLID,A.BILLID,
                                    A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,A.XIWAMAXTIME ,T.CUSCOUNT ,W.NOCOUNT", where, where1);
            // count is the number of grouped rows, one per plan, not the COUNT(*) value inside any
            // row. Inactive users are excluded here through the join on BELRATOR_USER.
            count = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0].Rows.Count;
            // Positional arguments: {0} is pagesize, {8} is the number of rows to skip, {7} and
            // {15} repeat where, and the rest fill the BETWEEN date ranges. COUNT is the number of
            // planned customers minus those not checked in. RATE turns that into a percentage with
            // two decimals. For example, CUSCOUNT 8 and NOCOUNT 2 give COUNT 6 and RATE 75.00%.
            // Active users are filtered here with an IN subquery on BELRATOR_USER.
            string strsql1 = string.Format(@"SELECT TOP {0} a.Num,A.BILLID, A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,T.CUSCOUNT
,A.XIWAMAXTIME, CASE WHEN T.CUSCOUNT = 0 THEN '0' ELSE (T.CUSCOUNT - ISNULL(W.NOCOUNT, '0')) END COUNT
, CASE WHEN ISNULL(W.NOCOUNT, '0') = NULL THEN '0'
WHEN(T.CUSCOUNT - ISNULL(W.NOCOUNT, '0')) = 0 THEN '0'
WHEN  T.CUSCOUNT = 0 THEN '0'
ELSE  CAST(CAST((T.CUSCOUNT - ISNULL(W.NOCOUNT, '0')) * 1.0 / T.CUSCOUNT * 100 AS DECIMAL(10, 2)) AS VARCHAR(10)) + '%' 
END RATE FROM BELRATOR_EMBAICUSPLAN A 
LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID = B.BILLID 
LEFT JOIN(SELECT A.BILLID, COUNT(B.BILLID) AS CUSCOUNT 
FROM BELRATOR_EMBAICUSPLAN A 
LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID = B.BILLID GROUP BY A.BILLID) T ON T.BILLID = A.BILLID 
LEFT JOIN(SELECT COUNT(LIST.BILLID)  NOCOUNT, LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P,  
BELRATOR_EMBAICUSPLAN_LIST LIST  WHERE  P.BILLID = LIST.BILLID AND SUBSTRING(P.BILLDATE, 0, 11) BETWEEN '{1}' AND '{2}' 
AND LIST.CUSTOMERID NOT IN(SELECT SIGNDATA.BTYPEID FROM(SELECT P.ETYPENAME, P.BILLDATE, LIST.CUSTOMERID, P.ETYPEID, LIST.BILLID 
FROM BELRATOR_EMBAICUSPLAN P, BELRATOR_EMBAICUSPLAN_LIST LIST   WHERE  P.BILLID = LIST.BILLID AND SUBSTRING(P.BILLDATE, 0, 11) BETWEEN '{3}'  AND  '{4}') BAIFANG,
(SELECT BTYPEID, EMPLOYEEID FROM BELRATOR_SIGNING WHERE SUBSTRING(TIME,0, 11) >= P.BILLDATE 
AND SUBSTRING(TIME, 0, 11) <= P.ENDDATE AND ENDTIME != '' 
AND EmployeeID = p.ETypeid)SIGNDATA WHERE SIGNDATA.BTYPEID = BAIFANG.CUSTOMERID 
AND SIGNDATA.EMPLOYEEID = BAIFANG.ETYPEID) 
GROUP BY LIST.BILLID 
) W ON W.BILLID = A.BILLID 
WHERE 1=1 AND A.ETYPEID IN (SELECT LOGINID FROM BELRATOR_USER WHERE ISSTOP=0 AND DELETED=0)
{7} 
and a.Num NOT IN(SELECT TOP {8} 
a.Num FROM BELRATOR_EMBAICUSPLAN A 
LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID = B.BILLID 
LEFT JOIN(SELECT A.BILLID, COUNT(B.BILLID) AS CUSCOUNT 
FROM BELRATOR_EMBAICUSPLAN A 
LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID = B.BILLID GROUP BY A.BILLID) T ON T.BILLID = A.BILLID 
LEFT JOIN(SELECT COUNT(LIST.BILLID) NOCOUNT, LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P, 
BELRATOR_EMBAICUSPLAN_LIST LIST 
WHERE P.BILLID = LIST.BILLID AND SUBSTRING(P.BILLDATE, 0, 11) BETWEEN '{9}' AND '{10}' 
AND LIST.CUSTOMERID NOT IN(SELECT SIGNDATA.BTYPEID FROM(SELECT P.ETYPENAME, P.BILLDATE, LIST.CUSTOMERID, P.ETYPEID, LIST.BILLID 
FROM BELRATOR_EMBAICUSPLAN P, BELRATOR_EMBAICUSPLAN_LIST LIST 
WHERE P.BILLID = LIST.BILLID AND SUBSTRING(P.BILLDATE, 0, 11) BETWEEN '{11}' 
AND  '{12}') BAIFANG, 
(SELECT BTYPEID, EMPLOYEEID FROM BELRATOR_SIGNING WHERE SUBSTRING(TIME,0, 11) >= P.BILLDATE 
AND SUBSTRING(TIME, 0, 11) <= P.ENDDATE AND ENDTIME != '' 
AND EmployeeID = p.ETypeid)SIGNDATA WHERE SIGNDATA.BTYPEID = BAIFANG.CUSTOMERID 
AND SIGNDATA.EMPLOYEEID = BAIFANG.ETYPEID) 
GROUP BY LIST.BILLID 
) W ON W.BILLID = A.BILLID 
WHERE 1=1 AND A.ETYPEID IN (SELECT LOGINID FROM BELRATOR_USER WHERE ISSTOP=0 AND DELETED=0) 
{15} 
GROUP BY a.num, B.BILLID,A.BILLID,
A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,A.XIWAMAXTIME ,T.CUSCOUNT ,W.NOCOUNT
ORDER BY a.Num DESC)
GROUP BY a.num, B.BILLID,A.BILLID,
A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,A.XIWAMAXTIME ,T.CUSCOUNT ,W.NOCOUNT
ORDER BY a.Num DESC"
, pagesize, begindate, enddate, begindate, enddate,begindate, enddate, where, page, begindate, enddate, begindate, begindate, begindate, enddate, where);
            // A fresh helper is fetched for DBName, and only the first result table is returned.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strsql1).Tables[0];
        }

        /// <summary>
        ///查看签到明细
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
        {
            // state is only compared in C# and never spliced into SQL, so it is not escaped.
            billid = EscapeSql(billid);
            billdate = EscapeSql(billdate);
            enddate = EscapeSql(enddate);
            // Format "N" gives 32 hex digits with no dashes, so each call gets its own table name.
            // Concurrent calls do not share or drop each other's staging table.
            string tableName = "EmBaiCusDetail_" + Guid.NewGuid().ToString("N"); //每次调用一张表，读后删除
            // "0" selects the not-checked-in customers of the plan. Any other value, including
            // null, takes the checked-in branch below.
            if (state == "0")
            {//未签
                StringBuilder strSql = new StringBuilder();
                // The select returns the plan's customers with no finished check-in by the plan's
                // employee whose time falls within the plan's date range. The columns it cannot
                // know (time, BFaddress, ACCURACY, TEL) are filled with empty strings so the
                // column count matches the staging table insert.
                strSql.Append(string.Format(@" select distinct '' time,c.billdate,c.ETypeName,g.fullname CustomerName,g.usercode usercode,typee.fullname typename,area.fullname area,g.Area  Address
                                            ,'' BFaddress,'' ACCURACY,'' TEL  from (  select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId from belrator_EmBaiCusPlan p,  
                                            belrator_EmBaiCusPlan_list list  where  p.BillId=list.BillId  
                                            and  p.billid='{0}'
                                            and list.Customerid  not in (   select signdata.BtypeID from  
                                             (select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId,enddate from belrator_EmBaiCusPlan p,  
                                            belrator_EmBaiCusPlan_list list   where  p.BillId=list.BillId  ) baifang,
                                            (select btypeid,EmployeeID,Time from Belrator_Signing where
                                             EndTime!='' )signdata where signdata.btypeid=baifang.Customerid      AND   BillDate >='{1}'    and  enddate  <='{2}' 
                                             and signdata.EmployeeID=baifang.ETypeid and SUBSTRING(signdata.Time,1,11) between baifang.BillDate and baifang.enddate )  )c  left join btype 
                                            g on c.Customerid =g.TypeID left join Belrator_CustomerUnionType custype on    custype.BTypeid=g.typeid left JOIN   
                                            Belrator_CustomerSetType typee on typee.TypeId_=custype.TypeID   left join area    on area.rec=g.Area  
                                            order by c.billdate desc  ",
                                                        billid, billdate, enddate));
                StringBuilder strExists = new StringBuilder(); //检查是否存在表
                StringBuilder strDelete = new StringBuilder(); //执行删除表操作
                StringBuilder strCreate = new StringBuilder(); //执行创建表操作

                StringBuilder strInser = new StringBuilder();  //执行插入操作

                // Looks the name up in sysobjects; the helper returns the COUNT(*) as a string,
                // which is compared with "1".
                strExists.Append("Select Count(*) From sysobjects where name='" + tableName + "'"); //检查是否存在EmBaiCusDetail表
                // Dropping a leftover table of the same name keeps the CREATE TABLE below from
                // failing because the object already exists.
                if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(strExists.ToString(), 0) == "1")
                {//如果存在，执行删除操作
                    strDelete = new StringBuilder(); //执行删除操作
                    strDelete.Append(" drop table " + tableName + ";");  //执行删除操作
                    DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strDelete.ToString());  //执行
                }

                strCreate = new StringBuilder(); //执行创建表操作

                // The IDENTITY id numbers rows in insert order, which gives the page query a dense
                // key to skip on. All other columns are nvarchar(150), so values are stored as
                // text.
                strCreate.Append(" CREATE TABLE " + tableName + "( ");
                strCreate.Append(" [id] INT PRIMARY KEY IDENTITY(1,1),");
                strCreate.Append(" [time] [nvarchar](150),");
                strCreate.Append(" [billdate] [nvarchar](150),");
                strCreate.Append(" [etypename] [nvarchar](150),");
                strCreate.Append(" [fullname] [nvarchar](150),");
                strCreate.Append(" [usercode] [nvarchar](150),");
                strCreate.Append(" [typename] [nvarchar](150),");
                strCreate.Append(" [area] [nvarchar](150),");
                strCreate.Append(" [address] [nvarchar](150),");
                strCreate.Append(" [BFaddress] [nvarchar](150),");
                strCreate.Append(" [ACCURACY] [nvarchar](150),");
                strCreate.Append(" [TEL] [nvarchar](150));");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strCreate.ToString());


                //执行保存并记录
                strInser = new StringBuilder();
                // Prefixes the INSERT column list to the select text. Columns match by position:
                // the select's g.Area lands in address, and area.fullname lands in area.
                strInser.Append(string.Format(
                    "insert into " + tableName + "(time,billdate,etypename,fullname,usercode,\r\n                           typename,area,address,BFaddress,ACCURACY,TEL)  " + strSql, ""));
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strInser.ToString());
                //插入完整，并查出数据
                //执行分页操作
                StringBuilder strSql1 = new StringBuilder();

                // The total comes from the staging table, so it counts the distinct rows actually
                // inserted, after DISTINCT and the joins have run.
                string strCount = "SELECT COUNT(*) FROM " + tableName;
                count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strCount);
                // Pages by id in descending order. With pagesize 10 and page 20, the 20 highest
                // ids are skipped and the next 10 are returned.
                strSql1.Append(string.Format("SELECT TOP {0} ID,TIME,BILLDATE,ETYPENAME,FULLNAME,USERCODE,TYPENAME,AREA " +
                    " , ADDRESS, TEL, BFADDRESS, ACCURACY FROM " + tableName +
                    " WHERE  ID NOT IN(SELECT TOP {1}  ID FROM " + tableName + " " +
                    " ORDER BY ID DESC) ORDER BY ID DESC", pagesize, page));
                DataTable result = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
                // The result is already in memory as a DataTable, so the staging table can be
                // dropped before returning.
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
                return result;
            }
            else
            {//已签
                // The checked-in branch repeats the staging steps above. Its select returns
                // customers that do have a finished check-in in range, and it joins
                // Belrator_Signing again to bring out each check-in's time, address and accuracy.
                StringBuilder strSql = new StringBuilder();
                // Here billdate holds the check-in time s.Time, not the plan date. A customer with
                // several qualifying check-ins yields one row per check-in, and DISTINCT removes
                // only exact duplicates.
                strSql.Append(string.Format(@"select distinct '' time,s.Time billdate,c.ETypeName,g.fullname CustomerName,g.usercode usercode,typee.fullname typename,g.area area,
                                        g.Address Address,g.tel tel,s.Address BFaddress,s.Accuracy ACCURACY  from (  select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId,p.EndDate from belrator_EmBaiCusPlan p,  
                                        belrator_EmBaiCusPlan_list list  where  p.BillId=list.BillId  
                                        and  p.billid='{0}'
                                        and list.Customerid   in (  select signdata.BtypeID from  
                                            (select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId,enddate from belrator_EmBaiCusPlan p,  
                                        belrator_EmBaiCusPlan_list list   where  p.BillId=list.BillId    AND P.BILLID='{0}') baifang,
                                        (select btypeid,EmployeeID,Time from Belrator_Signing where
                                            EndTime!='' )signdata where signdata.btypeid=baifang.Customerid   AND   BillDate >='{1}'    and  enddate  <='{2}'    
                                            and signdata.EmployeeID=baifang.ETypeid and SUBSTRING(signdata.Time,1,11) between baifang.BillDate and baifang.enddate )  )c  
                                            left join btype g on c.Customerid =g.typeid 
                                            left join Belrator_CustomerUnionType custype on    custype.BTypeid=g.typeid 
                                            left JOIN   Belrator_CustomerSetType typee on typee.TypeId_=custype.TypeID   
                                            LEFT JOIN belrator_EmBaiCusPlan_list l ON l.Customerid=c.Customerid and  c.billid='{0}' AND l.Address!=''
                                            left join Belrator_Signing s    on c.ETypeid=s.EmployeeID WHERE s.EndTime!='' AND SUBSTRING(s.Time,1,11)  >=c.BillDate    and  SUBSTRING(s.EndTime,1,11)  <=c.enddate
                                          AND c.Customerid=s.BtypeID  order by s.Time desc",
                                                             billid, billdate, enddate));

                StringBuilder strExists = new StringBuilder(); //检查是否存在表
                StringBuilder strDelete = new StringBuilder(); //执行删除表操作
                StringBuilder strCreate = new StringBuilder(); //执行创建表操作

                StringBuilder strInser = new StringBuilder();  //执行插入操作

                strExists.Append("Select Count(*) From sysobjects where name='" + tableName + "'"); //检查是否存在EmBaiCusDetail表
                if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(strExists.ToString(), 0) == "1")
                {//如果存在，执行删除操作
                    strDelete = new StringBuilder(); //执行删除操作
                    strDelete.Append(" drop table " + tableName + ";");  //执行删除操作
                    DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strDelete.ToString());  //执行
                }

                strCreate = new StringBuilder(); //执行创建表操作

                strCreate.Append(" CREATE TABLE " + tableName + "( ");
                strCreate.Append("[id] INT PRIMARY KEY IDENTITY(1,1),");
                strCreate.Append(" [time] [nvarchar](150),");
                strCreate.Append(" [billdate] [nvarchar](150),");
                strCreate.Append(" [etypename] [nvarchar](150),");
                strCreate.Append(" [fullname] [nvarchar](150),");
                strCreate.Append(" [usercode] [nvarchar](150),");
                strCreate.Append(" [typename] [nvarchar](150),");
                strCreate.Append(" [area] [nvarchar](150),");
                strCreate.Append(" [address] [nvarchar](150),");
                strCreate.Append(" [BFaddress] [nvarchar](150),");
                strCreate.Append(" [ACCURACY] [nvarchar](150),");
                strCreate.Append(" [TEL] [nvarchar](150));");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strCreate.ToString());


                //执行保存并记录
                strInser = new StringBuilder();
                // The column list puts tel before BFaddress and ACCURACY, unlike the unsigned
                // branch, to match this select's column order by position.
                strInser.Append(string.Format(
                    "insert into " + tableName + "(time,billdate,etypename,fullname,usercode,\r\n                           typename,area,address,tel,BFaddress,ACCURACY)  " + strSql, ""));
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strInser.ToString());
                //插入完整，并查出数据
                //执行分页操作
                StringBuilder strSql1 = new StringBuilder();

                string strCount = "SELECT COUNT(*) FROM " + tableName;
                count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strCount);
                // Unlike the unsigned branch, pages by id in ascending order, so the first page
                // holds the earliest inserted rows.
                strSql1.Append(string.Format("SELECT TOP {0} ID,TIME,BILLDATE,ETYPENAME,FULLNAME,USERCODE,TYPENAME,AREA  " +
                     ", ADDRESS, TEL, BFADDRESS, ACCURACY FROM " + tableName +
                    " WHERE  ID NOT IN(SELECT TOP {1}  ID FROM " + tableName + " " +
                     " ORDER BY ID) ORDER BY ID", pagesize, page));
                DataTable result = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
                // The staging table is dropped after the page has been read, as in the other
                // branch.
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
                return result;
            }
        }
        /// <summary>
        /// 修改拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="strdate"></param>
        /// <param name="enddate"></param>
        /// <param name="etypeid"></param>
        /// <returns></returns>
        public override int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId, string DBName)
        {
            int result = 0;
            string typeName = string.Empty;
            // Resolves the employee's display name from belrator_user. If no undeleted user
            // matches, typeName stays empty and is saved as an empty etypename.
            string searchsql = "select loginname from belrator_user where loginid='" + EscapeSql(etypeid) + "' and deleted='0'";
            DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(searchsql).Tables[0];
            // When several rows match, the first row's name is used.
            if (dt.Rows.Count > 0)
            {
                typeName = dt.Rows[0]["loginname"].ToString();
            }
            // Convert.ToDateTime throws FormatException for text it cannot parse, before any
            // update is sent.
            DateTime date = Convert.ToDateTime(strdate);//开始时间
            TimeSpan ts = Convert.ToDateTime(enddate) - date;
            // Counts both ends of the range: the same start and end day gives 1, and an end three
            // days after the start gives 4. The time of day is not rounded, so the whole-day count
            // comes from ts.Days.
            int diffDays = ts.Days + 1;//相差天数
            // Every string value is escaped here, including the looked-up name. diffDays is an int
            // and is inserted directly.
            searchsql = "  UPDATE Belrator_EmBaiCusPlan SET ETypeid='" + EscapeSql(etypeid) + "',etypename='" + EscapeSql(typeName) +
                        "',billdate='" + EscapeSql(strdate) + "',enddate='" + EscapeSql(enddate) + "',DAYS='" + diffDays + "',loginid='" + EscapeSql(LoginId) + "'" +
                        "    where billid='" + EscapeSql(billid) + "'";

            // Returns whatever ExcueNoQuery reports for the update, so a billid that matches no
            // plan is not treated as an error here.
            result = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(searchsql);
            return result;

        }
        /// <summary>
        /// 获取电脑端登录账号
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            string where = string.Empty;
            // type "1" leaves out users whose SysType is 1. Any other value lists every active
            // user with a non-empty LOGINID.
            if (type == "1")
            {
                where = "and SysType!=1";
            }
            // The count and the page query use the same filter, so count matches the rows that
            // paging can reach.
            string strsql = string.Format("SELECT COUNT(*) FROM BELRATOR_USER WHERE ISSTOP='0' AND DELETED='0'  AND LOGINID!='' {0}",where);
            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql);

            StringBuilder strSql1 = new StringBuilder();
            // {2} is used twice so the skip subquery sees the same filter. LOGINID is returned
            // under both the ETYPEID and USERCODE aliases, and LOGINNAME under FULLNAME.
            strSql1.Append(string.Format("SELECT TOP {0}  num,LOGINID ETYPEID,LOGINID USERCODE,LOGINNAME FULLNAME,TYPEID_,ETYPEID_,EFULLNAME,ISSTOP,DELETED " +
                    " FROM BELRATOR_USER WHERE ISSTOP = '0' AND DELETED = '0'  AND LOGINID != '' {2} " +
                    " and  num NOT IN(SELECT TOP  {1}  num FROM  BELRATOR_USER WHERE ISSTOP = '0' AND DELETED = '0'  AND LOGINID != '' {2} " +
                    " ORDER BY num DESC) ORDER BY num DESC", pagesize, page, where));

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
        }
        /// <summary>
        /// 获得数据列表  
        /// </summary>
        public override DataTable GetNotInRights(string loginid, string DBName)
        {
            // Returns only the RIGHTID column for the given login, one row per BELRATOR_USERRIGHT
            // entry.
            string strsql = string.Format("SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID='{0}'", EscapeSql(loginid));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            loginid = EscapeSql(loginid);
            // The WHERE conditions on U drop rows with no matching user, so the LEFT JOIN acts as
            // an inner join. Rights that point at deleted or stopped users are not counted.
            string strsql = string.Format(@"SELECT COUNT(*) FROM BELRATOR_USERRIGHT 
LEFT JOIN BELRATOR_USER U ON U.LOGINID = BELRATOR_USERRIGHT.RIGHTID
WHERE U.DELETED = '0'
AND  U.ISSTOP = '0'
AND BELRATOR_USERRIGHT.LOGINID='{0}'", loginid);
            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql);
            StringBuilder strSql = new StringBuilder();
            // The arguments are pagesize, loginid, page and loginid. The skip subquery selects
            // right NUM values but orders by the user's U.NUM, and the outer query uses that same
            // order.
            strSql.Append(string.Format(@"SELECT TOP {0} BELRATOR_USERRIGHT.NUM, BELRATOR_USERRIGHT.RIGHTID, U.LOGINNAME
FROM BELRATOR_USERRIGHT 
LEFT JOIN BELRATOR_USER U ON U.LOGINID = BELRATOR_USERRIGHT.RIGHTID
WHERE U.DELETED = '0'
AND  U.ISSTOP = '0'
AND BELRATOR_USERRIGHT.LOGINID='{1}'
and BELRATOR_USERRIGHT.NUM NOT IN(SELECT TOP {2} BELRATOR_USERRIGHT.NUM
FROM BELRATOR_USERRIGHT 
LEFT JOIN BELRATOR_USER U ON U.LOGINID = BELRATOR_USERRIGHT.RIGHTID
WHERE U.DELETED = '0'
AND  U.ISSTOP = '0'
AND BELRATOR_USERRIGHT.LOGINID = '{3}'
 ORDER BY U.NUM)
ORDER BY U.NUM", pagesize, loginid, page, loginid));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取拜访计划列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCallPlanningList(int page, int pagesize, ref int count, string loginid, string date, string endDate, string DBName)
        {
            StringBuilder wherenew = new StringBuilder();
            // Each non-empty filter adds one AND clause, so blank inputs widen the list, not
            // narrow it.
            if (!string.IsNullOrEmpty(loginid))
                wherenew.Append(" AND ETYPEID='" + EscapeSql(loginid) + "'");
            if (!string.IsNullOrEmpty(date))
                wherenew.Append(" AND BILLDATE>='" + EscapeSql(date) + "'");

            if (!string.IsNullOrEmpty(endDate))
                wherenew.Append(" AND BILLDATE<='" + EscapeSql(endDate) + "'");

            // This count does not check whether the employee is stopped or deleted. Every plan
            // that matches the filters is counted.
            string strCount = string.Format("SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN WHERE 1=1 {0}", wherenew);
            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strCount);

            StringBuilder strSql1 = new StringBuilder();
            // wherenew is a StringBuilder; string.Format calls its ToString, so {1} receives the
            // filter text in both places. Rows are ordered by BILLDATE descending and skipped by
            // NUM.
            strSql1.Append(string.Format("SELECT TOP {0} NUM," +
                    "BILLID," +
                    "ETYPEID," +
                    "NAME," +
                    "ETYPENAME," +
                    "BILLDATE," +
                    "COMMENT," +
                    "DELETED," +
                    "ISSTOP," +
                    "XIWAMAXTIME," +
                    "ENDDATE," +
                    "LOGINID," +
                    "DAYS" +
                    " FROM BELRATOR_EMBAICUSPLAN WHERE 1=1 {1} " +
                    " and NUM NOT IN(SELECT TOP {2} NUM FROM BELRATOR_EMBAICUSPLAN WHERE 1 = 1 {1}" +
                    "  ORDER BY BILLDATE DESC) ORDER BY BILLDATE DESC", pagesize, wherenew, page));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取拜访计划列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetAllCallPlanningList(string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            // No filter or paging is applied, so every plan row and every column is returned.
            strSql1.Append(string.Format(@"SELECT * FROM BELRATOR_EMBAICUSPLAN"));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
        }


        /// <summary>
        /// 删除拜访计划
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public override int DelCallPlanning(string billid, string DBName)
        {
            billid = EscapeSql(billid);
            StringBuilder strSql = new StringBuilder();
            // Both deletes go to the database in one batch: first the plan header, then its
            // customer lines, matched by the same escaped billid.
            strSql.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE BILLID = '" + billid + "';");
            strSql.Append("DELETE FROM Belrator_EmBaiCusPlan_list WHERE BILLID = '" + billid + "';");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 执行权限更新语句
        /// </summary>
        /// <returns></returns>
        public override int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            // The statement text is run exactly as the caller built it; loginid is not applied to
            // it here.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr);
        }

        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Both rightid and num must match, so only the single right entry with that NUM is
            // removed.
            strSql.Append("delete from Belrator_UserRight where rightid='" + EscapeSql(rightid) + "' and num='" + EscapeSql(num) + "'");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());

        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles every single quote so the value can sit inside a SQL string literal. For
            // example, a'b becomes a''b, and null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
