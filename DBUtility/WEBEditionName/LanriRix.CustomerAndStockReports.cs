/*
 * Builds and runs SQL Server statements behind a set of web report and settings screens: customer
 * map lists and visit notes, customer card bills and their per-product pivot statistics, workbench
 * menu settings, uploaded image lookup, holiday dates, and customer stock counts checked against
 * alarm limits. Most methods get a helper from SQLDBManger.getDbHelper(DBName) for each statement
 * and assemble SQL text by concatenation, with most caller values passed through SqlEscape before
 * being quoted. Optional filters are gathered as fragments starting with " and" and appended after
 * a fixed "where 1=1". Paged methods fill a ref count from a count query and read rows with TOP n
 * ... NOT IN (TOP m ...); in all of them except GetBillListData, the page argument is the number
 * of leading rows skipped. The pivot and stock statistics create a work table named from a fresh
 * GUID, fill it, query it and drop it within the same call, so each call uses its own table name.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility.DBManager;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 其他客户个性工程
    /// </summary>
    public partial class LanriRix : BaseWEBEditionName
    {
        #region 客户地图查询
        /// <summary>
        /// 获取客户列表数据
        /// </summary>
        /// <param name="loginId">员工编号</param>
        /// <param name="cusname">客户名称</param>
        /// <param name="nub">业务类型</param>
        /// <param name="DBName">连接数据的字符串</param>
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            // Filter fragments collect here; each begins with " and" so they can follow the
            // query's "where 1=1". With no filters, every customer network row is returned
            // together with its industry type.
            string countionStr = "";
            #region   生成查询条件
            //是否选择了员工
            if (!string.IsNullOrEmpty(loginId))
            {
                countionStr += string.Format(" and  m.LoginID='{0}'", SqlEscape(loginId));
            }
            //是否模糊查询了客户名称
            if (!string.IsNullOrEmpty(cusname))
            {

                #region 过滤sql注入和非法字符

                // Customer names containing any of these keywords are refused. The alternation is
                // matched case-insensitively, and only "or" and "and" carry \b word boundaries, so
                // a name like "Orchard" passes while "Fromage" is refused because it contains
                // "from".
                string[] sql_injection = { "select", "insert", "delete", "from", "count\\(", "drop table", "update", "truncate", "asc\\(", "mid\\(", "char\\(", "xp_cmdshell", "exec master", "netlocalgroup administrators", ":", "net user", "\"", "\\bor\\b", "\\band\\b" };//其他
                // Inside the brackets the | separators are literal too, so a name containing |, ;,
                // /, parentheses, square or curly brackets, %, @, *, ! or a single quote is
                // refused as well.
                string str_sql_injection = @"[;|/|\(|\)|\[|\]|}|{|%|\@|*|!|']";
                // A refused name returns a DataTable with no columns at all, unlike a search with
                // no matches, which still carries the query's columns.
                if (System.Text.RegularExpressions.Regex.IsMatch(cusname, string.Join("|", sql_injection), System.Text.RegularExpressions.RegexOptions.IgnoreCase)
                    || System.Text.RegularExpressions.Regex.IsMatch(cusname, str_sql_injection))
                    return new DataTable();

                #endregion



                // The name becomes a substring match: "Li" produces like '%Li%' and matches any
                // customer name that contains Li.
                countionStr += string.Format(" and m.CustomName like '%{0}%' ", cusname);
            }

            //是否按客户业务类型查询
            if (!string.IsNullOrEmpty(nub))
            {
                // This compares against the joined industry type's nub. Once the filter is set,
                // customers whose typeid has no Belrator_IndustryType row drop out, even though
                // the join is a left join.
                countionStr += string.Format("  and  t.nub='{0}' ", SqlEscape(nub));
            }

            #endregion
            //查询语句
            string strSql = string.Format(@"select  m.BillNumberID,m.LoginID,
		                                            m.LoginName,m.CustomID,m.CustomName,
		                                            m.tel,m.address,m.Person,t.nub,
		                                            t.typename,m.longitude,m.latitude  
                                            from Belrator_MyCustomerNetwork m   left join   Belrator_IndustryType t on m.typeid=t.nub 
                                                     where 1=1   {0} ", countionStr);
            // Only the first result table is returned; its longitude and latitude columns are what
            // the map region places customers by.
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取客户名称列表
        /// </summary>
        /// <param name="DBName">连接数据的字符串</param>
        public override DataTable GetCusName(string DBName)
        {
            // Grouping by ID and name followed by DISTINCT over the selected columns gives one row
            // per distinct CustomName, and that name appears under both the CustomID alias and the
            // CustomName column.
            string strSql = @" select DISTINCT CustomName CustomID,CustomName from Belrator_MyCustomerNetwork group by CustomID,CustomName ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        ///  获取客户动态信息
        /// </summary>
        /// <param name="loginId">员工编号</param>
        /// <param name="cusname">客户名称</param>
        /// <param name="nub">业务类型(数据库是Typeid值)</param>
        /// <param name="pageSize">每次读取的条数</param>
        /// <param name="page">页码</param>
        /// <param name="count">返回的总记录</param>
        /// <param name="DBName">连接数据的字符串</param>
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            // These filters match GetExcelData except in two places: the name goes through
            // SqlEscape instead of the keyword check, and the business type is compared with
            // m.Typeid directly.
            string countionStr = "";
            #region   生成查询条件
            //是否选择了员工
            if (!string.IsNullOrEmpty(loginId))
            {
                countionStr += string.Format(" and  m.LoginID='{0}'", SqlEscape(loginId));
            }
            //是否模糊查询了客户名称
            if (!string.IsNullOrEmpty(cusname))
            {
                countionStr += string.Format(" and m.CustomName like '%{0}%' ", SqlEscape(cusname));
            }

            //是否按客户业务类型查询
            if (!string.IsNullOrEmpty(nub))
            {
                countionStr += string.Format("  and  m.Typeid='{0}' ", SqlEscape(nub));
            } 
            #endregion

           

            //查询语句
            string strSql = @"select count(*) from Belrator_MyCustomerCommunicate c,Belrator_MyCustomerNetwork  m  where c.LoginID=m.LoginID and c.tel=m.tel and c.CustomName=m.CustomName " + countionStr;
            // The count runs before the page query and is written to the ref count as the total of
            // matching communication records, whatever page is requested.
            DataTable dtCount = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            // COUNT(*) always produces exactly one row, so Rows[0][0] exists, and int.Parse reads
            // the total from it.
            count = int.Parse(dtCount.Rows[0][0].ToString());
            // In the format string, {0} is pageSize, {1} is page and {2} is the filter fragment,
            // which is used in both the outer query and the subquery. The query returns pageSize
            // rows ordered by date whose Nub is not among the first page rows of the same
            // filtered, date-ordered set. So pageSize 10 with page 20 returns rows 21 to 30.
            strSql = string.Format(@"select TOP {0} c.Date,c.Content,m.CustomID from  
			                            Belrator_MyCustomerCommunicate c left join Belrator_MyCustomerNetwork m on c.LoginID=m.LoginID and c.CustomName=m.CustomName and c.tel=m.tel
	                                where 1=1 {2}
	                                AND c.Nub NOT IN (select TOP {1} c.Nub from  Belrator_MyCustomerCommunicate c left join Belrator_MyCustomerNetwork m on c.LoginID=m.LoginID 
	                                and c.CustomName=m.CustomName and c.tel=m.tel where 1=1 {2} order by c.date)
	                                order by c.date", pageSize, page, countionStr);
            // Because of the left join, a communication record with no matching network row still
            // comes back, with CustomID null.
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];  
            

        }
        #endregion
        #region   客户乐扫金额
        /// <summary>
        /// 获取客户乐扫流金额列表
        /// </summary>
        /// <param name="begindate">开始日期</param>
        /// <param name="enddate">终止日期</param>
        /// <param name="btypeid">客户ID</param>
        /// <param name="loginid">采集人的ID</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="page">页码</param>
        /// <param name="count">记录总数</param>
        /// <param name="DBName">连接数据的字符串</param>
        /// <returns>客户乐扫流金额列表</returns>
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            string countionStr = "";
            // These are the same four optional filters that GetExcelCustomerCard builds, so the
            // paged list and the export cover the same bills.
            if (!string.IsNullOrEmpty(btypeid))
            {
                countionStr += " and bill.btypeid='" + SqlEscape(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                countionStr += " and bill.loginid='" + SqlEscape(loginid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                // Casting bill.date to date removes the time of day, so a begin date includes
                // bills from that day's midnight and an end date includes the whole of that day.
                countionStr += " and CAST(bill.date as date)>='" + SqlEscape(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                countionStr += " and CAST(bill.date as date)<='" + SqlEscape(enddate) + "' ";
            }
            // {2} appears twice. The subquery applies the filters to Belrator_BtypeCardBillindex
            // alone and orders by date descending to find the page bills to skip. The outer query
            // returns the next pageSize newest bills, adding the customer name and code from btype
            // and the employee full name.
            string strSql = string.Format(@"select top {0} billnumberid,bill.btypeid, date,bill.loginid,bill.loginname,bill.comment,btype.bfullname,btype.bUserCode UserCode,
                                              employee.efullname from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.btypeid  
                                               left  join employee on employee.etypeid=bill.etypeid  where 1=1
                                              and billnumberid not in (select top {1} billnumberid from Belrator_BtypeCardBillindex bill where 1=1  {2} order by date desc) {2} order by bill.date desc", pageSize, page, countionStr);
            // The count uses the same joins and filters without paging and fills the ref count
            // before the page query runs.
            string strCount = @"select count(billnumberid) from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.btypeid  
                                               left  join employee on employee.etypeid=bill.etypeid where 1=1" + countionStr;
            DataTable dtCount = SQLDBManger.getDbHelper(DBName).Query(strCount).Tables[0];
            count = int.Parse(dtCount.Rows[0][0].ToString());
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取客户统计表数据
        /// </summary>
        /// <param name="contion">查询条件</param>
        /// <param name="dtTitle">客户产品类表</param>
        /// <param name="DBName">连接数据的字符串</param>
        /// <returns>新的客户产品统计表</returns>
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            // The GUID in "N" format is 32 hex digits with no hyphens, so the table name is a
            // plain identifier that needs no brackets and is new for each call.
            StringBuilder str = new StringBuilder();
            string tableName = "BtypeCardCount_" + Guid.NewGuid().ToString("N");
            // The count comes back through sqltoname and is compared with the text "1". A table
            // already using that name is dropped so that CREATE TABLE below cannot fail on it.
            string str_s = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DBName).sqltoname(str_s, 0) == "1")
            {
                str = new StringBuilder();
                str.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(str.ToString());
            }



            str = new StringBuilder();
            // The work table has an identity key Num plus the customer id, product name and
            // quantity, with one row per bill line.
            str.Append(" CREATE TABLE " + tableName + "( ");
            str.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            str.Append(" [Btypeid] [nvarchar](1500),");
            str.Append(" [Ptypename] [nvarchar](1500),");
            str.Append(" [Qty] [float] );");

            SQLDBManger.getDbHelper(DBName).ExecuteSql(str.ToString());
            //插入表数据
            string strSql = @" insert into " + tableName + @" (btypeid,Ptypename,Qty) select btypeid,ptypename,qty from  Belrator_BtypeCardBillindex billindex,Belrator_BtypeCardBillindex_list list   where billindex.billnumberid=list.billnumberid   " + contion;
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql);
            strSql = "select * from " + tableName;

            // dtTitle receives the raw work-table rows (Num, Btypeid, Ptypename, Qty) before any
            // aggregation, so the caller gets the line detail alongside the pivot returned below.
            dtTitle = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            str = new StringBuilder();
            // This builds the dynamic pivot in T-SQL. It starts with the customer columns, the
            // next statement adds one column for each distinct product name, and the last SET adds
            // FROM, filters and GROUP BY before exec runs the text. The whole statement is held in
            // varchar(8000).
            str.Append("    declare @sql varchar(8000); ");
            str.Append("   SET @sql='select btype.bfullname 客户名称,  Area 地址,person 联系人,Telandaddress 电话 '  ");
            // Each product becomes max(case Ptypename when 'name' then QTY else 0 end)[name].
            // REPLACE doubles single quotes inside the literal and doubles ] inside the bracketed
            // column name. Example: lines Tea 3, Tea 5 and Milk 2 for one customer give Tea 5 and
            // Milk 2, because max is taken rather than sum; a customer with no Milk line gets 0.
            str.Append("   SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' ");
            str.Append("   from(SELECT DISTINCT Ptypename FROM " + tableName + ") a ");
            // Lines whose customer is missing from btype, has an empty bfullname, or has a deleted
            // value other than '0' are left out. Customers are grouped by name, Area, person and
            // Telandaddress. The doubled quotes become '' and '0' in the executed text.
            str.Append("   SET @sql=@sql+' from " + tableName + " left join  btype on btype.btypeid=" + tableName + ".Btypeid   where 1=1   and btype.bfullname!=''''      and btype.deleted=''0'' group by btype.bfullname   ,Area ,person ,Telandaddress   '  ");
            str.Append("  exec(@sql); ");
            DataTable stat = SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
            // The work table is dropped only after the pivot has been read into stat.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return stat;
        }


        /// <summary>
        /// 导出客户流金额的Excell数据
        /// </summary>
        /// <param name="begindate">开始日期</param>
        /// <param name="enddate">终止日期</param>
        /// <param name="btypeid">客户Id</param>
        /// <param name="loginid">采集人的ID</param>
        /// <param name="DBName">连接数据的字符串</param>
        /// <returns>导出的数据</returns>
        public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
        {
            // These filters are the same as GetCustomerCard's, but with no paging and no count:
            // the whole filtered set comes back, newest first.
            string countionStr = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                countionStr += " and bill.btypeid='" + SqlEscape(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                countionStr += " and bill.loginid='" + SqlEscape(loginid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                countionStr += " and CAST(bill.date as date)>='" + SqlEscape(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                countionStr += " and CAST(bill.date as date)<='" + SqlEscape(enddate) + "' ";
            }
            string strSql = string.Format(@"select * from (     
                           select billnumberid,bill.btypeid,date,
                                            bill.loginid,bill.loginname,bill.comment,btype.bfullname,
                                            btype.bUserCode UserCode,employee.efullname 
                                    from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.btypeid   left  join employee on employee.etypeid=bill.etypeid 
                            where 1=1 {0}
                        ) t   order by t.date desc", countionStr);


            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];

        }
        #endregion

        #region    查看详情
        /// <summary>
        /// 查看详情
        /// </summary>
        /// <param name="billnumberid">表流水号</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="page">页码</param>
        /// <param name="count">总条数</param>
        /// <param name="DBName">连接数据的字符串</param>
        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName)
        {

            // pageSize and page are concatenated into the SQL as integers. The query returns up to
            // pageSize lines of one bill, leaving out lines whose ptypeid is among the first page
            // ptypeids of that bill.
            string strSql = @" select top " + pageSize + " ptypename,ptypeid,qty,comment from   Belrator_BtypeCardBillindex_list  where ptypeid not in (select top " + page + " ptypeid from Belrator_BtypeCardBillindex_list where Billnumberid = '" + SqlEscape(billnumberid) + "') and  Billnumberid ='" + SqlEscape(billnumberid) + "' ";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            // This counts every line of the bill, whatever the page, and the total goes to count
            // after the page has been read.
            string strSqlCount = @"select count(billnumberid) from Belrator_BtypeCardBillindex_list where Billnumberid ='" + SqlEscape(billnumberid) + "' ";
            DataTable dtCount = SQLDBManger.getDbHelper(DBName).Query(strSqlCount).Tables[0];
            count = int.Parse(dtCount.Rows[0][0].ToString());
            return dt;
        }

        #endregion


        #region 客户产品统计表
        /// <summary>
        /// 客户产品统计表
        /// </summary>
        /// <param name="btypeid">客户id</param>
        /// <param name="loginid">员工编号</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="pIndex">页码</param>
        /// <param name="recordCount">总条数</param>
        /// <param name="DBName">连接数据的字符串</param>
        public override DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName)
        {
            // The filters here reference the billindex alias of the work-table insert below rather
            // than a paging query.
            string countionStr = "";

            #region  生成查询条件



            if (!string.IsNullOrEmpty(btypeid))
            {
                countionStr += "  and  billindex.btypeid='" + SqlEscape(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                countionStr += "  and  billindex.loginid='" + SqlEscape(loginid) + "' ";
            }

            #endregion


            StringBuilder str = new StringBuilder();
            // This is the same work-table pattern as GetCustomerCardStat, but the table is filled
            // from this method's own customer and employee filters instead of a caller-supplied
            // condition.
            string tableName = "BtypeCardCount_" + Guid.NewGuid().ToString("N");
            string str_s = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DBName).sqltoname(str_s, 0) == "1")
            {
                str = new StringBuilder();
                str.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(str.ToString());
            }
            str = new StringBuilder();
            str.Append(" CREATE TABLE " + tableName + "( ");
            str.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            str.Append(" [Btypeid] [nvarchar](1500),");
            str.Append(" [Ptypename] [nvarchar](1500),");
            str.Append(" [Qty] [float]  );");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(str.ToString());
            //插入表数据
            string strSql = @" insert into " + tableName + @" (btypeid,Ptypename,Qty) select btypeid,ptypename,qty from  Belrator_BtypeCardBillindex billindex,Belrator_BtypeCardBillindex_list list   where billindex.billnumberid=list.billnumberid   " + countionStr;
            // With both btypeid and loginid empty, every bill line goes into the work table.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql);
            str = new StringBuilder();
            // This builds the paged pivot first, but it only runs after the count pivot below. It
            // adds a customer code column and pages by customer name instead of by row.
            str.Append("    declare @sql varchar(8000); ");
            str.Append("   SET @sql='select top " + pageSize + " btype.busercode 客户编号,btype.bfullname 客户名称,  Area 地址,person 联系人,Telandaddress 电话 '  ");
            str.Append("   SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' ");
            str.Append("   from(SELECT DISTINCT Ptypename FROM " + tableName + ") a ");
            str.Append("   SET @sql=@sql+' from " + tableName + " left join  btype on btype.btypeid=" + tableName + ".Btypeid   where 1=1 ");
            // pIndex is 1-based. With pageSize 20 and pIndex 3, the exclusion is TOP 40 names and
            // up to 20 customers come from the rest. With pIndex 1 it is TOP 0, which excludes
            // nothing.
            str.Append("   and  btype.bfullname not in (select top " + pageSize * (pIndex - 1) + " btype.bfullname from " + tableName + " left join  ");
            str.Append("   btype on btype.btypeid=" + tableName + ".Btypeid  where    btype.bfullname!=''''   and btype.deleted=''0''  ");
            str.Append("   group by btype.bfullname , Area ,Person  ,Telandaddress ,btype.busercode ) ");
            str.Append("     and btype.bfullname!=''''      and btype.deleted=''0'' group by btype.bfullname   ,Area ,person ,Telandaddress,btype.busercode   '  ");
            str.Append("  exec(@sql); ");



            // This is an unpaged copy of the same pivot without the code column; only its row
            // count is used.
            strSql = string.Format(@"    declare @sql varchar(8000);
                           SET @sql='select btype.bfullname 客户名称,  Area 地址,person 联系人,Telandaddress 电话 '  
                           SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' 
                           from(SELECT DISTINCT Ptypename FROM " + tableName + @") a 
                          SET @sql=@sql+' from " + tableName + @" left join  btype on btype.btypeid=" + tableName + @".Btypeid   where 1=1   
                        and btype.bfullname!=''''      and btype.deleted=''0'' group by btype.bfullname   ,Area ,person ,Telandaddress   '  
                         exec(@sql); ");
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            // recordCount is the number of grouped customer rows, not the number of bill lines.
            recordCount = dt.Rows.Count;

            // The paged pivot reads the same work table, which is why the table is dropped only
            // after both queries.
            dt = SQLDBManger.getDbHelper(DBName).Query(str.ToString()).Tables[0];
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return dt;
        }
        #endregion

        #region  首页表格相关
        /// <summary>
        /// 获取表格设置中所有未隐藏的菜单                  
        /// </summary>
        /// <param name="DBName">连接数据的字符串</param>
        public override DataTable GetTableSet(string DBName)
        {
            // Only rows with isHide 0 are returned, in Sort order; UpdatSetIsHide and TabSetMove
            // change those two columns.
            string strSql = "select * from Belrator_WorkBenchBill where isHide=0 order by sort";

            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取表格设置中所有菜单
        /// </summary>
        /// <param name="DbName">连接数据的字符串</param>
        public override DataTable GetTableSetAll(string DbName)
        {
            // Hidden rows are included here, in the same Sort order, so a settings screen can list
            // the rows UpdatSetIsHide toggles.
            string strSql = "select * from Belrator_WorkBenchBill  order by sort";
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 上移或下移监控菜单
        /// </summary>
        /// <param name="Num">Belrator_WorkBenchBill表BillNumberID</param>
        /// <param name="Sort">当前数据库中的Sort值</param>
        /// <param name="Numon">Belrator_WorkBenchBill表BillNumberID</param>
        /// <param name="Sorton">下一个值的Sort值</param>
        /// <param name="DBName">连接数据的字符串</param>
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // All four arguments must be non-empty; otherwise nothing is sent to the database and
            // the method returns false.
            if (!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Numon) && !string.IsNullOrEmpty(Sorton))
            {
                // Num's row gets Sort-1 and Numon's row gets Sorton+1, sent as one batch. For
                // neighbours such as Sort 5 and Sorton 4, Num moves to 4 and Numon to 5, which
                // swaps them. Convert.ToInt32 throws FormatException for non-numeric text.
                string strSql = string.Format("update Belrator_WorkBenchBill set Sort={0} where Num='{1}';", (Convert.ToInt32(Sort) - 1), SqlEscape(Num));
                strSql += string.Format("update Belrator_WorkBenchBill set Sort={0} where Num='{1}';", (Convert.ToInt32(Sorton) + 1), SqlEscape(Numon));

                // The result is true only when the helper reports more than one affected row; a
                // reported total of 1, meaning one update found no row, gives false.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 1)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        ///  修改监控菜单是否隐藏
        /// </summary>
        /// <param name="isHide">是否隐藏</param>
        /// <param name="BillName">表中BillName字段</param>
        /// <param name="DBName">连接数据的字符串</param>
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            // Rows are matched by BillName, so every row sharing that name changes. The result is
            // true when at least one affected row is reported.
            string strSql = string.Format("update Belrator_WorkBenchBill set isHide='{0}' where BillName='{1}'", SqlEscape(isHide), SqlEscape(BillName));

            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取上传的图片
        /// </summary>
        /// <param name="Billid">图片标识符</param>
        /// <param name="typeName">图片类型</param>
        /// <param name="DBName">连接数据的字符串</param>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string strSql2 = string.Empty;
            if (!string.IsNullOrEmpty(typeName))
            {
                // The image type filter is optional; without it, every image type of the bill is
                // returned.
                strSql2 = " and t.typename='" + SqlEscape(typeName) + "' ";
            }
            // This returns the image rows of one bill, leaving out rows flagged deleted='1'. src
            // and thumb hold the same imgin path with its backslash pattern rewritten to '/'; alt
            // is the image type name and pid is the list row number, ordered by num.
            string strSql = @" select distinct   REPLACE(imgin,'\\','/')  as src,   REPLACE(imgin,'\\','/')  as thumb,  t.Typename as alt,l.num as pid  
                            FROM Belrator_UpLoadImage_list l 
                            left join Belrator_UpLoadImage u on  
                            u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid 
                            left join Belrator_user s on s.LoginID=u.etypeid where l.deleted!='1' and l.BillId = '" + SqlEscape(Billid) + "' " + strSql2 + "  order by l.num ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        #endregion

        #region   法定节假日和特殊工作日
        /// <summary>
        /// 保存节假日数据
        /// </summary>
        /// <param name="KaoqinDate">节假日时间</param>
        /// <param name="type">节假日类型</param>
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            // Deleting the same date and type before inserting keeps at most one row per pair, so
            // saving a day twice does not duplicate it. xiwamaxtime receives the current local
            // time as yyyy-MM-dd HH:mm:ss. The return value is whatever ExcueNoQuery reports for
            // the two-statement batch.
            string StrSql = "  delete from  belrator_userkaoqindate where KaoqinDate='" + SqlEscape(KaoqinDate) + "' and type='" + SqlEscape(type) + "' ; ";
            StrSql += "  insert into belrator_userkaoqindate(KaoqinDate ,type,xiwamaxtime)    values('" + SqlEscape(KaoqinDate) + "','" + SqlEscape(type) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(StrSql);
        }

        /// <summary>
        /// 获取节假日日期数据
        /// </summary>
        /// <param name="aType">节假日类型</param>
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // A Type of 2 is labelled 法定节假日 and any other type 特殊工作日. All rows come back, and Num
            // is the key that DelHolidayData takes.
            string StrSql = "  select KaoqinDate, CASE WHEN Type=2 THEN '法定节假日' ELSE '特殊工作日' END Type,Num from  belrator_userkaoqindate ";

            return SQLDBManger.getDbHelper(DBName).Query(StrSql).Tables[0];
        }

        /// <summary>
        /// 删除节假日数据
        /// </summary>
        /// <param name="num">数据流水号</param>
        public override int DelHolidayData(string num, string DBName)
        {
            // This deletes by the Num value shown in GetHolidayList's rows.
            string StrSql = " delete from  belrator_userkaoqindate where num ='" + SqlEscape(num) + "' ";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(StrSql);
        }

        #endregion


        #region  商品统计表
        /// <summary>
        ///   商品统计表
        /// </summary>
        /// <param name="StartTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="cusid">客户ID</param>
        /// <param name="empid">员工号ID</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="page">当前页(第几页)</param>
        /// <param name="count">总条数(总页数)</param>
        /// <param name="DBName">连接数据库的字符串</param>
        /// <returns>DataTable</returns>
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
        {

            // sb holds the SELECT that aggregates customer stock counts; it is not run by itself
            // but becomes the source of the INSERT into the work table below.
            StringBuilder sb = new StringBuilder();

            string condition = "";
            if (!string.IsNullOrEmpty(StartTime))
            {
                // BillDate is compared with the given text directly, without casting to date, so a
                // time part in either value takes part in the comparison.
                condition += " and  bx.BillDate >='" + SqlEscape(StartTime) + "' ";
            }

            if (!string.IsNullOrEmpty(EndTime))
            {
                condition += " and  bx.BillDate  <='" + SqlEscape(EndTime) + "' ";
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                condition += " and bx.BTypeID_='" + SqlEscape(cusid) + "' ";
            }
            if (!string.IsNullOrEmpty(empid))
            {

                condition += " and bx.ETypeID_='" + SqlEscape(empid) + "' ";

            }
            // The outer level sums the converted quantity per group. maxcha is maxlimit minus that
            // sum and mincha is the sum minus minlimit; an empty limit makes the column the sum
            // itself. With no alarm row the limit is NULL and ISNULL makes it 0.00, so a sum of 7
            // gives maxcha -7.00 and mincha 7.00. newid() gives every row its own id for paging.
            sb.Append("      select newid(),sum(ff.concertqty) qty,ff.maxlimit,CASE WHEN ff.maxlimit='' THEN sum(ff.concertqty)  ");
            // DECIMAL(10,2) holds at most 99999999.99; SQL Server raises an arithmetic overflow
            // error for larger limits or sums.
            sb.Append("   ELSE  CAST(ISNULL(ff.maxlimit,'0.00') AS DECIMAL(10,2))-CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2))) AS DECIMAL(10,2)) END AS  maxcha, ");
            sb.Append("  CASE WHEN ff.minlimit='' THEN sum(ff.concertqty) ELSE  CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2)))-CAST(ISNULL(ff.minlimit,'0.00') AS DECIMAL(10,2))  ");
            sb.Append("  AS DECIMAL(10,2)) END AS  mincha, ");
            sb.Append("  ff.minlimit,ff.BillDate,ff.LoginID,ff.LoginName,ff.BTypeID_   , ");
            sb.Append("  ff.Bfullname bfullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName,ff.pfullname,ff.KTypeID_,  ");
            sb.Append("   unitname,ff.Comment  from (  select  limit.maxqty  as maxlimit,case WHEN  ");
            // The count is converted to the alarm's unit. If the alarm unit is the default unit
            // and the counted unit is not, 3 boxes with unitrate 12 become 36. If the alarm unit
            // is not the default and the count is in the default unit, 24 divided by the alarm
            // unitrate 12 gives 2. With no alarm row, IsDefault is NULL, so the else branch
            // divides by ISNULL(unitrate,'1') and leaves the count unchanged.
            sb.Append("  limit.IsDefault='1' THEN  case WHEN wu.IsDefault='1' then  sum(c.PDAQty )  ");
            sb.Append("                       else  sum(c.PDAQty*wu.unitrate) END   else   case WHEN wu.IsDefault='1' then  sum(CAST(c.PDAQty AS DECIMAL(10,2))/CAST(ISNULL(limit.unitrate,'1') AS DECIMAL(10,2)))  ");
            sb.Append("   else  sum(c.PDAQty) END  end as  concertqty,  limit.minqty  as minlimit,     ");
            sb.Append("   bx.BillDate,bx.ETypeID_ LoginID,employee.Efullname LoginName,bx.BTypeID_,btype. Bfullname, c.PTypeID_,  ");
            sb.Append("   ptype.PUserCode usercode,stock.KUserCode sUserCode, stock.KFullName sFullName,    ptype.PFullName pfullname,  ");
            // unitname takes the alarm's unit name when it is set, and otherwise the counted
            // line's UintName.
            sb.Append("   c.KTypeID_,CASE WHEN isnull(limit.unitname,'')='' THEN C.UintName ELSE  limit.unitname END AS unitname,c.comment,sum(c.PDAQty) qty from belrator_cusstock bx left join(     ");
            sb.Append("  select billNumberID, PTypeID_,KTypeID_,UintName,PDAQty,comment from belrator_cusstock_List    )c  ");
            sb.Append("  on bx.billNumberID=c.BillNumberID  left join employee on employee.etypeid=bx.ETypeID_ left join  ");
            sb.Append("  btype on bx.BTypeID_=btype.btypeid left join ptype on c.PTypeID_=ptype.ptypeid    left join stock   ");
            // The limit subquery keeps only alarm list rows with deleted '0' and isstop '0',
            // carrying their unit's default flag and rate, and it is matched to each line by
            // product and by the bill's customer.
            sb.Append("  on stock.ktypeid=bx.KTypeID_   left join (select list.billnumberid,billindex.btypeid, list.ptypeid,  ");
            sb.Append("  list.unitid,list.unitname,u.IsDefault,u.UnitRate, list.max  maxqty,list.min minqty from   ");
            sb.Append("  Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join   ");
            sb.Append("   Belrator_PTypeUnits u on u.PTypeID_=list.ptypeid and u.UnitID_=list.unitid  where list.billnumberid =   ");
            sb.Append("   billindex.billnumberid and list.deleted='0' and list.isstop='0')limit on limit.ptypeid=c.PTypeID_   ");
            // wu joins the counted line to its product unit by unit name, and that unit's
            // IsDefault and unitrate drive the conversion above.
            sb.Append("  and bx.BTypeID_=limit.btypeid left join Belrator_PTypeUnits wu on wu.ptypeid_=c.PTypeID_ and  ");
            // Only bills whose BillTypeID is '520' are read, and the caller's date, customer and
            // employee filters follow.
            sb.Append("   wu.unitname=c.UintName  where bx.BillTypeID='520'    " + condition);
            sb.Append("    group by  bx.BillDate,c.PTypeID_    ,c.KTypeID_,limit.unitname,  ");
            sb.Append("  stock.KUserCode,ptype.PUserCode,stock.KFullName , c.UintName,  c.comment,ptype.PFullName,bx.ETypeID_,  ");
            sb.Append("   employee.EFullName ,bx.BTypeID_,btype.Bfullname,limit.maxqty,limit.minqty,limit.UnitRate,wu.unitrate ,  ");
            // The outer GROUP BY includes ff.qty and ff.Comment, so lines that differ in either
            // stay as separate rows.
            sb.Append("   limit.IsDefault,limit.IsDefault,wu.IsDefault)ff group by ff.maxlimit,ff.minlimit,ff.BillDate,  ");
            sb.Append("  ff.LoginID,ff.LoginName,ff.BTypeID_  ,ff.Bfullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName,  ");
            sb.Append("   ff.pfullname,ff.KTypeID_,unitname,ff.Comment,ff.qty order by ff.BillDate,ff.BTypeID_  desc ");
            StringBuilder str = new StringBuilder();
            // The work table has 19 nvarchar(150) columns in the same order as the SELECT's
            // columns, so every value is stored as text. A value longer than 150 characters makes
            // SQL Server reject the insert with a truncation error.
            string tableName = "recorSQ_" + Guid.NewGuid().ToString("N");
            string str_s = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DBName).sqltoname(str_s, 0) == "1")
            {
                str = new StringBuilder();
                str.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(str.ToString());
            }
            str = new StringBuilder();

            str.Append(" CREATE TABLE " + tableName + "( ");
            str.Append(" [id] [nvarchar](150),");
            str.Append(" [qty] [nvarchar](150),");
            str.Append(" [maxlimit] [nvarchar](150),");
            str.Append(" [maxcha] [nvarchar](150),");
            str.Append(" [MINcha] [nvarchar](150),");
            str.Append(" [minlimit] [nvarchar](150),");
            str.Append(" [BillDate] [nvarchar](150),");
            str.Append(" [LoginID] [nvarchar](150),");
            str.Append(" [LoginName] [nvarchar](150),");
            str.Append(" [BTypeID_] [nvarchar](150),");
            str.Append(" [Bfullname] [nvarchar](150),");
            str.Append(" [PTypeID_] [nvarchar](150),");
            str.Append(" [usercode] [nvarchar](150),");
            str.Append(" [sUserCode] [nvarchar](150),");
            str.Append(" [sFullName] [nvarchar](150),");
            str.Append(" [pfullname] [nvarchar](150),");
            str.Append(" [KTypeID_] [nvarchar](150),");
            str.Append(" [unitname] [nvarchar](150),");
            str.Append(" [comment] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(str.ToString());
            string strSql = @"insert into " + tableName + @"(id,qty,maxlimit,maxcha,MINcha,minlimit,BillDate,LoginID,LoginName
                           ,BTypeID_,Bfullname,PTypeID_,usercode,sUserCode,sFullName,pfullname,KTypeID_,unitname,comment)  " + sb.ToString();
            // The INSERT ... SELECT is sent through Query; its result set is not read, and only
            // the rows written to the work table matter.
            SQLDBManger.getDbHelper(DBName).Query(strSql);
            strSql = @"select count(id) from " + tableName + ";";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            // count is the number of rows in the work table, that is, the number of grouped stock
            // rows before paging.
            count = int.Parse(dt.Rows[0][0].ToString());
            // page is a row offset here: the query returns TOP pageSize rows whose id is not among
            // the first page ids of the same table.
            strSql = @" select top " + pageSize + " id,qty,maxlimit,maxcha,MINcha,minlimit,BillDate,LoginID,LoginName ,BTypeID_,Bfullname,PTypeID_,usercode,sUserCode,sFullName,pfullname,KTypeID_,unitname,comment from " + tableName + " where id  not in(  select top " + page + " id from " + tableName + "  );";
            dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            // The work table is dropped after both the count and the page have been read.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return dt;
        }


        /// <summary>
        /// 通过商品ID获取商品信息
        /// </summary>
        /// <param name="typeId">商品Id</param>
        /// <returns>DataTable</returns>
        public override DataTable GetPtypeById(string typeId, string DBName)
        {

            // Returns the product's identifying and descriptive columns; an unknown typeId gives a
            // table with no rows.
            string strSql = "SELECT typeId,ParId,UserCode,FullName,Standard,Type FROM ptype WHERE   typeid='" + SqlEscape(typeId) + "' ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 删除没有设置最大量和最小量或单位的数据
        /// </summary>
        /// <returns>是否删除了数据</returns>
        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            // This removes alarm list rows where max, min or unitid is an empty string, including
            // the placeholder rows GetCusPtypeAlarmSet inserts with all three blank. It returns
            // true when at least one row was reported deleted.
            string strSql = "DELETE FROM Belrator_CusPtypeAlarmSetting_list  WHERE Max='' OR min ='' OR unitid=''";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// 获取商品库存预警设置表
        /// </summary>
        /// <param name="btypeid">客户ID</param>
        /// <param name="ptypeid">商品ID</param>
        /// <returns>DataTable</returns>
        public override DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {

            // This looks up the customer's header that is not deleted. If there are several, the
            // first row's billnumberid is used. If there are none, a header is inserted with an id
            // from GenerateId and deleted and isstop set to '0'; this happens even when btypeid is
            // empty.
            string strSql = "select * from Belrator_CusPtypeAlarmSetting where btypeid='" + SqlEscape(btypeid) + "' and deleted!='1'";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            string billnumberid = string.Empty;
            if (dt.Rows.Count > 0)
            {
                billnumberid = dt.Rows[0]["billnumberid"].ToString();
            }
            else
            {
                billnumberid = GenerateId();
                strSql = " insert into Belrator_CusPtypeAlarmSetting(BillNumberID,Btypeid,deleted,isstop) values('" + SqlEscape(billnumberid) + "','" + SqlEscape(btypeid) + "','0','0') ";
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);

            }
            string strCondition = "";
            // With an empty btypeid, the final list queries return the active alarm rows of every
            // customer.
            if (!string.IsNullOrEmpty(btypeid))
            {
                strCondition = " and billindex.btypeid='" + SqlEscape(btypeid) + "'  ";
            }

            string Wherecondition = string.Empty;
            string strSql2 = string.Empty;
            DataTable AlarmTab = new DataTable();
            // With no ptypeid, no placeholders are added, and the customer's active list rows come
            // back ordered by product id.
            if (string.IsNullOrEmpty(ptypeid))
            {
                strSql2 = string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.pUserCode UserCode,ptype.Standard,ptype.Type,ptype.pFullName FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.ptypeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0'  {0} order by list.ptypeid", strCondition);
                return SQLDBManger.getDbHelper(DBName).Query(strSql2).Tables[0];
            }
            else
            {
                // ptypeid is a ';'-separated list whose entries each hold an id before their first
                // ','. An entry without a comma, including an empty entry after a trailing ';',
                // makes Substring throw ArgumentOutOfRangeException.
                string[] arrPtypeid = ptypeid.Split(';');
                for (int i = 0; i < arrPtypeid.Length; i++)
                {
                    string subPtypeId = arrPtypeid[i].Substring(0, arrPtypeid[i].IndexOf(','));
                    // "00000" selects every leaf product (soncount 0) instead of a prefix match.
                    if (subPtypeId == "00000")
                    {
                        Wherecondition += string.Format("{0}  p.soncount ={1}", i == 0 ? "" : "  or", 0);
                        continue;
                    }
                    if (i == 0)
                    {
                        // Any other id selects leaf products whose ptypeId starts with it. AND
                        // binds tighter than OR, so "001,x;002,y" yields p.ptypeId like '001%' and
                        // p.soncount ='0' or p.ptypeId like '002%' and p.soncount ='0', with each
                        // pair kept together.
                        Wherecondition += string.Format("  p.ptypeId like '{0}%' and p.soncount ='0'", SqlEscape(subPtypeId));
                    }
                    else
                    {
                        Wherecondition += string.Format("  or  p.ptypeId like '{0}%' and p.soncount ='0'", SqlEscape(subPtypeId));
                    }
                }
                // Candidates leave out products already in list rows under any header of this
                // customer, and DISTINCT removes duplicates produced by the unit join.
                strSql2 = string.Format(@"select DISTINCT p.pComment as comment,p.pFullName as funllname,pUserCode UserCode,ParId,P.ptypeId as typeid
                                        from  ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.ptypeId 
                                        where ({0} ) and  p.ptypeId  NOT IN (SELECT Ptypeid FROM Belrator_CusPtypeAlarmSetting a, Belrator_CusPtypeAlarmSetting_list b
                                                 WHERE a.BillNumberID=b.BillNumberID AND  Btypeid='{1}' )", Wherecondition, SqlEscape(btypeid));
                AlarmTab = SQLDBManger.getDbHelper(DBName).Query(strSql2).Tables[0];
                if (AlarmTab.Rows.Count > 0)
                {
                    string strSql1 = string.Empty;
                    for (int i = 0; i < AlarmTab.Rows.Count; i++)
                    {

                        // One placeholder row is added per new product, active and with blank
                        // unit, max and min, and all the inserts go in one batch. These are the
                        // blank rows DelPtypeAlarmSetNull removes if they stay unfilled.
                        strSql1 += " insert into Belrator_CusPtypeAlarmSetting_list(BillNumberID,Ptypeid,unitid,unitname,Max,min,deleted,isstop) values('" + SqlEscape(billnumberid) + "','" + SqlEscape(AlarmTab.Rows[i]["typeid"].ToString()) + "','','','','','0','0') ";
                    }
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql1);
                }

                // The full active list is returned, now including the new placeholder rows, so the
                // caller can fill in units and limits.
                strSql2 = string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.pUserCode UserCode,ptype.Standard,ptype.Type,ptype.pFullName FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.ptypeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0' {0} order by list.ptypeid", strCondition);
                return SQLDBManger.getDbHelper(DBName).Query(strSql2).Tables[0];

            }
        }
        #endregion
        #region 商品库存统计表(导出)
        /// <summary>
        /// 商品库存统计表(导出)
        /// </summary>
        public override DataTable GetExcelPtypeStock(string StartTime, string EndTime, string cusid, string empid, string DBName)
        {

            return new DataTable();
        }
        #endregion

    }
}
