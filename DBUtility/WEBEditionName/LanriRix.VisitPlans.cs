/*
 * Reads and writes visit plans and their supporting data: plan headers in Belrator_EmBaiCusPlan
 * keyed by BillId, the customers of each plan in Belrator_EmBaiCusPlan_list ordered by a sort
 * column, route customers in Belrator_BtypeCusLode, and salesperson rights in Belrator_UserRight.
 * Every database method builds SQL text and runs it through the helper that
 * SQLDBManger.getDbHelper returns for the DBName it is given. String arguments are spliced in
 * after SafeSql doubles their single quotes. Several methods take a WHERE fragment or a whole
 * statement from the caller and run it as written. Paged lists first store a total in the ref
 * count, then pick a page with TOP pagesize rows whose key is not among the first page rows.
 */
using System;
using System.Data;
using System.Text;

using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
	///<summary>
	///拜访计划接口类
	///</summary>
	public partial class LanriRix : BaseWEBEditionName
	{
		#region 访销计划
        /// <summary>
        /// 更改访销计划人员
        /// </summary>
        public override int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId,
             string DBName)
        {
            // The salesperson's name is copied onto the plan row. If no live user has this
            // loginid, the name stays empty and the update still runs.
            string etypename = string.Empty;
            string StrETSql = "select loginname from belrator_user where loginid='" + SafeSql(etypeid) + "' and deleted='0'";
            DataTable DTUSER = SQLDBManger.getDbHelper(DBName).Query(StrETSql).Tables[0];
            if (DTUSER.Rows.Count > 0)
            {
                etypename = DTUSER.Rows[0]["loginname"].ToString();
            }

            // Convert.ToDateTime throws a FormatException on text it cannot parse, and in that
            // case nothing is updated.
            DateTime begindate = Convert.ToDateTime(strdate);
            DateTime enddates = Convert.ToDateTime(enddate);
            TimeSpan ts = enddates - begindate;
            // Counts both ends of the range: a start on the 1st and an end on the 3rd give ts.Days
            // 2, so days is 3. A partial day is dropped, and an end before the start gives zero or
            // less.
            int days = ts.Days + 1;
            string StrSql = string.Empty;
            // Rewrites salesperson, dates, day count and operator on the single header row
            // matching billid. The plan's customer rows are not touched.
            StrSql = @"  UPDATE Belrator_EmBaiCusPlan SET ETypeid='" + SafeSql(etypeid) + "',etypename='" + SafeSql(etypename) + "',billdate='" + SafeSql(strdate) + "',enddate='" + SafeSql(enddate) + "',DAYS='" + days + "',loginid='" + SafeSql(LoginId) + "'    where billid='" + SafeSql(billid) + "'";

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(StrSql);

        }
        /// <summary>
        /// 获取业务员
        /// </summary>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            // When type is "1", users whose SysType is 1 are left out of both the count and the
            // page.
            string hqwhere = string.Empty;

            if (type == "1")
            {
                hqwhere = "and SysType!=1";
            }
            // The total uses the same filter as the page query, so count and rows agree on which
            // users exist.
            string CountStr = string.Format(@"SELECT COUNT(*) FROM BELRATOR_USER WHERE ISSTOP='0' AND DELETED='0'  AND LOGINID!='' {0}", hqwhere);
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(CountStr));
            StringBuilder StrSql = new StringBuilder();
            // page is used directly as the number of rows to skip, in NUM order. With page 20 and
            // pagesize 10, rows 21 to 30 come back.
            StrSql.Append(string.Format(@"SELECT TOP " + pagesize + @"  num,LOGINID ETYPEID,LOGINID USERCODE,LOGINNAME FULLNAME,TYPEID_,ETYPEID_,EFULLNAME,ISSTOP,DELETED  FROM BELRATOR_USER WHERE ISSTOP = '0' AND DELETED = '0'  AND LOGINID != '' {0} and  num NOT IN(SELECT TOP  " + page + @"  num FROM  BELRATOR_USER WHERE ISSTOP = '0' AND DELETED = '0'  AND LOGINID != '' {0} ORDER BY NUM) ORDER BY NUM", hqwhere));
            return SQLDBManger.getDbHelper(DBName).Query(StrSql.ToString()).Tables[0];
            

        }
        /// <summary>
        /// 获取业务员权限
        /// </summary>
        public override DataTable GetNotInRights(string loginid, string DBName)
        {
            // Returns one row per right granted to loginid, with only the RIGHTID column.
            string StrSql = string.Format(@"SELECT RIGHTID FROM BELRATOR_USERRIGHT WHERE LOGINID='{0}'", SafeSql(loginid));
            return SQLDBManger.getDbHelper(DBName).Query(StrSql).Tables[0];
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            // RIGHTID is joined to a user's LOGINID. Because the WHERE tests U.DELETED and
            // U.ISSTOP, rights with no matching active user drop out of the total, even though the
            // join is a LEFT JOIN.
            string CountStr = string.Format(@"SELECT COUNT(*) FROM BELRATOR_USERRIGHT LEFT JOIN BELRATOR_USER U ON U.LOGINID = BELRATOR_USERRIGHT.RIGHTID WHERE U.DELETED = '0' AND  U.ISSTOP = '0' AND BELRATOR_USERRIGHT.LOGINID='{0}'", SafeSql(loginid));
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(CountStr));
            StringBuilder StrSql = new StringBuilder();
            // The loginid is bound to {0} in the outer filter and also concatenated into the inner
            // skip query, so both select the same rights before paging by NUM.
            StrSql.Append(string.Format(@"SELECT TOP " + pagesize + @" BELRATOR_USERRIGHT.NUM, BELRATOR_USERRIGHT.RIGHTID, U.LOGINNAME FROM BELRATOR_USERRIGHT LEFT JOIN BELRATOR_USER U ON U.LOGINID = BELRATOR_USERRIGHT.RIGHTID WHERE U.DELETED = '0' AND  U.ISSTOP = '0' AND BELRATOR_USERRIGHT.LOGINID='{0}'  and BELRATOR_USERRIGHT.NUM NOT IN(SELECT TOP " + page + @"  BELRATOR_USERRIGHT.NUM FROM BELRATOR_USERRIGHT LEFT JOIN BELRATOR_USER U ON U.LOGINID = BELRATOR_USERRIGHT.RIGHTID WHERE U.DELETED = '0' AND  U.ISSTOP = '0' AND BELRATOR_USERRIGHT.LOGINID = '" + SafeSql(loginid) + "'  ORDER BY BELRATOR_USERRIGHT.NUM) ORDER BY BELRATOR_USERRIGHT.NUM", SafeSql(loginid)));
            return SQLDBManger.getDbHelper(DBName).Query(StrSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 更新权限
        /// </summary>
        public override int UpdateJurisdiction(string loginid, string sqlstr, string DBName)
        {
            // Runs sqlstr exactly as the caller built it. Any quoting and all of the content of
            // the change are the caller's job.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr);
        }
        /// <summary>
        /// 删除权限
        /// </summary>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            // Both rightid and num must match, so only the one grant row with that NUM is removed.
            StrSql.Append("delete from Belrator_UserRight where rightid='" + SafeSql(rightid) + "' and num='" + SafeSql(num) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(StrSql.ToString());

        }
        /// <summary>
        /// 计划列表
        /// </summary>
        public override DataTable GetCallPlanningList(int page, int pagesize, ref int count, string loginid, string date, string endDate, string DBName)
        {

            // Each filter is added only when its argument is non-empty. With all three empty,
            // every plan is counted and listed.
            StringBuilder sbwhere = new StringBuilder();
            if (!string.IsNullOrEmpty(loginid))
            {
                sbwhere.Append(" AND ETYPEID='" + SafeSql(loginid) + "'");
            }
            if (!string.IsNullOrEmpty(date))
            {
                sbwhere.Append(" AND BILLDATE>='" + SafeSql(date) + "'");
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                sbwhere.Append(" AND BILLDATE<='" + SafeSql(endDate) + "'");
            }


            // The accumulated conditions follow "WHERE 1=1", so each one can start with AND
            // whether or not earlier ones were added.
            string CountStr = string.Format(@"SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN WHERE 1=1 {0}", sbwhere);
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(CountStr));
            StringBuilder StrSql = new StringBuilder();
            // Pages are ordered by BILLDATE newest first. The skip subquery uses the same filter
            // and order, so page rows past the first page are skipped.
            StrSql.Append(string.Format(@" SELECT TOP " + pagesize + @" NUM,BILLID,ETYPEID,NAME,ETYPENAME,BILLDATE,COMMENT,DELETED,ISSTOP,XIWAMAXTIME,ENDDATE,LOGINID,DAYS FROM BELRATOR_EMBAICUSPLAN WHERE 1=1 " + sbwhere + @"  and NUM NOT IN(SELECT TOP " + page + @" NUM FROM BELRATOR_EMBAICUSPLAN WHERE 1 = 1 " + sbwhere + @"   ORDER BY BILLDATE DESC) ORDER BY BILLDATE DESC"));
            return SQLDBManger.getDbHelper(DBName).Query(StrSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取所有计划
        /// </summary>
        public override DataTable GetAllCallPlanningList(string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            // Returns every plan header with no filter or ordering.
            StrSql.Append(@"SELECT * FROM BELRATOR_EMBAICUSPLAN");
            return SQLDBManger.getDbHelper(DBName).Query(StrSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 删除访销计划
        /// </summary>
        public override int DelCallPlanning(string billid, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            // The header and its customer rows are deleted in one batch sent in a single call, so
            // a plan does not leave detail rows behind.
            StrSql.Append(@"DELETE FROM Belrator_EmBaiCusPlan WHERE BILLID = '" + SafeSql(billid) + @"';");
            StrSql.Append(@"DELETE FROM Belrator_EmBaiCusPlan_list WHERE BILLID = '" + SafeSql(billid) + @"';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(StrSql.ToString());
        }
        /// <summary>
        /// 详细计划
        /// </summary>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            // Selects the customers of one salesperson's plan on one exact BILLDATE. Rows are kept
            // only for an active user and a non-empty customer name. The route subquery D adds the
            // route customer's name only when its route and salesperson match the plan row.
            string CountStr = string.Format(@"SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN BILLINDEX         
                                           LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST LIST ON LIST.BILLID=BILLINDEX.BILLID    
                                           LEFT JOIN (SELECT LODE.BTYPEID,LODE.LODEID,USERCODE,FULLNAME,LODE.LOGINID FROM BELRATOR_BTYPECUSLODE LODE  
                                           LEFT JOIN BELRATOR_BTYPELODE ON LODE.LODEID=BELRATOR_BTYPELODE.NUM)D ON D.BTYPEID=LIST.CUSTOMERID  AND D.LOGINID=BILLINDEX.ETYPEID   AND LIST.LODEID=D.LODEID    
                                           LEFT JOIN BELRATOR_USER ON BELRATOR_USER.LOGINID=BILLINDEX.ETYPEID  LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON  
                                           CUSTYPE.BTYPEID=LIST.CUSTOMERID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID    
                                           LEFT JOIN  BTYPE ON BTYPE.BTYPEID=LIST.CUSTOMERID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.RTYPEID    
                                           WHERE  1=1 AND BILLINDEX.BILLDATE='{1}'  AND BILLINDEX.ETYPEID='{0}'   AND BELRATOR_USER.DELETED='0' 
                                           AND  BELRATOR_USER.ISSTOP='0'  AND LIST.CUSTOMERNAME!=''  ", SafeSql(loginid), SafeSql(date));
            // This count has no GROUP BY, so it counts joined rows. The page query below groups on
            // its selected columns.
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(CountStr));
            StringBuilder StrSql = new StringBuilder();
            // Grouping on every selected column merges rows that the type and area joins
            // duplicate. Plans are ordered newest NUM first and customers by LIST.NUM, and the
            // skip subquery repeats the same joins, grouping and order.
            StrSql.Append(string.Format(@"SELECT TOP " + pagesize + @" BILLINDEX.num,BILLINDEX.BILLID,BILLINDEX.ETYPEID,LOGINNAME,BILLINDEX.BILLDATE,  LIST.CUSTOMERID, LIST.CUSTOMERNAME, D.FULLNAME FULLNAME  , BTYPE.AREA ADDRESS, AREATYPE.RFULLNAME AREA, LIST.NUM, LIST.SORT, BTYPE.TELANDADDRESS TEL    FROM BELRATOR_EMBAICUSPLAN BILLINDEX  LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST LIST ON LIST.BILLID = BILLINDEX.BILLID  LEFT JOIN(SELECT LODE.BTYPEID, LODE.LODEID, USERCODE, FULLNAME, LODE.LOGINID FROM BELRATOR_BTYPECUSLODE LODE  LEFT JOIN BELRATOR_BTYPELODE ON LODE.LODEID = BELRATOR_BTYPELODE.NUM)D ON D.BTYPEID = LIST.CUSTOMERID  AND D.LOGINID = BILLINDEX.ETYPEID  AND LIST.LODEID=D.LODEID   LEFT JOIN BELRATOR_USER ON BELRATOR_USER.LOGINID = BILLINDEX.ETYPEID  LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON  CUSTYPE.BTYPEID = LIST.CUSTOMERID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_ = CUSTYPE.TYPEID  LEFT JOIN  BTYPE ON BTYPE.BTYPEID = LIST.CUSTOMERID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID = AREATYPE.RTYPEID  WHERE  1 = 1 AND BILLINDEX.BILLDATE = '{1}'  AND BILLINDEX.ETYPEID = '{0}'   AND BELRATOR_USER.DELETED = '0'  AND  BELRATOR_USER.ISSTOP = '0'  AND LIST.CUSTOMERNAME != ''   and LIST.NUM NOT IN(SELECT TOP  " + page + @" LIST.NUM  FROM BELRATOR_EMBAICUSPLAN BILLINDEX  LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST LIST ON LIST.BILLID = BILLINDEX.BILLID  LEFT JOIN(SELECT LODE.BTYPEID, LODE.LODEID, USERCODE, FULLNAME, LODE.LOGINID FROM BELRATOR_BTYPECUSLODE LODE  LEFT JOIN BELRATOR_BTYPELODE ON LODE.LODEID = BELRATOR_BTYPELODE.NUM)D ON D.BTYPEID = LIST.CUSTOMERID  AND D.LOGINID = BILLINDEX.ETYPEID AND LIST.LODEID=D.LODEID    LEFT JOIN BELRATOR_USER ON BELRATOR_USER.LOGINID = BILLINDEX.ETYPEID  LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON  CUSTYPE.BTYPEID = LIST.CUSTOMERID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_ = CUSTYPE.TYPEID  LEFT JOIN  BTYPE ON BTYPE.BTYPEID = LIST.CUSTOMERID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID = AREATYPE.RTYPEID  WHERE  1 = 1 AND BILLINDEX.BILLDATE = '{1}'  AND BILLINDEX.ETYPEID = '{0}'   AND BELRATOR_USER.DELETED = '0'  AND  BELRATOR_USER.ISSTOP = '0'  AND LIST.CUSTOMERNAME != ''    GROUP BY billindex.num, BILLINDEX.BILLID, BILLINDEX.ETYPEID, LOGINNAME, BILLINDEX.BILLDATE,  LIST.CUSTOMERID, LIST.CUSTOMERNAME, D.FULLNAME  , BTYPE.AREA, AREATYPE.RFULLNAME, LIST.NUM, LIST.SORT, BTYPE.TELANDADDRESS  ORDER BY BILLINDEX.num DESC, LIST.NUM)  GROUP BY billindex.num, BILLINDEX.BILLID, BILLINDEX.ETYPEID, LOGINNAME, BILLINDEX.BILLDATE,  LIST.CUSTOMERID, LIST.CUSTOMERNAME, D.FULLNAME  , BTYPE.AREA, AREATYPE.RFULLNAME, LIST.NUM, LIST.SORT, BTYPE.TELANDADDRESS ORDER BY BILLINDEX.num DESC, LIST.NUM ", SafeSql(loginid), SafeSql(date)));
            return SQLDBManger.getDbHelper(DBName).Query(StrSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取拜访计划
        /// </summary>
        /// <param name="Billid">BillId</param>
        public override DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName)
        {
            StringBuilder sbsort = new StringBuilder();
            // Loads the plan's customers in sort order so the code can check whether sorting has
            // been assigned yet.
            sbsort.Append(" select * from Belrator_EmBaiCusPlan_list where billid='" + SafeSql(Billid) + "' order by sort;");
            DataTable dtsort = SQLDBManger.getDbHelper(DBName).Query(sbsort.ToString()).Tables[0];
            //没有排序码
            if (dtsort.Rows.Count > 0 && string.IsNullOrEmpty(dtsort.Rows[0]["sort"].ToString()))
            {
                // Numbering runs only when the first row in sort order has an empty sort. Since i
                // is increased before use, rows are written 2, 3, 4 and so on, in the order the
                // query returned them.
                int i = 1;
                for (int j = 0; j < dtsort.Rows.Count; j++)
                {
                    i++;
                    // Each row is matched by billid and its own num, so one UPDATE touches exactly
                    // one customer row.
                    sbsort.Append("update Belrator_EmBaiCusPlan_list set sort ='" + i + "' where billid='" + SafeSql(Billid) + "' and num='" + dtsort.Rows[j]["num"].ToString() + "' ;");
                }
            }
            //更新排序码
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbsort.ToString());

            StringBuilder StrSql = new StringBuilder();
            // Detail rows for one BillId, grouped to merge duplicate rows from the joins and
            // ordered by sort. The rows need an active salesperson and a non-empty customer name.
            StrSql.Append(string.Format(@"select  billindex.BillId,billindex.ETypeid,LoginName,billindex.BillDate,d.LODEID
                                            ,list.Customerid,list.CustomerName,d.fullname FULLNAME
                                           ,typee.fullname typename,btype.area Address,AreaType.rfullname area,list.num,list.sort     FROm Belrator_EmBaiCusPlan billindex         
                                           left join Belrator_EmBaiCusPlan_list list on list.BillId=billindex.BillId    
                                           left join (select lode.Btypeid,lode.Lodeid,FullName,lode.loginid from Belrator_BtypeCusLode lode  
                                           left join Belrator_Btypelode on lode.Lodeid=Belrator_BtypeLode.num)d on d.Btypeid=list.Customerid  and d.loginid=billindex.ETypeid  AND list.Lodeid=d.Lodeid      
                                           left join Belrator_User on Belrator_User.LoginID=billindex.ETypeid  left JOIN Belrator_CustomerUnionType custype on  
                                           custype.BTypeid=list.Customerid left join Belrator_CustomerSetType typee on typee.TypeId_=custype.TypeID    
                                           left join  btype on btype.btypeid=list.Customerid  left join AreaType on  btype.AreaTypeID=AreaType.rtypeId    
                                           where  1=1 and billindex.Billid='{0}'   and Belrator_User.Deleted='0' 
                                           and  Belrator_User.IsStop='0'  and list.CustomerName!='' group by billindex.BillId,billindex.ETypeid,LoginName,billindex.BillDate,d.LODEID
                                            ,list.Customerid,list.CustomerName,d.fullname 
                                           ,btype.area ,AreaType.rfullname ,list.num,list.sort,typee.fullname order by list.sort", SafeSql(Billid)));

            StringBuilder StrSqlLoginid = new StringBuilder();
            // The header is read separately so its salesperson and date can be passed back through
            // the ref parameters.
            StrSqlLoginid.Append(string.Format(@"select * from    Belrator_EmBaiCusPlan where Billid='{0}' ", SafeSql(Billid)));

            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(StrSqlLoginid.ToString()).Tables[0];
            // If no header exists, etypeid and date keep the values the caller passed in.
            if (dt.Rows.Count > 0)
            {
                etypeid = dt.Rows[0]["etypeid"].ToString();
                date = dt.Rows[0]["billdate"].ToString();
            }

            // The detail query runs last, after the sort numbers have been written, so the
            // returned order reflects them.
            return SQLDBManger.getDbHelper(DBName).Query(StrSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 删除拜访计划客户信息
        /// </summary>
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            StringBuilder sbdel = new StringBuilder();
            // The customer row is chosen by billid, customerid and num together.
            sbdel.Append(" delete  from Belrator_EmBaiCusPlan_list  where BillId='" + SafeSql(billid) + "'  and Customerid='" + SafeSql(customerid) + "'and num='" + SafeSql(num) + "' ");
            // The sort value must be read before the DELETE runs, because once the row is gone
            // this lookup finds nothing and the renumbering below would have no threshold.
            string delsort = Convert.ToString(SQLDBManger.getDbHelper(DBName).GetFirstCell(" select sort from Belrator_EmBaiCusPlan_list  where BillId='" + SafeSql(billid) + "'  and Customerid='" + SafeSql(customerid) + "'and num='" + SafeSql(num) + "' "));
            // Later steps run only if the delete affected at least one row. Otherwise i is
            // returned as it came back from the delete.
            int i = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbdel.ToString());
            if (i > 0)
            {
                StringBuilder sbdelmax = new StringBuilder();
                // Moves every later customer up one place to close the gap. Deleting sort 3 out of
                // 1 to 5 leaves 1, 2, 3, 4.
                sbdelmax.Append("update Belrator_EmBaiCusPlan_list set sort=sort-1 where  billid='" + SafeSql(billid) + "' and sort>'" + SafeSql(delsort) + "'; ");//更改大于删除数据的别的数据排序码
                //更改排序码成功，判断是否删除所有数据，是的话 计划也删除掉
                sbdelmax.Append(" select * from Belrator_EmBaiCusPlan_list  where BillId='" + SafeSql(billid) + "'");
                // The UPDATE and the SELECT go in one batch, and the returned table holds the
                // plan's remaining customer rows.
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sbdelmax.ToString()).Tables[0];

                // When no customer rows are left, the empty plan header is deleted as well.
                if (dt.Rows.Count <= 0)
                {
                    StringBuilder sbplandel = new StringBuilder();
                    sbplandel.Append(" delete  from Belrator_EmBaiCusPlan  where BillId='" + SafeSql(billid) + "'");
                    // In this case the method returns the header delete's result instead of the
                    // customer delete's.
                    i = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbplandel.ToString());
                }
            }
            return i;
        }
        /// <summary>
        /// 上下移排序码
        /// </summary>
        public override int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            if (operation == "up")
            {
                // "up" swaps two neighbours: the moved customer takes sort minus one and
                // newcustomerid takes sort. With sort 3, the customer becomes 2 and the neighbour
                // becomes 3. Rows are matched by Customerid within the bill, not by num.
                StrSql.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}';", SafeSql(customerid), sort - 1, SafeSql(billid)));
                StrSql.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", SafeSql(newcustomerid), sort, SafeSql(billid)));
            }
            else if (operation == "down")
            {
                // "down" does the mirror swap: the customer takes sort plus one and newcustomerid
                // takes sort.
                StrSql.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", SafeSql(customerid), sort + 1, SafeSql(billid)));
                StrSql.Append(string.Format(@"update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", SafeSql(newcustomerid), sort, SafeSql(billid)));
            }
            // For any other operation value the builder is empty, and that empty text is what gets
            // sent.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(StrSql.ToString());
        }
        /// <summary>
        /// 获取线路客户
        /// </summary>
        public override DataTable GetCusByLode(string strWhere, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            // strWhere is inserted as written, with no WHERE keyword or escaping added. It is
            // reused in the UPDATEs and in the aliased query below, so its column names must
            // resolve in both places.
            StrSql.Append(" select * from Belrator_BtypeCusLode  where " + strWhere + " order by sort");
            DataTable dtsort = SQLDBManger.getDbHelper(DBName).Query(StrSql.ToString()).Tables[0];
            //没有排序码

            if (dtsort.Rows.Count > 0)
            {
                StringBuilder sbsortstr = new StringBuilder();
                // Numbering is written only when the first row in sort order has no sort. Here the
                // values start at 1, giving 1, 2, 3 and so on.
                if (string.IsNullOrEmpty(dtsort.Rows[0]["sort"].ToString()))
                {
                    int sort = 0;
                    for (int j = 0; j < dtsort.Rows.Count; j++)
                    {
                        sort++;
                        // Each UPDATE targets one route row by num, further limited by the same
                        // caller condition.
                        sbsortstr.Append(" update Belrator_BtypeCusLode  set sort='" + sort + "' where num='" + dtsort.Rows[j]["num"].ToString() + "' and " + strWhere + " ; ");
                    }
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbsortstr.ToString());
                }
            }
            StringBuilder sb = new StringBuilder();
            // The condition btype.bfullname != '' excludes route rows that have no matching
            // undeleted customer, even though the join is a LEFT JOIN. btype.Person is returned
            // both as Person and as LinkTel1.
            sb.Append("select  lode.sort,lode.lodeid,lode.num,btype.btypeid  TypeID_,btype.bfullname FullName,btype.area Address,AreaType.rFullName area,btype.Person,\r\n                                     btype.Person LinkTel1,btype.telandaddress  Tel from Belrator_BtypeCusLode lode left join btype on btype.btypeid = lode.Btypeid  and btype.deleted = '0'\r\n                                     left join AreaType on  btype.AreaTypeID = AreaType.rtypeId   where  btype.bfullname != '' and " + strWhere + "  order by lode.sort");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 保存
        /// </summary>
        public override int SaveCustomerLine(string sql, string DBName)
        {
            // Runs the caller's complete statement as given.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }
        /// <summary>
        /// 判断业务员当天是否已有线路
        /// </summary>
        public override DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            // An empty table means the salesperson has no plan with that exact BillDate. Otherwise
            // one BillId comes back.
            StrSql.Append(" select top 1 BillId from Belrator_EmBaiCusPlan where  ETypeid='" + SafeSql(etypeid) + "' and BillDate='" + SafeSql(date) + "'   ");
            return SQLDBManger.getDbHelper(DBName).Query(StrSql.ToString()).Tables[0];
        }



        /// <summary>
        /// 根据billid获取计划及其客户数
        /// </summary>
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            StringBuilder sortstr = new StringBuilder();
            // sort is set to the number of detail rows with deleted 0, so the caller gets the
            // customer count alongside the header.
            sortstr.Append(" select * from Belrator_EmBaiCusPlan_list where billid='" + SafeSql(billid) + "' and deleted =0  ");
            DataTable DTSORT = SQLDBManger.getDbHelper(DBName).Query(sortstr.ToString()).Tables[0];
            sort = DTSORT.Rows.Count;

            StringBuilder sb = new StringBuilder();
            // The same table variable is reused, and the method returns the header rows for billid
            // with deleted 0.
            sb.Append(" select * from Belrator_EmBaiCusPlan where billid='" + SafeSql(billid) + "' and deleted =0  ");
            DTSORT = SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];

            return DTSORT;
        }
        /// <summary>
        /// 根据线路获取未加入计划的客户
        /// </summary>
        public override DataTable GetCustomersdByloginid(string lode, string billid, string DBName)
        {

            StringBuilder sb = new StringBuilder();
            // Lists customers on route lode that are not already in the given plan's customer
            // rows.
            sb.Append("select lode.Btypeid TypeID_,bFullName FullName,bUserCode UserCode,btype.area address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.btypeId=lode.Btypeid where lodeid='" + SafeSql(lode) + "' and  lode.Btypeid not in (select Customerid from Belrator_EmBaiCusPlan_list where BillId='" + SafeSql(billid) + "') ");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }
        /// <summary>
        /// 生成ID
        /// </summary>
        public override string GenerateId()
        {
            // Multiplies one plus each of the 16 GUID bytes, so each factor is between 1 and 256.
            // The long product wraps around when it overflows in the default unchecked context.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            // Subtracts the current tick count and formats the result as lowercase hex. A negative
            // long prints as its 16-digit two's-complement form.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        /// <summary>
        /// 根据lodeId获取线路客户数据
        /// </summary>
        public override DataTable GetLodeCusList(string lode, string DBName)
        {

            StringBuilder sb = new StringBuilder();
            // Returns every customer on route lode whose customer record is neither deleted nor
            // stopped. Because the WHERE tests btype columns, route rows with no btype match drop
            // out.
            sb.Append(" select lode.Btypeid TypeID_,bFullName FullName,bUserCode UserCode,btype.area address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.btypeId=lode.Btypeid where lodeid='" + SafeSql(lode) + "' and btype.deleted=0 and btype.isstop=0 ");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取简易拜访计划列表
        /// </summary>
        public override DataTable GetSimpleCallPlanningList(string begindate, string enddate, string etypeid,
            string customerid, string DBName)
        {
            // The customerid filter is assigned first and the other filters are appended after it,
            // in this order.
            string where = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                where = " and  b.customerid ='" + SafeSql(customerid) + "' ";
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                where = where + " and a.etypeid = '" + SafeSql(etypeid) + "' ";
            }
            // Together with the end filter, a plan must start on or after begindate and end on or
            // before enddate, so it falls wholly inside the range.
            if (!string.IsNullOrEmpty(begindate))
            {
                where = where + " and BillDate >= '" + SafeSql(begindate) + "' ";
            }
            // The end filter tests the plan's EndDate, not its BillDate.
            if (!string.IsNullOrEmpty(enddate))
            {
                where = where + " and EndDate <= '" + SafeSql(enddate) + "' ";
            }
            // The join to B is used only by the customerid filter, and DISTINCT collapses the
            // header copies it makes. T counts each plan's customer rows that are not stopped and
            // whose customer record is not deleted. Plans are listed by XIWAMAXTIME, newest first.
            string StrSql = @"SELECT DISTINCT A.BILLID, A.ETYPENAME,A.ETYPEID, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,T.CUSCOUNT,A.XIWAMAXTIME FROM BELRATOR_EMBAICUSPLAN A 
                                        LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID
                                        LEFT JOIN (SELECT A. BILLID,COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A 
                                        LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID  LEFT JOIN BTYPE C ON C.BTYPEID=B.CUSTOMERID   WHERE C.DELETED='0' AND B.ISSTOP='0' GROUP BY A.BILLID) T ON T.BILLID=A.BILLID 
                                        WHERE  1=1 " + where + " ORDER BY  A.XIWAMAXTIME DESC";


            return SQLDBManger.getDbHelper(DBName).Query(StrSql).Tables[0];
        }
        /// <summary>
        /// 获取所有简易拜访计划
        /// </summary>
        public override DataTable GetSimpleCallPlannings(string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            // Here cusCount counts every customer row of each plan with no deleted or stopped
            // check. A plan with no rows gets 0, because COUNT ignores the NULL billid from the
            // LEFT JOIN.
            StrSql.Append(@"select distinct a.billid, a.etypename, a.BillDate, a.enddate,a.days,a.ETypeid,a.loginid,t.cusCount,a.xiwamaxtime from Belrator_EmBaiCusPlan a 
                                        left join Belrator_EmBaiCusPlan_list b on a.billid = b.billid
                                        left join(select a.billid, count(b.billid) as cusCount  from Belrator_EmBaiCusPlan a
                                        left join Belrator_EmBaiCusPlan_list b on a.billid = b.billid group by a.billid) t on t.billid = a.billid ");
            return SQLDBManger.getDbHelper(DBName).Query(StrSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除简易拜访计划
        /// </summary> 
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            // The header and its customer rows are removed in one batch sent in a single call.
            StrSql.Append("delete from Belrator_EmBaiCusPlan where billid='" + SafeSql(billid) + "' ; delete from Belrator_EmBaiCusPlan_list where billid='" + SafeSql(billid) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(StrSql.ToString());
        }

        /// <summary>
        /// 简易拜访计划明细
        /// </summary>
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();
            // The nested join attaches AreaType to btype first, and that pair is then joined on
            // a.customerid. Rows need a customer row that is not stopped or deleted and a customer
            // record that is not deleted, and they come back in sort order.
            StrSql.Append(@"select  a.*,b.busercode usercode,AreaType.rfullname area,p.billdate,p.enddate,p.etypeid from Belrator_EmBaiCusPlan_list  a 
                                left join Belrator_EmBaiCusPlan p on p.billid=a.billid left join btype b 
                                left join AreaType on  b.AreaTypeID=AreaType.rtypeId on a.customerid=b.btypeid where a.isstop='0' and b.deleted='0' and p.billid='" + SafeSql(billid) + @"' and a.deleted=0 order by a.sort");

            return SQLDBManger.getDbHelper(DBName).Query(StrSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取拜访计划
        /// </summary>
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder StrSql = new StringBuilder();

            // Uses the same joins as the detail list but without the btype deleted check, and
            // renames the columns to customer-style names.
            StrSql.Append(@"select a.Customerid btypeid, a.CustomerName bfullname, a.Address address, b.busercode usercode, AreaType.rfullname Area,p.billdate,p.enddate,p.etypeid from Belrator_EmBaiCusPlan_list  a 
                                left join Belrator_EmBaiCusPlan p on p.billid=a.billid left join btype b left join AreaType on  b.AreaTypeID=AreaType.rtypeId
                                on a.customerid = b.btypeid where a.isstop='0' and p.billid = '" + SafeSql(billid) + "' and a.deleted = 0 order by a.sort");

            return SQLDBManger.getDbHelper(DBName).Query(StrSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 删除拜访计划客户信息
        /// </summary>
        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder sbdel = new StringBuilder();

            // Works the same way as the plan-customer delete: the row is picked by billid,
            // customerid and num, and its sort is read before the row is removed.
            sbdel.Append(" delete  from Belrator_EmBaiCusPlan_list  where BillId='" + SafeSql(billid) + "'  and Customerid='" + SafeSql(customerid) + "'and num='" + SafeSql(num) + "' ");
            string delsort = Convert.ToString(SQLDBManger.getDbHelper(DBName).GetFirstCell(" select sort from Belrator_EmBaiCusPlan_list  where BillId='" + SafeSql(billid) + "'  and Customerid='" + SafeSql(customerid) + "'and num='" + SafeSql(num) + "' "));
            int i = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbdel.ToString());
            if (i > 0)
            {
                StringBuilder sbdelmax = new StringBuilder();
                sbdelmax.Append("update Belrator_EmBaiCusPlan_list set sort=sort-1 where  billid='" + SafeSql(billid) + "' and sort>'" + SafeSql(delsort) + "'; ");//更改大于删除数据的别的数据排序码
                //更改排序码成功，判断是否删除所有数据，是的话 计划也删除掉
                sbdelmax.Append(" select * from Belrator_EmBaiCusPlan_list  where BillId='" + SafeSql(billid) + "'");
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sbdelmax.ToString()).Tables[0];

                if (dt.Rows.Count <= 0)
                {
                    StringBuilder sbplandel = new StringBuilder();
                    sbplandel.Append(" delete  from Belrator_EmBaiCusPlan  where BillId='" + SafeSql(billid) + "'");
                    // The empty header is deleted, but i keeps the customer delete's result.
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sbplandel.ToString());
                }
            }
            // Returns the number from the customer-row delete. When that delete matched nothing,
            // no sort or header change is made.
            return i;
        }

        /// <summary>
        /// 根据lodeId获取线路客户数据
        /// </summary>
        public override DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {

            StringBuilder sb = new StringBuilder();
            // where is placed right after the join, so it must start with the WHERE keyword
            // itself. Customers already in billid's plan are excluded, and the rest come back in
            // route order.
            sb.Append(" select lode.Btypeid TypeID_,bFullName FullName,bUserCode UserCode,btype.area address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.btypeId=lode.Btypeid  " + where + " and btype.deleted=0 and btype.isstop=0  and lode.Btypeid  not in (select customerid from Belrator_EmBaiCusPlan_list where billid ='" + SafeSql(billid) + "') order by lode.sort");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];
        }
		
		#endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubling each single quote keeps a value inside its quoted SQL literal: a'b becomes
            // a''b. A null value comes back as null, and when concatenated it adds nothing to the
            // statement.
            return value == null ? null : value.Replace("'", "''");
        }
	}
}
