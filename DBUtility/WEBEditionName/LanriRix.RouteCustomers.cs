/*
 * Reads and maintains per-lode customer lists and visit-plan results in the database chosen by
 * DBName, building each SQL statement as text and running it through the helper returned by
 * DBManager.SQLDBManger.getDbHelper. The list readers take a raw strWhere fragment that is
 * appended after WHERE 1=1, so callers must pass it empty or starting with AND, using that query's
 * aliases. Paged readers run a count query first and then fetch one page with the TOP n ... NOT IN
 * (TOP skip ...) pattern. Customers attached to a lode in Belrator_BtypeCusLode carry a Sort
 * position: inserts assign count+1, moves swap with a neighbour and deletes close the gap, so
 * positions stay 1..n while every change goes through these methods. The visit reports compare
 * plan lines with BELRATOR_SIGNING records to tell visited customers from unvisited ones.
 */
using System;
using System.Linq;
using System.Web;
using DBUtility;
using System.Text;
using System.Data;
using System.Globalization;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 通道一回访
    /// </summary>
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// Normalises a caller-supplied number before it is spliced into SQL. long.Parse with
        /// NumberStyles.Integer accepts surrounding whitespace and a leading sign, so " +7 "
        /// becomes "7". Any other text throws FormatException, a value beyond the long range throws
        /// OverflowException, and null throws ArgumentNullException.
        /// </summary>
        private static string ToSqlInteger(string value)
        {
            return long.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        #region 通道1业务信息-2016-6-21
        /// <summary>
        /// 查询业务信息列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            // strWhere is pasted verbatim after WHERE 1=1, so it must be empty or begin with AND,
            // and it may use the aliases A (BELRATOR_BTYPELODE) and B (BELRATOR_USER).
            string strSql = string.Format(@"SELECT COUNT(*) FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID=B.LOGINID WHERE 1=1 {0}", strWhere);
            // count is the total of all matching rows, not just this page. The first cell goes
            // through ToString and int.Parse.
            count = int.Parse(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql).ToString());

            StringBuilder str = new StringBuilder();
            // Paging by offset: {0} is pagesize and {2} is page, used as the number of rows to
            // skip. With pagesize 10 and page 20, the inner query takes the first 20 NUM values
            // and the outer query returns the next 10 in ascending NUM order, so callers pass a
            // row offset, not a page index.
            str.Append(string.Format(@"SELECT TOP {0} A.NUM,A.USERCODE,A.FULLNAME,A.COMMENT,A.ETYPEID LOGINID,B.LOGINNAME ENAME,  A.DATE FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID = B.LOGINID WHERE 1 = 1 {1}  and A.NUM NOT IN(SELECT TOP {2} A.NUM FROM BELRATOR_BTYPELODE A LEFT JOIN BELRATOR_USER B ON A.ETYPEID = B.LOGINID WHERE 1 = 1 {1}  ORDER BY A.NUM) ORDER BY A.NUM", pagesize, strWhere, page));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }




        #endregion





        #region 客户基础业务设置 -2016-6-21
        /// <summary>
        /// 得到列表业务信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetCustomeresByLode(string strWhere, string DBName)
        {

            StringBuilder strSql = new StringBuilder();
            // Returns every matching lode customer, with no paging and no ORDER BY. The DELETED
            // and ISSTOP tests sit in WHERE on the left-joined BTYPE, so lode rows without a live,
            // unstopped customer are dropped. The column aliases here (btypeid, bfullname,
            // address) differ from those of Getlodecus, so callers that read by name must use the
            // matching set.
            strSql.Append(string.Format(@"SELECT L.FULLNAME LODENAME,LODE.SORT,LODE.LODEID,LODE.NUM,BTYPE.BTYPEID  btypeid,BTYPE.BUSERCODE USERCODE,BTYPE.BFULLNAME bfullname,BTYPE.AREA address,
                                    AREATYPE.RFULLNAME AREA, BTYPE.PERSON, BTYPE.TELANDADDRESS  TEL FROM BELRATOR_BTYPECUSLODE LODE LEFT
                                    JOIN BTYPE ON BTYPE.BTYPEID = LODE.BTYPEID  AND BTYPE.DELETED = '0' LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID = AREATYPE.RTYPEID
                                    LEFT JOIN BELRATOR_BTYPELODE L ON LODE.LODEID = L.NUM
                                    WHERE 1 = 1 AND BTYPE.DELETED='0' AND BTYPE.ISSTOP=0 {0}", strWhere));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 得到列表业务信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {

            // This count joins only BTYPE and AREATYPE, not BELRATOR_BTYPELODE L. A strWhere that
            // names L therefore works in the page query below but makes this count fail.
            string sqlCountConn = string.Format(@"SELECT COUNT(*) FROM BELRATOR_BTYPECUSLODE LODE LEFT 
                                   JOIN BTYPE ON BTYPE.BTYPEID=LODE.BTYPEID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.RTYPEID
                                  WHERE 1=1 AND BTYPE.DELETED='0' AND BTYPE.ISSTOP=0 {0}", strWhere);
            count = int.Parse(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCountConn).ToString());

            StringBuilder str = new StringBuilder();
            // Pages by LODE.SORT. The inner TOP {2} takes the first page-many SORT values, and the
            // outer query excludes every row that holds one of them. Pages come out right only
            // when SORT is distinct across the filtered rows, as it is within one LODEID. For
            // example, pagesize 15 and page 30 return positions 31 to 45 of a single lode.
            str.Append(string.Format(@"SELECT TOP {0} L.FULLNAME LODENAME,LODE.SORT,LODE.LODEID,LODE.NUM,BTYPE.BTYPEID  TYPEID_,BTYPE.BUSERCODE USERCODE,BTYPE.BFULLNAME FULLNAME,BTYPE.AREA ADDRESS,  AREATYPE.RFULLNAME AREA, BTYPE.PERSON, BTYPE.TELANDADDRESS  TEL FROM BELRATOR_BTYPECUSLODE LODE LEFT  JOIN BTYPE ON BTYPE.BTYPEID = LODE.BTYPEID  AND BTYPE.DELETED = '0' LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID = AREATYPE.RTYPEID  LEFT JOIN BELRATOR_BTYPELODE L ON LODE.LODEID = L.NUM  WHERE 1 = 1 AND BTYPE.DELETED='0' AND BTYPE.ISSTOP=0  {1}  AND LODE.SORT NOT IN(SELECT TOP {2}   LODE.SORT FROM BELRATOR_BTYPECUSLODE LODE LEFT  JOIN BTYPE ON BTYPE.BTYPEID = LODE.BTYPEID  AND BTYPE.DELETED = '0' LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID = AREATYPE.RTYPEID  LEFT JOIN BELRATOR_BTYPELODE L ON LODE.LODEID = L.NUM  WHERE 1 = 1 AND BTYPE.DELETED='0' AND BTYPE.ISSTOP=0 {1} ORDER BY LODE.SORT) ORDER BY LODE.SORT", pagesize, strWhere, page));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="lodeid"></param>
        /// <param name="sort"></param>
        /// <param name="num"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
        {
            // Both values pass through ToSqlInteger first, so a non-integer sort or num throws
            // before any SQL runs. sort must be the row's current Sort, because the swap below is
            // computed from this argument, not from the stored value.
            sort = ToSqlInteger(sort);
            num = ToSqlInteger(num);
            StringBuilder str = new StringBuilder();
            // Only the exact string "up" moves a row up; any other operation value, null included,
            // moves it down.
            if (operation == "up")
            {

                // Swaps the row with its nearest lower neighbour in the same lode, using two
                // statements in one batch. Take rows A=1, B=2, C=3 with C moving up (sort 3). The
                // first UPDATE sets C to MAX(Sort<3)=2. The second finds MAX(Sort<3) again, still
                // 2, and sets every other row at 2, here B, to 3, giving A=1, C=2, B=3. The NUM<>
                // test stops C from being moved back. At the top position the MAX is NULL: ISNULL
                // keeps C's sort, and the second UPDATE matches nothing.
                str.Append("UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort<" + sort + " AND Lodeid='" + EscapeSqlLiteral(lodeid) + "')," + sort + ") WHERE Lodeid='" + EscapeSqlLiteral(lodeid) + "' AND Num=" + num + ";UPDATE Belrator_BtypeCusLode SET Sort = " + sort + " WHERE Sort = (SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort < " + sort + " AND Lodeid = '" + EscapeSqlLiteral(lodeid) + "')  AND NUM<> " + num + " AND Lodeid = '" + EscapeSqlLiteral(lodeid) + "'");
            }
            else
            {
                // Mirror of the up case using MIN(Sort>sort): the row takes its next higher
                // neighbour's position, and that neighbour takes the old one. At the bottom
                // position, nothing changes.
                str.Append("UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MIN(SORT) FROM Belrator_BtypeCusLode WHERE Sort>" + sort + " AND Lodeid='" + EscapeSqlLiteral(lodeid) + "')," + sort + ") WHERE Lodeid='" + EscapeSqlLiteral(lodeid) + "' AND Num = " + num + ";UPDATE Belrator_BtypeCusLode SET Sort = " + sort + " WHERE Sort = (SELECT MIN(SORT) FROM Belrator_BtypeCusLode WHERE Sort > " + sort + " AND Lodeid = '" + EscapeSqlLiteral(lodeid) + "')  AND NUM<> " + num + " AND Lodeid = '" + EscapeSqlLiteral(lodeid) + "'");
            }
            // Returns whatever ExcueNoQuery reports for the two-statement batch.
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str.ToString());

        }

        /// <summary>
        /// 添加到业务客户
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="loginid"></param>
        /// <param name="BtypeLode"></param>
        /// <returns></returns>
        public override int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            // Here strWhere holds a single Btypeid, not a WHERE fragment. The new row's Sort is
            // the lode's current row count plus one, so 4 existing rows give Sort 5. This relies
            // on the positions already running 1..n.
            int start = 0;
            StringBuilder str1 = new StringBuilder();
            str1.Append("select * from Belrator_BtypeCusLode where  Lodeid='" + EscapeSqlLiteral(BtypeLode) + "'");
            System.Data.DataTable dtl = DBManager.SQLDBManger.getDbHelper(DBName).Query(str1.ToString()).Tables[0];
            if (dtl.Rows.Count > 0)
            {
                start = dtl.Rows.Count;
            }
            StringBuilder str = new StringBuilder();
            // Checks whether this customer is already in the lode. An existing pair means no
            // insert and a return value of 0.
            str.Append("select * from Belrator_BtypeCusLode where Btypeid='" + EscapeSqlLiteral(strWhere) + "' and Lodeid='" + EscapeSqlLiteral(BtypeLode) + "'");
            System.Data.DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
            int type = 0;
            if (dt.Rows.Count <= 0)
            {
                start = start + 1;
                StringBuilder str2 = new StringBuilder();
                // xiwamaxtime is written as DateTime.Now.ToString(), which follows the current
                // culture's format. sort is sent as a quoted string.
                str2.Append(" INSERT INTO Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) values('" + EscapeSqlLiteral(strWhere) + "','" + EscapeSqlLiteral(BtypeLode) + "','" + EscapeSqlLiteral(loginid) + "','" + DateTime.Now.ToString() + "','" + start + "')   ");
                type = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(str2.ToString());
            }

            // 0 means the customer was already present; otherwise this is the insert's
            // ExcueNoQuery result.
            return type;
        }


        /// <summary>
        /// 选择全部添加的
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="loginid"></param>
        /// <param name="BtypeLode"></param>
        /// <returns></returns>
        public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            StringBuilder str = new StringBuilder();
            string where = "";
            // strWhere picks the scope. "00000" means all leaf customers, any other non-empty
            // value is used as a parid prefix for LIKE, and an empty value adds no extra filter.
            // The leaf, deleted and stop tests in the query below apply in every case. A null
            // strWhere throws NullReferenceException on ToString.
            if (strWhere.ToString().Trim() == "00000")
            {
                where = " and btype.bsonnum='0' ";
            }
            else if (strWhere.ToString().Trim() != "")
            {
                where = " and btype.parid like'" + EscapeSqlLiteral(strWhere) + "%' and btype.bsonnum='0' ";

            }
            // The NOT IN over the lode's existing Btypeid values keeps a customer from being added
            // twice to the same lode.
            str.Append("select btype.btypeid TypeID_ from btype   where 1=1  " + where + " and btype.deleted='0' and btype.isstop=0  and bsonnum='0' and btypeid not in (select Btypeid from Belrator_BtypeCusLode where Lodeid='" + EscapeSqlLiteral(BtypeLode) + "') ");
            System.Data.DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
            int type = 0;
            if (dt.Rows.Count > 0)
            {
                // New rows continue numbering after the lode's current row count. With 3 rows
                // already present and 2 customers found, the new rows get Sort 4 and 5, in the
                // order the query returned them.
                int start = 0;
                StringBuilder str1 = new StringBuilder();
                str1.Append("select * from Belrator_BtypeCusLode where  Lodeid='" + EscapeSqlLiteral(BtypeLode) + "'");
                System.Data.DataTable dtl = DBManager.SQLDBManger.getDbHelper(DBName).Query(str1.ToString()).Tables[0];
                if (dtl.Rows.Count > 0)
                {
                    start = dtl.Rows.Count;
                }
                // One INSERT runs per customer; the where variable is reused to hold each
                // statement's text.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    start = start + 1;
                    where = "INSERT INTO Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) values('" + dt.Rows[i][0].ToString() + "','" + EscapeSqlLiteral(BtypeLode) + "','" + EscapeSqlLiteral(loginid) + "','" + DateTime.Now.ToString() + "','" + start + "')   ";
                    // type is overwritten on each pass, so the method returns only the last
                    // insert's result, or 0 when nothing was found to add.
                    type = DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(where);
                }
            }

            return type;

        }
        /// <summary>
        /// 删除业务客户
        /// </summary>
        /// <param name="num"></param>
        /// <param name="lodeid"></param>
        /// <returns></returns>
        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            StringBuilder strSq = new StringBuilder();
            // Closes the gap before removing the row: every row in lodeid with a Sort above the
            // deleted row's Sort moves down by one, so deleting Sort 2 of 1..5 turns 3,4,5 into
            // 2,3,4. The renumbering has to run first, because its subquery reads the Sort of the
            // row that the DELETE then removes. The Sort lookup and the DELETE select by num
            // alone, so lodeid must be the lode that row belongs to. If num matches no row, the
            // subquery yields NULL and nothing is renumbered.
            strSq.Append("update Belrator_BtypeCusLode set sort=sort-1 where lodeid='" + EscapeSqlLiteral(lodeid) + "' and sort>(select sort from Belrator_BtypeCusLode where num='" + EscapeSqlLiteral(num) + "'); delete from   Belrator_BtypeCusLode where num='" + EscapeSqlLiteral(num) + "'");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSq.ToString());

        }
        #endregion



        #region 查看拜访客户情况-2016-6-21
        /// <summary>
        /// Lists visit plans whose BILLDATE falls between begindate and enddate, optionally for one
        /// employee, with each plan's customer total, visited count and visit rate.
        /// </summary>
        public override System.Data.DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
            string strWhere = string.Empty;


            // A null or empty userid leaves the employee filter off.
            if (!string.IsNullOrEmpty(userid)) { strWhere += " AND A.ETYPEID = '" + EscapeSqlLiteral(userid) + "' "; }
            // T gives each bill's number of list lines (CUSCOUNT). W gives, per bill, the number
            // of listed customers with no BELRATOR_SIGNING record that matches on employee and
            // customer, has a non-empty ENDTIME and falls between the plan's BILLDATE and ENDDATE
            // (NOCOUNT). In SQL Server, SUBSTRING(x,0,11) returns the first 10 characters, and all
            // dates here are compared as strings.
            string strSql = string.Format(@"SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN A 
                                LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID 
                                LEFT JOIN (
                                SELECT A. BILLID,COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A 
                                LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID GROUP BY A.BILLID) T ON T.BILLID=A.BILLID 

                                LEFT JOIN 
                                (
                                        SELECT COUNT(LIST.BILLID)  NOCOUNT,LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P,  
                                BELRATOR_EMBAICUSPLAN_LIST LIST  WHERE  P.BILLID=LIST.BILLID AND SUBSTRING( P.BILLDATE,0,11) BETWEEN '{0}' AND '{1}'  
                                AND LIST.CUSTOMERID NOT IN (   SELECT SIGNDATA.BTYPEID FROM   (SELECT P.ETYPENAME,P.BILLDATE,LIST.CUSTOMERID,P.ETYPEID, LIST.BILLID 
                                FROM BELRATOR_EMBAICUSPLAN P,  BELRATOR_EMBAICUSPLAN_LIST LIST   WHERE  P.BILLID=LIST.BILLID AND SUBSTRING( P.BILLDATE,0,11) BETWEEN '{0}'   
                                AND  '{1}'   ) BAIFANG,(SELECT BTYPEID,EMPLOYEEID FROM BELRATOR_SIGNING WHERE SUBSTRING( TIME,0,11) >=P.BILLDATE 
                                AND SUBSTRING( TIME,0,11) <=P.ENDDATE AND ENDTIME!='' AND EmployeeID=p.ETypeid  )SIGNDATA WHERE SIGNDATA.BTYPEID=BAIFANG.CUSTOMERID     
                                AND SIGNDATA.EMPLOYEEID=BAIFANG.ETYPEID )  GROUP BY LIST.BILLID
                                ) W ON W.BILLID=A.BILLID

                                WHERE   BILLDATE >='{0}'    AND  BILLDATE <='{1}' {2} GROUP BY B.BILLID,A.BILLID,
                                    A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,A.XIWAMAXTIME ,T.CUSCOUNT ,W.NOCOUNT", EscapeSqlLiteral(begindate), EscapeSqlLiteral(enddate), strWhere);


            // The query is grouped, so it yields one row per plan. The number of rows returned
            // becomes count, not the COUNT(*) value in them.
            count = DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0].Rows.Count;
            StringBuilder str = new StringBuilder();
            // Format arguments are {0} begindate, {1} enddate, {2} employee filter, {3} rows to
            // skip and {4} pagesize. COUNT is CUSCOUNT minus NOCOUNT, the visited customers. RATE
            // is that share as a percentage with two decimals plus '%': 8 listed and 2 unvisited
            // give COUNT 6 and RATE '75.00%', and a plan with no lines gives '0'. Paging skips the
            // first page-many Num values in descending order, so the newest plans come first.
            str.Append(string.Format(@"SELECT TOP {4} a.Num,A.BILLID, A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,T.CUSCOUNT,A.XIWAMAXTIME,
                                    CASE
	                                WHEN T.CUSCOUNT = 0 THEN '0' 
	                                ELSE (T.CUSCOUNT - ISNULL(W.NOCOUNT, '0')) END COUNT,
	                                CASE WHEN ISNULL(W.NOCOUNT, '0') = NULL THEN '0' 
								 WHEN(T.CUSCOUNT - ISNULL(W.NOCOUNT, '0')) = 0 THEN '0' 

        WHEN  T.CUSCOUNT = 0 THEN '0' 
        ELSE  CAST(CAST((T.CUSCOUNT - ISNULL(W.NOCOUNT, '0')) * 1.0 / T.CUSCOUNT * 100 AS DECIMAL(10, 2)) AS VARCHAR(10)) + '%' 
	END RATE
FROM BELRATOR_EMBAICUSPLAN A 
LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID = B.BILLID 
LEFT JOIN(SELECT A.BILLID, COUNT(B.BILLID) AS CUSCOUNT 
FROM BELRATOR_EMBAICUSPLAN A 
LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID = B.BILLID GROUP BY A.BILLID) T ON T.BILLID = A.BILLID 

LEFT JOIN(SELECT COUNT(LIST.BILLID)  NOCOUNT, LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P, 
BELRATOR_EMBAICUSPLAN_LIST LIST 
WHERE  P.BILLID = LIST.BILLID AND SUBSTRING(P.BILLDATE, 0, 11) BETWEEN '{0}' AND '{1}' 
AND LIST.CUSTOMERID NOT IN(SELECT SIGNDATA.BTYPEID FROM(SELECT P.ETYPENAME, P.BILLDATE, LIST.CUSTOMERID, P.ETYPEID, LIST.BILLID 
FROM BELRATOR_EMBAICUSPLAN P, BELRATOR_EMBAICUSPLAN_LIST LIST 
WHERE  P.BILLID = LIST.BILLID AND SUBSTRING(P.BILLDATE, 0, 11) BETWEEN '{0}' 
AND  '{1}') BAIFANG, (SELECT BTYPEID, EMPLOYEEID FROM BELRATOR_SIGNING WHERE SUBSTRING(TIME,0, 11) >= P.BILLDATE 
AND SUBSTRING(TIME, 0, 11) <= P.ENDDATE AND ENDTIME != '' 
AND EmployeeID = p.ETypeid)SIGNDATA WHERE SIGNDATA.BTYPEID = BAIFANG.CUSTOMERID 
AND SIGNDATA.EMPLOYEEID = BAIFANG.ETYPEID) 
GROUP BY LIST.BILLID 

) W ON W.BILLID = A.BILLID 



WHERE BILLDATE >= '{0}' 
  AND BILLDATE <= '{1}' {2} 
and a.Num NOT IN(SELECT TOP {3} 
  a.Num
FROM BELRATOR_EMBAICUSPLAN A 
LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID = B.BILLID 
LEFT JOIN(SELECT A.BILLID, COUNT(B.BILLID) AS CUSCOUNT 
FROM BELRATOR_EMBAICUSPLAN A 
LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID = B.BILLID GROUP BY A.BILLID) T ON T.BILLID = A.BILLID 

LEFT JOIN(SELECT COUNT(LIST.BILLID)  NOCOUNT, LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P, 
BELRATOR_EMBAICUSPLAN_LIST LIST 
WHERE  P.BILLID = LIST.BILLID AND SUBSTRING(P.BILLDATE, 0, 11) BETWEEN '{0}' AND '{1}' 
AND LIST.CUSTOMERID NOT IN(SELECT SIGNDATA.BTYPEID FROM(SELECT P.ETYPENAME, P.BILLDATE, LIST.CUSTOMERID, P.ETYPEID, LIST.BILLID 
FROM BELRATOR_EMBAICUSPLAN P, BELRATOR_EMBAICUSPLAN_LIST LIST 
WHERE  P.BILLID = LIST.BILLID AND SUBSTRING(P.BILLDATE, 0, 11) BETWEEN '{0}' 
AND  '{0}') BAIFANG, (SELECT BTYPEID, EMPLOYEEID FROM BELRATOR_SIGNING WHERE SUBSTRING(TIME,0, 11) >= P.BILLDATE 
AND SUBSTRING(TIME, 0, 11) <= P.ENDDATE AND ENDTIME != '' 
AND EmployeeID = p.ETypeid)SIGNDATA WHERE SIGNDATA.BTYPEID = BAIFANG.CUSTOMERID 
AND SIGNDATA.EMPLOYEEID = BAIFANG.ETYPEID) 
GROUP BY LIST.BILLID 

) W ON W.BILLID = A.BILLID 



WHERE BILLDATE >= '{0}' 
  AND BILLDATE <= '{1}' {2} 
  GROUP BY a.num, B.BILLID,A.BILLID, 
  A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,A.XIWAMAXTIME ,T.CUSCOUNT ,W.NOCOUNT
  ORDER BY a.Num DESC)
  GROUP BY a.num, B.BILLID,A.BILLID, 
  A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,A.XIWAMAXTIME ,T.CUSCOUNT ,W.NOCOUNT
  ORDER BY a.Num DESC
                ", EscapeSqlLiteral(begindate), EscapeSqlLiteral(enddate), strWhere, page, pagesize));


            return DBManager.SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];

        }

        #endregion

        #region 客户拜访明细情况-2016-6-21
        /// <summary>
        /// Returns one page of a plan's customer details. State "0" lists customers of bill billid
        /// with no matching sign record; any other state lists those with one, adding the sign
        /// time, sign address and accuracy. The rows are staged in a work table so that an identity
        /// column can number them for paging.
        /// </summary>
        public override System.Data.DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
        {
            StringBuilder strSqlAllbuilder, sqlAreaNameBulider, strSqlTableBuilder, strSqlInsertBuilder, strSqlCountBuilder;
            string strCount;
            // A GUID in "N" format (32 hex digits) makes the work table name unique per call, so
            // concurrent calls do not share a table.
            string tableName = "EmBaiCusDetail_" + Guid.NewGuid().ToString("N");
            if (state == "0")
            {
                strSqlAllbuilder = new StringBuilder();
                // Unvisited case. A plan line counts as visited only if a sign record meets all of
                // these: a non-empty ENDTIME, the same employee and customer, the first 11
                // characters of TIME between the plan's BILLDATE and ENDDATE, and a plan with
                // BILLDATE >= billdate and ENDDATE <= enddate. Deleted or stopped customers are
                // left out, and TIME, BFADDRESS and ACCURACY are empty strings.
                strSqlAllbuilder.Append(string.Format(@" SELECT DISTINCT '' TIME,C.BILLDATE,C.ETYPENAME,G.BFULLNAME CUSTOMERNAME,G.BUSERCODE USERCODE,TYPEE.FULLNAME TYPENAME,AREATYPE.RFULLNAME AREA
                                            ,G.AREA  ADDRESS,G.TELANDADDRESS TEL,'' BFADDRESS,'' ACCURACY  FROM (  SELECT P.ETYPENAME,P.BILLDATE,LIST.CUSTOMERID,P.ETYPEID, LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P,  
                                            BELRATOR_EMBAICUSPLAN_LIST LIST  WHERE  P.BILLID=LIST.BILLID  
                                            AND  P.BILLID='{0}'
                                            AND LIST.CUSTOMERID  NOT IN (   SELECT SIGNDATA.BTYPEID FROM  
                                             (SELECT P.ETYPENAME,P.BILLDATE,LIST.CUSTOMERID,P.ETYPEID, LIST.BILLID,ENDDATE FROM BELRATOR_EMBAICUSPLAN P,  
                                            BELRATOR_EMBAICUSPLAN_LIST LIST   WHERE  P.BILLID=LIST.BILLID   AND  P.BILLID='{0}'  ) BAIFANG,
                                            (SELECT BTYPEID,EMPLOYEEID,TIME FROM BELRATOR_SIGNING WHERE
                                             ENDTIME!='' )SIGNDATA WHERE SIGNDATA.BTYPEID=BAIFANG.CUSTOMERID       AND   BILLDATE >='{1}'    AND  ENDDATE  <='{2}' 
                                             AND SIGNDATA.EMPLOYEEID=BAIFANG.ETYPEID AND SUBSTRING(SIGNDATA.TIME,1,11) BETWEEN BAIFANG.BILLDATE AND BAIFANG.ENDDATE )  )C  LEFT JOIN BTYPE 
                                            G ON C.CUSTOMERID =G.BTYPEID LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON    CUSTYPE.BTYPEID=G.BTYPEID LEFT JOIN   
                                            BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID   LEFT JOIN AREATYPE    ON AREATYPE.RTYPEID=G.AREATYPEID  WHERE   G.DELETED=0 AND G.ISSTOP=0 
                                            ORDER BY C.BILLDATE DESC  ", EscapeSqlLiteral(billid), EscapeSqlLiteral(billdate), EscapeSqlLiteral(enddate)));

                strSqlTableBuilder = new StringBuilder();
                strSqlCountBuilder = new StringBuilder();
                // Drops a leftover table of the same name when sysobjects reports one; sqltoname
                // must return exactly "1" for that branch to run.
                strSqlCountBuilder.Append("Select Count(*) From sysobjects where name='" + tableName + "'");
                if (DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(strSqlCountBuilder.ToString(), 0) == "1")//如果存在
                {
                    strSqlTableBuilder = new StringBuilder();
                    strSqlTableBuilder.Append(" drop table " + tableName + ";");
                    DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlTableBuilder.ToString());
                }

                strSqlTableBuilder = new StringBuilder();
                // id is an identity starting at 1, and it alone drives the paging below.
                strSqlTableBuilder.Append(" CREATE TABLE " + tableName + "( ");
                strSqlTableBuilder.Append(" [id] INT PRIMARY KEY IDENTITY(1,1),");
                strSqlTableBuilder.Append(" [time] [nvarchar](150),");
                strSqlTableBuilder.Append(" [billdate] [nvarchar](150),");
                strSqlTableBuilder.Append(" [etypename] [nvarchar](150),");
                strSqlTableBuilder.Append(" [fullname] [nvarchar](150),");
                strSqlTableBuilder.Append(" [usercode] [nvarchar](150),");
                strSqlTableBuilder.Append(" [typename] [nvarchar](150),");
                strSqlTableBuilder.Append(" [area] [nvarchar](150),");
                strSqlTableBuilder.Append(" [address] [nvarchar](150),");
                strSqlTableBuilder.Append(" [tel] [nvarchar](150),");
                strSqlTableBuilder.Append(" [BFaddress] [nvarchar](150),");
                strSqlTableBuilder.Append(" [ACCURACY] [nvarchar](150));");
                DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlTableBuilder.ToString());

                strSqlInsertBuilder = new StringBuilder();
                // The assembled SELECT is formatted a second time with state as {0}, so the
                // escaped billid and dates must not contain braces. INSERT...SELECT with ORDER BY
                // assigns identity values in that order, so id 1 holds the first row of C.BILLDATE
                // DESC.
                strSqlInsertBuilder.Append(string.Format(@"insert into " + tableName + @"(time,billdate,etypename,fullname,usercode,
                           typename,area,address,tel,BFaddress,ACCURACY)  " + strSqlAllbuilder + "", state));

                DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqlInsertBuilder.ToString());

                sqlAreaNameBulider = new StringBuilder();
                
                // Pages by id descending, which reverses the insert order: the last inserted row
                // is shown first. {0} is pagesize, {3} is page used as the number of rows to skip,
                // and {1} and {2} do not appear in the text.
                sqlAreaNameBulider.Append(string.Format(@"SELECT TOP {0} ID,TIME,BILLDATE,ETYPENAME,FULLNAME,USERCODE,TYPENAME,AREA  , ADDRESS, TEL, BFADDRESS, ACCURACY FROM " + tableName + @" WHERE  ID NOT IN(SELECT TOP {3}  ID FROM " + tableName + @"  ORDER BY ID DESC) ORDER BY ID DESC", pagesize, state, billid, page));

                strCount = "SELECT COUNT(*) FROM " + tableName;
                // count is the total number of staged rows for this bill and state.
                count = int.Parse(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strCount).ToString());

                DataTable detail = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlAreaNameBulider.ToString()).Tables[0];
                // The work table is dropped only after the page and the count have been read.
                DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
                return detail;
            }
            else
            {
                #region 2016-7-6
                StringBuilder strSqlAll = new StringBuilder();
                // Visited case. It keeps plan lines whose customer has a qualifying sign record,
                // then joins BELRATOR_SIGNING again on employee and customer, with the sign TIME
                // date on or after the plan's BILLDATE and the ENDTIME date on or before its
                // ENDDATE. A customer signed several times gives one row per sign record, since
                // DISTINCT merges only identical rows. The BILLDATE column is filled from S.TIME.
                strSqlAll.Append(string.Format(@"SELECT DISTINCT '' TIME,S.TIME BILLDATE,C.ETYPENAME,G.BFULLNAME CUSTOMERNAME,G.BUSERCODE USERCODE,TYPEE.FULLNAME TYPENAME,AREATYPE.RFULLNAME AREA
                                            ,G.AREA  ADDRESS,G.TELANDADDRESS TEL,S.ADDRESS BFADDRESS,S.ACCURACY ACCURACY  FROM (  SELECT P.ETYPENAME,P.BILLDATE,LIST.CUSTOMERID,P.ETYPEID, LIST.BILLID,P.ENDDATE FROM BELRATOR_EMBAICUSPLAN P,  
                                            BELRATOR_EMBAICUSPLAN_LIST LIST  WHERE  P.BILLID=LIST.BILLID  
                                            AND  P.BILLID='{0}'
                                            AND LIST.CUSTOMERID   IN (  SELECT SIGNDATA.BTYPEID FROM  
                                             (SELECT P.ETYPENAME,P.BILLDATE,LIST.CUSTOMERID,P.ETYPEID, LIST.BILLID,ENDDATE FROM BELRATOR_EMBAICUSPLAN P,  
                                            BELRATOR_EMBAICUSPLAN_LIST LIST   WHERE  P.BILLID=LIST.BILLID  ) BAIFANG,
                                            (SELECT BTYPEID,EMPLOYEEID,TIME FROM BELRATOR_SIGNING WHERE
                                             ENDTIME!='' )SIGNDATA WHERE SIGNDATA.BTYPEID=BAIFANG.CUSTOMERID       AND   BILLDATE >='{1}'    AND  ENDDATE  <='{2}' 
                                             AND SIGNDATA.EMPLOYEEID=BAIFANG.ETYPEID AND SUBSTRING(SIGNDATA.TIME,1,11) BETWEEN BAIFANG.BILLDATE AND BAIFANG.ENDDATE )  )C  LEFT JOIN BTYPE 
                                            G ON C.CUSTOMERID =G.BTYPEID LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON    CUSTYPE.BTYPEID=G.BTYPEID LEFT JOIN   
                                            BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID   LEFT JOIN AREATYPE    ON AREATYPE.RTYPEID=G.AREATYPEID  
                                            LEFT JOIN BELRATOR_SIGNING S    ON C.ETYPEID=S.EMPLOYEEID WHERE    G.DELETED=0 AND G.ISSTOP=0 AND S.ENDTIME!='' AND SUBSTRING(S.TIME,1,11)  >=C.BILLDATE    AND  SUBSTRING(S.ENDTIME,1,11)  <=C.ENDDATE
											AND C.CUSTOMERID=S.BTYPEID 
                                            ORDER BY S.TIME DESC", EscapeSqlLiteral(billid), EscapeSqlLiteral(billdate), EscapeSqlLiteral(enddate)));
                #endregion



                // From here on, the staging, numbering, paging, counting and drop steps repeat the
                // state "0" branch, with rows ordered by S.TIME DESC before they are numbered.
                strSqlTableBuilder = new StringBuilder();
                strSqlCountBuilder = new StringBuilder();
                strSqlCountBuilder.Append("Select Count(*) From sysobjects where name='" + tableName + "'");
                if (DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(strSqlCountBuilder.ToString(), 0) == "1")//如果存在
                {
                    strSqlTableBuilder = new StringBuilder();
                    strSqlTableBuilder.Append(" drop table " + tableName + ";");
                    DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlTableBuilder.ToString());
                }

                strSqlTableBuilder = new StringBuilder();
                strSqlTableBuilder.Append(" CREATE TABLE " + tableName + "( ");
                strSqlTableBuilder.Append(" [id] INT PRIMARY KEY IDENTITY(1,1),");
                strSqlTableBuilder.Append(" [time] [nvarchar](150),");
                strSqlTableBuilder.Append(" [billdate] [nvarchar](150),");
                strSqlTableBuilder.Append(" [etypename] [nvarchar](150),");
                strSqlTableBuilder.Append(" [fullname] [nvarchar](150),");
                strSqlTableBuilder.Append(" [usercode] [nvarchar](150),");
                strSqlTableBuilder.Append(" [typename] [nvarchar](150),");
                strSqlTableBuilder.Append(" [area] [nvarchar](150),");
                strSqlTableBuilder.Append(" [address] [nvarchar](150),");
                strSqlTableBuilder.Append(" [tel] [nvarchar](150),");
                strSqlTableBuilder.Append(" [BFaddress] [nvarchar](150),");
                strSqlTableBuilder.Append(" [ACCURACY] [nvarchar](150));");
                DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlTableBuilder.ToString());

                strSqlInsertBuilder = new StringBuilder();
                strSqlInsertBuilder.Append(string.Format(@"insert into " + tableName + @"(time,billdate,etypename,fullname,usercode,
                           typename,area,address,tel,BFaddress,ACCURACY)  " + strSqlAll + "", state));

                DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqlInsertBuilder.ToString());

                sqlAreaNameBulider = new StringBuilder();

                sqlAreaNameBulider.Append(string.Format(@"SELECT TOP {0} ID,TIME,BILLDATE,ETYPENAME,FULLNAME,USERCODE,TYPENAME,AREA   , ADDRESS, TEL, BFADDRESS, ACCURACY FROM " + tableName + @" WHERE  ID NOT IN(SELECT TOP {3}  ID FROM " + tableName + @"  ORDER BY ID DESC) ORDER BY ID DESC", pagesize, state, billid, page));

                strCount = "SELECT COUNT(*) FROM " + tableName;
                count = int.Parse(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strCount).ToString());
                DataTable detail = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlAreaNameBulider.ToString()).Tables[0];
                DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
                return detail;
            }
        }
        #endregion


    }
}
