/*
 * Builds ad-hoc SQL Server queries for customer, customer-flow, workbench-layout, attendance-date
 * and product stock-alarm screens, and runs them through the helper returned by
 * SQLDBManger.getDbHelper for the named database. Text values are spliced into the SQL as literals
 * after SqlText doubles their quotes, and numeric values are formatted in directly. Paged methods
 * run a separate count query to fill the ref count, then fetch one page by excluding the TOP n
 * keys that come before it. The pivot and stock-alarm reports stage rows in a physical work table
 * named with a fresh Guid, query it, and drop it in a finally block. GetCusPtypeAlarmSet can write
 * data as a side effect: it creates a missing alarm-setting header and blank list rows before it
 * reads them back.
 */
using System;
using System.Data;
using System.Text;
using System.Linq;
using System.Text.RegularExpressions;
using DBUtility.DBManager;
using System.Data.SqlClient;
using Model;
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles every single quote so the value can sit inside a '...' SQL literal, e.g.
            // it's becomes it''s; null is passed through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取导出Excel数据
        /// </summary>
        /// <param name="loginId">登陆Id</param>
        /// <param name="cusname">客户名称</param>
        /// <param name="nub">类型</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                strWhere += string.Format(" and  m.LoginID='{0}'", SqlText(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                string str = @"select|insert|delete|from|count\(|drop table|update|truncate|asc\(|mid\(|char\(|xp_cmdshell|exec master|netlocalgroup administrators|:|net user|""|\bor\b|\band\b";
                string str2 = @"[;|/|\(|\)|\[|\]|}|{|%|\@|*|!|']";
                // The customer name is checked against a keyword list (case-insensitive, with or
                // and and matched only as whole words) and a set of punctuation characters, and
                // any hit ends the method, e.g. Shop (North) is rejected because of its
                // parentheses.
                bool result = Regex.IsMatch(cusname, str, RegexOptions.IgnoreCase) || Regex.IsMatch(cusname, str2);
                if (result)
                {
                    // A rejected name gives an empty DataTable with no columns and no query is
                    // run, so callers must handle a table without the usual schema.
                    return new DataTable();
                }
                // Only names that passed both patterns reach this point, and they are inserted
                // without SqlText; a quote would already have been rejected by the second pattern.
                strWhere += string.Format(" and m.CustomName like '%{0}%' ", cusname);
            }
            if (!string.IsNullOrEmpty(nub))
            {
                strWhere += string.Format("  and  t.nub='{0}' ", SqlText(nub));
            }
            // nid numbers the rows 1..n in m.nub order for the export, and the left join keeps
            // customers whose typeid has no industry-type row, with null typename.
            string strSql = string.Format(@"select  ROW_NUMBER() over(order by m.nub) nid,m.BillNumberID,m.LoginID,
		                                            m.LoginName,m.CustomID,m.CustomName,
		                                            m.tel,m.address,m.Person,t.nub,
		                                            t.typename,m.longitude,m.latitude  
                                            from Belrator_MyCustomerNetwork m   left join   Belrator_IndustryType t on m.typeid=t.nub 
                                                     where 1=1   {0} ", strWhere);
            // Conditions are all ANDed after the always-true 1=1, so with no filters every
            // customer network row is exported.
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取客户名称
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCusName(string DBName)
        {
            // The first column is CustomName under the alias CustomID, so both returned columns
            // hold the customer name; GROUP BY on CustomID and CustomName can still return one
            // name more than once if it has several ids.
            string strSql = @" select DISTINCT CustomName CustomID,CustomName from Belrator_MyCustomerNetwork group by CustomID,CustomName ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        /// <param name="loginId">登陆Id</param>
        /// <param name="cusname">客户名称</param>
        /// <param name="nub">类型</param>
        /// <param name="pageSize">取出数据的大小</param>
        /// <param name="page">第几页数据</param>
        /// <param name="count">数据总数</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {

            string strWhere = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                strWhere += string.Format(" and  m.LoginID='{0}'", SqlText(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                strWhere += string.Format(" and m.CustomName like '%{0}%' ", SqlText(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                strWhere += string.Format("  and  m.Typeid='{0}' ", SqlText(nub));
            }
            // The count uses an inner join on LoginID, tel and CustomName with the same filters,
            // and its result goes into the ref count before the page is fetched.
            string cout = "select count(*) from Belrator_MyCustomerCommunicate c,Belrator_MyCustomerNetwork" +
                "  m  where c.LoginID=m.LoginID and c.tel=m.tel and c.CustomName=m.CustomName  " + strWhere;
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(cout).Tables[0]; ;
            // The count query returns one row and one cell, which is parsed as an int.
            count = int.Parse(dt.Rows[0][0].ToString());

            // The page is the TOP pageSize records, ordered by date, whose Nub is not among the
            // first page records, so page is a number of rows to skip, not a page index: pageSize
            // 20 and page 40 return records 41 to 60.
            string strSql = string.Format(@"select TOP {0} c.Date,c.Content,m.CustomID from  
			                                Belrator_MyCustomerCommunicate c left join Belrator_MyCustomerNetwork m on c.LoginID=m.LoginID and c.CustomName=m.CustomName and c.tel=m.tel
	                                where 1=1 {2}
	                                AND c.Nub NOT IN (select TOP {1} c.Nub from  Belrator_MyCustomerCommunicate c left join Belrator_MyCustomerNetwork m on c.LoginID=m.LoginID 
	                                and c.CustomName=m.CustomName and c.tel=m.tel where 1=1 {2} order by c.date)
	                                order by c.date", pageSize, page, strWhere);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取客户流向数据
        /// </summary>
        /// <param name="begindate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="btypeid">客户Id</param>
        /// <param name="loginid">区域绑定Id</param>
        /// <param name="pageSize">取出数据大小</param>
        /// <param name="page">取出页数</param>
        /// <param name="count">数据总数</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            string strWhere = ""; if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere += " and bill.btypeid='" + SqlText(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                strWhere += " and bill.loginid='" + SqlText(loginid) + "' ";
            }
            // Both date bounds cast bill.date to date, so the range is inclusive of whole days:
            // 2024-01-01 to 2024-01-31 includes every time on the 31st.
            if (!string.IsNullOrEmpty(begindate))
            {
                strWhere += " and CAST(bill.date as date)>='" + SqlText(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strWhere += " and CAST(bill.date as date)<='" + SqlText(enddate) + "' ";
            }
            // The skip subquery reads only Belrator_BtypeCardBillindex, which works because every
            // filter refers to bill columns; the page is the TOP pageSize newest bills after
            // skipping the newest page, with page counted in rows.
            string strSql = string.Format(@"select top {0} billnumberid,bill.btypeid, date,bill.loginid,bill.loginname,bill.comment,btype.fullname bfullname,btype.UserCode,employee.fullname efullname 
                                              from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid  where 1=1
                                              and billnumberid not in (select top {1} billnumberid from Belrator_BtypeCardBillindex bill where 1=1  {2} order by date desc) {2} order by bill.date desc", pageSize, page, strWhere);
            // The total is computed after the page SQL is built but before it runs, and it uses
            // the same joins and filters as the page query.
            string cout = "select count(billnumberid) from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid" +
                "   left  join employee on employee.typeid=bill.etypeid where 1=1" + strWhere;
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(cout).Tables[0]; ;
            count = int.Parse(dt.Rows[0][0].ToString());
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 流向分析
        /// </summary>
        /// <param name="contion">查询条件</param>
        /// <param name="dtTitle"></param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The Guid in N format adds 32 hex digits, so each call gets its own work table and
            // concurrent calls do not share rows.
            string tableName = "BtypeCardCount_" + Guid.NewGuid().ToString("N");

            string SecondString = "Select Count(*) From sysobjects where name='" + tableName + "'";
            // sqltoname is expected to return the count as text; a value of 1 means a table of
            // that name exists and is dropped before it is created.
            if (SQLDBManger.getDbHelper(DBName).sqltoname(SecondString, 0) == "1")
            {  //判断表是否存在
                //先删除表
                strSql = new StringBuilder();
                strSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            }
            strSql = new StringBuilder();
            // The work table keeps one row per bill line: customer id, product name and quantity,
            // with Num as an identity key.
            strSql.Append(" CREATE TABLE " + tableName + "( ");
            strSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strSql.Append(" [Btypeid] [nvarchar](1500),");
            strSql.Append(" [Ptypename] [nvarchar](1500),");
            strSql.Append(" [Qty] [float] );");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            // contion is appended after the join condition as raw SQL, so the caller must supply
            // it starting with and (or leave it empty) and format any literals inside it itself.
            string AoortmentSql = " insert into " + tableName + " (btypeid,Ptypename,Qty) select btypeid,ptypename,qty from " +
                " Belrator_BtypeCardBillindex billindex,Belrator_BtypeCardBillindex_list list " +
                "   where billindex.billnumberid=list.billnumberid   " + contion;
            SQLDBManger.getDbHelper(DBName).ExecuteSql(AoortmentSql);

            string titleSql = "select * from " + tableName;
            // dtTitle receives the staged lines before pivoting, which gives the caller every
            // product name and quantity that will become a column.
            dtTitle = SQLDBManger.getDbHelper(DBName).Query(titleSql).Tables[0];
            strSql = new StringBuilder();
            // The dynamic statement is built in a varchar(8000) variable, so the fixed columns
            // plus every product column must fit in 8000 characters.
            strSql.Append("    declare @sql varchar(8000); ");
            strSql.Append("   SET @sql='select " + "btype.fullname 客户名称,  Address 地址,Tel 电话 " + "'  ");
            // Runs once for each distinct product name and adds one column that takes the max
            // quantity for that name per customer and 0 otherwise; quotes in the name are doubled
            // for the literal and ] is doubled for the bracketed column name, e.g. products A and
            // B add columns [A] and [B].
            strSql.Append("   SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' ");
            strSql.Append("   from(SELECT DISTINCT Ptypename FROM " + tableName + ") a ");
            // Inside the dynamic string the doubled quotes turn back into single ones, so rows
            // with an empty customer name or a deleted flag other than 0 are left out, and one row
            // is produced for each fullname, Address and Tel combination.
            strSql.Append("   SET @sql=@sql+' from " + tableName + " left join  btype on btype.typeid=" + tableName + ".Btypeid   where 1=1 and btype.fullname!=''''      and btype.deleted=''0'' group by btype.fullname , Address ,Tel          ' ");
            strSql.Append("   exec(@sql); ");
            try
            {
                return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            }
            finally
            {
                // The drop runs in finally after the pivot query, so the work table is removed
                // whether the query returns or throws.
                SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            }
        }

        /// <summary>
        /// 获取客户流向导出数据
        /// </summary>
        /// <param name="begindate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="btypeid">客户Id</param>
        /// <param name="loginid">区域绑定Id</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns></returns>
        public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere += " and bill.btypeid='" + SqlText(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                strWhere += " and bill.loginid='" + SqlText(loginid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                strWhere += " and CAST(bill.date as date)>='" + SqlText(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                strWhere += " and CAST(bill.date as date)<='" + SqlText(enddate) + "' ";
            }
            // Export form of GetCustomerCard: same filters and columns, with no paging and no
            // count, newest bill first.
            string strSql = string.Format(@"select * from (     
                            select billnumberid,bill.btypeid,date,
		                            bill.loginid,bill.loginname,bill.comment,btype.fullname bfullname,
		                            btype.UserCode,employee.fullname efullname 
                            from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid 
                            where 1=1 {0}
                        ) t   order by t.date desc", strWhere);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取查看详情
        /// </summary>
        /// <param name="billnumberid">单据Id</param>
        /// <param name="pageSize">取出数据大小</param>
        /// <param name="page">取出页数</param>
        /// <param name="count">数据总数</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName)
        {
            // Lines of one bill are paged by ptypeid: the TOP pageSize lines whose product is not
            // among the first page product ids of the same bill, so page is a number of rows to
            // skip.
            string strSql = " select top " + pageSize + " ptypename,ptypeid,qty,comment from "
                 + "  Belrator_BtypeCardBillindex_list  where ptypeid not in (select top " + page + " ptypeid from Belrator_BtypeCardBillindex_list where Billnumberid = '" + SqlText(billnumberid) + "') and  Billnumberid ='" + SqlText(billnumberid) + "' ";

            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];

            // The count covers all lines of the bill, not just the current page, and is written to
            // the ref count after the page has been read.
            string cout = "select count(billnumberid) from Belrator_BtypeCardBillindex_list where Billnumberid ='" + SqlText(billnumberid) + "' ";
            DataTable tab = SQLDBManger.getDbHelper(DBName).Query(cout).Tables[0]; ;
            count = int.Parse(tab.Rows[0][0].ToString());
            return dt;
        }

        /// <summary>
        /// 获取单据统计
        /// </summary>
        /// <param name="btypeid">客户Id</param>
        /// <param name="loginid">区域绑定Id</param>
        /// <param name="pageSize">取出数据大小</param>
        /// <param name="pIndex">取出页数</param>
        /// <param name="recordCount">数据总数</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName)
        {
            string strWhere = ""; if (!string.IsNullOrEmpty(btypeid))
            {
                // The customer filter is assigned rather than appended; this is safe only because
                // it is the first condition added.
                strWhere = "  and  billindex.btypeid='" + SqlText(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                strWhere += "  and  billindex.loginid='" + SqlText(loginid) + "' ";
            }
            StringBuilder strSql = new StringBuilder();
            // The same Guid-named work table pattern as GetCustomerCardStat, here filled with the
            // lines of bills for the chosen customer and login.
            string tableName = "BtypeCardCount_" + Guid.NewGuid().ToString("N");
            string SecondString = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DBName).sqltoname(SecondString, 0) == "1")
            {  //判断表是否存在
                //先删除表
                strSql = new StringBuilder();
                strSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            }
            strSql = new StringBuilder();
            strSql.Append(" CREATE TABLE " + tableName + "( ");
            strSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strSql.Append(" [Btypeid] [nvarchar](1500),");
            strSql.Append(" [Ptypename] [nvarchar](1500),");
            strSql.Append(" [Qty] [float]  );");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            // Unlike GetCustomerCardStat, the conditions here come from the two parameters,
            // escaped through SqlText.
            string AoortmentSql = " insert into " + tableName + " (btypeid,Ptypename,Qty) select btypeid,ptypename,qty from " +
                " Belrator_BtypeCardBillindex billindex,Belrator_BtypeCardBillindex_list list " +
                "   where billindex.billnumberid=list.billnumberid   " + strWhere;
            SQLDBManger.getDbHelper(DBName).ExecuteSql(AoortmentSql);
            strSql = new StringBuilder();
            strSql.Append("    declare @sql varchar(8000); ");
            strSql.Append("   SET @sql='select top " + pageSize + " btype.usercode 客户编号, btype.fullname 客户名称,  " +
                          "Address 地址,Person 联系人 ,Tel 电话 " + "'  ");
            // This second assignment replaces the value set just above, so the page query selects
            // usercode, fullname, Address, LinkMan1 and Tel1 before the product columns.
            strSql.Append("   SET @sql='select top " + pageSize + " btype.usercode 客户编号,btype.fullname 客户名称, Address 地址,LinkMan1" +
                          " 联系人 ,Tel1 电话 " + "'  ");
            strSql.Append("   SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' ");
            strSql.Append("   from(SELECT DISTINCT Ptypename FROM " + tableName + ") a ");
            strSql.Append("   SET @sql=@sql+' from " + tableName + " left join  btype on btype.typeid=" + tableName + ".Btypeid " +
                          "  where 1=1 ");
            // Paging skips customers whose fullname is among the first pageSize*(pIndex-1) grouped
            // names, so pIndex is one-based: pageSize 10 and pIndex 3 skip 20 names, and pIndex 1
            // gives TOP 0, which skips none.
            strSql.Append("   and  btype.fullname not in (select top " + pageSize * (pIndex - 1) + " btype.fullname from" +
                          " " + tableName + " left join  ");
            strSql.Append("   btype on btype.typeid=" + tableName + ".Btypeid where "
                          + "   btype.fullname!=''''   and btype.deleted=''0''  ");
            strSql.Append("   group by btype.fullname , Address ,Address  ,Tel1,LinkMan1,btype.usercode   ) ");
            strSql.Append("   and btype.fullname!=''''        and btype.deleted=''0''  group by btype.fullname   " +
                          ",Address ,Address  ,Tel1,LinkMan1,btype.usercode       ' ");
            strSql.Append("  exec(@sql); ");
            // An unpaged copy of the pivot, without the TOP and the skip subquery, is run only so
            // that its row count can be used as the number of customer rows.
            AoortmentSql = string.Format(@"    declare @sql varchar(8000); 
                          SET @sql='select btype.fullname 客户名称, Address 地址,LinkMan1 联系人 ,Tel1 电话 ' 
                        SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' 
                          from(SELECT DISTINCT Ptypename FROM " + tableName + @") a 
                         SET @sql=@sql+' from " + tableName + @" left join  btype on btype.typeid=" + tableName + @".Btypeid   where 1=1 and btype.fullname!=''''        
                        and btype.deleted=''0''  group by btype.fullname   ,Address ,LinkMan1  ,Tel1      ' 
                        exec(@sql);");
            DataTable tab = SQLDBManger.getDbHelper(DBName).Query(AoortmentSql).Tables[0];
            // recordCount is the number of grouped customer rows, not the number of bill lines.
            recordCount = tab.Rows.Count;
            try
            {
                return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            }
            finally
            {
                // The work table is dropped after the page query, whether it returns or throws,
                // and the unpaged query above has already finished by this point.
                SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            }
        }

        /// <summary>
        /// 获取工作台表格设置
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetTableSet(string DBName)
        {
            // Only layout rows with isHide=0 are returned, in ascending sort order; GetTableSetAll
            // returns the hidden ones too.
            string strSql = "select * from Belrator_WorkBenchBill where isHide=0 order by sort";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 获取工作台表格设置ALL
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetTableSetAll(string DbName)
        {
            string strSql = @"select * from Belrator_WorkBenchBill  order by sort";
            return SQLDBManger.getDbHelper(DbName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 表格显影上下移动
        /// </summary>
        /// <param name="Num">当前Num</param>
        /// <param name="Sort">当前表格排序Index</param>
        /// <param name="Numon">上下没Num</param>
        /// <param name="Sorton">上下没表格排序Index</param>
        /// <param name="DBName"></param>
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // All four values must be non-empty; otherwise nothing is updated and the method
            // returns false.
            if (!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Numon) && !string.IsNullOrEmpty(Sorton))
            {
                // The current row gets Sort-1 and the neighbour gets Sorton+1, which swaps the two
                // when they are adjacent: Num 5 at Sort 3 moving above Num 4 at Sort 2 ends with
                // Num 5 at 2 and Num 4 at 3. Convert.ToInt32 throws FormatException on non-numeric
                // text.
                string upStr = string.Format(@"update Belrator_WorkBenchBill set Sort={0} where Num={1};", Convert.ToInt32(Sort) - 1, Convert.ToInt32(Num));
                upStr = upStr + string.Format(@"update Belrator_WorkBenchBill set Sort={0} where Num={1};", Convert.ToInt32(Sorton) + 1, Convert.ToInt32(Numon));
                int result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(upStr);
                // Both updates go in one batch, and success needs the reported count to be above
                // 1, meaning both rows were found.
                if (result > 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 修改工作台表格设置
        /// </summary>
        /// <param name="isHide">是否显示（0：显示）</param>
        /// <param name="BillName">表格名称</param>
        /// <param name="DBName"></param>
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            string strSql = string.Format(@"update Belrator_WorkBenchBill set isHide='{0}' where BillName='{1}'", SqlText(isHide), SqlText(BillName));
            int result = SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
            // True when at least one row was updated; every row that has this BillName gets the
            // new isHide value.
            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 上传图片展现
        /// </summary>
        /// <param name="Billid"></param>
        /// <param name="typeName"></param>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(typeName))
            {
                strWhere = " and t.typename='" + SqlText(typeName) + "' ";
            }
            // In the verbatim C# string '\\' is a two-character SQL literal, so REPLACE turns each
            // doubled backslash in imgin into one forward slash for both src and thumb. Rows
            // flagged deleted='1' are left out, and DISTINCT with order by num gives one entry per
            // image line.
            string strSql = @" select distinct   REPLACE(imgin,'\\','/')  as src,   REPLACE(imgin,'\\','/')  as thumb,  t.Typename as alt,l.num as pid  
                            FROM Belrator_UpLoadImage_list l 
                            left join Belrator_UpLoadImage u on  
                            u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid 
                            left join Belrator_user s on s.LoginID=u.etypeid where l.deleted!='1' and l.BillId = '" + SqlText(Billid) + "' " + strWhere + "  order by l.num ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 保存考勤数据
        /// </summary>
        /// <param name="KaoqinDate">日期</param>
        /// <param name="type">类型（2：节假日;3：特殊工作日）</param>
        /// <param name="DBName"></param>
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            // Deleting any row with the same date and type before inserting keeps at most one row
            // for each pair, so saving the same day twice does not add a second row.
            string insertdate = "  delete from  belrator_userkaoqindate where KaoqinDate='" + SqlText(KaoqinDate) + "' and type='" + SqlText(type) + "' ; ";
            // xiwamaxtime is stamped with the web server's local time as yyyy-MM-dd HH:mm:ss; the
            // method returns whatever ExcueNoQuery reports for the two-statement batch.
            insertdate += "  insert into belrator_userkaoqindate(KaoqinDate ,type,xiwamaxtime)    values('"
                + SqlText(KaoqinDate) + "','" + SqlText(type) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertdate);
        }

        /// <summary>
        /// 获取考勤数据
        /// </summary>
        /// <param name="aType">类型（2：节假日;3：特殊工作日）</param>
        /// <param name="DBName"></param>
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // Every row is returned, and a Type of 2 is shown as a statutory holiday while any
            // other value is shown as a special working day.
            string strSql = "  select KaoqinDate, CASE WHEN Type=2 THEN '法定节假日' ELSE '特殊工作日' END Type,Num from  belrator_userkaoqindate ";

            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="num">数据Num</param>
        /// <param name="DBName"></param>
        public override int DelHolidayData(string num, string DBName)
        {
            // Removes the date row with this Num, and the number ExcueNoQuery reports for the
            // delete is returned.
            string strSql = " delete from  belrator_userkaoqindate where num ='" + SqlText(num) + "' ";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        /// <summary>
        /// 获取产品报警统计数据
        /// </summary>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="cusid"></param>
        /// <param name="empid"></param>
        /// <param name="page"></param>
        /// <param name="pageSize"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            string strWhere = "";
            if (!string.IsNullOrEmpty(StartTime))
            {
                // Dates are compared as BillDate against the given text with no cast, unlike the
                // customer-card queries, so the bounds follow BillDate's own type and stored
                // values.
                strWhere += " and  bx.BillDate >='" + SqlText(StartTime) + "' ";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                strWhere += " and  bx.BillDate  <='" + SqlText(EndTime) + "' ";
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                strWhere += " and bx.BTypeID_='" + SqlText(cusid) + "' ";
            }
            if (!string.IsNullOrEmpty(empid))
            {
                strWhere += " and bx.ETypeID_='" + SqlText(empid) + "' ";
            }
            // The outer query totals the converted quantity per product line and derives two
            // margins: maxcha = maxlimit - qty and mincha = qty - minlimit, e.g. max 100, min 10
            // and qty 30 give 70 and 20. When a limit is the empty string the margin is just qty.
            strSql.Append(@"      select  newid() id,sum(ff.concertqty) qty,ff.maxlimit,CASE WHEN ff.maxlimit='' THEN sum(ff.concertqty) ELSE  CAST(ISNULL(ff.maxlimit,'0.00') AS DECIMAL(10,2))-CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2))) AS DECIMAL(10,2)) END AS  maxcha,CASE WHEN ff.minlimit='' THEN sum(ff.concertqty) ELSE  CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2)))-CAST(ISNULL(ff.minlimit,'0.00') AS DECIMAL(10,2)) AS DECIMAL(10,2)) END AS  mincha,");
            strSql.Append(@" ff.minlimit,ff.BillDate,ff.LoginID,ff.LoginName,ff.BTypeID_   , ");
            strSql.Append(@" ff.fullname bfullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName,ff.pfullname,ff.KTypeID_, ");
            strSql.Append(@" unitname,ff.Comment  " + @"from (  " + @"select  " + @"limit.maxqty  as maxlimit," + @"case WHEN ");
            // The quantity is converted toward the alarm setting's unit: default limit unit with a
            // default stock unit keeps PDAQty, default limit unit with another stock unit
            // multiplies by that unit's rate, and a non-default limit unit with a default stock
            // unit divides by the limit unit's rate (1 if null). Every other case keeps PDAQty.
            strSql.Append(@" limit.IsDefault='1' THEN  case WHEN wu.IsDefault='1' then  sum(c.PDAQty ) ");
            strSql.Append(@"                 else  sum(c.PDAQty*wu.unitrate) END   else   case WHEN wu.IsDefault='1' then  sum(CAST(c.PDAQty AS DECIMAL(10,2))/CAST(ISNULL(limit.unitrate,'1') AS DECIMAL(10,2))) ");
            strSql.Append(@" else  sum(c.PDAQty) END  end as  concertqty,  " + @"limit.minqty  as minlimit," + @"    ");
            strSql.Append(@"  bx.BillDate,bx.ETypeID_ LoginID,employee.fullname LoginName,bx.BTypeID_,btype. fullname, c.PTypeID_, ");
            strSql.Append(@" ptype.UserCode usercode,stock.UserCode sUserCode, stock.FullName sFullName,    ptype.FullName pfullname, ");
            strSql.Append(@"  c.KTypeID_,CASE WHEN isnull(limit.unitname,'')='' THEN C.UintName ELSE  limit.unitname END AS unitname,c.comment,sum(c.PDAQty) qty from belrator_cusstock bx left join(    ");
            strSql.Append(@" select billNumberID," + @" PTypeID_,KTypeID_,UintName,PDAQty,comment from belrator_cusstock_List" + @"    )c  ");
            strSql.Append(@" on bx.billNumberID=c.BillNumberID  left join employee on employee.typeId=bx.ETypeID_ left join   ");
            strSql.Append(@" btype on bx.BTypeID_=btype.typeId left join ptype on c.PTypeID_=ptype.typeId    left join stock  ");
            // The limit subquery joins each customer's active alarm rows (deleted='0', isstop='0')
            // with their unit, and it matches stock lines on both product and customer.
            strSql.Append(@"  on stock.typeId=bx.KTypeID_   left join (" + @"select list.billnumberid,billindex.btypeid, " + @"list.ptypeid, ");
            strSql.Append(@" list.unitid,list.unitname,u.IsDefault,u.UnitRate, list.max  maxqty,list.min minqty from  ");
            strSql.Append(@" Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join  ");
            strSql.Append(@" Belrator_PTypeUnits u on u.PTypeID_=list.ptypeid and u.UnitID_=list.unitid  where list.billnumberid =  ");
            strSql.Append(@"  billindex.billnumberid and list.deleted='0' and list.isstop='0')limit on limit.ptypeid=c.PTypeID_  ");
            strSql.Append(@" and bx.BTypeID_=limit.btypeid left join Belrator_PTypeUnits wu on wu.ptypeid_=c.PTypeID_ and ");
            // Only stock bills with BillTypeID 520 are read, and the optional date, customer and
            // employee filters are ANDed after it.
            strSql.Append(@"  wu.unitname=c.UintName  where bx.BillTypeID='520'     " + strWhere);
            strSql.Append(@"    group by  bx.BillDate,c.PTypeID_    ,c.KTypeID_,limit.unitname, ");
            strSql.Append(@"  stock.UserCode,ptype.UserCode,stock.FullName , c.UintName,  c.comment,ptype.FullName,bx.ETypeID_, ");
            strSql.Append(@"  employee.FullName ,bx.BTypeID_,btype.fullname,limit.maxqty,limit.minqty,limit.UnitRate,wu.unitrate ,  ");
            strSql.Append(@"  limit.IsDefault,limit.IsDefault,wu.IsDefault)ff group by ff.maxlimit,ff.minlimit,ff.BillDate, ");
            strSql.Append(@"  ff.LoginID,ff.LoginName,ff.BTypeID_  ,ff.fullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName, ");
            strSql.Append(@"  ff.pfullname,ff.KTypeID_,unitname,ff.Comment,ff.qty  order by ff.BillDate,ff.BTypeID_  desc ");
            StringBuilder dtsql = new StringBuilder();
            // The report rows go into a Guid-named work table so they can be counted and then
            // paged; its columns are all nvarchar(150), so numbers and dates are kept as text.
            string tableName = "recorSQ_" + Guid.NewGuid().ToString("N");

            string SecondString = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DBName).sqltoname(SecondString, 0) == "1")
            {  //判断表是否存在
                //先删除表
                dtsql = new StringBuilder();
                dtsql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(dtsql.ToString());
            }
            dtsql = new StringBuilder();
            dtsql.Append(" CREATE TABLE " + tableName + "( ");
            // id holds the newid() value generated for each result row, which gives the paging
            // step a unique key.
            dtsql.Append(" [id] [nvarchar](150),");
            dtsql.Append(" [qty] [nvarchar](150),");
            dtsql.Append(" [maxlimit] [nvarchar](150),");
            dtsql.Append(" [maxcha] [nvarchar](150),");
            dtsql.Append(" [MINcha] [nvarchar](150),");
            dtsql.Append(" [minlimit] [nvarchar](150),");
            dtsql.Append(" [BillDate] [nvarchar](150),");
            dtsql.Append(" [LoginID] [nvarchar](150),");
            dtsql.Append(" [LoginName] [nvarchar](150),");
            dtsql.Append(" [BTypeID_] [nvarchar](150),");
            dtsql.Append(" [Bfullname] [nvarchar](150),");
            dtsql.Append(" [PTypeID_] [nvarchar](150),");
            dtsql.Append(" [usercode] [nvarchar](150),");
            dtsql.Append(" [sUserCode] [nvarchar](150),");
            dtsql.Append(" [sFullName] [nvarchar](150),");
            dtsql.Append(" [pfullname] [nvarchar](150),");
            dtsql.Append(" [KTypeID_] [nvarchar](150),");
            dtsql.Append(" [unitname] [nvarchar](150),");
            dtsql.Append(" [comment] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(dtsql.ToString());

            // The whole aggregate query is inserted into the work table in one statement; the
            // insert list maps its columns by position, so maxcha and mincha land in maxcha and
            // MINcha.
            string sql = "insert into " + tableName + @"(id,qty,maxlimit,maxcha,MINcha,minlimit,BillDate,LoginID,LoginName
                           ,BTypeID_,Bfullname,PTypeID_,usercode,sUserCode,sFullName,pfullname,KTypeID_,unitname,comment)  " + strSql.ToString();

            SQLDBManger.getDbHelper(DBName).Query(sql);

            string cout = "select count(id) from " + tableName + ";";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(cout).Tables[0];

            // count is the total number of report rows in the work table, read before the page is
            // taken.
            count = int.Parse(dt.Rows[0][0].ToString());

            // The page is the TOP pageSize rows whose id is not among the first page ids, so page
            // counts rows to skip, as in the other paged methods.
            cout = " select top " + pageSize + " id,qty,maxlimit,maxcha,MINcha,minlimit,BillDate,LoginID,LoginName" +
                " ,BTypeID_,Bfullname,PTypeID_,usercode,sUserCode,sFullName,pfullname,KTypeID_,unitname,comment from " + tableName + " where id " +
                " not in( " + " select top " + page + " id from " + tableName + "  );";

            try
            {
                dt = SQLDBManger.getDbHelper(DBName).Query(cout.ToString()).Tables[0];
            }
            finally
            {
                // The work table is dropped once the page is read, even if that read throws, and
                // dt is returned after the drop.
                SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            }
            return dt;
        }

        /// <summary>
        /// 根据typeid查询
        /// </summary>
        /// <param name="typeId">产品Id</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            // Returns the matching product's row, or an empty table if no product has that typeid.
            string strSql = "SELECT typeId,ParId,UserCode,FullName,Standard,Type FROM ptype WHERE typeid='" + SqlText(typeId) + "' ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 删除产品报警设置中Max、Min、Unitid为空的数据
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            // Clears list rows in which max, min or unit is empty, which includes the blank rows
            // that GetCusPtypeAlarmSet adds for new products; true means at least one row was
            // deleted.
            string strDel = "DELETE FROM Belrator_CusPtypeAlarmSetting_list  WHERE Max='' OR min ='' OR unitid=''";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strDel) > 0;
        }

        /// <summary>
        /// 获取产品报警设置
        /// </summary>
        /// <param name="btypeid"></param>
        /// <param name="ptypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {
            // Each customer is expected to have one active alarm-setting header, and only the
            // first returned row's billnumberid is used.
            string strBill = "select * from Belrator_CusPtypeAlarmSetting where btypeid='" + SqlText(btypeid) + "' and deleted!='1'";
            DataTable dtBill = SQLDBManger.getDbHelper(DBName).Query(strBill).Tables[0];
            string BillNumberID = string.Empty;
            if (dtBill.Rows.Count > 0)//如果有单据继续执行之前的逻辑
            {
                BillNumberID = dtBill.Rows[0]["billnumberid"].ToString();
            }
            else//没有单据自动填制一张
            {

                // With no header for the customer, one is inserted under a new id from GenerateId
                // with deleted and isstop set to 0, so the list rows added below have a header to
                // belong to.
                BillNumberID = GenerateId();
                strBill = " insert into Belrator_CusPtypeAlarmSetting(BillNumberID,Btypeid,deleted,isstop) values('" + SqlText(BillNumberID) + "','" + SqlText(btypeid) + "','0','0') ";
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strBill);

            }

            string wherecusbtypeid = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                wherecusbtypeid = " and billindex.btypeid='" + SqlText(btypeid) + "'  ";
            }

            string strWhere = string.Empty;
            string sql = string.Empty;
            DataTable dt = new DataTable();
            // Without a product selection the method only reads: it returns the customer's active
            // alarm list rows joined to product details, ordered by product id.
            if (string.IsNullOrEmpty(ptypeid))
            {
                sql = string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.UserCode,ptype.Standard,ptype.Type,ptype.FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.typeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0' {0} order by list.ptypeid", wherecusbtypeid);

                return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            }
            else
            {
                // ptypeid is a semicolon-separated list whose entries each hold a type id before
                // their first comma; an entry without a comma, including an empty one after a
                // trailing semicolon, makes Substring throw ArgumentOutOfRangeException.
                string[] ptypeids = ptypeid.Split(';');
                for (int i = 0; i < ptypeids.Length; i++)
                {
                    string typeid = ptypeids[i].Substring(0, ptypeids[i].IndexOf(','));
                    // The id 00000 selects every leaf product (soncount 0) rather than a prefix.
                    if (typeid == "00000")
                    {
                        strWhere += string.Format(i == 0 ? "  p.soncount ={0}" : "  or  p.soncount ={0}", 0);
                    }
                    else
                    {
                        if (i == 0)
                        {
                            // Any other id matches the leaf products whose typeId starts with it;
                            // since AND binds tighter than OR, 001,x;002,y becomes p.typeId like
                            // '001%' and p.soncount='0' or p.typeId like '002%' and
                            // p.soncount='0'.
                            strWhere += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", SqlText(typeid));
                        }
                        else
                        {
                            strWhere += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", SqlText(typeid));
                        }
                    }
                }
                // The OR chain is wrapped in parentheses so the NOT IN filter applies to all of
                // it, and products already in any list row under this customer's headers, deleted
                // or not, are skipped.
                string handleSql = string.Format(@"select DISTINCT p.Comment as comment,p.FullName as funllname,UserCode,ParId,P.typeId as typeid
                                        from  ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId 
                                        where ({0} ) and  p.typeId  NOT IN (SELECT Ptypeid FROM Belrator_CusPtypeAlarmSetting a, Belrator_CusPtypeAlarmSetting_list b
                                                 WHERE a.BillNumberID=b.BillNumberID AND  Btypeid='{1}' )", strWhere, SqlText(btypeid));
                DataTable handTable = SQLDBManger.getDbHelper(DBName).Query(handleSql).Tables[0];
                if (handTable.Rows.Count > 0)
                {
                    string insertSql = string.Empty;
                    for (int j = 0; j < handTable.Rows.Count; j++)
                    {
                        // Each new product gets a list row under the customer's header with empty
                        // unit, max and min, ready to be filled in through the settings screen.
                        insertSql += " insert into Belrator_CusPtypeAlarmSetting_list(BillNumberID,Ptypeid,unitid,unitname,Max,min,deleted,isstop) values('" + SqlText(BillNumberID) + "','" + SqlText(handTable.Rows[j]["typeid"].ToString()) + "','','','','','0','0') ";
                    }
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertSql);
                }

                // After the inserts, the same read as the branch without a product selection
                // returns the full active list, including the rows just added.
                sql = string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.UserCode,ptype.Standard,ptype.Type,ptype.FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.typeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0' {0} order by list.ptypeid", wherecusbtypeid);

                return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            }

        }
    }
}
