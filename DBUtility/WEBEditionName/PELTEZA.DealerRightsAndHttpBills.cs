/*
 * Serves dealer-rights editing, dealer notices, sign-in photos and HTTP purchase bills. Each
 * method builds SQL text and runs it through the helper returned by
 * SQLDBManger.getDbHelper(DBName), so every call acts on the database named by the caller. Caller
 * values go through SqlText, and SqlName for one column name; only the three rights updates pass
 * real parameters, to a stored procedure. HTTP bills are drafted in the HttpPromoPtype table,
 * keyed by BillNumberID: it is created on demand, filled, edited line by line, then copied into
 * Belrator_HttpBillindex_list when saved. The paged lists set their ref count from a separate
 * COUNT query and return one window of rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using DBUtility.DBManager;
using System.IO.Ports;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// BJII74工厂版后台WEB方法实现类
    /// </summary>
    public partial class PELTEZA : BaseWEBEditionName 
    {
        /// <summary>
        /// 转义SQL字段名
        /// </summary>
        /// <param name="name">字段名</param>
        /// <returns>string</returns>
        private static string SqlName(string name)
        {
            // Wraps the name in brackets and doubles any ']' so the whole value reads as one
            // identifier, e.g. "Price" gives "[Price]" and "a]b" gives "[a]]b]"; null becomes
            // "[]".
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        #region 加盟商管理(编辑角色)

        /// <summary>
        /// 获取加盟商树
        /// </summary>
        /// <param name="typeId">分组的主键</param>
        /// <param name="UserId">用户主键</param>
        /// <param name="aparidd"></param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>DataTable</returns>
        public override DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName)
        {
            string sql = "";
            string sqltext = "";
            string sqlMax = "";
            string sqlfield = "";
            string sqlleveal = "";
            string Usercodes = "";
            DataTable DTs = new DataTable();


            if (typeId != "")
            {
                sqltext = " and A.ParId='" + SqlText(typeId) + "'";
            }

            // An empty typeId or "00000" selects the first-level rows (leveal='1'), and the next
            // branch narrows them to typeids starting with '00001'.
            if (typeId == "" || typeId == "00000")
            {
                sqltext = " and A.leveal='1'  ";
            }

            if (typeId == "" || typeId == "00000")
            {
                sqltext += " and A.typeid like '00001%' ";
            }
            else if (typeId.Length <= 5)
            {
                // Any other typeId of five characters or fewer ignores its own value and uses a
                // fixed set of parent ids and typeid prefixes. For example, "00002" does not
                // filter on ParId='00002'.
                sqltext = " and (A.ParId='00001' OR   A.ParId='00004' or A.ParId='00002') and (A.Typeid like '0000100003%' or  A.Typeid like '0000100004%' or  A.Typeid like '0000400003%' or  A.Typeid like '0000290000%')  ";
            }
            else
            {
                // A typeId longer than five characters lists the direct children of that node.
                sqltext = " and A.ParId='" + SqlText(typeId) + "' ";
            }

            sqlfield = "A.typeid  ";
            sqlMax = "A.sonnum ";
            sqlleveal = "fullname ";
            Usercodes = "usercode";

            // 管理员查总树
            if (UserId == "00001")
            {
                // Here every row comes back with SZT fixed to '2', and the left join to the rights
                // table does not change the result columns. The select is the only one of the four
                // that uses distinct.
                sql = "select  distinct " + sqlMax + "  ASonnum,parid," + Usercodes + " Ausercode," + sqlfield + " AtypeId," + sqlleveal + "  AfullName, SZT='2'  " +
                        " from ATYPE A left join Belrator_DealersARight T on T.RightID=" + sqlfield + " and   t.etypeid='" + SqlText(UserId) + "' where A.deleted!='1'" + sqltext;
            }
            else
            {
                // Any other user first reads its RState on RightId '00000'; that one value decides
                // how SZT is filled for every node.
                string strSql = "Select RState From Belrator_DealersARight where etypeid='" + SqlText(UserId) + "' and RightId='00000'";
                string Str = SQLDBManger.getDbHelper(DBName).sqltoname(strSql, 0);
                // When RState is "2", every node gets SZT '2' and the rights table is not joined.
                if (Str == "2")
                {
                    sql = "select " + sqlMax + "  ASonnum,parid," + Usercodes + "  Ausercode," + sqlfield + " AtypeId," + sqlleveal + "  AfullName,SZT='2' " +
                    "from ATYPE A where A.deleted!='1'" + sqltext;
                }
                else if (Str == "0")
                {
                    // When RState is "0", every node gets an empty SZT.
                    sql = "select " + sqlMax + "  ASonnum,parid," + Usercodes + "  Ausercode," + sqlfield + " AtypeId," + sqlleveal + "   AfullName,SZT='' " +
                    " from ATYPe A where A.deleted!='1'" + sqltext;
                }
                else
                {
                    // Any other value, including no row, takes SZT from each node's own rights
                    // row; nodes without one get a null SZT from the left join.
                    sql = "select " + sqlMax + "  ASonnum,parid," + Usercodes + "  as Ausercode," + sqlfield + " AtypeId," + sqlleveal + "  AfullName,T.RState SZT  " +
                    "from ATYPE A left join Belrator_DealersARight T on T.RightID=" + sqlfield + " and   t.etypeid='" + SqlText(UserId) + "' where A.deleted!='1'" + sqltext;
                }
            }

            // All four branches return the same column aliases (ASonnum, parid, Ausercode,
            // AtypeId, AfullName, SZT), so callers read one shape.
            return SQLDBManger.getDbHelper(DBName).sql_table(sql, DTs);
        }

        #endregion

        #region  分店管理

        /// <summary>
        /// 获取分店树
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="order">排序</param>
        /// <param name="parid">父ID</param>
        /// <param name="userid">当前登录人ID</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>DataTable</returns>
        public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            // Returns an empty table with no columns and ignores every argument.
            return new DataTable();
        }

        #endregion

        #region 加盟商权限(编辑角色)

        /// <summary>
        /// 编辑角色(批量修改角色权限)
        /// </summary>
        /// <param name="EditionName">版本</param>
        /// <param name="pcode">typeID,pcode</param>
        /// <param name="zt">勾选状态</param>
        /// <param name="userid">用户主键</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>int</returns>
        public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // All three rights updates call the same procedure and differ only in RightMode: "P"
            // here, "A" for bank rights and "S" for branch rights. pcode is passed through as
            // @szTypeID.
            string strtype = "P";
            IDataParameter[] parameters = {
                    new SqlParameter("@RightMode", strtype),
                    new SqlParameter("@ETypeID", userid),
                    new SqlParameter("@szTypeID", pcode),
                    new SqlParameter("@RState", zt),
                    new SqlParameter("@EditionName", EditionName)
            };
            SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            // Returns 1 whatever IsRunProcedure reports.
            return 1;
        }

        /// <summary>
        /// 编辑角色(批量修改角色权限)
        /// </summary>
        /// <param name="EditionName">版本</param>
        /// <param name="atypeid">typeID,atypeid</param>
        /// <param name="zt">勾选状态</param>
        /// <param name="userid">用户主键</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>int</returns>
        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {
            // Mode "A" routes the same procedure call to the bank/type rights.
            string strtype = "A";
            IDataParameter[] parameters = {
                    new SqlParameter("@RightMode", strtype),
                    new SqlParameter("@ETypeID", userid),
                    new SqlParameter("@szTypeID", atypeid),
                    new SqlParameter("@RState", zt),
                    new SqlParameter("@EditionName", EditionName)
            };
            SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            return 1;
        }

        /// <summary>
        /// 编辑角色-分店权限(批量修改角色权限)
        /// </summary>
        /// <param name="EditionName">版本</param>
        /// <param name="pcode">typeID,pcode</param>
        /// <param name="zt">勾选状态</param>
        /// <param name="userid">用户主键</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>int</returns>
        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // Mode "S" routes the same procedure call to branch rights.
            string strtype = "S";
            IDataParameter[] parameters = {
                    new SqlParameter("@RightMode", strtype),
                    new SqlParameter("@ETypeID", userid),
                    new SqlParameter("@szTypeID", pcode),
                    new SqlParameter("@RState", zt),
                    new SqlParameter("@EditionName", EditionName)
            };
            SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            return 1;
        }

        #endregion

        #region 复制角色权限(复制角色选择)

        /// <summary>
        /// 获取角色及权限集合
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="DBName">数据库名称</param>        
        /// <returns>DataTable</returns>
        public override DataTable GetCopyDealerRightsList(string strWhere, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended without change between the fixed filter and ORDER BY, so it
            // must be empty or begin with " and ...". Users with SysType '8' and deleted users are
            // always left out.
            strSql.Append("Select  A.Num,A.SysType,A.LoginID,A.LoginName,b.etypeid TypeID_,C.FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment From Belrator_DealersUser A " +
               " left join  LoginUser B on  A.TypeID_=B.ETypeID left join Employee C on  C.TypeID=B.ETypeID where SysType<>'8' and a.deleted!='1' " + strWhere + " order by A.Num");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 复制角色权限(清除原有权限)
        /// </summary>
        /// <param name="loginid">被复制对象主键</param>
        /// <param name="fromid">复制来源主键</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>int</returns>
        public override int DeleteCopyRights(string loginid, string fromid, string DBName)
        {
            // 基础权限 + 功能权限
            StringBuilder strSql = new StringBuilder();
            // The delete runs before the copy in the same batch. If loginid equals fromid, the
            // insert finds no rows left and the user ends with no limits.
            strSql.Append("delete from Belrator_DealersUserLimit where TypeID_ ='" + SqlText(loginid) + "';");
            // Copies every limit row of the source user, with the target id put in TypeID_ and all
            // other columns unchanged.
            strSql.Append("insert into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5)  " +
                            "select '" + SqlText(loginid) + "',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from Belrator_DealersUserLimit WHERE TypeID_='" + SqlText(fromid) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 复制加盟商基础权限(清除原有权限)
        /// </summary>
        /// <param name="loginid">被复制对象主键</param>
        /// <param name="fromid">复制来源主键</param>
        /// <param name="DBName">数据库公名称</param>
        /// <returns>int</returns>
        public override int CopyBasicRights(string loginid, string fromid, string DBName)
        {
            // 基础权限
            StringBuilder strSql = new StringBuilder();
            // Clears and refills the S, A and P rights tables for loginid from fromid in one
            // batch. Each copied row's xiwamaxtime is stamped with the server's local time as
            // "yyyy-MM-dd HH:mm:ss". As above, equal ids leave the user with no rows.
            strSql.Append("delete from Belrator_DealersSRight where etypeid ='" + SqlText(loginid) + "'; " +
                          "delete from Belrator_DealersARight where etypeid ='" + SqlText(loginid) + "'; " +
                          "delete from Belrator_DealersPRight where etypeid ='" + SqlText(loginid) + "'; " +
                          " insert into Belrator_DealersSRight (etypeid,rightid,rstate,xiwamaxtime) " +
                          "select '" + SqlText(loginid) + "',rightid,rstate,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersSRight where etypeid='" + SqlText(fromid) + "'; " +
                          "insert into Belrator_DealersARight (etypeid,rightid,rstate,xiwamaxtime) " +
                          "select '" + SqlText(loginid) + "',rightid,rstate,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersARight where etypeid='" + SqlText(fromid) + "'; " +
                          "insert into Belrator_DealersPRight (etypeid,rightid,rstate,xiwamaxtime) " +
                          "select '" + SqlText(loginid) + "',rightid,rstate,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersPRight where etypeid='" + SqlText(fromid) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 复制加盟商属性权限(清除原有权限)
        /// </summary>
        /// <param name="loginid">被复制对象主键</param>
        /// <param name="fromid">复制来源主键</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>int</returns>
        public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Replaces loginid's price-type list with fromid's list using the same
            // delete-then-copy pattern.
            strSql.Append(" delete from Belrator_UserPriceLimit where loginid = '" + SqlText(loginid) + "';" +
                            " insert into Belrator_UserPriceLimit (loginid,pricetype,fullname) " +
                            "select '" + SqlText(loginid) + "',pricetype,fullname from Belrator_UserPriceLimit where loginid='" + SqlText(fromid) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 修改功能权限
        /// </summary>
        /// <param name="userid">用户主键</param>
        /// <param name="limittype">limittype</param>
        /// <param name="limitvalue">限值</param>
        /// <param name="DBName">数据库名称</param>
        /// <returns>int</returns>
        public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Changes only rows that already exist for this user and limit type; a missing pair is
            // not created.
            strSql.Append(" update Belrator_DealersUserLimit set limitvalue='" + SqlText(limitvalue) + "' where typeid_='" + SqlText(userid) + "' and limittype='" + SqlText(limittype) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region 移动端加盟商权限(移动下单功能)
        /// <summary>
        /// 获取加盟商移动端树形目录
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <returns>DataTable</returns>
        public override DataTable GetDealerMobileTree(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the distinct sort groups A to F, one row per Sort/SortName pair in sort
            // order. The after-sales tree below uses G to K.
            strSql.Append("  select Sort,SortName from Belrator_DealersUserLimittype " +
                "where Deleted='0' and( sort='A'  OR sort='B' OR sort='C' OR sort='D' OR sort='E' OR sort='F')" +
                "  group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 获取加盟商售后端树形目录
        /// </summary>
        /// <param name="DBName">数据库公名称</param>
        /// <returns>DataTable</returns>
        public override DataTable GetDealerSerTree(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns the distinct sort groups G to K, used for the after-sales tree.
            strSql.Append("  select Sort,SortName from Belrator_DealersUserLimittype " +
                "where Deleted='0' and( sort='G'  OR sort='H' OR sort='I' OR sort='J' OR sort='K')" +
                "  group by Sort,Sortname ORDER by sort");

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region ==公告管理
        /// <summary>
        /// WEBAPI后台获取公告列表方法实现
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="pagesize">每页大小</param>
        /// <param name="count">记录数</param>
        /// <param name="begindate">发布时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="title">标题</param>
        /// <param name="DBName">库名</param>
        /// <returns>datatable</returns>
        public override DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName)
        {
            StringBuilder strWhere = new StringBuilder();
            // CREATETIME is converted with style 120 to "yyyy-mm-dd hh:mi:ss" text and compared as
            // a string. With only a begin date, notices created on or after it match.
            if (!string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                strWhere.Append(" AND CONVERT(varchar, CREATETIME, 120 )>='" + SqlText(begindate) + "'");
            }
            else if (string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                // With only an end date, the test is equality, so a notice matches only when its
                // formatted time string equals enddate exactly.
                strWhere.Append(" AND CONVERT(varchar, CREATETIME, 120 )='" + SqlText(enddate) + "'");
            }
            else if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                // With both dates, BETWEEN on the formatted text includes both ends.
                strWhere.Append(" AND CONVERT(varchar, CREATETIME, 120 ) BETWEEN '" + SqlText(begindate) + "' AND '" + SqlText(enddate) + "'");
            }
            if (!string.IsNullOrEmpty(title))
            {
                strWhere.Append(" AND NOTICETITLE LIKE '%" + SqlText(title) + "%'");
            }
            else
            {
                strWhere.Append(" ");
            }

            StringBuilder strBuildercount = new StringBuilder();
            // The count uses the same filter as the page query, so count is the total number of
            // matches, not the size of one page.
            strBuildercount.Append("SELECT COUNT(*) FROM BELRATOR_DEALERSNOTICE WHERE 1=1" + strWhere);

            count = Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strBuildercount.ToString()));

            StringBuilder sbSql = new StringBuilder();

            // page is used as the number of rows to skip. With pagesize 10 and page 20, the 20
            // newest matching NUMs are excluded and the next 10 by NUM descending come back. The
            // filter {2} is applied both inside and outside the NOT IN.
            sbSql.Append(string.Format(@"SELECT TOP {0} NUM,NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,PRIORITY,[IMAGE],COMMENT,XIWAMAXTIME FROM BELRATOR_DEALERSNOTICE 
                                        WHERE NUM NOT IN (SELECT TOP {1} NUM FROM BELRATOR_DEALERSNOTICE WHERE 1=1 {2} ORDER BY NUM DESC ) {2}
                                        ORDER BY NUM DESC ", pagesize, page, strWhere));

            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sbSql.ToString()).Tables[0];
        }


        /// <summary>
        /// WEBAPI后台新建公告方法实现
        /// </summary>
        /// <param name="noticeid">内容主键</param>
        /// <param name="title">标题</param>
        /// <param name="begindate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="createtime">新建时间</param>
        /// <param name="content">文本内容</param>
        /// <param name="loginid">用户主键</param>
        /// <param name="imageBytes">文本内容</param>
        /// <param name="DBName">库名</param>
        /// <returns>int</returns>
        public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes, string DBName)
        {
            StringBuilder strBuildercount = new StringBuilder();
            // imageBytes is stored as text in IMAGE. CREATETIME comes from the caller, while
            // XIWAMAXTIME is stamped with the current local time.
            strBuildercount.Append("INSERT INTO BELRATOR_DEALERSNOTICE(NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,IMAGE,XIWAMAXTIME) VALUES('" + SqlText(noticeid) + "','" + SqlText(loginid) + "','" + SqlText(createtime) + "','" + SqlText(begindate) + "','" + SqlText(enddate) + "','" + SqlText(title) + "','" + SqlText(content) + "','" + SqlText(imageBytes) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strBuildercount.ToString());
        }

        /// <summary>
        /// WEBAPI后台更新公告方法实现
        /// </summary>
        /// <param name="delimage">是否更新图片</param>
        /// <param name="noticeid">内容主键</param>
        /// <param name="title">标题</param>
        /// <param name="begindate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="content">文本内容</param>
        /// <param name="loginid">用户主键</param>
        /// <param name="imageBytes">图片主键</param>
        /// <param name="DBName">库名</param>
        /// <returns>int</returns>
        public override int UpdateNotice(string delimage, string noticeid, string title, string begindate, string enddate, string content, string loginid, string imageBytes, string DBName)
        {
            StringBuilder update = new StringBuilder();
            // IMAGE handling has three cases. A non-empty imageBytes with a non-empty delimage
            // sets IMAGE to NULL. A non-empty imageBytes alone stores the new value. An empty
            // imageBytes skips both and reaches the last statement.
            if (!string.IsNullOrEmpty(imageBytes))
            {
                if (!string.IsNullOrEmpty(delimage))
                {
                    // In this case the new imageBytes is ignored and the picture is cleared.
                    update.Append("UPDATE BELRATOR_DEALERSNOTICE " +
                                  " SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',IMAGE=NULL,XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");
                    return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(update.ToString());
                }

                // Stores the new image text along with the other fields.
                update.Append("UPDATE BELRATOR_DEALERSNOTICE " +
                              " SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',IMAGE='" + SqlText(imageBytes) + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");
                return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(update.ToString());

            }

            // imageBytes is null or empty here and is still written into IMAGE; delimage has no
            // effect on this path.
            update.Append("UPDATE BELRATOR_DEALERSNOTICE " +
                          " SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',IMAGE='" + SqlText(imageBytes) + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(update.ToString());


        }

        /// <summary>
        /// WEBAPI后台更新公告方法实现
        /// </summary>
        /// <param name="noticeid">内容主键</param>
        /// <param name="title">标题</param>
        /// <param name="begindate">开始时间</param>
        /// <param name="enddate">结束时间</param>
        /// <param name="content">文本内容</param>
        /// <param name="loginid">用户主键</param>
        /// <param name="DBName">库名</param>
        /// <returns>int</returns>
        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName)
        {
            StringBuilder update = new StringBuilder();

            // Updates the text fields and timestamp and leaves IMAGE untouched. Use this instead
            // of UpdateNotice to keep the existing picture.
            update.Append("UPDATE BELRATOR_DEALERSNOTICE " +
                          " SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(update.ToString());
        }


        /// <summary>
        /// WEBAPI后台根据主键查找公告方法实现
        /// </summary>
        /// <param name="noticeid">内容主键</param>
        /// <param name="DBName">库名</param>
        /// <returns>datatable</returns>
        public override DataTable GetNoticeById(string noticeid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            // Returns every column of the matching notice; an unknown id gives an empty table.
            strSql.Append("SELECT * FROM Belrator_DealersNotice WHERE NOTICEID='" + SqlText(noticeid) + "'");

            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// WEBAPI后台删除公告方法实现
        /// </summary>
        /// <param name="noticeid">内容主键</param>
        /// <param name="DBName">库名</param>
        /// <returns>int</returns>
        public override int DelNotice(string noticeid, string DBName)
        {
            StringBuilder Sql = new StringBuilder();

            // Removes the notice row itself rather than flagging it as deleted.
            Sql.Append("DELETE FROM Belrator_DealersNotice WHERE NOTICEID='" + SqlText(noticeid) + "'");

            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(Sql.ToString());
        }
        #endregion

        #region 导出考勤信息明细
        /// <summary>
        /// WEB(后台)获取签到签退图片
        /// </summary>
        /// <param name="loginID">用户唯一ID</param>
        /// <param name="aQDate">日期</param>
        /// <param name="aFlag">标识1：签到 2：签退</param>
        /// <param name="DBName">库名</param>
        /// <returns>datatable</returns>
        public override DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName)
        {
            // Each sign record can give up to three rows, one per non-empty Image1, Image3 and
            // Image2 column. Each path is returned as both src and thumb, and alt is '签到' when
            // SignType is '1' and '签退' otherwise. The final ORDER BY sorts the whole UNION ALL.
            string strSQL = string.Format(@"select  Image1 as src,Image1 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Image1!=''  and Date='{2}' UNION   ALL
                                        select  Image3 as src,Image3 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Image3!=''  and Date='{2}' UNION   ALL
                                        select Image2 as src,Image2 as thumb ,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid 
                                        from  belrator_userkaoqin where LoginID='{0}'  and SignType='{1}'  and Image2!=''  and Date='{2}' ORDER BY loginid,src DESC;", SqlText(loginID), SqlText(aFlag), SqlText(aQDate));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSQL).Tables[0];
        }
        #endregion

        #region 期初采购单管理-http采购订单
        /// <summary>
        /// 自动生成主页的id
        /// </summary>
        /// <returns></returns>
        public string CreateNewID()
        {
            // Multiplies (byte + 1) for all 16 bytes of a new GUID. The long product wraps on
            // overflow in the default unchecked context. The current tick count is then
            // subtracted, and the result is formatted as lowercase hex, which can be
            // negative-range two's-complement digits.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= ((int)b + 1);
            }
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        /// <summary>
        /// 逻辑删除此http采购单
        /// </summary>
        /// <param name="billid">采购单id</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override bool delHttpBill(string billid, string DBName)
        {
            string strSql = string.Format(@"update Belrator_HttpBillindex_list set deleted='1' where BillId ='{0}';
                                         update Belrator_HttpBillindex set deleted='1' where BillId='{0}';", SqlText(billid));

            // Flags the bill's lines and then its header as deleted='1'. Returns true when the
            // helper reports more than zero affected rows.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// 获取http采购单列表
        /// </summary>
        /// <param name="btypeid">供应商 id</param>
        /// <param name="date">开始时间</param>
        /// <param name="endate">结束时间</param>
        /// <param name="pageSize">每页显示数</param>
        /// <param name="page">分页索引</param>
        /// <param name="count">记录数</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count, string DBName)
        {
            string strwhere = string.Empty;
            if (!string.IsNullOrEmpty(btypeid))
            {
                strwhere += string.Format(" and  BTypeid='{0}'", SqlText(btypeid));
            }
            if (!string.IsNullOrEmpty(date))
            {

                // BillDate is cast to datetime before comparing, so the stored text must be
                // convertible or the query fails.
                strwhere += string.Format(" and CAST(BillDate as datetime) >='{0}'", SqlText(date));
            }
            if (!string.IsNullOrEmpty(endate))
            {
                strwhere += string.Format(" and CAST(BillDate as datetime)<='{0}'", SqlText(endate));
            }

            // page is a row offset: page 20 with pageSize 10 returns inner rows 21 to 30 (by
            // BillDate descending). Nid numbers the returned window again from 1, while no keeps
            // the overall position.
            string strSql = string.Format(@"select ROW_NUMBER()over(order by BillDate desc) Nid,no,billid,UserCode,Billhttpname ,BTypeid,
                                        BillDate,BillArriveDate,FullName,isstop from (
                                        select ROW_NUMBER()over(order by b.BillDate desc) no,b.billid,c.UserCode, b.Billhttpname ,b.BTypeid,
                                        b.BillDate,b.BillArriveDate,c.FullName,b.isstop 
                                        from Belrator_HttpBillindex b left  join btype c   
                                        on b.BTypeid =c.TypeID 
                                        where  b.deleted ='0' {2}
                                        ) t where no between {0} and {1} ", page + 1, page + pageSize, strwhere);
            // The count shares strwhere with the page query but reads only the header table,
            // without the btype join.
            string strSqlCount = string.Format(@"select count(BillId) from Belrator_HttpBillindex  where deleted ='0' {0}", strwhere);
            count = Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strSqlCount));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 复制http采购单
        /// </summary>
        /// <param name="btypeid">供应商ID</param>
        /// <param name="billNid">单号</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            // btypeid holds ';'-separated entries. Only the text before the first ',' of each
            // entry is used, so every entry, including a trailing empty one, needs a comma or
            // Substring throws.
            string[] parry = btypeid.Split(new char[] { ';' });
            string strTypeid = string.Empty;
            for (int i = 0; i < parry.Length; i++)
            {
                string btypeids = parry[i].Substring(0, parry[i].IndexOf(','));
                // "00000" adds "soncount =0" with no prefix test, which matches every leaf.
                if (btypeids == "00000")
                {
                    strTypeid += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                    continue;
                }
                else if (i == 0)
                {
                    // The first entry has no leading "or". Later ones are joined with "or", and
                    // because AND binds tighter, "a,x;b,y" gives (typeId like 'a%' and
                    // soncount='0') or (typeId like 'b%' and soncount='0').
                    strTypeid += string.Format("  typeId like '{0}%' and soncount ='0'", SqlText(btypeids));
                    continue;
                }
                strTypeid += string.Format("  or  typeId like '{0}%' and soncount ='0'", SqlText(btypeids));
            }
            string strSql = string.Format(@"select typeId from btype where {0}", strTypeid);
            DataTable dt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // For each matching leaf btype, copies the source bill's header and lines
                    // under a fresh CreateNewID value. The copy takes that btype as BTypeid and
                    // the current time as xiwamaxtime, with DateTime.Now formatted by the current
                    // culture. Each row runs its own batch, so earlier copies stay if a later one
                    // fails.
                    string strSqls = string.Format(@"insert into Belrator_HttpBillindex(BillId,Billhttpname,BTypeid,BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Billhttpname,'{1}',BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,'{2}'
                                                from Belrator_HttpBillindex where BillId='{0}'
                                                insert into Belrator_HttpBillindex_list (BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Ptypeid,httpprice,httpqty,comment,deleted,isstop,'{2}' 
                                                from Belrator_HttpBillindex_list where BillId='{0}'", SqlText(billNid), dr["typeId"], DateTime.Now, CreateNewID());
                    DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSqls);
                }
            }

            // Returns true even when no btype matched and nothing was copied.
            return true;
        }
        /// <summary>
        /// 创建HTTP采购清单表
        /// </summary>
        /// <param name="DBName">库名</param>
        /// <returns></returns>
        public override bool CreateHttpPromoPtype(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Looks the table up by name only. A count of exactly "1" means it already exists and
            // skips creation.
            string sqlselect = string.Format(@"Select Count(*) From sysobjects where name='HttpPromoPtype'");

            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlselect).ToString() == "1") { return true; }

            strSql = new StringBuilder();
            // Every column except the identity Nub is varchar with an '' default. Price and qty
            // are therefore text and are cast later when checked.
            strSql.Append(" CREATE TABLE HttpPromoPtype (  ");
            strSql.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            strSql.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");
            strSql.Append(" [TypeName]  [varchar] (500) default '' ,  ");
            strSql.Append(" [Price]  [varchar] (500) default '' ,  ");
            strSql.Append(" [qty]  [varchar] (500) default '' ,  ");
            strSql.Append(" [Comment]  [varchar] (500) default '' ,  ");
            strSql.Append(" [UserCode]  [varchar] (500) default '' ,  ");
            strSql.Append(" [TypeId_]  [varchar] (100) default '' );  ");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            return true;
        }

        /// <summary>
        /// 保存ChhtpPtype
        /// </summary>
        /// <param name="ptypeId">多个ptypeId</param>
        /// <param name="billNid">单据号</param>
        /// <returns></returns>
        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            try
            {
                // Uses the same entry format and OR-joined leaf filter as CopyHttpbill. Any
                // parsing or SQL failure is caught below and reported as false.
                string[] parry = ptypeId.Split(new char[] { ';' });
                string strWhere = string.Empty;
                for (int i = 0; i < parry.Length; i++)
                {
                    string ptypeids = parry[i].Substring(0, parry[i].IndexOf(','));
                    if (ptypeids == "00000")
                    {
                        strWhere += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                        continue;
                    }
                    else if (i == 0)
                    {
                        strWhere += string.Format("  typeId like '{0}%' and soncount ='0'", SqlText(ptypeids));
                        continue;
                    }
                    strWhere += string.Format("  or  typeId like '{0}%' and soncount ='0'", SqlText(ptypeids));
                }
                // Select columns line up with the insert list: billNid, FullName, UserCode,
                // typeId, recPrice (or '0.00' when null), qty '0', empty Comment. Calling again
                // for the same bill adds duplicate TypeId_ rows, which the readers collapse.
                string strSqls = string.Format(@"select '{1}',FullName,UserCode,typeId,case when recPrice is not null then recPrice else '0.00' end,'0','' from ptype where {0}", strWhere, SqlText(billNid));
                string strSql = string.Format(@"insert into HttpPromoPtype(BillNumberID,TypeName,UserCode,TypeId_,Price,qty,Comment) {0}", strSqls);
                DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 获取HTTPtype列表
        /// </summary>
        /// <param name="btypeid">供应商id</param>
        /// <param name="billNid">单据编号</param>
        /// <param name="pagesize">页大小</param>
        /// <param name="page">页索引</param>
        /// <param name="count">计数器</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {
            // The table must exist before SaveHttpPtype inserts into it.
            CreateHttpPromoPtype(DBName); //创建 表
            if (!string.IsNullOrEmpty(btypeid))
            {
                // A non-empty btypeid is treated as a product selection list and appended to the
                // bill's draft lines. If that fails, null is returned instead of a table.
                if (SaveHttpPtype(btypeid, billNid, DBName) == false)
                    return null;
            }
            CreateHttpPromoPtype(DBName);
            // The inner ROW_NUMBER keeps one row per TypeId_ (no=1), so duplicate draft lines show
            // once. The outer numbering by TypeId_ is then windowed as a row offset, rows page+1
            // to page+pagesize.
            string strSql = string.Format(@"select * from (
                                            select ROW_NUMBER()over(order by TypeId_ )Num,* from
                                            (
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate() )no,* from HttpPromoPtype where BillNumberID='{2}'
                                            ) t
                                            where no=1)n where n.num between {0} and {1}", page + 1, page + pagesize, SqlText(billNid));
            // Counts distinct TypeId_ lines the same way, so count matches the deduplicated rows
            // being paged.
            string sqlCount = string.Format(@"select Count(*) from (
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate() )no,* from HttpPromoPtype where BillNumberID='{0}'
                                            ) t
                                            where no=1", SqlText(billNid));
            count = Convert.ToInt32(DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }


        /// <summary>
        ///  设置价格 数量 备注
        /// </summary>
        /// <param name="price">价格</param>
        /// <param name="qty">数量</param>
        /// <param name="billNid">单据号</param>
        /// <param name="DBName">库名</param>
        /// <returns></returns>
        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {
            // Sets the same qty and price on every draft line of the bill. Argument order is qty
            // first, then price.
            string strSql = string.Format(@"update HttpPromoPtype set qty='{0}' , price='{1}' where billnumberid='{2}'", SqlText(qty), SqlText(price), SqlText(billNid));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        /// <summary>
        /// 设置单据的价格，数量，备注 或功能
        /// </summary>
        /// <param name="value">对应的值</param>
        /// <param name="field">要修改哪个字段</param>
        /// <param name="tyepid">对应的typeid</param>
        /// <param name="DBName">库名</param>
        /// <returns></returns>
        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string billNid, string DBName)
        {
            // field picks the column to change and is bracketed by SqlName. All duplicate rows for
            // that TypeId_ in the bill get the value.
            string strSql = string.Format(@"update HttpPromoPtype set {0}='{1}' where typeId_='{2}' and BillNumberID='{3}'", SqlName(field), SqlText(value), SqlText(tyepid), SqlText(billNid));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// 判断价格或数量是否有为0的
        /// </summary>
        /// <param name="billnumberId">单据编号</param>
        /// <param name="DBName">库名</param>
        /// <returns></returns>
        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            // Price is cast to float and qty to int. Text that cannot convert raises an SQL error
            // instead of counting. Returns true when at least one line has a zero or negative
            // price or quantity.
            string strSql = string.Format(@"select COUNT(*)  from HttpPromoPtype 
                                    where BillNumberID='{0}' AND (CAST(Price as float) <=0 or CAST(qty as int)<=0)", SqlText(billnumberId));
            return Convert.ToInt32(DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql)) > 0;
        }

        /// <summary>
        /// 新增http单据
        /// </summary>
        /// <param name="billnumberId">要保存的http单据</param>
        /// <param name="DBName">库名</param>
        /// <returns></returns>
        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {

            // The header insert is positional: bill id, name, btypeid, two dates, LoginID, then
            // fixed '' / '0' / '0' fillers and the current time last. The value count must match
            // the table's column order.
            string strSql = string.Format(@"insert into Belrator_HttpBillindex 
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','','0','0','','','','','','{6}')
                                    ", SqlText(billnumberId), SqlText(httpBillName), SqlText(btypeid), SqlText(staDate), SqlText(endDate), SqlText(LoginID), DateTime.Now);
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0)
            {
                // Copies one row per TypeId_ from the draft into the bill lines, with deleted and
                // isstop '0'.
                string strsql0 = string.Format(@"insert into Belrator_HttpBillindex_list(BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                            select billNumberID,TypeId_,Price,qty,Comment,'0','0','{0}' from(
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate())N0,* from HttpPromoPtype where BillNumberID='{1}'
                                            ) t where N0=1", DateTime.Now, SqlText(billnumberId));
                if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql0) > 0)
                {
                    // The result of ClearHttpPromoBill becomes the method's result. If the draft
                    // has no lines, the insert affects nothing and false is returned, with the
                    // header row already written.
                    return ClearHttpPromoBill(billnumberId, DBName);
                }
            }
            return false;
        }

        /// <summary>
        /// 修改http单据
        /// </summary>
        /// <param name="billnumberId">单据编号</param>
        /// <param name="DBName">库名</param>
        /// <returns></returns>
        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {

            // Updates the header first. A bill id with no header row returns false without
            // touching lines.
            string strSql = string.Format(@"update Belrator_HttpBillindex 
                            set Billhttpname='{1}',BTypeid='{2}',BillDate='{3}',BillArriveDate='{4}',Etypeid='{5}'
                            where BillId='{0}'", SqlText(billnumberId), SqlText(httpBillName), SqlText(btypeid), SqlText(staDate), SqlText(endDate), SqlText(LoginID));
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0)
            {
                string strsql = string.Format(@"delete Belrator_HttpBillindex_list where BillId='{0}'", SqlText(billnumberId));
                // With xact_abort on, a runtime error rolls back the delete and reinsert together.
                // The whole block runs only when draft rows exist, so an empty draft leaves the
                // saved lines as they were.
                string strsql0 = string.Format(@"set xact_abort on
                                            if exists(select 1 from HttpPromoPtype where BillNumberID='{1}')
                                            begin
                                            begin tran
                                            {2}
                                            insert into Belrator_HttpBillindex_list(BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                            select billNumberID,TypeId_,Price,qty,Comment,'0','0','{0}' from(
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate())N0,* from HttpPromoPtype where BillNumberID='{1}'
                                            ) t where N0=1
                                            commit tran
                                            end", DateTime.Now, SqlText(billnumberId), strsql);
                // ClearHttpPromoBill runs only when the batch reports affected rows.
                if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strsql0) > 0)
                {
                    return ClearHttpPromoBill(billnumberId, DBName);
                }
            }
            return false;
        }

        /// <summary>
        /// 再次点击http，没有修改前保存
        /// </summary>
        /// <param name="billNid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            CreateHttpPromoPtype(DBName); //创建 表
            // Loads a saved bill's non-deleted lines back into the draft table, joining ptype for
            // name and code. Lines whose product is gone get null names. Calling it twice
            // duplicates the draft rows, which the readers collapse by TypeId_.
            string strSql = string.Format(@"insert into  HttpPromoPtype (BillNumberID,TypeId_,Price,qty,Comment,UserCode,TypeName)
                                        select t.BillId,t.PTypeid,t.httpprice,t.httpqty,t.comment,p.UserCode,p.FullName from (
                                        select BillId,PTypeid,httpprice,httpqty,comment from Belrator_HttpBillindex_list where BillId='{0}' and deleted='0'
                                        )t left join ptype p on p.typeId=t.PTypeid ", SqlText(billNid));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// 删除某个商品
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="billnid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            // Removes every draft row of that product in the bill, including duplicates.
            string strSql = string.Format(@"delete HttpPromoPtype where BillNumberID='{0}' and TypeId_='{1}'", SqlText(billnid), SqlText(typeid));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }


        /// <summary>
        /// 清除缓存
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ClearHttpPromoPtype(string DBName)
        {
            // Empties the draft table for all bills at once, and only when it exists as a user
            // table. Always returns true.
            string strSql = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'HttpPromoPtype') AND type in (N'U'))
                                                delete HttpPromoPtype");
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql);
            return true;
        }
        #endregion
    }
}
