/*
 * Data-access methods for customer, card-bill, workbench, image, holiday and stock-alarm data,
 * each run against the database that SQLDBManger.getDbHelper(DBName) returns and each built as SQL
 * text with single quotes doubled in inserted values. Paged readers run a separate count query
 * into a ref parameter, then take TOP pageSize rows while excluding, with NOT IN, a TOP-N set from
 * the same filter. The pivot reports stage rows in a uniquely named table and build a dynamic
 * statement in @sql that has one column per distinct Ptypename, execute it, and then drop the
 * table. GetCusPtypeAlarmSet creates empty alarm lines that DelPtypeAlarmSetNull later removes.
 */
using System;
using System.Data;
using System.Web;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;

using System.Security.Cryptography;
using Model;
using DBUtility.DBManager;

using System.Drawing.Imaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace DBUtility.WEBEditionName
{
    public partial class PELTEZA : BaseWEBEditionName
    {
        /// <summary>
        /// Returns every matching customer-network row with no paging, numbered 1, 2, 3… in nid by
        /// m.nub order; the nub filter tests the joined industry type's nub.
        /// </summary>
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            // Collects " and …" fragments that are appended after "where 1=1", so an empty string
            // means no filter at all.
            string params12 = "";

            if (!string.IsNullOrEmpty(loginId))
            {
                // Doubling quotes keeps the value inside its literal, e.g. O'Neil becomes O''Neil.
                params12 += string.Format(" and  m.LoginID='{0}'", loginId.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(cusname))
            {
                // The entries are regex alternatives joined with "|" and matched without regard to
                // case; "\\(" stands for a literal parenthesis and "\\b" marks word boundaries, so
                // "a or b" matches but "Florida" does not.
                string[] keys = new[] { "select", "insert", "delete", "from", "count\\(" ,"drop table", "update", "truncate", "asc\\(", "mid\\(", "char\\(", "xp_cmdshell", "exec master", "netlocalgroup administrators", ":", "net user", "\"", "\\bor\\b", "\\band\\b"};//进行sql注入关键词过滤 
                // A single character class, so any one listed character matches, e.g. ';', '%',
                // '(', '*' or an apostrophe. Because the apostrophe is in the class, a name that
                // contains one never reaches the like clause.
                string[] exceptKeys = new[] { "[;|/|\\(|\\)|\\[|\\]|}|{|%|\\@|*|!|']"};//进行sql注入符号过滤 
                // A match on either pattern ends the method early, without querying the database.
                if (Regex.IsMatch(cusname, @"" + String.Join("|", keys), RegexOptions.IgnoreCase) || Regex.IsMatch(cusname, @"" + String.Join("|", exceptKeys)))
                {
                    // The returned table has no columns and no rows.
                    return new DataTable();
                }
                // The '%…%' pattern matches the text anywhere in CustomName, e.g. "Lee" also
                // matches "Bleeker".
                params12 += string.Format(" and m.CustomName like '%{0}%' ", cusname.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(nub))
            {
                // The industry type is left-joined, so setting this filter drops customers that
                // have no matching type row, because their t.nub is null.
                params12 += string.Format("  and  t.nub='{0}' ", nub.Replace("'", "''"));
            }


            // The left join keeps customers with no industry type, and their typename comes back
            // null.
            string maxSql = string.Format(@"select  ROW_NUMBER() over(order by m.nub) nid,m.BillNumberID,m.LoginID,
		                                            m.LoginName,m.CustomID,m.CustomName,
		                                            m.tel,m.address,m.Person,t.nub,
		                                            t.typename,m.longitude,m.latitude  
                                            from Belrator_MyCustomerNetwork m   left join   Belrator_IndustryType t on m.typeid=t.nub 
                                                     where 1=1   {0} ", params12);

            return SQLDBManger.getDbHelper(DBName).Query(maxSql).Tables[0];
        }


        /// <summary>
        /// Both returned columns hold CustomName, because the first is aliased CustomID. DISTINCT
        /// over those two values leaves one row per name, even where grouping by the real CustomID
        /// made several groups.
        /// </summary>
        public override DataTable GetCusName(string DBName)
        {

            string sql = " select DISTINCT CustomName CustomID,CustomName from Belrator_MyCustomerNetwork group by CustomID,CustomName ";

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Pages communication records for customer-network rows, with count receiving the filtered
        /// total. Here nub is compared with the customer's own m.Typeid.
        /// </summary>
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string params12 = "";//条件字符串
            //登录人判断条件
            if (!string.IsNullOrEmpty(loginId))
            {
                params12 += string.Format(" and  m.LoginID='{0}'", loginId.Replace("'", "''"));
            }
            //客户名称判断条件
            if (!string.IsNullOrEmpty(cusname))
            {
                params12 += string.Format(" and m.CustomName like '%{0}%' ", cusname.Replace("'", "''"));
            }
            //行业类型判断条件
            if (!string.IsNullOrEmpty(nub))
            {
                params12 += string.Format("  and  m.Typeid='{0}' ", nub.Replace("'", "''"));
            }

            // The comma join with three equality conditions counts only communications whose
            // LoginID, tel and CustomName all match a network row.
            string timeSql = "select count(*) from Belrator_MyCustomerCommunicate c,Belrator_MyCustomerNetwork  m  where c.LoginID=m.LoginID and c.tel=m.tel and c.CustomName=m.CustomName  " + params12;

            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(timeSql).Tables[0];
            // The count query returns a single scalar cell, which is parsed into the ref
            // parameter.
            count = int.Parse(dt.Rows[0][0].ToString());

            // {0} is pageSize and {1} is page, so page is the number of date-ordered rows to skip,
            // not a page index: pageSize 20 and page 40 give rows 41–60. When page is 0 the TOP 0
            // subquery is empty and nothing is skipped.
            string maxSql = string.Format(@"select TOP {0} c.Date,c.Content,m.CustomID from  
			                            Belrator_MyCustomerCommunicate c left join Belrator_MyCustomerNetwork m on c.LoginID=m.LoginID and c.CustomName=m.CustomName and c.tel=m.tel
	                                where 1=1 {2}
	                                AND c.Nub NOT IN (select TOP {1} c.Nub from  Belrator_MyCustomerCommunicate c left join Belrator_MyCustomerNetwork m on c.LoginID=m.LoginID 
	                                and c.CustomName=m.CustomName and c.tel=m.tel where 1=1 {2} order by c.date)
	                                order by c.date", pageSize, page, params12);

            return SQLDBManger.getDbHelper(DBName).Query(maxSql).Tables[0];
        }


        /// <summary>
        /// Lists customer card bills newest first, one page at a time, and puts the filtered total
        /// in count. Every filter tests only bill.* columns.
        /// </summary>
        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {

            // One condition string serves the count, the page query and the page query's inner
            // subquery alike.
            string condition = "";
            //供应商id判断条件
            if (!string.IsNullOrEmpty(btypeid))
            {
                condition = condition + " and bill.btypeid='" + btypeid.Replace("'", "''") + "' ";
            }
            //登录人判断条件
            if (!string.IsNullOrEmpty(loginid))
            {
                condition = condition + " and bill.loginid='" + loginid.Replace("'", "''") + "' ";
            }
            //开始日期判断条件
            if (!string.IsNullOrEmpty(begindate))
            {
                // Casting to date compares whole days, so an enddate covers bills at any time on
                // that day.
                condition = condition + " and CAST(bill.date as date)>='" + begindate.Replace("'", "''") + "' ";
            }
            //结束日期判断条件
            if (!string.IsNullOrEmpty(enddate))
            {
                condition = condition + " and CAST(bill.date as date)<='" + enddate.Replace("'", "''") + "' ";
            }

            // {2} appears twice: inside the NOT IN subquery, which reads only the bill table (this
            // works because the filters use bill.* alone), and in the outer where. page rows are
            // skipped in date-descending order.
            string maxSql = string.Format(@"select top {0} billnumberid,bill.btypeid, date,bill.loginid,bill.loginname,bill.comment,btype.fullname bfullname,btype.UserCode,employee.fullname efullname 
                                              from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid  where 1=1
                                              and billnumberid not in (select top {1} billnumberid from Belrator_BtypeCardBillindex bill where 1=1  {2} order by date desc) {2} order by bill.date desc", pageSize, page, condition);
            // Uses the same left joins and condition as the page query; count(billnumberid) counts
            // only non-null ids.
            string timeSql = "select count(billnumberid) from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid where 1=1" + condition;

            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(timeSql).Tables[0];
            count = int.Parse(dt.Rows[0][0].ToString());


            return SQLDBManger.getDbHelper(DBName).Query(maxSql).Tables[0];
        }

        /// <summary>
        /// Builds a customer-by-product pivot of card-bill quantities. contion is appended raw
        /// after the join predicate, so it must start with " and" and may use the billindex and
        /// list aliases. dtTitle receives the staged rows as they were before the pivot.
        /// </summary>
        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            StringBuilder sbSql = new StringBuilder();
            // Format "N" gives 32 hex digits without hyphens, so each call stages into its own
            // table name.
            string tableName = "BtypeCardCount_" + Guid.NewGuid().ToString("N");
            string cSql = "Select Count(*) From sysobjects where name='" + tableName + "'";
            // An existing table is dropped only when the lookup returns the string "1".
            if (SQLDBManger.getDbHelper(DBName).sqltoname(cSql, 0) == "1")
            {
                sbSql = new StringBuilder();
                sbSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(sbSql.ToString());
            }
            sbSql = new StringBuilder();
            //升级之后表名称变更需要重建表
            sbSql.Append(" CREATE TABLE " + tableName + "( ");
            // The identity column gives each staged row its own key, since the same customer and
            // product can repeat.
            sbSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sbSql.Append(" [Btypeid] [nvarchar](1500),");
            sbSql.Append(" [Ptypename] [nvarchar](1500),");
            sbSql.Append(" [Qty] [float] );");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(sbSql.ToString());

            //插入数据
            string insert = " insert into " + tableName + " (btypeid,Ptypename,Qty) select btypeid,ptypename,qty from  Belrator_BtypeCardBillindex billindex,Belrator_BtypeCardBillindex_list list   where billindex.billnumberid=list.billnumberid   " + contion;
            SQLDBManger.getDbHelper(DBName).ExecuteSql(insert);

            string sql = "select * from " + tableName;
            // This read happens after the insert, so dtTitle holds exactly the rows that the pivot
            // will use.
            dtTitle = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

            sbSql = new StringBuilder();
            // Every distinct Ptypename adds one column expression to @sql, which is declared
            // varchar(8000).
            sbSql.Append("    declare @sql varchar(8000); ");
            sbSql.Append("   SET @sql='select btype.fullname 客户名称,  Address 地址,Person 联系人 ,Tel 电话 '  ");
            // Runs once per distinct name and appends text such as ",max(case Ptypename when 'A'
            // then QTY else 0 end)[A]". Quotes are doubled inside the literal and ']' is doubled
            // inside the bracketed name, so Bolt]X becomes [Bolt]]X]. Each cell is the largest
            // single staged QTY for that product, not the sum.
            sbSql.Append("   SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' ");
            sbSql.Append("   from(SELECT DISTINCT Ptypename FROM " + tableName + ") a ");
            // Inside the @sql literal each doubled quote turns into one quote when the statement
            // is executed.
            sbSql.Append("   SET @sql=@sql+' from " + tableName + " left join  btype on btype.typeid=" + tableName + ".Btypeid   where 1=1   and btype.fullname!=''''   ");
            // Grouping by name, address, person and phone gives one output row per customer
            // contact set.
            sbSql.Append("   and btype.deleted=''0'' group by btype.fullname , Address ,Person ,Tel          ' ");
            sbSql.Append("  exec(@sql); ");




            DataTable result = SQLDBManger.getDbHelper(DBName).Query(sbSql.ToString()).Tables[0];
            // The table is dropped only after the result has been read, so it lives only for this
            // call.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return result;
        }

        /// <summary>
        /// Uses the same filters as GetCustomerCard but returns every matching bill newest first,
        /// with no paging or count.
        /// </summary>
        public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
        {
            string condition = "";
            //供应商id判断条件
            if (!string.IsNullOrEmpty(btypeid))
            {
                condition = condition + " and bill.btypeid='" + btypeid.Replace("'", "''") + "' ";
            }
            //登录人判断条件
            if (!string.IsNullOrEmpty(loginid))
            {
                condition = condition + " and bill.loginid='" + loginid.Replace("'", "''") + "' ";
            }
            //开始日期判断条件
            if (!string.IsNullOrEmpty(begindate))
            {
                condition = condition + " and CAST(bill.date as date)>='" + begindate.Replace("'", "''") + "' ";
            }
            //结束日期判断条件
            if (!string.IsNullOrEmpty(enddate))
            {
                condition = condition + " and CAST(bill.date as date)<='" + enddate.Replace("'", "''") + "' ";
            }

            // The derived table t exists only so that the result can be ordered by t.date.
            string maxSql = string.Format(@"select * from (     
                            select billnumberid,bill.btypeid,date,
		                            bill.loginid,bill.loginname,bill.comment,btype.fullname bfullname,
		                            btype.UserCode,employee.fullname efullname 
                            from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid 
                            where 1=1 {0}
                        ) t   order by t.date desc", condition);

            return SQLDBManger.getDbHelper(DBName).Query(maxSql).Tables[0];
        }

        /// <summary>
        /// Pages the line items of one bill by ptypeid, skipping the first page ptypeids, and sets
        /// count to the bill's total line count. A null billnumberid is treated as an empty string.
        /// </summary>
        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName)
        {
            string safeBillnumberid = (billnumberid ?? "").Replace("'", "''");

            // pageSize 10 and page 10 exclude the ten ptypeids that the subquery returns and take
            // up to ten more lines.
            string maxSql = " select top " + pageSize + " ptypename,ptypeid,qty,comment from   Belrator_BtypeCardBillindex_list  where ptypeid not in (select top " + page + " ptypeid from Belrator_BtypeCardBillindex_list where Billnumberid = '" + safeBillnumberid + "') and  Billnumberid ='" + safeBillnumberid + "' ";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(maxSql).Tables[0];

            // The count uses the same bill filter and no paging.
            string timeSql = "select count(billnumberid) from Belrator_BtypeCardBillindex_list where Billnumberid ='" + safeBillnumberid + "' ";

            DataTable dt2 = SQLDBManger.getDbHelper(DBName).Query(timeSql).Tables[0];
            // count receives the bill's total line count no matter which page was requested.
            count = int.Parse(dt2.Rows[0][0].ToString());

            return dt;
        }

        /// <summary>
        /// Paged version of the card pivot. Here pIndex is a 1-based page number: pageSize 20 and
        /// pIndex 3 skip 40 customer names. recordCount is the number of pivot rows for the whole
        /// filter.
        /// </summary>
        public override DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName)
        {
            string condition = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                // This is the first fragment, so it is assigned rather than appended.
                condition = "  and  billindex.btypeid='" + btypeid.Replace("'", "''") + "' ";
            }
            //登录人判断条件
            if (!string.IsNullOrEmpty(loginid))
            {
                condition = condition + "  and  billindex.loginid='" + loginid.Replace("'", "''") + "' ";
            }

            StringBuilder sbSql = new StringBuilder();
            // Gives this call its own staging table in the same way as GetCustomerCardStat.
            string tableName = "BtypeCardCount_" + Guid.NewGuid().ToString("N");
            string cSql = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DBName).sqltoname(cSql, 0) == "1")
            {
                sbSql = new StringBuilder();
                sbSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(sbSql.ToString());
            }
            sbSql = new StringBuilder();
            //升级之后表名称变更需要重建表
            sbSql.Append(" CREATE TABLE " + tableName + "( ");
            sbSql.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            sbSql.Append(" [Btypeid] [nvarchar](1500),");
            sbSql.Append(" [Ptypename] [nvarchar](1500),");
            sbSql.Append(" [Qty] [float]  );");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(sbSql.ToString());

            //插入数据
            string insert = " insert into " + tableName + " (btypeid,Ptypename,Qty) select btypeid,ptypename,qty from  Belrator_BtypeCardBillindex billindex,Belrator_BtypeCardBillindex_list list   where billindex.billnumberid=list.billnumberid   " + condition;
            SQLDBManger.getDbHelper(DBName).ExecuteSql(insert);

            sbSql = new StringBuilder();
            sbSql.Append("    declare @sql varchar(8000); ");
            sbSql.Append("   SET @sql='select top " + pageSize + " btype.usercode 客户编号, btype.fullname 客户名称,  Address 地址,Person 联系人 ,Tel 电话 '  ");

            // This SET replaces the value that the previous line assigned, so the column list that
            // actually runs uses usercode, fullname, Address, LinkMan1 and Tel1.
            sbSql.Append("   SET @sql='select top " + pageSize + " btype.usercode 客户编号,btype.fullname 客户名称, Address 地址,LinkMan1 联系人 ,Tel1 电话 '  ");

            // Adds one max(case …) column for each distinct product name, exactly as in
            // GetCustomerCardStat.
            sbSql.Append("   SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' ");
            sbSql.Append("   from(SELECT DISTINCT Ptypename FROM " + tableName + ") a ");
            sbSql.Append("   SET @sql=@sql+' from " + tableName + " left join  btype on btype.typeid=" + tableName + ".Btypeid   where 1=1 ");
            // pageSize*(pIndex-1) names are skipped; for pIndex 1 this is TOP 0, so nothing is
            // skipped.
            sbSql.Append("   and  btype.fullname not in (select top " + (pageSize * (pIndex - 1)) + " btype.fullname from " + tableName + " left join  ");
            sbSql.Append("   btype on btype.typeid=" + tableName + ".Btypeid where    btype.fullname!=''''   and btype.deleted=''0''  ");
            sbSql.Append("   group by btype.fullname , Address ,Address  ,Tel1,LinkMan1,btype.usercode   ) ");
            // The outer grouping matches the subquery's grouping, so skipped and returned rows are
            // keyed the same way.
            sbSql.Append("   and btype.fullname!=''''        and btype.deleted=''0''  group by btype.fullname   ,Address ,Address  ,Tel1,LinkMan1,btype.usercode       ' ");
            sbSql.Append("  exec(@sql); ");





            // Builds the same pivot without paging; only its row count is used.
            string sqlConut = string.Format(@"    declare @sql varchar(8000); 
                          SET @sql='select btype.fullname 客户名称, Address 地址,LinkMan1 联系人 ,Tel1 电话 ' 
                        SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' 
                          from(SELECT DISTINCT Ptypename FROM {0}) a 
                         SET @sql=@sql+' from {0} left join  btype on btype.typeid={0}.Btypeid   where 1=1 and btype.fullname!=''''        
                        and btype.deleted=''0''  group by btype.fullname   ,Address ,LinkMan1  ,Tel1      ' 
                        exec(@sql);", tableName);


            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(sqlConut).Tables[0];
            // recordCount is the number of grouped pivot rows, not the number of staged lines.
            recordCount = dt.Rows.Count;

            // The paged pivot runs after the count and before the staging table is dropped; both
            // need the table.
            DataTable result = SQLDBManger.getDbHelper(DBName).Query(sbSql.ToString()).Tables[0];
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return result;


        }



        #region 审批提醒下拉显示数据    -1
        /// <summary>
        /// 查询工作台上方的表信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTableSet(string DBName)
        {
            // Only rows with isHide=0 are returned, in ascending sort order.
            string sql = "select * from Belrator_WorkBenchBill where isHide=0 order by sort";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 查询工作台上方的表信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTableSetAll(string DbName)
        {
            // Unlike GetTableSet, hidden rows are included as well.
            string sql = "select * from Belrator_WorkBenchBill  order by sort";
            return SQLDBManger.getDbHelper(DbName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 工作台表排序
        /// </summary>
        /// <param name="Num"></param>
        /// <param name="Sort"></param>
        /// <param name="Numon"></param>
        /// <param name="Sorton"></param>
        /// <returns></returns>
        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // If any argument is null or empty, false is returned and nothing is sent to the
            // database.
            if (!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Numon) && !string.IsNullOrEmpty(Sorton))
            {
                // Moves Num's row up one place and Numon's row down one place: with Sort 5 and
                // Sorton 4, Num gets 4 and Numon gets 5, so the two rows trade positions.
                // Convert.ToInt32 throws on non-numeric text.
                string sql = string.Format("update Belrator_WorkBenchBill set Sort={0} where Num={1};", Convert.ToInt32(Sort) - 1, Convert.ToInt32(Num));
                sql += string.Format("update Belrator_WorkBenchBill set Sort={0} where Num={1};", Convert.ToInt32(Sorton) + 1, Convert.ToInt32(Numon));
                // Both updates go in one batch; a returned count of 1 or less is reported as
                // false.
                if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 1)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 修改工作台多个表是否隐藏
        /// </summary>
        /// <param name="isHide"></param>
        /// <returns></returns>
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {
            // Every row with this BillName is updated; a null argument becomes an empty string.
            string sql = string.Format("update Belrator_WorkBenchBill set isHide='{0}' where BillName='{1}'", (isHide ?? "").Replace("'", "''"), (BillName ?? "").Replace("'", "''"));
            // false means no row matched the BillName.
            if (SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region
        /// <summary>
        /// 查询对应的图片
        /// </summary>
        /// <param name="Billid"></param>
        /// <returns></returns>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            // An empty typeName means images of every type are returned.
            string params12 = string.Empty;
            if (!string.IsNullOrEmpty(typeName))
            {
                params12 = " and t.typename='" + typeName.Replace("'", "''") + "' ";
            }
            // In T-SQL the literal '\\' is two backslashes, so each such pair becomes '/'. src and
            // thumb carry the same path, deleted rows are excluded, and rows come back in num
            // order.
            string sql = " select distinct  REPLACE(imgin,'\\\\','/')  as src,  REPLACE(imgin,'\\\\','/')  as thumb,  t.Typename as alt,l.num as pid  \r\n                            FROM Belrator_UpLoadImage_list l \r\n                            left join Belrator_UpLoadImage u on  \r\n                            u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid \r\n                            left join Belrator_user s on s.LoginID=u.etypeid where l.deleted!='1' and l.BillId = '" + (Billid ?? "").Replace("'", "''") + "' " + params12 + "  order by l.num ";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        #endregion
        /// <summary>
        /// 新增日期
        /// </summary>
        /// <param name="KaoqinDate"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            // A null date or type is treated as an empty string.
            string safeDate = (KaoqinDate ?? "").Replace("'", "''");
            string safeType = (type ?? "").Replace("'", "''");
            // Deleting the same date and type first means that saving twice still leaves a single
            // row.
            string sql = "  delete from  belrator_userkaoqindate where KaoqinDate='" + safeDate + "' and type='" + safeType + "' ; ";

            // xiwamaxtime records the server's local time when the row is saved.
            sql = sql + "  insert into belrator_userkaoqindate(KaoqinDate ,type,xiwamaxtime)    values('" + safeDate + "','" + safeType + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ";

            // Returns what the helper reports for the two-statement batch.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }


        /// <summary>
        /// 查询特殊时间
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // Type 2 is labelled as a statutory holiday, and every other value as a special
            // working day.
            string sql = "  select KaoqinDate, CASE WHEN Type=2 THEN '法定节假日' ELSE '特殊工作日' END Type,Num from  belrator_userkaoqindate ";

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        public override int DelHolidayData(string num, string DBName)
        {
            // Deletes by num; the return value is what the helper reports.
            string sql = " delete from  belrator_userkaoqindate where num ='" + (num ?? "").Replace("'", "''") + "' ";

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }






        /// <summary>
        /// Pages stock counts per customer, product and bill date, each with alarm limits: the rows
        /// are staged in a temporary table, counted into count, paged by skipping page rows, and
        /// the table is then dropped.
        /// </summary>
        public override DataTable GetPtypeStock(string StartTime, string EndTime, string cusid, string empid, int pageSize, int page, ref int count, string DBName)
        {

            StringBuilder sbSql = new StringBuilder();
            string condition = "";
            // BillDate is compared as text against the given start and end strings.
            if (!string.IsNullOrEmpty(StartTime))
            {
                condition = condition + " and  bx.BillDate >='" + StartTime.Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(EndTime))
            {
                condition = condition + " and  bx.BillDate  <='" + EndTime.Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(cusid))
            {
                condition = condition + " and bx.BTypeID_='" + cusid.Replace("'", "''") + "' ";
            }
            if (!string.IsNullOrEmpty(empid))
            {
                condition = condition + " and bx.ETypeID_='" + empid.Replace("'", "''") + "' ";
            }
            #region sql
            // maxcha is maxlimit minus the total and mincha is the total minus minlimit: max 100,
            // min 10 and a total of 36 give 64 and 26. When a limit is an empty string, both equal
            // the total.
            sbSql.Append("      select  newid() id,sum(ff.concertqty) qty,ff.maxlimit,CASE WHEN ff.maxlimit='' THEN sum(ff.concertqty) ELSE  CAST(ISNULL(ff.maxlimit,'0.00') AS DECIMAL(10,2))-CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2))) AS DECIMAL(10,2)) END AS  maxcha,CASE WHEN ff.minlimit='' THEN sum(ff.concertqty) ELSE  CAST(sum(CAST(ff.concertqty AS DECIMAL(10,2)))-CAST(ISNULL(ff.minlimit,'0.00') AS DECIMAL(10,2)) AS DECIMAL(10,2)) END AS  mincha,");
            sbSql.Append(" ff.minlimit,ff.BillDate,ff.LoginID,ff.LoginName,ff.BTypeID_   , ");
            sbSql.Append(" ff.fullname bfullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName,ff.pfullname,ff.KTypeID_, ");
            sbSql.Append(" unitname,ff.Comment  from (  select  limit.maxqty  as maxlimit,case WHEN ");
            // Converts counted quantities into the unit the alarm uses. If the alarm is in the
            // default unit, non-default counts are multiplied by wu.unitrate, so 3 units at rate
            // 12 become 36.
            sbSql.Append(" limit.IsDefault='1' THEN  case WHEN wu.IsDefault='1' then  sum(c.PDAQty ) ");
            // If the alarm uses another unit, default-unit counts are divided by limit.unitrate
            // (24 at rate 12 gives 2); a missing rate counts as 1.
            sbSql.Append("                 else  sum(c.PDAQty*wu.unitrate) END   else   case WHEN wu.IsDefault='1' then  sum(CAST(c.PDAQty AS DECIMAL(10,2))/CAST(ISNULL(limit.unitrate,'1') AS DECIMAL(10,2))) ");
            sbSql.Append(" else  sum(c.PDAQty) END  end as  concertqty,  limit.minqty  as minlimit,    ");
            sbSql.Append("  bx.BillDate,bx.ETypeID_ LoginID,employee.fullname LoginName,bx.BTypeID_,btype. fullname, c.PTypeID_, ");
            sbSql.Append(" ptype.UserCode usercode,stock.UserCode sUserCode, stock.FullName sFullName,    ptype.FullName pfullname, ");
            // The alarm's unit name is used when one is set; otherwise the counted unit name is
            // used.
            sbSql.Append("  c.KTypeID_,CASE WHEN isnull(limit.unitname,'')='' THEN C.UintName ELSE  limit.unitname END AS unitname,c.comment,sum(c.PDAQty) qty from belrator_cusstock bx left join(    ");
            sbSql.Append(" select billNumberID, PTypeID_,KTypeID_,UintName,PDAQty,comment from belrator_cusstock_List    )c  ");
            sbSql.Append(" on bx.billNumberID=c.BillNumberID  left join employee on employee.typeId=bx.ETypeID_ left join   ");
            sbSql.Append(" btype on bx.BTypeID_=btype.typeId left join ptype on c.PTypeID_=ptype.typeId    left join stock  ");
            sbSql.Append("  on stock.typeId=bx.KTypeID_   left join (select list.billnumberid,billindex.btypeid, ");
            sbSql.Append(" list.ptypeid, ");
            sbSql.Append(" list.unitid,list.unitname,u.IsDefault,u.UnitRate, list.max  maxqty,list.min minqty from  ");
            sbSql.Append(" Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join  ");
            sbSql.Append(" Belrator_PTypeUnits u on u.PTypeID_=list.ptypeid and u.UnitID_=list.unitid  where list.billnumberid =  ");
            // Only active alarm lines (deleted '0' and isstop '0') are joined, matched on both
            // product and customer.
            sbSql.Append("  billindex.billnumberid and list.deleted='0' and list.isstop='0')limit on limit.ptypeid=c.PTypeID_  ");
            sbSql.Append(" and bx.BTypeID_=limit.btypeid  left join Belrator_PTypeUnits wu on wu.ptypeid_=c.PTypeID_ and ");
            // Only bills with BillTypeID '520' are included, before any other condition.
            sbSql.Append(" wu.unitname=c.UintName  where bx.BillTypeID='520' " + condition);
            sbSql.Append("    group by  bx.BillDate,c.PTypeID_    ,c.KTypeID_,limit.unitname, ");
            sbSql.Append("  stock.UserCode,ptype.UserCode,stock.FullName , c.UintName,  c.comment,ptype.FullName,bx.ETypeID_, ");
            sbSql.Append("  employee.FullName ,bx.BTypeID_,btype.fullname,limit.maxqty,limit.minqty,limit.UnitRate,wu.unitrate ,  ");
            // The outer grouping collapses the inner rows into one row per limit, date, customer,
            // product, warehouse, unit and comment.
            sbSql.Append("  limit.IsDefault,limit.IsDefault,wu.IsDefault)ff group by ff.maxlimit,ff.minlimit,ff.BillDate, ");
            sbSql.Append("  ff.LoginID,ff.LoginName,ff.BTypeID_  ,ff.fullname,ff.PTypeID_,ff.usercode,ff.sUserCode,ff.sFullName, ");
            sbSql.Append("  ff.pfullname,ff.KTypeID_,unitname,ff.Comment,ff.qty  order by ff.BillDate,ff.BTypeID_ desc");
            #endregion

            //创建表
            StringBuilder sbCreatTableSql = new StringBuilder();
            // A GUID suffix gives this call its own staging table.
            string tableName = "recorSQ_" + Guid.NewGuid().ToString("N");
            string cSql = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (SQLDBManger.getDbHelper(DBName).sqltoname(cSql, 0) == "1")
            {
                sbCreatTableSql = new StringBuilder();
                sbCreatTableSql.Append(" drop table " + tableName + ";");
                SQLDBManger.getDbHelper(DBName).ExecuteSql(sbCreatTableSql.ToString());
            }
            sbCreatTableSql = new StringBuilder();
            sbCreatTableSql.Append(" CREATE TABLE " + tableName + "( ");
            // Every column is nvarchar(150), so computed quantities are stored and returned as
            // text.
            sbCreatTableSql.Append(" [id] [nvarchar](150),");

            sbCreatTableSql.Append(" [qty] [nvarchar](150),");
            sbCreatTableSql.Append(" [maxlimit] [nvarchar](150),");
            sbCreatTableSql.Append(" [maxcha] [nvarchar](150),");
            sbCreatTableSql.Append(" [MINcha] [nvarchar](150),");
            sbCreatTableSql.Append(" [minlimit] [nvarchar](150),");
            sbCreatTableSql.Append(" [BillDate] [nvarchar](150),");
            sbCreatTableSql.Append(" [LoginID] [nvarchar](150),");
            sbCreatTableSql.Append(" [LoginName] [nvarchar](150),");
            sbCreatTableSql.Append(" [BTypeID_] [nvarchar](150),");
            sbCreatTableSql.Append(" [Bfullname] [nvarchar](150),");
            sbCreatTableSql.Append(" [PTypeID_] [nvarchar](150),");
            sbCreatTableSql.Append(" [usercode] [nvarchar](150),");
            sbCreatTableSql.Append(" [sUserCode] [nvarchar](150),");
            sbCreatTableSql.Append(" [sFullName] [nvarchar](150),");
            sbCreatTableSql.Append(" [pfullname] [nvarchar](150),");
            sbCreatTableSql.Append(" [KTypeID_] [nvarchar](150),");
            sbCreatTableSql.Append(" [unitname] [nvarchar](150),");
            sbCreatTableSql.Append(" [comment] [nvarchar](150));");
            SQLDBManger.getDbHelper(DBName).ExecuteSql(sbCreatTableSql.ToString());

            //插入数据
            string icnSql = "insert into " + tableName + @"(id,qty,maxlimit,maxcha,MINcha,minlimit,BillDate,LoginID,LoginName
                           ,BTypeID_,Bfullname,PTypeID_,usercode,sUserCode,sFullName,pfullname,KTypeID_,unitname,comment)  " + sbSql;
            // Runs the whole aggregate once and stores all rows, so the count and the page read
            // the same snapshot.
            SQLDBManger.getDbHelper(DBName).Query(icnSql);

            //查询数量
            string dtCoun = "select count(id) from " + tableName + ";";
            DataTable countdt = SQLDBManger.getDbHelper(DBName).Query(dtCoun).Tables[0];
            // count is the number of staged rows, read before paging.
            count = int.Parse(countdt.Rows[0][0].ToString());


            //查询
            dtCoun = " select top " + pageSize + @" id,qty,maxlimit,maxcha,MINcha,minlimit,BillDate,LoginID,LoginName 
                    ,BTypeID_,Bfullname,PTypeID_,usercode,sUserCode,sFullName,pfullname,KTypeID_,unitname,Comment from " + tableName + " where id  not in(  select top " + page + " id from " + tableName + "  );";
            countdt = SQLDBManger.getDbHelper(DBName).Query(dtCoun.ToString()).Tables[0];
            // Dropped after the page has been read; the table exists only for this call.
            SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");


            return countdt;
        }

        public override DataTable GetPtypeById(string typeId, string DBName)
        {
            // Looks up one product by typeid; a null id becomes an empty string.
            string sql = "SELECT typeId,ParId,UserCode,FullName,Standard,Type FROM ptype WHERE typeid='" + (typeId ?? "").Replace("'", "''") + "' ";
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        public override bool DelPtypeAlarmSetNull(string DBName)
        {
            // Removes alarm lines that still have an empty Max, min or unitid, such as the
            // placeholders that GetCusPtypeAlarmSet inserts.
            string params12 = "DELETE FROM Belrator_CusPtypeAlarmSetting_list  WHERE Max='' OR min ='' OR unitid=''";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(params12) > 0;
        }

        /// <summary>
        /// Makes sure the customer has an alarm header, optionally adds empty lines for leaf
        /// products in the chosen categories that have no line yet, and returns the active lines.
        /// </summary>
        public override DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {
            string safeBtypeid = (btypeid ?? "").Replace("'", "''");
            // Only headers not marked deleted are considered.
            string maxSql = "select * from Belrator_CusPtypeAlarmSetting where btypeid='" + safeBtypeid + "' and deleted!='1'";
            DataTable dt = SQLDBManger.getDbHelper(DBName).Query(maxSql).Tables[0];
            string primary = string.Empty;

            if (dt.Rows.Count > 0)
            {
                // The first header found supplies the bill number for any new lines.
                primary = dt.Rows[0]["billnumberid"].ToString();
            }
            //否则插入数据 给一个编号
            else
            {
                primary = GenerateId();
                // A new header starts with deleted '0' and isstop '0'.
                maxSql = " insert into Belrator_CusPtypeAlarmSetting(BillNumberID,Btypeid,deleted,isstop) values('" + primary + "','" + safeBtypeid + "','0','0') ";
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(maxSql);
            }
            string condition = "";
            // Without btypeid there is no condition, so the final queries list the active lines of
            // every header.
            if (!string.IsNullOrEmpty(btypeid))
            {
                condition = " and billindex.btypeid='" + safeBtypeid + "'  ";
            }
            string typeStr = string.Empty;
            string ptypeSql = string.Empty;

            //未选择物资分类
            if (string.IsNullOrEmpty(ptypeid))
            {
                ptypeSql =
                    string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.UserCode,ptype.Standard,ptype.Type,ptype.FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.typeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0' {0} order by list.ptypeid", condition);
                return SQLDBManger.getDbHelper(DBName).Query(ptypeSql).Tables[0];
            }
            // Expects entries separated by ';', each holding a ',' after the category id, e.g.
            // "00012,x;00034,y". An entry without a comma, including the empty entry after a
            // trailing ';', makes Substring throw.
            string[] selectPtypeid = ptypeid.Split(';');


            for (int j = 0; j < selectPtypeid.Length; j++)
            {
                string tpeye = selectPtypeid[j].Substring(0, selectPtypeid[j].IndexOf(','));
                // The entry "00000" matches every product with soncount 0. Any other id matches
                // leaf products whose typeId starts with it. "00000,x;00012,y" gives "p.soncount
                // =0 or p.typeId like '00012%' and p.soncount ='0'", where AND binds before OR.
                if (tpeye == "00000")
                {
                    typeStr += string.Format("{0}  p.soncount ={1}", j == 0 ? "" : "  or", 0);
                }
                else if (j == 0)
                {
                    typeStr += string.Format("  p.typeId like '{0}%' and p.soncount ='0'", tpeye.Replace("'", "''"));
                }
                else
                {
                    typeStr += string.Format("  or  p.typeId like '{0}%' and p.soncount ='0'", tpeye.Replace("'", "''"));
                }
            }
            // Picks products that have no line at all for this customer; lines marked deleted or
            // stopped also count as existing.
            string a =
                string.Format(@"select DISTINCT p.Comment as comment,p.FullName as funllname,UserCode,ParId,P.typeId as typeid
                                        from  ptype p left join Belrator_PTypeUnits i on i.PTypeID_=p.typeId 
                                        where ({0} ) and  p.typeId  NOT IN (SELECT Ptypeid FROM Belrator_CusPtypeAlarmSetting a, Belrator_CusPtypeAlarmSetting_list b
                                                 WHERE a.BillNumberID=b.BillNumberID AND  Btypeid='{1}' )", typeStr, safeBtypeid);
            DataTable dataList = SQLDBManger.getDbHelper(DBName).Query(a).Tables[0];
            if (dataList.Rows.Count > 0)
            {
                string mysql = string.Empty;
                // Adds one line per product with an empty unit, max and min, all sent to the
                // database in a single batch.
                for (int i = 0; i < dataList.Rows.Count; i++)
                {
                    mysql += " insert into Belrator_CusPtypeAlarmSetting_list(BillNumberID,Ptypeid,unitid,unitname,Max,min,deleted,isstop) values('" + primary + "','" + dataList.Rows[i]["typeid"].ToString() + "','','','','','0','0') ";
                }
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(mysql);
            }

            // Read again so that the lines just added appear in the result.
            ptypeSql =
                string.Format(@"select billindex.billnumberid,list.ptypeid typeId,ptype.UserCode,ptype.Standard,ptype.Type,ptype.FullName,list.unitid,list.unitname,list.max,list.min 
                                        from Belrator_CusPtypeAlarmSetting billindex,Belrator_CusPtypeAlarmSetting_list list left join ptype on ptype.typeId=list.ptypeid 
                                                                      where billindex.billnumberid=list.billnumberid and list.deleted='0' and list.isstop='0' {0} order by list.ptypeid", condition);
            return SQLDBManger.getDbHelper(DBName).Query(ptypeSql).Tables[0];
        }
    }

}
