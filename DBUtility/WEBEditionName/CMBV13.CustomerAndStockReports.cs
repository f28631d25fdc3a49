/*
 * Builds and runs SQL Server queries for trade types, customer lists, communication records,
 * customer cards, workbench modules, snapshot images, holiday dates and stock-alarm reports, each
 * against the database named by DBName through SQLDBManger.getDbHelper. Every filter value is
 * concatenated into the SQL text after SqlSafe doubles its single quotes. The paged lists return
 * one page and report the total separately through a ref count filled by a second COUNT query. The
 * pivot and stock reports work in a per-call table named with a fresh GUID: create it, fill it,
 * read it, then drop it, all on separate helper calls.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class CMBV13 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlSafe(string value)
        {
            // Doubling each single quote keeps a value inside the '...' literal it is placed in,
            // so O'Neil becomes O''Neil; null passes through as null, which string.Format and
            // concatenation then render as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        #region  行业类型相关
        /// <summary>
        /// 新增行业类型
        /// </summary>
        public override bool AddTrade(string tradeName, string DBName)
        {
            // Looks up an existing row by exact name first, so a soft-deleted type is revived
            // instead of being inserted a second time.
            string sqlSelect = string.Format("select Nub,TypeName,deleted,isstop from Belrator_IndustryType where TypeName='{0}'", SqlSafe(tradeName));
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sqlSelect).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first matching row is examined; a name that exists and is not deleted
                // returns false as a duplicate.
                if (dt.Rows[0]["deleted"].ToString() == "1")
                {
                    // Restores the row by its Nub key taken from the lookup, and success means the
                    // helper reported at least one affected row.
                    string sqlUpate = string.Format("update Belrator_IndustryType set deleted=0 where Nub='{0}'", dt.Rows[0]["Nub"]);
                    if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlUpate) <= 0)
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
                    // The name is already active, so nothing is written and the caller gets false.
                    return false;
                }

            }
            else
            {
                // Positional insert with no column list: it relies on the table having exactly the
                // name column followed by two flag columns, set here to 0 and 0.
                string sqlInsert = string.Format("insert into Belrator_IndustryType values('{0}',0,0)", SqlSafe(tradeName)); //添加行业类型
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlInsert) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region 客户资料相关

        #region 查询 客户列表

        /// <summary>
        ///查询客户列表
        /// </summary>
        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            // Each non-empty filter appends an " and ..." clause after the fixed "where 1=1", so
            // any combination of filters, including none, yields valid SQL.
            string sqlTxt = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                sqlTxt += string.Format(" and  m.LoginID='{0}'", SqlSafe(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                sqlTxt += string.Format(" and m.CustomName = '{0}' ", SqlSafe(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                sqlTxt += string.Format("  and  t.nub='{0}' ", SqlSafe(nub));
            }

            // Here page is a zero-based row offset, not a page number: page=20 and pageSize=10
            // select nid 21 through 30. Rows are numbered by m.nub, so page order is stable only
            // while that ordering is.
            string sqlSelect = string.Format(@"select * from (
                                            select  ROW_NUMBER() over(order by m.nub) nid,m.BillNumberID,m.LoginID,
		                                            m.LoginName,m.CustomID,m.CustomName,
		                                            m.tel,m.address,m.Person,t.nub,
		                                            t.typename,m.longitude,m.latitude  
                                            from Belrator_MyCustomerNetwork m   left join   Belrator_IndustryType t on m.typeid=t.nub 
                                                     where 1=1   {2}
                                       ) n 
                                            where n.nid between {0} and {1} order by n.nid  asc ", page + 1, page + pageSize, sqlTxt);
            // Uses the same join and filter text as the page query, so count matches the full
            // filtered result, not the page.
            string sqlCount = @" select count(*) from Belrator_MyCustomerNetwork m left join   Belrator_IndustryType t on m.typeid=t.nub where 1=1 " + sqlTxt ;
            DataTable dtcount = SQLDBManger.getDbHelper(DBName).Query(sqlCount).Tables[0];
            // The count query is run first and always returns one row, so Rows[0][0] exists even
            // when nothing matches.
            count = int.Parse(dtcount.Rows[0][0].ToString());

            return SQLDBManger.getDbHelper(DBName).Query(sqlSelect).Tables[0];
        }

        #endregion

        #region 导出excel
        /// <summary>
        /// 导出excel
        /// </summary>
        public override DataTable GetExcelData(string loginId, string cusname, string nub,string DBName)
        {
            string sqlTxt = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                sqlTxt += string.Format(" and  m.LoginID='{0}'", SqlSafe(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                // Keyword alternatives checked case-insensitively against the customer name before
                // it is used in a LIKE pattern.
                string str = @"select|insert|delete|from|count\(|drop table|update|truncate|asc\(|mid\(|char\(|xp_cmdshell|exec master|netlocalgroup administrators|:|net user|""";
                string str2 = @"[;|/|\(|\)|\[|\]|}|{|%|\@|*|!|']";
                // If either pattern matches, the method returns an empty DataTable with no columns
                // rather than running any query.
                if (System.Text.RegularExpressions.Regex.IsMatch(cusname, str, System.Text.RegularExpressions.RegexOptions.IgnoreCase) || System.Text.RegularExpressions.Regex.IsMatch(cusname, str2))
                {
                    return new DataTable();
                }
                else
                {
                    // Unlike GetData, this export matches the name as a substring, so "ABC" finds
                    // "XABCY".
                    sqlTxt += string.Format(" and m.CustomName like '%{0}%' ", SqlSafe(cusname));
                }
            }
            if (!string.IsNullOrEmpty(nub))
            {
                sqlTxt += string.Format("  and  t.nub='{0}' ", SqlSafe(nub));
            }
            // Same columns and joins as GetData but without the row-range wrapper, so every
            // matching row is returned for export.
            string sqlSelect = string.Format(@"select  ROW_NUMBER() over(order by m.nub) nid,m.BillNumberID,m.LoginID,
		                                            m.LoginName,m.CustomID,m.CustomName,
		                                            m.tel,m.address,m.Person,t.nub,
		                                            t.typename,m.longitude,m.latitude  
                                            from Belrator_MyCustomerNetwork m   left join   Belrator_IndustryType t on m.typeid=t.nub 
                                                     where 1=1   {0} ", sqlTxt);
            return SQLDBManger.getDbHelper(DBName).Query(sqlSelect).Tables[0];

        }
        #endregion
        /// <summary>
        /// 客户简称
        /// </summary>
        public override DataTable GetCusName(string DBName)
        {
            // Pairs are grouped by CustomID and CustomName, while the first returned column is
            // CustomName under the alias CustomID.
            string sqlSelect = @" select DISTINCT CustomName CustomID,CustomName from Belrator_MyCustomerNetwork group by CustomID,CustomName ";
            return SQLDBManger.getDbHelper(DBName).Query(sqlSelect).Tables[0];
        }
        #endregion

        #region 沟通记录相关

        /// <summary>
        /// 查询沟通记录
        /// </summary>
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string sqlTxt = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                sqlTxt += string.Format(" and  m.LoginID='{0}'", SqlSafe(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                sqlTxt += string.Format(" and m.CustomName like '%{0}%' ", SqlSafe(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                sqlTxt += string.Format("  and  m.Typeid='{0}' ", SqlSafe(nub));
            }

            // The count joins communications to customers on login, phone and name together, with
            // the filters applied to the customer side.
            string sqlCount = "select count(*) from Belrator_MyCustomerCommunicate c,Belrator_MyCustomerNetwork  m  where c.LoginID=m.LoginID and c.tel=m.tel and c.CustomName=m.CustomName " + sqlTxt;
            DataTable dtcount = SQLDBManger.getDbHelper(DBName).Query(sqlCount).Tables[0];
            count = int.Parse(dtcount.Rows[0][0].ToString());

            // TOP/NOT IN paging: page is a skip count of rows ordered by date, so page=20,
            // pageSize=10 returns the 21st to 30th records. The same filter text sqlTxt fills {2}
            // in both the outer query and the subquery so that both see the same rows.
            string sqlSelect = string.Format(@"select TOP {0} c.Date,c.Content,m.CustomID from  
			                            Belrator_MyCustomerCommunicate c left join Belrator_MyCustomerNetwork m on c.LoginID=m.LoginID and c.CustomName=m.CustomName and c.tel=m.tel
	                                where 1=1 {2}
	                                AND c.Nub NOT IN (select TOP {1} c.Nub from  Belrator_MyCustomerCommunicate c left join Belrator_MyCustomerNetwork m on c.LoginID=m.LoginID 
	                                and c.CustomName=m.CustomName and c.tel=m.tel where 1=1 {2} order by c.date)
	                                order by c.date", pageSize, page, sqlTxt);

            return SQLDBManger.getDbHelper(DBName).Query(sqlSelect).Tables[0];
        }


        #endregion

        #region 查询 客情提示单

        /// <summary>
        /// 客情提示单列表
        /// </summary>
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            string sqlTxt = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                sqlTxt += " and bill.btypeid='" + SqlSafe(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                sqlTxt += " and bill.loginid='" + SqlSafe(loginid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                // Casting to date drops the time part, so an end date covers every time on that
                // day and the range is inclusive at both ends.
                sqlTxt += " and CAST(bill.date as date)>='" + SqlSafe(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                sqlTxt += " and CAST(bill.date as date)<='" + SqlSafe(enddate) + "' ";
            }
            // page is the number of bills to skip by date descending; the inner subquery filters
            // the bill table alone, which works because every clause in sqlTxt refers only to bill
            // columns.
            string sqlSelect = string.Format(@"select top {0} billnumberid,bill.btypeid, date,bill.loginid,bill.loginname,bill.comment,btype.fullname bfullname,btype.UserCode,employee.fullname efullname 
                                              from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid  where 1=1
                                              and billnumberid not in (select top {1} billnumberid from Belrator_BtypeCardBillindex bill where 1=1  {2} order by date desc) {2} order by bill.date desc", pageSize, page, sqlTxt);
            // Counts bills matching the same filters; the left joins do not remove bills, so this
            // equals the unpaged row total when each bill joins to at most one btype and one
            // employee.
            string sqlCount = @"select count(billnumberid) from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid where 1=1" + sqlTxt;
            DataTable dtcount = SQLDBManger.getDbHelper(DBName).Query(sqlCount).Tables[0];
            count = int.Parse(dtcount.Rows[0][0].ToString());
            return SQLDBManger.getDbHelper(DBName).Query(sqlSelect).Tables[0];
        }

        #region   客情卡统计表
        /// <summary>
        ///  客情卡统计表
        /// </summary>
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // A GUID in the table name gives each call its own work table, so concurrent reports
            // do not overwrite each other's rows.
            string tableName = "BtypeCardCount_" + Guid.NewGuid().ToString("N");
            string sqlstr = "Select Count(*) From sysobjects where name='" + tableName + "'"; //判断临时表是否存在
            // Drops a leftover table of the same name if sysobjects reports one; the helper's
            // result is compared with the text "1".
            if (SQLDBManger.getDbHelper(DBName).sqltoname(sqlstr, 0) == "1")
            {
                strSql = new System.Text.StringBuilder();
                strSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            }
            strSql = new System.Text.StringBuilder();
            // Num is an identity key; Btypeid, Ptypename and Qty receive one row per bill line
            // copied by the insert below.
            strSql.Append(" CREATE TABLE " + tableName + "( ");
            strSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strSql.Append(" [Btypeid] [nvarchar](1500),");
            strSql.Append(" [Ptypename] [nvarchar](1500),");
            strSql.Append(" [Qty] [float] );");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());

            // contion is appended unchanged after the join condition, so the caller must pass SQL
            // beginning with "and" that uses the aliases billindex and list.
            string sqlselectInsert = " insert into " + tableName + " (btypeid,Ptypename,Qty) select btypeid,ptypename,qty from  Belrator_BtypeCardBillindex billindex,Belrator_BtypeCardBillindex_list list   where billindex.billnumberid=list.billnumberid   " + contion;
            SQLDBManger.getDbHelper(DBName).ExecuteSql(sqlselectInsert);
            string queryTitle = "select * from " + tableName;
            // dtTitle receives the raw rows of the work table, which callers can use to learn the
            // product names that become columns.
            dtTitle = SQLDBManger.getDbHelper(DBName).Query(queryTitle).Tables[0];
            strSql = new System.Text.StringBuilder();
            strSql.Append("    declare @sql varchar(8000); ");
            // Starts a dynamic statement whose fixed columns are customer name, TelAndAddress,
            // Person and Area, each under a Chinese display alias.
            strSql.Append("   SET @sql='select btype.fullname 客户名称,  TelAndAddress 地址,Person 联系人 ,Area 电话 '  ");
            // Appends one column per distinct product name: max(case Ptypename when 'name' then
            // QTY else 0 end) AS [name]. Quotes in the name are doubled and ] becomes ]], so a
            // product A]B yields the column [A]]B].
            strSql.Append("   SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' ");
            strSql.Append("   from(SELECT DISTINCT Ptypename FROM " + tableName + ") a ");
            // Each customer's rows collapse to one line through the GROUP BY; customers with an
            // empty name or deleted<>'0' are left out. The inner quotes are doubled because this
            // text sits inside the @sql literal.
            strSql.Append("   SET @sql=@sql+' from " + tableName + " left join  btype on btype.typeid=" + tableName + ".Btypeid   where 1=1   and btype.fullname!=''''   and btype.deleted=''0''  group by btype.fullname , TelAndAddress ,Person  ,Area          ' ");
            strSql.Append("  exec(@sql); ");
            // The declare, build and exec all travel in one batch so @sql stays in scope; the
            // result is the pivot table from exec.
            DataTable stat = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            // The work table is dropped only after the pivot has been read into memory.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return stat;
        }
        #endregion

        /// <summary>
        /// 导出excel(客情卡信息)
        /// </summary>
        public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
        {
            string sqlTxt = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                sqlTxt += " and bill.btypeid='" + SqlSafe(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                sqlTxt += " and bill.loginid='" + SqlSafe(loginid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                sqlTxt += " and CAST(bill.date as date)>='" + SqlSafe(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                sqlTxt += " and CAST(bill.date as date)<='" + SqlSafe(enddate) + "' ";
            }
            // Same filters as GetCustomerCard but unpaged; the row number Nid follows date
            // descending, which is also the final order.
            string sqlSelect = string.Format(@"select * from (     
                            select ROW_NUMBER()over(order by date desc)Nid,billnumberid,bill.btypeid,date,
		                            bill.loginid,bill.loginname,bill.comment,btype.fullname bfullname,
		                            btype.UserCode,employee.fullname efullname 
                            from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid 
                            where 1=1 {0}
                        ) t   order by t.date desc", sqlTxt);
            return SQLDBManger.getDbHelper(DBName).Query(sqlSelect).Tables[0];
        }

        /// <summary>
        /// 编辑展开客户卡中所选商品明细
        /// </summary>
        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName)
        {
            // Pages by skipping the first page ptypeid values of this bill, so page is a skip
            // count. If a product appears twice in one bill, every line with that ptypeid is
            // excluded together.
            string sqlselect = " select top " + pageSize + " ptypename,ptypeid,qty,comment from   Belrator_BtypeCardBillindex_list  where ptypeid not in (select top " + page + " ptypeid from Belrator_BtypeCardBillindex_list where Billnumberid = '" + SqlSafe(billnumberid) + "') and  Billnumberid ='" + SqlSafe(billnumberid) + "' ";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sqlselect).Tables[0];
            // Counts every line of the bill, not distinct products, and fills the ref count after
            // the page is read.
            string sqlCount = "select count(billnumberid) from Belrator_BtypeCardBillindex_list where Billnumberid ='" + SqlSafe(billnumberid) + "' ";
            DataTable dtcount = SQLDBManger.getDbHelper(DBName).Query(sqlCount).Tables[0];
            count = int.Parse(dtcount.Rows[0][0].ToString());
            return dt;
        }

        #region   客户卡订货记录统计

        /// <summary>
        ///  客户卡订货记录统计
        /// </summary>
        public override DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName)
        {
            string contion = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                contion += "  and  billindex.btypeid='" + SqlSafe(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                contion += "  and  billindex.loginid='" + SqlSafe(loginid) + "' ";
            }
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Same per-call GUID work-table pattern as GetCustomerCardStat, filled here from the
            // btypeid and loginid filters built above.
            string tableName = "BtypeCardCount_" + Guid.NewGuid().ToString("N");
            string sqlstr = "Select Count(*) From sysobjects where name='" + tableName + "'"; //判断临时表是否存在
            if (SQLDBManger.getDbHelper(DBName).sqltoname(sqlstr, 0) == "1")
            {
                strSql = new System.Text.StringBuilder();
                strSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());
            }
            strSql = new System.Text.StringBuilder();
            strSql.Append(" CREATE TABLE " + tableName + "( ");
            strSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strSql.Append(" [Btypeid] [nvarchar](1500),");
            strSql.Append(" [Ptypename] [nvarchar](1500),");
            strSql.Append(" [Qty] [float]  );");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSql.ToString());

            // Copies every bill line for the chosen customer and login into the work table; the
            // three columns feed the pivot below.
            string sqlselectInsert = " insert into " + tableName + " (btypeid,Ptypename,Qty) select btypeid,ptypename,qty from  Belrator_BtypeCardBillindex billindex,Belrator_BtypeCardBillindex_list list   where billindex.billnumberid=list.billnumberid   " + contion;
            SQLDBManger.getDbHelper(DBName).ExecuteSql(sqlselectInsert);

            strSql = new System.Text.StringBuilder();
            strSql.Append("    declare @sql varchar(8000); ");
            // This SET gives @sql its first value.
            strSql.Append("   SET @sql='select top " + pageSize + " btype.usercode 客户编号, btype.fullname 客户名称,  Address 地址,Person 联系人 ,Tel 电话 '  ");
            // Assigning @sql again replaces the text from the previous SET, so the columns that
            // reach the query are usercode, fullname, TelAndAddress, LinkMan1 and Tel1.
            strSql.Append("   SET @sql='select top " + pageSize + " btype.usercode 客户编号,btype.fullname 客户名称, TelAndAddress 地址,LinkMan1 联系人 ,Tel1 电话 '  ");
            // Adds one pivot column per distinct product name, escaped as in GetCustomerCardStat.
            strSql.Append("   SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' ");
            strSql.Append("   from(SELECT DISTINCT Ptypename FROM " + tableName + ") a ");
            strSql.Append("   SET @sql=@sql+' from " + tableName + " left join  btype on btype.typeid=" + tableName + ".Btypeid   where 1=1 ");
            // pIndex is one-based: pageSize=10, pIndex=3 skips the first 20 customer names, and
            // pIndex=1 yields "top 0", which skips nothing.
            strSql.Append("   and  btype.fullname not in (select top " + pageSize * (pIndex - 1) + " btype.fullname from " + tableName + " left join  ");
            strSql.Append("   btype on btype.typeid=" + tableName + ".Btypeid where    btype.fullname!=''''   and btype.deleted=''0''  ");
            strSql.Append("   group by btype.fullname , TelAndAddress ,TelAndAddress  ,Tel1,LinkMan1,btype.usercode   ) ");
            // The outer filters and GROUP BY mirror those in the NOT IN subquery, so the skipped
            // names come from the same set of customers the page draws from.
            strSql.Append("   and btype.fullname!=''''        and btype.deleted=''0''  group by btype.fullname   ,TelAndAddress ,TelAndAddress  ,Tel1,LinkMan1,btype.usercode       ' ");
            strSql.Append("  exec(@sql); ");
            // An unpaged copy of the pivot, with the same grouping columns minus usercode, used
            // only to count customers.
            string sql = @"    declare @sql varchar(8000); 
                          SET @sql='select btype.fullname 客户名称, TelAndAddress 地址,LinkMan1 联系人 ,Tel1 电话 ' 
                        SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' 
                          from(SELECT DISTINCT Ptypename FROM " + tableName + @") a 
                         SET @sql=@sql+' from " + tableName + @" left join  btype on btype.typeid=" + tableName + @".Btypeid   where 1=1 and btype.fullname!=''''        
                        and btype.deleted=''0''  group by btype.fullname   ,TelAndAddress ,LinkMan1  ,Tel1      ' 
                        exec(@sql);";
            // Must run before the drop at the end, since both this query and the paged one read
            // the work table.
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            // recordCount is the number of grouped customer rows in the full pivot, not the number
            // of bill lines.
            recordCount = dt.Rows.Count;
            // dt is replaced by the requested page; the unpaged table served only for the count.
            dt = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
            // Drops the work table after both result sets have been read.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return dt;
        }
        #endregion
        #endregion

        #region 工作台相关

        /// <summary>
        /// 查询 工作台模块列表
        /// </summary>
        public override DataTable GetTableSet(string DBName)
        {
            // Only visible modules are listed, in ascending sort order.
            string sqlSelect = @"select * from Belrator_WorkBenchBill where isHide=0 order by sort";
            return SQLDBManger.getDbHelper(DBName).Query(sqlSelect).Tables[0];
        }


        /// <summary>
        /// 获取工作台模块显示顺序
        /// </summary>
        public override DataTable GetTableSetAll(string DbName)
        {
            // Same as GetTableSet but includes hidden modules, for the settings screen.
            string sqlSelect = @"select * from Belrator_WorkBenchBill  order by sort";
            return SQLDBManger.getDbHelper(DbName).Query(sqlSelect).Tables[0];
        }

        /// <summary>
        /// 保存工作台模块的显示顺序
        /// </summary>
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            if (!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Numon) && !string.IsNullOrEmpty(Sorton))
            {
                // Moves the two modules past each other: with Sort=5 and Sorton=4 the first module
                // gets 4 and the other gets 5. Convert.ToInt32 throws if either sort value is not
                // a number.
                string sql = string.Format("update Belrator_WorkBenchBill set Sort={0} where Num='{1}';", Convert.ToInt32(Sort) - 1, SqlSafe(Num));
                sql += string.Format("update Belrator_WorkBenchBill set Sort={0} where Num='{1}';", Convert.ToInt32(Sorton) + 1, SqlSafe(Numon));
                // Both updates go in one batch, and success means more than one row in total was
                // reported changed.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 1)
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
        /// 保存工作台模块的显示与隐藏
        /// </summary>
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            // Sets isHide by module name, so every row sharing that BillName is updated.
            string sqlUpdate = string.Format("update Belrator_WorkBenchBill set isHide='{0}' where BillName='{1}'", SqlSafe(isHide), SqlSafe(BillName));

            // False means no module carries that name.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlUpdate) <= 0)
            {
                return false;
            }
            return true;
        }

        #region 查看快照图片

        /// <summary>
        /// 查看快照图片
        /// </summary>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string sqlTxt = string.Empty;
            if (!string.IsNullOrEmpty(typeName))
            {
                // An optional image-type filter narrows the result to one type name.
                sqlTxt = " and t.typename='" + SqlSafe(typeName) + "' ";
            }

            // Backslash paths in imgin are turned into forward slashes and returned twice, as src
            // and thumb; alt holds the image type name and pid the list row key. Rows whose
            // deleted flag is '1' are left out.
            string sqlSelect = " select distinct  REPLACE(imgin,'\\\\','/')  as src, REPLACE(imgin,'\\\\','/')  as thumb,  t.Typename as alt,l.num as pid  \r\n                            FROM Belrator_UpLoadImage_list l \r\n                            left join Belrator_UpLoadImage u on  \r\n                            u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid \r\n                            left join Belrator_user s on s.LoginID=u.etypeid where l.deleted!='1' and l.BillId = '" + SqlSafe(Billid) + "' " + sqlTxt + "  order by l.num ";
            return SQLDBManger.getDbHelper(DBName).Query(sqlSelect).Tables[0];
        }

        #endregion

        #region 工作日管理
        /// <summary>
        /// 保存设置的工作日与非工作日
        /// </summary>
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            // Removing any existing row for the same date and type first makes saving the same day
            // twice leave a single record.
            string sql = "  delete from  belrator_userkaoqindate where KaoqinDate='" + SqlSafe(KaoqinDate) + "' and type='" + SqlSafe(type) + "' ; ";
            // xiwamaxtime records the server's local time of the save, formatted as yyyy-MM-dd
            // HH:mm:ss.
            sql += "  insert into belrator_userkaoqindate(KaoqinDate ,type,xiwamaxtime)    values('" + SqlSafe(KaoqinDate) + "','" + SqlSafe(type) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ";
            // Returns the helper's result for the combined delete and insert batch.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }


        /// <summary>
        /// 获取设置的工作日与非工作日
        /// </summary>
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // Type 2 is shown as a statutory holiday and every other type as a special working
            // day; all rows are returned.
            string sql = @"  select KaoqinDate, CASE WHEN Type=2 THEN '法定节假日' ELSE '特殊工作日' END Type,Num from  belrator_userkaoqindate ";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 删除设置的工作日与非工作日
        /// </summary>
        public override int DelHolidayData(string num, string DBName)
        {
            // Deletes the one holiday record whose num matches.
            string sql = @" delete from  belrator_userkaoqindate where num ='" + SqlSafe(num) + "' ";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }
        #endregion 工作日管理


        #region 预警库存统计表
        /// <summary>
        /// 预警库存统计表
        /// </summary>
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            // Builds the date, customer and employee filters applied to the stock-count bills.
            string visitTime = "";
            if (!string.IsNullOrEmpty(StartTime))
            {
                visitTime = visitTime + " and  bx.BillDate >='" + SqlSafe(StartTime) + "' ";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                visitTime = visitTime + " and  bx.BillDate  <='" + SqlSafe(EndTime) + "' ";
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                visitTime = visitTime + " and bx.BTypeID_='" + SqlSafe(cusid) + "' ";
            }
            if (!string.IsNullOrEmpty(empid))
            {
                visitTime = visitTime + " and bx.ETypeID_='" + SqlSafe(empid) + "' ";
            }
            // maxcha is the alarm maximum minus the counted quantity and mincha is the counted
            // quantity minus the minimum; when a limit is an empty string the counted sum is
            // returned instead. Example: max 50, counted 36 gives maxcha 14.
            strSql.Append("      select  newid() id,sum(ff.concertqty) qty,ff.maxlimit,CASE WHEN ff.maxlimit='' THEN sum(ff.concertqty) ELSE  CAST(ISNULL(ff.maxlimit,'0.00') AS DECIMAL(10,2))-CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2))) AS DECIMAL(10,2)) END AS  maxcha,CASE WHEN ff.minlimit='' THEN sum(ff.concertqty) ELSE  CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2)))-CAST(ISNULL(ff.minlimit,'0.00') AS DECIMAL(10,2)) AS DECIMAL(10,2)) END AS  mincha,");
            strSql.Append(" ff.minlimit,ff.BillDate,ff.LoginID,ff.LoginName,ff.BTypeID_   , ");
            strSql.Append(" ff.fullname bfullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName,ff.pfullname,ff.KTypeID_, ");
            // concertqty converts the counted PDAQty to the alarm's unit using the flag of the
            // counted unit (wu) and of the alarm unit (limit). Both default: raw sum. Alarm
            // default, count not: multiply by wu.unitrate, so 3 in a unit with rate 12 gives 36.
            // Alarm not default, count default: divide by limit.unitrate, or by 1 if that is null.
            // Both non-default: raw sum.
            strSql.Append(" unitname,ff.Comment  from (  select  limit.maxqty  as maxlimit,case WHEN ");
            strSql.Append(" limit.IsDefault='1' THEN  case WHEN wu.IsDefault='1' then  sum(c.PDAQty ) ");
            strSql.Append("                 else  sum(c.PDAQty*wu.unitrate) END   else   case WHEN wu.IsDefault='1' then  sum(CAST(c.PDAQty AS DECIMAL(10,2))/CAST(ISNULL(limit.unitrate,'1') AS DECIMAL(10,2))) ");
            strSql.Append(" else  sum(c.PDAQty) END  end as  concertqty,  limit.minqty  as minlimit,    ");
            strSql.Append("  bx.BillDate,bx.ETypeID_ LoginID,employee.fullname LoginName,bx.BTypeID_,btype. fullname, c.PTypeID_, ");
            strSql.Append(" ptype.UserCode usercode,stock.UserCode sUserCode, stock.FullName sFullName,    ptype.FullName pfullname, ");
            strSql.Append("  c.KTypeID_,CASE WHEN isnull(limit.unitname,'')='' THEN C.UintName ELSE  limit.unitname END AS unitname,c.comment,sum(c.PDAQty) qty from belrator_cusstock bx left join(    ");
            strSql.Append(" select billNumberID, PTypeID_,KTypeID_,UintName,PDAQty,comment from belrator_cusstock_List    )c  ");
            strSql.Append(" on bx.billNumberID=c.BillNumberID  left join employee on employee.typeId=bx.ETypeID_ left join   ");
            strSql.Append(" btype on bx.BTypeID_=btype.typeId left join ptype on c.PTypeID_=ptype.typeId    left join stock  ");
            strSql.Append("  on stock.typeId=bx.KTypeID_   left join (select list.billnumberid,billindex.btypeid, list.ptypeid, ");
            strSql.Append(" list.unitid,list.unitname,u.IsDefault,u.UnitRate, list.max  maxqty,list.min minqty from  ");
            strSql.Append(" Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join  ");
            strSql.Append(" Belrator_PTypeUnits u on u.PTypeID_=list.ptypeid and u.UnitID_=list.unitid  where list.billnumberid =  ");
            strSql.Append("  billindex.billnumberid and list.deleted='0' and list.isstop='0')limit on limit.ptypeid=c.PTypeID_  ");
            strSql.Append(" and bx.BTypeID_=limit.btypeid left join Belrator_PTypeUnits wu on wu.ptypeid_=c.PTypeID_ and ");
            // Only bills of type 520 are read, with the optional filters appended after it.
            strSql.Append("  wu.unitname=c.UintName  where bx.BillTypeID='520'     " + visitTime);
            strSql.Append("    group by  bx.BillDate,c.PTypeID_    ,c.KTypeID_,limit.unitname, ");
            strSql.Append("  stock.UserCode,ptype.UserCode,stock.FullName , c.UintName,  c.comment,ptype.FullName,bx.ETypeID_, ");
            strSql.Append("  employee.FullName ,bx.BTypeID_,btype.fullname,limit.maxqty,limit.minqty,limit.UnitRate,wu.unitrate ,  ");
            // The outer query merges inner rows that differ only in unit-rate columns and assigns
            // each result row a new GUID id, which the paging below relies on.
            strSql.Append("  limit.IsDefault,limit.IsDefault,wu.IsDefault)ff group by ff.maxlimit,ff.minlimit,ff.BillDate, ");
            strSql.Append("  ff.LoginID,ff.LoginName,ff.BTypeID_  ,ff.fullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName, ");
            strSql.Append("  ff.pfullname,ff.KTypeID_,unitname,ff.Comment,ff.qty order by ff.BillDate,ff.BTypeID_  desc ");
            System.Text.StringBuilder strSqlExists = new System.Text.StringBuilder();
            // A per-call GUID work table holds the whole report so it can be counted and paged.
            string tableName = "recorSQ_" + Guid.NewGuid().ToString("N");
            string sqlstr = "Select Count(*) From sysobjects where name='" + tableName + "'"; //判断临时表是否存在
            if (SQLDBManger.getDbHelper(DBName).sqltoname(sqlstr, 0) == "1")
            {
                strSqlExists = new System.Text.StringBuilder();
                strSqlExists.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlExists.ToString());
            }
            strSqlExists = new System.Text.StringBuilder();
            // Every column is nvarchar(150), so numbers and dates are stored as text in the work
            // table.
            strSqlExists.Append(" CREATE TABLE " + tableName + "( ");
            strSqlExists.Append(" [id] [nvarchar](150),");
            strSqlExists.Append(" [qty] [nvarchar](150),");
            strSqlExists.Append(" [maxlimit] [nvarchar](150),");
            strSqlExists.Append(" [maxcha] [nvarchar](150),");
            strSqlExists.Append(" [MINcha] [nvarchar](150),");
            strSqlExists.Append(" [minlimit] [nvarchar](150),");
            strSqlExists.Append(" [BillDate] [nvarchar](150),");
            strSqlExists.Append(" [LoginID] [nvarchar](150),");
            strSqlExists.Append(" [LoginName] [nvarchar](150),");
            strSqlExists.Append(" [BTypeID_] [nvarchar](150),");
            strSqlExists.Append(" [Bfullname] [nvarchar](150),");
            strSqlExists.Append(" [PTypeID_] [nvarchar](150),");
            strSqlExists.Append(" [usercode] [nvarchar](150),");
            strSqlExists.Append(" [sUserCode] [nvarchar](150),");
            strSqlExists.Append(" [sFullName] [nvarchar](150),");
            strSqlExists.Append(" [pfullname] [nvarchar](150),");
            strSqlExists.Append(" [KTypeID_] [nvarchar](150),");
            strSqlExists.Append(" [unitname] [nvarchar](150),");
            strSqlExists.Append(" [comment] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(strSqlExists.ToString());
            // The report SELECT is prefixed with an insert column list whose order matches the
            // SELECT's columns one for one.
            string selectSql = @"insert into " + tableName + @"(id,qty,maxlimit,maxcha,MINcha,minlimit,BillDate,LoginID,LoginName
                           ,BTypeID_,Bfullname,PTypeID_,usercode,sUserCode,sFullName,pfullname,KTypeID_,unitname,comment)  " + strSql.ToString();
            SQLDBManger.getDbHelper(DBName).Query(selectSql);

            string sel = @"select count(id) from " + tableName + ";";

            DataTable dttemp = SQLDBManger.getDbHelper(DBName).Query(sel).Tables[0];
            // count is the total number of report rows in the work table.
            count = int.Parse(dttemp.Rows[0][0].ToString());

            // page is a skip count: rows whose id is among the first page ids are excluded, then
            // pageSize rows are taken.
            sel = " select top " + pageSize + " id,qty,maxlimit,maxcha,MINcha,minlimit,BillDate,LoginID,LoginName ,BTypeID_,Bfullname,PTypeID_,usercode,sUserCode,sFullName,pfullname,KTypeID_,unitname,comment from " + tableName + " where id  not in(  select top " + page + " id from " + tableName + "  );";
            dttemp = SQLDBManger.getDbHelper(DBName).Query(sel.ToString()).Tables[0];
            // The work table is dropped after the page has been read.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return dttemp;
        }

        /// <summary>
        /// 根据商品id查询商品信息
        /// </summary>
        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            // Returns the matching product row, or an empty table if no typeid matches.
            string strSql = "SELECT typeId,ParId,UserCode,FullName,Standard,Type FROM ptype WHERE typeid='" + SqlSafe(typeId) + "' ";
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 删除预警设置表中多余空字数
        /// </summary>
        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            // Removes alarm setting lines whose Max, min or unitid is an empty string.
            string sql = "DELETE FROM Belrator_CusPtypeAlarmSetting_list  WHERE Max='' OR min ='' OR unitid=''";
            // True only if at least one line was removed; a table with no empty settings returns
            // false.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion

        #endregion
    }
}
