/*
 * Reads and writes SQL Server tables for customer networks, communication history, customer card
 * bills, workbench page settings, images, holiday dates and per-customer product stock, returning
 * DataTables or success flags. Every method gets its connection helper from
 * SQLDBManger.getDbHelper(DBName), so the same code serves whichever database name the caller
 * passes. Optional filters are added as " and ..." fragments to queries that start with "where
 * 1=1", and text values go through SafeSql before being placed inside quoted literals. Paged
 * methods run a separate count query into a ref parameter, then fetch one page. The statistics and
 * stock methods create, fill, read and drop a uniquely named work table.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 数据访问类:Customer
    /// </summary>
    public partial class QPTopV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubles each single quote so the value stays inside the surrounding '...' literal,
            // e.g. O'Neil becomes O''Neil; null is returned unchanged. Other characters, including
            // LIKE wildcards % and _, pass through as they are.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Adds an industry type by name, or revives it if a soft-deleted row with that name
        /// exists. Returns true only when an update or insert reports at least one affected row;
        /// returns false when an active row with the name already exists.
        /// </summary>
        public override bool AddTrade(string tradeName, string DBName)
        {
            //判断存储数据库中是否含有同名的TypeName

            string Sql = string.Format(@"select Nub,TypeName,deleted,isstop from Belrator_IndustryType where TypeName='{0}'", SafeSql(tradeName));
            DataTable dtable = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(Sql).Tables[0];
            if ((dtable != null) && (dtable.Rows.Count > 0))
            {
                // Only the first matching row is examined; its deleted flag is compared as text,
                // so only the value "1" counts as deleted.
                if (dtable.Rows[0]["deleted"].ToString() == "1")
                {

                    // Revives the existing row by its Nub key instead of inserting a second row
                    // with the same TypeName.
                    string SGsql = string.Format(@"update Belrator_IndustryType set deleted=0 where Nub='{0}'", dtable.Rows[0]["Nub"]);
                    if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SGsql) > 0)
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
                    // A matching row that is not marked deleted is treated as a duplicate, and
                    // nothing is written.
                    return false;
                }
            }
            // The three values are positional, so they must match the table's column order: the
            // name followed by two zero flags.
            string sql = string.Format(@"insert into Belrator_IndustryType values('{0}',0,0)", SafeSql(tradeName));
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }


        /// <summary>
        /// Returns one page of customer-network rows joined to their industry type, and sets count
        /// to the total number of matches. page is a row offset, not a page number: page = 20 and
        /// pageSize = 10 return nid 21 through 30.
        /// </summary>
        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            // Filters build up here as " and ..." fragments; the same text is reused in both the
            // count and the data query so the two stay consistent.
            string tcIn = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                tcIn = tcIn + @" and  m.LoginID='" + SafeSql(loginId) + @"'";
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                // Customer name is matched exactly here, while GetExcelData and GetContent match
                // it with LIKE.
                tcIn = tcIn + @" and m.CustomName = '" + SafeSql(cusname) + @"' ";
            }
            if (!string.IsNullOrEmpty(nub))
            {
                tcIn = tcIn + @"  and  t.nub='" + SafeSql(nub) + @"' ";
            }

            // ROW_NUMBER is ordered by m.nub, so pages follow customer-network key order; with
            // page = 0 the range is 1 through pageSize.
            string sqlgetdata = string.Format(@"select * from (
                                            select  ROW_NUMBER() over(order by m.nub) nid,m.BillNumberID,m.LoginID,
		                                            m.LoginName,m.CustomID,m.CustomName,
		                                            m.tel,m.address,m.Person,t.nub,
		                                            t.typename,m.longitude,m.latitude  
                                            from Belrator_MyCustomerNetwork m   left join   Belrator_IndustryType t on m.typeid=t.nub 
                                                     where 1=1   {2}
                                       ) n 
                                            where n.nid between {0} and {1} order by n.nid  asc ", page + 1, page + pageSize, tcIn);

            // The count uses the same left join and filter text as the data query, so count is the
            // number of rows the pages split up.
            string sqlgetcount = " select count(*) from Belrator_MyCustomerNetwork m left join   Belrator_IndustryType t on m.typeid=t.nub where 1=1 " + tcIn;

            DataTable countTab = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlgetcount).Tables[0];

            // Parses the single scalar from the first row; a non-numeric value makes int.Parse
            // throw.
            count = int.Parse(countTab.Rows[0][0].ToString());

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlgetdata).Tables[0];
        }

        /// <summary>
        /// EXCEL列表
        /// </summary>
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            // Uses the same joins and filters as GetData, but without paging, for export; the
            // customer name filter is a substring LIKE match, not an equality test.
            string tcIn = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                tcIn = tcIn + @" and  m.LoginID='" + SafeSql(loginId) + @"'";
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                tcIn = tcIn + @" and m.CustomName like '%" + SafeSql(cusname) + @"%' ";
            }
            if (!string.IsNullOrEmpty(nub))
            {
                tcIn = tcIn + @"  and  t.nub='" + SafeSql(nub) + @"' ";
            }

            string sqlgetdata = string.Format(@"select  ROW_NUMBER() over(order by m.nub) nid,m.BillNumberID,m.LoginID,
		                                            m.LoginName,m.CustomID,m.CustomName,
		                                            m.tel,m.address,m.Person,t.nub,
		                                            t.typename,m.longitude,m.latitude  
                                            from Belrator_MyCustomerNetwork m   left join   Belrator_IndustryType t on m.typeid=t.nub 
                                                     where 1=1   {0} ", tcIn);

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlgetdata).Tables[0];
        }

        /// <summary>
        /// 获取客户名称
        /// </summary>
        public override DataTable GetCusName(string DBName)
        {
            // The first column reads CustomName under the alias CustomID, so both returned columns
            // carry the customer name, one row per distinct CustomID/CustomName pair.
            string sql = " select DISTINCT CustomName CustomID,CustomName from Belrator_MyCustomerNetwork group by CustomID,CustomName ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 获取历史沟通数据
        /// </summary>
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            // Returns a page of communication records (date, content, customer id) for customers
            // matching the filters, ordered by date ascending, and sets count to the number of
            // matches.
            string tcIn = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                tcIn = tcIn + @" and  m.LoginID='" + SafeSql(loginId) + @"'";
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                tcIn = tcIn + @" and m.CustomName like '%" + SafeSql(cusname) + @"%' ";
            }
            if (!string.IsNullOrEmpty(nub))
            {
                // The type filter here applies to m.Typeid directly, as there is no join to the
                // industry type table in these queries.
                tcIn = tcIn + @"  and  m.Typeid='" + SafeSql(nub) + @"' ";
            }
            // Counting uses an inner join on LoginID, tel and CustomName, so communication rows
            // without a matching network row are not counted.
            string sqlgetcount = @"select count(*) from Belrator_MyCustomerCommunicate c,Belrator_MyCustomerNetwork  m  where c.LoginID=m.LoginID and c.tel=m.tel and c.CustomName=m.CustomName " + tcIn;

            DataTable countTab = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlgetcount).Tables[0];

            count = int.Parse(countTab.Rows[0][0].ToString());

            // Offset paging: the NOT IN subquery collects the first page rows by date under the
            // same filters, and TOP pageSize takes the next ones. page = 20 and pageSize = 10 skip
            // 20 records and return records 21 through 30.
            string SqlgetData = string.Format(@"select TOP {0} c.Date,c.Content,m.CustomID from  
			                            Belrator_MyCustomerCommunicate c left join Belrator_MyCustomerNetwork m on c.LoginID=m.LoginID and c.CustomName=m.CustomName and c.tel=m.tel
	                                where 1=1 {2}
	                                AND c.Nub NOT IN (select TOP {1} c.Nub from  Belrator_MyCustomerCommunicate c left join Belrator_MyCustomerNetwork m on c.LoginID=m.LoginID 
	                                and c.CustomName=m.CustomName and c.tel=m.tel where 1=1 {2} order by c.date)
	                                order by c.date", pageSize, page, tcIn);


            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(SqlgetData).Tables[0];
        }
        /// <summary>
        /// 获取卡片不带统计
        /// </summary>
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            // Lists customer card bills with customer and employee names, newest first, one page
            // at a time, and sets count to the total number of matches. Every filter uses only
            // bill.* columns, so the same Condition also works in the un-joined subquery.
            string Condition = "";
            //判断传输过来的值,如果不为空则添加到Condition里
            if (!string.IsNullOrEmpty(btypeid))
            {
                Condition = Condition + " and bill.btypeid='" + SafeSql(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                Condition = Condition + " and bill.loginid='" + SafeSql(loginid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                // Casting the bill date to date compares whole days, so a bill at any time on
                // enddate still meets the <= test.
                Condition = Condition + " and CAST(bill.date as date)>='" + SafeSql(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                Condition = Condition + " and CAST(bill.date as date)<='" + SafeSql(enddate) + "' ";
            }
            //根据查询条件执行搜索代码
            string querysql = string.Format(@"select top {0} billnumberid,bill.btypeid, date,bill.loginid,bill.loginname,bill.comment,btype.fullname bfullname,btype.UserCode,employee.fullname efullname 
                                              from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid  where 1=1
                                              and billnumberid not in (select top {1} billnumberid from Belrator_BtypeCardBillindex bill where 1=1  {2} order by date desc) {2} order by bill.date desc", pageSize, page, Condition);


            // Counts with the same joins and Condition as the page query; count(billnumberid)
            // skips rows whose billnumberid is null.
            string sqlcount = "select count(billnumberid) from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid where 1=1" + Condition;
            DataTable countTab = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcount).Tables[0];

            count = int.Parse(countTab.Rows[0][0].ToString());
            // The page query returns pageSize bills after skipping the first page bills in
            // date-descending order; page is a row offset, as in GetData.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(querysql).Tables[0];
        }

        /// <summary>
        /// 获取客户专项卡统计
        /// </summary>
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            //查询表与条件
            StringBuilder strSql = new StringBuilder();
            // A fresh GUID in "N" format (32 hex digits with no dashes) makes the work table name
            // unique, so concurrent calls do not share or drop each other's table.
            string cardCountTable = "BtypeCardCount_" + Guid.NewGuid().ToString("N");
            // Looks the name up in sysobjects; a leftover table with this name is dropped before
            // it is created again.
            string sqlselect = "Select Count(*) From sysobjects where name='" + cardCountTable + "'";
            //判断存储表中是否存在此表,如果存在则删除
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(sqlselect, 0) == "1")
            {
                strSql = new StringBuilder();
                strSql.Append(@" drop table " + cardCountTable + ";");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            }

            //创建存储表
            strSql = new StringBuilder();
            // Num is an identity key; the other columns hold customer id, product name and
            // quantity, as in the insert below.
            strSql.Append(" CREATE TABLE " + cardCountTable + "( ");
            strSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strSql.Append(" [Btypeid] [nvarchar](1500),");
            strSql.Append(" [Ptypename] [nvarchar](1500),");
            strSql.Append(" [Qty] [float] );");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());

            //将查询出的数据插入到存储表中
            string inserCardCount = @" insert into " + cardCountTable + @" (btypeid,Ptypename,Qty) select btypeid,ptypename,qty from  Belrator_BtypeCardBillindex billindex,Belrator_BtypeCardBillindex_list list   where billindex.billnumberid=list.billnumberid   " + contion;
            // Copies every bill line that matches the caller's condition into the work table;
            // later steps read only from this copy.
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(inserCardCount);

            //查询列名
            string getCardCountTitle = @"select * from " + cardCountTable;
            // dtTitle gets every work-table row (Num, Btypeid, Ptypename, Qty); the caller can
            // read the distinct product names from it for column headers.
            dtTitle = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(getCardCountTitle).Tables[0];


            //查询条件
            strSql = new StringBuilder();
            // The pivot statement is assembled in this T-SQL variable and run with exec; its whole
            // text, including one column per product, has to fit in varchar(8000).
            strSql.Append("    declare @sql varchar(8000); ");
            strSql.Append(@"   SET @sql='select btype.fullname 客户名称, TelAndAddress 地址,LinkMan1 联系人 ,Tel1 电话 '  ");
            // SELECT @sql=@sql+... runs once per distinct Ptypename and adds one max(case ...)
            // column. Quotes in the name are doubled for the literal, and ] becomes ]] for the
            // bracketed alias. Names A and B add ",max(case Ptypename when 'A' then QTY else 0
            // end)[A]" and a matching column for B.
            strSql.Append("   SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' ");
            strSql.Append("   from(SELECT DISTINCT Ptypename FROM " + cardCountTable + ") a ");
            // Inside this T-SQL literal, '''' becomes '' and ''0'' becomes '0' in the executed
            // text. So rows are kept only when btype.fullname is not empty and btype.deleted is
            // '0', then grouped per customer name and contact fields.
            strSql.Append(@"   SET @sql=@sql+' from " + cardCountTable + " left join  btype on btype.typeid=" + cardCountTable + @".Btypeid   where 1=1 and btype.fullname!=''''        and btype.deleted=''0''  group by btype.fullname   ,TelAndAddress ,LinkMan1  ,Tel1      ' ");
            strSql.Append("  exec(@sql); ");


            DataTable statTable = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            // The work table is dropped after the pivot result is read; the DataTable already
            // holds the data.
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + cardCountTable + ";");
            return statTable;
        }


        /// <summary>
        /// Excel列表
        /// </summary>
        public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
        {
            // Export version of GetCustomerCard: same filters and joins, with no paging. Nid
            // numbers the rows newest first, and the outer query keeps that date-descending order.
            string Condition = "";
            //判断传输过来的值,如果不为空则添加到Condition里
            if (!string.IsNullOrEmpty(btypeid))
            {
                Condition = Condition + " and bill.btypeid='" + SafeSql(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                Condition = Condition + " and bill.loginid='" + SafeSql(loginid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                Condition = Condition + " and CAST(bill.date as date)>='" + SafeSql(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                Condition = Condition + " and CAST(bill.date as date)<='" + SafeSql(enddate) + "' ";
            }
            //根据查询条件执行搜索代码
            string querysql = string.Format(@"select * from (     
                            select ROW_NUMBER()over(order by date desc)Nid,billnumberid,bill.btypeid,date,
		                            bill.loginid,bill.loginname,bill.comment,btype.fullname bfullname,
		                            btype.UserCode,employee.fullname efullname 
                            from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid 
                            where 1=1 {0}
                        ) t   order by t.date desc", Condition);

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(querysql).Tables[0];
        }

        /// <summary>
        /// 获取卡片详情
        /// </summary>
        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName)
        {
            // Returns pageSize line items of one card bill after skipping the first page ptypeid
            // values of that bill. page is an offset, so page = 0 returns the first pageSize
            // lines.
            string querysql = @" select top " + pageSize + @" ptypename,ptypeid,qty,comment from   Belrator_BtypeCardBillindex_list  where ptypeid not in (select top " + page + @" ptypeid from Belrator_BtypeCardBillindex_list where Billnumberid = '" + SafeSql(billnumberid) + @"') and  Billnumberid ='" + SafeSql(billnumberid) + @"' ";

            DataTable queryTab = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(querysql).Tables[0];

            string sqlcount = "select count(billnumberid) from Belrator_BtypeCardBillindex_list where Billnumberid ='" + SafeSql(billnumberid) + @"' ";
            DataTable countTab = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcount).Tables[0];

            // count is the number of line rows for this bill, regardless of paging.
            count = int.Parse(countTab.Rows[0][0].ToString());
            return queryTab;
        }

        /// <summary>
        /// 获取卡片统计
        /// </summary>
        public override DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName)
        {
            // Paged version of the customer-by-product pivot for one customer and/or login. pIndex
            // is a 1-based page number, unlike the offset used elsewhere, and recordCount is set
            // to the number of customer rows in the unpaged pivot.
            string contion = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                // The first filter assigns and the second appends, so either one, both or neither
                // may be present.
                contion = "  and  billindex.btypeid='" + SafeSql(btypeid) + @"' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                contion += "  and  billindex.loginid='" + SafeSql(loginid) + @"' ";
            }
            //查询表与查询条件
            StringBuilder strSql = new StringBuilder();
            // Same unique work-table scheme as GetCustomerCardStat: check, create, fill, pivot,
            // then drop.
            string cardCountTable = "BtypeCardCount_" + Guid.NewGuid().ToString("N");
            string sqlselect = "Select Count(*) From sysobjects where name='" + cardCountTable + "'";
            //判断存储表中是否存在此表,如果存在则删除
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(sqlselect, 0) == "1")
            {
                strSql = new StringBuilder();
                strSql.Append(@" drop table " + cardCountTable + ";");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            }

            //创建存储表
            strSql = new StringBuilder();
            strSql.Append(" CREATE TABLE " + cardCountTable + "( ");
            strSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strSql.Append(" [Btypeid] [nvarchar](1500),");
            strSql.Append(" [Ptypename] [nvarchar](1500),");
            strSql.Append(" [Qty] [float]  );");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());

            //将查询出的数据插入到存储表中
            string inserCardCount = @" insert into " + cardCountTable + @" (btypeid,Ptypename,Qty) select btypeid,ptypename,qty from  Belrator_BtypeCardBillindex billindex,Belrator_BtypeCardBillindex_list list   where billindex.billnumberid=list.billnumberid   " + contion;
            // The work table holds only lines of bills that match the btypeid/loginid filter, so
            // both the count and the page cover the same data.
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(inserCardCount);

            //查询条件
            strSql = new StringBuilder();
            strSql.Append("    declare @sql varchar(8000); ");
            strSql.Append(@"   SET @sql='select top " + pageSize + @" btype.usercode 客户编号, btype.fullname 客户名称,  Address 地址,Person 联系人 ,Tel 电话 '  ");
            // This assignment replaces the text set on the previous line, so the select list that
            // reaches exec starts with usercode, fullname, TelAndAddress, LinkMan1 and Tel1.
            strSql.Append(@"   SET @sql='select top " + pageSize + @" btype.usercode 客户编号,btype.fullname 客户名称, TelAndAddress 地址,LinkMan1 联系人 ,Tel1 电话 '  ");
            strSql.Append("   SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' ");
            strSql.Append("   from(SELECT DISTINCT Ptypename FROM " + cardCountTable + ") a ");
            strSql.Append(@"   SET @sql=@sql+' from " + cardCountTable + " left join  btype on btype.typeid=" + cardCountTable + @".Btypeid   where 1=1 ");
            // Skips the customer names on earlier pages: pageSize * (pIndex - 1) names, e.g.
            // pageSize 10 and pIndex 3 exclude the top 20. pIndex 1 gives top 0 and excludes
            // nothing.
            strSql.Append(@"   and  btype.fullname not in (select top " + pageSize * (pIndex - 1) + @" btype.fullname from " + cardCountTable + @" left join  ");
            strSql.Append(@"   btype on btype.typeid=" + cardCountTable + @".Btypeid where    btype.fullname!=''''   and btype.deleted=''0''  ");
            strSql.Append(@"   group by btype.fullname , TelAndAddress ,TelAndAddress  ,Tel1,LinkMan1,btype.usercode   ) ");
            strSql.Append(@"   and btype.fullname!=''''        and btype.deleted=''0''  group by btype.fullname   ,TelAndAddress ,TelAndAddress  ,Tel1,LinkMan1,btype.usercode       ' ");
            strSql.Append("  exec(@sql); ");

            //用于查询总数
            string sqlcount = @"    declare @sql varchar(8000); 
                          SET @sql='select btype.fullname 客户名称, TelAndAddress 地址,LinkMan1 联系人 ,Tel1 电话 ' 
                        SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' 
                          from(SELECT DISTINCT Ptypename FROM " + cardCountTable + @") a 
                         SET @sql=@sql+' from " + cardCountTable + " left join  btype on btype.typeid=" + cardCountTable + @".Btypeid   where 1=1 and btype.fullname!=''''        
                        and btype.deleted=''0''  group by btype.fullname   ,TelAndAddress ,LinkMan1  ,Tel1      ' 
                        exec(@sql);";



            // The unpaged pivot runs only so its rows can be counted: recordCount is the number of
            // grouped customer rows, not a SQL count(*).
            DataTable countTab = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlcount).Tables[0];
            recordCount = countTab.Rows.Count;
            DataTable pageTable = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            // The work table is dropped only after both the count and the page queries have read
            // it.
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + cardCountTable + ";");
            return pageTable;
        }

        /// <summary>
        /// 获取页面配置列表
        /// </summary>
        public override DataTable GetTableSet(string DBName)
        {
            // Only rows with isHide = 0, in ascending sort order; GetTableSetAll returns every
            // row.
            string sql = @"select * from Belrator_WorkBenchBill where isHide=0 order by sort";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 获取所有页面配置列表
        /// </summary>
        public override DataTable GetTableSetAll(string DbName)
        {
            string sql = @"select * from Belrator_WorkBenchBill  order by sort";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 页面设置排序
        /// </summary>
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // Moves two workbench entries by setting Num's sort to Sort - 1 and Numon's sort to
            // Sorton + 1. For adjacent entries (Sort 5, Sorton 4) this swaps them to 4 and 5. All
            // four arguments must be non-empty, and the sort values must parse as integers, or
            // Convert.ToInt32 throws.
            if (!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Numon) && !string.IsNullOrEmpty(Sorton))
            {
                string sql = string.Format(@"update Belrator_WorkBenchBill set Sort={0} where Num='{1}';", Convert.ToInt32(Sort) - 1, SafeSql(Num));
                sql += string.Format(@"update Belrator_WorkBenchBill set Sort={0} where Num='{1}';", Convert.ToInt32(Sorton) + 1, SafeSql(Numon));
                // Both updates go in one batch; a reported count of 1 or 0 means at least one row
                // was not found, so only 2 or more returns true.
                if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 更新设置是否隐藏
        /// </summary>
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            // Returns true when at least one row with this BillName was updated; an unknown
            // BillName returns false.
            string sql = string.Format(@"update Belrator_WorkBenchBill set isHide='{0}' where BillName='{1}'", SafeSql(isHide), SafeSql(BillName));
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }

        }



        /// <summary>
        /// Lists the non-deleted images of one bill as src/thumb/alt/pid rows, optionally limited
        /// to one image type name, ordered by line number.
        /// </summary>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string sqlTyp = string.Empty;
            if (!string.IsNullOrEmpty(typeName))
            {
                sqlTyp = " and t.typename='" + SafeSql(typeName) + @"' ";
            }
            // The C# string is verbatim, so SQL receives the two-backslash sequence as the search
            // text for REPLACE. src and thumb carry the same rewritten path, and alt is the image
            // type name.
            string sql = @" select distinct  REPLACE(imgin,'\\','/')  as src,   REPLACE(imgin,'\\','/')  as thumb,  t.Typename as alt,l.num as pid  
                            FROM Belrator_UpLoadImage_list l 
                            left join Belrator_UpLoadImage u on  
                            u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid 
                            left join Belrator_user s on s.LoginID=u.etypeid where l.deleted!='1' and l.BillId = '" + SafeSql(Billid) + "' " + sqlTyp + "  order by l.num ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }




        /// <summary>
        /// 保存假期数据
        /// </summary>
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            // Delete then insert in one batch, so each KaoqinDate/type pair ends up with exactly
            // one row. xiwamaxtime is stamped with the web server's local time in yyyy-MM-dd
            // HH:mm:ss. The result is the affected-row figure the helper returns for the whole
            // batch.
            string strSql = @"  delete from  belrator_userkaoqindate where KaoqinDate='" + SafeSql(KaoqinDate) + "' and type='" + SafeSql(type) + "' ; ";

            strSql += "  insert into belrator_userkaoqindate(KaoqinDate ,type,xiwamaxtime)    values('" + SafeSql(KaoqinDate) + "','" + SafeSql(type) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ";

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        /// <summary>
        /// 获取假期列表
        /// </summary>
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // Returns every holiday row; Type 2 maps to one label and any other value to the
            // second, so callers get text instead of the code.
            string strSql = @"  select KaoqinDate, CASE WHEN Type=2 THEN '法定节假日' ELSE '特殊工作日' END Type,Num from  belrator_userkaoqindate ";

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 删除节假日设置
        /// </summary>
        public override int DelHolidayData(string num, string DBName)
        {
            // Deletes by the num key returned from GetHolidayList; returns the number of rows
            // removed, 0 if none matched.
            string strSql = @" delete from  belrator_userkaoqindate where num ='" + SafeSql(num) + "' ";

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
        }

        /// <summary>
        /// 查询每天按客户配置产品库存
        /// </summary>
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
        {
            // Builds a per-day, per-customer, per-product stock report with alarm limits. All rows
            // go into a work table so they can be counted and then paged with a GUID id. count is
            // the total number of report rows, and page is a row offset.
            StringBuilder strSql = new StringBuilder();
            string masql = "";

            // Dates are compared as given against bx.BillDate; the customer and employee filters
            // match bx.BTypeID_ and bx.ETypeID_.
            if (!string.IsNullOrEmpty(StartTime))
            {
                masql = masql + " and  bx.BillDate >='" + SafeSql(StartTime) + @"' ";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                masql = masql + " and  bx.BillDate  <='" + SafeSql(EndTime) + @"' ";
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                masql = masql + " and bx.BTypeID_='" + SafeSql(cusid) + @"' ";
            }
            if (!string.IsNullOrEmpty(empid))
            {
                masql = masql + " and bx.ETypeID_='" + SafeSql(empid) + @"' ";
            }
            // maxcha is headroom below the maximum and mincha is surplus above the minimum. With
            // maxlimit 100, minlimit 20 and quantity 36, maxcha is 64 and mincha is 16. An empty
            // limit string returns the quantity itself. A missing limit (no setting row) falls to
            // ISNULL and counts as 0.
            strSql.Append(@"      select  newid() id,sum(ff.concertqty) qty,ff.maxlimit,CASE WHEN ff.maxlimit='' THEN sum(ff.concertqty) ELSE  CAST(ISNULL(ff.maxlimit,'0.00') AS DECIMAL(10,2))-CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2))) AS DECIMAL(10,2)) END AS  maxcha,CASE WHEN ff.minlimit='' THEN sum(ff.concertqty) ELSE  CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2)))-CAST(ISNULL(ff.minlimit,'0.00') AS DECIMAL(10,2)) AS DECIMAL(10,2)) END AS  mincha,");
            strSql.Append(@" ff.minlimit,ff.BillDate,ff.LoginID,ff.LoginName,ff.BTypeID_   , ");
            strSql.Append(@" ff.fullname bfullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName,ff.pfullname,ff.KTypeID_, ");
            strSql.Append(@" unitname,ff.Comment  from (  select  limit.maxqty  as maxlimit,case WHEN ");
            // Converts counted quantities into the alarm setting's unit. If the setting uses the
            // default unit, quantities in the default unit are summed as is and others are
            // multiplied by their unitrate (3 boxes at 12 = 36). If the setting uses a non-default
            // unit, default-unit quantities are divided by the setting's unitrate.
            strSql.Append(@" limit.IsDefault='1' THEN  case WHEN wu.IsDefault='1' then  sum(c.PDAQty ) ");
            strSql.Append(@"                 else  sum(c.PDAQty*wu.unitrate) END   else   case WHEN wu.IsDefault='1' then  sum(CAST(c.PDAQty AS DECIMAL(10,2))/CAST(ISNULL(limit.unitrate,'1') AS DECIMAL(10,2))) ");
            strSql.Append(@" else  sum(c.PDAQty) END  end as  concertqty,  limit.minqty  as minlimit,    ");
            strSql.Append(@"  bx.BillDate,bx.ETypeID_ LoginID,employee.fullname LoginName,bx.BTypeID_,btype. fullname, c.PTypeID_, ");
            strSql.Append(@" ptype.UserCode usercode,stock.UserCode sUserCode, stock.FullName sFullName,    ptype.FullName pfullname, ");
            // The unit shown is the alarm setting's unit name when one is set, otherwise the unit
            // name recorded on the stock line.
            strSql.Append(@"  c.KTypeID_,CASE WHEN isnull(limit.unitname,'')='' THEN C.UintName ELSE  limit.unitname END AS unitname,c.comment,sum(c.PDAQty) qty from belrator_cusstock bx left join(    ");
            strSql.Append(@" select billNumberID, PTypeID_,KTypeID_,UintName,PDAQty,comment from belrator_cusstock_List    )c  ");
            strSql.Append(@" on bx.billNumberID=c.BillNumberID  left join employee on employee.typeId=bx.ETypeID_ left join   ");
            strSql.Append(@" btype on bx.BTypeID_=btype.typeId left join ptype on c.PTypeID_=ptype.typeId    left join stock  ");
            strSql.Append(@"  on stock.typeId=bx.KTypeID_   left join (select list.billnumberid,billindex.btypeid, list.ptypeid, ");
            strSql.Append(@" list.unitid,list.unitname,u.IsDefault,u.UnitRate, list.max  maxqty,list.min minqty from  ");
            strSql.Append(@" Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join  ");
            strSql.Append(@" Belrator_PTypeUnits u on u.PTypeID_=list.ptypeid and u.UnitID_=list.unitid  where list.billnumberid =  ");
            // Only alarm-setting lines with deleted = '0' and isstop = '0' are joined, and they
            // must match both the product and the customer of the stock bill.
            strSql.Append(@"  billindex.billnumberid and list.deleted='0' and list.isstop='0')limit on limit.ptypeid=c.PTypeID_  ");
            strSql.Append(@" and bx.BTypeID_=limit.btypeid left join Belrator_PTypeUnits wu on wu.ptypeid_=c.PTypeID_ and ");
            // Only stock bills with BillTypeID '520' are read; the optional filters follow.
            strSql.Append(@"  wu.unitname=c.UintName  where bx.BillTypeID='520' " + masql);
            strSql.Append(@"    group by  bx.BillDate,c.PTypeID_    ,c.KTypeID_,limit.unitname, ");
            strSql.Append(@"  stock.UserCode,ptype.UserCode,stock.FullName , c.UintName,  c.comment,ptype.FullName,bx.ETypeID_, ");
            strSql.Append(@"  employee.FullName ,bx.BTypeID_,btype.fullname,limit.maxqty,limit.minqty,limit.UnitRate,wu.unitrate ,  ");
            strSql.Append(@"  limit.IsDefault,limit.IsDefault,wu.IsDefault)ff group by ff.maxlimit,ff.minlimit,ff.BillDate, ");
            strSql.Append(@"  ff.LoginID,ff.LoginName,ff.BTypeID_  ,ff.fullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName, ");
            strSql.Append(@"  ff.pfullname,ff.KTypeID_,unitname,ff.Comment,ff.qty order by ff.BillDate,ff.BTypeID_  desc ");


            System.Text.StringBuilder strSqlOne = new System.Text.StringBuilder();
            // A unique work-table name per call, so concurrent reports do not share rows.
            string stockTable = "recorSQ_" + Guid.NewGuid().ToString("N");
            string sqlselect = "Select Count(*) From sysobjects where name='" + stockTable + "'";
            //判断存储表中是否存在此表,如果存在则删除
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(sqlselect, 0) == "1")
            {
                strSqlOne = new System.Text.StringBuilder();
                strSqlOne.Append(@" drop table " + stockTable + ";");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlOne.ToString());
            }
            strSqlOne = new System.Text.StringBuilder();
            // Every column is nvarchar(150), so numbers and dates are stored as text and BillDate
            // sorts as a string in the paging query.
            strSqlOne.Append(" CREATE TABLE " + stockTable + "( ");
            strSqlOne.Append(" [id] [nvarchar](150),");
            strSqlOne.Append(" [qty] [nvarchar](150),");
            strSqlOne.Append(" [maxlimit] [nvarchar](150),");
            strSqlOne.Append(" [maxcha] [nvarchar](150),");
            strSqlOne.Append(" [MINcha] [nvarchar](150),");
            strSqlOne.Append(" [minlimit] [nvarchar](150),");
            strSqlOne.Append(" [BillDate] [nvarchar](150),");
            strSqlOne.Append(" [LoginID] [nvarchar](150),");
            strSqlOne.Append(" [LoginName] [nvarchar](150),");
            strSqlOne.Append(" [BTypeID_] [nvarchar](150),");
            strSqlOne.Append(" [Bfullname] [nvarchar](150),");
            strSqlOne.Append(" [PTypeID_] [nvarchar](150),");
            strSqlOne.Append(" [usercode] [nvarchar](150),");
            strSqlOne.Append(" [sUserCode] [nvarchar](150),");
            strSqlOne.Append(" [sFullName] [nvarchar](150),");
            strSqlOne.Append(" [pfullname] [nvarchar](150),");
            strSqlOne.Append(" [KTypeID_] [nvarchar](150),");
            strSqlOne.Append(" [unitname] [nvarchar](150),");
            strSqlOne.Append(" [comment] [nvarchar](150));");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlOne.ToString());

            // The column list follows the select order of the report query (id, qty, maxlimit,
            // maxcha, mincha, minlimit, ...); reordering either one misplaces values.
            string SqlOne = @"insert into " + stockTable + @"(id,qty,maxlimit,maxcha,MINcha,minlimit,BillDate,LoginID,LoginName
                           ,BTypeID_,Bfullname,PTypeID_,usercode,sUserCode,sFullName,pfullname,KTypeID_,unitname,comment)  " + strSql.ToString();
            // Runs the insert through Query; the returned set is not used, only the side effect of
            // filling the work table.
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(SqlOne);
            string getCount = @"select count(id) from " + stockTable + ";";
            DataTable countTab = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(getCount).Tables[0];
            // count is the number of report rows, taken from the work table after the insert.
            count = int.Parse(countTab.Rows[0][0].ToString());
            // Offset paging over the work table: the first page ids in BillDate, BTypeID_ desc, id
            // order are excluded and the next pageSize are returned. The id tiebreak keeps that
            // order stable between the two TOP queries.
            getCount = @" select top " + pageSize + @" id,qty,maxlimit,maxcha,MINcha,minlimit,BillDate,LoginID,LoginName ,BTypeID_,Bfullname,PTypeID_,usercode,sUserCode,sFullName,pfullname,KTypeID_,unitname,comment from " + stockTable + @" where id  not in(  select top " + page + @" id from " + stockTable + @" order by BillDate,BTypeID_ desc,id ) order by BillDate,BTypeID_ desc,id;";

            DataTable pageTable = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(getCount).Tables[0];
            // The work table is dropped after the page has been read into pageTable.
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + stockTable + ";");
            return pageTable;

        }

        /// <summary>
        /// 通过产品编号查询产品
        /// </summary>
        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            // Returns the product with this typeid only when it is not deleted; an empty table
            // means no active match.
            string sql = @"SELECT typeId,ParId,UserCode,FullName,Standard,Type FROM ptype WHERE deleted=0 and typeid='" + SafeSql(typeId) + "' ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 删除产品库存设置
        /// </summary>
        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            // Removes alarm-setting lines whose Max, min or unitid is an empty string; NULL values
            // do not match = '' and are kept. Returns true if any row was deleted.
            string sql = @"DELETE FROM Belrator_CusPtypeAlarmSetting_list  WHERE Max='' OR min ='' OR unitid=''";

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
    }
}
