/*
 * Builds SQL text for the Belrator_EmBaiCusPlan header rows, the Belrator_EmBaiCusPlan_list rows
 * that share their BillId, and customer lookups from btype and Belrator_BtypeCusLode, and runs it
 * through the helper returned by DBManager.SQLDBManger.getDbHelper(DBName). Caller strings go into
 * quoted literals through EscapeSqlLiteral, while parameters named strWhere, where and sql are
 * inserted exactly as given. Several readers first number an empty sort column 1..n or 2..n+1 and
 * then read rows ordered by sort. The delete and move methods shift sort values so the list keeps
 * a consecutive order. Multi-statement batches are sent as one string separated by semicolons.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using DBUtility;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Web;
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {

        /// <summary>
        /// Returns one page of joined rows for a login and bill date and sets count through the ref
        /// parameter. The page query skips rows by LIST.NUM, so page acts as a row offset, not a
        /// page number. With page=20 and pagesize=10, the inner TOP 20 collects the first twenty
        /// LIST.NUM values in the same order, and the outer TOP 10 returns the next ten rows.
        /// </summary>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string loginid, string date, string DBName)
        {
            // Here {0} is loginid and {1} is date, the reverse of the page query below. This query
            // joins AREATYPE where the page query joins AREA, and it has no GROUP BY, so count is
            // the number of joined rows that pass the filter.
            string sqlwhere = string.Format(@"SELECT COUNT(*) FROM BELRATOR_EMBAICUSPLAN BILLINDEX         
                                           LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST LIST ON LIST.BILLID=BILLINDEX.BILLID    
                                           LEFT JOIN (SELECT LODE.BTYPEID,LODE.LODEID,USERCODE,FULLNAME,LODE.LOGINID FROM BELRATOR_BTYPECUSLODE LODE  
                                           LEFT JOIN BELRATOR_BTYPELODE ON LODE.LODEID=BELRATOR_BTYPELODE.NUM)D ON D.BTYPEID=LIST.CUSTOMERID  AND D.LOGINID=BILLINDEX.ETYPEID    
                                           LEFT JOIN BELRATOR_USER ON BELRATOR_USER.LOGINID=BILLINDEX.ETYPEID  LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON  
                                           CUSTYPE.BTYPEID=LIST.CUSTOMERID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_=CUSTYPE.TYPEID    
                                           LEFT JOIN  BTYPE ON BTYPE.TYPEID=LIST.CUSTOMERID  LEFT JOIN AREATYPE ON  BTYPE.AREATYPEID=AREATYPE.TYPEID    
                                           WHERE  1=1 AND BILLINDEX.BILLDATE='{1}'  AND BILLINDEX.ETYPEID='{0}'   AND BELRATOR_USER.DELETED='0' 
                                           AND  BELRATOR_USER.ISSTOP='0'  AND LIST.CUSTOMERNAME!='' AND LIST.LODEID=D.LODEID ", EscapeSqlLiteral(loginid), EscapeSqlLiteral(date));
            // COUNT(*) comes back as a boxed int, so the cast unboxes it; it runs before the page
            // query and is independent of page and pagesize.
            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlwhere);
            System.Text.StringBuilder strSql = new StringBuilder();
            // The placeholders are {0}=date, {1}=pagesize, {2}=loginid and {3}=page. The inner NOT
            // IN subquery repeats the outer joins, filter, GROUP BY and ORDER BY (BILLINDEX.num
            // DESC, LIST.NUM) so that the skipped rows are the ones that would come first.
            strSql.Append(string.Format(@"SELECT TOP {1} BILLINDEX.num,BILLINDEX.BILLID,BILLINDEX.ETYPEID,LOGINNAME,BILLINDEX.BILLDATE,  LIST.CUSTOMERID, LIST.CUSTOMERNAME, D.FULLNAME FULLNAME  , BTYPE.AREA ADDRESS, AREA.FULLNAME AREA, LIST.NUM, LIST.SORT, BTYPE.Address TEL    FROM BELRATOR_EMBAICUSPLAN BILLINDEX  LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST LIST ON LIST.BILLID = BILLINDEX.BILLID  LEFT JOIN(SELECT LODE.BTYPEID, LODE.LODEID, USERCODE, FULLNAME, LODE.LOGINID FROM BELRATOR_BTYPECUSLODE LODE  LEFT JOIN BELRATOR_BTYPELODE ON LODE.LODEID = BELRATOR_BTYPELODE.NUM)D ON D.BTYPEID = LIST.CUSTOMERID  AND D.LOGINID = BILLINDEX.ETYPEID  LEFT JOIN BELRATOR_USER ON BELRATOR_USER.LOGINID = BILLINDEX.ETYPEID  LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON CUSTYPE.BTYPEID = LIST.CUSTOMERID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_ = CUSTYPE.TYPEID  LEFT JOIN  BTYPE ON BTYPE.TYPEID = LIST.CUSTOMERID  LEFT JOIN AREA ON  BTYPE.AREA = AREA.Rec WHERE  1 = 1 AND BILLINDEX.BILLDATE = '{0}'  AND BILLINDEX.ETYPEID = '{2}'  AND BELRATOR_USER.DELETED = '0'  AND  BELRATOR_USER.ISSTOP = '0'  AND LIST.CUSTOMERNAME != '' AND LIST.LODEID = D.LODEID  and LIST.NUM NOT IN(SELECT TOP {3} LIST.NUM  FROM BELRATOR_EMBAICUSPLAN BILLINDEX  LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST LIST ON LIST.BILLID = BILLINDEX.BILLID LEFT JOIN(SELECT LODE.BTYPEID, LODE.LODEID, USERCODE, FULLNAME, LODE.LOGINID FROM BELRATOR_BTYPECUSLODE LODE  LEFT JOIN BELRATOR_BTYPELODE ON LODE.LODEID = BELRATOR_BTYPELODE.NUM)D ON D.BTYPEID = LIST.CUSTOMERID  AND D.LOGINID = BILLINDEX.ETYPEID LEFT JOIN BELRATOR_USER ON BELRATOR_USER.LOGINID = BILLINDEX.ETYPEID  LEFT JOIN BELRATOR_CUSTOMERUNIONTYPE CUSTYPE ON CUSTYPE.BTYPEID = LIST.CUSTOMERID LEFT JOIN BELRATOR_CUSTOMERSETTYPE TYPEE ON TYPEE.TYPEID_ = CUSTYPE.TYPEID LEFT JOIN  BTYPE ON BTYPE.TYPEID = LIST.CUSTOMERID  LEFT JOIN AREA ON  BTYPE.AREA = AREA.rec  WHERE  1 = 1 AND BILLINDEX.BILLDATE = '{0}' AND BILLINDEX.ETYPEID = '{2}'   AND BELRATOR_USER.DELETED = '0'  AND  BELRATOR_USER.ISSTOP = '0'  AND LIST.CUSTOMERNAME != '' AND LIST.LODEID = D.LODEID GROUP BY billindex.num, BILLINDEX.BILLID, BILLINDEX.ETYPEID, LOGINNAME, BILLINDEX.BILLDATE, LIST.CUSTOMERID, LIST.CUSTOMERNAME, D.FULLNAME  , BTYPE.AREA, AREA.fULLNAME, LIST.NUM, LIST.SORT, BTYPE.Address ORDER BY BILLINDEX.num DESC, LIST.NUM)  GROUP BY billindex.num, BILLINDEX.BILLID, BILLINDEX.ETYPEID, LOGINNAME, BILLINDEX.BILLDATE, LIST.CUSTOMERID, LIST.CUSTOMERNAME, D.FULLNAME , BTYPE.AREA, AREA.FULLNAME, LIST.NUM, LIST.SORT, BTYPE.Address ORDER BY BILLINDEX.num DESC, LIST.NUM ", EscapeSqlLiteral(date), pagesize, EscapeSqlLiteral(loginid), page));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Returns the grouped detail rows of one bill ordered by sort. Through the ref parameters
        /// it hands back the header's etypeid and billdate. Before reading, it fills in sort values
        /// when the first list row has none.
        /// </summary>
        public override DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName)
        {
            StringBuilder strsqll = new StringBuilder();
            strsqll.Append(" select * from Belrator_EmBaiCusPlan_list where billid='" + EscapeSqlLiteral(Billid) + "' order by sort;");
            DataTable dtt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strsqll.ToString()).Tables[0];
            // Only the first row's sort is tested: if it is empty, every row of the bill is
            // renumbered, and if it is set, no row is touched.
            if (dtt.Rows.Count > 0 && string.IsNullOrEmpty(dtt.Rows[0]["sort"].ToString()))
            {
                int j = 1;
                for (int i = 0; i < dtt.Rows.Count; i++)
                {
                    // j is incremented before use, so three rows get sort 2, 3 and 4; numbering
                    // starts at 2, not 1.
                    j++;
                    strsqll.Append("update Belrator_EmBaiCusPlan_list set sort ='" + j + "' where billid='" + EscapeSqlLiteral(Billid) + "' and num='" + dtt.Rows[i]["num"].ToString() + "' ;");
                }
            }
            // The builder still begins with the SELECT, so this batch runs even when no UPDATE was
            // appended; its result is discarded.
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsqll.ToString());
            StringBuilder strSql = new StringBuilder();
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
                                           ,btype.Address ,Area.name ,list.num,list.sort order by list.sort", EscapeSqlLiteral(Billid)));
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append(string.Format(@"select * from    Belrator_EmBaiCusPlan where Billid='{0}' ", EscapeSqlLiteral(Billid)));
            DataTable dt1 = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
            // When the bill has no header row, etypeid and date keep whatever values the caller
            // passed in.
            if (dt1.Rows.Count > 0)
            {
                etypeid = dt1.Rows[0]["etypeid"].ToString();
                date = dt1.Rows[0]["billdate"].ToString();
            }
            // The detail query built above runs only now, after the sort fill, so its ORDER BY
            // list.sort sees the new numbers.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Deletes one customer row from a bill, shifts later sort values down by one, and deletes
        /// the header once the bill has no list rows left. The method returns the affected-row
        /// count of the last delete it ran.
        /// </summary>
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete  from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlLiteral(billid) + "'  and Customerid='" + EscapeSqlLiteral(customerid) + "'and num='" + EscapeSqlLiteral(num) + "' ");
            // The sort of the row being removed must be read before the delete on the next line,
            // because afterwards the row no longer exists.
            string delsort = Convert.ToString(DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(" select sort from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlLiteral(billid) + "'  and Customerid='" + EscapeSqlLiteral(customerid) + "'and num='" + EscapeSqlLiteral(num) + "' "));
            int i = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            if (i > 0)
            {
                StringBuilder strSql1 = new StringBuilder();
                // Rows of the same bill whose sort is greater than the deleted row's sort move up
                // one place, closing the gap; with sorts 1,2,3,4 and 2 deleted, the remaining rows
                // become 1,2,3.
                strSql1.Append("update Belrator_EmBaiCusPlan_list set sort=sort-1 where  billid='" + EscapeSqlLiteral(billid) + "' and sort>'" + EscapeSqlLiteral(delsort) + "'; ");
                strSql1.Append(" select * from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlLiteral(billid) + "'");
                // The UPDATE returns no result set, so Tables[0] is the SELECT of the remaining
                // list rows; zero rows means the bill is now empty.
                if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0].Rows.Count <= 0)
                {
                    StringBuilder strSql2 = new StringBuilder();
                    strSql2.Append(" delete  from Belrator_EmBaiCusPlan  where BillId='" + EscapeSqlLiteral(billid) + "'");
                    // i is overwritten with the header delete's count, so when the header is
                    // removed the caller sees that count instead of the list delete's.
                    i = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql2.ToString());
                }
            }
            return i;
        }

        /// <summary>
        /// Swaps the position of two customers in a bill. customerid moves to sort-1 for "up" or
        /// sort+1 for "down", and newcustomerid takes the old sort. With sort=3 and "up",
        /// customerid gets 2 and newcustomerid gets 3. The caller must pass customerid's current
        /// sort and the neighbour that occupies the target slot. Rows are matched by Customerid and
        /// BillId only, so every row of that customer in the bill is set. For any other operation
        /// value an empty batch is executed.
        /// </summary>
        public override int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            if (operation == "up")
            {
                strSql.Append(string.Format("update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}';", EscapeSqlLiteral(customerid), sort - 1, EscapeSqlLiteral(billid)));
                strSql.Append(string.Format("update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", EscapeSqlLiteral(newcustomerid), sort, EscapeSqlLiteral(billid)));
            }
            else if (operation == "down")
            {
                strSql.Append(string.Format("update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", EscapeSqlLiteral(customerid), sort + 1, EscapeSqlLiteral(billid)));
                strSql.Append(string.Format("update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", EscapeSqlLiteral(newcustomerid), sort, EscapeSqlLiteral(billid)));

            }
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Returns customers of Belrator_BtypeCusLode matching strWhere, ordered by sort, after
        /// numbering sort 1..n if the first matching row has none. strWhere is spliced raw into the
        /// plain table query, each UPDATE and the joined query, so its column names must resolve in
        /// all three.
        /// </summary>
        public override DataTable GetCusByLode(string strWhere, string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append(" select * from Belrator_BtypeCusLode  where " + strWhere + " order by sort");
            DataTable dt111 = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
            if (dt111.Rows.Count > 0)
            {
                StringBuilder strSql2 = new StringBuilder();
                // As in GetNewCallPlanningList, only the first row decides whether all matching
                // rows are renumbered.
                if (string.IsNullOrEmpty(dt111.Rows[0]["sort"].ToString()))
                {
                    int a = 0;
                    for (int i = 0; i < dt111.Rows.Count; i++)
                    {
                        a = a + 1;
                        // Each UPDATE is narrowed by num and by strWhere again, so only rows that
                        // the SELECT returned are renumbered.
                        strSql2.Append(" update Belrator_BtypeCusLode  set sort='" + a + "' where num='" + dt111.Rows[i]["num"].ToString() + "' and " + strWhere + " ; ");
                    }
                    DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql2.ToString());
                }
            }



            StringBuilder strSql = new StringBuilder();
            // btype.deleted='0' sits in the join condition, but btype.fullname != '' in WHERE
            // drops lode rows with no matching non-deleted btype row.
            strSql.Append(@"select  lode.sort,lode.lodeid,lode.num,btype.typeid  TypeID_,btype.fullname FullName,btype.Address,
                                  area.Fullname area,btype.Person from Belrator_BtypeCusLode lode left 
                                   join btype on btype.typeid=lode.Btypeid  and btype.deleted='0' left join Area on  btype.Area=Area.rec where  btype.fullname != '' and " + strWhere + "  order by lode.sort");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Runs the caller's statement exactly as given and returns the helper's result; no
        /// escaping or checks happen here.
        /// </summary>
        public override int SaveCustomerLine(string sql, string DBName)
        {
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }

        /// <summary>
        /// Returns a table with at most one BillId for the given etypeid and BillDate; an empty
        /// table means no header exists for that pair.
        /// </summary>
        public override DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            StringBuilder strSql3 = new StringBuilder();
            strSql3.Append(" select top 1 BillId from Belrator_EmBaiCusPlan where  ETypeid='" + EscapeSqlLiteral(etypeid) + "' and BillDate='" + EscapeSqlLiteral(date) + "'   ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql3.ToString()).Tables[0];
        }

        /// <summary>
        /// Returns the non-deleted header rows of a bill and sets sort to the number of its
        /// non-deleted list rows. That is a count, not the highest sort value: with stored sorts 2,
        /// 3 and 4, it reports 3.
        /// </summary>
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            StringBuilder strlist = new StringBuilder();
            strlist.Append(" select * from Belrator_EmBaiCusPlan_list where billid='" + EscapeSqlLiteral(billid) + "' and deleted =0  ");
            DataTable dtpc = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strlist.ToString()).Tables[0];
            sort = dtpc.Rows.Count;
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select * from Belrator_EmBaiCusPlan where billid='" + EscapeSqlLiteral(billid) + "' and deleted =0  ");
            dtpc = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            return dtpc;
        }

        /// <summary>
        /// Lists the customers assigned to lodeid that are not yet in the bill's list. Because
        /// btype is left joined, a lode row without a btype match still appears with null name
        /// fields.
        /// </summary>
        public override DataTable GetCustomersdByloginid(string lode,string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select lode.Btypeid TypeID_,FullName FullName,UserCode UserCode,address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.typeId=lode.Btypeid where lodeid='" + EscapeSqlLiteral(lode) + "' and  lode.Btypeid not in (select Customerid from Belrator_EmBaiCusPlan_list where BillId='" + EscapeSqlLiteral(billid) + "') ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Builds a hex id from a fresh GUID and the current time. It multiplies (byte+1) over the
        /// 16 GUID bytes into a long, so each factor is between 1 and 256. In the default unchecked
        /// context the product wraps, then DateTime.Now.Ticks is subtracted. With every byte equal
        /// to 1 the product is 65536, and subtracting the ticks gives a negative long. {0:x} prints
        /// that as 16 lowercase hex digits of its two's-complement form.
        /// </summary>
        public override string GenerateId()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= ((int)b + 1);
            }
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        /// <summary>
        /// Returns every Belrator_BtypeCusLode row for one lodeid with btype and Area details,
        /// without a sort fill or ORDER BY. Unlike GetCusByLode, rows lacking a btype match are
        /// kept, with null btype fields.
        /// </summary>
        public override DataTable GetLodeCusList(string lode, string DBName)
        {
            string strSql = @"select lode.sort,lode.lodeid,lode.num,btype.typeid  TypeID_,btype.fullname FullName,btype.Address,
                                  area.Fullname area,btype.Person from Belrator_BtypeCusLode lode left 
                                   join btype on btype.typeid=lode.Btypeid  and btype.deleted='0' left join Area on  btype.Area=Area.rec
                                  where 1=1  and lodeid='" + EscapeSqlLiteral(lode) + "'";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Lists bill headers filtered by any combination of customer, employee and date range; a
        /// null or empty argument adds no condition. CUSCOUNT counts only list rows that are not
        /// stopped and whose btype is not deleted. Headers with no such row get a null CUSCOUNT
        /// from the left join.
        /// </summary>
        public override DataTable GetSimpleCallPlanningList(string begindate, string enddate, string etypeid, string customerid, string DBName)
        {
            string where = string.Empty;
            // The customer filter tests b, the joined list rows, so a header is returned when any
            // of its list rows has that customer; DISTINCT collapses the duplicates the join
            // produces.
            if (!string.IsNullOrEmpty(customerid))
            {
                where = " and  b.customerid ='" + EscapeSqlLiteral(customerid) + "' ";
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                where = where + " and a.etypeid = '" + EscapeSqlLiteral(etypeid) + "' ";
            }
            // The start bound tests BillDate and the end bound tests EndDate, so with both set
            // only bills lying wholly inside the range match.
            if (!string.IsNullOrEmpty(begindate))
            {
                where = where + " and BillDate >= '" + EscapeSqlLiteral(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                where = where + " and EndDate <= '" + EscapeSqlLiteral(enddate) + "' ";
            }
            string strSql = @"SELECT DISTINCT A.BILLID, A.ETYPENAME,A.ETYPEID, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,T.CUSCOUNT,A.XIWAMAXTIME FROM BELRATOR_EMBAICUSPLAN A 
                                        LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID
                                        LEFT JOIN (SELECT A. BILLID,COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A 
                                        LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID  LEFT JOIN BTYPE C ON C.TYPEID=B.CUSTOMERID   WHERE C.DELETED='0' AND B.ISSTOP='0' GROUP BY A.BILLID) T ON T.BILLID=A.BILLID 
                                        WHERE  1=1 " + where + " ORDER BY  A.XIWAMAXTIME DESC";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Returns every bill header with a count of all its list rows, without filters or
        /// ordering; COUNT(b.billid) gives 0 for a header with no list rows.
        /// </summary>
        public override DataTable GetSimpleCallPlannings(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select distinct a.billid, a.etypename, a.BillDate, a.enddate,a.days,a.ETypeid,a.loginid,t.cusCount,a.xiwamaxtime from Belrator_EmBaiCusPlan a 
                                        left join Belrator_EmBaiCusPlan_list b on a.billid = b.billid
                                        left join(select a.billid, count(b.billid) as cusCount  from Belrator_EmBaiCusPlan a
                                        left join Belrator_EmBaiCusPlan_list b on a.billid = b.billid group by a.billid) t on t.billid = a.billid ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Deletes the header and all list rows of one bill in a single batch; the returned number
        /// is whatever the helper reports for that batch.
        /// </summary>
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_EmBaiCusPlan where billid='" + EscapeSqlLiteral(billid) + "' ; delete from Belrator_EmBaiCusPlan_list where billid='" + EscapeSqlLiteral(billid) + "'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Returns the list rows of one bill that are not stopped or deleted, with customer code,
        /// area name and header dates, ordered by sort. The nested join first attaches Area to
        /// btype and then joins that pair to the list rows on customerid. b.deleted='0' in WHERE
        /// drops rows whose customer has no btype row.
        /// </summary>
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append(@"select  a.*,b.usercode usercode,Area.fullname area,p.billdate,p.enddate,p.etypeid from Belrator_EmBaiCusPlan_list  a 
                                left join Belrator_EmBaiCusPlan p on p.billid=a.billid left join btype b 
                                left join Area on  area.rec=b.Area on a.customerid=b.typeid where a.isstop='0' and b.deleted='0' and p.billid='" + EscapeSqlLiteral(billid) + "' and a.deleted=0 order by a.sort");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
        }

        /// <summary>
        /// Same join shape as GetSimpleCallPlanningDetailList, but with no btype.deleted test, so a
        /// list row keeps its place even when its customer has no btype row. Its columns are
        /// renamed to btypeid, bfullname and address.
        /// </summary>
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append(@"select a.Customerid btypeid,a.CustomerName bfullname,a.Address address,b.usercode usercode,Area.fullname Area,p.billdate,p.enddate,p.etypeid from Belrator_EmBaiCusPlan_list  a 
                                left join Belrator_EmBaiCusPlan p on p.billid=a.billid left join btype b left join Area on  area.rec=b.Area
                                on a.customerid = b.typeid where a.isstop='0' and p.billid = '" + EscapeSqlLiteral(billid) + "' and a.deleted = 0 order by a.sort");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
        }

        /// <summary>
        /// Follows the same steps as DelCallPlanningCustomer: read the sort, delete, close the gap,
        /// and drop the header when the bill is empty. Here i keeps the list delete's count even
        /// when the header is removed as well.
        /// </summary>
        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append(" delete  from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlLiteral(billid) + "'  and Customerid='" + EscapeSqlLiteral(customerid) + "'and num='" + EscapeSqlLiteral(num) + "' ");
            // The sort has to be read before the delete below, for the same reason as in
            // DelCallPlanningCustomer.
            string delsort = Convert.ToString(DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(" select sort from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlLiteral(billid) + "'  and Customerid='" + EscapeSqlLiteral(customerid) + "'and num='" + EscapeSqlLiteral(num) + "' "));
            int i = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1.ToString());
            if (i > 0)
            {
                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append("update Belrator_EmBaiCusPlan_list set sort=sort-1 where  billid='" + EscapeSqlLiteral(billid) + "' and sort>'" + EscapeSqlLiteral(delsort) + "'; ");
                strSql2.Append(" select * from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlLiteral(billid) + "'");
                if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0].Rows.Count <= 0)
                {
                    StringBuilder strSql3 = new StringBuilder();
                    strSql3.Append(" delete  from Belrator_EmBaiCusPlan  where BillId='" + EscapeSqlLiteral(billid) + "'");
                    DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql3.ToString());
                }
            }
            return i;
        }

        /// <summary>
        /// where is inserted directly after the join and is followed by "and", so it must start
        /// with the WHERE keyword and hold at least one condition. Customers already in the bill's
        /// list are excluded, and the result is ordered by lode.sort.
        /// </summary>
        public override DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select lode.Btypeid TypeID_,FullName FullName,UserCode UserCode,address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.typeId=lode.Btypeid  " + where + "  and lode.Btypeid  not in (select customerid from Belrator_EmBaiCusPlan_list where billid ='" + EscapeSqlLiteral(billid) + "') order by lode.sort");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Turns a list of customer-type prefixes into typeid LIKE tests and returns leaf btype
        /// rows (sonnum=0) not already in the bill. customerid holds entries "prefix,flag"
        /// separated by ';'. "01,0;02,1" becomes " c.typeid like '01%' or c.typeid like '020%' ".
        /// </summary>
        public override DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            // customerid.Length is read before the empty check, so a null customerid throws
            // NullReferenceException here. The array sized here is kept only when customerid is
            // empty, and then it has length 0.
            string[] arrcustomerid = new string[customerid.Length];
            string strwhere = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                arrcustomerid = customerid.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                // An empty customerid yields " 1=1 or", which the trim below reduces to " 1=1 ",
                // matching every leaf customer.
                strwhere = " 1=1 or";
            }
            StringBuilder strSql = new StringBuilder();
            for (int i = 0; i < arrcustomerid.Length; i++)
            {
                string[] cusid = arrcustomerid[i].Split(new char[] { ',' });
                // Each entry must contain a comma, otherwise cusid[1] throws
                // IndexOutOfRangeException. Flag "0" matches the prefix itself, prefix "00000"
                // with another flag matches '0000%', and any other entry matches prefix followed
                // by '0'.
                if (cusid[1] == "0")
                {
                    strwhere = strwhere + " c.typeid like '" + EscapeSqlLiteral(cusid[0]) + "%' or";
                }
                else if (cusid[0] == "00000")
                {
                    strwhere = strwhere + " c.typeid like '0000%' or";
                }
                else
                {
                    strwhere = strwhere + " c.typeid like '" + EscapeSqlLiteral(cusid[0]) + "0%' or";
                }
            }
            // Every appended condition ends in " or", and this removes the last two characters. If
            // customerid is non-empty but splits into no entries, as with ";", strwhere is empty
            // and Remove throws ArgumentOutOfRangeException.
            strwhere = strwhere.Remove(strwhere.Length - 2, 2);
            strSql.Append(" select c.typeid  btypeid,c.fullname bfullname,c.usercode usercode,c.address  from btype c left join Area on  area.rec=c.Area left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.typeid   where c.sonnum=0 and (" + strwhere + ")  and c.typeid  not in (select customerid from Belrator_EmBaiCusPlan_list where billid='" + EscapeSqlLiteral(billid) + "')");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Deletes header rows by highest NUM; list rows are not touched. int.Parse throws on a
        /// count that is not an integer. For count=3 with issave "no", the three highest NUM
        /// headers are removed. With any other issave, the highest NUM is kept and the three below
        /// it are removed.
        /// </summary>
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            int top = int.Parse(count);
            if (issave == "no")
            {
                strSql.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN (SELECT TOP " + top + " NUM FROM  Belrator_EmBaiCusPlan  ORDER BY NUM DESC )");
            }
            else
            {
                strSql.Append("DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN (SELECT TOP " + top + " NUM FROM  Belrator_EmBaiCusPlan where num not in(select  max(NUM) FROM  Belrator_EmBaiCusPlan) ORDER BY NUM DESC)");
            }
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// Uses the same prefix filter and the same edge cases as GetSelectCustomersToSimple, but
        /// it requires c.deleted='0', does not exclude customers already in a bill, and returns the
        /// raw c.Area value.
        /// </summary>
        public override DataTable GetSimpleCustomeres(string customerid, string DBName)
        {
            string[] arrcustomerid = new string[customerid.Length];
            string strwhere = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                arrcustomerid = customerid.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                strwhere = " 1=1 or";
            }
            StringBuilder strSql = new StringBuilder();
            for (int i = 0; i < arrcustomerid.Length; i++)
            {
                string[] cusid = arrcustomerid[i].Split(new char[] { ',' });
                if (cusid[1] == "0")
                {
                    strwhere = strwhere + " c.typeid like '" + EscapeSqlLiteral(cusid[0]) + "%' or";
                }
                else if (cusid[0] == "00000")
                {
                    strwhere = strwhere + " c.typeid like '0000%' or";
                }
                else
                {
                    strwhere = strwhere + " c.typeid like '" + EscapeSqlLiteral(cusid[0]) + "0%' or";
                }
            }
            strwhere = strwhere.Remove(strwhere.Length - 2, 2);
            strSql.Append(" select c.usercode  usercode,c.typeid btypeid,c.fullname bfullname,c.address address,c.Area  from btype c  left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID    where c.sonnum=0 and c.deleted='0' and (" + strwhere + ")");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Reads fixed Belrator_DealersSysdata settings by TypeName in one UNION ALL query. For
        /// DefaultPriceWay, non-empty TypeValues are cut to start at the 3rd character. For
        /// Defaultpriceset they start at the 7th. Both are limited to 20 characters, and empty
        /// values come back unchanged.
        /// </summary>
        public override DataTable GetDealersSysdata(string DBName)
        {
            StringBuilder strSql = new StringBuilder(@"select TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3  from Belrator_DealersSysdata
                                                    where TypeName in ( 'DefaultStock','UserPower','UsePriceTrack','IfNewDataUpdate')
                                                    union all SELECT TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,3,20) ELSE TypeValues END AS TypeValues,Comment,Feld1,Feld2,Feld3  FROM dbo.Belrator_DealersSysdata WHERE TypeName='DefaultPriceWay'
                                                    union all SELECT TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,7,20) ELSE TypeValues END AS TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='Defaultpriceset'
                                                     union all SELECT TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='StockStandards'
                                                    union all SELECT TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='IsDefaultPrice'
                                                    UNION ALL
                                                    select TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3  from Belrator_DealersSysdata
                                                    where TypeName in ( 'UploadMainImage','UploadMainLog')");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the surrounding '...' literal,
        /// turning O'Brien into O''Brien. Null is returned as null, which concatenation and
        /// string.Format then render as empty text.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
