/*
 * Reads and edits customer visit plans (BELRATOR_EMBAICUSPLAN headers and their
 * BELRATOR_EMBAICUSPLAN_LIST customer rows), salesperson users and their rights, against a
 * database chosen per call by DBName. Each method builds one SQL string from its arguments, most
 * of them passed through SqlText first, and runs it through the helper from
 * SQLDBManger.getDbHelper(DBName). Paged lists share one scheme: a count query fills the ref
 * count, then SELECT TOP pagesize ... WHERE key NOT IN (SELECT TOP page key ...) skips rows, so
 * page is a row offset, not a page number. GetVisitDetailList stages its rows in a table it
 * creates, fills, reads and drops within the same call.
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
        /// 拜访客户计划单查询
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="userid"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
            // All three inputs are spliced into the SQL as quoted literals, so dates are compared
            // as text, not as date values.
            userid = SqlText(userid);
            begindate = SqlText(begindate);
            enddate = SqlText(enddate);
            // strWhere filters the outer plan rows A; strWhere1 filters plan rows P inside the
            // not-visited subquery on the first ten characters of P.BILLDATE. SUBSTRING(x,0,11)
            // starts at position 0, before the first character, so only 10 characters come back.
            string strWhere = string.Empty;
            string strWhere1 = string.Empty;
            if (!string.IsNullOrEmpty(userid))
            {
                // An empty userid adds no filter, so plans of every salesperson are counted.
                strWhere += " AND A.ETYPEID = '" + userid + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                // Each date bound feeds both filters, so the outer plans and the not-visited
                // subquery are limited to the same range.
                strWhere += " AND BILLDATE >= '" + begindate + "' ";
                strWhere1 += " AND SUBSTRING( P.BILLDATE,0,11) >= '" + begindate + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strWhere += " AND BILLDATE <= '" + enddate + "' ";
                strWhere1 += " AND SUBSTRING( P.BILLDATE,0,11) <= '" + enddate + "' ";
            }

            // T counts each plan's list rows (0 for a plan with none, since COUNT ignores the
            // NULLs of the LEFT JOIN). W counts, per plan, list customers with no completed
            // sign-in (ENDTIME not empty) by the plan's salesperson between that plan's BILLDATE
            // and ENDDATE. Only plans whose user has ISSTOP=0 and DELETED=0 pass.
            string sqlCount = string.Format(@"SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN A 
                                LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID 
                                LEFT JOIN BELRATOR_USER U ON U.LOGINID=A.ETYPEID   
                                LEFT JOIN (SELECT A. BILLID,COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A 
                                LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID GROUP BY A.BILLID) T ON T.BILLID=A.BILLID 
                                LEFT JOIN (        SELECT COUNT(LIST.BILLID)  NOCOUNT,LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P,  
                                BELRATOR_EMBAICUSPLAN_LIST LIST  WHERE  P.BILLID=LIST.BILLID  {1}
                                AND LIST.CUSTOMERID NOT IN (   SELECT SIGNDATA.BTYPEID FROM   (SELECT P.ETYPENAME,P.BILLDATE,LIST.CUSTOMERID,P.ETYPEID, LIST.BILLID 
                                FROM BELRATOR_EMBAICUSPLAN P,  BELRATOR_EMBAICUSPLAN_LIST LIST   WHERE  P.BILLID=LIST.BILLID  {1}) BAIFANG,(SELECT BTYPEID,EMPLOYEEID FROM BELRATOR_SIGNING WHERE SUBSTRING( TIME,0,11) >=P.BILLDATE 
                                AND SUBSTRING( TIME,0,11) <=P.ENDDATE AND ENDTIME!='' AND EmployeeID=p.ETypeid )SIGNDATA WHERE SIGNDATA.BTYPEID=BAIFANG.CUSTOMERID     
                                AND SIGNDATA.EMPLOYEEID=BAIFANG.ETYPEID )  GROUP BY LIST.BILLID
                                ) W ON W.BILLID=A.BILLID WHERE 1=1 {0}  AND U.ISSTOP=0 AND U.DELETED=0 GROUP BY B.BILLID,A.BILLID,
                                    A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,A.XIWAMAXTIME ,T.CUSCOUNT ,W.NOCOUNT", strWhere, strWhere1);
            // Because of the GROUP BY the query returns one row per distinct combination of the
            // grouped columns, each holding its own COUNT(*); the total is therefore the number of
            // rows returned, not any cell value.
            count = SQLDBManger.getDbHelper(DBName).Query(sqlCount).Tables[0].Rows.Count;

            // COUNT is visited customers, CUSCOUNT minus NOCOUNT, with ISNULL turning a plan
            // absent from W into 0 unvisited. RATE is that share in percent with two decimals:
            // CUSCOUNT 8, NOCOUNT 2 gives COUNT 6 and RATE '75.00%'; a plan with no customers or
            // none visited gets '0'. With page 20 and pagesize 10, the inner TOP 20 removes the
            // first 20 Num values in Num DESC order and rows 21 to 30 are returned.
            string sql = string.Format(@"SELECT TOP " + pagesize + @" a.Num,A.BILLID, A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,T.CUSCOUNT,A.XIWAMAXTIME, CASE WHEN T.CUSCOUNT = 0 THEN '0' ELSE (T.CUSCOUNT - ISNULL(W.NOCOUNT, '0')) END COUNT, CASE WHEN ISNULL(W.NOCOUNT, '0') = NULL THEN '0'  WHEN(T.CUSCOUNT - ISNULL(W.NOCOUNT, '0')) = 0 THEN '0'  WHEN  T.CUSCOUNT = 0 THEN '0'  ELSE  CAST(CAST((T.CUSCOUNT - ISNULL(W.NOCOUNT, '0')) * 1.0 / T.CUSCOUNT * 100 AS DECIMAL(10, 2)) AS VARCHAR(10)) + '%'  END RATE FROM BELRATOR_EMBAICUSPLAN A  LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID = B.BILLID  LEFT JOIN(SELECT A.BILLID, COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A  LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID = B.BILLID GROUP BY A.BILLID) T ON T.BILLID = A.BILLID  LEFT JOIN(SELECT COUNT(LIST.BILLID)  NOCOUNT, LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P,  BELRATOR_EMBAICUSPLAN_LIST LIST  WHERE  P.BILLID = LIST.BILLID AND SUBSTRING(P.BILLDATE, 0, 11) BETWEEN '" + begindate + @"' AND '" + enddate + @"'  AND LIST.CUSTOMERID NOT IN(SELECT SIGNDATA.BTYPEID FROM(SELECT P.ETYPENAME, P.BILLDATE, LIST.CUSTOMERID, P.ETYPEID, LIST.BILLID  FROM BELRATOR_EMBAICUSPLAN P, BELRATOR_EMBAICUSPLAN_LIST LIST   WHERE  P.BILLID = LIST.BILLID AND SUBSTRING(P.BILLDATE, 0, 11) BETWEEN '" + begindate + @"'  AND  '" + enddate + @"') BAIFANG, (SELECT BTYPEID, EMPLOYEEID FROM BELRATOR_SIGNING WHERE SUBSTRING(TIME,0, 11) >= P.BILLDATE  AND SUBSTRING(TIME, 0, 11) <= P.ENDDATE AND ENDTIME != ''  AND EmployeeID = p.ETypeid)SIGNDATA WHERE SIGNDATA.BTYPEID = BAIFANG.CUSTOMERID  AND SIGNDATA.EMPLOYEEID = BAIFANG.ETYPEID)  GROUP BY LIST.BILLID  ) W ON W.BILLID = A.BILLID  WHERE 1=1 " + strWhere + @"  and a.Num NOT IN(SELECT TOP " + page + @" 
                                a.Num FROM BELRATOR_EMBAICUSPLAN A  LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID = B.BILLID  LEFT JOIN(SELECT A.BILLID, COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A  LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID = B.BILLID GROUP BY A.BILLID) T ON T.BILLID = A.BILLID  LEFT JOIN(SELECT COUNT(LIST.BILLID)  NOCOUNT, LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P,  BELRATOR_EMBAICUSPLAN_LIST LIST  WHERE  P.BILLID = LIST.BILLID AND SUBSTRING(P.BILLDATE, 0, 11) BETWEEN '" + begindate + @"' AND '" + enddate + @"'  AND LIST.CUSTOMERID NOT IN(SELECT SIGNDATA.BTYPEID FROM(SELECT P.ETYPENAME, P.BILLDATE, LIST.CUSTOMERID, P.ETYPEID, LIST.BILLID  FROM BELRATOR_EMBAICUSPLAN P, BELRATOR_EMBAICUSPLAN_LIST LIST   WHERE  P.BILLID = LIST.BILLID AND SUBSTRING(P.BILLDATE, 0, 11) BETWEEN '" + begindate + @"'  AND  '" + begindate + @"') BAIFANG, (SELECT BTYPEID, EMPLOYEEID FROM BELRATOR_SIGNING WHERE SUBSTRING(TIME,0, 11) >= P.BILLDATE  AND SUBSTRING(TIME, 0, 11) <= P.ENDDATE AND ENDTIME != ''  AND EmployeeID = p.ETypeid)SIGNDATA WHERE SIGNDATA.BTYPEID = BAIFANG.CUSTOMERID  AND SIGNDATA.EMPLOYEEID = BAIFANG.ETYPEID)  GROUP BY LIST.BILLID  ) W ON W.BILLID = A.BILLID  WHERE 1=1 " + strWhere + @"  GROUP BY a.num, B.BILLID,A.BILLID,  A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,A.XIWAMAXTIME ,T.CUSCOUNT ,W.NOCOUNT  ORDER BY a.Num DESC)  GROUP BY a.num, B.BILLID,A.BILLID,  A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,A.XIWAMAXTIME ,T.CUSCOUNT ,W.NOCOUNT  ORDER BY a.Num DESC");

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 根据计划单及日期查询客户和签到数据
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="state">0 未拜访，其他 已拜访</param>
        /// <param name="billid">计划单id</param>
        /// <param name="billdate">传入日期</param>
        /// <param name="enddate">传入日期</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
        {
            billid = SqlText(billid);
            billdate = SqlText(billdate);
            enddate = SqlText(enddate);
            // The "N" format gives 32 hex digits with no hyphens, so the name is a valid
            // identifier and each call stages into its own table.
            string tableName = "EmBaiCusDetail_" + Guid.NewGuid().ToString("N");
            // State "0" lists the plan's customers that have no matching sign-in; any other value
            // lists the sign-ins themselves.
            if (state == "0")
            {
                StringBuilder sb = new StringBuilder();
                // The NOT IN set holds customers with a completed sign-in by the same employee
                // whose first 11 characters of Time fall within a plan's BillDate..enddate,
                // restricted to plans starting on or after billdate and ending on or before
                // enddate. With no sign-in behind these rows, time, BFaddress, ACCURACY and TEL
                // come back as empty strings, and Address carries g.Area.
                sb.Append($@" select distinct '' time,c.billdate,c.ETypeName,g.fullname CustomerName,g.usercode usercode,typee.fullname typename,area.fullname area,g.Area  Address
                                            ,'' BFaddress,'' ACCURACY,'' TEL  from (  select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId from belrator_EmBaiCusPlan p,  
                                            belrator_EmBaiCusPlan_list list  where  p.BillId=list.BillId  
                                            and  p.billid='{billid}'
                                            and list.Customerid  not in (   select signdata.BtypeID from  
                                             (select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId,enddate from belrator_EmBaiCusPlan p,  
                                            belrator_EmBaiCusPlan_list list   where  p.BillId=list.BillId  ) baifang,
                                            (select btypeid,EmployeeID,Time from Belrator_Signing where
                                             EndTime!='' )signdata where signdata.btypeid=baifang.Customerid      AND   BillDate >='{billdate}'    and  enddate  <='{enddate}' 
                                             and signdata.EmployeeID=baifang.ETypeid and SUBSTRING(signdata.Time,1,11) between baifang.BillDate and baifang.enddate )  )c  left join btype 
                                            g on c.Customerid =g.TypeID left join Belrator_CustomerUnionType custype on    custype.BTypeid=g.typeid left JOIN   
                                            Belrator_CustomerSetType typee on typee.TypeId_=custype.TypeID   left join area    on area.rec=g.Area  
                                            {(" order by c.billdate desc ") }  ");
                //构建沿用临时表
                StringBuilder sb3 = new StringBuilder();
                StringBuilder sb4 = new StringBuilder();
                // Looks up sysobjects for a table already carrying this name so that CREATE TABLE
                // below does not collide with it.
                sb4.Append("Select Count(*) From sysobjects where name='" + tableName + "'");
                if (SQLDBManger.getDbHelper(DBName).sqltoname(sb4.ToString(), 0) == "1")
                {
                    sb3 = new StringBuilder();
                    sb3.Append(" drop table " + tableName + ";");
                    SQLDBManger.getDbHelper(DBName).ExecuteSql(sb3.ToString());
                }
                sb3 = new StringBuilder();
                sb3.Append(" CREATE TABLE " + tableName + "( ");
                // The identity id numbers staged rows in insert order, which follows the select's
                // ORDER BY; paging below works on this id.
                sb3.Append(" [id] INT PRIMARY KEY IDENTITY(1,1),");
                // Every staged column is text of up to 150 characters, whatever type the source
                // column had.
                sb3.Append(" [time] [nvarchar](150),");
                sb3.Append(" [billdate] [nvarchar](150),");
                sb3.Append(" [etypename] [nvarchar](150),");
                sb3.Append(" [fullname] [nvarchar](150),");
                sb3.Append(" [usercode] [nvarchar](150),");
                sb3.Append(" [typename] [nvarchar](150),");
                sb3.Append(" [area] [nvarchar](150),");
                sb3.Append(" [address] [nvarchar](150),");
                sb3.Append(" [BFaddress] [nvarchar](150),");
                sb3.Append(" [ACCURACY] [nvarchar](150),");
                sb3.Append(" [TEL] [nvarchar](150));");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(sb3.ToString());
                StringBuilder sb1 = new StringBuilder();
                // INSERT ... SELECT maps columns by position, not by name, so this column list
                // must stay in the same order as the select list in sb (CustomerName lands in
                // fullname, Address in address).
                sb1.Append(string.Format(@"insert into " + tableName + @"(time,billdate,etypename,fullname,usercode,
                           typename,area,address,BFaddress,ACCURACY,TEL)  " + sb + @" "));
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb1.ToString());
                //从临时表查询
                StringBuilder sb2 = new StringBuilder();
                string sqlCount = "SELECT COUNT(*) FROM " + tableName;
                // COUNT(*) comes back as an int, so the cast unboxes it; count is the full number
                // of staged rows, not the page size.
                count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
                // Rows are read by id descending, the reverse of the staging order. With 25 staged
                // rows, page 10 and pagesize 10, ids 25 to 16 are skipped and ids 15 to 6 are
                // returned.
                sb2.Append(string.Format(@"SELECT TOP " + pagesize + @" ID,TIME,BILLDATE,ETYPENAME,FULLNAME,USERCODE,TYPENAME,AREA  , ADDRESS, TEL, BFADDRESS, ACCURACY FROM " + tableName + @" WHERE  ID NOT IN(SELECT TOP " + page + @"  ID FROM " + tableName + @"  ORDER BY ID DESC) ORDER BY ID DESC"));
                // The return value is read before the finally block runs, so the staging table is
                // dropped after the page is loaded and also when the query throws.
                try
                {
                    return SQLDBManger.getDbHelper(DBName).Query(sb2.ToString()).Tables[0];
                }
                finally
                {
                    SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
                }
            }
            else
            {
            StringBuilder sb = new StringBuilder();
            // Each completed sign-in in Belrator_Signing by the plan's employee for the customer,
            // starting on or after the plan's BillDate and ending on or before its enddate,
            // becomes its own row. The billdate column carries the sign-in Time, and BFaddress and
            // ACCURACY come from the sign-in, ordered newest sign-in first.
            sb.Append($@"select distinct '' time,s.Time billdate,c.ETypeName,g.fullname CustomerName,g.usercode usercode,typee.fullname typename,g.area area,
                                        g.Address Address,g.tel tel,s.Address BFaddress,s.Accuracy ACCURACY  from (  select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId,p.EndDate from belrator_EmBaiCusPlan p,  
                                        belrator_EmBaiCusPlan_list list  where  p.BillId=list.BillId  
                                        and  p.billid='{billid}'
                                        and list.Customerid   in (  select signdata.BtypeID from  
                                            (select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId,enddate from belrator_EmBaiCusPlan p,  
                                        belrator_EmBaiCusPlan_list list   where  p.BillId=list.BillId    AND P.BILLID='{billid}') baifang,
                                        (select btypeid,EmployeeID,Time from Belrator_Signing where
                                            EndTime!='' )signdata where signdata.btypeid=baifang.Customerid   AND   BillDate >='{billdate}'    and  enddate  <='{enddate}'    
                                            and signdata.EmployeeID=baifang.ETypeid and SUBSTRING(signdata.Time,1,11) between baifang.BillDate and baifang.enddate )  )c  
                                            left join btype g on c.Customerid =g.typeid 
                                            left join Belrator_CustomerUnionType custype on    custype.BTypeid=g.typeid 
                                            left JOIN   Belrator_CustomerSetType typee on typee.TypeId_=custype.TypeID   
                                            LEFT JOIN belrator_EmBaiCusPlan_list l ON l.Customerid=c.Customerid and  c.billid='{billid}' AND l.Address!=''
                                            left join Belrator_Signing s    on c.ETypeid=s.EmployeeID WHERE s.EndTime!='' AND SUBSTRING(s.Time,1,11)  >=c.BillDate    and  SUBSTRING(s.EndTime,1,11)  <=c.enddate
                                          AND c.Customerid=s.BtypeID  order by s.Time desc");
            //构建沿用临时表
            StringBuilder sb3 = new StringBuilder();
            StringBuilder sb4 = new StringBuilder();
            // Same existence check and drop as in the not-visited branch, on this call's own table
            // name.
            sb4.Append("Select Count(*) From sysobjects where name='" + tableName + "'");
            if (SQLDBManger.getDbHelper(DBName).sqltoname(sb4.ToString(), 0) == "1")
            {
                sb3 = new StringBuilder();
                sb3.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(sb3.ToString());
            }
            sb3 = new StringBuilder();
            sb3.Append(" CREATE TABLE " + tableName + "( ");
            sb3.Append("[id] INT PRIMARY KEY IDENTITY(1,1),");
            sb3.Append(" [time] [nvarchar](150),");
            sb3.Append(" [billdate] [nvarchar](150),");
            sb3.Append(" [etypename] [nvarchar](150),");
            sb3.Append(" [fullname] [nvarchar](150),");
            sb3.Append(" [usercode] [nvarchar](150),");
            sb3.Append(" [typename] [nvarchar](150),");
            sb3.Append(" [area] [nvarchar](150),");
            sb3.Append(" [address] [nvarchar](150),");
            sb3.Append(" [BFaddress] [nvarchar](150),");
            sb3.Append(" [ACCURACY] [nvarchar](150),");
            sb3.Append(" [TEL] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(sb3.ToString());
            StringBuilder sb1 = new StringBuilder();
            // Here tel sits before BFaddress and ACCURACY, matching this branch's select list; the
            // two branches differ in this order.
            sb1.Append(string.Format(@"insert into " + tableName + @"(time,billdate,etypename,fullname,usercode,
                           typename,area,address,tel,BFaddress,ACCURACY)  " + sb + @" "));
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb1.ToString());
            //从临时表查询
            StringBuilder sb2 = new StringBuilder();
            string sqlCount = "SELECT COUNT(*) FROM " + tableName;
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            // This branch reads by id ascending, which keeps the newest-first order of the staging
            // select: page 0 returns the latest sign-ins.
            sb2.Append(string.Format(@"SELECT TOP " + pagesize + @" ID,TIME,BILLDATE,ETYPENAME,FULLNAME,USERCODE,TYPENAME,AREA  , ADDRESS, TEL, BFADDRESS, ACCURACY FROM " + tableName + @" WHERE  ID NOT IN(SELECT TOP " + page + @"  ID FROM " + tableName + @"  ORDER BY ID) ORDER BY ID"));
            // The table is dropped after the page is read, and also when the read throws.
            try
            {
                return SQLDBManger.getDbHelper(DBName).Query(sb2.ToString()).Tables[0];
            }
            finally
            {
                SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            }
            }
        }
        /// <summary>
        /// 编辑拜访客户计划单
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="strdate"></param>
        /// <param name="enddate"></param>
        /// <param name="etypeid"></param>
        /// <param name="LoginId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId, string DBName)
        {
            //修改拜访客户计划单
            string etypename = string.Empty;
            // Only a non-deleted user is matched; when none is found etypename stays empty and the
            // plan is saved with an empty name.
            string sql = "select loginname from belrator_user where loginid='" + SqlText(etypeid) + "' and deleted='0'";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            if (dt.Rows.Count > 0)
            {
                etypename = dt.Rows[0]["loginname"].ToString();
            }
            // Convert.ToDateTime throws on text it cannot parse, before anything is written.
            DateTime bill_date = Convert.ToDateTime(strdate);

            // The day count includes both ends: the same start and end day gives 1, an end two
            // days after the start gives 3. TimeSpan.Days drops any part of a day left over from
            // time-of-day values.
            int num = (Convert.ToDateTime(enddate) - bill_date).Days + 1;
            // Only the plan header is rewritten; its BELRATOR_EMBAICUSPLAN_LIST customer rows are
            // left as they are.
            sql = @"  UPDATE Belrator_EmBaiCusPlan SET ETypeid='" + SqlText(etypeid) + "',etypename='" + SqlText(etypename) + "',billdate='" + SqlText(strdate) + "',enddate='" + SqlText(enddate) + "',DAYS='" + num + "',loginid='" + SqlText(LoginId) + "'    where billid='" + SqlText(billid) + "'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }
        /// <summary>
        /// 查询业务员
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="type"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            string strWhere = string.Empty;
            // Type "1" leaves out users whose SysType is 1; any other value lists all active
            // users.
            if (type == "1")
            { strWhere = "and SysType!=1"; }
            // Counted users must be active (ISSTOP 0), not deleted and have a non-empty LOGINID,
            // the same filter the page query uses.
            string sqlCount = string.Format(@"SELECT COUNT(*) FROM BELRATOR_USER WHERE ISSTOP='0' AND DELETED='0'  AND LOGINID!='' {0}", strWhere);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            StringBuilder strSql = new StringBuilder();

            // The {0} filter appears in both the outer query and the skip subquery, so the offset
            // is taken over the same filtered set, ordered by num ascending.
            strSql.Append(string.Format(@"SELECT TOP " + pagesize + @"  num,LOGINID ETYPEID,LOGINID USERCODE,LOGINNAME FULLNAME,TYPEID_,ETYPEID_,EFULLNAME,ISSTOP,DELETED  FROM BELRATOR_USER WHERE ISSTOP = '0' AND DELETED = '0'  AND LOGINID != '' {0} and  num NOT IN(SELECT TOP  " + page + @"  num FROM  BELRATOR_USER WHERE ISSTOP = '0' AND DELETED = '0'  AND LOGINID != '' {0} ORDER BY num) ORDER BY num", strWhere));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取业务员权限
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetNotInRights(string loginid, string DBName)
        {
            // Returns one row per RIGHTID granted to loginid, with no paging and no check on the
            // state of those users.
            string sql = string.Format(@"SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID='{0}'", SqlText(loginid));
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            loginid = SqlText(loginid);
            // Although this is a LEFT JOIN, the WHERE tests on U columns drop any right whose
            // RIGHTID has no active, non-deleted user, so only rights pointing at live users are
            // counted.
            string sqlCount = string.Format(@"SELECT COUNT(*) FROM BELRATOR_USERRIGHT LEFT JOIN BELRATOR_USER U ON U.LOGINID = BELRATOR_USERRIGHT.RIGHTID WHERE U.DELETED = '0' AND  U.ISSTOP = '0' AND BELRATOR_USERRIGHT.LOGINID='{0}'", loginid);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            StringBuilder strSql = new StringBuilder();

            // The rows skipped are picked by their BELRATOR_USERRIGHT.NUM, taken from the first
            // page rows in U.NUM order.
            strSql.Append(string.Format(@"SELECT TOP " + pagesize + @" BELRATOR_USERRIGHT.NUM, BELRATOR_USERRIGHT.RIGHTID, U.LOGINNAME FROM BELRATOR_USERRIGHT LEFT JOIN BELRATOR_USER U ON U.LOGINID = BELRATOR_USERRIGHT.RIGHTID WHERE U.DELETED = '0' AND  U.ISSTOP = '0' AND BELRATOR_USERRIGHT.LOGINID='" + loginid + @"'  and BELRATOR_USERRIGHT.NUM NOT IN(SELECT TOP " + page + @"  BELRATOR_USERRIGHT.NUM FROM BELRATOR_USERRIGHT LEFT JOIN BELRATOR_USER U ON U.LOGINID = BELRATOR_USERRIGHT.RIGHTID WHERE U.DELETED = '0' AND  U.ISSTOP = '0' AND BELRATOR_USERRIGHT.LOGINID = '" + loginid + @"'  ORDER BY U.NUM) ORDER BY U.NUM"));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        public override int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            // The statement is built by the caller and executed exactly as passed; this method
            // adds nothing to it.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr);
        }
        /// <summary>
        /// 删除选择权限
        /// </summary>
        /// <param name="num"></param>
        /// <param name="rightid"></param>
        /// <param name="DBName"></param>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // A row is deleted only when both rightid and num match it.
            strSql.Append("delete from Belrator_UserRight where rightid='" + SqlText(rightid) + "' and num='" + SqlText(num) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 查询客户拜访计划单
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="loginid"></param>
        /// <param name="date"></param>
        /// <param name="endDate"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCallPlanningList(int page, int pagesize, ref int count, string loginid, string date, string endDate, string DBName)
        {
            StringBuilder strWhere = new StringBuilder();
            // Each filter is added only when its argument is non-empty; with all three empty every
            // plan is counted and listed.
            if (!string.IsNullOrEmpty(loginid))
            {
                strWhere.Append(" AND ETYPEID='" + SqlText(loginid) + "'");
            }
            if (!string.IsNullOrEmpty(date))
            {
                strWhere.Append(" AND BILLDATE>='" + SqlText(date) + "'");
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                strWhere.Append(" AND BILLDATE<='" + SqlText(endDate) + "'");
            }
            // strWhere is a StringBuilder, so string.Format inserts its current text into the
            // count query.
            string sqlCount = string.Format(@"SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN WHERE 1=1 {0}", strWhere);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);

            StringBuilder sb = new StringBuilder();
            // Pages are ordered by BILLDATE descending, newest plan first; the first page rows are
            // removed by their NUM, so with page 30 the 30 newest plans are skipped.
            sb.Append(string.Format(@"SELECT TOP " + pagesize + @" NUM,BILLID,ETYPEID,NAME,ETYPENAME,BILLDATE,COMMENT,DELETED,ISSTOP,XIWAMAXTIME,ENDDATE,LOGINID,DAYS FROM BELRATOR_EMBAICUSPLAN WHERE 1=1 " + strWhere + @"  and NUM NOT IN(SELECT TOP " + page + @" NUM FROM BELRATOR_EMBAICUSPLAN WHERE 1 = 1 " + strWhere + @"   ORDER BY BILLDATE DESC) ORDER BY BILLDATE DESC"));
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }

        public override DataTable GetAllCallPlanningList(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            // Returns every plan row and column, with no filter and no paging.
            sb.Append(@"SELECT * FROM BELRATOR_EMBAICUSPLAN");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除计划单
        /// </summary>
        /// <param name="billid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelCallPlanning(string billid, string DBName)
        {
            billid = SqlText(billid);
            StringBuilder sb = new StringBuilder();
            // Both DELETE statements go to the database as one batch string, so the plan header
            // and its customer list rows are removed in a single call.
            sb.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE BILLID = '" + billid + "';");
            sb.Append("DELETE FROM Belrator_EmBaiCusPlan_list WHERE BILLID = '" + billid + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }
    }
}
