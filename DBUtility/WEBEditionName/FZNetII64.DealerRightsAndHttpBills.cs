/*
 * Builds SQL text for the database named by the DBName (or DbName) argument, runs it through the
 * helper that SQLDBManger.getDbHelper returns, and hands back that helper's result or a bool or
 * table derived from it. The work covers dealer users and their limit rows, per-user product,
 * bank-account and store rights, price limits, dealer notices, attendance photos, promotion bills
 * and dealer registration records. Values are spliced into the SQL after SqlValue, and the one
 * caller-chosen column name after SqlName; only the three rights updates pass SqlParameters, to
 * the Belrator_DealersSetBaseRight procedure. InsertDealerUsers leaves loginuserid and TypeID_
 * empty, and SetNextDealerUsers and SetDealerProducer later match rows on exactly those empty
 * values. Promotion editing stages product lines in HttpPromoPtype, which CreateHttpPromoPtype
 * creates on demand before the save, edit, delete and clear methods work on it.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility;
using DBUtility.DBManager;
using System.Data.OleDb;
using Microsoft.Win32;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// FZNetII64 版本
    /// </summary>
    public partial class FZNetII64 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串值中的单引号
        /// </summary>
        private static string SqlValue(string value)
        {
            // Doubles each single quote so the value stays inside its quoted literal, e.g. it's
            // becomes it''s. A null passes through unchanged, and since C# concatenation turns a
            // null string into empty text, a null argument ends up as '' in the SQL.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 将列名包装为SQL标识符
        /// </summary>
        private static string SqlName(string name)
        {
            // Brackets the name and doubles any closing bracket inside it, so a]b becomes [a]]b];
            // a null name yields [].
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        #region  经销商管理
        /// <summary>
        /// 添加经销商员工关联集团
        /// </summary>
        public override int InsertDealerUsers(DataTable dt, string DBName)
        {
            //sql拼凑
            StringBuilder sb = new StringBuilder();
            // With no rows the builder stays empty and that empty text is still handed to
            // ExcueNoQuery below.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Of this row's columns, only LoginID (from UserCode), LoginName and Btypename
                    // (both from Bfullname), Btypeid and the timestamp carry values. TypeID_,
                    // ETypeID_, loginuserid and SysType are left as empty strings.
                    // SetNextDealerUsers and SetDealerProducer select rows by those empty values.
                    sb.Append("Insert Into Belrator_DealersUser(loginset,isstop,deleted, SysType,LoginID,LoginName,TypeID_,FullName,PassWord,ETypeID_,EFullName,Comment,xiwamaxtime,Btypeid,Btypename,loginuserid,loginusername)  Values('1','0','0','',  '" + SqlValue(dt.Rows[i]["UserCode"].ToString()) + "',  '" + SqlValue(dt.Rows[i]["Bfullname"].ToString()) + "',  '',  '',  '',  '', '',  '','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + SqlValue(dt.Rows[i]["btypeid"].ToString()) + "','" + SqlValue(dt.Rows[i]["Bfullname"].ToString()) + "' ,'', ''     ) ;");
                    // Deleting before inserting keeps a repeated run for the same UserCode from
                    // doubling its limit rows. The limits are copied from the
                    // Belrator_DealersUserLimittype template.
                    sb.Append("Delete From Belrator_DealersUserLimit where TypeID_='" + SqlValue(dt.Rows[i]["UserCode"].ToString()) + "'; Insert Into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + SqlValue(dt.Rows[i]["UserCode"].ToString()) + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_DealersUserLimittype; ");
                }
            }

            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            // Every row's statements run as one batch, and the method returns whatever count
            // ExcueNoQuery reports for it.
            return dbm.ExcueNoQuery(sb.ToString());

        }


        /// <summary>
        /// 经销商用户关联集团片区
        /// </summary>
        /// <returns></returns>
        public override int SetNextDealerUsers(string id, string name, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Matches every dealer user whose loginuserid is still empty, not only the ones just
            // inserted, and gives them all the same id in both ETypeID_ and loginuserid. The id
            // also fills the loginuserid column, so a second call no longer matches these rows.
            str.Append(" update  Belrator_DealersUser set   ETypeID_='" + SqlValue(id) + "',EFullName='" + SqlValue(name) + "',loginuserid='" + SqlValue(id) + "',loginusername='" + SqlValue(name) + "' where  loginuserid='' ");

            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            return dbm.ExcueNoQuery(str.ToString());
        }


        /// <summary>
        /// 经销商用户关联生产商
        /// </summary>
        /// <returns></returns>
        public override int SetDealerProducer(string btypeid, string fullname, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Fills TypeID_ and FullName only where TypeID_ is still empty. Rows with SysType '8'
            // are skipped. Rows from InsertDealerUsers have an empty SysType, so they are
            // included.
            str.Append(" update  Belrator_DealersUser set   TypeID_='" + SqlValue(btypeid) + "',FullName='" + SqlValue(fullname) + "'  where TypeID_=''  AND SysType!='8' ");

            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            return dbm.ExcueNoQuery(str.ToString());
        }

        /// <summary>
        /// 经销商修改经销商用户权限
        /// </summary>
        /// <param name="LoginName">登陆账户</param>
        /// <param name="empid">业务员编号</param>
        /// <param name="empname">业务员名称</param>
        /// <param name="salid">区域编号</param>
        /// <param name="salname">区域名称</param>
        /// <param name="clientid">客户编号</param>
        /// <param name="clientname">客户名称</param>
        /// <param name="password"></param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public override int UpdateDealerUserRights(string LoginName, string empid, string empname, string salid, string salname, string clientid, string clientname, string password, string comment, string DBName)
        {
            StringBuilder str = new StringBuilder();
            // The arguments map to columns in a crossed way: client id and name go to Btypeid and
            // Btypename, employee to loginuserid and Loginusername, area to Typeid_ and fullname.
            // Soft-deleted accounts (deleted other than '0') are not touched.
            str.Append(string.Format(@" Update Belrator_DealersUser Set Btypename='{0}',
                                              Btypeid='{1}',Loginusername='{2}',loginuserid='{3}',
                                              fullname='{4}',Typeid_='{5}',password='{6}',comment='{7}' 
                                               where loginid='{8}' and deleted='0'",
                                                 SqlValue(clientname), SqlValue(clientid), SqlValue(empname), SqlValue(empid), SqlValue(salname), SqlValue(salid), SqlValue(password), SqlValue(comment), SqlValue(LoginName)));

            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            return dbm.ExcueNoQuery(str.ToString());
        }

        /// <summary>
        /// 获取Web权限分组
        /// </summary>
        /// <param name="SetUserTypeID"></param>
        /// <param name="parid">父级编号</param>
        /// <returns></returns>
        public override DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        /// <summary>
        /// 业务员设置-商品设置下拉列表
        /// </summary>
        /// <param name="sqlWhere">查询条件</param>
        /// <param name="order">排序条件</param>
        /// <param name="page">控制排序条件</param> 
        /// <returns></returns>
        public override DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        /// <summary>
        /// 业务员设置-银行设置下拉列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        /// <summary>
        /// 业务员设置-分销门店下拉列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        /// <summary>
        /// 修改商品权限
        /// </summary>
        /// <returns></returns>
        public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // The three rights methods differ only in this mode letter (P here, A for bank
            // accounts, S for stores); the procedure decides which rights table the row goes to.
            string RightMode = "P";//商品权限
            IDataParameter[] paras = {
	         new SqlParameter("@RightMode",RightMode),
	         new SqlParameter("@ETypeID", userid),
             new SqlParameter("@szTypeID",pcode),
             new SqlParameter("@RState",zt),
            new SqlParameter("@EditionName",EditionName)
	    };

            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            // Values go in as SqlParameters, so they are not escaped with SqlValue.
            dbm.IsRunProcedure("Belrator_DealersSetBaseRight", paras);

            // Returns 1 without looking at what IsRunProcedure returned, so the caller cannot tell
            // success from failure by this value. The same holds for the bank and store variants
            // below.
            return 1;
        }

        /// <summary>
        /// 修改银行权限
        /// </summary>
        /// <returns></returns>
        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {
            // Same procedure call as UpdateCommoditiesRights, with mode A and the bank account id
            // passed as @szTypeID.
            string RightMode = "A";//银行帐号权限
            IDataParameter[] paras = {
	         new SqlParameter("@RightMode",RightMode),
	         new SqlParameter("@ETypeID", userid),
             new SqlParameter("@szTypeID",atypeid),
             new SqlParameter("@RState",zt),
            new SqlParameter("@EditionName",EditionName)
	    };

            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            dbm.IsRunProcedure("Belrator_DealersSetBaseRight", paras);

            return 1;
        }

        /// <summary>
        /// 修改门店权限
        /// </summary>
        /// <returns></returns>
        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // Same procedure call again, with mode S and the store code passed as @szTypeID.
            string RightMode = "S";//门店仓库权限
            IDataParameter[] paras = {
	         new SqlParameter("@RightMode",RightMode),
	         new SqlParameter("@ETypeID", userid),
             new SqlParameter("@szTypeID",pcode),
             new SqlParameter("@RState",zt),
            new SqlParameter("@EditionName",EditionName)
	    };

            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            dbm.IsRunProcedure("Belrator_DealersSetBaseRight", paras);

            return 1;
        }

        /// <summary>
        /// 复制内容列表
        /// </summary>
        /// <param name="strWhere">条件语句</param>
        /// <returns></returns>
        public override DataTable GetCopyDealerRightsList(string strWhere, string DBName)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        /// <summary>
        /// 复制权限
        /// </summary>
        /// <returns></returns>
        public override int DeleteCopyRights(string loginid, string fromid, string DBName)
        {
            //采用组合的方式将需要复制的信息添加到原有加盟商的数据中去
            StringBuilder sb = new StringBuilder();

            // The target's limit rows are deleted before the copy, so the result equals the
            // source's rows instead of a merge. If loginid equals fromid, this delete empties the
            // source too and the following insert copies nothing.
            sb.Append(string.Format(@"delete from Belrator_DealersUserLimit where TypeID_ ='{0}';", SqlValue(loginid)));

            //插入添加新设置的信息 
            sb.Append(string.Format(@"insert into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5)  select '{0}',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from Belrator_DealersUserLimit WHERE TypeID_='{1}'"
                , SqlValue(loginid), SqlValue(fromid)));
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            return dbm.ExcueNoQuery(sb.ToString());
        }

        /// <summary>
        /// 复制基本权限
        /// </summary>
        /// <returns></returns>
        public override int CopyBasicRights(string loginid, string fromid, string DBName)
        {
            //采用组合的方式将需要复制的信息添加到原有加盟商的数据中去
            StringBuilder sb = new StringBuilder();

            // The three deletes run before any insert so that each of the S, A and P rights tables
            // ends up holding just the source's rows under the target id. Each copied row gets the
            // current time in xiwamaxtime. As with DeleteCopyRights, passing the same id twice
            // leaves all three tables empty for it.
            sb.Append(string.Format(@"delete from Belrator_DealersSRight where etypeid ='{0}'; delete from Belrator_DealersARight where etypeid ='{0}'; delete from Belrator_DealersPRight where etypeid ='{0}'; ", SqlValue(loginid)) +
                      string.Format(@"insert into Belrator_DealersSRight (etypeid,rightid,rstate,xiwamaxtime) select '{0}',rightid,rstate,'{1}' from Belrator_DealersSRight where etypeid='{2}'; ", SqlValue(loginid), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlValue(fromid)) +
                      string.Format(@"insert into Belrator_DealersARight (etypeid,rightid,rstate,xiwamaxtime) select '{0}',rightid,rstate,'{1}' from Belrator_DealersARight where etypeid='{2}'; ", SqlValue(loginid), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlValue(fromid)) +
                       string.Format(@"insert into Belrator_DealersPRight (etypeid,rightid,rstate,xiwamaxtime) select '{0}',rightid,rstate,'{1}' from Belrator_DealersPRight where etypeid='{2}';", SqlValue(loginid), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), SqlValue(fromid)));
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            //操作数据库
            return dbm.ExcueNoQuery(sb.ToString());
        }

        /// <summary>
        /// 复制价格权限
        /// </summary>
        /// <returns></returns>
        public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
        {
            //采用组合的方式将需要复制的信息添加到原有加盟商的数据中去
            StringBuilder sb = new StringBuilder();
            // Replaces the target login's price-type limits with the source's, by deleting first
            // and then copying; the same-id case again leaves nothing.
            sb.Append(
               string.Format(@" delete from Belrator_UserPriceLimit where loginid = '{0}';", SqlValue(loginid)) +
               string.Format(@"  insert into Belrator_UserPriceLimit (loginid,pricetype,fullname) select '{0}',pricetype,fullname from Belrator_UserPriceLimit where loginid='{1}';", SqlValue(loginid), SqlValue(fromid)));
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            //操作数据库
            return dbm.ExcueNoQuery(sb.ToString());
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="limitvalue"></param>
        /// <returns></returns>
        public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
        {
            StringBuilder sb = new StringBuilder();

            // Changes only the row for one limit type of one user. If that user has no such row
            // (for example InsertDealerUsers never ran for them), nothing is inserted.
            sb.Append(string.Format(@" update Belrator_DealersUserLimit set limitvalue='{0}' where typeid_='{1}' and limittype='{2}';", SqlValue(limitvalue), SqlValue(userid), SqlValue(limittype)));
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            //操作数据库
            return dbm.ExcueNoQuery(sb.ToString());
        }

        /// <summary>
        /// 经销商条码树
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDealerMobileTree(string DBName)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        /// <summary>
        /// 经销商服务器树信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDealerSerTree(string DBName)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        #endregion



        #region  经销商公告
        /// <summary>
        /// 经销商公告
        /// </summary>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public override DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName)
        {

            // Collects the optional filters as AND clauses; the count query and both parts of the
            // page query reuse this same text.
            StringBuilder sbWhere = new StringBuilder();
            // Only one date branch applies. The title is searched whatever the dates.
            if (!string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                // Style 120 renders CREATETIME as 'yyyy-mm-dd hh:mi:ss' text, so these comparisons
                // are on that text, and a plain date matches it as a prefix.
                sbWhere.Append(" AND CONVERT(varchar, CREATETIME, 120 ) LIKE '" + SqlValue(begindate) + "%'");
            }
            else if (string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                // With only an end value, the match is exact equality against the full 'yyyy-mm-dd
                // hh:mi:ss' text. A bare date therefore matches no row, and only a complete
                // timestamp finds anything.
                sbWhere.Append(" AND CONVERT(varchar, CREATETIME, 120 )='" + SqlValue(enddate) + "'");
            }
            else if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                // This BETWEEN compares text. An end value of a bare date sorts before every
                // timestamp text of that same day, so rows from later in that day fall outside the
                // range.
                sbWhere.Append(" AND CONVERT(varchar, CREATETIME, 120 ) BETWEEN '" + SqlValue(begindate) + "' AND '" + SqlValue(enddate) + "'");
            }
            if (!string.IsNullOrEmpty(title))
            {
                // Substring match anywhere in the title.
                sbWhere.Append(" AND NOTICETITLE LIKE '%" + SqlValue(title) + "%'");
            }
            else
            {
                sbWhere.Append(" ");
            }

            StringBuilder countStr = new StringBuilder();
            // The leading 1=1 lets every filter begin with AND, including when there are none.
            countStr.Append("SELECT COUNT(*) FROM BELRATOR_DEALERSNOTICE WHERE 1=1" + sbWhere);
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            object obj = dbm.GetFirstCell(countStr.ToString());
            // COUNT(*) comes back as a SQL int, so the boxed value can be unboxed straight to int
            // and reported through the ref parameter.
            count = (int)obj;

            StringBuilder sb = new StringBuilder();
            // The page argument is used directly as the number of rows to skip, not as a page
            // number. With pagesize 10 and page 20, the inner query takes the 20 highest NUMs that
            // match the filters. The outer query returns the next 10 matching rows by NUM
            // descending. The filters appear in both parts so the skipped and the returned rows
            // come from the same set.
            sb.Append(string.Format(@"SELECT TOP {0} NUM,NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,PRIORITY,[IMAGE],COMMENT,XIWAMAXTIME FROM BELRATOR_DEALERSNOTICE 
                                        WHERE NUM NOT IN (SELECT TOP {1} NUM FROM BELRATOR_DEALERSNOTICE WHERE 1=1 {2} ORDER BY NUM DESC ) {2}
                                        ORDER BY NUM DESC ", pagesize, page, sbWhere));

            // Returns the first table of the result; the total for the pager was already set in
            // count.
            return dbm.Query(sb.ToString()).Tables[0];
        }
        /// <summary>
        /// 添加经销商公告
        /// </summary>
        /// <returns></returns>
        public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // CREATETIME takes the caller's text as given, while XIWAMAXTIME is stamped with the
            // server's current time. The image column receives the imageBytes string as text.
            strSql.Append("INSERT INTO BELRATOR_DEALERSNOTICE(NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,IMAGE,XIWAMAXTIME) VALUES('" + SqlValue(noticeid) + "','" + SqlValue(loginid) + "','" + SqlValue(createtime) + "','" + SqlValue(begindate) + "','" + SqlValue(enddate) + "','" + SqlValue(title) + "','" + SqlValue(content) + "','" + SqlValue(imageBytes) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            return dbm.ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 修改经销商公告
        /// </summary>
        /// <returns></returns>
        public override int UpdateNotice(string delimage, string noticeid, string title, string begindate, string enddate, string content, string loginid, string imageBytes, string DBName)
        {

            StringBuilder strSql = new StringBuilder();
            //如果要更新的图片不为空
            if (!string.IsNullOrEmpty(imageBytes))
            {
                //如果不替换新图片
                if (!string.IsNullOrEmpty(delimage))
                {
                    // A non-empty delimage wins over a new image: IMAGE is set to NULL and the
                    // imageBytes just supplied are not stored.
                    strSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlValue(loginid) + "',BEGINDATE='" + SqlValue(begindate) + "',ENDDATE='" + SqlValue(enddate) + "',NOTICETITLE='" + SqlValue(title) + "',NOTICECONTENT='" + SqlValue(content)
                        + "',IMAGE=NULL,XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlValue(noticeid) + "'");
                    //操作数据库
                    DbHelperSQL dbm1 = SQLDBManger.getDbHelper(DBName);
                    return dbm1.ExcueNoQuery(strSql.ToString());
                }
                //替换新图片
                else
                {
                    // Only when delimage is empty does the new image string replace the stored
                    // one.
                    strSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlValue(loginid) + "',BEGINDATE='" + SqlValue(begindate) + "',ENDDATE='" + SqlValue(enddate) + "',NOTICETITLE='" + SqlValue(title) + "',NOTICECONTENT='" + SqlValue(content)
                        + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',IMAGE='" + SqlValue(imageBytes) + "' WHERE NOTICEID='" + SqlValue(noticeid) + "'");
                    //操作数据库
                    DbHelperSQL dbm2 = SQLDBManger.getDbHelper(DBName);
                    return dbm2.ExcueNoQuery(strSql.ToString());
                }
            }
            //要更新的图片为空
            else
            {
                // Here imageBytes is null or empty, so IMAGE becomes '' in both cases, which
                // clears any existing image. UpdateNoticeWithNoImage is the variant that leaves
                // IMAGE untouched.
                strSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlValue(loginid) + "',BEGINDATE='" + SqlValue(begindate) + "',ENDDATE='" + SqlValue(enddate) + "',NOTICETITLE='" + SqlValue(title) + "',NOTICECONTENT='" + SqlValue(content)
                     + "',IMAGE='" + SqlValue(imageBytes) + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlValue(noticeid) + "'");
                DbHelperSQL dbm3 = SQLDBManger.getDbHelper(DBName);
                return dbm3.ExcueNoQuery(strSql.ToString());
            }

        }
        /// <summary>
        /// 修改不带图片的经销商公告
        /// </summary>
        /// <returns></returns>
        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName)
        {

            StringBuilder strSql = new StringBuilder();
            // Same column set as UpdateNotice without IMAGE, so the stored image stays as it was.
            strSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlValue(loginid) + "',BEGINDATE='" + SqlValue(begindate) + "',ENDDATE='" + SqlValue(enddate) + "',NOTICETITLE='" + SqlValue(title) + "',NOTICECONTENT='" + SqlValue(content)
                + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlValue(noticeid) + "'");


            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            return dbm.ExcueNoQuery(strSql.ToString());

        }

        /// <summary>
        /// 查经销商看公告
        /// </summary>
        /// <returns></returns>
        public override DataTable GetNoticeById(string noticeid, string DBName)
        {

            StringBuilder strSql = new StringBuilder();
            // Returns every column, including the image text, for the single notice id; an unknown
            // id gives an empty table.
            strSql.Append("SELECT * FROM Belrator_DealersNotice WHERE NOTICEID='" + SqlValue(noticeid) + "'");

            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            return dbm.Query(strSql.ToString()).Tables[0];
        }



        /// <summary>
        /// 删除公告
        /// </summary>
        /// <returns></returns>
        public override int DelNotice(string noticeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes the notice row for good, unlike the deleted-flag updates that the bill
            // methods use.
            strSql.Append("DELETE FROM Belrator_DealersNotice WHERE NOTICEID='" + SqlValue(noticeid) + "'");
            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            return dbm.ExcueNoQuery(strSql.ToString());
        }

        #endregion


        #region 服务器打卡图片
        /// <summary>
        /// 获取进出图片
        /// </summary>
        /// <returns></returns>
        public override DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName)
        {
            // Each of the three selects yields one row per record whose image column is non-empty,
            // so a single attendance record can give up to three pictures. src and thumb are the
            // same path. alt is one label when SignType is '1' and the other label for any other
            // value. UNION ALL keeps duplicates.
            string strWhere = string.Format(@"select  Image1 as src,Image1 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Image1!=''  and Date='{2}' UNION   ALL
                                        select  Image3 as src,Image3 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Image3!=''  and Date='{2}' UNION   ALL
                                        select Image2 as src,Image2 as thumb ,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid 
                                        from  belrator_userkaoqin where LoginID='{0}'  and SignType='{1}' and Image2!=''  and Date='{2}' ORDER BY loginid,src DESC;"
                                        , SqlValue(loginID), SqlValue(aFlag), SqlValue(aQDate));

            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);

            // The ORDER BY applies to the combined result, sorting by login and then by image path
            // descending.
            return dbm.Query(strWhere).Tables[0];
        }
        #endregion


        #region 员工作业免签物理唯一ID，用于区分门店、员工作业
        /// <summary>
        /// 生成新的唯一ID
        /// </summary>
        /// <returns></returns>
        public string CreateNewID()
        {
            // Starts at 1 so the product is built only from the GUID bytes.
            long i = 1;
            foreach (byte b in System.Guid.NewGuid().ToByteArray())
            {
                // Each of the 16 bytes adds one (range 1 to 256) so a zero byte cannot wipe the
                // product. The long overflows after a few factors and, in an unchecked context,
                // wraps around instead of throwing. For example, bytes 1 and 2 alone would give 2
                // × 3 = 6.
                i *= ((int)b + 1);
            }
            // Subtracting the current tick count shifts the value; x formats it as lowercase hex,
            // and a negative long prints as its 16-digit two's-complement form.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
        #endregion

        /// <summary>
        /// 经销商删除
        /// </summary>
        /// <param name="billid"></param>
        /// <returns></returns>
        public override bool delHttpBill(string billid, string DBName)
        {
            // Marks the bill's lines and its header as deleted instead of removing them; both
            // updates go in one batch.
            string sqlwhere = string.Format(@"update Belrator_HttpBillindex_list set deleted='1' where BillId ='{0}';
                                         update Belrator_HttpBillindex set deleted='1' where BillId='{0}';", SqlValue(billid));
            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            // True when ExcueNoQuery reports a count above zero for the batch.
            return dbm.ExcueNoQuery(sqlwhere) > 0;
        }

        #region 促销计划
        /// <summary>
        /// 获取促销计划
        /// <returns></returns>
        public override DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count, string DBName)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        /// <summary>
        /// 促销计划商品，可批量添加
        /// </summary>
        /// <returns></returns>
        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            // Expects entries separated by ';', each with a comma after the store code, for
            // example 0001,A;0002,B.
            string[] str = btypeid.Split(';');
            string sql = string.Empty;
            for (int i = 0; i < str.Length; i++)
            {
                // Takes the code before the first comma. An entry without a comma, including the
                // empty entry after a trailing ';', makes IndexOf return -1 and Substring throw
                // ArgumentOutOfRangeException.
                string typeid = str[i].Substring(0, str[i].IndexOf(','));
                if (typeid == "00000")
                {
                    // After the first entry this clause is joined with "or". It matches every
                    // row with soncount 0.
                    sql += string.Format("  {1}soncount ={0}", 0, i == 0 ? "" : "or  ");
                }
                else if (i == 0)
                {
                    sql += string.Format("  typeId like '{0}%' and soncount ='0'", SqlValue(typeid));
                }
                else
                {
                    sql += string.Format("  or  typeId like '{0}%' and soncount ='0'", SqlValue(typeid));
                }
            }

            // AND binds tighter than OR, so each "typeId like ... and soncount='0'" pair acts as
            // one alternative. For 0001,A;0002,B the condition selects leaf btype rows whose
            // typeId starts with 0001 or with 0002.
            string saveParidType = string.Format(@"select typeId from btype where {0}", sql);
            DbHelperSQL dbm2 = SQLDBManger.getDbHelper(DBName);
            // Each returned typeId becomes one copy of the bill.
            DataTable dt = dbm2.Query(saveParidType).Tables[0];
            //如果存在选中的门店
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    // Both inserts share one new id from CreateNewID, so the copied header and its
                    // lines stay linked. BTypeid is replaced by the store's typeId. xiwamaxtime
                    // gets DateTime.Now through Format, which uses the current culture's default
                    // text instead of the yyyy-MM-dd HH:mm:ss form used elsewhere. Lines keep
                    // their deleted and isstop flags from the source.
                    string copyql = string.Format(@"insert into Belrator_HttpBillindex(BillId,Billhttpname,BTypeid,BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Billhttpname,'{1}',BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,'{2}'
                                                from Belrator_HttpBillindex where BillId='{0}'
                                                insert into Belrator_HttpBillindex_list (BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Ptypeid,httpprice,httpqty,comment,deleted,isstop,'{2}' 
                                                from Belrator_HttpBillindex_list where BillId='{0}'", SqlValue(billNid), SqlValue(item["typeId"].ToString()), DateTime.Now, CreateNewID());

                    // Each store's copy is its own ExcueNoQuery call, so copies already made stay
                    // in place if a later one fails.
                    DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
                    dbm.ExcueNoQuery(copyql);
                }
            }
            // Returns true whether or not any store matched.
            return true;
        }

        /// <summary>
        /// 新增促销计划商品ht
        /// 创建机构门店商品对应的表 促销计划商品
        /// </summary>
        /// <returns></returns>
        public override bool CreateHttpPromoPtype(string DBName)
        {
            StringBuilder str = new StringBuilder();
            // Looks the table up by name in sysobjects; a count of exactly 1 means it already
            // exists.
            string sql = "Select Count(*) From sysobjects where name='HttpPromoPtype'";
            DbHelperSQL dbm3 = SQLDBManger.getDbHelper(DBName);
            // Returning early makes repeated calls harmless, which SavePromoHttpPtpype relies on
            // because it calls this method every time.
            if (dbm3.GetFirstCell(sql).ToString() == "1")
            {
                return true;
            }

            //新建保存草稿库存临时表
            str = new StringBuilder();
            // Price and qty are varchar columns, so BoolHttpBillBtype has to CAST them before
            // comparing; Nub is an identity column that fills itself.
            str.Append(" CREATE TABLE HttpPromoPtype (  ")

            .Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ")
       .Append(" [BillNumberID]  [varchar] (500) default '' ,  ")
           .Append(" [TypeName]  [varchar] (500) default '' ,  ")
          .Append(" [Price]  [varchar] (500) default '' ,  ")
          .Append(" [qty]  [varchar] (500) default '' ,  ")
        .Append(" [Comment]  [varchar] (500) default '' ,  ")
              .Append(" [UserCode]  [varchar] (500) default '' ,  ")
          .Append(" [TypeId_]  [varchar] (100) default '' );  ");

            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            dbm.ExcueNoQuery(str.ToString());
            return true;
        }

        /// <summary>
        /// 保存促销计划商品信息
        /// </summary>
        /// <returns></returns>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            try
            {
                // Same entry format and filter rules as CopyHttpbill, applied here to ptype
                // instead of btype.
                string[] str = ptypeId.Split(';');
                string sql = string.Empty;
                for (int i = 0; i < str.Length; i++)
                {
                    // An entry without a comma throws here; the catch below turns that into a
                    // false result.
                    string typeid = str[i].Substring(0, str[i].IndexOf(','));
                    if (typeid == "00000")
                    {
                        sql += string.Format("  {1}soncount ={0}", 0, i == 0 ? "" : "or  ");
                    }
                    else if (i == 0)
                    {
                        sql += string.Format("  typeId like '{0}%' and soncount ='0'", SqlValue(typeid));
                    }
                    else
                    {
                        sql += string.Format("  or  typeId like '{0}%' and soncount ='0'", SqlValue(typeid));
                    }
                }

                // The select columns line up with the insert list: bill id, FullName as TypeName,
                // UserCode, typeId as TypeId_, recPrice or '0.00' when null as Price, '0' as qty,
                // and '' as Comment. Every matching product starts with quantity 0.
                string valuesSql = string.Format("select '{1}',FullName,UserCode,typeId,case when recPrice is not null then recPrice else '0.00' end,'0','' from ptype where {0}", sql, SqlValue(billNid));
                // Appends rows without checking for products already staged for this bill, so
                // picking the same product twice stores it twice.
                string saveParidType = string.Format(@"insert into HttpPromoPtype(BillNumberID,TypeName,UserCode,TypeId_,Price,qty,Comment) {0}", valuesSql);
                //操作数据库
                DbHelperSQL dbm4 = SQLDBManger.getDbHelper(DBName);
                dbm4.ExcueNoQuery(saveParidType);
                return true;
            }
            catch
            {
                // Any exception, from the string parsing or from the database call, gives false
                // with no further detail.
                return false;
            }
        }

        /// <summary>
        /// 获取促销计划商品信息列表
        /// <returns></returns>
        public override DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        /// <summary>
        /// 录入促销计划价格和数量信息
        /// <returns></returns>
        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {
            // Sets one price and quantity on every staged row of the bill. The qty value fills {0}
            // and the price fills {1}.
            string strsql = string.Format(@"update HttpPromoPtype set qty='{0}' , price='{1}' where billnumberid='{2}'", SqlValue(qty), SqlValue(price), SqlValue(billNid));
            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            return dbm.ExcueNoQuery(strsql) > 0;
        }

        /// <summary>
        /// 修改指定促销计划商品信息
        /// <returns></returns>
        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string billNid, string DBName)
        {
            // The field argument becomes the column name, bracketed by SqlName. Price becomes
            // [Price]. A name that is not a column of HttpPromoPtype makes the statement fail.
            string sqlwhere = string.Format(@"update HttpPromoPtype set {0}='{1}' where typeId_='{2}' and BillNumberID='{3}'", SqlName(field), SqlValue(value), SqlValue(tyepid), SqlValue(billNid));
            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            return dbm.ExcueNoQuery(sqlwhere) > 0;
        }

        /// <summary>
        /// 编辑时判断是否录入价格和数量全为0的情况
        /// <returns></returns>
        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            // On SQL Server an empty string casts to 0, so blank prices or quantities count as
            // non-positive. So do the '0' quantities that SaveHttpPtype stores. Text that is not a
            // number makes the CAST raise an error.
            string sqlwhere = string.Format(@"select COUNT(*)  from HttpPromoPtype 
                                    where BillNumberID='{0}' AND (CAST(Price as float) <=0 or CAST(qty as int)<=0)", SqlValue(billnumberId));
            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            // True when at least one staged line of the bill has a price or quantity of zero or
            // less.
            return Convert.ToInt32(dbm.GetFirstCell(sqlwhere)) > 0;
        }

        /// <summary>
        /// 保存新增促销计划信息
        /// </summary>
        /// <returns></returns>
        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            return true;
        }

        /// <summary>
        /// 保存修改促销计划信息
        /// </summary>
        /// <returns></returns>
        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            return true;
        }

        /// <summary>
        /// 保存录入促销商品并保存到HttpPromoPtype的临时表中
        /// </summary>
        /// <returns></returns>
        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            //如果没有创建
            CreateHttpPromoPtype(DBName);
            // Reloads the bill's non-deleted lines into the staging table. The left join keeps
            // lines whose product is missing from ptype, leaving UserCode and TypeName NULL for
            // them. Rows already staged for this bill are not cleared first.
            string sql = string.Format(@"insert into  HttpPromoPtype (BillNumberID,TypeId_,Price,qty,Comment,UserCode,TypeName)
                                        select t.BillId,t.PTypeid,t.httpprice,t.httpqty,t.comment,p.UserCode,p.FullName from (
                                        select BillId,PTypeid,httpprice,httpqty,comment from Belrator_HttpBillindex_list where BillId='{0}' and deleted='0'
                                        )t left join ptype p on p.typeId=t.PTypeid ", SqlValue(billNid));
            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            // True when ExcueNoQuery reports a positive count for the insert.
            return dbm.ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 将选中的促销计划商品删除
        /// </summary>
        /// <returns></returns>
        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            // Removes every staged row of that product in that bill, including duplicates.
            string sqlwhere = string.Format(@"delete HttpPromoPtype where BillNumberID='{0}' and TypeId_='{1}'", SqlValue(billnid), SqlValue(typeid));
            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            return dbm.ExcueNoQuery(sqlwhere) > 0;
        }

        /// <summary>
        /// 选择关闭是清除HttpPromoPtype表
        /// </summary>
        /// <returns></returns>
        public override bool ClearHttpPromoPtype(string DBName)
        {
            // Empties the whole staging table for every bill, not just one. The existence check
            // keeps the statement from failing when the table was never created.
            string sqlquery = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'HttpPromoPtype') AND type in (N'U'))
                                                delete HttpPromoPtype");
            //操作数据库
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DBName);
            //操作数据库
            if (dbm.ExcueNoQuery(sqlquery) <= 0)
            {
                // A result of zero or less from ExcueNoQuery is reported as false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 将选中的促销计划商品删除
        /// </summary>
        /// <returns></returns>
        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// 判断是否有经销商的协议数据
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool IsHaveDealersData(string DbName)
        {
            // Only checks whether an object named Belrator_DealersData exists; the table's rows
            // are not read.
            string sql = "Select Name From sysobjects where name='Belrator_DealersData'";
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DbName);
            // Any returned row means the object exists.
            if (dbm.Query(sql).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 获取经销商注册数据
        /// </summary>
        /// <param name="pcid"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDealersData(string VirualName, string DbName)
        {
            return new DataTable();

        }

        /// <summary>
        /// 获取客户端信息
        /// </summary>
        /// <param name="pcid"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDealersRegisterInfo(string VirualName, string DbName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 修改客户单位信息
        /// </summary>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="RegisterType"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="Payfor"></param>
        /// <param name="banben"></param>
        /// <param name="id"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateDealersRegisterInfo(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            //加入VirualName防止串号
            string VirualName = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                // With a virtual name, only rows of that name are updated.
                VirualName = " Virtual='" + SqlValue(virtualname) + "'";
            }
            else
            {
                // Without a virtual name, only rows whose Virtual is NULL or empty are updated.
                // This clause holds an OR, which is why it is wrapped in parentheses below.
                VirualName = " Virtual is null or Virtual=''";
            }

            // The parentheses around the Virtual clause are needed. Without them,
            // "RegisterUniqueID=x and Virtual is null or Virtual=''" would also match every row
            // with an empty Virtual, whatever its id.
            string strWhere = " update belrator_DealersImieInfo set Cusercode='" + SqlValue(Cusercode) + "',Company='" + SqlValue(Company) + "',Sheng='" + SqlValue(Sheng) + "',Shi='" + SqlValue(Shi) + "',RegisterType='" + SqlValue(RegisterType) + "',Person='" + SqlValue(Person) + "', Tel='" + SqlValue(Tel) + "',Usercount='" + SqlValue(Usercount) + "',Payfor='" + SqlValue(Payfor) + "',banben='" + SqlValue(banben) + "' where RegisterUniqueID='" + SqlValue(id) + "' and (" + VirualName + ") ";
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DbName);
            // Only a negative result counts as failure, so an update that matched no row still
            // returns true.
            if (dbm.ExcueNoQuery(strWhere) < 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 获取客户端登记用户超过授权用户数量的电脑
        /// </summary>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDealerstRegisterIstop(string virtualname, string DbName)
        {
            return new DataTable();
        }

        /// <summary>
        /// 新增客户端信息
        /// </summary>
        /// <param name="pcid"></param>
        /// <param name="uniqueid"></param>
        /// <param name="Cusercode"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="PayFor"></param>
        /// <param name="banben"></param>
        /// <param name="IsStop"></param>
        /// <param name="Date"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateDealersImieInfo(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string DbName)
        {
            //留着不需记录用户端的添加功能，只添加一次

            StringBuilder str = new StringBuilder();
            // Stays false if the count query unexpectedly returns no row.
            bool msg = false;
            //判断是否有相同的可用的电脑编号
            string sqlQueryNum = " select count(*) num from belrator_DealersImieInfo   where RegisterUniqueID='" + SqlValue(uniqueid) + "' and IsStop='0' ";
            DbHelperSQL dbm = SQLDBManger.getDbHelper(DbName);
            // COUNT(*) always gives exactly one row, so the check below passes whenever the query
            // succeeds.
            DataTable dt = dbm.Query(sqlQueryNum).Tables[0];
            //如果有
            if (dt.Rows.Count > 0)
            {
                // Only active entries (IsStop '0') block a new insert; an id whose entries are all
                // stopped gets a fresh row.
                if (int.Parse(dt.Rows[0][0].ToString()) > 0)
                {
                    // An id that is already active counts as success and nothing is written, so
                    // the existing row's details are not refreshed.
                    msg = true;
                }
                else
                {
                    // New entries always start active with IsStop '0'.
                    str.Append("  insert into belrator_DealersImieInfo(RegisterType,RegisterUniqueID,PCHardWareInfo,Cusercode,Company,Sheng,Shi,Person,Tel,Usercount,Payfor,banben,IsStop) values('" + SqlValue(type) + "','" + SqlValue(uniqueid) + "','" + SqlValue(pcid) + "','" + SqlValue(Cusercode) + "','" + SqlValue(Company) + "','" + SqlValue(Sheng) + "','" + SqlValue(Shi) + "','" + SqlValue(Person) + "','" + SqlValue(Tel) + "','" + SqlValue(Usercount) + "','" + SqlValue(PayFor) + "','" + SqlValue(banben) + "','0')");
                    msg = (dbm.ExcueNoQuery(str.ToString()) > 0 ? true : false);
                }
            }
            return msg;
        }

        /// <summary>
        /// 获取经销商注册数据
        /// </summary>
        /// <param name="pcid"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override DataTable GetDealersUserLife(string VirualName, string DbName)
        {
            return new DataTable();

        }
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="virualname"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override bool UpdateDealersData(Model.Belrator_Register model, string virualname, string DbName)
        {


            //加入VirualName防止串号
            string VirualName = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                // Restricts the update to records of this virtual name.
                VirualName = " and Virtual='" + SqlValue(virualname) + "' ";
            }
            else
            {
                // Without a name, only records with an empty or NULL Virtual are matched; the OR
                // is already parenthesized.
                VirualName = " and (Virtual='' or Virtual is null) ";
            }
            StringBuilder strSql = new StringBuilder();
            // Each field below adds "column=value," or "column= null ,", so every branch ends the
            // list with a comma.
            strSql.Append("update Belrator_DealersData set ");
            if (model.RegisterTime != null)
            {
                strSql.Append("RegisterTime='" + SqlValue(Convert.ToString(model.RegisterTime)) + "',");
            }
            else
            {
                strSql.Append("RegisterTime= null ,");
            }
            if (model.RegisterEndTime != null)
            {
                strSql.Append("RegisterEndTime='" + SqlValue(Convert.ToString(model.RegisterEndTime)) + "',");
            }
            else
            {
                strSql.Append("RegisterEndTime= null ,");
            }
            if (model.RegisterUsercount != null)
            {
                strSql.Append("RegisterUsercount='" + SqlValue(Convert.ToString(model.RegisterUsercount)) + "',");
            }
            else
            {
                strSql.Append("RegisterUsercount= null ,");
            }
            if (model.RegisterHardWareInfo != null)
            {
                strSql.Append("RegisterHardWareInfo='" + SqlValue(Convert.ToString(model.RegisterHardWareInfo)) + "',");
            }
            else
            {
                strSql.Append("RegisterHardWareInfo= null ,");
            }
            if (model.Type != null)
            {
                strSql.Append("Type='" + SqlValue(Convert.ToString(model.Type)) + "',");
            }
            else
            {
                strSql.Append("Type= null ,");
            }
            if (model.IsStop != null)
            {
                strSql.Append("IsStop='" + SqlValue(Convert.ToString(model.IsStop)) + "',");
            }
            else
            {
                strSql.Append("IsStop= null ,");
            }
            // The last comma in the text always belongs to the IsStop branch, which runs last, so
            // removing it leaves a valid SET list even if a value contains commas.
            int n = strSql.ToString().LastIndexOf(",");
            // Drops only that final comma; the space after a null assignment stays and does no
            // harm.
            strSql.Remove(n, 1);
            // Records are matched by hardware info and the virtual-name clause, so every matching
            // row gets the same values.
            strSql.Append(" where pchardwareinfo='" + SqlValue(Convert.ToString(model.Pchardware)) + "'  " + VirualName);


            DbHelperSQL dbm = SQLDBManger.getDbHelper(DbName);
            // True only when ExcueNoQuery reports more than zero.
            if (dbm.ExcueNoQuery(strSql.ToString()) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取员工数量
        /// </summary>
        /// <param name="VirualName"></param>
        /// <param name="DbName"></param>
        /// <returns></returns>
        public override int GetDealersRegisterUserCount(string VirualName, string DbName)
        {
            //加入VirualName防止串号
            if (!string.IsNullOrEmpty(VirualName))
            {
                // Counts only users of this virtual name.
                VirualName = " and  Virtual='" + SqlValue(VirualName) + "'";
            }
            else
            {
                // Without a name, counts users whose Virtual is NULL or empty; the parentheses
                // keep the OR from widening the deleted filter.
                VirualName = " and (Virtual is null or Virtual='')";
            }
            // Rows with deleted NULL are counted as not deleted, the same as any value other than
            // '1'.
            string sql = "select count(*) from Belrator_DealersRegisterUser where (deleted!='1' or deleted is null) " + VirualName + " ;";

            DbHelperSQL dbm = SQLDBManger.getDbHelper(DbName);

            // The count is read as text from the first cell and parsed; COUNT(*) always returns
            // that one row.
            return int.Parse(dbm.Query(sql).Tables[0].Rows[0][0].ToString());
        }
    }
}
