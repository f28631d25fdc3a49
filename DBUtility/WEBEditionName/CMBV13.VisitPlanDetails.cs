/*
 * Reads and writes visit plans (a header in Belrator_EmBaiCusPlan with customer rows in
 * Belrator_EmBaiCusPlan_list), looks up customers by route, and reads and writes dealer settings
 * in Belrator_DealersSysdata and the PType and Stock trees. Each data method builds a T-SQL
 * string, doubles single quotes in quoted values through EscapeSqlValue, and runs it through
 * SQLDBManger.getDbHelper(DBName), so DBName picks the database. No state is kept between calls.
 * The order of a plan's customers lives in the list table's sort column, which the load, delete
 * and move methods renumber, shift and swap. Some methods splice caller-supplied condition text in
 * unchanged, so those callers must pass complete SQL fragments.
 */
using DBUtility.DBManager;
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Text;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class CMBV13 : BaseWEBEditionName
    {
        #region Belrator_EmBaiCusPlan新业务计划表

        #region 为页面提供数据源
        //为“业务计划查询表格”提供数据源
        public override DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName)
        {
            // Returns the plan's customer rows joined to route, area and address data. It copies
            // the header's etypeid and billdate into the ref arguments, and leaves both unchanged
            // when no header exists for Billid.
            StringBuilder strSql = new StringBuilder();
            // The select stays in strSql, so the batch later sent to ExcueNoQuery begins with this
            // same query, followed by any renumbering updates.
            strSql.Append(" select * from Belrator_EmBaiCusPlan_list where billid='" + EscapeSqlValue(Billid) + "' order by sort;");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];

            if (dt.Rows.Count > 0)
            {
                // Renumbering happens only when the first row's sort is empty; the other rows are
                // not checked. The counter is raised before use, so three rows in their current
                // order get 2, 3 and 4.
                if (string.IsNullOrEmpty(dt.Rows[0]["sort"].ToString()))
                {
                    int n = 1;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        n = n + 1;
                        strSql.Append("update Belrator_EmBaiCusPlan_list set sort ='" + n + "' where billid='" + EscapeSqlValue(Billid) + "' and num='" + dt.Rows[i]["num"] + "' ;");
                    }
                }
            }
            // This runs even when no update was appended.
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());

            StringBuilder strSql1 = new StringBuilder();
            // The derived table d ties route customers to route records, matched on customer, on
            // the plan's salesperson (loginid) and on the list row's Lodeid. Only rows with an
            // undeleted, active user and a non-empty customer name are kept. The group by folds
            // duplicates made by the customer-type joins, and the rows are ordered by the new sort
            // values.
            strSql1.Append(string.Format(@"select billindex.BillId,billindex.ETypeid,LoginName,billindex.BillDate,d.UserCode,list.Customerid,d.LODEID,
                                               list.CustomerName,d.fullname FULLNAME,btype.TelAndAddress Address,AreaType.FullName area,list.num,list.sort     FROm Belrator_EmBaiCusPlan billindex         
                                               left join Belrator_EmBaiCusPlan_list list on list.BillId=billindex.BillId       
                                               left join (select lode.Btypeid,lode.Lodeid,UserCode,FullName,lode.loginid from Belrator_BtypeCusLode lode  
                                               left join Belrator_Btypelode on lode.Lodeid=Belrator_BtypeLode.num)d on d.Btypeid=list.Customerid  and d.loginid=billindex.ETypeid AND list.Lodeid=d.Lodeid      
                                               left join Belrator_User on Belrator_User.LoginID=billindex.ETypeid  left JOIN Belrator_CustomerUnionType custype on  
                                               custype.BTypeid=list.Customerid left join Belrator_CustomerSetType typee on typee.TypeId_=custype.TypeID    
                                               left join  btype on btype.typeid=list.Customerid left join  AreaType on AreaType.typeid=btype.Area    
                                               where  1=1 and billindex.Billid='{0}'  
                                               and Belrator_User.Deleted='0' and  Belrator_User.IsStop='0' and list.CustomerName!='' group by billindex.BillId,billindex.ETypeid,LoginName,billindex.BillDate,d.UserCode,list.Customerid,d.LODEID,
                                               list.CustomerName,d.fullname ,btype.TelAndAddress ,AreaType.FullName ,list.num,list.sort   order by list.sort ", EscapeSqlValue(Billid)));

            StringBuilder strSql3 = new StringBuilder();
            strSql3.Append(string.Format("select * from    Belrator_EmBaiCusPlan where Billid='{0}' ", EscapeSqlValue(Billid)));
            DataTable dt1 = SQLDBManger.getDbHelper(DBName).Query(strSql3.ToString()).Tables[0];
            if (dt1.Rows.Count > 0)
            {
                // Only the first header row is used if several share the billid.
                etypeid = dt1.Rows[0]["etypeid"].ToString();
                date = dt1.Rows[0]["billdate"].ToString();
            }
            // This query runs after the renumbering above, so sort holds the new numbers.
            return SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
        }

        //删除Belrator_EmBaiCusPlan_list对应记录(删除业务计划单当中的客户)   
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete  from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlValue(billid) + "'  and Customerid='" + EscapeSqlValue(customerid) + "'and num='" + EscapeSqlValue(num) + "' ");
            // The sort value is read before the delete, because the row can no longer be looked up
            // afterwards. When nothing matches, delsort is an empty string.
            string delsort = Convert.ToString(SQLDBManger.getDbHelper(DBName).GetFirstCell(" select sort from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlValue(billid) + "'  and Customerid='" + EscapeSqlValue(customerid) + "'and num='" + EscapeSqlValue(num) + "' "));
            int rows = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            if (rows > 0)//如果有删除记录，更新sort
            {
                StringBuilder strSql2 = new StringBuilder();
                // This closes the gap left by the deleted row: with sorts 1 to 4, deleting 2 turns
                // 3 and 4 into 2 and 3. The same batch then selects what remains of the plan.
                strSql2.Append("update Belrator_EmBaiCusPlan_list set sort=sort-1 where  billid='" + EscapeSqlValue(billid) + "' and sort>'" + EscapeSqlValue(delsort) + "'; ");
                strSql2.Append(" select * from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlValue(billid) + "'");
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
                if (dt.Rows.Count <= 0)//如果list中删除的记录对应BillIndex中没有任何记录，删除BillIndex中相应记录
                {
                    StringBuilder strSql3 = new StringBuilder();
                    strSql3.Append(" delete  from Belrator_EmBaiCusPlan  where BillId='" + EscapeSqlValue(billid) + "'");
                    // After this, the return value is the header delete count rather than the list
                    // delete count.
                    rows = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql3.ToString());
                }
            }
            return rows;
        }

        //上下箭头调顺序
        public override int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            if (operation == "up")
            {
                // Swaps positions with the neighbour above. With sort 3, customerid moves to 2 and
                // newcustomerid takes 3. Both updates go in one batch.
                strSql.Append(string.Format("update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}';", EscapeSqlValue(customerid), sort - 1, EscapeSqlValue(billid)));
                strSql.Append(string.Format("update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", EscapeSqlValue(newcustomerid), sort, EscapeSqlValue(billid)));
            }
            else if (operation == "down")
            {
                // Mirror of the up case. With sort 3, customerid moves to 4 and newcustomerid
                // takes 3.
                strSql.Append(string.Format("update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", EscapeSqlValue(customerid), sort + 1, EscapeSqlValue(billid)));
                strSql.Append(string.Format("update Belrator_EmBaiCusPlan_list set sort = {1} where Customerid='{0}' and BillId='{2}' ;", EscapeSqlValue(newcustomerid), sort, EscapeSqlValue(billid)));
            }

            // When operation is neither "up" nor "down", the builder is empty and the empty string
            // is executed.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        //按选择路线加载客户
        public override DataTable GetCusByLode(string strWhere, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is inserted as written and is reused in the renumbering updates and in the
            // joined query below. It must be a complete condition whose column names are
            // unambiguous in both places.
            strSql.Append(" select * from Belrator_BtypeCusLode  where " + strWhere + " order by sort");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            if (dt.Rows.Count > 0)
            {
                StringBuilder strSql1 = new StringBuilder();
                // Numbering starts at 1 here, in the order given by the current sort, and runs
                // only when the first row's sort is empty.
                if (string.IsNullOrEmpty(dt.Rows[0]["sort"].ToString()))
                {
                    int n = 0;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        n = n + 1;
                        // num plus strWhere limits each update to one route row.
                        strSql1.Append(" update Belrator_BtypeCusLode  set sort='" + n + "' where num='" + dt.Rows[i]["num"].ToString() + "' and " + strWhere + " ; ");
                    }
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1.ToString());
                }
            }

            StringBuilder strSql2 = new StringBuilder();
            // The btype.fullname != '' filter drops route rows with no undeleted btype match,
            // because the compare against NULL fails. The left join therefore acts like an inner
            // join.
            strSql2.Append(@"select  lode.sort,lode.lodeid,lode.num,btype.typeid  TypeID_,btype.fullname FullName,btype.TelAndAddress Address,AreaType.name area from Belrator_BtypeCusLode lode left join btype on btype.typeid = lode.Btypeid  and btype.deleted = '0'
                                     left join AreaType on  btype.AreaTypeID = AreaType.typeId   where  btype.fullname != '' and " + strWhere + "  order by lode.sort");

            return SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
        }

        #endregion
        //将数据保存到客户行程单列表Belrator_EmBaiCusPlan_list
        public override int SaveCustomerLine(string sql, string DBName)
        {
            // Runs the caller's SQL unchanged and returns the helper's affected count.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }
        //判断数据库中是否存在该业务员该日期的客户计划，如果存在则返回该计划的billid
        public override DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns an empty table when no plan exists for that salesperson and date. Without an
            // order by, which plan is returned when there are duplicates is not fixed.
            strSql.Append(" select top 1 BillId from Belrator_EmBaiCusPlan where  ETypeid='" + EscapeSqlValue(etypeid) + "' and BillDate='" + EscapeSqlValue(date) + "'   ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        //根据ID获取Belrator_EmBaiCusPlan
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The sort ref receives the number of undeleted list rows, but the table returned is
            // the header row read next.
            strSql.Append(" select * from Belrator_EmBaiCusPlan_list where billid='" + EscapeSqlValue(billid) + "' and deleted =0  ");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            sort = dt.Rows.Count;
            StringBuilder strSql1 = new StringBuilder();
            strSql1.Append(" select * from Belrator_EmBaiCusPlan where billid='" + EscapeSqlValue(billid) + "' and deleted =0  ");
            dt = SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
            return dt;
        }

        //根据loginid获取客户
        public override DataTable GetCustomersdByloginid(string lode, string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Route customers already in the plan's list are left out by the not in subquery.
            strSql.Append("select lode.Btypeid TypeID_,FullName FullName,UserCode UserCode,TelAndAddress address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.typeId=lode.Btypeid where lodeid='" + EscapeSqlValue(lode) + "' and  lode.Btypeid not in (select Customerid from Belrator_EmBaiCusPlan_list where BillId='" + EscapeSqlValue(billid) + "') ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        // 获取64位的billid
        public override String GenerateId()
        {
            // The GUID bytes, each plus one, are multiplied into a long. Sixteen factors of up to
            // 256 exceed 64 bits, so under the default unchecked arithmetic the product wraps. The
            // current ticks are subtracted and the result is written as lowercase hex; a negative
            // result prints as 16 two's-complement digits.
            long i = 1; // 64位
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= (b + 1);
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        // 获取线路客户
        public override DataTable GetLodeCusList(string lode, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // Despite its alias, the address column holds btype.area here.
            strSql.Append(" select lode.Btypeid TypeID_,FullName FullName,UserCode UserCode,btype.area address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.typeId=lode.Btypeid where lodeid='" + EscapeSqlValue(lode) + "' ");

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        #endregion


        #region Belrator_EmBaiCusPlan简易业务计划
        // 获取简易计划
        public override DataTable GetSimpleCallPlanningList(string begindate, string enddate, string etypeid, string customerid, string DBName)
        {
            // Each filter is appended only when its argument is non-empty and starts with " and ",
            // following the WHERE 1=1 below. The begin date is compared with BillDate and the end
            // date with EndDate.
            String where = string.Empty;

            if (!string.IsNullOrEmpty(customerid))
            {
                where = " and  b.customerid ='" + EscapeSqlValue(customerid) + "' ";
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                where += " and a.etypeid = '" + EscapeSqlValue(etypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                where += " and BillDate >= '" + EscapeSqlValue(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                where += " and EndDate <= '" + EscapeSqlValue(enddate) + "' ";
            }

            // T counts, per plan, only list rows whose customer exists undeleted and whose row is
            // not stopped. A plan with no such row gets a NULL CUSCOUNT. DISTINCT folds the rows
            // multiplied by the join to B, so a plan is listed once if any of its rows matches the
            // customer filter.
            string strsql = "SELECT DISTINCT A.BILLID, A.ETYPENAME,A.ETYPEID, A.BILLDATE, A.ENDDATE,A.DAYS,A.LOGINID,T.CUSCOUNT,A.XIWAMAXTIME FROM BELRATOR_EMBAICUSPLAN A \r\n                                        LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID\r\n                                        LEFT JOIN (SELECT A. BILLID,COUNT(B.BILLID) AS CUSCOUNT  FROM BELRATOR_EMBAICUSPLAN A \r\n                                        LEFT JOIN BELRATOR_EMBAICUSPLAN_LIST B ON A.BILLID=B.BILLID\r\n                                        LEFT JOIN BTYPE C ON C.TYPEID=B.CUSTOMERID   WHERE C.DELETED='0' AND B.ISSTOP='0' GROUP BY A.BILLID) T ON T.BILLID=A.BILLID \r\n                                        WHERE  1=1 " + where + " ORDER BY  A.XIWAMAXTIME DESC";

            return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }

        // 获取简易计划
        public override DataTable GetSimpleCallPlannings(string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // count(b.billid) skips NULLs, so a plan with no customer rows shows 0. There is no
            // filter and no order.
            strsql.Append(@"select distinct a.billid, a.etypename, a.BillDate, a.enddate,a.days,a.ETypeid,a.loginid,t.cusCount,a.xiwamaxtime from Belrator_EmBaiCusPlan a 
                                        left join Belrator_EmBaiCusPlan_list b on a.billid = b.billid
                                        left join(select a.billid, count(b.billid) as cusCount  from Belrator_EmBaiCusPlan a
                                        left join Belrator_EmBaiCusPlan_list b on a.billid = b.billid group by a.billid) t on t.billid = a.billid ");

            return SQLDBManger.getDbHelper(DBName).Query(strsql.ToString()).Tables[0];
        }


        // 删除简易计划
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            StringBuilder strsql = new StringBuilder();
            // Removes the header and all its customer rows in one batch.
            strsql.Append("delete from Belrator_EmBaiCusPlan where billid='" + EscapeSqlValue(billid) + "' ; delete from Belrator_EmBaiCusPlan_list where billid='" + EscapeSqlValue(billid) + "'");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql.ToString());
        }

        // 获取简易计划
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The AreaType join is nested inside the btype join (its on clause comes first), so
            // area is looked up from the matched btype row. Rows that are stopped, deleted, or
            // whose customer is deleted or missing are excluded.
            strSql.Append(@"select  a.*,b.usercode usercode,AreaType.fullname area,p.billdate,p.enddate,p.etypeid from Belrator_EmBaiCusPlan_list  a 
                                left join Belrator_EmBaiCusPlan p on p.billid=a.billid left join btype b 
                                left join AreaType on  b.AreaTypeID=AreaType.typeId on a.customerid=b.typeid where a.isstop='0' and b.deleted='0' and p.billid='" + EscapeSqlValue(billid) + "' and a.deleted=0 order by a.sort");

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        //获取客户之后，根据路线显示的
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Same nested join as the detail list, but without the b.deleted filter, so rows stay
            // even when the customer is deleted or missing in btype.
            strSql.Append(@"select a.address,a.customerid btypeid,a.customername bfullname, b.usercode usercode,AreaType.fullname Area,p.billdate,p.enddate,p.etypeid from Belrator_EmBaiCusPlan_list  a 
                                left join Belrator_EmBaiCusPlan p on p.billid=a.billid left join btype b left join AreaType on  b.AreaTypeID=AreaType.typeId
                                on a.customerid = b.typeid where a.isstop='0' and p.billid = '" + EscapeSqlValue(billid) + "' and a.deleted = 0 order by a.sort");

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        // 删除简易计划客户
        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete  from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlValue(billid) + "'  and Customerid='" + EscapeSqlValue(customerid) + "'and num='" + EscapeSqlValue(num) + "' ");
            // As in DelCallPlanningCustomer, the sort is read before the delete so that later rows
            // can be shifted down by one.
            string delsort = Convert.ToString(SQLDBManger.getDbHelper(DBName).GetFirstCell(" select sort from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlValue(billid) + "'  and Customerid='" + EscapeSqlValue(customerid) + "'and num='" + EscapeSqlValue(num) + "' "));
            int rows = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            if (rows > 0)//如果有删除记录，更新sort
            {
                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append("update Belrator_EmBaiCusPlan_list set sort=sort-1 where  billid='" + EscapeSqlValue(billid) + "' and sort>'" + EscapeSqlValue(delsort) + "'; ");
                strSql2.Append(" select * from Belrator_EmBaiCusPlan_list  where BillId='" + EscapeSqlValue(billid) + "'");
                DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
                if (dt.Rows.Count <= 0)//如果list中删除的记录对应BillIndex中没有任何记录，删除BillIndex中相应记录
                {
                    StringBuilder strSql3 = new StringBuilder();
                    strSql3.Append(" delete  from Belrator_EmBaiCusPlan  where BillId='" + EscapeSqlValue(billid) + "'");
                    // The header delete count is discarded; the method always returns the list
                    // delete count.
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql3.ToString());
                }
            }
            return rows;
        }

        // 获取线路客户
        public override DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {
            // where is placed straight after the join, so it must begin with the WHERE keyword.
            // Customers already in the plan's list are left out.
            StringBuilder strSql = new StringBuilder();

            //获取计划之后，根路显示客户
            strSql.Append(" select lode.Btypeid TypeID_,FullName FullName,UserCode UserCode,TelAndAddress address from Belrator_BtypeCusLode lode LEFT JOIN btype on btype.typeId=lode.Btypeid  " + where + "  and lode.Btypeid  not in (select customerid from Belrator_EmBaiCusPlan_list where billid ='" + EscapeSqlValue(billid) + "') order by lode.sort");

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        // 简易计划保存
        public override DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            // customerid holds entries separated by semicolons, each shaped "id,flag". When it is
            // empty the condition becomes " 1=1 ", which matches every customer.
            var arr = new String[0];
            string where = string.Empty;

            if (!string.IsNullOrEmpty(customerid))
            {
                arr = customerid.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                where = " 1=1 or";

            }

            StringBuilder strSql = new StringBuilder();
            for (int i = 0; i < arr.Length; i++)
            {
                string[] arr1 = arr[i].Split(',');

                // A flag of "0" matches every typeid under the id. An id of "00000" matches
                // '0000%'. Otherwise the id plus "0" is used as the prefix. For example,
                // "00001,0;00002,1" gives like '00001%' or like '000020%'. An entry without a
                // comma throws IndexOutOfRangeException.
                if (arr1[1] == "0")
                {
                    where += " c.typeid like '" + EscapeSqlValue(arr1[0]) + "%' or";
                }
                else if (arr1[0] == "00000")
                {
                    where += " c.typeid like '0000%' or";
                }
                else
                {
                    where += " c.typeid like '" + EscapeSqlValue(arr1[0]) + "0%' or";
                }
            }

            where = where.Remove(where.Length - 2, 2);

            // Every fragment ends in " or", and the trailing "or" is removed just above this. Only
            // leaf customers (sonnum=0) that are not already in the plan are returned.
            strSql.Append(" select c.typeid  btypeid,c.fullname bfullname,c.usercode usercode,c.telandaddress address  from btype c left join AreaType on  c.AreaTypeID=AreaType.typeId left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.typeid   where c.sonnum=0 and (" + where + ")  and c.typeid  not in (select customerid from Belrator_EmBaiCusPlan_list where billid='" + EscapeSqlValue(billid) + "')");

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        // 删除未储存简易
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // int.Parse throws FormatException when count is not a whole number.
            int topCount = int.Parse(count.Trim());
            if (issave == "no")
            {
                // Deletes the topCount headers with the highest NUM. With NUMs 1 to 5 and count 2,
                // rows 5 and 4 go. Only the header table is touched.
                strSql.Append(@"DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN (SELECT TOP " + topCount + " NUM FROM  Belrator_EmBaiCusPlan  ORDER BY NUM DESC )");
            }
            else
            {
                // Keeps the highest NUM and deletes the next topCount. With NUMs 1 to 5 and count
                // 2, rows 4 and 3 go.
                strSql.Append(@"DELETE FROM Belrator_EmBaiCusPlan WHERE NUM IN (SELECT TOP " + topCount + " NUM FROM  Belrator_EmBaiCusPlan where num not in(select  max(NUM) FROM  Belrator_EmBaiCusPlan) ORDER BY NUM DESC)");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        //获取所有客户
        public override DataTable GetSimpleCustomeres(string customerid, string DBName)
        {
            var arr = new String[0];
            string where = string.Empty;

            if (!string.IsNullOrEmpty(customerid))
            {
                // Same "id,flag;..." parsing and prefix rules as GetSelectCustomersToSimple.
                arr = customerid.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else
            {
                where = " 1=1 or";

            }

            StringBuilder strSql = new StringBuilder();
            for (int i = 0; i < arr.Length; i++)
            {
                string[] arr1 = arr[i].Split(',');

                if (arr1[1] == "0")  //除开000后面的总路线
                {
                    where += " c.typeid like '" + EscapeSqlValue(arr1[0]) + "%' or";
                }
                else if (arr1[0] == "00000") //000后面的主路线
                {
                    where += " c.typeid like '0000%' or";
                }
                else  //分路线线
                {
                    where += " c.typeid like '" + EscapeSqlValue(arr1[0]) + "0%' or";
                }
            }
            where = where.Remove(where.Length - 2, 2);
            // Unlike GetSelectCustomersToSimple, no plan exclusion is applied, and Area is added
            // to the columns.
            strSql.Append(" select c.usercode  usercode,c.typeid btypeid,c.fullname bfullname,c.telandaddress address,c.Area  from btype c left join AreaType on  c.AreaTypeID=AreaType.typeId left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.typeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.typeid   where c.sonnum=0 and (" + where + ")");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion


        #region 设置参数
        /// 首次加载的时候获取参数
        public override DataTable GetDealersSysdata(string DBName)
        {
            // Combines the setting rows the settings page reads. For DefaultPriceWay, TypeValues
            // drops its first two characters, and for Defaultpriceset its first six, keeping up to
            // 20 characters after that; empty values pass through unchanged.
            StringBuilder strSql = new StringBuilder(@"select TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3  from Belrator_DealersSysdata
                                                    where TypeName in ( 'DefaultStock','UserPower','UsePriceTrack','IfNewDataUpdate')
                                                    union all SELECT TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,3,20) ELSE TypeValues END AS TypeValues,Comment,Feld1,Feld2,Feld3  FROM dbo.Belrator_DealersSysdata WHERE TypeName='DefaultPriceWay'
                                                    union all SELECT TypeName,FullName,CASE WHEN TypeValues!='' THEN SUBSTRING(TypeValues,7,20) ELSE TypeValues END AS TypeValues,Comment,Feld1,Feld2,Feld3  FROM dbo.Belrator_DealersSysdata WHERE TypeName='Defaultpriceset'
                                                    union all SELECT TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='StockStandards'
                                                    union all SELECT TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3 FROM dbo.Belrator_DealersSysdata WHERE TypeName='IsDefaultPrice'UNION ALL
                                                    select TypeName,FullName,TypeValues,Comment,Feld1,Feld2,Feld3  from Belrator_DealersSysdata
                                                    where TypeName in ( 'UploadMainImage','UploadMainLog')");

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Each non-empty argument becomes an update whose TypeName is the parameter's own name,
        /// obtained through GetVarName. Renaming a parameter therefore changes which settings row
        /// it writes. Returns false when the batch reports no affected rows.
        /// </summary>
        public override Boolean SaveUserConfiguration(String DefaultStock, //默认库房编码 
                                                      String UsePriceTrack,

                                                      string IfNewDataUpdate, //是否实时刷新

           string DefaultPriceWay, // 默认售价

                                                      string Defaultpriceset, // 默认价格方式

                                                      string UserPower,  //是否采用业务员权限

           string StockStandards,

                                                      string IsDefaultPrice, // 按默认售价销售产品

           String DBName
            )
        {
            // The updates are concatenated without separators; T-SQL accepts consecutive
            // statements written this way. When every argument is empty, the empty string is
            // executed.
            String strsql = "";

            if (!String.IsNullOrEmpty(DefaultStock))
            {
                strsql += String.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(DefaultStock), GetVarName(p => DefaultStock));
            }

            if (!String.IsNullOrEmpty(UsePriceTrack))
            {
                strsql += String.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(UsePriceTrack), GetVarName(p => UsePriceTrack));
            }
            if (!String.IsNullOrEmpty(IfNewDataUpdate))
            {
                strsql += String.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(IfNewDataUpdate), GetVarName(p => IfNewDataUpdate));
            }

            if (!String.IsNullOrEmpty(DefaultPriceWay))
            {
                strsql += String.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(DefaultPriceWay), GetVarName(p => DefaultPriceWay));
            }
            if (!String.IsNullOrEmpty(Defaultpriceset))
            {
                strsql += String.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(Defaultpriceset), GetVarName(p => Defaultpriceset));
            }
            if (!String.IsNullOrEmpty(UserPower))
            {
                strsql += String.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(UserPower), GetVarName(p => UserPower));
            }
            if (!String.IsNullOrEmpty(StockStandards))
            {
                strsql += String.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(StockStandards), GetVarName(p => StockStandards));
            }
            if (!String.IsNullOrEmpty(IsDefaultPrice))
            {
                strsql += String.Format(@"update  Belrator_DealersSysdata set TypeValues='{0}' where TypeName='{1}'", EscapeSqlValue(IsDefaultPrice), GetVarName(p => IsDefaultPrice));
            }

            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) <= 0)
            {
                return false;
            }

            return true;
        }

        public override String GetVarName(Expression<Func<string, string>> exp)
        {
            // A lambda that reads a captured parameter compiles to a field access on its closure,
            // and that field carries the parameter's name. Any other body shape makes this cast
            // throw InvalidCastException.
            MemberExpression member = (MemberExpression)exp.Body;
            return member.Member.Name;
        }
        //更新主页图片
        public override Boolean UpdateMainImage(string DBName, string path)
        {
            // Stores the path in the UploadMainImage row and reports whether any row changed.
            string strsql = "UPDATE Belrator_DealersSysdata SET TypeValues='" + EscapeSqlValue(path) + "' WHERE TypeName='UploadMainImage'";

            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0)
                return true;
            else
                return false;
        }

        //更新logo图片
        public override Boolean UpdateMainLog(string DBName, string path)
        {
            // Same as UpdateMainImage, but for the UploadMainLog row.
            string strsql = "UPDATE Belrator_DealersSysdata SET TypeValues='" + EscapeSqlValue(path) + "' WHERE TypeName='UploadMainLog'";

            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0)
                return true;
            else
                return false;
        }

        //查出主页背景图片
        public override DataTable seleceMainImage(string DBName)
        {
            // Returns the three image slots that LoadMainImage fills.
            string strsql = "select Feld1,Feld2,Feld3 from Belrator_DealersSysdata  WHERE TypeName='UploadMainImage'";
            return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];

        }

        //加载主页图片
        public override Boolean LoadMainImage(string DBName, int intfile)
        {
            // intfile sets how many slots are filled, each with DBName, the slot number and
            // ".jpg". For example, DBName "abc" with intfile 2 gives Feld1 'abc1.jpg', Feld2
            // 'abc2.jpg' and an empty Feld3.
            if (intfile == 1)
            {
                string strsql = "update Belrator_DealersSysdata set Feld1='" + EscapeSqlValue(DBName) + 1 + ".jpg',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0)
                    return true;
                else
                    return false;
            }
            else if (intfile == 2)
            {
                string strsql = "update Belrator_DealersSysdata set Feld1='" + EscapeSqlValue(DBName) + 1 + ".jpg',Feld2='" + EscapeSqlValue(DBName) + 2 + ".jpg',Feld3='' WHERE TypeName='UploadMainImage'";
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0)
                    return true;
                else
                    return false;
            }
            else if (intfile == 3)
            {
                string strsql = "update Belrator_DealersSysdata set Feld1='" + EscapeSqlValue(DBName) + 1 + ".jpg',Feld2='" + EscapeSqlValue(DBName) + 2 + ".jpg',Feld3='" + EscapeSqlValue(DBName) + 3 + ".jpg' WHERE TypeName='UploadMainImage'";
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0)
                    return true;
                else
                    return false;
            }
            else if (intfile == 0)
            {
                // Zero clears all three slots. Values outside 0 to 3 return false without touching
                // the database.
                string strsql = "update Belrator_DealersSysdata set Feld1='',Feld2='',Feld3='' WHERE TypeName='UploadMainImage'";
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        public override Boolean DelUplodaLogoImg(string DBName)
        {
            // Clears the logo path and reports whether any row changed.
            string strsql = "UPDATE Belrator_DealersSysdata SET TypeValues='' WHERE TypeName='UploadMainLog'";

            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql) > 0)
                return true;
            else
                return false;
        }

        #endregion


        #region PTYPE
        /// 获取类别列表
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            // Without a search, only the direct children of parid are listed, or of '00000' when
            // parid is empty.
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(parid))
            {
                strWhere = " and parid='" + EscapeSqlValue(parid) + "' ";
            }
            else
            {
                strWhere = " and parid='00000' ";
            }

            // A search replaces the parent filter entirely and looks across all leaf items
            // (Sonnum='0'). aSel "0" searches UserCode, "1" FullName and "2" namepy. Any other
            // aSel keeps the parent filter.
            if (!string.IsNullOrEmpty(aSel) && !string.IsNullOrEmpty(aCondition))
            {
                if (aSel == "0") //编码
                {
                    strWhere = " and  UserCode like '%" + EscapeSqlValue(aCondition.Trim()) + "%' and  Sonnum ='0' ";
                }
                else if (aSel == "1")
                {
                    strWhere = " and FullName like '%" + EscapeSqlValue(aCondition.Trim()) + "%' and  Sonnum ='0'  ";
                }
                else if (aSel == "2")
                {
                    strWhere = " and namepy like '%" + EscapeSqlValue(aCondition.Trim()) + "%'  and  Sonnum ='0' ";
                }
            }
            string strsql = "SELECT  typeId, ParId, Sonnum, Soncount, UserCode, FullName,Standard, Type  FROM PType  where 1=1" + strWhere + " order by typeid asc;";

            return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }

        // 一个层次的库房集合
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            // Builds the same parent or search filter as GetStoreCount, so the two must change
            // together to keep the page and the total in step.
            string strWhere = "";
            if (string.IsNullOrEmpty(parid))
            {
                strWhere = " and  parid ='00000'";
            }
            else
            {
                strWhere = " and  parid ='" + EscapeSqlValue(parid) + "'";
            }

            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    strWhere = string.Format("  and UserCode like '%{0}%' and sonnum='0' ", EscapeSqlValue(nameORcode));
                }
                else
                {
                    strWhere = string.Format("  and FullName like '%{0}%'  and sonnum='0'", EscapeSqlValue(nameORcode));
                }
            }

            // page is a row offset, not a page number: page 20 with pagesize 10 gives rows 21 to
            // 30 when numbered by typeId. The page is then ordered by parid.
            string strsql = string.Format(@"select * from 
                                    (select ROW_NUMBER()over(order by typeId) NID,typeId,parid,
                                     soncount,sonnum,FullName,UserCode from Stock
                                     where deleted='0' {0} ) t where NID between {1} and {2}order by parid ", strWhere, page + 1, page + pagesize);

            return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }

        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            string strsql = "";
            string strWhere = "";

            if (string.IsNullOrEmpty(parid))
            {
                strWhere = " and  parid ='00000'";
            }
            else
            {
                strWhere = " and  parid ='" + EscapeSqlValue(parid) + "'";
            }

            if (!string.IsNullOrEmpty(nameORcode))
            {
                if (selType == "1")
                {
                    strWhere = " and  usercode like '%" + EscapeSqlValue(nameORcode) + "%' and sonnum='0'";
                }
                else
                {
                    strWhere = " and  fullname like '%" + EscapeSqlValue(nameORcode) + "%' and sonnum='0'";
                }
            }
            // Counts undeleted Stock rows under the same filter GetStore pages through.
            strsql += @"select count(*)  from Stock   where 1=1 and deleted='0'" + strWhere + " ";

            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql));
        }
        #endregion

        // 转义SQL字符串中的单引号
        private static string EscapeSqlValue(string value)
        {
            // Doubles each single quote so the value stays inside its quoted literal, for example
            // O'Neil becomes O''Neil. Null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
