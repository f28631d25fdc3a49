/*
 * Reads and writes registration, customer, industry-type, visit, tasting-card, toolbar, image and
 * holiday tables in a database chosen by name on each call. Each method builds SQL text and passes
 * it to the helper that SQLDBManger.getDbHelper returns for that name. String inputs are mostly
 * passed through SqlText before they go inside quoted literals, while numeric paging values are
 * formatted straight into the text. Most list methods page by row offset (the number of rows to
 * skip) and report a total through a ref argument, using a separate count query with the same
 * filter. The two pivot reports fill a per-call work table, run dynamic SQL that turns each
 * distinct product name into a column, and then drop the table.
 */
using System;
using DBUtility.DBManager;
using DBUtility;
using System.Data;
using Model;
using System.Text;
using System.Data.SqlClient;
using System.Web;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// A8+v9.0版本
    /// </summary>
    public partial class ERPA8Top90 : BaseWEBEditionName
    {
        #region 机器注册
        /// <summary>
        /// 注册数据提交
        /// </summary>
        /// <param name="type"></param>
        /// <param name="uniqueid"></param>
        /// <param name="pcid"></param>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="PayFor"></param>
        /// <param name="banben"></param>
        /// <param name="virualname"></param>
        /// <returns></returns>
        public override bool Updatep(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {


            // Virtual scope: a given name must match exactly, and an empty or null name matches
            // rows whose Virtual is null or empty. Registrations with and without a virtual name
            // are therefore counted separately.
            string _SQLIVIRTUAL = "";

            if (!string.IsNullOrEmpty(virualname))
            {
                _SQLIVIRTUAL = " and  Virtual='" + SqlText(virualname) + "'";
            }
            else
            {
                _SQLIVIRTUAL = " and  (Virtual is null or Virtual='') ";
            }
            StringBuilder strRegister = new StringBuilder();
            bool registerCount = false;

            // Counts active (IsStop='0') rows for this unique id within the chosen Virtual scope.
            // If any exist, the method returns true and writes nothing, so repeated submissions do
            // not add further rows through this path.
            string _sql = " select count(*) num from Belrator_ImieInfo   where RegisterUniqueID='" + SqlText(uniqueid) + "' and IsStop='0' " + _SQLIVIRTUAL;
            DataTable dtRAcount = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(_sql).Tables[0];
            // COUNT(*) produces a single row. If the helper returns no row, registerCount stays
            // false.
            if (dtRAcount.Rows.Count > 0)
            {
                if (int.Parse(dtRAcount.Rows[0][0].ToString()) > 0)
                {
                    registerCount = true;
                }
                else
                {
                    // A new registration is stored with IsStop '0', so the check above counts it
                    // as active on the next call.
                    strRegister.Append("  insert into Belrator_ImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop,virtual) values('" + SqlText(type) + "','" + SqlText(uniqueid) + "','" + SqlText(pcid) + "','" + SqlText(Cusercode) + "','" + SqlText(Company) + "','" + SqlText(Sheng) + "','" + SqlText(Shi) + "','" + SqlText(Person) + "','" + SqlText(Tel) + "','" + SqlText(Usercount) + "','" + SqlText(PayFor) + "','" + SqlText(banben) + "','0','" + SqlText(virualname) + "')");
                    // Success means the helper reported more than zero affected rows.
                    registerCount = DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).ExecuteSql(strRegister.ToString()) > 0 ? true : false;
                }
            }
            return registerCount;
        }

        #endregion

        #region 获取客户
        public override DataTable GetCustomer(string name, int pagesize, int page, string parid, string DBName)
        {
            string _sqlfull = "";
            // By default only the children of parid are listed, or the children of the 'root' node
            // when parid is empty.
            if (!string.IsNullOrEmpty(parid))
            {
                _sqlfull = string.Format(" and btype.parid='{0}'", SqlText(parid));
            }
            else
            {
                _sqlfull = string.Format(" and btype.parid='{0}'", "root");
            }

            // A name search replaces the parent filter rather than adding to it, so FullName
            // matches are sought across all levels.
            if (!string.IsNullOrEmpty(name))
            {
                _sqlfull = string.Format(" and btype.FullName like '%{0}%'", SqlText(name));
            }

            // page is a row offset: nId runs from page+1 to page+pagesize, in typeid order. For
            // example, page=20 and pagesize=10 returns rows 21 to 30. Deleted rows are removed in
            // the inner query before numbering, so they leave no gaps.
            string _sql = string.Format(@"select *  from (
	                                        select 
		                                         ROW_NUMBER()over(order by btype.typeid) nId,
		                                         btype.typeid,TelAndAddress, 
		                                         btype.parid,btype.sonnum,
		                                         btype.usercode,btype.fullname,
		                                         btype.comment ,AreaType.FullName as afullname  
	                                         from btype  left join  AreaType on  btype.AreaTypeID=AreaType.typeId 
                                                  where  btype.deleted='0'  {0}
                                        )  t 
                                             where t.nId between {1} and  {2}", _sqlfull, page + 1, page + pagesize);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sql).Tables[0];
        }

        /// <summary>
        /// 获取客户名称 经纬度 电话 地址
        /// </summary>
        /// <param name="parid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCustomerAdds(string parid, string DBName)
        {
            string _sqlfull = "";
            // An empty parid, or the value "00000", adds no filter. Any other value selects every
            // typeid that starts with it.
            if (!string.IsNullOrEmpty(parid))
            {
                if (parid == "00000")
                {
                    _sqlfull += string.Format(" ");
                }
                else
                {
                    _sqlfull += string.Format(" and btype.typeid like '{0}%'", SqlText(parid));
                }
            }

            // Returns only non-deleted entries with sonnum='0'. The left join keeps customers that
            // have no coordinate row; their Latitude and Longitude come back null.
            string _sql = string.Format(@"select TelAndAddress,FullName as afullname,Belrator_Latitude.Latitude,Belrator_Latitude.Longitude  
                                          from btype left join Belrator_Latitude on  btype.typeId=Belrator_Latitude.Btypeid
                                          where  btype.deleted='0' and btype.sonnum='0' {0}", _sqlfull);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sql).Tables[0];
        }

        public override int GetCustomerCount(string name, string parid, string DBName)
        {
            // Builds the same filter as GetCustomer, so this count matches the rows GetCustomer
            // pages through for the same name and parid.
            string _sqlfull = "";
            if (!string.IsNullOrEmpty(parid))
            {
                _sqlfull = string.Format(" and btype.parid='{0}'", SqlText(parid));
            }
            else
            {
                _sqlfull = string.Format(" and btype.parid='{0}'", "root");
            }

            if (!string.IsNullOrEmpty(name))
            {
                _sqlfull = string.Format(" and btype.FullName like '%{0}%'", SqlText(name));
            }

            // The left join to AreaType leaves the count unchanged as long as each AreaTypeID
            // matches at most one AreaType row.
            string _sql = string.Format(@"select COUNT(*)   from btype  left join  AreaType on  btype.AreaTypeID=AreaType.typeId where  btype.deleted='0' {0}", _sqlfull);
            return Convert.ToInt32(DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(_sql));
        }

        public override DataTable GetCustomerBack(int pagesize, int page, string parid, string DBName)
        {
            // Lists the rows that share a parent with the node whose typeId equals parid, i.e. the
            // level that contains that node. Paging uses the same row offset as GetCustomer.
            string _sql = string.Format(@"select *from (
                                        select  ROW_NUMBER()over(order by btype.typeid) nId,
		                                         btype.typeid,TelAndAddress, 
		                                         btype.parid,btype.sonnum,
		                                         btype.usercode,btype.fullname,
		                                         btype.comment ,AreaType.FullName as afullname  
                                        from btype  left join  AreaType on  btype.AreaTypeID=AreaType.typeId 
                                             where btype.deleted='0'  and btype.parid in 
                                                (select parid from btype where typeId='{0}')
                                        ) t where    t.nId between {1} and  {2}", SqlText(parid), page + 1, page + pagesize);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sql).Tables[0];
        }

        public override int GetCustomerCountBack(string parid, string DBName)
        {
            // Counts the same set of rows that GetCustomerBack pages through for this parid.
            string _sql = string.Format(@"
                                        select COUNT(*)
                                        from btype  left join  AreaType on  btype.AreaTypeID=AreaType.typeId 
                                        where btype.deleted='0'  and 
                                        btype.parid in (select parid from btype where typeId='{0}')
                                    ", SqlText(parid));
            return Convert.ToInt32(DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(_sql));
        }

        #endregion

        #region  行业类别
        public override DataTable GetIndustryType(string DBName)
        {
            // Returns only entries that are neither soft-deleted nor stopped.
            string _sql = "select Nub,TypeName,deleted,isstop from Belrator_IndustryType where deleted='0' and isstop='0'";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sql).Tables[0];
        }

        public override bool DelTrade(int Nub, string DBName)
        {
            // Soft delete: the row stays in the table, and AddTrade can revive it by name. Nub is
            // an int, so it is formatted in directly.
            string sql = string.Format("update Belrator_IndustryType set deleted=1 where Nub={0}", Nub);
            // Returns false when no row matched the given Nub.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }

        public override bool AddTrade(string tradeName, string DBName)
        {
            // Looks the name up whatever its deleted state, so a deleted entry is revived instead
            // of inserted a second time.
            string _sql = string.Format("select Nub,TypeName,deleted,isstop from Belrator_IndustryType where TypeName='{0}'", SqlText(tradeName));
            DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                // A deleted match is restored by clearing its deleted flag. If several rows share
                // the name, only the first returned row is considered.
                if (dt.Rows[0]["deleted"].ToString() == "1")
                {
                    string sql = string.Format("update Belrator_IndustryType set deleted=0 where Nub='{0}'", dt.Rows[0]["Nub"]);
                    if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    // A non-deleted entry with this name already exists, even a stopped one, so
                    // nothing is written and false is returned.
                    return false;
                }
            }
            else
            {
                // Insert without a column list: the three values (the name, then two zeros) fill
                // the table's columns in their declared order.
                string _sqlinsert = string.Format(@"insert into Belrator_IndustryType values('{0}',0,0)", SqlText(tradeName));
                if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(_sqlinsert) > 0)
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

        #region  明细清单
        public override DataTable GetData(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            string where = "";
            // Each non-empty argument adds one AND clause. loginId and the customer name must
            // match exactly. nub filters on the joined type row, so rows without a matching type
            // drop out.
            if (!string.IsNullOrEmpty(loginId))
            {
                where += string.Format(" and  m.LoginID='{0}'", SqlText(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                where += string.Format(" and m.CustomName = '{0}' ", SqlText(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                where += string.Format("  and  t.nub='{0}' ", SqlText(nub));
            }

            // Page query: rows are numbered by m.nub and returned from page+1 to page+pageSize, so
            // page is a row offset. For example, page=0 and pageSize=15 gives rows 1 to 15.
            string _sqlselcet = string.Format(@"select * from (
                                            select  ROW_NUMBER() over(order by m.nub) nid,m.BillNumberID,m.LoginID,
		                                            m.LoginName,m.CustomID,m.CustomName,
		                                            m.tel,m.address,m.Person,t.nub,
		                                            t.typename,m.longitude,m.latitude  
                                            from Belrator_MyCustomerNetwork m   left join   Belrator_IndustryType t on m.typeid=t.nub 
                                                     where 1=1   {2}
                                       ) n 
                                            where n.nid between {0} and {1} order by n.nid  asc ", page + 1, page + pageSize, where);

            // The count uses the same joins and filter, so count is the total across all pages. It
            // is written to the ref argument before the page query runs.
            string _sqlcount = " select count(*) from Belrator_MyCustomerNetwork m left join   Belrator_IndustryType t on m.typeid=t.nub where 1=1 " + where;
            DataTable dtcount = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sqlcount).Tables[0];
            count = int.Parse(dtcount.Rows[0][0].ToString());

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sqlselcet).Tables[0];
        }

        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            string where = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                where += string.Format(" and  m.LoginID='{0}'", SqlText(loginId));
            }
            // Here the customer name goes into a LIKE contains-pattern as typed, after being
            // checked against the two patterns below. A match on either returns an empty DataTable
            // with no columns.
            if (!string.IsNullOrEmpty(cusname))
            {
                // Keyword pattern, case-insensitive. Because of \b, or and and match only as whole
                // words: "Anderson" passes, while "a and b" is rejected. Plain keywords such as
                // from match anywhere, even inside a longer word.
                string POSTREGEX = @"select|insert|delete|from|count\(|drop table|update|truncate|asc\(|mid\(|char\(|xp_cmdshell|exec master|netlocalgroup administrators|:|net user|""|\bor\b|\band\b";
                // Character class: any one listed character in the name rejects it, including a
                // comma, percent sign, apostrophe, slash, bracket or pipe.
                string BADCHARACTER = @"[|;|,|/|\(|\)|\[|\]|}|{|%|\@|*|!|']";
                if (System.Text.RegularExpressions.Regex.IsMatch(cusname, POSTREGEX, System.Text.RegularExpressions.RegexOptions.IgnoreCase) || System.Text.RegularExpressions.Regex.IsMatch(cusname, BADCHARACTER))
                {
                    return new DataTable();
                }

                where += string.Format(" and m.CustomName like '%{0}%' ", cusname);
            }
            if (!string.IsNullOrEmpty(nub))
            {
                where += string.Format("  and  t.nub='{0}' ", SqlText(nub));
            }
            // Same columns and joins as GetData, but with no paging and no count, so every
            // matching row comes back for export.
            string _sqlselcet = string.Format(@"select  ROW_NUMBER() over(order by m.nub) nid,m.BillNumberID,m.LoginID,
		                                            m.LoginName,m.CustomID,m.CustomName,
		                                            m.tel,m.address,m.Person,t.nub,
		                                            t.typename,m.longitude,m.latitude  
                                            from Belrator_MyCustomerNetwork m   left join   Belrator_IndustryType t on m.typeid=t.nub 
                                                     where 1=1   {0} ", where);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sqlselcet).Tables[0];
        }
        #endregion

        #region  拜访报告
        public override DataTable GetCusName(string DBName)
        {
            string _sqlCount = " select DISTINCT CustomName CustomID,CustomName from Belrator_MyCustomerNetwork group by CustomID,CustomName ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sqlCount).Tables[0];
        }
        public override DataTable GetContent(string loginId, string cusname, string nub, int pageSize, int page, ref int count, string DBName)
        {
            // Filters mirror GetData with two differences: the customer name is a LIKE
            // contains-match, and nub filters m.Typeid on the network table rather than the joined
            // type.
            string where = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                where += string.Format(" and  m.LoginID='{0}'", SqlText(loginId));
            }
            if (!string.IsNullOrEmpty(cusname))
            {
                where += string.Format(" and m.CustomName like '%{0}%' ", SqlText(cusname));
            }
            if (!string.IsNullOrEmpty(nub))
            {
                where += string.Format("  and  m.Typeid='{0}' ", SqlText(nub));
            }
            // The count uses an inner join on LoginID, tel and CustomName, so it counts only
            // visits with a matching network row. The page query below uses a left join instead.
            string _sqlCount = "select count(*) from Belrator_MyCustomerCommunicate c,Belrator_MyCustomerNetwork  m  "
                             + " where c.LoginID=m.LoginID and c.tel=m.tel and c.CustomName=m.CustomName " + where;
            DataTable dtcount = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sqlCount).Tables[0];
            count = int.Parse(dtcount.Rows[0][0].ToString());
            // TOP/NOT IN paging by date: the first page visits by c.date are excluded by their
            // Nub, then the next pageSize are taken. For example, page=10 and pageSize=10 gives
            // the 11th to 20th visits.
            string _sql = string.Format(@"select TOP {0} c.Date,c.Content,m.CustomID from  
			                            Belrator_MyCustomerCommunicate c left join Belrator_MyCustomerNetwork m on c.LoginID=m.LoginID and c.CustomName=m.CustomName and c.tel=m.tel
	                                where 1=1 {2}
	                                AND c.Nub NOT IN (select TOP {1} c.Nub from  Belrator_MyCustomerCommunicate c left join Belrator_MyCustomerNetwork m on c.LoginID=m.LoginID 
	                                and c.CustomName=m.CustomName and c.tel=m.tel where 1=1 {2} order by c.date)
	                                order by c.date", pageSize, page, where);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sql).Tables[0];
        }


        #endregion

        #region 客户接味卡

        public override DataTable GetCustomerCard(string begindate, string enddate, string btypeid, string loginid, int pageSize, int page, ref int count, string DBName)
        {
            string sql = "";
            // Each non-empty filter adds an AND clause on the bill. Dates are compared on the date
            // part only, so enddate includes the whole final day.
            if (!string.IsNullOrEmpty(btypeid))
            {
                sql += " and bill.btypeid='" + SqlText(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                sql += " and bill.loginid='" + SqlText(loginid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                sql += " and CAST(bill.date as date)>='" + SqlText(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                sql += " and CAST(bill.date as date)<='" + SqlText(enddate) + "' ";
            }
            // Offset paging, newest first: the subquery picks the first page billnumberids under
            // the same filter, and the outer query excludes them and takes pageSize more. For
            // example, page=20 and pageSize=20 gives the 21st to 40th newest bills.
            string _sql = string.Format(@"select top {0} billnumberid,bill.btypeid, date,bill.loginid,bill.loginname,bill.comment,btype.fullname bfullname,btype.UserCode,employee.fullname efullname 
                                              from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid  where 1=1
                                              and billnumberid not in (select top {1} billnumberid from Belrator_BtypeCardBillindex bill where 1=1  {2} order by date desc) {2} order by bill.date desc ", pageSize, page, sql);
            // The count runs with the same filter and sets the ref count before the page query
            // runs.
            string _sqlcount = "select count(billnumberid) from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid where 1=1" + sql;
            DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sqlcount).Tables[0];
            count = int.Parse(dt.Rows[0][0].ToString());
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sql).Tables[0];
        }

        public override DataTable GetCustomerCardStat(string contion, ref DataTable dtTitle, string DBName)
        {
            StringBuilder strb = new StringBuilder();
            // A GUID in the name gives each call its own work table, so concurrent calls never
            // share rows. The drop below runs only if a table of that name is found in sysobjects.
            string tableName = "BtypeCardCount_" + Guid.NewGuid().ToString("N");
            string _sql = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(_sql, 0) == "1")
            {
                strb = new StringBuilder();
                strb.Append(" drop table " + tableName + ";");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strb.ToString());
            }
            strb = new StringBuilder();
            // Work table holding one row per bill line: customer id, product name and quantity.
            strb.Append(" CREATE TABLE " + tableName + "( ");
            strb.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strb.Append(" [Btypeid] [nvarchar](1500),");
            strb.Append(" [Ptypename] [nvarchar](1500),");
            strb.Append(" [Qty] [float] );");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strb.ToString());
            //源数据
            string _sqlcard = " insert into " + tableName + @" (btypeid,Ptypename,Qty) select btypeid,ptypename,qty from  Belrator_BtypeCardBillindex billindex,Belrator_BtypeCardBillindex_list list   where billindex.billnumberid=list.billnumberid   " + contion;
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(_sqlcard);
            //创建表头
            _sqlcard = "select * from " + tableName;
            // dtTitle receives the raw work-table rows (Num, Btypeid, Ptypename, Qty). They are
            // read before the pivot runs and before the table is dropped.
            dtTitle = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sqlcard).Tables[0];
            strb = new StringBuilder();
            // Dynamic pivot: the first SELECT appends one column per distinct product name. It
            // doubles apostrophes for the string literal and ']' for the bracketed column name, so
            // such names still form valid SQL. Each cell holds the largest single line quantity
            // that customer has for the product, or 0 when there is none.
            strb.Append("    declare @sql varchar(8000); ");
            strb.Append("   SET @sql='select btype.fullname 客户名称, TelAndAddress 地址,LinkMan1 联系人 ,Tel1 电话 '  ");
            strb.Append("   SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' ");
            strb.Append("   from(SELECT DISTINCT Ptypename FROM " + tableName + ") a ");
            // Rows are grouped per customer name, address, contact and phone. Customers with an
            // empty name or a deleted btype row are excluded, and work-table rows without a btype
            // match drop out through the fullname test.
            strb.Append("   SET @sql=@sql+' from " + tableName + " left join  btype on btype.typeid=" + tableName + ".Btypeid   where 1=1 and btype.fullname!=''''        and btype.deleted=''0''  group by btype.fullname   ,TelAndAddress ,LinkMan1  ,Tel1      ' ");
            strb.Append("  exec(@sql); ");
            DataTable dtStat = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strb.ToString()).Tables[0];
            // The work table is dropped once the pivot result has been read into dtStat.
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return dtStat;

        }
        public override DataTable GetExcelCustomerCard(string begindate, string enddate, string btypeid, string loginid, string DBName)
        {
            // Same filters as GetCustomerCard, but every matching bill is returned newest first,
            // with Nid numbering that order.
            string sql = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                sql += " and bill.btypeid='" + SqlText(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                sql += " and bill.loginid='" + SqlText(loginid) + "' ";
            }
            if (!string.IsNullOrEmpty(begindate))
            {
                sql += " and CAST(bill.date as date)>='" + SqlText(begindate) + "' ";
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                sql += " and CAST(bill.date as date)<='" + SqlText(enddate) + "' ";
            }
            string _sql = string.Format(@"select * from (     
                            select ROW_NUMBER()over(order by date desc)Nid,billnumberid,bill.btypeid,date,
		                            bill.loginid,bill.loginname,bill.comment,btype.fullname bfullname,
		                            btype.UserCode,employee.fullname efullname 
                            from Belrator_BtypeCardBillindex bill left join btype on bill.btypeid=btype.typeid   left  join employee on employee.typeid=bill.etypeid 
                            where 1=1 {0}
                        ) t   order by t.date desc ", sql);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sql).Tables[0];
        }


        public override DataTable GetDetails(string billnumberid, int pageSize, int page, ref int count, string DBName)
        {
            // page is the number of this bill's list rows to skip. ptypeid values picked by TOP
            // page in the subquery are excluded, and the next pageSize rows are taken.
            string _sql = " select top " + pageSize + " ptypename,ptypeid,qty,comment from   Belrator_BtypeCardBillindex_list  where ptypeid not in (select top " + page + " ptypeid from Belrator_BtypeCardBillindex_list where Billnumberid = '" + SqlText(billnumberid) + "') and  Billnumberid ='" + SqlText(billnumberid) + "' ";
            DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sql).Tables[0];
            // Counts all lines of the bill for the ref count, independent of paging.
            string _sqlcount = "select count(billnumberid) from Belrator_BtypeCardBillindex_list where Billnumberid ='" + SqlText(billnumberid) + "' ";
            DataTable dtcount = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sqlcount).Tables[0];
            count = int.Parse(dtcount.Rows[0][0].ToString());
            return dt;
        }


        //客情报表
        public override DataTable GetBillListData(string btypeid, string loginid, int pageSize, int pIndex, ref int recordCount, string DBName)
        {
            // Optional customer and login filters, appended to the work-table insert below. No
            // date filter is offered here.
            string where = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                where = "  and  billindex.btypeid='" + SqlText(btypeid) + "' ";
            }
            if (!string.IsNullOrEmpty(loginid))
            {
                where += "  and  billindex.loginid='" + SqlText(loginid) + "' ";
            }
            StringBuilder strb = new StringBuilder();
            // Per-call GUID work table, built and filled the same way as in GetCustomerCardStat.
            string tableName = "BtypeCardCount_" + Guid.NewGuid().ToString("N");
            string _sql = "Select Count(*) From sysobjects where name='" + tableName + "'";
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(_sql, 0) == "1")
            {
                strb = new StringBuilder();
                strb.Append(" drop table " + tableName + ";");
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strb.ToString());
            }
            strb = new StringBuilder();
            strb.Append(" CREATE TABLE " + tableName + "( ");
            strb.Append(" [Num] INT PRIMARY KEY IDENTITY(1,1),");
            strb.Append(" [Btypeid] [nvarchar](1500),");
            strb.Append(" [Ptypename] [nvarchar](1500),");
            strb.Append(" [Qty] [float]  );");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(strb.ToString());
            //源数据
            string _sqlcard = " insert into " + tableName + @" (btypeid,Ptypename,Qty) select btypeid,ptypename,qty from  Belrator_BtypeCardBillindex billindex,Belrator_BtypeCardBillindex_list list   where billindex.billnumberid=list.billnumberid   " + where;
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(_sqlcard);
            //裂变
            strb = new StringBuilder();
            // Page query: the same pivot as GetCustomerCardStat plus a customer code column. It
            // takes pageSize customers after excluding the first pageSize*(pIndex-1) names. pIndex
            // is 1-based and must be at least 1; for example, pIndex=3 and pageSize=10 skips 20
            // names.
            strb.Append("    declare @sql varchar(8000); ");
            strb.Append("   SET @sql='select top " + pageSize + " btype.usercode 客户编号, btype.fullname 客户名称,  Address 地址,Person 联系人 ,Tel 电话 '  ");
            strb.Append("   SET @sql='select top " + pageSize + " btype.usercode 客户编号,btype.fullname 客户名称, TelAndAddress 地址,LinkMan1 联系人 ,Tel1 电话 '  ");
            strb.Append("   SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' ");
            strb.Append("   from(SELECT DISTINCT Ptypename FROM " + tableName + ") a ");
            strb.Append("   SET @sql=@sql+' from " + tableName + " left join  btype on btype.typeid=" + tableName + ".Btypeid   where 1=1 ");
            // Exclusion is by full name, so customers that share a name are skipped or kept
            // together.
            strb.Append("   and  btype.fullname not in (select top " + (pageSize * (pIndex - 1)) + " btype.fullname from " + tableName + " left join  ");
            strb.Append("   btype on btype.typeid=" + tableName + ".Btypeid where    btype.fullname!=''''   and btype.deleted=''0''  ");
            strb.Append("   group by btype.fullname , TelAndAddress ,TelAndAddress  ,Tel1,LinkMan1,btype.usercode   ) ");
            strb.Append("   and btype.fullname!=''''        and btype.deleted=''0''  group by btype.fullname   ,TelAndAddress ,TelAndAddress  ,Tel1,LinkMan1,btype.usercode       ' ");
            strb.Append("  exec(@sql); ");
            //总数据
            _sql = @"    declare @sql varchar(8000); 
                          SET @sql='select btype.fullname 客户名称, TelAndAddress 地址,LinkMan1 联系人 ,Tel1 电话 ' 
                        SELECT @sql=@sql+',max(case Ptypename when '''+REPLACE(Ptypename,'''','''''')+''' then QTY else 0 end)['+REPLACE(Ptypename,']',']]')+']' 
                          from(SELECT DISTINCT Ptypename FROM " + tableName + @") a 
                         SET @sql=@sql+' from " + tableName + @" left join  btype on btype.typeid=" + tableName + @".Btypeid   where 1=1 and btype.fullname!=''''        
                        and btype.deleted=''0''  group by btype.fullname   ,TelAndAddress ,LinkMan1  ,Tel1      ' 
                        exec(@sql);";
            // The unpaged pivot over the same work table runs first, and only its row count is
            // kept, as recordCount. The paged pivot then supplies the rows returned.
            DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sql).Tables[0];
            recordCount = dt.Rows.Count;
            dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strb.ToString()).Tables[0];
            // The work table is dropped after both pivot queries have read it.
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExecuteSql(" drop table " + tableName + ";");
            return dt;
        }

        #endregion

        #region 工具栏设置

        public override DataTable GetTableSet(string DBName)
        {
            // Returns only toolbar entries that are not hidden, ordered by sort. GetTableSetAll
            // returns hidden entries too.
            string _sql = "select * from Belrator_WorkBenchBill where isHide=0  order by sort";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(_sql).Tables[0];
        }
        public override DataTable GetTableSetAll(string DbName)
        {
            string _sql = "select * from Belrator_WorkBenchBill  order by sort";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DbName).Query(_sql).Tables[0];
        }

        public override bool TabSetMove(string Num, string Sort, string Numon, string Sorton, string DBName)
        {
            // All four values are required. Sort and Sorton must parse as integers, or
            // Convert.ToInt32 throws.
            if (!string.IsNullOrEmpty(Num) && !string.IsNullOrEmpty(Sort) && !string.IsNullOrEmpty(Numon) && !string.IsNullOrEmpty(Sorton))
            {
                // In one batch, entry Num gets Sort-1 and entry Numon gets Sorton+1. For example,
                // Sort=5 and Sorton=4 end at 4 and 5, so two adjacent entries swap places.
                string sql = string.Format("update Belrator_WorkBenchBill set Sort={0} where Num='{1}';", Convert.ToInt32(Sort) - 1, SqlText(Num));
                sql += string.Format("update Belrator_WorkBenchBill set Sort={0} where Num='{1}';", Convert.ToInt32(Sorton) + 1, SqlText(Numon));
                // Returns false when the helper reports one affected row or fewer, meaning both
                // updates must take effect.
                if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 1)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        public override bool UpdatSetIsHide(string isHide, string BillName, string DBName)
        {

            // Updates every row with this BillName, and returns false when none matched.
            string sql = string.Format("update Belrator_WorkBenchBill set isHide='{0}' where BillName='{1}'", SqlText(isHide), SqlText(BillName));
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 图片显示
        /// <summary>
        /// 图片显示
        /// </summary>
        /// <param name="Billid"></param>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public override DataTable ImageViewShow(string Billid, string typeName, string DBName)
        {
            string wheresql = string.Empty;
            // An optional image type name limits the list to that category.
            if (!string.IsNullOrEmpty(typeName))
            {
                wheresql = " and t.typename='" + SqlText(typeName) + "' ";
            }
            // Returns the non-deleted images of one bill in list num order. REPLACE turns each
            // doubled backslash in the stored path into a forward slash, and the same path is used
            // for both src and thumb.
            string sql = @" select distinct  REPLACE(imgin,'\\','/')  as src,  REPLACE(imgin,'\\','/')  as thumb,  t.Typename as alt,l.num as pid  
                            FROM Belrator_UpLoadImage_list l 
                            left join Belrator_UpLoadImage u on  
                            u.BillId=l.BillId  left join Belrator_ImageType t on t.TypelId=l.imagetypeid 
                            left join Belrator_user s on s.LoginID=u.etypeid where l.deleted!='1' and l.BillId = '" + SqlText(Billid) + "' " + wheresql + "  order by l.num ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

        }

        #endregion

        #region 节假日设置
        /// <summary>
        /// 保存节假日设置
        /// </summary>
        /// <param name="KaoqinDate"></param>
        /// <param name="type"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int SaveHoliday(string KaoqinDate, string type, string DBName)
        {
            // Delete then insert for the same date and type, so saving a day twice keeps one row.
            // xiwamaxtime records the server's local time when the row was saved.
            string sql = "  delete from  belrator_userkaoqindate where KaoqinDate='" + SqlText(KaoqinDate) + "' and type='" + SqlText(type) + "' ; ";
            sql += "  insert into belrator_userkaoqindate(KaoqinDate ,type,xiwamaxtime)    values('" + SqlText(KaoqinDate) + "','" + SqlText(type) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ";

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }

        /// <summary>
        /// 获取节假日列表
        /// </summary>
        /// <param name="aType">类型：2-法定 3-特殊工作日</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetHolidayList(string aType, string DBName)
        {
            // Type 2 is labelled as a statutory holiday, and any other value as a special working
            // day.
            string sql = "  select KaoqinDate, CASE WHEN Type=2 THEN '法定节假日' ELSE '特殊工作日' END Type,Num from  belrator_userkaoqindate ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 删除节假日
        /// </summary>
        /// <param name="num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DelHolidayData(string num,string DBName)
        {
            // Deletes the row with this num and returns the helper's result unchanged.
            string sql = " delete from  belrator_userkaoqindate where num ='" + SqlText(num) + "' ";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
        }
        #endregion
    }
}
