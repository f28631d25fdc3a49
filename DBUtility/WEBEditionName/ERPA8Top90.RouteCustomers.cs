/*
 * Reads and maintains customer route assignments, visit plans with their sign-in results, and
 * salesperson lists and rights. Each method builds SQL text and runs it through the helper that
 * SQLDBManger.getDbHelper(DBName) returns for the named database. Route membership lives in
 * Belrator_BtypeCusLode, whose Sort column orders customers within a route. The add, move and
 * delete methods set Sort by appending after the current row count, swapping with a neighbour, or
 * shifting later rows down. The paged readers fill the ref count first, then return ROW_NUMBER
 * rows page+1 through page+pagesize, so page acts as a row offset.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Top90 : BaseWEBEditionName
    {
         #region
        /// <summary>
        /// Returns every route-customer row joined to its customer, area and route name, keeping
        /// only customers with DELETED='0'. strWhere is spliced in right after WHERE 1=1, so it
        /// must be empty or begin with AND and may refer to the LODE, BTYPE, AREATYPE or L aliases.
        /// </summary>
        public override DataTable GetCustomeresByLode(string strWhere,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(@"SELECT L.FULLNAME LODENAME,LODE.SORT,LODE.LODEID,LODE.NUM,BTYPE.TYPEID  btypeid,BTYPE.USERCODE USERCODE,BTYPE.FULLNAME bfullname,BTYPE.TELANDADDRESS address,
                                  AREATYPE.FULLNAME AREA,BTYPE.LINKMAN1 PERSON,BTYPE.LINKTEL1,BTYPE.TEL1  TEL FROM BELRATOR_BTYPECUSLODE LODE LEFT 
                                   JOIN BTYPE ON BTYPE.TYPEID=LODE.BTYPEID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid=L.Num
                                   WHERE 1=1 {0} AND BTYPE.DELETED='0'", strWhere));
            // Only the first result table is returned; columns are aliased (btypeid, bfullname,
            // address, AREA, PERSON, TEL) for the caller.
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Paged version of the route-customer list, ordered by SORT. count receives the total
        /// matching rows. With page=20 and pagesize=10 the result holds NID 21 to 30, so callers
        /// pass a row offset, not a page number.
        /// </summary>
        public override DataTable Getlodecus(int page, int pagesize, ref  int count, string strWhere,string DBName)
        {
            // The count query uses the same joins and filters as the page query below, so the
            // total stays consistent with the rows that can be paged; strWhere again must start
            // with AND.
            string strContent = string.Format(@"SELECT COUNT(*) FROM BELRATOR_BTYPECUSLODE LODE LEFT 
                                            JOIN BTYPE ON BTYPE.TYPEID=LODE.BTYPEID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid=L.Num
                                            WHERE 1=1 AND BTYPE.DELETED='0' {0}", strWhere);
            // COUNT(*) comes back as an int, which is why the first cell can be unboxed straight
            // to int.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strContent);
            StringBuilder strSql = new StringBuilder();
            // ROW_NUMBER is cast to INT so NID compares cleanly with the integer bounds, and the
            // customer id is aliased TYPEID_ here rather than btypeid as in GetCustomeresByLode.
            strSql.Append(string.Format(@"SELECT *  FROM (SELECT CAST(ROW_NUMBER()OVER(ORDER BY SORT) AS INT) NID,L.FULLNAME LODENAME,LODE.SORT,LODE.LODEID,LODE.NUM,BTYPE.TYPEID  TYPEID_,BTYPE.USERCODE USERCODE,BTYPE.FULLNAME FULLNAME,BTYPE.TELANDADDRESS ADDRESS,
                                  AREATYPE.FULLNAME AREA,BTYPE.LINKMAN1 PERSON,BTYPE.LINKTEL1,BTYPE.TEL1  TEL FROM BELRATOR_BTYPECUSLODE LODE LEFT 
                                   JOIN BTYPE ON BTYPE.TYPEID=LODE.BTYPEID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID LEFT JOIN Belrator_BtypeLode L ON LODE.Lodeid=L.Num
                                   WHERE 1=1 {0} AND BTYPE.DELETED='0' )T WHERE T.NID BETWEEN {1} AND {2} ", strWhere, page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }


        /// <summary>
        /// Moves one route entry up or down by swapping its Sort with the nearest neighbour in the
        /// same route. Both statements are sent in one batch and the helper's ExcueNoQuery result
        /// is returned.
        /// </summary>
        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation,string DBName)
        {
            // lodeid, sort and num are passed through EscapeSqlText and EscapeSqlNumber before
            // they are concatenated into the statements below.
            lodeid = EscapeSqlText(lodeid);
            sort = EscapeSqlNumber(sort);
            num = EscapeSqlNumber(num);
            StringBuilder strSql = new StringBuilder();
            // Any operation other than "up" is treated as a move down.
            if (operation == "up")
            {
                // For up with sort=5 and a neighbour at 3: the first update sets the chosen row
                // (Num=num) to MAX(Sort<5)=3, or leaves it at 5 when nothing is above it. The
                // second update sets the other row now at 3 to 5. NUM<>num keeps the second
                // statement from resetting the row just moved, and the two statements must stay in
                // this order.
                strSql.Append("UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort<" + sort + " AND Lodeid='" + lodeid + "'), " + sort + ") WHERE Lodeid='" + lodeid + "' AND Num=" + num + ";UPDATE Belrator_BtypeCusLode SET Sort = " + sort + " WHERE Sort = (SELECT MAX(SORT) FROM Belrator_BtypeCusLode WHERE Sort < " + sort + " AND Lodeid='" + lodeid + "')  AND NUM<> " + num + " AND Lodeid = '" + lodeid + "'");
            }
            else
            {
                // Mirror of the up case using MIN(Sort>sort). With sort=5 and a neighbour at 7,
                // the chosen row becomes 7 and the neighbour becomes 5. When the row is already
                // last, ISNULL keeps its Sort and the second update matches nothing.
                strSql.Append("UPDATE Belrator_BtypeCusLode SET Sort=ISNULL((SELECT MIN(SORT) FROM Belrator_BtypeCusLode WHERE Sort>" + sort + " AND Lodeid='" + lodeid + "'), " + sort + ") WHERE Lodeid='" + lodeid + "' AND Num = " + num + ";UPDATE Belrator_BtypeCusLode SET Sort = " + sort + " WHERE Sort = (SELECT MIN(SORT) FROM Belrator_BtypeCusLode WHERE Sort > " + sort + " AND Lodeid='" + lodeid + "')  AND NUM<> " + num + " AND Lodeid = '" + lodeid + "'");
            }
            return  SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Adds one customer (strWhere holds its Btypeid) to route BtypeLode unless it is already
        /// there. The new entry's sort is the route's current row count plus one. Returns 0 when
        /// the customer was already on the route, otherwise the insert's ExcueNoQuery result.
        /// </summary>
        public override int GetOneAreaSelectByLode(string strWhere, string loginid, string BtypeLode,string DBName)
        {
            // i starts at the route's current size, so a route with 4 entries gives the new row
            // sort 5, and an empty route gives sort 1.
            int i = 0;
            StringBuilder strc = new StringBuilder();
            strc.Append("select * from Belrator_BtypeCusLode where  Lodeid='" + BtypeLode + "'");

            DataTable datsndd = SQLDBManger.getDbHelper(DBName).Query(strc.ToString()).Tables[0];
            if (datsndd.Rows.Count > 0)
            {
                i = datsndd.Rows.Count;
            }

            // Duplicate check: looks for an existing row with this customer and this route.
            StringBuilder strSql9 = new StringBuilder();
            strSql9.Append("select * from Belrator_BtypeCusLode where Btypeid='" + strWhere + "' and Lodeid='" + BtypeLode + "'");
            DataTable dat = SQLDBManger.getDbHelper(DBName).Query(strSql9.ToString()).Tables[0];
            int count = 0;
            if (dat.Rows.Count <= 0)
            {
                i++;
                StringBuilder strSqlcd = new StringBuilder();
                // The stamp in xiwamaxtime is DateTime.Now formatted with the current culture, and
                // loginid is recorded as the adding user.
                strSqlcd.Append(" INSERT INTO Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) values('" + strWhere + "','" + BtypeLode + "','" + loginid + "','" + DateTime.Now.ToString() + "','" + i + "')   ");
                count = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqlcd.ToString());
            }
            return count;
        }

        /// <summary>
        /// Bulk-adds to route BtypeLode every leaf customer (sonnum='0', not deleted) that the
        /// route does not yet contain. Sort values continue after the route's existing row count in
        /// the order the query returns them.
        /// </summary>
        public override int  GetAreaSelectoneByLode(string strWhere, string loginid, string BtypeLode,string DBName)
        {
            StringBuilder strSql52 = new StringBuilder();
            string strmber2 = "";
            // "00000" selects all leaf customers, and any other non-empty value narrows the set to
            // customers whose parid starts with it. An empty value adds no extra clause, so the
            // result again covers all leaf customers.
            if (strWhere.ToString().Trim() == "00000")
            {
                strmber2 = " and btype.sonnum='0' ";
            }
            else if (strWhere.ToString().Trim() != "")
            {
                strmber2 = " and btype.parid like'" + strWhere + "%' and btype.sonnum='0' ";
            }
            // The NOT IN subquery excludes customers already on this route, so repeated calls do
            // not create duplicates.
            strSql52.Append("select btype.typeid TypeID_ from btype   where 1=1  " + strmber2 + " and btype.deleted='0' and sonnum='0' and typeid not in (select Btypeid from Belrator_BtypeCusLode where Lodeid='" + BtypeLode + "') ");
            DataTable Customeres = SQLDBManger.getDbHelper(DBName).Query(strSql52.ToString()).Tables[0];
            // Stays 0 when there is nothing to add; otherwise each insert overwrites it, so it
            // ends up holding only the last insert's result.
            int IsnOk = 0;
            if (Customeres.Rows.Count > 0)
            {
                // i is the route's current size, read once before the loop, so with 3 existing
                // entries and 2 new customers the inserts get sort 4 and 5.
                int i = 0;
                StringBuilder strc = new StringBuilder();
                strc.Append("select * from Belrator_BtypeCusLode where  Lodeid='" + BtypeLode + "'");

                DataTable datsndd = SQLDBManger.getDbHelper(DBName).Query(strc.ToString()).Tables[0];

                if (datsndd.Rows.Count > 0)
                {
                    i = datsndd.Rows.Count;
                }

                // Each customer is inserted with its own statement and call to the helper rather
                // than in one batch.
                for (int j = 0; j < Customeres.Rows.Count; j++)
                {
                    i++;
                    strmber2 = @"INSERT INTO Belrator_BtypeCusLode(Btypeid,Lodeid,loginid,xiwamaxtime,sort) values('" + Customeres.Rows[j][0].ToString() + "','" + BtypeLode + "','" + loginid + "','" + DateTime.Now.ToString() + "','" + i + "')   ";
                    IsnOk = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strmber2);
                }
            }
            return IsnOk;
        }

        /// <summary>
        /// Removes route entry num and closes the gap in its route: with sorts 1..5 in lodeid,
        /// deleting the entry at 3 moves 4 and 5 down to 3 and 4.
        /// </summary>
        public override int DelCusLode(string num, string lodeid,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The shift must run before the delete, because its subquery reads the deleted row's
            // sort; after the delete that subquery would return NULL and no row would move.
            strSql.Append("update Belrator_BtypeCusLode set sort=sort-1 where lodeid='" + lodeid + "' and sort>(select sort from Belrator_BtypeCusLode where num='" + num + "'); delete from   Belrator_BtypeCusLode where num='" + num + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }


        #endregion

        #region 拜访计划查询
        /// <summary>
        /// Paged summary of visit plans with how many planned customers were actually visited and
        /// the resulting rate. count is the number of plan rows the grouped query returns.
        /// </summary>
        public override DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count,string userid,string begindate,string enddate,string DBName)
        {
            // strwhere filters the outer plan rows (salesperson and start date). strwhere1 repeats
            // the date range inside the subqueries, comparing the first ten characters of
            // P.BILLDATE, since SUBSTRING from position 0 with length 11 yields ten characters.
            string strwhere = string.Empty;
            string strwhere1 = string.Empty;
            if (!string.IsNullOrEmpty(userid))
            {
                strwhere += " AND A.ETYPEID = '" + userid +"' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                strwhere += " AND BILLDATE >= '" + begindate + "' ";
                strwhere1 += " AND SUBSTRING( P.BILLDATE,0,11) >= '" + begindate + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strwhere += " AND BILLDATE <= '" + enddate + "' ";
                strwhere1 += " AND SUBSTRING( P.BILLDATE,0,11) <= '" + enddate + "' ";
            }
            #region 跟进线路查询计划
                // T counts the customers listed in each plan (CUSCOUNT). W counts, per plan, the
                // listed customers that have no Belrator_Signing row with a non-empty ENDTIME for
                // the plan's employee between the plan's start and end dates (NOCOUNT). Only plans
                // whose user is active and not deleted are kept.
                StringBuilder strSqlPla = new StringBuilder();
                strSqlPla.Append(string.Format(@"SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN A 
                                LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID 
                                LEFT JOIN BELRATOR_USER U ON U.LOGINID=A.ETYPEID   
                                LEFT JOIN (SELECT A. BILLID,COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A 
                                LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID GROUP BY A.BILLID) T ON T.BILLID=A.BILLID 
                                LEFT JOIN (SELECT COUNT(LIST.BILLID)  NOCOUNT,LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P,  
                                BELRATOR_EMBAICUSPLAN_LIST LIST  WHERE  P.BILLID=LIST.BILLID  {1}
                                AND LIST.CUSTOMERID NOT IN (SELECT SIGNDATA.BTYPEID FROM (SELECT P.ETYPENAME,P.BILLDATE,LIST.CUSTOMERID,P.ETYPEID, LIST.BILLID 
                                FROM BELRATOR_EMBAICUSPLAN P,  BELRATOR_EMBAICUSPLAN_LIST LIST   WHERE  P.BILLID=LIST.BILLID  {1}) BAIFANG,(SELECT BTYPEID,EMPLOYEEID FROM BELRATOR_SIGNING WHERE SUBSTRING( TIME,0,11) >=P.BILLDATE 
                                AND SUBSTRING( TIME,0,11) <=P.ENDDATE AND ENDTIME!=''  AND EmployeeID=p.ETypeid)SIGNDATA WHERE SIGNDATA.BTYPEID=BAIFANG.CUSTOMERID     
                                AND SIGNDATA.EMPLOYEEID=BAIFANG.ETYPEID )  GROUP BY LIST.BILLID
                                ) W ON W.BILLID=A.BILLID WHERE 1=1 {0}  AND U.ISSTOP=0 AND U.DELETED=0 GROUP BY B.BILLID,A.BILLID,
                                A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,A.XIWAMAXTIME ,T.CUSCOUNT ,W.NOCOUNT", strwhere, strwhere1));
            // The query is grouped, so it returns one row per plan; the total is therefore taken
            // from Rows.Count rather than from a single cell.
            count = SQLDBManger.getDbHelper(DBName).Query(strSqlPla.ToString()).Tables[0].Rows.Count;
            StringBuilder strSql = new StringBuilder();
            // COUNT is visited customers = CUSCOUNT - NOCOUNT, and RATE is that share as a
            // percentage with two decimals. For example, 8 listed and 2 unvisited gives COUNT 6
            // and RATE 75.00%; a plan with no customers gives '0'. Rows are numbered newest start
            // date first.
            strSql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY BILLDATE DESC) NID,A.BILLID, A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,T.CUSCOUNT,A.XIWAMAXTIME,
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
                                LEFT JOIN (SELECT COUNT(LIST.BILLID)  NOCOUNT,LIST.BILLID FROM BELRATOR_EMBAICUSPLAN P,  
                                BELRATOR_EMBAICUSPLAN_LIST LIST  WHERE  P.BILLID=LIST.BILLID  {1}
                                AND LIST.CUSTOMERID NOT IN (SELECT SIGNDATA.BTYPEID FROM (SELECT P.ETYPENAME,P.BILLDATE,LIST.CUSTOMERID,P.ETYPEID, LIST.BILLID 
                                FROM BELRATOR_EMBAICUSPLAN P,  BELRATOR_EMBAICUSPLAN_LIST LIST   WHERE  P.BILLID=LIST.BILLID  {1}) BAIFANG,(SELECT BTYPEID,EMPLOYEEID FROM BELRATOR_SIGNING WHERE SUBSTRING( TIME,0,11) >=P.BILLDATE 
                                AND SUBSTRING( TIME,0,11) <=P.ENDDATE AND ENDTIME!=''  AND EmployeeID=p.ETypeid )SIGNDATA WHERE SIGNDATA.BTYPEID=BAIFANG.CUSTOMERID     
                                AND SIGNDATA.EMPLOYEEID=BAIFANG.ETYPEID )  GROUP BY LIST.BILLID
                                ) W ON W.BILLID=A.BILLID WHERE 1=1 {0}  AND U.ISSTOP=0 AND U.DELETED=0   GROUP BY B.BILLID,A.BILLID,
                                A.ETYPENAME, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,A.XIWAMAXTIME ,T.CUSCOUNT ,W.NOCOUNT)T WHERE T.NID BETWEEN {2} AND {3} ", strwhere, strwhere1, page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            #endregion
        }

        #endregion

        #region 拜访明细详细
        /// <summary>
        /// Lists the customers of plan billid that were not visited (state "0") or were visited
        /// (any other state), paged by customer name. Both branches stage their rows in a fresh
        /// table, count it into count, read one page and drop the table.
        /// </summary>
        public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate,string DBName)
        {
            if (state == "0")
            {
                #region 未拜访
                StringBuilder strSql = new StringBuilder();
                // Unvisited rows are plan customers with no completed sign-in (EndTime not empty)
                // by the plan's employee whose first eleven characters of Time fall between the
                // plan's start and end dates. time, BFaddress and ACCURACY are empty and billdate
                // is the plan's start date.
                strSql.Append(string.Format(@" select distinct  '' time,c.billdate,c.ETypeName,g.fullname CustomerName,g.usercode usercode,typee.fullname typename,AreaType.fullname area,
                                                g.TelAndAddress  Address,'' BFaddress,''  ACCURACY,g.Tel1 TEL  from (  select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId from belrator_EmBaiCusPlan p,  
                                                belrator_EmBaiCusPlan_list list  where  p.BillId=list.BillId  
                                                and  p.billid='{0}'
                                                and list.Customerid  not in (   select signdata.BtypeID from  
                                                 (select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId,enddate from belrator_EmBaiCusPlan p,  
                                                belrator_EmBaiCusPlan_list list   where  p.BillId=list.BillId  AND P.BILLID='{0}') baifang,
                                                (select btypeid,EmployeeID,Time from Belrator_Signing where
                                                 EndTime!='' )signdata where signdata.btypeid=baifang.Customerid     
                                                 and signdata.EmployeeID=baifang.ETypeid and SUBSTRING(signdata.Time,1,11) between baifang.BillDate and baifang.enddate )  )c  left join btype 
                                                g on c.Customerid =g.typeid left join Belrator_CustomerUnionType custype on    custype.BTypeid=g.typeid left JOIN   
                                                Belrator_CustomerSetType typee on typee.TypeId_=custype.TypeID   left join AreaType    on AreaType.typeid=g.AreaTypeID  
                                                order by c.billdate desc ", billid));
                StringBuilder strdropsql = new StringBuilder();
                StringBuilder strsql = new StringBuilder();
                // The GUID in "N" format gives 32 hex digits with no hyphens, so each call gets
                // its own table name and concurrent calls do not share staging data.
                string tableName = "EmBaiCusDetail_" + Guid.NewGuid().ToString("N");
                // Drops any table already holding this name before creating it, so the CREATE
                // below does not fail on an existing name.
                strsql.Append("Select Count(*) From sysobjects where name='" + tableName + "'");
                if (SQLDBManger.getDbHelper(DBName).sqltoname(strsql.ToString(), 0) == "1")
                {
                    strdropsql = new StringBuilder();
                    strdropsql.Append(" drop table " + tableName + ";");
                    SQLDBManger.getDbHelper(DBName).ExecuteSql(strdropsql.ToString());
                }
                strdropsql = new StringBuilder();
                // Columns mirror the select list by position; id is an identity column that
                // numbers rows in insert order.
                strdropsql.Append(" CREATE TABLE " + tableName + "( ");
                strdropsql.Append(" [id] INT PRIMARY KEY IDENTITY(1,1),");
                strdropsql.Append(" [time] [nvarchar](150),");
                strdropsql.Append(" [billdate] [nvarchar](150),");
                strdropsql.Append(" [etypename] [nvarchar](150),");
                strdropsql.Append(" [fullname] [nvarchar](150),");
                strdropsql.Append(" [usercode] [nvarchar](150),");
                strdropsql.Append(" [typename] [nvarchar](150),");
                strdropsql.Append(" [area] [nvarchar](150),");
                strdropsql.Append(" [address] [nvarchar](150),");
                strdropsql.Append(" [BFaddress] [nvarchar](150),");
                strdropsql.Append(" [ACCURACY] [nvarchar](150),");
                strdropsql.Append(" [TEL] [nvarchar](150));");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strdropsql.ToString());
                StringBuilder strsqls = new StringBuilder();
                // The insert lists its target columns in the same order as the select's output
                // columns, so CustomerName lands in fullname and Address in address.
                strsqls.Append(string.Format(@"insert into " + tableName + @"(time,billdate,etypename,fullname,usercode,
                           typename,area,address,BFaddress,ACCURACY,TEL)  " + strSql));
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsqls.ToString());
                StringBuilder strSqlcc = new StringBuilder();
                string dart = "SELECT COUNT(*) FROM " + tableName;
                // The total is taken from the staged table, so it reflects the distinct rows
                // actually inserted.
                count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(dart);
                // Rows are renumbered by FULLNAME, so with page=0 and pagesize=15 the first 15
                // customers alphabetically are returned.
                strSqlcc.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY FULLNAME) NID,ID,TIME,BILLDATE,ETYPENAME,FULLNAME,USERCODE,TYPENAME,AREA
                                           ,ADDRESS,BFADDRESS,ACCURACY,TEL FROM {2})T WHERE T.NID BETWEEN {0} AND {1}", page + 1, page + pagesize, tableName));
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSqlcc.ToString()).Tables[0];
                // The staging table is dropped once the page has been read into dt.
                SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
                return dt;
                #endregion
            }
            else
            {
                #region 已拜访
                StringBuilder strSql = new StringBuilder();
                // Visited rows join the completed sign-ins in Belrator_Signing, so billdate
                // carries the sign-in time and BFaddress and ACCURACY come from the sign-in.
                // billdate and enddate additionally restrict the plan's own start and end dates. A
                // customer signed in several times within the plan period yields several rows.
                strSql.Append(string.Format(@"select distinct '' time,s.Time billdate,c.ETypeName,g.fullname CustomerName,g.usercode usercode,typee.fullname typename,AreaType.fullname area,
                                                            g.TelAndAddress Address,s.Address BFaddress,s.Accuracy ACCURACY,g.Tel1 TEL  from (  select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId,p.EndDate from belrator_EmBaiCusPlan p,  
                                                            belrator_EmBaiCusPlan_list list  where  p.BillId=list.BillId  
                                                            and  p.billid='{0}'
                                                            and list.Customerid   in (   select signdata.BtypeID from  
                                                                (select p.ETypeName,p.BillDate,list.Customerid,p.ETypeid, list.BillId,enddate from belrator_EmBaiCusPlan p,  
                                                            belrator_EmBaiCusPlan_list list   where  p.BillId=list.BillId   AND P.BILLID='{0}' ) baifang,
                                                            (select btypeid,EmployeeID,Time from Belrator_Signing where
                                                                EndTime!='' )signdata where signdata.btypeid=baifang.Customerid   AND   BillDate >='{1}'    and  enddate  <='{2}'    
                                                                and signdata.EmployeeID=baifang.ETypeid and SUBSTRING(signdata.Time,1,11) between baifang.BillDate and baifang.enddate )  )c  
                                                                left join btype g on c.Customerid =g.typeid 
                                                                left join Belrator_CustomerUnionType custype on    custype.BTypeid=g.typeid 
                                                                left JOIN   Belrator_CustomerSetType typee on typee.TypeId_=custype.TypeID   
                                                                left join AreaType    on AreaType.typeid=g.AreaTypeID  
                                                                LEFT JOIN belrator_EmBaiCusPlan_list l ON l.Customerid=c.Customerid and  c.billid='{0}' AND l.Address!=''
                                                                left join Belrator_Signing s    on c.ETypeid=s.EmployeeID WHERE s.EndTime!='' AND SUBSTRING(s.Time,1,11)  >=c.BillDate    and  SUBSTRING(s.EndTime,1,11)  <=c.enddate
							                                                   AND c.Customerid=s.BtypeID order by s.Time desc", billid, billdate, enddate));
                StringBuilder strdropsql = new StringBuilder();
                StringBuilder strsql = new StringBuilder();
                // Same staging pattern as the unvisited branch: a GUID-named table, dropped first
                // if the name exists.
                string tableName = "EmBaiCusDetail_" + Guid.NewGuid().ToString("N");
                strsql.Append("Select Count(*) From sysobjects where name='" + tableName + "'");
                if (SQLDBManger.getDbHelper(DBName).sqltoname(strsql.ToString(), 0) == "1")
                {
                    strdropsql = new StringBuilder();
                    strdropsql.Append(" drop table " + tableName + ";");
                    SQLDBManger.getDbHelper(DBName).ExecuteSql(strdropsql.ToString());
                }
                strdropsql = new StringBuilder();
                strdropsql.Append(" CREATE TABLE " + tableName + "( ");
                strdropsql.Append(" [id] INT PRIMARY KEY IDENTITY(1,1),");
                strdropsql.Append(" [time] [nvarchar](150),");
                strdropsql.Append(" [billdate] [nvarchar](150),");
                strdropsql.Append(" [etypename] [nvarchar](150),");
                strdropsql.Append(" [fullname] [nvarchar](150),");
                strdropsql.Append(" [usercode] [nvarchar](150),");
                strdropsql.Append(" [typename] [nvarchar](150),");
                strdropsql.Append(" [area] [nvarchar](150),");
                strdropsql.Append(" [address] [nvarchar](150),");
                strdropsql.Append(" [BFaddress] [nvarchar](150),");
                strdropsql.Append(" [ACCURACY] [nvarchar](150),");
                strdropsql.Append(" [TEL] [nvarchar](150));");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strdropsql.ToString());
                StringBuilder strsqls = new StringBuilder();
                strsqls.Append(string.Format(@"insert into " + tableName + @"(time,billdate,etypename,fullname,usercode,
                           typename,area,address,BFaddress,ACCURACY,TEL)  " + strSql));
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsqls.ToString());
                StringBuilder strSqlc = new StringBuilder();
                string dat = "SELECT COUNT(*) FROM " + tableName;
                // count is the number of staged visited rows, which feeds the caller's paging.
                count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(dat);
                strSqlc.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY FULLNAME) NID,ID,TIME,BILLDATE,ETYPENAME,FULLNAME,USERCODE,TYPENAME,AREA
                                           ,ADDRESS,BFADDRESS,ACCURACY,TEL FROM {2})T WHERE T.NID BETWEEN {0} AND {1}", page + 1, page + pagesize, tableName));
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSqlc.ToString()).Tables[0];
                // Dropped after reading so per-call tables do not pile up in the database.
                SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
                return dt;
            }
            #endregion
        }
        #endregion


        #region 保存制订的计划
        /// <summary>
        /// Updates the existing plan billid with its salesperson, date range, day count and editing
        /// login. The salesperson's display name is looked up from belrator_user by etypeid.
        /// </summary>
        public override int SaveCallPlanning(string billid, string strdate, string enddate,string etypeid,string LoginId,string DBName)
        {
            string etypename = string.Empty;
            // Only non-deleted users match; when none matches, etypename is saved as an empty
            // string.
            string stsqls = "select loginname from belrator_user where loginid='" + etypeid + "' and deleted='0'";
            DataTable datausername = SQLDBManger.getDbHelper(DBName).Query(stsqls).Tables[0];
            if (datausername.Rows.Count > 0)
            {
                etypename = datausername.Rows[0]["loginname"].ToString();
            }
            // Convert.ToDateTime throws a FormatException when strdate or enddate cannot be
            // parsed, so the update is never sent in that case.
            DateTime begintime = Convert.ToDateTime(strdate);
            TimeSpan dspan = Convert.ToDateTime(enddate) - begintime;
            // The day count is inclusive: the same start and end day gives 1, and an end three
            // days after the start gives 4. Only whole days count, because TimeSpan.Days drops any
            // time-of-day remainder.
            int days = dspan.Days+1;
            // billdate and enddate are stored as the caller's original strings rather than the
            // parsed values.
            stsqls = @"  UPDATE Belrator_EmBaiCusPlan SET ETypeid='" + etypeid + "',etypename='" + etypename + "',billdate='" + strdate + "',enddate='" + enddate + "',DAYS='" + days + "',loginid='" + LoginId + "'    where billid='" + billid + "'";
            return   SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stsqls);
        }
        #endregion

        #region 业务员数据，所有业务员设置客户线路
        /// <summary>
        /// Paged list of active, non-deleted users with a non-empty LOGINID, numbered by NUM. count
        /// receives the total under the same filter.
        /// </summary>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count,string type,string DBName)
        {
            string whereType = string.Empty;
            // Type "1" leaves out users whose SysType is 1; any other value applies no SysType
            // filter.
            if (type == "1")
            {
                whereType = "and SysType!=1";
            }
            string strContent = string.Format(@"SELECT COUNT(*) FROM BELRATOR_USER WHERE ISSTOP='0' AND DELETED='0'  AND LOGINID!='' {0}",whereType);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strContent);
            StringBuilder strSql = new StringBuilder();
            // LOGINID is returned twice, as ETYPEID and as USERCODE, and LOGINNAME as FULLNAME, so
            // the rows fit the column names that customer-style lists use.
            strSql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY NUM) NID,LOGINID ETYPEID,LOGINID USERCODE,LOGINNAME FULLNAME,TYPEID_,ETYPEID_,EFULLNAME,ISSTOP,DELETED FROM BELRATOR_USER WHERE ISSTOP='0' AND DELETED='0'  AND LOGINID!='' {0})T WHERE T.NID BETWEEN {1} AND {2}", whereType, page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 业务员权限查询
        /// <summary>
        /// Paged list of the rights granted to loginid, each RIGHTID joined to the user it names
        /// and numbered by that user's NUM.
        /// </summary>
        public override DataTable GetData(int page, int pagesize, ref int count,string loginid,string DBName)
        {
            // Conditions on U sit in the WHERE clause, so rights whose RIGHTID matches no active,
            // non-deleted user are left out of both the count and the page.
            string strContent = string.Format(@"SELECT COUNT(*) FROM BELRATOR_USERRIGHT LEFT JOIN BELRATOR_USER U ON U.LOGINID = BELRATOR_USERRIGHT.RIGHTID WHERE U.DELETED = '0' AND  U.ISSTOP = '0' AND BELRATOR_USERRIGHT.LOGINID='{0}'", loginid);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strContent);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY U.NUM) NID, BELRATOR_USERRIGHT.NUM, BELRATOR_USERRIGHT.RIGHTID, U.LOGINNAME FROM BELRATOR_USERRIGHT LEFT JOIN BELRATOR_USER U ON U.LOGINID = BELRATOR_USERRIGHT.RIGHTID WHERE U.DELETED = '0' AND  U.ISSTOP = '0' AND BELRATOR_USERRIGHT.LOGINID='{0}')T WHERE T.NID BETWEEN {1} AND {2}", loginid, page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region 获取除此业务员以外，所有的业务员
        /// <summary>
        /// Returns every RIGHTID row stored for loginid, with no filter on whether the referenced
        /// user is active.
        /// </summary>
        public override DataTable GetNotInRights(string loginid,string DBName)
        {
            string sSql = string.Format(@"SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID='{0}'", loginid);
            return SQLDBManger.getDbHelper(DBName).Query(sSql).Tables[0];
        }

        #endregion

        #region 设置业务权限客户
        /// <summary>
        /// Runs the statement in sqlstr exactly as the caller built it and returns the helper's
        /// ExcueNoQuery result; loginid is not used in the call.
        /// </summary>
        public override int UpdateJurisdiction(string loginid, string sqlstr,string DBName)
        {
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr);
        }

        #endregion

        #region 权限客户删除
        /// <summary>
        /// A right row is deleted only when both rightid and num match, so a stale num for a
        /// different right removes nothing.
        /// </summary>
        public override int DelJurisdiction(string num, string rightid,string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_UserRight where rightid='" + rightid + "' and num='" + num + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region 客户拜访计划查询
        /// <summary>
        /// Paged list of visit plans, optionally filtered by salesperson and a start-date range and
        /// numbered by BILLDATE ascending. count uses the same filter.
        /// </summary>
        public override DataTable GetCallPlanningList(int page, int pagesize, ref int count,string loginid,string date,string endDate,string DBName)
        {
            StringBuilder strWhere = new StringBuilder();
            // Empty or null arguments add no condition, so calling with all three empty lists
            // every plan.
            if (!string.IsNullOrEmpty(loginid))
            {
                strWhere.Append(" AND ETYPEID='"+loginid+"'");
            }
            if (!string.IsNullOrEmpty(date))
            {
                strWhere.Append(" AND BILLDATE>='" + date + "'");
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                strWhere.Append(" AND BILLDATE<='" + endDate + "'");
            }
            // Both BILLDATE bounds compare against the plan's start date only; ENDDATE is not
            // filtered.
            string strContent = string.Format(@"SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN WHERE 1=1 {0}", strWhere);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strContent);
            StringBuilder strSql = new StringBuilder();
            // NID runs from 1 in start-date order, and only rows page+1 through page+pagesize are
            // returned.
            strSql.Append(string.Format(@"SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY BILLDATE) NID,NUM,BILLID,ETYPEID,NAME,ETYPENAME
                                    ,BILLDATE,COMMENT,DELETED,ISSTOP,XIWAMAXTIME,ENDDATE,LOGINID,DAYS FROM BELRATOR_EMBAICUSPLAN WHERE 1=1 {0})T WHERE T.NID BETWEEN {1} AND {2} ", strWhere, page + 1, page + pagesize));
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        #endregion

    }
}
