/*
 * Builds and runs SQL Server statements for dealer rights, dealer notices, sign-in photos and HTTP
 * bills, and gets a helper for each one through DBManager.SQLDBManger.getDbHelper(DBName). Rights
 * are changed in two ways: the stored procedure Belrator_DealersSetBaseRight is called with a mode
 * letter, or one user id's rows are copied to another by a delete followed by an insert.
 * HttpPromoPtype holds the lines of the bill being edited: CreateHttpPromoPtype creates the table
 * when it is absent, SaveHttpPtype or SavePromoHttpPtpype fill it, and the Set and Del methods
 * edit it. SaveAddHttpBill or SaveUpdateHttpBill then copy one row per TypeId_ into
 * Belrator_HttpBillindex_list and call ClearHttpPromoBill. Paged lists first run a count query
 * into their ref parameter, then run the page query.
 */
using DBUtility.DBManager;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Column names that SetPriceOrQtyOrComment may write. The matched entry from this array,
        /// not the caller's text, is placed inside the brackets of the UPDATE, so any other field
        /// name makes that method return false without touching the database.
        /// </summary>
        private static readonly string[] HttpPromoPtypeEditableColumns = { "Price", "qty", "Comment" };

        /// <summary>
        /// 获取客户的专有权限
        /// </summary>
        /// <param name="typeId">客户的typeID</param>
        /// <param name="UserId">登录用户ID</param>
        /// <returns></returns>
        public override DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName)
        {
            // The column expressions below are shared by all three query shapes, and tWhere is
            // appended after "A.deleted!='1'", so every filter fragment starts with " and".
            string tSql = "";
            string tWhere = "";
            string tliead = "";
            string tliend = "";
            string tli = "";
            string tliname = "";

            DataTable dtatype = new DataTable();
            if (typeId != "")
            {
                tWhere = " and A.ParId='" + SqlText(typeId) + "'";
            }
            // The filter that survives depends on typeId. Empty or "00000" gives level-1 rows
            // whose typeid starts with '00001'. Any other id of five characters or fewer takes the
            // fixed branch below. A longer id gives the direct children of that id through ParId.
            if ((typeId == "") || (typeId == "00000"))
            {
                tWhere = " and A.leveal='1'  ";
            }
            if ((typeId == "") || (typeId == "00000"))
            {
                tWhere += " and A.typeid like '00001%' ";
            }
            else if (typeId.Length <= 5)
            {
                // This branch uses fixed parent ids and four fixed typeid prefixes, so the actual
                // value of a short typeId does not change the rows returned.
                tWhere = " and (A.ParId='00001' OR " +
                         "   A.ParId='00004' or A.ParId='00002') and (A.Typeid like '0000100003%' or " +
                         "  A.Typeid like '0000100004%' or " +
                         "  A.Typeid like '0000400003%' or " +
                         "  A.Typeid like '0000290000%') " +
                         " ";
            }
            else
            {
                tWhere = " and A.ParId='" + SqlText(typeId) + "' ";
            }

            tliead = "A.typeid  ";
            tliend = "A.sonnum ";
            tliname = "fullname ";

            tli = "usercode";
            // User "00001" gets every matching account with SZT fixed at '2'. The left join adds
            // no selected columns, and distinct collapses any rows the join repeats.
            if (UserId == "00001")
            {
                tSql = "select  distinct " + tliend + "  ASonnum,parid," + tli + " Ausercode,"
                       + tliead + " AtypeId," + tliname + "  AfullName, "
                       + "SZT='2'  from ATYPE A left join Belrator_DealersARight T on T.RightID=" + tliead + " and   t.etypeid='" + SqlText(UserId)
                       + "' where A.deleted!='1' " + tWhere;
            }
            else
            {
                // For other users, the RState stored under RightId '00000' acts as a setting for
                // all accounts. '2' marks every row with SZT '2', '0' marks every row with SZT '',
                // and any other value falls through to the per-row RState from the join, which is
                // null for accounts with no rights row.
                string Sqls = "Select RState From Belrator_DealersARight where etypeid='" + SqlText(UserId) + "' and RightId='00000'";
                string Rstate= DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(Sqls, 0);
                if (Rstate== "2")
                {
                    tSql = "select " + tliend + "  ASonnum,parid," + tli + "  Ausercode,"
                        + tliead + " AtypeId," + tliname + "  AfullName,"
                        + "SZT='2'"
                         + " from ATYPE A where A.deleted!='1' " + tWhere;
                }
                else if (Rstate == "0")
                {
                    tSql = "select " + tliend + "  ASonnum,parid," + tli + "  Ausercode,"
                        + tliead + " AtypeId," + tliname + "   AfullName,"
                        + "SZT=''"
                         + " from ATYPe A where A.deleted!='1' " + tWhere;
                }
                else
                {
                    tSql = "select " + tliend + "  ASonnum,parid," + tli + "  as Ausercode,"
                    + tliead + " AtypeId," + tliname + "  AfullName,"
                    + "T.RState SZT " +
                    " from ATYPE A left join Belrator_DealersARight T on T.RightID=" + tliead + " and   t.etypeid='" +
                         SqlText(UserId) +
                       "' where A.deleted!='1' " + tWhere;
                }
            }
            // sql_table fills the empty dtatype with the result of the chosen query and returns
            // it.
            return DBManager.SQLDBManger.getDbHelper(DBName).sql_table(tSql, dtatype);
        }

        public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            return new DataTable();
        }

        #region 更新客户资料信息 权限更新 单个
        /// <summary>
        /// Mode "P" is passed to Belrator_DealersSetBaseRight together with the user, the code and
        /// the state. The method returns 1 once the procedure call comes back, and the helper's own
        /// result is not inspected.
        /// </summary>
        public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            string tRightMode = "P";
            IDataParameter[] parameters = {
                    new SqlParameter("@RightMode", tRightMode),
                    new SqlParameter("@ETypeID",userid),
                    new SqlParameter("@szTypeID",pcode),
                    new SqlParameter("@RState",zt),
                    new SqlParameter("@EditionName",EditionName),
            };
            DBManager.SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            return 1;
        }

        /// <summary>
        ///  更新客户资料信息 权限更新 单个
        /// </summary>
        /// <param name="atypeid"></param>
        /// <param name="zt"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {
            // Same procedure and parameters as the other two Update*Rights methods; only the mode
            // letter differs, here "A".
            string tRightMode = "A";
            IDataParameter[] parameters = {
                    new SqlParameter("@RightMode", tRightMode),
                    new SqlParameter("@ETypeID",userid),
                    new SqlParameter("@szTypeID",atypeid),
                    new SqlParameter("@RState",zt),
                    new SqlParameter("@EditionName",EditionName),
            };
            DBManager.SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            return 1;
        }

        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // Mode "S" variant of the same procedure call.
            string tRightMode = "S";
            IDataParameter[] parameters = {
                    new SqlParameter("@RightMode", tRightMode),
                    new SqlParameter("@ETypeID",userid),
                    new SqlParameter("@szTypeID",pcode),
                    new SqlParameter("@RState",zt),
                    new SqlParameter("@EditionName",EditionName),
            };
            DBManager.SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            return 1;
        }
        #endregion

        /// <summary>
        /// 获取客户列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetCopyDealerRightsList(string strWhere, string DBName)
        {
            StringBuilder tSql = new StringBuilder();
            // Joins dealer users to LoginUser and then to Employee through TypeID_/ETypeID, and
            // leaves out SysType '8' and deleted users. strWhere is appended as-is before the
            // ORDER BY, so it must begin with a connective such as " and".
            tSql.Append(@"Select  A.Num,A.SysType,A.LoginID,A.LoginName,b.etypeid TypeID_,C.FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment 
            From Belrator_DealersUser A "+
                   "  left join  "+
            " LoginUser B "+
            "on  A.TypeID_=B.ETypeID  "+
            "left join Employee C "+
            "on  C.TypeID=B.ETypeID "+
                   " where SysType<>'8' "+
                   " and a.deleted!='1' "
                       + strWhere + " order by A.Num");
            // Query returns a DataSet; the single SELECT gives the first table.
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(tSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 复制用户权限
        /// </summary>
        /// <param name="loginid">登陆ID</param>
        /// <param name="fromid">来自ID</param>
        /// <returns></returns>
        public override int DeleteCopyRights(string loginid, string fromid, string DBName)
        {
            StringBuilder tSql = new StringBuilder();
            // The delete and the insert run as one batch separated by ';', so loginid's limit rows
            // are replaced by a copy of fromid's rows. If fromid has no rows, loginid is left with
            // none. If both ids are equal, the delete runs first and nothing remains to copy.
            tSql.Append("delete from Belrator_DealersUserLimit where TypeID_ ='" + SqlText(loginid) + "';");
            tSql.Append("insert into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,"
                        + "Comment,Feld1,Feld2,Feld3,Feld4,Feld5)" +
                        "  select '" + SqlText(loginid) + "',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,"
                        + "Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from Belrator_DealersUserLimit WHERE TypeID_='" + SqlText(fromid) + "'");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(tSql.ToString());
        }

        /// <summary>
        /// 复制基础权限
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="fromid"></param>
        /// <returns></returns>
        public override int CopyBasicRights(string loginid, string fromid, string DBName)
        {
            StringBuilder tSql = new StringBuilder();

            // Repeats the replace-by-copy pattern for the three right tables S, A and P. All three
            // deletes run before any insert. Each copied row gets xiwamaxtime from DateTime.Now in
            // "yyyy-MM-dd HH:mm:ss"; the value is computed once per insert, so it can differ by a
            // second between tables.
            tSql.Append("delete from Belrator_DealersSRight where etypeid ='" + SqlText(loginid) + "';"
                        + "delete from Belrator_DealersARight where etypeid ='" + SqlText(loginid) + "';"
                        + "delete from Belrator_DealersPRight where etypeid ='" + SqlText(loginid) + "';"
                        + "insert into Belrator_DealersSRight (etypeid,rightid,rstate,xiwamaxtime) select '" + SqlText(loginid) + "',rightid,rstate,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersSRight where etypeid='" + SqlText(fromid) + "';"
                        + "insert into Belrator_DealersARight (etypeid,rightid,rstate,xiwamaxtime) select '" + SqlText(loginid) + "',rightid,rstate,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersARight where etypeid='" + SqlText(fromid) + "';"
                        + "insert into Belrator_DealersPRight (etypeid,rightid,rstate,xiwamaxtime) select '" + SqlText(loginid) + "',rightid,rstate,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersPRight where etypeid='" + SqlText(fromid) + "';");

            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(tSql.ToString());
        }

        /// <summary>
        /// 复制价格权限
        /// </summary>
        /// <param name="loginid">登陆ID</param>
        /// <param name="fromid">来自ID</param>
        /// <returns></returns>
        public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
        {
            StringBuilder tSql = new StringBuilder();

            // Same delete-then-copy pattern for price-type limits, which are keyed by loginid
            // instead of etypeid.
            tSql.Append(" delete from Belrator_UserPriceLimit where loginid = '" + SqlText(loginid) + "';"
                        + "  insert into Belrator_UserPriceLimit (loginid,pricetype,fullname) select '" + SqlText(loginid) + "',pricetype,fullname from Belrator_UserPriceLimit where loginid='" + SqlText(fromid) + "';");

            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(tSql.ToString());
        }

        /// <summary>
        /// 单个更新用户权限
        /// </summary>
        public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
        {
            StringBuilder tSql = new StringBuilder();

            // Changes only a row that already exists for this user and limit type. When no such
            // row exists, nothing is inserted.
            tSql.Append(" update Belrator_DealersUserLimit set limitvalue='" + SqlText(limitvalue) + "' where typeid_='" + SqlText(userid) + "' and limittype='" + SqlText(limittype) + "';");

            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(tSql.ToString());
        }

        #region 
        /// <summary>
        /// 获取手机版客户权限类型
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDealerMobileTree(string DBName)
        {
            StringBuilder tSql = new StringBuilder();
            // Sorts A to F make up the mobile tree. GROUP BY collapses the many limit types under
            // each sort into one Sort/SortName row, and the rows come back ordered by sort.
            tSql.Append(@"  select Sort,SortName from Belrator_DealersUserLimittype where Deleted='0' and"
            + "( sort='A'  OR sort='B' OR sort='C' OR sort='D' OR sort='E' OR sort='F') "
            + "  group by Sort,Sortname ORDER by sort");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(tSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 获取服务版客户权限类型
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDealerSerTree(string DBName)
        {
            StringBuilder tSql = new StringBuilder();
            // Sorts G to K make up the service tree, built the same way as the mobile one.
            tSql.Append(@"  select Sort,SortName from Belrator_DealersUserLimittype where Deleted='0' and"
            + "( sort='G'  OR sort='H' OR sort='I' OR sort='J' OR sort='K') "
            + "  group by Sort,Sortname ORDER by sort");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(tSql.ToString()).Tables[0];
        }
        #endregion

        #region 通知信息(MOBILE)


        /// <summary>
        /// 获取公告列表
        /// </summary>
        /// <param name="title"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable DealersNoticesList(int page, int pagesize, ref int count,
                    string begindate, string enddate, string title, string DBName)
        {
            StringBuilder tWhere = new StringBuilder();
            // CREATETIME is compared as text in style 120 (yyyy-mm-dd hh:mi:ss). A begin date
            // alone gives a lower bound, and both dates give an inclusive BETWEEN on that text. An
            // end date alone is compared for equality with the formatted timestamp.
            if (!string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                tWhere.Append(" AND CONVERT(varchar, CREATETIME, 120 )>='" + SqlText(begindate) + "'");
            }
            else if (string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                tWhere.Append(" AND CONVERT(varchar, CREATETIME, 120 )='" + SqlText(enddate) + "'");
            }
            else if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                tWhere.Append(" AND CONVERT(varchar, CREATETIME, 120 ) BETWEEN '" + SqlText(begindate) + "' AND '" + SqlText(enddate) + "'");
            }
            if (!string.IsNullOrEmpty(title))
            {
                // Title matching is a substring LIKE on NOTICETITLE.
                tWhere.Append(" AND NOTICETITLE LIKE '%" + SqlText(title) + "%'");
            }
            else
            {
                tWhere.Append(" ");
            }
            StringBuilder tSqlC = new StringBuilder();
            // "WHERE 1=1" lets every fragment in tWhere start with AND. The same tWhere feeds both
            // this count and the page query, so count matches the filtered total.
            tSqlC.Append("SELECT COUNT(*) FROM BELRATOR_DEALERSNOTICE WHERE 1=1" + tWhere);
            count = Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(tSqlC.ToString()));
            StringBuilder tSql = new StringBuilder();
            // page is a row offset, not a page number: the query takes TOP pagesize rows by NUM
            // DESC whose NUM is not among the first page rows. For example, page 20 and pagesize
            // 10 return rows 21 to 30. Page 0 gives TOP 0 in the subquery, so the first rows are
            // returned. The filter is repeated inside the subquery so that the skipped rows are
            // counted within the same filtered set.
            tSql.Append(string.Format(@"SELECT TOP {0} NUM,NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,PRIORITY,[IMAGE],COMMENT,XIWAMAXTIME FROM BELRATOR_DEALERSNOTICE 
                                        WHERE NUM NOT IN (SELECT TOP {1} NUM FROM BELRATOR_DEALERSNOTICE WHERE 1=1 {2} ORDER BY NUM DESC ) {2}
                                        ORDER BY NUM DESC ", pagesize, page, tWhere));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(tSql.ToString()).Tables[0];
        }


        /// <summary>
        /// 新增公告
        /// </summary>
        /// <param name="noticeid"></param>
        /// <param name="title"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="createtime"></param>
        /// <param name="content"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content
             , string loginid, string imageBytes, string DBName)
        {
            StringBuilder tSql = new StringBuilder();
            // CREATETIME comes from the caller, while XIWAMAXTIME is set here from the current
            // local time. IMAGE stores imageBytes as text.
            tSql.Append("INSERT INTO BELRATOR_DEALERSNOTICE(NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,IMAGE,XIWAMAXTIME) VALUES('"
                + SqlText(noticeid) + "','" + SqlText(loginid) + "','" + SqlText(createtime) + "','" + SqlText(begindate) + "','" + SqlText(enddate) + "','" + SqlText(title) + "','" + SqlText(content) + "','"
                + SqlText(imageBytes) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");

            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(tSql.ToString());
        }

        /// <summary>
        /// 更新公告
        /// </summary>
        /// <param name="noticeid"></param>
        /// <param name="title"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="content"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override int UpdateNotice(string delimage, string noticeid, string title, string begindate, string enddate, string content
            , string loginid, string imageBytes, string DBName)
        {

            StringBuilder tSql = new StringBuilder();

            // Three cases. With imageBytes and delimage both non-empty, IMAGE is set to NULL and
            // the new image is not stored. With imageBytes but no delimage, IMAGE takes
            // imageBytes. With no imageBytes, IMAGE is written from the empty imageBytes value.
            // All three cases rewrite the other fields and XIWAMAXTIME.
            if (!string.IsNullOrEmpty(imageBytes))
            {
                if (!string.IsNullOrEmpty(delimage))
                {
                    tSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',IMAGE=NULL,XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");


                    return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(tSql.ToString());
                }
                else
                {
                    tSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',IMAGE='" + SqlText(imageBytes) + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");
                    return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(tSql.ToString());

                }

            }
            else
            {
                tSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',IMAGE='" + SqlText(imageBytes) + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");
                return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(tSql.ToString());
            }


        }


        /// <summary>
        /// 更新不含图片公告
        /// </summary>
        /// <param name="noticeid"></param>
        /// <param name="title"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="content"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content
            , string loginid, string DBName)
        {

            StringBuilder tSql = new StringBuilder();
            // Leaves IMAGE untouched and rewrites only the text fields, the date fields and
            // XIWAMAXTIME.
            tSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT"
                + "='" + SqlText(content) + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(tSql.ToString());
        }



        /// <summary>
        /// 根据ID获取公告
        /// </summary>
        /// <param name="noticeid"></param>
        /// <returns></returns>
        public override DataTable GetNoticeById(string noticeid, string DBName)
        {
            StringBuilder tSql = new StringBuilder();
            // Returns every column, IMAGE included, for rows matching the notice id.
            tSql.Append("SELECT * FROM Belrator_DealersNotice WHERE NOTICEID='" + SqlText(noticeid) + "'");

            return DBManager.SQLDBManger.getDbHelper(DBName).Query(tSql.ToString()).Tables[0];

        }

        /// <summary>
        /// 删除公告
        /// </summary>
        /// <param name="noticeid"></param>
        /// <returns></returns>
        public override int DelNotice(string noticeid, string DBName)
        {
            StringBuilder tSql = new StringBuilder();

            // Removes the row outright, unlike delHttpBill below, which only sets deleted='1'.
            tSql.Append("DELETE FROM Belrator_DealersNotice WHERE NOTICEID='" + SqlText(noticeid) + "'");

            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(tSql.ToString());

        }


        #endregion

        #region 客户端查看签到签退图片
        public override DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName)
        {
            // Each attendance row can contribute up to three images. The three selects turn
            // Image1, Image3 and Image2 into rows wherever the column is non-empty, and use the
            // same value as both src and thumb. SignType '1' is labelled 签到 and any other value
            // 签退. The final ORDER BY covers the whole UNION ALL, so rows come out by loginid and
            // then src descending, whatever order the selects appear in.
            string tSql = string.Format(@"select  Image1 as src,Image1 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Image1!=''  and Date='{2}' UNION   ALL
                                        select  Image3 as src,Image3 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Image3!=''  and Date='{2}' UNION   ALL
                                        select Image2 as src,Image2 as thumb ,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid 
                                        from  belrator_userkaoqin where LoginID='{0}'  and SignType='{1}' and Image2!=''   and Date='{2}' ORDER BY loginid,src DESC;"
                                    , SqlText(loginID), SqlText(aFlag), SqlText(aQDate));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(tSql).Tables[0];
        }
        #endregion

        #region 零售进货单
        public string CreateNewID()
        {
            // Multiplies (byte + 1) for all 16 GUID bytes, which makes each factor 1 to 256. The
            // product can reach 2^128, so in the default unchecked context it wraps modulo 2^64.
            // Current ticks are then subtracted, and a negative result prints as 16 hex digits of
            // its two's-complement form.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }




        public override bool delHttpBill(string billid, string DBName)
        {
            // Soft delete: lines and header of the bill both get deleted='1' in one batch. The
            // method returns true when ExcueNoQuery returns a positive number.
            string strSql = string.Format(@"update Belrator_HttpBillindex_list set deleted='1' where BillId ='{0}';
                                         update Belrator_HttpBillindex set deleted='1' where BillId='{0}';", SqlText(billid));
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        public override DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count, string DBName)
        {
            string strWhere = string.Empty;
            // Fragments name columns without a table alias, so the same strWhere fits both the
            // aliased page query and the count query. BillDate is cast to datetime, so the date
            // bounds compare as dates rather than as text.
            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere += string.Format(" and  BTypeid='{0}'", SqlText(btypeid));
            }
            if (!string.IsNullOrEmpty(date))
            {
                strWhere += string.Format(" and CAST(BillDate as datetime) >='{0}'", SqlText(date));
            }
            if (!string.IsNullOrEmpty(endate))
            {
                strWhere += string.Format(" and CAST(BillDate as datetime)<='{0}'", SqlText(endate));
            }
            // page is again a row offset. The inner ROW_NUMBER gives the global position, and rows
            // page+1 through page+pageSize are kept; for example, page 40 and pageSize 20 give
            // rows 41 to 60. The outer Nid renumbers the same order, and the inner no keeps each
            // row's global position.
            string strSql = string.Format(@"select ROW_NUMBER()over(order by BillDate desc) Nid,no,billid,UserCode,Billhttpname ,BTypeid,
                                        BillDate,BillArriveDate,FullName,isstop from (
                                        select ROW_NUMBER()over(order by b.BillDate desc) no,b.billid,c.UserCode, b.Billhttpname ,b.BTypeid,
                                        b.BillDate,b.BillArriveDate,c.FullName,b.isstop 
                                        from Belrator_HttpBillindex b left  join btype c   
                                        on b.BTypeid =c.TypeID
                                        where  b.deleted ='0' {2}
                                        ) t where no between {0} and {1} ", page + 1, page + pageSize, strWhere);
            // Counts only non-deleted headers under the same filter, without the btype join.
            string strCount = string.Format("select count(BillId) from Belrator_HttpBillindex  where deleted ='0' {0}", strWhere);
            count = Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strCount));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            // btypeid is a ';'-separated list of items, and the text before the first ',' in each
            // item is a type id. An item without a comma, including the empty item produced by an
            // empty string or a trailing ';', makes IndexOf return -1, and Substring then throws.
            string[] typeid = btypeid.Split(';');
            string strWhere = string.Empty;
            for (int matchnum = 0; matchnum < typeid.Length; matchnum++)
            {
                string strTypeid = typeid[matchnum].Substring(0, typeid[matchnum].IndexOf(','));
                // "00000" matches every leaf type (soncount 0). Any other id matches leaf types
                // under that prefix. AND binds tighter than OR, so "00001,x;00002,y" becomes
                // "typeId like '00001%' and soncount ='0' or typeId like '00002%' and soncount
                // ='0'".
                if (strTypeid == "00000")
                {
                    strWhere += string.Format(matchnum == 0 ? "  soncount ={0}" : "  or  soncount ={0}", 0);
                }
                else
                {
                    if (matchnum == 0)
                    {
                        strWhere += string.Format("  typeId like '{0}%' and soncount ='0'", SqlText(strTypeid));
                    }
                    else
                    {
                        strWhere += string.Format("  or  typeId like '{0}%' and soncount ='0'", SqlText(strTypeid));
                    }
                }
            }

            string sqlMatch = string.Format(@"select typeId from btype where {0}", strWhere);
            System.Data.DataTable dt = DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlMatch).Tables[0];
            // Each matched btype row gets its own copy of the source bill.
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (System.Data.DataRow item in dt.Rows)
                {
                    // Header and lines are copied in one batch under a fresh CreateNewID bill id.
                    // BTypeid is replaced by the matched type, and xiwamaxtime becomes
                    // DateTime.Now in its default string form. Every other column, deleted and
                    // isstop included, is copied from the source rows.
                    string strCopybill = string.Format(@"insert into Belrator_HttpBillindex(BillId,Billhttpname,BTypeid,BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Billhttpname,'{1}',BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,'{2}'
                                                from Belrator_HttpBillindex where BillId='{0}'
                                                insert into Belrator_HttpBillindex_list (BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Ptypeid,httpprice,httpqty,comment,deleted,isstop,'{2}' 
                                                from Belrator_HttpBillindex_list where BillId='{0}'", SqlText(billNid),
                                                     item["typeId"],
                                                    DateTime.Now,
                                                    CreateNewID());
                    DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strCopybill);
                }
            }
            // Returns true after the loop, including when no type matched and nothing was copied.
            return true;
        }

        public override bool CreateHttpPromoPtype(string DBName)
        {
            StringBuilder sb = new StringBuilder();
            string strSql = "Select Count(*) From sysobjects where name='HttpPromoPtype'";
            // The table is looked up by name in sysobjects. A count of exactly "1" means it
            // already exists and the method returns before creating it.
            if (DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql).ToString() == "1")
            {
                return true;
            }

            sb = new StringBuilder();

            // Price and qty are stored as varchar, so checks on them need a CAST, as
            // BoolHttpBillBtype does. Nub is the only column not filled by the inserts in this
            // file.
            sb.Append(" CREATE TABLE HttpPromoPtype (  ");
            sb.Append(" [Nub]  [int] IDENTITY (1, 1) NOT NULL ,   ");
            sb.Append(" [BillNumberID]  [varchar] (500) default '' ,  ");//订单号
            sb.Append(" [TypeName]  [varchar] (500) default '' ,  ");//名称
            sb.Append(" [Price]  [varchar] (500) default '' ,  ");//价格
            sb.Append(" [qty]  [varchar] (500) default '' ,  ");//数量
            sb.Append(" [Comment]  [varchar] (500) default '' ,  ");//备注
            sb.Append(" [UserCode]  [varchar] (500) default '' ,  ");//助记符
            sb.Append(" [TypeId_]  [varchar] (100) default '' );  ");//商品ID
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());

            return true;
        }

        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName)
        {
            try
            {
                // Parses the same ';'/',' list format as CopyHttpbill, but matches leaf rows of
                // ptype. Inside the try, a malformed item or a failing insert makes the method
                // return false instead of throwing.
                string[] typeid = ptypeId.Split(';');
                string strWhere = string.Empty;
                for (int matchnum = 0; matchnum < typeid.Length; matchnum++)
                {
                    string strTypeid = typeid[matchnum].Substring(0, typeid[matchnum].IndexOf(','));
                    if (strTypeid == "00000")
                    {
                        strWhere += string.Format(matchnum == 0 ? "  soncount ={0}" : "  or  soncount ={0}", 0);
                    }
                    else
                    {
                        if (matchnum == 0)
                        {
                            strWhere += string.Format("  typeId like '{0}%' and soncount ='0'", SqlText(strTypeid));
                        }
                        else
                        {
                            strWhere += string.Format("  or  typeId like '{0}%' and soncount ='0'", SqlText(strTypeid));
                        }
                    }
                }

                // Selected columns line up with the insert list: billNid becomes BillNumberID,
                // FullName becomes TypeName, then UserCode, and typeId becomes TypeId_. Price is
                // recPrice, or '0.00' when that is null, qty starts at '0' and Comment is ''.
                // Running the method again for the same bill adds duplicate rows, which the
                // readers below collapse.
                string strSelect = string.Format(@"select '{1}',FullName,UserCode,typeId,case when recPrice is not null then recPrice
                                        else '0.00' end,'0','' from ptype where {0}", strWhere, SqlText(billNid));
                string strInsert = string.Format(@"insert into HttpPromoPtype(BillNumberID,TypeName,UserCode,TypeId_,Price,qty,Comment) {0}", strSelect);
                DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strInsert);

                return true;
            }
            catch
            {
                return false;
            }
        }

        public override DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName)
        {

            // Ensures the scratch table exists. When btypeid is given, matching products are added
            // first, and a failed add makes the method return null instead of a table.
            CreateHttpPromoPtype(DBName);
            if (!string.IsNullOrEmpty(btypeid) && !SaveHttpPtype(btypeid, billNid, DBName))
            {
                return null;
            }

            CreateHttpPromoPtype(DBName);
            // Duplicate rows of a product are collapsed by partitioning on TypeId_ and keeping
            // no=1. getdate() is the same value for every row in the statement, so which duplicate
            // survives is not defined. Survivors are numbered by TypeId_, and page is a row
            // offset: page 10 and pagesize 10 give Num 11 to 20.
            string strSqlTable = string.Format(@"select * from (
                                            select ROW_NUMBER()over(order by TypeId_ )Num,* from
                                            (
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate() )no,* from HttpPromoPtype where BillNumberID='{2}'
                                            ) t
                                            where no=1)n where n.num between {0} and {1}", page + 1, page + pagesize, SqlText(billNid));
            // Counts the deduplicated products of the bill, which is the same set the page query
            // numbers.
            string strSqlCount = string.Format(@"select Count(*) from (
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate() )no,* from HttpPromoPtype where BillNumberID='{0}'
                                            ) t
                                            where no=1", SqlText(billNid));
            count = Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strSqlCount));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSqlTable).Tables[0];
        }

        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName)
        {
            // Sets price and qty on every row of the bill at once, not on one product.
            string sql = string.Format("update HttpPromoPtype set qty='{0}' , price='{1}' where billnumberid='{2}'", SqlText(qty), SqlText(price), SqlText(billNid));
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string billNid, string DBName)
        {
            // Matching ignores case, so a field of "PRICE" becomes "Price" in the statement. Only
            // the row or rows for this product on this bill are updated.
            string column = HttpPromoPtypeEditableColumns.FirstOrDefault(c => string.Equals(c, field, StringComparison.OrdinalIgnoreCase));
            if (column == null)
            {
                return false;
            }
            string sql = string.Format("update HttpPromoPtype set [{0}]='{1}' where typeId_='{2}' and BillNumberID='{3}'", column, SqlText(value), SqlText(tyepid), SqlText(billNid));
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            // Returns true when any row of the bill has a price of zero or less, or a qty of zero
            // or less. Text in Price or qty that cannot be cast makes the statement fail.
            string sqlStr = string.Format(@"select COUNT(*)  from HttpPromoPtype 
                                    where BillNumberID='{0}' AND (CAST(Price as float) <=0 or CAST(qty as int)<=0)", SqlText(billnumberId));
            return Convert.ToInt32(DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlStr)) > 0;
        }

        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            // The positional VALUES list fills 15 columns in the table's own column order: id,
            // name, btype, the two dates, login, then fixed '' and '0' values, and finally
            // DateTime.Now.
            string strInserHttpBill = string.Format(@"insert into Belrator_HttpBillindex 
                                    values('{0}','{1}','{2}','{3}','{4}','{5}','','0','0','','','','','','{6}')
                                    ", SqlText(billnumberId), SqlText(httpBillName), SqlText(btypeid), SqlText(staDate), SqlText(endDate), SqlText(LoginID), DateTime.Now);
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strInserHttpBill) > 0)
            {
                // Runs only after the header insert reports rows. It copies one row per TypeId_
                // from the scratch table into the bill lines. If no scratch rows exist, the header
                // stays inserted and the method returns false.
                string strInsertIndex_List = string.Format(@"insert into Belrator_HttpBillindex_list(BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                            select billNumberID,TypeId_,Price,qty,Comment,'0','0','{0}' from(
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate())N0,* from HttpPromoPtype where BillNumberID='{1}'
                                            ) t where N0=1", DateTime.Now, SqlText(billnumberId));
                if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strInsertIndex_List) > 0)
                {
                    // The result of ClearHttpPromoBill becomes the result of the whole save.
                    return ClearHttpPromoBill(billnumberId, DBName);

                }

            }

            return false;
        }

        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName)
        {
            string strInserHttpBill = string.Format(@"update Belrator_HttpBillindex 
                            set Billhttpname='{1}',BTypeid='{2}',BillDate='{3}',BillArriveDate='{4}',Etypeid='{5}'
                            where BillId='{0}'", SqlText(billnumberId), SqlText(httpBillName), SqlText(btypeid), SqlText(staDate), SqlText(endDate), SqlText(LoginID));
            if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strInserHttpBill) > 0)
            {
                string strDelBillIndex_List = string.Format(@"delete Belrator_HttpBillindex_list where BillId='{0}'", SqlText(billnumberId));
                // xact_abort makes a runtime error roll back the whole transaction, so the old
                // lines are deleted and the new ones inserted together. When the bill has no
                // scratch rows, the block is skipped, the old lines stay, the batch reports no
                // rows and the method returns false with the header already updated.
                string strInsertIndex_List = string.Format(@"set xact_abort on
                                            if exists(select 1 from HttpPromoPtype where BillNumberID='{1}')
                                            begin
                                            begin tran
                                            {2}
                                            insert into Belrator_HttpBillindex_list(BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                            select billNumberID,TypeId_,Price,qty,Comment,'0','0','{0}' from(
                                            select ROW_NUMBER()over(partition by TypeId_ order by getdate())N0,* from HttpPromoPtype where BillNumberID='{1}'
                                            ) t where N0=1
                                            commit tran
                                            end", DateTime.Now, SqlText(billnumberId), strDelBillIndex_List);
                if (DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strInsertIndex_List) > 0)
                {
                    return ClearHttpPromoBill(billnumberId, DBName);

                }

            }
            return false;
        }

        public override bool SavePromoHttpPtpype(string billNid, string DBName)
        {
            CreateHttpPromoPtype(DBName);
            // Loads the bill's non-deleted lines back into the scratch table, taking UserCode and
            // FullName from ptype through a left join, which gives nulls when the product no
            // longer exists. Returns true when at least one line was copied.
            string strInsert = string.Format(@"insert into  HttpPromoPtype (BillNumberID,TypeId_,Price,qty,Comment,UserCode,TypeName)
                                        select t.BillId,t.PTypeid,t.httpprice,t.httpqty,t.comment,p.UserCode,p.FullName from (
                                        select BillId,PTypeid,httpprice,httpqty,comment from Belrator_HttpBillindex_list where BillId='{0}' and deleted='0'
                                        )t left join ptype p on p.typeId=t.PTypeid ", SqlText(billNid));
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strInsert) > 0;
        }

        public override bool DelHttpPtype(string typeid, string billnid, string DBName)
        {
            // Removes every scratch row for this product on this bill, duplicates included.
            string strDelete = string.Format("delete HttpPromoPtype where BillNumberID='{0}' and TypeId_='{1}'", SqlText(billnid), SqlText(typeid));
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strDelete) > 0;
        }

        public override bool ClearHttpPromoPtype(string DBName)
        {
            // If the table exists, every scratch row of every bill is deleted. The method returns
            // true whether or not anything was removed.
            string strDeletPromoHttp = string.Format(@"IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'HttpPromoPtype') AND type in (N'U'))
                                                delete HttpPromoPtype");
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strDeletPromoHttp);
            return true;
        }
        #endregion
    }
}
