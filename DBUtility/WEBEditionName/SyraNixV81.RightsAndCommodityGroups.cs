/*
 * Reads and writes per-user rights, limit groups, product groups, login accounts and auto sign-in
 * schedules in the database that DBName selects through SQLDBManger.getDbHelper. Most methods
 * build one SQL string, pass the text values through SqlText, and return one of three things: the
 * first table of the result, the helper's affected-row count, or a bool that is true when that
 * count is above zero. The paged readers first run a count query and store its result in the ref
 * count parameter, then run a TOP ... NOT IN (TOP ...) query over the same filter. Rights changes
 * for bank, staff and branch go through the Belrator_SetBaseRight procedure, each with its own
 * mode letter. Product groups and their members are soft-deleted by setting Deleted=1. Copy
 * operations delete the target login's rows and then re-insert the source login's rows.
 */
using System;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data;
using Model;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 8.1定制版本的数据访问实现（权限、商品组、用户与签到管理）
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        #region 银商权限
        /// <summary>
        /// 获取银商的权限列表信息
        /// </summary>
        /// <param name="typeId">类型码</param>
        /// <param name="UserId">用户ETypeID</param>
        /// <param name="aparidd">空</param>
        /// <param name="type">空</param>
        /// <returns></returns>
        public override DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName)
        {
            // The query text is put together from these pieces; oo collects the extra WHERE
            // conditions that filter ATYPE rows.
            string sql = "";
            string oo = "";
            string sonnum = "";
            string typeIdName = "";
            string fullname = "";
            string usercode = "";

            if (typeId != "")
            {
                //参数联动关联关系
                oo = " and A.ParId='" + SqlText(typeId) + "'";
            }
            // An empty typeId or "00000" replaces any parent filter with the first tree level.
            // Both ends of the filter are literal strings.
            if (typeId == "" || typeId == "00000")
            {
                //参数联动关联关系
                oo = " and A.leveal='1'  ";
            }
            if (typeId == "" || typeId == "00000")
            {
                // At the root, only the three top branches with prefixes 00001, 00002 and 00004
                // are listed.
                oo = oo + " and (A.typeid like '00001%' or A.typeid like '00002%' or " +
                               " A.typeid like '00004%' )";
            }
            else if (typeId.Length <= 5)
            {
                // For these three fixed parents, the children are limited to set sub-prefixes
                // instead of every child row.
                if (typeId == "00001")
                {
                    oo = " and (A.ParId='00001' ) and (A.Typeid like '0000100003%' or " +
                        " A.Typeid like '0000100004%' )  ";
                }
                else if (typeId == "00002")
                {
                    oo = " and ( A.ParId='00002') and  A.Typeid like '0000290000%'";
                }
                else if (typeId == "00004")
                {
                    oo = " and ( A.ParId='00004' ) and A.Typeid like '0000400003%'  ";
                }
            }
            else
            {
                // A typeId longer than five characters lists its direct children.
                oo = " and A.ParId='" + SqlText(typeId) + "' ";
            }

            //参数化类型名
            typeIdName = "A.typeid  ";
            sonnum = "A.sonnum ";
            fullname = "fullname ";
            usercode = "usercode";

            // For user "00000", every row is returned with SZT fixed at '2'. DISTINCT removes the
            // duplicate rows that the left join could produce.
            if (UserId == "00000")
            {
                sql = "select  distinct " + sonnum + "  ASonnum,parid," + usercode + " Ausercode," + typeIdName + " AtypeId," +
                      fullname + "  AfullName, SZT='2'  " +
                      " from ATYPE A left join Belrator_ARight T on T.RightID=" + typeIdName + " and   t.etypeid='" + SqlText(UserId) +
                      "' where A.deleted!='1' " + oo;
            }
            else
            {
                // The user's row for RightId '00000' works as a master switch. Its RState decides
                // whether every row is shown as granted, as not granted, or as its own stored
                // state.
                string strSQL = "Select RState From Belrator_ARight where etypeid='" + SqlText(UserId) + "' and RightId='00000'";
                string Type = SQLDBManger.getDbHelper(DBName).sqltoname(strSQL, 0);
                // RState '2' marks every type as granted without joining the rights table.
                if (Type == "2")
                {
                    sql = "select " + sonnum + "  ASonnum,parid," + usercode + "  Ausercode," + typeIdName + " AtypeId," +
                        fullname + "  AfullName,SZT='2' from ATYPE A where A.deleted!='1' " + oo;
                }
                else if (Type == "0")
                {
                    // RState '0' marks every type with an empty SZT.
                    sql = "select " + sonnum + "  ASonnum,parid," + usercode + "  Ausercode," + typeIdName + " AtypeId," +
                         fullname + "   AfullName,SZT='' from ATYPe A where A.deleted!='1' " + oo;
                }
                else
                {
                    // Any other value, including no master row at all, takes SZT from the user's
                    // per-type row. SZT is null when the user has no row for that type.
                    sql = "select " + sonnum + "  ASonnum,parid," + usercode + "  as Ausercode," + typeIdName + " AtypeId," +
                   fullname + "  AfullName,T.RState SZT  from ATYPE A left join Belrator_ARight T on T.RightID=" +
                    typeIdName + " and   t.etypeid='" + SqlText(UserId) + "' where A.deleted!='1' " + oo;
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 修改银商的权限列表信息
        /// </summary>
        /// <param name="EditionName">版本</param>
        /// <param name="AtypeId">类型码</param>
        /// <param name="PZT">启用状态,true：启用；false：禁用</param>
        /// <returns></returns>
        public override int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // Mode "A" tells the shared Belrator_SetBaseRight procedure that this is a bank-type
            // right. The staff and branch methods call the same procedure with "E" and "S".
            string RightMode = "A";

            IDataParameter[] paras = new IDataParameter[]{ 
                                new SqlParameter("@RightMode", RightMode), 
                                new SqlParameter("@ETypeID", UserId), 
                                new SqlParameter("@szTypeID", AtypeId), 
                                 new SqlParameter("@RState", PZT),
                                 new SqlParameter("@EditionName", EditionName)};
            // The procedure's result is turned into 1 or 0; no row count comes back.
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", paras))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 员工权限
        /// <summary>
        /// 获取员工的权限列表信息
        /// </summary>
        /// <param name="ParId">上级类型码</param>
        /// <param name="UserId">用户ETypeID</param>
        /// <returns></returns>
        public override DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
        {
            // Same pattern as GetWLTBankRights, but over EMPLOYEE with the Belrator_ERight table.
            string sql = "";
            string typeid = "";
            string sonnum = "";
            string fullname = " ";
            string usercode = "";
            string oo = string.Empty;

            // With a ParId, the direct children of that node are listed. Without one, only rows
            // that have children and whose fullname equals the fixed name below are listed.
            if (!string.IsNullOrEmpty(ParId))
            {
                oo = "  AND PARID='" + SqlText(ParId) + "'";
            }
            else
            {
                oo = "  AND  soncount!=0 ";
            }
            if (string.IsNullOrEmpty(ParId))
            {
                oo += "  AND   fullname='超级用户' ";
            }

            typeid = "P.typeid  ";
            sonnum = "P.sonnum ";
            fullname = "fullname ";
            usercode = "usercode";

            // The unconditional user here is "00001", not "00000" as in the bank-rights method.
            // That user sees every row with PZT '2'.
            if (UserId == "00001")
            {
                sql = "select " + sonnum + " Psonnum," + usercode + " Pusercode," + typeid + " PCode," +
                       fullname + " Pfullname, PZT='2',p.parid  ,p.typeid as Ptypeid from EMPLOYEE P " +
                       "left join Belrator_ERight T on T.RightID=" + typeid + " and  t.etypeid='" + SqlText(UserId) +
                       "' where p.deleted!='1' " + oo + " order by " + usercode;

            }
            else
            {
                // The master row with RightId '00000' in Belrator_ERight decides the PZT column,
                // just as it does for bank rights.
                string strSQL = "Select RState From Belrator_ERight where etypeid='" + SqlText(UserId) + "' and RightId='00000'";
                string Type = SQLDBManger.getDbHelper(DBName).sqltoname(strSQL, 0);
                if (Type == "2")
                {
                    sql = "select " + sonnum + " Psonnum," + usercode + " Pusercode," + typeid + " PCode," +
                      fullname + " Pfullname,PZT='2',p.parid  ,p.typeid as Ptypeid from  EMPLOYEE P" +
                      " where p.deleted!='1' " + oo + " order by " + usercode;
                }
                else if (Type == "0")
                {
                    sql = "select " + sonnum + " Psonnum," + usercode + " Pusercode," + typeid + " PCode," +
                     fullname + " Pfullname,PZT='',p.parid  ,p.typeid as Ptypeid from  EMPLOYEE P" +
                     " where p.deleted!='1' " + oo + " order by " + usercode;
                }
                else
                {
                    // Any value other than '2' or '0' makes PZT the per-employee RState, which is
                    // null where the user has no row.
                    sql = "select " + sonnum + " Psonnum," + usercode + " Pusercode," + typeid + " PCode," +
                     fullname + " Pfullname,T.RState PZT,p.parid  ,p.typeid as Ptypeid from EMPLOYEE P " +
                     "left join Belrator_ERight T on T.RightID=" + typeid + " and  t.etypeid='" + SqlText(UserId) +
                     "' where p.deleted!='1' " + oo + " order by " + usercode;
                }
            }

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 修改员工的权限列表信息
        /// </summary>
        /// <param name="EditionName">版本</param>
        /// <param name="AtypeId">类型码</param>
        /// <param name="PZT">启用状态,true：启用；false：禁用</param>
        /// <returns></returns>
        public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // Mode "E" selects employee rights in Belrator_SetBaseRight.
            string RightMode = "E";

            IDataParameter[] paras = new IDataParameter[]{ 
                                new SqlParameter("@RightMode", RightMode), 
                                new SqlParameter("@ETypeID", UserId), 
                                 new SqlParameter("@szTypeID", AtypeId), 
                                 new SqlParameter("@RState", PZT),
                                 new SqlParameter("@EditionName", EditionName)};
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", paras))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 门店权限
        /// <summary>
        /// 获取门店的权限列表信息（本版本返回空表）
        /// </summary>
        /// <param name="sqlWhere">条件</param>
        /// <param name="order">排序</param>
        /// <param name="ParId">上级类型码</param>
        /// <param name="UserId">用户ETypeID</param>
        /// <returns></returns>
        public override DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {

            // Returns a DataTable with no columns and no rows, so callers get an empty result
            // without touching the database.
            return new DataTable();
        }
        /// <summary>
        /// 修改门店的权限列表信息
        /// </summary>
        /// <param name="EditionName">版本</param>
        /// <param name="PCode">类型码</param>
        /// <param name="PZT">启用状态,true：启用；false：禁用</param>
        /// <returns></returns>
        public override int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            // Mode "S" selects branch rights in Belrator_SetBaseRight.
            string RightMode = "S";
            IDataParameter[] paras = new IDataParameter[]{ 
                                new SqlParameter("@RightMode", RightMode), 
                                new SqlParameter("@ETypeID", UserId), 
                                 new SqlParameter("@szTypeID", PCode), 
                                 new SqlParameter("@RState", PZT),
                                 new SqlParameter("@EditionName", EditionName)};
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", paras))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 用户权限
        /// <summary>
        /// 获取所有的用户信息
        /// </summary>
        /// <returns>用户信息</returns>
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The where argument is inserted as raw SQL after the fixed conditions and before
            // ORDER BY, so it has to start with a connector such as " and ...". Users with SysType
            // '8' and deleted users are always excluded.
            strSql.Append("Select  A.Num,A.SysType,A.LoginID,A.LoginName,b.etypeid TypeID_,C.FullName,A.IsStop,A.WeiXinIsStop,a.loginset" +
                            ",A.PassWord,A.Comment From Belrator_User A " +
                            " left join  LoginUser B on  A.TypeID_=B.ETypeID left join Employee C on  C.TypeID=B.ETypeID where SysType<>'8' and a.deleted!='1' " + where + " order by A.Num");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 复制权限
        /// </summary>
        /// <param name="_LoginID">登录账号</param>
        /// <param name="FromID">从哪个人员获取的账号</param>
        /// <returns>行数</returns>
        public override int DeleteWLTRights(string _LoginID, string FromID, string DBName)
        {
            // Copies the source login's Belrator_UserLimit rows to the target login, replacing
            // whatever the target had.
            _LoginID = SqlText(_LoginID);
            FromID = SqlText(FromID);
            StringBuilder strSql = new StringBuilder();
            // The target's rows are deleted first, so after the insert it holds exactly the
            // source's rows. If _LoginID equals FromID, this delete removes the source rows before
            // they can be copied, and the login ends up with none.
            strSql.Append("delete from Belrator_UserLimit where TypeID_ ='" + _LoginID + "';");
            strSql.Append("insert into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5)" +
                        " select '" + _LoginID + "',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from Belrator_UserLimit WHERE TypeID_='" + FromID + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        public override int CopyWLTBasicRights(string _LoginID, string FromID, string DBName)
        {
            // Replaces the target login's rows in all six per-type rights tables (s, k, a, b, p,
            // e) with copies of the source login's rows. The six delete statements run before the
            // six insert statements in one batch.
            _LoginID = SqlText(_LoginID);
            FromID = SqlText(FromID);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete from belrator_sright where etypeid ='" + _LoginID + "';" +
                        " delete from belrator_kright where etypeid ='" + _LoginID + "';" +
                        " delete from belrator_aright where etypeid ='" + _LoginID + "';" +
                        " delete from belrator_bright where etypeid ='" + _LoginID + "';" +
                        " delete from belrator_pright where etypeid ='" + _LoginID + "';" +
                        " delete from belrator_eright where etypeid ='" + _LoginID + "';" +

                        " insert into belrator_sright (etypeid,rightid,rstate)" +
                        " select '" + _LoginID + "',rightid,rstate from belrator_sright " +
                        " where etypeid='" + FromID + "';" +

                        " insert into belrator_kright (etypeid,rightid,rstate)" +
                        " select '" + _LoginID + "',rightid,rstate from belrator_kright " +
                        " where etypeid='" + FromID + "';" +

                        " insert into belrator_aright (etypeid,rightid,rstate)" +
                        " select '" + _LoginID + "',rightid,rstate from belrator_aright " +
                        " where etypeid='" + FromID + "';" +

                        " insert into belrator_bright (etypeid,rightid,rstate)" +
                        " select '" + _LoginID + "',rightid,rstate from belrator_bright " +
                        " where etypeid='" + FromID + "';" +

                        " insert into belrator_pright (etypeid,rightid,rstate)" +
                        " select '" + _LoginID + "',rightid,rstate from belrator_pright " +
                        " where etypeid='" + FromID + "';" +

                        " insert into belrator_eright (etypeid,rightid,rstate)" +
                        " select '" + _LoginID + "',rightid,rstate from belrator_eright" +
                        " where etypeid='" + FromID + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            // Same delete-then-copy pattern for price-type limits, which are keyed by loginid.
            _LoginID = SqlText(_LoginID);
            FromID = SqlText(FromID);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete from Belrator_UserPriceLimit where loginid='" + _LoginID + "';" +
                        " insert into Belrator_UserPriceLimit (loginid,pricetype,fullname) select '" + _LoginID + "',pricetype,fullname from Belrator_UserPriceLimit where loginid='" + FromID + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        #endregion

        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            // The count and the page both cover only rows with LimitValue 1 in this limit group.
            string sql = string.Format("select count(Num) from Belrator_LimitGroupSet where Deleted=0 and limitvalue=1 and LimitId='{0}'", SqlText(LimitId));
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql);
            // Placeholders: {0} is the limit id, {1} is the page size, and {2} is the number of
            // leading rows excluded by the NOT IN subquery. The page argument is used directly as
            // that number. Example: pagesize 10 and page 20 return up to 10 rows after the first
            // 20 matching rows.
            sql = string.Format(@"select TOP {1} s.LimitName,s.LimitId,s.Sort,s.LimitType
	                                        from Belrator_LimitGroupSet  s 
	                                        left join Belrator_LimitGroup g on s.LimitId=g.Id 
                                         where s.Deleted=0 and s.LimitValue='1' and s.LimitId='{0}' AND s.Num NOT iN
		                                    (select TOP {2} s.Num
			                                        from Belrator_LimitGroupSet  s 
			                                        left join Belrator_LimitGroup g on s.LimitId=g.Id 
		                                    where s.Deleted=0 and s.LimitValue='1' and s.LimitId='{0}')",
                                        SqlText(LimitId), pagesize, page);
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            // Runs the caller's SQL text as given and returns its first table.
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            // The count is filtered by the same Sort and LimitId as the page query below.
            string sql = "select count(*) from  Belrator_LimitGroupSet where Deleted=0 and Sort='" + SqlText(sort) + "' and LimitId ='" + SqlText(LimitId) + "'";
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql);

            // Placeholder order is {0} Sort, {1} pagesize, {2} page (the rows skipped) and {3}
            // LimitId.
            sql = string.Format(@"select TOP {1} LimitId,LimitName,LimitValue,LimitType,Sort 
	                                        from Belrator_LimitGroupSet 
                                        where Deleted=0 and Sort='{0}' and LimitId ='{3}' AND Num NOT IN
	                                        (
	                                        select TOP {2} Num 
		                                        from Belrator_LimitGroupSet 
	                                        where Deleted=0 and Sort='{0}' and LimitId ='{3}'
	                                        )", SqlText(sort), pagesize, page, SqlText(LimitId));
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            // Updates every row that matches the limit group, sort and type. Returns true if at
            // least one row changed.
            string sql = string.Format(@" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}' and Sort='{2}' and LimitType='{3}'", SqlText(LimitValue), SqlText(LimitId), SqlText(Sort), SqlText(LimitType));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            // Turns a comma list into a quoted IN list after SqlText runs. Example: "a,b" becomes
            // 'a','b' and "x" becomes 'x'.
            string LimitTypeText = SqlText(LimitType).Replace(",", "','");
            LimitTypeText = "'" + LimitTypeText + "'";
            string sql = string.Format(@" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}'  and LimitType in ({2})", SqlText(LimitValue), SqlText(LimitId), LimitTypeText);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 查询商品组列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            // Counts the non-deleted groups and then returns one page of them. page is the number
            // of leading rows skipped, as in the other paged readers.
            string sql = "select count(*) from Belrator_PtypeGroup where Deleted=0";
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql);
            sql = string.Format(@"select Top {0} * 
	                                        from Belrator_PtypeGroup 
                                        where  Deleted='0' AND Num NOT in 
	                                        (
	                                        select top {1} Num
		                                        from Belrator_PtypeGroup 
	                                        where  Deleted='0'
	                                        )", pagesize, page);
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 查询商品组商品信息
        /// </summary>
        /// <param name="PtypeCode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            // Page rows are joined to ptype, so members whose product is missing or deleted are
            // left out of the page.
            string sql = string.Format("select count(*) from Belrator_PtypeGroupSet where Deleted=0  and PtypeId='{0}' ", SqlText(PtypeCode));
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql);
            sql = string.Format(@"
                                select Top {0} a.* from Belrator_PtypeGroupSet a, ptype p WHERE a.typeId=p.typeId AND p.deleted=0 AND  a.Deleted=0  AND a.PtypeId='{2}' AND Num NOT IN
                                (
                                select top {1} a.Num from Belrator_PtypeGroupSet a, ptype p WHERE a.typeId=p.typeId AND p.deleted=0 AND  a.Deleted=0  AND a.PtypeId='{2}'
                                )", pagesize, page, SqlText(PtypeCode));
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }


        /// <summary>
        /// 校验商品组编码和商品组名称是否重复
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <returns></returns>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            // Returns true when any non-deleted group already uses this code or this name, so a
            // clash on either one counts as a duplicate.
            string sql = "select count(*) from Belrator_PtypeGroup where (PtypeCode ='" + SqlText(ptypeCode) + "' or PtypeName ='" + SqlText(ptypeName) + "') and Deleted =0";
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0;
        }
        /// <summary>
        /// 新增快捷分类
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <returns></returns>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // The VALUES list follows the table's column order: a new id, code, name, Deleted 0,
            // comment, and the current time as text in the current culture's format.
            string sql = string.Format(@"Insert into  Belrator_PtypeGroup values(newid(),'{0}','{1}','{2}','{3}','{4}') ", SqlText(ptypeCode), SqlText(ptypeName), 0, SqlText(comment), DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 校验修改时商品组编码和商品组名称是否重复
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <returns></returns>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            // Same check as InsertCheckPtypeCode, but the group being edited is excluded by Id so
            // it does not clash with itself.
            string sql = "select count(*) from Belrator_PtypeGroup where (PtypeCode ='" + SqlText(ptypeCode) + "' or PtypeName ='" + SqlText(ptypeName) + "') and Deleted =0 and Id!='" + SqlText(ptypeId) + "'";
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0;
        }

        /// <summary>
        /// 编辑快捷分类
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <returns></returns>
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // No duplicate check happens here; that check is done by EditCheckPtypeCode.
            string sql = string.Format(@" update Belrator_PtypeGroup set ptypeCode='{0}',ptypeName='{1}',comment='{2}' where Id='{3}'", SqlText(ptypeCode), SqlText(ptypeName), SqlText(comment), SqlText(ptypeId));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 删除商品组
        /// </summary>
        /// <param name="ptypeId">商品组ID</param>
        /// <returns></returns>
        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            // Both the group and all its member rows are marked deleted in one batch. No rows are
            // removed.
            string sql = "update Belrator_PtypeGroup set Deleted=1 where id='" + SqlText(ptypeId) + "';";
            sql += "update Belrator_PtypeGroupSet set Deleted=1 where Ptypeid='" + SqlText(ptypeId) + "';";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }


        /// <summary>
        /// 设置商品组商品
        /// </summary>
        /// <param name="ptypeid">商品组ID</param>
        /// <param name="commodityBtypeid">商品信息</param>
        /// <returns></returns>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {

            // commodityBtypeid is a ';'-separated list of items. Only the part of each item before
            // its first comma is used as a type id. An item with no comma, including an empty item
            // after a trailing ';', makes Substring(0, -1) throw.
            string[] ctybtyid = commodityBtypeid.Split(';');
            // Two matching filters are built in parallel. sqlws selects the matching ptype ids for
            // the cleanup delete, and tkg selects the columns to insert.
            string sqlws = "select typeId from ptype  where";
            string tkg = string.Format("select '{0}',typeId,parid,FullName,'0',Comment,'{1}' from ptype  where (", SqlText(ptypeid), DateTime.Now);

            for (int i = 0; i < ctybtyid.Length; i++)
            {
                string id = SqlText(ctybtyid[i].Substring(0, ctybtyid[i].IndexOf(',')));


                // Id "00000" matches every leaf product (soncount 0) instead of a prefix.
                if (id == "00000")
                {
                    sqlws += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                    tkg += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                }
                else if (i == 0)
                {
                    // The first item gets no leading "or". Example: "00001,x;00002,y" gives typeId
                    // like '00001%' and soncount ='0' or typeId like '00002%' and soncount='0'.
                    // AND binds before OR, so each prefix keeps its own leaf test.
                    sqlws += string.Format("  typeId like '{0}%'  and soncount ='0'", id);
                    tkg += string.Format("  typeId like '{0}%'  and soncount ='0'", id);
                }
                else
                {
                    sqlws += string.Format("  or  typeId like '{0}%' and soncount='0'", id);
                    tkg += string.Format("  or  typeId like '{0}%' and soncount='0'", id);
                }
            }

            // Products already active in this group are left out, so running the method again does
            // not add duplicates.
            tkg += string.Format(@" )and typeId not in (
                                select typeid from  Belrator_PtypeGroupSet where PtypeId ='{0}' and deleted='0') ", SqlText(ptypeid));

            // Soft-deleted member rows of the same products are removed first, so products taken
            // out earlier by DelPtypeGroupSet come back as fresh rows and not as a second copy.
            string upGroupSet = string.Format(@"delete Belrator_PtypeGroupSet where typeid In ({0})
                                          and PtypeId='{1}'  and deleted='1'", sqlws, SqlText(ptypeid));
            string addGroupSet = string.Format("insert into Belrator_PtypeGroupSet (PtypeId,typeId,parid,fullname,Deleted,Comment,xiwamaxtime){0}", tkg);

            // Only the insert's count decides the result. If every product was already in the
            // group, nothing is inserted and false is returned even though the delete may have
            // run.
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(upGroupSet);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(addGroupSet) > 0;


        }
        #region 收银台

        /// <summary>
        /// 获取商品组，商品组商品，商品
        /// </summary>
        /// <returns></returns>
        public override DataTable GetFastCommodities(string DBName)
        {
            // Only the non-deleted rows of Belrator_PtypeGroup are queried; no member or product
            // rows are read here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PtypeGroup where Deleted=0 ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        /// <summary>
        /// 删除商品组中的商品
        /// </summary>
        /// <param name="ptypeId">组ID</param>
        /// <param name="typeid">商品类型</param>
        /// <returns>返回值</returns>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
        {
            // Soft-deletes one product from one group. AddPtypeGroupSet later hard-deletes such
            // rows when the product is added again.
            string sql = string.Format("update Belrator_PtypeGroupSet set Deleted=1 where PtypeId='" + SqlText(ptypeId) +"' and typeid='"+SqlText(typeid)+"'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 删除收藏夹
        /// </summary>
        /// <param name="nub">序数</param>
        /// <returns></returns>
        public override int DelCollection(string nub, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Removes the favourite row with this nub for good instead of flagging it.
            strSql.Append("delete from Belrator_PtypeCollection where nub='" + SqlText(nub) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 删除所有与员工相关的信息
        /// </summary>
        /// <param name="LoginID">员工登录账号</param>
        /// <param name="Num">员工编号</param>
        /// <returns>true:成功，false：失败</returns>
        public override int DeleteUserRights(string LoginID, int Num, string DBName)
        {
            // The account row is deleted only when both LoginID and Num match. All other tables
            // are cleared by LoginID alone.
            LoginID = SqlText(LoginID);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete from  Belrator_User  where LoginID='" + LoginID + "' and num=" + Num + ";"); // 删除该员工登录账号信息
            strSql.Append(" delete from  Belrator_UserLimit  where TypeID_='" + LoginID + "';");  //删除该员工参数权限信息
            strSql.Append(" delete from belrator_userkaoqindata where kaoqinloginid='" + LoginID + "';");//用户签到

            strSql.Append(" DELETE FROM Belrator_AutoSignSet WHERE Loginid='" + LoginID + "'");  //自动签到时间段设置

            strSql.Append(" DELETE FROM belrator_userkaoqindata WHERE Kaoqinloginid='" + LoginID + "'");   //账号的考勤信息

            // Detail rows are deleted before their parent rows because the subquery finds them
            // through the parent table. Reversing the order would leave these detail rows behind.
            strSql.Append(" DELETE FROM BELRATOR_BTYPECUSLODE WHERE LODEID IN (SELECT NUM FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + LoginID + "');");  //回访管理

            strSql.Append(" DELETE FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + LoginID + "';");  //回访管理

            // The plan list rows are removed before the plans themselves, for the same reason.
            strSql.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN_LIST WHERE BILLID IN (SELECT BILLID FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + LoginID + "');");//客户访问计划

            strSql.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + LoginID + "';"); //客户访问计划

            strSql.Append(" delete from belrator_pright where etypeid='" + LoginID + "';"); // 供应商权限

            strSql.Append(" delete from belrator_aright where etypeid='" + LoginID + "';");//银商权限

            strSql.Append(" delete from belrator_bright where etypeid='" + LoginID + "';");//客户权限

            strSql.Append(" delete from belrator_sright where etypeid='" + LoginID + "';");//门店权限

            strSql.Append(" delete from belrator_kright where etypeid='" + LoginID + "';");//商品权限

            strSql.Append(" delete from belrator_eright where etypeid='" + LoginID + "';");//员工权限

            strSql.Append(" DELETE FROM BELRATOR_USERKAOQINDATA WHERE KAOQINLOGINID='" + LoginID + "';");  //清除签到数据

            strSql.Append(" DELETE FROM BELRATOR_AUTOSIGNSET WHERE LOGINID='" + LoginID + "';");  //清除自动签到数据

            // Relationship rows are removed whether this login is the owner (LoginID) or the
            // target (RightID).
            strSql.Append(" DELETE from Belrator_UserRight   where LoginID='" + LoginID + "' or RightID='" + LoginID + "' ;");//删除该员工所建用户关系



            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 获取自动签到信息列表
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="pagesize">页面数</param>
        /// <param name="count">总记录数</param>
        /// <returns></returns>
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        {
            // The deleted=0 test sits in the ON clause of a left join, so every auto-sign row is
            // counted, whether its user exists or not.
            string strSql = "SELECT COUNT(*) FROM Belrator_AutoSignSet left join belrator_user " +
                            "                on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0";  //查询总记录数


            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql);

            StringBuilder strSql2 = new StringBuilder();
            // {0} is pagesize and {1} is page, which is the number of leading rows skipped.
            // LOGINNAME is null where the user is deleted or missing.
            strSql2.Append(string.Format(@"
                                    SELECT top {0} BELRATOR_AUTOSIGNSET.NUM,SIGNBEGINDATE,SIGNENDDATE,SIGNWEEKS,BELRATOR_AUTOSIGNSET.LOGINID,BELRATOR_USER.LOGINNAME 
	                                    FROM BELRATOR_AUTOSIGNSET 
	                                    LEFT JOIN BELRATOR_USER ON  BELRATOR_USER.LOGINID=BELRATOR_AUTOSIGNSET.LOGINID  AND DELETED=0
                                    where BELRATOR_AUTOSIGNSET.NUM NOT IN (
	                                    SELECT top {1} BELRATOR_AUTOSIGNSET.Num
		                                    FROM BELRATOR_AUTOSIGNSET 
	                                    LEFT JOIN BELRATOR_USER ON  BELRATOR_USER.LOGINID=BELRATOR_AUTOSIGNSET.LOGINID  AND DELETED=0
                                    )", pagesize, page));
            return SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
        }
        public override DataTable GetALLAutoCheckInList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Same join as the paged list, with no paging and all columns from both tables.
            strSql.Append(" SELECT * FROM Belrator_AutoSignSet left join belrator_user " +
                        "                on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 验证重复账号
        /// </summary>
        /// <param name="LoginID">账号ID</param>
        /// <returns></returns>
        public override int RepeatLoginID(string LoginID, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Rows are fetched and counted on the client. Any result above 0 means a non-deleted
            // account already uses this LoginID.
            strSql.Append(" select * from Belrator_User where loginid='" + SqlText(LoginID) + "' and deleted!='1'");
            int coun = SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
            return coun;
        }

        public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID, string OperationType, string DBName)
        {
            // loginsetOrIsStop is the current value, and the flag is flipped. "1" becomes '0', and
            // any other value, including null, becomes '1'.
            LoginID = SqlText(LoginID);
            StringBuilder strSql = new StringBuilder();
            // With OperationType "OnlineVerification", the loginset column is flipped.
            if (!string.IsNullOrEmpty(OperationType) && OperationType == "OnlineVerification")
            {
                if (loginsetOrIsStop == "1")
                {
                    strSql.Append(" update Belrator_User set loginset='0' where LoginID='" + LoginID + "';");
                }
                else
                {
                    strSql.Append(" update Belrator_User set loginset='1' where LoginID='" + LoginID + "';");
                }
            }
            // With OperationType "RevOrStop", the IsStop column is flipped. Any other
            // OperationType builds no statement at all.
            if (!string.IsNullOrEmpty(OperationType) && OperationType == "RevOrStop")
            {
                if (loginsetOrIsStop == "1")
                {
                    strSql.Append(" update Belrator_User set IsStop='0' where LoginID='" + LoginID + "';");
                }
                else
                {
                    strSql.Append(" update Belrator_User set IsStop='1' where LoginID='" + LoginID + "';");
                }
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 新建或者更新用户信息
        /// </summary>
        /// <param name="OperationType">用户操作</param>
        /// <param name="SysType">系统类型</param>
        /// <param name="LoginID">账号ID</param>
        /// <param name="LoginName">账号名</param>
        /// <param name="PassWord">密码</param>
        /// <param name="empore">员工编码，员工名</param>
        /// <param name="Comment">备注</param>
        /// <returns></returns>
        public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName)
        {
            LoginID = SqlText(LoginID);
            LoginName = SqlText(LoginName);
            PassWord = SqlText(PassWord);
            loginset = SqlText(loginset);
            Comment = SqlText(Comment);
            StringBuilder strSql = new StringBuilder();
            // empore must hold "TypeID,FullName". Without a comma, splits[1] throws
            // IndexOutOfRangeException. The employee id and name are written to both the
            // TypeID_/FullName columns and the ETypeID_/EFullName columns.
            var splits = SqlText(empore).Split(',');//TypeID,FullName
            if (!string.IsNullOrEmpty(OperationType) && OperationType == "new")
            {
                // A new account also gets a full copy of the default limits from
                // Belrator_UserLimitType, plus a relationship row with LoginID '00000' and this
                // login as RightID.
                strSql.Append(" Insert Into Belrator_User(SysType,LoginID,LoginName,TypeID_,FullName,PassWord,ETypeID_,EFullName,loginset,xiwamaxtime,Comment) "
                                              + "  values(" + SysType + ",'" + LoginID + "','" + LoginName + "','" + splits[0] + "','" + splits[1] + "','" + PassWord + "','" + splits[0] + "','" + splits[1] + "','" + loginset + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + Comment + "' );");
                strSql.Append(" Delete From Belrator_UserLimit where TypeID_='" + LoginID + "'; "
                                                    + " Insert Into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment)"
                                                    + " Select '" + LoginID + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_UserLimitType;");
                strSql.Append(string.Format(@"insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('00000','" + LoginID + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;"));
            }
            else if (!string.IsNullOrEmpty(OperationType) && OperationType == "update")
            {
                // Flags the row deleted and then restores it in the same batch with the new name,
                // employee, password and comment. SysType and loginset are left unchanged on
                // update.
                strSql.Append(" Update Belrator_User Set Deleted='1' where loginid='" + LoginID + "';");
                strSql.Append(" Update Belrator_User Set Deleted='0',LoginID='" + LoginID + "',LoginName='" + LoginName + "',TypeID_='" + splits[0] + "',FullName='" + splits[1] + "',ETypeID_='" + splits[0] + "',EFullName='" + splits[1] + "', PassWord='" + PassWord + "',Comment='" + Comment + "' where loginid='" + LoginID + "';");
                strSql.Append(" Update Belrator_UserLimit Set TypeID_='" + LoginID + "' where TypeID_='" + LoginID + "';");
                strSql.Append(" UPDATE dbo.Belrator_BRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                strSql.Append(" UPDATE dbo.Belrator_KRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                strSql.Append(" UPDATE dbo.Belrator_PRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                // Only the relationship row owned by '00000' for this login is touched.
                strSql.Append(" UPDATE dbo.Belrator_UserRight  SET LoginID='" + LoginID + "' where LoginID='00000' and RightID='" + LoginID + "' ;");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 返回同一时间段是否被占用的信息
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTimeSpanSign(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Reads the single system setting row whose TypeName is 'TimeSpanSign'.
            strSql.Append("select * from  Belrator_Sysdata  where TypeName='TimeSpanSign' ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];

        }

        /// <summary>
        /// 更改同一时间段是否被占用的信息
        /// </summary>
        /// <param name="tine"></param>
        /// <returns></returns>
        public override int UpdateTimeSpanSign(string tine, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Updates only an existing 'TimeSpanSign' row. If there is none, nothing is inserted
            // and 0 comes back.
            strSql.Append("Update Belrator_Sysdata Set TypeValues='" + SqlText(tine) + "' where TypeName='TimeSpanSign' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 检查签到时间是否被占用
        /// </summary>
        /// <returns></returns>
        public override DataTable GetTimeset(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Lists every auto-sign time window with its login name. Unlike GetAutoCheckInList,
            // the join has no deleted filter, so names of deleted users still appear.
            strSql.Append(" select SignBeginDate,SignEndDate,SignWeeks, Belrator_AutoSignSet.Loginid,belrator_user.LoginName from Belrator_AutoSignSet left join belrator_user on  belrator_user.LoginID=Belrator_AutoSignSet.Loginid");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

    }
}
