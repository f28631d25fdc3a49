/*
 * Implements the database side of call plans for one edition: plan headers live in
 * Belrator_EmBaiCusPlan, their customer lines in Belrator_EmBaiCusPlan_list, and route membership
 * in Belrator_BtypeCusLode. Every method builds a SQL string, runs it through
 * SQLDBManger.getDbHelper(DBName), and returns either the first result table or the helper's
 * affected-row count. No state is kept between calls, and DBName picks the target database on each
 * call. Several methods keep the sort column of plan lines and route rows in order: they number a
 * list when its first row has no sort, shift later rows down after a delete, and swap two
 * neighbours on a move. Some parameters (strWhere, where, sql) are raw SQL and are placed into the
 * statement exactly as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    public partial class PELTEZA : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one page of a user's plan lines for one bill date and puts the total number of
        /// matching rows into count. The count query runs first, so count is set even when the page
        /// query returns no rows.
        /// </summary>
        public override System.Data.DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            // Counts the joined header and line rows for the user and date that have an active,
            // non-deleted user, a non-empty customer name, and a line whose LODEID matches the
            // user's route entry for that customer.
            string strsql = string.Format(@"SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN BILLINDEX         
                                           LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST LIST ON LIST.BILLID=BILLINDEX.BILLID    
                                           LEFT JOIN (SELECT LODE.BTYPEID,LODE.LODEID,USERCODE,FULLNAME,LODE.LOGINID FROM BELRATOR_BTYPECUSLODE LODE  
                                           LEFT JOIN BELRATOR_BTYPELODE ON LODE.LODEID=BELRATOR_BTYPELODE.NUM)D ON D.BTYPEID=LIST.CUSTOMERID  AND D.LOGINID=BILLINDEX.ETYPEID    
                                           LEFT JOIN BELRATOR_USER ON BELRATOR_USER.LOGINID=BILLINDEX.ETYPEID  LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON  
                                           CUSTYPE.BTYPEID=LIST.CUSTOMERID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID    
                                           LEFT JOIN  BTYPE ON BTYPE.TYPEID=LIST.CUSTOMERID  LEFT JOIN AREA ON  BTYPE.rec=AREA.TYPEID    
                                           WHERE  1=1 AND BILLINDEX.BILLDATE='{1}'  AND BILLINDEX.ETYPEID='{0}'   AND BELRATOR_USER.DELETED='0' 
                                           AND  BELRATOR_USER.ISSTOP='0'  AND LIST.CUSTOMERNAME!='' AND LIST.LODEID=D.LODEID ", EscapeSql(loginid), EscapeSql(date));
            // The cast needs GetFirstCell to return a boxed int, which a COUNT(*) result provides.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql);

            StringBuilder strSqlsome = new StringBuilder();
            // Paging works by exclusion, so page is a count of rows to skip, not a page number.
            // The inner query takes the first page values of LIST.SORT in sort order, and the
            // outer query returns the next pagesize rows whose sort is not among them. For
            // example, pagesize 10 and page 20 returns the rows at sort positions 21 to 30. Both
            // numbers are joined into the text directly, and the format arguments {2} and {3} are
            // never referenced.
            strSqlsome.Append(string.Format(@"SELECT TOP " + pagesize + @" BILLINDEX.num,BILLINDEX.BILLID,BILLINDEX.ETYPEID,LOGINNAME,BILLINDEX.BILLDATE,  LIST.CUSTOMERID, LIST.CUSTOMERNAME, D.FULLNAME FULLNAME  , BTYPE.AREA AREA, AREA.FULLNAME AREANAME
                                                    ,BTYPE.LINKPHONE TEL, LIST.NUM, LIST.SORT, BTYPE.Address ADDRESS
                                                    FROM BELRATOR_EMBAICUSPLAN BILLINDEX
                                                    LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST LIST ON LIST.BILLID = BILLINDEX.BILLID
                                                    LEFT JOIN(SELECT LODE.BTYPEID, LODE.LODEID, USERCODE, FULLNAME, LODE.LOGINID FROM BELRATOR_BTYPECUSLODE LODE
                                                    LEFT JOIN BELRATOR_BTYPELODE ON LODE.LODEID = BELRATOR_BTYPELODE.NUM)D ON D.BTYPEID = LIST.CUSTOMERID
                                                    AND D.LOGINID = BILLINDEX.ETYPEID
                                                    LEFT JOIN BELRATOR_USER ON BELRATOR_USER.LOGINID = BILLINDEX.ETYPEID
                                                    LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON
                                                    CUSTYPE.BTYPEID = LIST.CUSTOMERID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_ = CUSTYPE.TYPEID
                                                    LEFT JOIN  BTYPE ON BTYPE.TYPEID = LIST.CUSTOMERID  LEFT JOIN AREA ON  BTYPE.AREA = AREA.Rec

                                                    WHERE  1 = 1 AND BILLINDEX.BILLDATE = '{1}'  AND BILLINDEX.ETYPEID = '{0}'
                                                    AND BELRATOR_USER.DELETED = '0'
                                                    AND  BELRATOR_USER.ISSTOP = '0'  AND LIST.CUSTOMERNAME != '' AND LIST.LODEID = D.LODEID  
                                                    and LIST.SORT NOT IN(SELECT TOP " + page + @" LIST.SORT
                                                    FROM BELRATOR_EMBAICUSPLAN BILLINDEX
                                                    LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST LIST ON LIST.BILLID = BILLINDEX.BILLID
                                                    LEFT JOIN(SELECT LODE.BTYPEID, LODE.LODEID, USERCODE, FULLNAME, LODE.LOGINID FROM BELRATOR_BTYPECUSLODE LODE
                                                    LEFT JOIN BELRATOR_BTYPELODE ON LODE.LODEID = BELRATOR_BTYPELODE.NUM)D ON D.BTYPEID = LIST.CUSTOMERID
                                                    AND D.LOGINID = BILLINDEX.ETYPEID
                                                    LEFT JOIN BELRATOR_USER ON BELRATOR_USER.LOGINID = BILLINDEX.ETYPEID
                                                    LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON CUSTYPE.BTYPEID = LIST.CUSTOMERID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_ = CUSTYPE.TYPEID
                                                    LEFT JOIN  BTYPE ON BTYPE.TYPEID = LIST.CUSTOMERID  LEFT JOIN AREA ON  BTYPE.AREA = AREA.rec
                                                    WHERE  1 = 1 AND BILLINDEX.BILLDATE = '{1}' AND BILLINDEX.ETYPEID = '{0}' 
                                                    AND BELRATOR_USER.DELETED = '0'
                                                    AND  BELRATOR_USER.ISSTOP = '0'  AND LIST.CUSTOMERNAME != '' AND LIST.LODEID = D.LODEID GROUP BY billindex.num, BILLINDEX.BILLID, BILLINDEX.ETYPEID, LOGINNAME, BILLINDEX.BILLDATE, LIST.CUSTOMERID, LIST.CUSTOMERNAME, D.FULLNAME
                                                    , BTYPE.AREA, AREA.fULLNAME, LIST.NUM, LIST.SORT, BTYPE.Address ORDER BY LIST.SORT) 
                                                    GROUP BY billindex.num, BILLINDEX.BILLID, BILLINDEX.ETYPEID, LOGINNAME, BILLINDEX.BILLDATE, LIST.CUSTOMERID, LIST.CUSTOMERNAME, D.FULLNAME 
                                                    , BTYPE.AREA, AREA.FULLNAME, LIST.NUM, LIST.SORT,BTYPE.LINKPHONE,BTYPE.Address ORDER BY LIST.SORT", EscapeSql(loginid), EscapeSql(date), pagesize, page));
            // Only the first table of the returned DataSet is used.
            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(strSqlsome.ToString());
            return ds.Tables[0];
        }

        /// <summary>
        /// Loads one bill's lines for display and returns the bill's ETypeid and BillDate through
        /// the ref parameters. It numbers the lines first if they have no sort yet.
        /// </summary>
        public override System.Data.DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName)
        {
            StringBuilder strsqlupdate = new StringBuilder();

            // This select opens a batch that the renumbering updates below are appended to, and
            // the whole batch runs again later through ExcueNoQuery.
            strsqlupdate.Append(" select * from Belrator_EmBaiCusPlan_list where billid='" + EscapeSql(Billid) + "' order by sort;");

            DataTable listdt = SQLDBManger.getDbHelper(DBName).Query(strsqlupdate.ToString()).Tables[0];
            // Renumbering happens only when the first row, in sort order, has an empty sort. Lines
            // that already have a sort are left as they are.
            if (listdt.Rows.Count > 0 && string.IsNullOrEmpty(listdt.Rows[0]["sort"].ToString()))
            {
                int s = 1;
                for (int i = 0; i < listdt.Rows.Count; i++)
                {
                    // The counter goes up before each update, so three lines get sort 2, 3 and 4
                    // in the order they were read.
                    s = s + 1;
                    strsqlupdate.Append("update Belrator_EmBaiCusPlan_list set sort ='" + s + "' where billid='" + EscapeSql(Billid) + "' and num='" + EscapeSql(listdt.Rows[i]["num"].ToString()) + "' ;");
                }
            }

            // This runs whether or not any updates were appended. With no renumbering, the batch
            // holds only the select.
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsqlupdate.ToString());

            StringBuilder strSql = new StringBuilder();

            // The group by removes duplicate rows that the one-to-many joins to the customer type
            // tables can produce, and the order by list.sort returns lines in their planned order.
            strSql.Append(string.Format(@"select  billindex.BillId,billindex.ETypeid,LoginName,billindex.BillDate,d.LODEID
                                            ,list.Customerid,list.CustomerName,d.fullname FULLNAME
                                           ,btype.Address,Area.name area,list.num,list.sort     FROm Belrator_EmBaiCusPlan billindex         
                                           left join Belrator_EmBaiCusPlan_list list on list.BillId=billindex.BillId    
                                           left join (select lode.Btypeid,lode.Lodeid,FullName,lode.loginid from Belrator_BtypeCusLode lode  
                                           left join Belrator_Btypelode on lode.Lodeid=Belrator_BtypeLode.num)d on d.Btypeid=list.Customerid  and d.loginid=billindex.ETypeid    
                                           left join Belrator_User on Belrator_User.LoginID=billindex.ETypeid  left JOIN Belrator_CustomerUnionType custype on  
                                           custype.BTypeid=list.Customerid left join Belrator_CustomerSetType typee on typee.TypeId_=custype.TypeID    
                                           left join  btype on btype.typeid=list.Customerid  left join Area on area.rec=btype.Area
                                           where  1=1 and billindex.Billid='{0}'   and Belrator_User.Deleted='0' 
                                           and  Belrator_User.IsStop='0'  and list.CustomerName!='' AND list.Lodeid=d.Lodeid   group by billindex.BillId,billindex.ETypeid,LoginName,billindex.BillDate,d.LODEID
                                            ,list.Customerid,list.CustomerName,d.fullname 
                                           ,btype.Address ,Area.name ,list.num,list.sort order by list.sort"    , EscapeSql(Billid)));

            StringBuilder strsql = new StringBuilder();

            strsql.Append(string.Format(@"select * from    Belrator_EmBaiCusPlan where Billid='{0}' ", EscapeSql(Billid)));

            DataTable dtEtypeid = SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
            // If no header row has this Billid, etypeid and date keep the values the caller passed
            // in.
            if (dtEtypeid.Rows.Count > 0)
            {
                etypeid = dtEtypeid.Rows[0]["etypeid"].ToString();

                date = dtEtypeid.Rows[0]["billdate"].ToString();
            }
            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString());
            return ds.Tables[0];
        }

        /// <summary>
        /// Removes one customer line from a bill and closes the gap it leaves in the sort order. If
        /// that was the bill's last line, the header row is deleted as well.
        /// </summary>
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strsql = new StringBuilder();

            strsql.Append(@" delete  from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSql(billid) + @"'  and Customerid='" + EscapeSql(customerid) + @"'and num='" + EscapeSql(num) + @"' ");
            // The deleted line's sort is read before the delete runs. Once the row is gone, its
            // position can no longer be read.
            string delsort = Convert.ToString(SQLDBManger.getDbHelper(DBName).GetFirstCell(@" select sort from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSql(billid) + @"'  and Customerid='" + EscapeSql(customerid) + @"'and num='" + EscapeSql(num) + @"' "));
            // count is the number of line rows removed. When it is zero, no renumbering or header
            // cleanup takes place.
            int count = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
            if (count > 0)
            {
                StringBuilder strsqlListCount = new StringBuilder();
                strsqlListCount.Append(@"update Belrator_EmBaiCusPlan_list set sort=sort-1 where  billid='" + EscapeSql(billid) + @"' and sort>'" + EscapeSql(delsort) + @"'; ");
                strsqlListCount.Append(@" select * from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSql(billid) + @"'");
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strsqlListCount.ToString()).Tables[0];

                // When the bill has no lines left, the header row is deleted. count is then
                // overwritten with the result of that delete, so the caller gets the header delete
                // result instead of the line delete count.
                if (dt.Rows.Count <= 0)
                {
                    StringBuilder strsqlEmBaiCusPlanCount = new StringBuilder();

                    strsqlEmBaiCusPlanCount.Append(@" delete  from Belrator_EmBaiCusPlan  where BillId='" + EscapeSql(billid) + @"'");

                    count = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsqlEmBaiCusPlanCount.ToString());
                }
            }
            return count;
        }

        /// <summary>
        /// Swaps a customer with its neighbour in the bill's sort order. sort is the moving
        /// customer's current position, and newcustomerid is the customer it trades places with.
        /// </summary>
        public override int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // For "up" with sort 3, the customer moves to 2 and the neighbour moves to 3. For
            // "down", the customer moves to 4 and the neighbour to 3. Any other operation value
            // leaves the batch empty.
            if (operation == "up")
            {
                strsql.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}';",EscapeSql(customerid),sort-1,EscapeSql(billid)));
                strsql.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;",EscapeSql(newcustomerid), sort, EscapeSql(billid)));
            }
            else if (operation == "down")
            {
                strsql.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;",EscapeSql(customerid), sort+1,EscapeSql(billid)));
                strsql.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;",EscapeSql(newcustomerid), sort,EscapeSql(billid)));
            }
            // Both updates run in a single batch. Each one matches every line of that customer in
            // the bill, not only one row.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
        }

        /// <summary>
        /// Returns the route customers chosen by strWhere, numbering their sort first if it is
        /// empty. strWhere must be a complete predicate, because it is placed after "where" and
        /// also after "and" in the statements below.
        /// </summary>
        public override DataTable GetCusByLode(string strWhere, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.Append(@" select * from Belrator_BtypeCusLode  where " + strWhere + @" order by sort");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                StringBuilder strcount = new StringBuilder();
                // As in GetNewCallPlanningList, only an empty sort on the first row in sort order
                // starts the renumbering.
                if (string.IsNullOrEmpty(dt.Rows[0]["sort"].ToString()))
                {
                    int count = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        count = count + 1;
                        // Numbering here starts at 1, so three rows get sort 1, 2 and 3. Each
                        // update is also limited by strWhere, so only rows in the current
                        // selection are changed.
                        strcount.Append(@" update Belrator_BtypeCusLode  set sort='" + count + "' where num='" + EscapeSql(dt.Rows[i]["num"].ToString()) + @"' and " + strWhere + " ; ");
                    }
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strcount.ToString());
                }
            }
            StringBuilder strSql = new StringBuilder();
            // The condition btype.fullname != '' drops rows with no matching btype. A row whose
            // btype is deleted fails the join condition and gets a null fullname, so it is dropped
            // too.
            strSql.Append(@"select  lode.sort,lode.lodeid,lode.num,btype.typeid  TypeID_,btype.fullname FullName,btype.Address,
                                  area.Fullname area,btype.Person from Belrator_BtypeCusLode lode left 
                                   join btype on btype.typeid=lode.Btypeid  and btype.deleted='0' left join Area on  btype.Area=Area.rec where  btype.fullname != '' and " + strWhere + @"  order by lode.sort");

            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString());
            return ds.Tables[0];
        }

        /// <summary>
        /// Runs the caller's SQL text as given and returns the helper's affected-row count.
        /// </summary>
        public override int SaveCustomerLine(string sql, string DBName)
        {
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }

        /// <summary>
        /// Returns at most one BillId for the user and date. An empty table means no plan exists
        /// for that pair.
        /// </summary>
        public override DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            StringBuilder strsql = new StringBuilder();

            strsql.Append(" select top 1 BillId from Belrator_EmBaiCusPlan where  ETypeid='" + EscapeSql(etypeid) + "' and BillDate='" + EscapeSql(date) + "'   ");

            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// Returns the header row of a non-deleted bill and puts the number of its non-deleted
        /// lines into sort. The caller can use that number as the last position in the list.
        /// </summary>
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            StringBuilder strsqlW = new StringBuilder();

            strsqlW.Append(" select * from Belrator_EmBaiCusPlan_list where billid='" + EscapeSql(billid) + @"' and deleted =0  ");

            DataSet dsW = SQLDBManger.getDbHelper(DBName).Query(strsqlW.ToString());

            DataTable dt = dsW.Tables[0];

            // This is a row count, not the largest sort value, so it matches the last position
            // only while sorts run from 1 without gaps.
            sort = dt.Rows.Count;

            StringBuilder strsql = new StringBuilder();

            strsql.Append(" select * from Belrator_EmBaiCusPlan where billid='" + EscapeSql(billid) + @"' and deleted =0  ");

            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(strsql.ToString());

            dt = ds.Tables[0];

            return dt;
        }

        /// <summary>
        /// Lists the customers on the given lode that are not yet lines of the bill, so a customer
        /// cannot be offered twice for the same plan.
        /// </summary>
        public override DataTable GetCustomersdByloginid(string lode, string billid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();

            strsql.Append("select lode.Btypeid TypeID_,FullName FullName,UserCode UserCode,address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.typeId=lode.Btypeid where lodeid='" + EscapeSql(lode) + "' and  lode.Btypeid not in (select Customerid from Belrator_EmBaiCusPlan_list where BillId='" + EscapeSql(billid) + "') ");

            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// Builds a hexadecimal id string from a new Guid and the current clock.
        /// </summary>
        public override string GenerateId()
        {
            long i = 1;
            // Multiplies byte+1 over all 16 Guid bytes, so a zero byte never makes the product
            // zero. In the default unchecked context, the long product wraps on overflow instead
            // of throwing.
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            // The current ticks are subtracted before formatting. A negative result is printed as
            // its 16-digit two's-complement hex form.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        /// <summary>
        /// Returns every route row for the lode with its btype and area details, in no specified
        /// order. Unlike GetCusByLode, it does not filter out rows with no btype.
        /// </summary>
        public override DataTable GetLodeCusList(string lode, string DBName)
        {
            string strsql = @"select lode.sort,lode.lodeid,lode.num,btype.typeid  TypeID_,btype.fullname FullName,btype.Address,
                                  area.Fullname area,btype.Person from Belrator_BtypeCusLode lode left 
                                   join btype on btype.typeid=lode.Btypeid  and btype.deleted='0' left join Area on  btype.Area=Area.rec
                                  where 1=1  and lodeid='" + EscapeSql(lode) + "'";
            return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }

        /// <summary>
        /// Searches plan headers with optional filters. An empty or null argument leaves its filter
        /// out, and with no arguments every header is returned.
        /// </summary>
        public override DataTable GetSimpleCallPlanningList(string begindate, string enddate, string etypeid, string customerid, string DBName)
        {
            string strsqlW = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                strsqlW = " and  b.customerid ='" + EscapeSql(customerid) + "' ";
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                strsqlW += " and a.etypeid = '" + EscapeSql(etypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                strsqlW += " and BillDate >= '" + EscapeSql(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                // The start date is compared with BillDate and the end date with EndDate, so a
                // plan must fall entirely inside the range.
                strsqlW += " and EndDate <= '" + EscapeSql(enddate) + "' ";
            }
            // CUSCOUNT counts only lines whose btype is not deleted and whose line is not stopped.
            // DISTINCT merges the repeated header rows that the join to the line table produces.
            string strsql = @"SELECT DISTINCT A.BILLID, A.ETYPENAME,A.ETYPEID, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,T.CUSCOUNT,A.XIWAMAXTIME FROM BELRATOR_EMBAICUSPLAN A 
                                        LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID
                                        LEFT JOIN (SELECT A. BILLID,COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A 
                                        LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID  LEFT JOIN BTYPE C ON C.TYPEID=B.CUSTOMERID   WHERE C.DELETED='0' AND B.ISSTOP='0' GROUP BY A.BILLID) T ON T.BILLID=A.BILLID 
                                        WHERE  1=1 " + strsqlW + @" ORDER BY  A.XIWAMAXTIME DESC";
            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(strsql);
            return ds.Tables[0];
        }
        /// <summary>
        /// Lists every plan header with a count of all its lines. A header with no lines gets
        /// cusCount 0, because COUNT skips the null billid from the left join.
        /// </summary>
        public override DataTable GetSimpleCallPlannings(string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.Append(@"select distinct a.billid, a.etypename, a.BillDate, a.enddate,a.days,a.ETypeid,a.loginid,t.cusCount,a.xiwamaxtime from Belrator_EmBaiCusPlan a 
                                        left join Belrator_EmBaiCusPlan_list b on a.billid = b.billid
                                        left join(select a.billid, count(b.billid) as cusCount  from Belrator_EmBaiCusPlan a
                                        left join Belrator_EmBaiCusPlan_list b on a.billid = b.billid group by a.billid) t on t.billid = a.billid ");
            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(strsql.ToString());
            return ds.Tables[0];
        }

        /// <summary>
        /// Deletes a bill's header and all its lines in one batch. The returned value is whatever
        /// the helper reports for that batch.
        /// </summary>
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();

            strsql.Append("delete from Belrator_EmBaiCusPlan where billid='" + EscapeSql(billid) + @"' ; delete from Belrator_EmBaiCusPlan_list where billid='" + EscapeSql(billid) + "'");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
        }

        /// <summary>
        /// Returns a bill's active lines, in sort order, with customer code, area name and the
        /// header's dates and user.
        /// </summary>
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // The nested join first attaches Area to btype and then joins that pair to the line.
            // The filter b.deleted='0' also drops lines that have no btype at all.
            strsql.Append(@"select  a.*,b.usercode usercode,Area.fullname area,p.billdate,p.enddate,p.etypeid from Belrator_EmBaiCusPlan_list  a 
                                left join Belrator_EmBaiCusPlan p on p.billid=a.billid left join btype b 
                                left join Area on  area.rec=b.Area on a.customerid=b.typeid where a.isstop='0' and b.deleted='0' and p.billid='" + EscapeSql(billid) + "' and a.deleted=0 order by a.sort");

            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(strsql.ToString());
            return ds.Tables[0];
        }

        /// <summary>
        /// Same as GetSimpleCallPlanningDetailList, except that lines are kept even when their
        /// btype is missing or deleted, and columns are renamed to btypeid, bfullname and address.
        /// </summary>
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            strsql.Append(@"select a.Customerid btypeid, a.CustomerName bfullname, a.Address address, b.usercode usercode, Area.fullname Area,p.billdate,p.enddate,p.etypeid from Belrator_EmBaiCusPlan_list  a 
                                left join Belrator_EmBaiCusPlan p on p.billid=a.billid left join btype b left join Area on  area.rec=b.Area
                                on a.customerid = b.typeid where a.isstop='0' and p.billid = '" + EscapeSql(billid) + "' and a.deleted = 0 order by a.sort");

            DataSet ds = SQLDBManger.getDbHelper(DBName).Query(strsql.ToString());
            return ds.Tables[0];
        }

        /// <summary>
        /// Same steps as DelCallPlanningCustomer: read the sort first, delete, shift later lines
        /// up, and drop the header when the bill is empty.
        /// </summary>
        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strsql = new StringBuilder();

            strsql.Append(@" delete  from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSql(billid) + @"'  and Customerid='" + EscapeSql(customerid) + @"'and num='" + EscapeSql(num) + @"' ");
            string delsort = Convert.ToString(SQLDBManger.getDbHelper(DBName).GetFirstCell(@" select sort from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSql(billid) + @"'  and Customerid='" + EscapeSql(customerid) + @"'and num='" + EscapeSql(num) + @"' "));
            int count = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
            if (count > 0)
            {
                StringBuilder strsqlListCount = new StringBuilder();
                strsqlListCount.Append(@"update Belrator_EmBaiCusPlan_list set sort=sort-1 where  billid='" + EscapeSql(billid) + @"' and sort>'" + EscapeSql(delsort) + @"'; ");
                strsqlListCount.Append(@" select * from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSql(billid) + @"'");

                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strsqlListCount.ToString()).Tables[0];

                if (dt.Rows.Count <= 0)
                {
                    StringBuilder strsqlEmBaiCusPlanCount = new StringBuilder();

                    strsqlEmBaiCusPlanCount.Append(@" delete  from Belrator_EmBaiCusPlan  where BillId='" + EscapeSql(billid) + @"'");

                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsqlEmBaiCusPlanCount.ToString());
                }
            }
            // Unlike DelCallPlanningCustomer, count always stays the number of line rows removed,
            // even when the header is deleted too.
            return count;
        }

        /// <summary>
        /// where must start with its own WHERE clause, because the exclusion of customers already
        /// in the bill is appended with "and".
        /// </summary>
        public override DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();

            strsql.Append(@" select lode.Btypeid TypeID_,FullName FullName,UserCode UserCode,address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.typeId=lode.Btypeid  " + where + @"  and lode.Btypeid  not in (select customerid from Belrator_EmBaiCusPlan_list where billid ='" + EscapeSql(billid) + "') order by lode.sort");

            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }
        /// <summary>
        /// Returns leaf btype rows matching a set of typeid prefixes and leaves out customers
        /// already in the bill. customerid is a semicolon-separated list of "id,flag" pairs.
        /// </summary>
        public override DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            // An empty customerid leaves this zero-length array in place, so the loop does not run
            // and only " 1=1 or" reaches the filter.
            string[] customerids = new string[customerid.Length];
            string strsqlW = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                customerids = customerid.Split(';');
            }
            else
            {
                strsqlW = " 1=1 or";
            }
            StringBuilder strsql = new StringBuilder();

            for (int i = 0; i < customerids.Length; i++)
            {
                string[] strtyid = customerids[i].Split(',');
                // Flag "0" matches every typeid that starts with the id. Otherwise, the id "00000"
                // matches the prefix "0000", and any other id matches the id followed by "0".
                // Every entry must contain a comma, or strtyid[1] throws.
                if (strtyid[1] == "0")
                {
                    strsqlW = strsqlW + " c.typeid like '" + EscapeSql(strtyid[0]) + @"%' or";
                }
                else if (strtyid[0] == "00000")
                {
                    strsqlW += " c.typeid like '0000%' or";
                }
                else
                {
                    strsqlW = strsqlW + " c.typeid like '" + EscapeSql(strtyid[0]) + @"0%' or";
                }
            }

            // Drops the trailing "or". For example, "0001,0;0002,1" becomes " c.typeid like
            // '0001%' or c.typeid like '00020%' ".
            strsqlW = strsqlW.Remove(strsqlW.Length - 2, 2);

            // c.sonnum=0 limits results to btype rows whose sonnum is 0. The prefix terms are
            // wrapped in parentheses so that the ORs do not bypass the other conditions.
            strsql.Append(@" select c.typeid  btypeid,c.fullname bfullname,c.usercode usercode,c.address  from btype c left join Area on  area.rec=c.Area left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.typeid   where c.sonnum=0 and (" + strsqlW + @")  and c.typeid  not in (select customerid from Belrator_EmBaiCusPlan_list where billid='" + EscapeSql(billid) + "')");

            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }

        /// <summary>
        /// Deletes the newest plan headers by NUM. When issave is not "no", the single highest NUM
        /// is kept. Line rows are not touched.
        /// </summary>
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            int topCount;
            // If count fails to parse, topCount stays 0, and TOP 0 deletes nothing.
            int.TryParse(count, out topCount);

            if (issave == "no")
            {
                // With count "3", this deletes the three headers with the highest NUM.
                strsql.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN (SELECT TOP " + topCount + " NUM FROM  Belrator_EmBaiCusPlan  ORDER BY NUM DESC )");
            }
            else
            {
                // With count "3", the highest NUM is skipped and the next three below it are
                // deleted.
                strsql.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN (SELECT TOP " + topCount + " NUM FROM  Belrator_EmBaiCusPlan where num not in(select  max(NUM) FROM  Belrator_EmBaiCusPlan) ORDER BY NUM DESC)");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
        }

        /// <summary>
        /// Uses the same "id,flag" prefix filter as GetSelectCustomersToSimple but does not exclude
        /// customers already in a bill. It returns the raw Area code instead of the area name.
        /// </summary>
        public override DataTable GetSimpleCustomeres(string customerid, string DBName)
        {
            string[] customerids = new string[customerid.Length];
            string strsqlW = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                customerids = customerid.Split(';');
            }
            else
            {
                strsqlW = " 1=1 or";
            }
            StringBuilder strsql = new StringBuilder();

            for (int i = 0; i < customerids.Length; i++)
            {
                string[] strtyid = customerids[i].Split(',');
                if (strtyid[1] == "0")
                {
                    strsqlW = strsqlW + " c.typeid like '" + EscapeSql(strtyid[0]) + @"%' or";
                }
                else if (strtyid[0] == "00000")
                {
                    strsqlW += " c.typeid like '0000%' or";
                }
                else
                {
                    strsqlW = strsqlW + " c.typeid like '" + EscapeSql(strtyid[0]) + @"0%' or";
                }
            }

            strsqlW = strsqlW.Remove(strsqlW.Length - 2, 2);

            // The same preconditions apply as in GetSelectCustomersToSimple: every entry needs a
            // comma, and an empty customerid selects all leaf rows.
            strsql.Append(@" select c.usercode  usercode,c.typeid btypeid,c.fullname bfullname,c.address address,c.Area  from btype c left join Area on  c.area=Area.rec left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.typeid   where c.sonnum=0 and (" + strsqlW + @")");

            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];

        }

        /// <summary>
        /// Returns selected settings rows from Belrator_DealersSysdata as one table, with two of
        /// them trimmed.
        /// </summary>
        public override DataTable GetDealersSysdata(string DBName)
        {
            // SUBSTRING is 1-based: DefaultPriceWay keeps up to 20 characters from position 3, and
            // Defaultpriceset keeps up to 20 from position 7. For example, "abcdefgh" becomes
            // "cdefgh" and "h". UNION ALL keeps duplicates and follows no order.
            StringBuilder strsql = new StringBuilder(@"select TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3  from Belrator_DealersSysdata
                                                    where TypeName in ( 'DefaultStock','UserPower','UsePriceTrack','IfNewDataUpdate')
                                                    union all SELECT TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,3,20) ELSE TypeValues END AS TypeValues,Comment,Feld1,Feld2,Feld3  FROM dbo.Belrator_DealersSysdata WHERE TypeName='DefaultPriceWay'
                                                    union all SELECT TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,7,20) ELSE TypeValues END AS TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='Defaultpriceset'
                                                     union all SELECT TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='StockStandards'
                                                    union all SELECT TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='IsDefaultPrice'
                                                    UNION ALL
                                                    select TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3  from Belrator_DealersSysdata
                                                    where TypeName in ( 'UploadMainImage','UploadMainLog')");


            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }
    }
}
