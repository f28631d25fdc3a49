/*
 * Builds SQL text from caller strings and runs it through the helper returned by
 * SQLDBManger.getDbHelper(DBName), handing back either the first result table or ExcueNoQuery's
 * integer. The methods cover linking btype rows to a lode in Belrator_BtypeCusLode with a running
 * sort number, unlinking them while closing the gap in sort, listing, editing and deleting visit
 * plans (Belrator_EmBaiCusPlan and its _list rows) with their signing completion, and listing
 * users and user rights. Paged readers share one pattern: a count query fills the ref count first,
 * then a ROW_NUMBER() subquery returns rows page+1 through page+pagesize. Caller strings placed
 * inside quotes pass through EscapeLiteral first.
 */
using System.Data;
using System.Text;
using System;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 鎴愬氨椹冲畞
    /// </summary>
     public partial class CMBV13 : BaseWEBEditionName
    {
        /// <summary>
        /// 涓€瑙ゅ紡锛氶€夋嫨鍖哄煙鍒嗙被
        /// </summary>
        public override int GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string strwhe = "";
            // The code "00000" turns the prefix filter off; any other value keeps only typeid
            // values starting with it, so "0001" matches "000102" through LIKE '0001%'.
            if (strWhere.ToString().Trim() == "00000")
            {
                strwhe = "";
            }
            else
            {
                strwhe = "and typeid like '" + EscapeLiteral(strWhere) + "%'";
            }
            // Picks leaf rows (sonnum='0') that are not deleted and not yet linked to this lode,
            // so calling again with the same arguments adds no duplicate links.
            strSql.Append("select btype.typeid TypeID_ from btype   where 1=1 and btype.deleted='0' " + strwhe + " and sonnum='0'     and typeid not in (select Btypeid from Belrator_BtypeCusLode where Lodeid='" + EscapeLiteral(BtypeLode) + "') ");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            // Holds the result of the last INSERT only, not a total; it stays 0 when no btype row
            // qualifies and nothing is inserted.
            int ytje = 0;
            if (dt.Rows.Count > 0)
            {
                #region 鑾峰彇鎺掑簭搴忓彿

                // New links continue numbering after the lode's existing links, which DelCusLode
                // keeps numbered 1..n without gaps.
                int sort = 0;
                StringBuilder sqlsort = new StringBuilder();
                sqlsort.Append("select * from Belrator_BtypeCusLode where  Lodeid='" + EscapeLiteral(BtypeLode) + "'");


                DataTable FieldMethodTable = SQLDBManger.getDbHelper(DBName).Query(sqlsort.ToString()).Tables[0];
                if (FieldMethodTable.Rows.Count > 0)
                {
                    // With 3 links already on the lode, sort starts at 3, and two new rows get 4
                    // and 5 from the increment in the loop.
                    sort = FieldMethodTable.Rows.Count;
                }
                #endregion
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    //閬嶅巻鎵€鏈夌殑涓€瑙ゅ紡搴楅摵缂栫爜
                    sort = sort + 1;

                    // Each row is inserted by its own statement with no transaction around the
                    // loop, so rows inserted before a failure stay in place; xiwamaxtime receives
                    // DateTime.Now as text in the current culture's format.
                    strwhe = "INSERT INTO Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) values('" + EscapeLiteral(dt.Rows[i][0].ToString()) + "','" + EscapeLiteral(BtypeLode) + "','" + EscapeLiteral(loginid) + "','" + DateTime.Now + "','" + sort + "')   ";
                    ytje = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strwhe);
                }
            }
            return ytje;
        }

        /// <summary>
        /// 鍒犻櫎涓€瑙ゅ紡搴楅摵
        /// </summary>
        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // The update must run before the delete, because its subquery reads the sort of the
            // row being removed; once that row is gone the subquery yields NULL, the comparison is
            // never true, and nothing would shift. With sorts 1..5 and the row at sort 2 removed,
            // rows 3, 4 and 5 become 2, 3 and 4. An unknown num shifts and deletes nothing.
            strSql.Append("update Belrator_BtypeCusLode set sort=sort-1 where lodeid='" + EscapeLiteral(lodeid) + "' and sort>(select sort from Belrator_BtypeCusLode where num='" + EscapeLiteral(num) + "');" +
                " delete from   Belrator_BtypeCusLode where num='" + EscapeLiteral(num) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 鏌ョ湅鎷滄柟璁″垝鏁版嵁LIST
        /// </summary>
        public override DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
            #region 瑙ｅ喅鏌ヨ璇彞
            // condition1 filters the outer plan A; condition2 filters the plan P inside the
            // unvisited-customer subquery, so both parts of the report cover the same date range.
            string condition1 = string.Empty;
            string condition2 = string.Empty;
            if (!string.IsNullOrEmpty(userid))
            {
                // The employee filter goes into condition1 only; the inner subquery is already
                // tied to each plan by BILLID.
                condition1 += " AND A.ETYPEID = '" + EscapeLiteral(userid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                condition1 += " and BillDate >= '" + EscapeLiteral(begindate) + "' ";
                // SQL Server's SUBSTRING with start 0 and length 11 returns the first 10
                // characters, i.e. the date part of a text such as "yyyy-mm-dd hh:mm", which is
                // then compared as text against begindate.
                condition2 += " AND SUBSTRING( P.BILLDATE,0,11) >= '" + EscapeLiteral(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                condition1 += " AND BIllDate <= '" + EscapeLiteral(enddate) + "' ";
                condition2 += " AND SUBSTRING( P.BILLDATE,0,11) <= '" + EscapeLiteral(enddate) + "' ";
            }
            #endregion
            // W counts, per plan, the list customers that have no signing record with a non-empty
            // ENDTIME by the plan's employee between the plan's BILLDATE and ENDDATE; T counts all
            // list customers per plan. Because of the GROUP BY, this query returns one COUNT(*)
            // row per group.
            string sql = string.Format(
                @"SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN A 
                                LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID 
                                LEFT JOIN BELRATOR_USER U ON U.LOGINID=A.ETYPEID   
                                LEFT JOIN (SELECT A. BILLID,COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A 
                                LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID GROUP BY A.BILLID) T ON T.BILLID=A.BILLID 
                                LEFT JOIN (        SELECT COUNT(LIST.BILLID)  NOCOUNT,LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P,  
                                BELRATOR_EMBAICUSPLAN_LIST LIST  WHERE  P.BILLID=LIST.BILLID  {1}
                                AND LIST.CUSTOMERID NOT IN (   SELECT SIGNDATA.BTYPEID FROM   (SELECT P.ETYPENAME,P.BILLDATE,LIST.CUSTOMERID,P.ETYPEID, LIST.BILLID 
                                FROM BELRATOR_EMBAICUSPLAN P,  BELRATOR_EMBAICUSPLAN_LIST LIST   WHERE  P.BILLID=LIST.BILLID  {1}) BAIFANG,(SELECT BTYPEID,EMPLOYEEID FROM BELRATOR_SIGNING WHERE SUBSTRING( TIME,0,11) >=P.BILLDATE 
                                AND SUBSTRING( TIME,0,11) <=P.ENDDATE AND ENDTIME!=''  AND EmployeeID=p.ETypeid)SIGNDATA WHERE SIGNDATA.BTYPEID=BAIFANG.CUSTOMERID     
                                AND SIGNDATA.EMPLOYEEID=BAIFANG.ETYPEID ) GROUP BY LIST.BILLID
                                ) W ON W.BILLID=A.BILLID WHERE 1=1 {0}  AND U.ISSTOP=0 AND U.DELETED=0 GROUP BY B.BILLID,A.BILLID,
                                    A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,A.XIWAMAXTIME ,T.CUSCOUNT ,W.NOCOUNT", condition1, condition2);
            // The total is the number of grouped rows the query returns, not the COUNT(*) value
            // inside any one of them.
            count = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0].Rows.Count;

            // COUNT is visited customers (CUSCOUNT minus NOCOUNT, a missing W row counting as 0
            // unvisited), and RATE is visited over total as a percentage to two decimals: 8
            // customers with 2 unvisited give COUNT 6 and RATE '75.00%'. Paging is by BILLDATE
            // descending: page 20 with pagesize 10 returns NID 21 to 30, so page acts as a row
            // offset, not a page number.
            string strSql = string.Format(
                @"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY BILLDATE DESC) NID,A.BILLID, A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,T.CUSCOUNT,A.XIWAMAXTIME,
                                    CASE WHEN T.CUSCOUNT = 0 THEN '0' ELSE 
                                (T.CUSCOUNT-ISNULL(W.NOCOUNT,'0')) END COUNT, 
                                CASE WHEN ISNULL(W.NOCOUNT,'0') = NULL THEN '0' 
                                WHEN (T.CUSCOUNT-ISNULL(W.NOCOUNT,'0')) = 0 THEN '0'
                                WHEN  T.CUSCOUNT = 0 THEN '0' 
                                ELSE  CAST(CAST((T.CUSCOUNT-ISNULL(W.NOCOUNT,'0'))*1.0/T.CUSCOUNT *100 AS DECIMAL(10,2)) AS VARCHAR(10))+'%'  END RATE FROM BELRATOR_EMBAICUSPLAN A 
                                LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID 
                                LEFT JOIN BELRATOR_USER U ON U.LOGINID=A.ETYPEID   
                                LEFT JOIN (SELECT A. BILLID,COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A 
                                LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID GROUP BY A.BILLID) T ON T.BILLID=A.BILLID 
                                LEFT JOIN (        SELECT COUNT(LIST.BILLID)  NOCOUNT,LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P,  
                                BELRATOR_EMBAICUSPLAN_LIST LIST  WHERE  P.BILLID=LIST.BILLID  {1}
                                AND LIST.CUSTOMERID NOT IN (   SELECT SIGNDATA.BTYPEID FROM   (SELECT P.ETYPENAME,P.BILLDATE,LIST.CUSTOMERID,P.ETYPEID, LIST.BILLID 
                                FROM BELRATOR_EMBAICUSPLAN P,  BELRATOR_EMBAICUSPLAN_LIST LIST   WHERE  P.BILLID=LIST.BILLID  {1}) BAIFANG,
                                (SELECT BTYPEID,EMPLOYEEID FROM BELRATOR_SIGNING WHERE SUBSTRING( TIME,0,11) >=P.BILLDATE 
                                AND SUBSTRING( TIME,0,11) <=P.ENDDATE AND ENDTIME!='' AND EmployeeID=p.ETypeid )SIGNDATA WHERE SIGNDATA.BTYPEID=BAIFANG.CUSTOMERID     
                                AND SIGNDATA.EMPLOYEEID=BAIFANG.ETYPEID )  GROUP BY LIST.BILLID
                                ) W ON W.BILLID=A.BILLID WHERE 1=1 {0}  AND U.ISSTOP=0 AND U.DELETED=0   GROUP BY B.BILLID,A.BILLID,
                                    A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,A.XIWAMAXTIME ,T.CUSCOUNT ,W.NOCOUNT)T WHERE T.NID BETWEEN {2} AND {3} ",condition1,condition2,page + 1, page + pagesize);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 鏌ョ湅鎷滄柟璁″垝璇︾粏
        /// </summary>
        /// <param name="state">0锛氭湭鎵撳崱  1锛氬凡鎵撳崱</param>
        public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
        {
        
            // State "0" lists plan customers without a completed signing in the plan's date range,
            // leaving time, BFaddress and ACCURACY blank; any other value lists customers with
            // one, taking the visit time, address and accuracy from the signing record.
            if (state == "0")
            {
                #region 
                StringBuilder stiSql = new StringBuilder();
                // A signing counts as completed when EndTime is non-empty, was made by the plan's
                // employee for that customer, and the first 11 characters of its Time fall between
                // the plan's BillDate and enddate as text; billdate and enddate parameters are not
                // used in this branch.
                stiSql.Append(string.Format(
@" select distinct  '' time,c.billdate,c.ETypeName,g.fullname CustomerName,g.usercode usercode,typee.fullname typename,AreaType.fullname area,
                                                g.telAndAddress  Address,'' BFaddress,'' ACCURACY,g.Mobile TEL  from (  select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId from belrator_EmBaiCusPlan p,  
                                                belrator_EmBaiCusPlan_list list  where  p.BillId=list.BillId  
                                                and  p.billid='{0}'
                                                and list.Customerid  not in (   select signdata.BtypeID from  
                                                 (select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId,enddate from belrator_EmBaiCusPlan p,  
                                                belrator_EmBaiCusPlan_list list   where  p.BillId=list.BillId    AND P.BILLID='{0}') baifang,
                                                (select btypeid,EmployeeID,Time from Belrator_Signing where
                                                 EndTime!='' )signdata where signdata.btypeid=baifang.Customerid     
                                                 and signdata.EmployeeID=baifang.ETypeid and SUBSTRING(signdata.Time,1,11) between baifang.BillDate and baifang.enddate )  )c  left join btype 
                                                g on c.Customerid =g.typeid left join Belrator_CustomerUnionType custype on    custype.BTypeid=g.typeid left JOIN   
                                                Belrator_CustomerSetType typee on typee.TypeId_=custype.TypeID   left join AreaType    on AreaType.typeid=g.AreaTypeID  
                                                order by c.billdate desc ", EscapeLiteral(billid)));


                StringBuilder strSql11 = new StringBuilder();
                StringBuilder strSql12 = new StringBuilder();
                // Each call gets its own table name from a new GUID in "N" format (32 hex digits,
                // no hyphens), so simultaneous calls fill separate tables.
                string tableName = "EmBaiCusDetail_" + Guid.NewGuid().ToString("N");
                strSql12.Append("Select Count(*) From sysobjects where name='" + tableName + "'");
                // If an object with that name is already listed in sysobjects it is dropped, so
                // the CREATE TABLE below does not fail on an existing name.
                if (SQLDBManger.getDbHelper(DBName).sqltoname(strSql12.ToString(), 0) == "1")
                {
                    strSql11 = new StringBuilder();
                    strSql11.Append(" drop table " + tableName + ";");
                    SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql11.ToString());
                }
                strSql11 = new StringBuilder();
                strSql11.Append(" CREATE TABLE " + tableName + "( ");
                // The IDENTITY id numbers rows in insertion order; every other column is
                // nvarchar(150), so a value longer than 150 characters makes the insert fail under
                // SQL Server's default settings.
                strSql11.Append("[id] INT PRIMARY KEY IDENTITY(1,1),");
                strSql11.Append(" [time] [nvarchar](150),");
                strSql11.Append(" [billdate] [nvarchar](150),");
                strSql11.Append(" [etypename] [nvarchar](150),");
                strSql11.Append(" [fullname] [nvarchar](150),");
                strSql11.Append(" [usercode] [nvarchar](150),");
                strSql11.Append(" [typename] [nvarchar](150),");
                strSql11.Append(" [area] [nvarchar](150),");
                strSql11.Append(" [address] [nvarchar](150),");
                strSql11.Append(" [BFaddress] [nvarchar](150),");
                strSql11.Append(" [ACCURACY] [nvarchar](150),");
                strSql11.Append(" [TEL] [nvarchar](150));");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql11.ToString());

                StringBuilder strSql = new StringBuilder();
                // INSERT ... SELECT maps columns by position, not name: the select's CustomerName
                // lands in fullname and Address in address, so the select list and this column
                // list must stay in the same order.
                strSql.Append(string.Format(@"insert into " + tableName + @"(time,billdate,etypename,fullname,usercode,
                           typename,area,address,BFaddress,ACCURACY,TEL)  " + stiSql));
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
                StringBuilder strSql1 = new StringBuilder();
                String strData1 = "SELECT COUNT(*) FROM " + tableName;
                // The total comes from the filled table, so it counts the DISTINCT rows the select
                // produced.
                count = int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell(strData1).ToString());
                // Paging here sorts by customer full name, not by the order clause of the select,
                // and uses the same page+1 to page+pagesize window as the other readers.
                strSql1.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY FULLNAME) NID,ID,TIME,BILLDATE,ETYPENAME,FULLNAME,USERCODE,TYPENAME,AREA
                                           ,ADDRESS,BFADDRESS,ACCURACY,TEL FROM {2})T WHERE T.NID BETWEEN {0} AND {1}", page + 1, page + pagesize, tableName));
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
                // The table is dropped after the page is read into dt, so every successful call
                // leaves no work table behind.
                SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
                return dt;
                #endregion
            }
            else
            {
              
                // Same shape as the state "0" query, but with IN instead of NOT IN, and the outer
                // join to Belrator_Signing repeats the employee, customer and date checks so each
                // matching signing gives its own row with its time as billdate. Here the billdate
                // and enddate parameters further restrict the plan's BillDate and enddate.
                StringBuilder stiSql = new StringBuilder();
                stiSql.Append(string.Format(
                    @"select distinct '' time,s.Time billdate,c.ETypeName,g.fullname CustomerName,g.usercode usercode,typee.fullname typename,AreaType.fullname area,
                                        g.TelAndAddress Address,s.Address BFaddress,s.Accuracy ACCURACY,g.Mobile TEL  from (  select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId,p.EndDate from belrator_EmBaiCusPlan p,  
                                        belrator_EmBaiCusPlan_list list  where  p.BillId=list.BillId  
                                        and  p.billid='{0}'
                                        and list.Customerid   in (   select signdata.BtypeID from  
                                        (select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId,enddate from belrator_EmBaiCusPlan p,  
                                        belrator_EmBaiCusPlan_list list   where  p.BillId=list.BillId    AND P.BILLID='{0}') baifang,
                                        (select btypeid,EmployeeID,Time from Belrator_Signing where
                                        EndTime!='' )signdata where signdata.btypeid=baifang.Customerid   AND   BillDate >='{1}'    and  enddate  <='{2}'    
                                        and signdata.EmployeeID=baifang.ETypeid and SUBSTRING(signdata.Time,1,11) between baifang.BillDate and baifang.enddate )  )c  
                                        left join btype g on c.Customerid =g.typeid 
                                        left join Belrator_CustomerUnionType custype on    custype.BTypeid=g.typeid 
                                        left JOIN   Belrator_CustomerSetType typee on typee.TypeId_=custype.TypeID   
                                        left join AreaType    on AreaType.typeid=g.AreaTypeID  
                                        LEFT JOIN belrator_EmBaiCusPlan_list l ON l.Customerid=c.Customerid and  c.billid='{0}' AND l.Address!=''
                                        left join Belrator_Signing s    on c.ETypeid=s.EmployeeID WHERE s.EndTime!='' AND SUBSTRING(s.Time,1,11)  >=c.BillDate    and  SUBSTRING(s.EndTime,1,11)  <=c.enddate
					                    AND c.Customerid=s.BtypeID
                                        order by s.Time desc",EscapeLiteral(billid),EscapeLiteral(billdate),EscapeLiteral(enddate)));
                StringBuilder strSql11 = new StringBuilder();
                StringBuilder strSql12 = new StringBuilder();
                // Same uniquely named work-table steps as the other branch: create, fill, count,
                // read one page, drop.
                string tableName = "EmBaiCusDetail_" + Guid.NewGuid().ToString("N");
                strSql12.Append("Select Count(*) From sysobjects where name='" + tableName + "'");
                if (SQLDBManger.getDbHelper(DBName).sqltoname(strSql12.ToString(), 0) == "1")
                {
                    strSql11 = new StringBuilder();
                    strSql11.Append(" drop table " + tableName + ";");
                    SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql11.ToString());
                }
                strSql11 = new StringBuilder();
                strSql11.Append(" CREATE TABLE " + tableName + "( ");
                strSql11.Append(" [id] INT PRIMARY KEY IDENTITY(1,1),");
                strSql11.Append(" [time] [nvarchar](150),");
                strSql11.Append(" [billdate] [nvarchar](150),");
                strSql11.Append(" [etypename] [nvarchar](150),");
                strSql11.Append(" [fullname] [nvarchar](150),");
                strSql11.Append(" [usercode] [nvarchar](150),");
                strSql11.Append(" [typename] [nvarchar](150),");
                strSql11.Append(" [area] [nvarchar](150),");
                strSql11.Append(" [address] [nvarchar](150),");
                strSql11.Append(" [BFaddress] [nvarchar](150),");
                strSql11.Append(" [ACCURACY] [nvarchar](150),");
                strSql11.Append(" [TEL] [nvarchar](150));");
                // Column layout matches the other branch, so both states return the same columns
                // to the caller.
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql11.ToString());
                StringBuilder strSql = new StringBuilder();
                strSql.Append(string.Format(@"insert into " + tableName + @"(time,billdate,etypename,fullname,usercode,
                           typename,area,address,BFaddress,ACCURACY,TEL)  " + stiSql));
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
                StringBuilder strSql1 = new StringBuilder();
                String strData1 = "SELECT COUNT(*) FROM " + tableName;
                // Counts the signed rows copied into the work table; one customer can appear more
                // than once when several signings match.
                count = int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell(strData1).ToString());
                strSql1.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY FULLNAME) NID,ID,TIME,BILLDATE,ETYPENAME,FULLNAME,USERCODE,TYPENAME,AREA
                                           ,ADDRESS,BFADDRESS,ACCURACY,TEL FROM {2})T WHERE T.NID BETWEEN {0} AND {1}", page + 1, page + pagesize, tableName));
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
                // Dropped after reading, as in the state "0" branch.
                SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
                return dt;
            }
        }

        /// <summary>
        /// 淇濆瓨鎷滄柟璁″垝鍙樻洿
        /// </summary>
        public override int SaveCallPlanning(string billid, string strdate, string enddate,
            string etypeid, string LoginId, string DBName)
        {
            // Stays empty when etypeid matches no non-deleted user, and the update then writes an
            // empty etypename.
            string ETypename = string.Empty;

            string strSql1 = "select loginname from belrator_user where loginid='" + EscapeLiteral(etypeid) + "' and deleted='0'";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql1).Tables[0];
            if (dt.Rows.Count > 0)
            {
                ETypename = dt.Rows[0]["loginname"].ToString();
            }
            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it cannot read, before any update runs.
            DateTime m1 = Convert.ToDateTime(strdate);
            TimeSpan s = Convert.ToDateTime(enddate) - m1;
            // Days counts both ends: start and end on the same day give 0 + 1 = 1, and from day 1
            // to day 3 give 2 + 1 = 3. TimeSpan.Days drops partial days, and an end before the
            // start gives 0 or less.
            int days = s.Days + 1;
            strSql1 = "  UPDATE Belrator_EmBaiCusPlan SET ETypeid='" + EscapeLiteral(etypeid) + "',etypename='" + EscapeLiteral(ETypename) + "',"
                                + "billdate='" + EscapeLiteral(strdate) + "',enddate='" + EscapeLiteral(enddate) + "',DAYS='" + days + "',loginid='" + EscapeLiteral(LoginId) + "'"
                                + "    where billid='" + EscapeLiteral(billid) + "'";
            // Rewrites employee, name, dates, day count and loginid on every plan row with this
            // billid; the list rows in Belrator_EmBaiCusPlan_list are left unchanged.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1);
        }

        /// <summary>
        /// 鑾峰彇褰撳墠鐧诲綍浜虹殑浜肩淮璁块棶鏂规
        /// </summary>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            
            string ss = string.Empty;
            // Type "1" hides users whose SysType is 1; any other value returns all active,
            // non-deleted users with a non-empty LOGINID.
            if (type == "1")
            {
                ss = "and SysType!=1";
            }
            // The count uses the same filter as the page query, so count matches the rows
            // available for paging.
            string strData = string.Format("SELECT COUNT(*) FROM BELRATOR_USER WHERE ISSTOP='0' AND DELETED='0'  AND LOGINID!='' {0}",ss);
            count = int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell(strData).ToString());
            StringBuilder strSql = new StringBuilder();
            // LOGINID is returned twice, aliased as ETYPEID and USERCODE, and LOGINNAME as
            // FULLNAME; rows are numbered by NUM.
            strSql.Append(string.Format("SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY NUM) NID,LOGINID ETYPEID,LOGINID USERCODE,LOGINNAME FULLNAME,TYPEID_,ETYPEID_,EFULLNAME,ISSTOP,DELETED FROM BELRATOR_USER WHERE ISSTOP='0' AND DELETED='0'  AND LOGINID!='' {0})T WHERE T.NID BETWEEN {1} AND {2}", ss, page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 鍙栧緱甯愬彿鏉冮檺  id loginid===rightid 
        /// </summary>
        public override DataTable GetNotInRights(string loginid, string DBName)
        {
            // Returns one RIGHTID column with every right row held by loginid, unpaged; an unknown
            // loginid gives an empty table.
            string ss = string.Format("SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID='{0}'", EscapeLiteral(loginid));
            return SQLDBManger.getDbHelper(DBName).Query(ss).Tables[0];
        }

        /// <summary>
        /// Lists the rights of loginid, each joined to the user whose LOGINID equals its RIGHTID.
        /// The WHERE tests on U drop rights whose user is missing, stopped or deleted, and the
        /// count query repeats the same conditions so count matches the pages.
        /// </summary>
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            string data = string.Format("SELECT COUNT(*) FROM BELRATOR_USERRIGHT LEFT JOIN BELRATOR_USER U ON U.LOGINID = BELRATOR_USERRIGHT.RIGHTID WHERE U.DELETED = '0' AND  U.ISSTOP = '0' AND BELRATOR_USERRIGHT.LOGINID='{0}'", EscapeLiteral(loginid));
            count = int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell(data).ToString());
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY U.NUM) NID, BELRATOR_USERRIGHT.NUM, BELRATOR_USERRIGHT.RIGHTID, U.LOGINNAME FROM BELRATOR_USERRIGHT LEFT JOIN BELRATOR_USER U ON U.LOGINID = BELRATOR_USERRIGHT.RIGHTID WHERE U.DELETED = '0' AND  U.ISSTOP = '0' AND BELRATOR_USERRIGHT.LOGINID='{0}')T WHERE T.NID BETWEEN {1} AND {2}", EscapeLiteral(loginid), page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 鏇存柊鏉冮檺
        /// </summary>
        /// <param name="loginid">娣诲姞浜哄憳</param>
        public override int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            // Runs sqlstr exactly as given; the caller builds the whole statement, and the result
            // is ExcueNoQuery's return value.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr);
        }

        /// <summary>
        /// 鍒犻櫎鏉冮檺
        /// </summary>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Both rightid and num must match, so a num paired with another right's id deletes
            // nothing.
            strSql.Append("delete from Belrator_UserRight where rightid='" + EscapeLiteral(rightid) + "' and num='" + EscapeLiteral(num) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 鏌ョ湅鎷滄柟璁″垝鍒楄〃
        /// </summary>
        public override DataTable GetCallPlanningList(int page, int pagesize, ref int count, string loginid, string date, string endDate, string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            // Each filter is added only when its argument is non-empty; with none set, every plan
            // is counted and paged.
            if (!string.IsNullOrEmpty(loginid))
            {
                strSql1.Append(" AND ETYPEID='" + EscapeLiteral(loginid) + "'");
            }
            if (!string.IsNullOrEmpty(date))
            {
                // Both bounds apply to BILLDATE, so a plan is kept by its start date alone,
                // whatever its ENDDATE is.
                strSql1.Append(" AND BILLDATE>='" + EscapeLiteral(date) + "'");
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                strSql1.Append(" AND BILLDATE<='" + EscapeLiteral(endDate) + "'");
            }
            string strData = string.Format("SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN WHERE 1=1 {0}", strSql1);
            count = int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell(strData).ToString());

            StringBuilder strSql = new StringBuilder();
            // The same filter text goes into the count and the page query; rows are numbered by
            // BILLDATE ascending, unlike the descending order of GetViewCusBaiFangList.
            strSql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY BILLDATE) NID,NUM,BILLID,ETYPEID,NAME,ETYPENAME
                                    ,BILLDATE,COMMENT,DELETED,ISSTOP,XIWAMAXTIME,ENDDATE,LOGINID,DAYS FROM BELRATOR_EMBAICUSPLAN WHERE 1=1 {0})T WHERE T.NID BETWEEN {1} AND {2} ",strSql1, page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 鏌ョ湅鎷滄柟璁″垝鍒楄〃
        /// </summary>
        public override DataTable GetAllCallPlanningList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every plan row unfiltered and unpaged.
            strSql.Append("SELECT * FROM BELRATOR_EMBAICUSPLAN");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 鍒犻櫎鎷滄柟璁″垝
        /// </summary>
        public override int DelCallPlanning(string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Header and list rows are removed in one batch keyed by the same billid; a billid
            // with no header still removes any matching list rows.
            strSql.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE BILLID = '" + EscapeLiteral(billid) + "';");
            strSql.Append("DELETE FROM Belrator_EmBaiCusPlan_list WHERE BILLID = '" + EscapeLiteral(billid) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 鏌ョ湅鎷滄柟璁″垝浜哄憳璇︾粏鎷滄柟璁″垝
        /// </summary>
        /// <param name="loginid">浜哄憳</param>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            // D attaches the lode link that matches the list's customer, the plan's employee and
            // the list's LODEID, to supply the lode FULLNAME. BILLDATE must equal date exactly, so
            // date must be written in the same form as the stored value. The GROUP BY folds
            // duplicates caused by the type joins, and wrapping it in X makes COUNT(*) count
            // grouped rows.
            string wheresql = string.Format(@"SELECT COUNT(*) FROM (SELECT BILLINDEX.BILLID FROM BELRATOR_EMBAICUSPLAN BILLINDEX         
                                           LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST LIST ON LIST.BILLID=BILLINDEX.BILLID    
                                           LEFT JOIN (SELECT LODE.BTYPEID,LODE.LODEID,USERCODE,FULLNAME,LODE.LOGINID FROM BELRATOR_BTYPECUSLODE LODE  
                                           LEFT JOIN BELRATOR_BTYPELODE ON LODE.LODEID=BELRATOR_BTYPELODE.NUM)D ON D.BTYPEID=LIST.CUSTOMERID  AND D.LOGINID=BILLINDEX.ETYPEID   AND LIST.LODEID=D.LODEID     
                                           LEFT JOIN BELRATOR_USER ON BELRATOR_USER.LOGINID=BILLINDEX.ETYPEID  LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON  
                                           CUSTYPE.BTYPEID=LIST.CUSTOMERID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID    
                                           LEFT JOIN  BTYPE ON BTYPE.TYPEID=LIST.CUSTOMERID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID    
                                           WHERE  1=1 AND BILLINDEX.BILLDATE='{1}'  AND BILLINDEX.ETYPEID='{0}'   AND BELRATOR_USER.DELETED='0' 
                                           AND  BELRATOR_USER.ISSTOP='0'  AND LIST.CUSTOMERNAME!=''
                                           GROUP BY billindex.BillId,billindex.ETypeid,LoginName,billindex.BillDate,
                                           LIST.CUSTOMERID,LIST.CUSTOMERNAME,D.FULLNAME
                                          ,BTYPE.TELANDADDRESS,AREATYPE.NAME,LIST.NUM,LIST.SORT,BTYPE.AREA) X",EscapeLiteral(loginid),EscapeLiteral(date));
            count = int.Parse(SQLDBManger.getDbHelper(DBName).GetFirstCell(wheresql).ToString());
            StringBuilder strSql = new StringBuilder();
            // Rows are numbered by the list's SORT; AREATYPE.NAME is returned as AREA and
            // BTYPE.AREA as TEL, as the aliases stand.
            strSql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY SORT) NID,BILLINDEX.BILLID,BILLINDEX.ETYPEID,LOGINNAME,BILLINDEX.BILLDATE,
                                           LIST.CUSTOMERID,LIST.CUSTOMERNAME,D.FULLNAME FULLNAME
                                           ,BTYPE.TELANDADDRESS ADDRESS,AREATYPE.NAME AREA,LIST.NUM,LIST.SORT ,BTYPE.AREA TEL     FROM BELRATOR_EMBAICUSPLAN BILLINDEX         
                                           LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST LIST ON LIST.BILLID=BILLINDEX.BILLID    
                                           LEFT JOIN (SELECT LODE.BTYPEID,LODE.LODEID,USERCODE,FULLNAME,LODE.LOGINID FROM BELRATOR_BTYPECUSLODE LODE  
                                           LEFT JOIN BELRATOR_BTYPELODE ON LODE.LODEID=BELRATOR_BTYPELODE.NUM)D ON D.BTYPEID=LIST.CUSTOMERID  AND D.LOGINID=BILLINDEX.ETYPEID      AND LIST.LODEID=D.LODEID  
                                           LEFT JOIN BELRATOR_USER ON BELRATOR_USER.LOGINID=BILLINDEX.ETYPEID  LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON  
                                           CUSTYPE.BTYPEID=LIST.CUSTOMERID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID    
                                           LEFT JOIN  BTYPE ON BTYPE.TYPEID=LIST.CUSTOMERID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID    
                                           WHERE  1=1 AND BILLINDEX.BILLDATE='{1}'  AND BILLINDEX.ETYPEID='{0}'   AND BELRATOR_USER.DELETED='0' 
                                           AND  BELRATOR_USER.ISSTOP='0'  AND LIST.CUSTOMERNAME!=''
                                           GROUP BY billindex.BillId,billindex.ETypeid,LoginName,billindex.BillDate,
                                           LIST.CUSTOMERID,LIST.CUSTOMERNAME,D.FULLNAME
                                          ,BTYPE.TELANDADDRESS,AREATYPE.NAME,LIST.NUM,LIST.SORT,BTYPE.AREA)T WHERE T.NID BETWEEN {2} AND {3} ",
                                                        EscapeLiteral(loginid), EscapeLiteral(date), page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted SQL literal: a'b becomes
        /// a''b, which SQL Server reads back as a'b. Null stays null, and C# concatenation turns
        /// null into an empty string, giving ''.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
