/*
 * Supplies PELTEZA's overrides of BaseWEBEditionName for rights screens, limit groups, mobile
 * product groups, user accounts and auto sign-in settings. Each method builds SQL text and runs it
 * through the helper that DBManager.SQLDBManger.getDbHelper returns for the given DBName. Most
 * string arguments first go through SafeSql before being spliced into quoted literals, while
 * integers are spliced directly. Right changes go instead through one stored procedure with
 * SqlParameter values. No state is kept between calls; paged readers run a count query, return the
 * total through a ref parameter, then select one page with a TOP / NOT IN pattern.
 */
using System;
using System.Text;
using System.Data;
using DBUtility;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    public partial class PELTEZA : BaseWEBEditionName
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null input comes back as null, and string concatenation then turns it
        /// into an empty literal.
        /// </summary>
        private static string SafeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 银行权限
        /// <summary>
        /// Returns the child rows of the A-type tree under typeId, each with a state column SZT for
        /// UserId. typeId must not be null: it reaches typeId.Length, so null throws there.
        /// </summary>
        public override System.Data.DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName)
        {
            typeId = SafeSql(typeId);
            UserId = SafeSql(UserId);
            string strSql = "";
            string sqlwhere = "";
            string typeid = "";
            string sonnum = "";
            string fullname = "";
            string userCode = string.Empty;

            // This ParId filter is the one kept for any typeId of five characters or fewer that
            // none of the three fixed cases below replaces.
            if (typeId != "")
            {
                sqlwhere = " and A.ParId='" + typeId + "'";
            }
            // Empty and 00000 both mean the root. They replace the ParId filter with the level-1
            // filter, and the next block narrows it to three fixed prefixes.
            if (typeId == "" || typeId == "00000")
            {
                sqlwhere = " and A.leveal='1'  ";
            }

            if (typeId == "" || typeId == "00000")
            {
                sqlwhere += " and (A.typeid like '00001%' or A.typeid like '00002%' or  A.typeid like '00004%' )";
            }
            else if (typeId.Length <= 5)
            {
                // These three fixed top-level ids replace the whole filter with a fixed ParId plus
                // fixed child prefixes. The level filter is not kept. Example: typeId 00002 yields
                // only rows under ParId 00002 whose Typeid starts with 0000290000.
                if (typeId == "00001")
                {
                    sqlwhere = " and (A.ParId='00001' ) and (A.Typeid like '0000100003%' or  A.Typeid like '0000100004%' )  ";
                }
                else if (typeId == "00002")
                {
                    sqlwhere = " and ( A.ParId='00002') and  A.Typeid like '0000290000%'";
                }
                else if (typeId == "00004")
                {
                    sqlwhere = " and ( A.ParId='00004' ) and A.Typeid like '0000400003%'  ";
                }
            }
            else
            {
                // Longer ids take the same plain ParId filter as the first step, so only the
                // five-character-or-shorter branch above can narrow the result further.
                sqlwhere = " and A.ParId='" + typeId + "' ";
            }


            typeid = @"A.typeid  ";
            sonnum = @"A.sonnum ";
            fullname = "fullname ";
            userCode = "usercode";


            // For UserId 00000 every row gets SZT '2' without reading any right rows. distinct
            // collapses repeats the left join could add.
            if (UserId == "00000")
            {
                strSql = "select  distinct " + sonnum + "  ASonnum,parid," + userCode + " Ausercode," + typeid + " AtypeId," + fullname + "  AfullName, SZT='2'  from ATYPE A left join Belrator_ARight T on T.RightID=" + typeid + " and   t.etypeid='" + UserId + "' where A.deleted!='1' " + sqlwhere;
            }
            else
            {
                // The user's row with RightId 00000 selects which of three queries runs.
                // sqltoname(szSql, 0) is taken here as that row's RState text.
                string szSql = "Select RState From Belrator_ARight where etypeid='" + UserId + "' and RightId='00000'";
                string qxzt = DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(szSql, 0);
                if (qxzt == "2")//已经是系统基本操作权限管理中超级员工
                {
                    strSql = "select " + sonnum + "  ASonnum,parid," + userCode + "  Ausercode," + typeid + " AtypeId," + fullname + "  AfullName,SZT='2' from ATYPE A where A.deleted!='1' " + sqlwhere;
                }
                else if (qxzt == "0")//已经是系统基本操作权限管理中普通员工
                {
                    strSql = "select " + sonnum + "  ASonnum,parid," + userCode + "  Ausercode," + typeid + " AtypeId," + fullname + "   AfullName,SZT='' from ATYPe A where A.deleted!='1' " + sqlwhere;
                }
                else
                {
                    // Only in this branch does SZT come per row from the user's right table. A
                    // type with no matching right row gets a null SZT because of the left join.
                    strSql = "select " + sonnum + "  ASonnum,parid," + userCode + "  as Ausercode," + typeid + " AtypeId," + fullname + "  AfullName,T.RState SZT  from ATYPE A left join Belrator_ARight T on T.RightID=" + typeid + " and   t.etypeid='" + UserId + "' where A.deleted!='1' " + sqlwhere;
                }
            }

            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Sends one right change for user UserId and type AtypeId to the shared stored procedure
        /// with RightMode "A". It returns 1 when IsRunProcedure reports true and 0 otherwise. The
        /// staff and branch updaters below differ only in the mode letter.
        /// </summary>
        public override int UpdateWLTBankRights(string EditionName,string AtypeId, string PZT, string UserId, string DBName)
        {
            string RightMode = "A";
            IDataParameter[] parameters = new IDataParameter[]{
                       new SqlParameter("@RightMode",RightMode),
					   new SqlParameter("@ETypeID",UserId),
					   new SqlParameter("@szTypeID",AtypeId),
					   new SqlParameter("@RState",PZT),
					   new SqlParameter("@EditionName",EditionName)};
            if (DBManager.SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters))
                return 1;
            return 0;
        }
        #endregion

        #region WEB员工权限的接口
        /// <summary>
        /// Staff counterpart of GetWLTBankRights, run against the EMPLOYEE tree and its E-right
        /// table with state column PZT. Rows are ordered by usercode.
        /// </summary>
        public override System.Data.DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
        {
            ParId = SafeSql(ParId);
            UserId = SafeSql(UserId);
            string strSql = "";
            string typeid = "";
            string sonnum = "";
            string fullname = " ";
            string userCode = string.Empty;
            string sqlwhere = string.Empty;

            // Without a ParId, only parent nodes (soncount != 0) whose fullname equals the fixed
            // name in the next step are returned. With a ParId, all children of that parent are
            // returned.
            if (!string.IsNullOrEmpty(ParId))
            {
                sqlwhere = "  AND PARID='" + ParId + "'";
            }
            else
            {
                sqlwhere = "  AND  soncount!=0 ";
            }

            if (string.IsNullOrEmpty(ParId))
            {
                sqlwhere += "  AND   fullname='超级用户' ";
            }

            //员工的t表
            typeid = "P.typeid  ";
            sonnum = @"P.sonnum ";
            fullname = "fullname ";
            userCode = "usercode";

            // The shortcut id here is 00001, whereas the bank variant uses 00000. Every other user
            // has their RightId 00000 state read first, exactly as in the bank method.
            if (UserId == "00001")//判断当前员工是否有超级权限
            {
                strSql = "select " + sonnum + " Psonnum," + userCode + " Pusercode," + typeid + " PCode," + fullname + " Pfullname, PZT='2',p.parid  ,p.typeid as Ptypeid from EMPLOYEE P left join Belrator_ERight T on T.RightID=" + typeid + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + sqlwhere + @" order by " + userCode + "";
            }
            else
            {
                string szSql = "Select RState From Belrator_ERight where etypeid='" + UserId + "' and RightId='00000'";
                string qxzt = DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(szSql, 0);
                if (qxzt == "2")//已经是系统基本操作权限管理中超级员工
                {
                    strSql = "select " + sonnum + " Psonnum," + userCode + " Pusercode," + typeid + " PCode," + fullname + " Pfullname,PZT='2',p.parid  ,p.typeid as Ptypeid from EMPLOYEE P where p.deleted!='1' " + sqlwhere + @" order by " + userCode + "";
                }
                else if (qxzt == "0")//已经是系统基本操作权限管理中普通员工
                {
                    strSql = "select " + sonnum + " Psonnum," + userCode + " Pusercode," + typeid + " PCode," + fullname + " Pfullname,PZT='',p.parid  ,p.typeid as Ptypeid from EMPLOYEE P where p.deleted!='1' " + sqlwhere + @" order by " + userCode + "";
                }
                else
                {
                    strSql = "select " + sonnum + " Psonnum," + userCode + " Pusercode," + typeid + " PCode," + fullname + " Pfullname,T.RState PZT,p.parid  ,p.typeid as Ptypeid from EMPLOYEE P left join Belrator_ERight T on T.RightID=" + typeid + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + sqlwhere + @" order by " + userCode + "";
                }
            }

            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Same procedure call as UpdateWLTBankRights with RightMode "E", so staff rights pass
        /// through the same entry point.
        /// </summary>
        public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            string RightMode = "E";
            IDataParameter[] parameters = new IDataParameter[]{
                       new SqlParameter("@RightMode",RightMode),
					   new SqlParameter("@ETypeID",UserId),
					   new SqlParameter("@szTypeID",AtypeId),
					   new SqlParameter("@RState",PZT),
					   new SqlParameter("@EditionName",EditionName)};
            if (DBManager.SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters))
                return 1;
            return 0;
        }
        #endregion

        /// <summary>
        /// Always returns a new DataTable with no columns and no rows, and runs no query, whatever
        /// the arguments.
        /// </summary>
        public override System.Data.DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            return new System.Data.DataTable();
        }

        #region 玩家分组权限的接口
        /// <summary>
        /// Same procedure call with RightMode "S". PCode is passed as the type id.
        /// </summary>
        public override int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            string RightMode = "S";
            IDataParameter[] parameters = new IDataParameter[]{
                       new SqlParameter("@RightMode",RightMode),
					   new SqlParameter("@ETypeID",UserId),
					   new SqlParameter("@szTypeID",PCode),
					   new SqlParameter("@RState",PZT),
					   new SqlParameter("@EditionName",EditionName)};
            if (DBManager.SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters))
                return 1;
            return 0;
        }
        #endregion

        #region 员工权限接口
        /// <summary>
        /// 员工权限
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetWLTCopyRightsList(string where, string DBName)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select  A.Num,A.SysType,A.LoginID,A.LoginName,b.etypeid TypeID_,C.FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment From Belrator_User A  left join  LoginUser B on  A.TypeID_=B.ETypeID left join Employee C on  C.TypeID=B.ETypeID where SysType<>'8' and a.deleted!='1' " + where + " order by A.Num");

            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 删除查询出来的用户的基本权限 
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DeleteWLTRights(string _LoginID, string FromID, string DBName)
        {
            // Despite its name, this replaces _LoginID's UserLimit rows with a copy of FromID's
            // rows. The delete runs first, so a repeated copy does not stack duplicates.
            _LoginID = SafeSql(_LoginID);
            FromID = SafeSql(FromID);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_UserLimit where TypeID_ ='" + _LoginID + "';");
            // If FromID has no rows, _LoginID ends up with none. If both ids are equal, the delete
            // has already cleared the source and nothing is copied back.
            strSql.Append("insert into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5)  select '" + _LoginID + "',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from Belrator_UserLimit WHERE TypeID_='" + FromID + "'");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 复制基本权限
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int CopyWLTBasicRights(string _LoginID, string FromID, string DBName)
        {
            // Applies the same delete-then-copy step to each of the six right tables (S, K, A, B,
            // P, E), keyed by etypeid. Only etypeid, rightid and rstate are copied.
            _LoginID = SafeSql(_LoginID);
            FromID = SafeSql(FromID);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete from belrator_sright where etypeid ='" + _LoginID + "'; delete from belrator_kright where etypeid ='" + _LoginID + "'; delete from belrator_aright where etypeid ='" + _LoginID + "'; delete from belrator_bright where etypeid ='" + _LoginID + "'; delete from belrator_pright where etypeid ='" + _LoginID
                + "'; delete from belrator_eright where etypeid ='" + _LoginID + "'; insert into belrator_sright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_sright where etypeid='" + FromID + "'; insert into belrator_kright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_kright where etypeid='" + FromID + "'; insert into belrator_aright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_aright where etypeid='" + FromID + "'; insert into belrator_bright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_bright where etypeid='" + FromID + "'; insert into belrator_pright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_pright where etypeid='" + FromID + "'; insert into belrator_eright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_eright where etypeid='" + FromID + "';");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 价格权限
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            // Replaces _LoginID's price-type rows with FromID's rows in one batch, using the same
            // delete-then-insert order as the copy methods above.
            _LoginID = SafeSql(_LoginID);
            FromID = SafeSql(FromID);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete from Belrator_UserPriceLimit where loginid='" + _LoginID + "'; insert into Belrator_UserPriceLimit (loginid,pricetype,fullname) select '" + _LoginID + "',pricetype,fullname from Belrator_UserPriceLimit where loginid='" + FromID + "';");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region CS接口
        /// <summary>
        /// page is the number of rows to skip, not a page index. With pagesize 10 and page 20, the
        /// outer TOP 10 takes rows whose Num is not among the first 20 matching Num values.
        /// </summary>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            LimitId = SafeSql(LimitId);
            string sqlCount = string.Format(@"select count(Num) from Belrator_LimitGroupSet where Deleted=0 and limitvalue=1 and LimitId='{0}'"
                , LimitId);
            // The count uses the same LimitValue = 1 and LimitId filter as the page query, so the
            // total matches the paged set.
            count = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            string sql = string.Format(@"select TOP {1} s.LimitName,s.LimitId,s.Sort,s.LimitType
	                                        from Belrator_LimitGroupSet  s 
	                                        left join Belrator_LimitGroup g on s.LimitId=g.Id 
                                         where s.Deleted=0 and s.LimitValue='1' and s.LimitId='{0}' AND s.Num NOT iN
		                                    (select TOP {2} s.Num
			                                        from Belrator_LimitGroupSet  s 
			                                        left join Belrator_LimitGroup g on s.LimitId=g.Id 
		                                    where s.Deleted=0 and s.LimitValue='1' and s.LimitId='{0}')"
                                        , LimitId, pagesize, page);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// Runs the caller's sql text exactly as given and returns its first table. Nothing is
        /// escaped here.
        /// </summary>
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// Same offset paging as GetLimitGroupSet, filtered by Sort and LimitId rather than
        /// LimitValue. Format slot {3} is LimitId, so the argument order differs from the
        /// placeholder order.
        /// </summary>
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            sort = SafeSql(sort);
            LimitId = SafeSql(LimitId);
            string sqlCount = "select count(*) from  Belrator_LimitGroupSet where Deleted=0 and Sort='" + sort + "' and LimitId ='" + LimitId + "'";
            count = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            string sql = string.Format(@"select TOP {1} LimitId,LimitName,LimitValue,LimitType,Sort 
	                                        from Belrator_LimitGroupSet 
                                        where Deleted=0 and Sort='{0}' and LimitId ='{3}' AND Num NOT IN
	                                        (
	                                        select TOP {2} Num 
		                                        from Belrator_LimitGroupSet 
	                                        where Deleted=0 and Sort='{0}' and LimitId ='{3}'
	                                        )", sort, pagesize, page, LimitId);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// Sets LimitValue on every row that matches all three keys. It returns true when the
        /// affected count is above zero, so a row that does not exist gives false.
        /// </summary>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            LimitValue = SafeSql(LimitValue);
            LimitId = SafeSql(LimitId);
            Sort = SafeSql(Sort);
            LimitType = SafeSql(LimitType);
            string sql = string.Format(@" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}' and Sort='{2}' and LimitType='{3}'", LimitValue, LimitId, Sort, LimitType);
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        /// <summary>
        /// LimitType is a comma-separated list. SafeSql runs before the quotes are added, so only
        /// quotes inside the values are doubled and the added delimiters are not. A null LimitType
        /// throws at Replace.
        /// </summary>
        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            LimitValue = SafeSql(LimitValue);
            LimitId = SafeSql(LimitId);
            LimitType = SafeSql(LimitType);
            //001,002,003
            string limitTypeTmp = LimitType.Replace(",", @"','");
            //'001','002','003
            limitTypeTmp = "'" + limitTypeTmp + "'";
            //'001','002','003'
            string sql = string.Format(@" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}'  and LimitType in ({2})", LimitValue, LimitId, limitTypeTmp);
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion

        #region 手机端管理商品分组
        /// <summary>
        /// Offset paging over the active product groups. pagesize is the TOP size and page the
        /// number of Num values skipped.
        /// </summary>
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            string sqlCount = "select count(*) from Belrator_PtypeGroup where Deleted=0";
            count = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            string sql = string.Format(@"select Top {0} * 
	                                        from Belrator_PtypeGroup 
                                        where  Deleted='0' AND Num NOT in 
	                                        (
	                                        select top {1} Num
		                                        from Belrator_PtypeGroup 
	                                        where  Deleted='0'
	                                        )", pagesize, page);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// The total and the page both join to ptype and drop deleted products, so entries whose
        /// product is deleted are neither counted nor listed. sqlCount is reused to hold the page
        /// query.
        /// </summary>
        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            PtypeCode = SafeSql(PtypeCode);
            string sqlCount = string.Format("select count(*) from Belrator_PtypeGroupSet a, ptype p WHERE a.typeId=p.typeId AND p.deleted=0 AND  a.Deleted=0  AND a.PtypeId='{0}' ", PtypeCode);
            count = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);
            sqlCount = string.Format(@"
                                select Top {0} a.* from Belrator_PtypeGroupSet a, ptype p WHERE a.typeId=p.typeId AND p.deleted=0 AND  a.Deleted=0  AND a.PtypeId='{2}' AND Num NOT IN
                                (
                                select top {1} a.Num from Belrator_PtypeGroupSet a, ptype p WHERE a.typeId=p.typeId AND p.deleted=0 AND  a.Deleted=0  AND a.PtypeId='{2}'
                                )", pagesize, page, PtypeCode);
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlCount).Tables[0];
        }
        /// <summary>
        /// Returns true when an active group already uses this code or this name, so one clash on
        /// either field is enough.
        /// </summary>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            ptypeCode = SafeSql(ptypeCode);
            ptypeName = SafeSql(ptypeName);
            string sql = "select count(*) from Belrator_PtypeGroup where (PtypeCode ='" + ptypeCode + "' or PtypeName ='" + ptypeName + "') and Deleted =0";
            return (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0;
        }
        /// <summary>
        /// The insert lists no columns, so the values follow the table's column order: a new id,
        /// code, name, deleted flag 0, comment and the current time. That time is formatted with
        /// the current culture's default DateTime format.
        /// </summary>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            ptypeCode = SafeSql(ptypeCode);
            ptypeName = SafeSql(ptypeName);
            comment = SafeSql(comment);
            string sql = string.Format(@"Insert into  Belrator_PtypeGroup values(newid(),'{0}','{1}','{2}','{3}','{4}') ",
                ptypeCode, ptypeName, 0, comment, DateTime.Now.ToString());
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        /// <summary>
        /// Same duplicate test as InsertCheckPtypeCode, but the group being edited (Id = ptypeId)
        /// is excluded, so keeping its own code or name is not a clash.
        /// </summary>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            ptypeId = SafeSql(ptypeId);
            ptypeCode = SafeSql(ptypeCode);
            ptypeName = SafeSql(ptypeName);
            string sql = "select count(*) from Belrator_PtypeGroup where (PtypeCode ='" + ptypeCode + "' or PtypeName ='" + ptypeName + "') and Deleted =0 and Id!='" + ptypeId + "'";
            return (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0;
        }
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            ptypeId = SafeSql(ptypeId);
            ptypeCode = SafeSql(ptypeCode);
            ptypeName = SafeSql(ptypeName);
            comment = SafeSql(comment);
            string sql = string.Format(@" update Belrator_PtypeGroup set ptypeCode='{0}',ptypeName='{1}',comment='{2}' where Id='{3}'",
                ptypeCode, ptypeName, comment, ptypeId);
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        /// <summary>
        /// Soft-deletes the group and all of its entries in one batch. Both statements run even if
        /// the group row does not exist.
        /// </summary>
        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            ptypeId = SafeSql(ptypeId);
            string sql = "update Belrator_PtypeGroup set Deleted=1 where id='" + ptypeId + "';";
            sql += "update Belrator_PtypeGroupSet set Deleted=1 where Ptypeid='" + ptypeId + "';";
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        /// <summary>
        /// commodityBtypeid holds ';'-separated entries whose first comma-separated field is a type
        /// id. An entry without a comma makes Substring throw, since IndexOf returns -1.
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            ptypeid = SafeSql(ptypeid);
            commodityBtypeid = SafeSql(commodityBtypeid);
            //商品全选 00000,全部,0;000000,其它,0;010003,增值税税票,0;
            string[] commodityBtypes = commodityBtypeid.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // The same OR chain is built twice: once to pick the type ids whose soft-deleted
            // entries are purged, once as the source rows to insert. Each term pairs a prefix
            // match with soncount 0, so only leaf products match.
            string commodityBtypesTmp = "select typeId from ptype  where";
            string baseSql = string.Format(@"select '{0}',typeId,parid,FullName,'0',Comment,'{1}' from ptype  where (", ptypeid, DateTime.Now);
            for (int i = 0; i < commodityBtypes.Length; i++)
            {
                int length = commodityBtypes[i].IndexOf(',');
                string typeIdTemp = commodityBtypes[i].Substring(0, length);
                // A 00000 entry adds a term that matches every leaf product (soncount = 0).
                // Example "0101,A,0;0203,B,0" gives typeId like '0101%' and soncount ='0' or
                // typeId like '0203%' and soncount='0'.
                if (typeIdTemp == "00000")//全选
                {
                    commodityBtypesTmp += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                    baseSql += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                }
                else if (i == 0)//没选中 或第一个的时候不需要加 or
                {
                    commodityBtypesTmp += string.Format("  typeId like '{0}%'  and soncount ='0'", typeIdTemp);
                    baseSql += string.Format("  typeId like '{0}%'  and soncount ='0'", typeIdTemp);
                }
                else
                {
                    commodityBtypesTmp += string.Format("  or  typeId like '{0}%' and soncount='0'", typeIdTemp);
                    baseSql += string.Format("  or  typeId like '{0}%' and soncount='0'", typeIdTemp);
                }
            }
            // Leaf products already active in this group are skipped, so running the method again
            // adds only new entries.
            baseSql += string.Format(@" )and typeId not in (
                                select typeid from  Belrator_PtypeGroupSet where PtypeId ='{0}' and deleted='0') ", ptypeid);

            string deleteSql = string.Format(@"delete Belrator_PtypeGroupSet where typeid In ({0})
                                          and PtypeId='{1}'  and deleted='1'", commodityBtypesTmp, ptypeid);
            string insertSql = string.Format(@"insert into Belrator_PtypeGroupSet (PtypeId,typeId,parid,fullname,Deleted,Comment,xiwamaxtime){0}", baseSql);
            // The purge runs before the insert and its result is ignored. The method returns true
            // only when the insert added at least one row, so a selection that is already fully
            // present returns false.
            DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(deleteSql);
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertSql) > 0;
        }
        /// <summary>
        /// Returns every active product group without paging.
        /// </summary>
        public override DataTable GetFastCommodities(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select * from Belrator_PtypeGroup where Deleted=0 ");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Soft-deletes the one entry for this group and type id. It returns false when no such
        /// entry exists.
        /// </summary>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
        {
            ptypeId = SafeSql(ptypeId);
            typeid = SafeSql(typeid);
            string sql = string.Format(@"update Belrator_PtypeGroupSet set Deleted=1 where PtypeId='" + ptypeId + "' and typeid='" + typeid + "'");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        /// <summary>
        /// Hard-deletes every collection row with this nub and returns what ExcueNoQuery reports.
        /// </summary>
        public override int DelCollection(string nub, string DBName)
        {
            nub = SafeSql(nub);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_PtypeCollection where nub='" + nub + "'");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region 新增/修改 员工/删除员工
        /// <summary>
        /// Only the user row must also match Num. Every other delete in the batch is keyed on
        /// LoginID alone.
        /// </summary>
        public override int DeleteUserRights(string LoginID, int Num, string DBName)
        {
            LoginID = SafeSql(LoginID);
            StringBuilder strSql = new StringBuilder();
            //删除用户表员工
            strSql.Append(@" delete from  Belrator_User  where LoginID='" + LoginID + "' and num=" + Num + ";");
            //删除员工限制权限表里对应的数据
            strSql.Append(" delete from  Belrator_UserLimit  where TypeID_='" + LoginID + "';");
            //删除员工考勤表里对应的数据
            strSql.Append(" delete from belrator_userkaoqindata where kaoqinloginid='" + LoginID + "';");
            //删除自动上下班
            strSql.Append(" DELETE FROM Belrator_AutoSignSet WHERE Loginid='" + LoginID + "'");
            //删除考勤记录
            strSql.Append(" DELETE FROM belrator_userkaoqindata WHERE Kaoqinloginid='" + LoginID + "'");
            //删除客户资料
            strSql.Append(" DELETE FROM BELRATOR_BTYPECUSLODE WHERE LODEID IN (SELECT NUM FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + LoginID + "');");
            // Child rows are deleted before their parents because the subquery that finds them
            // reads the parent table by ETYPEID. Reversing the order would leave those child rows
            // behind.
            strSql.Append(" DELETE FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + LoginID + "';");
            //删除访问计划
            strSql.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN_LIST WHERE BILLID IN (SELECT BILLID FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + LoginID + "');");
            strSql.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + LoginID + "';");
            //删除基本权限
            strSql.Append(" delete from belrator_pright where etypeid='" + LoginID + "';");
            strSql.Append(" delete from belrator_aright where etypeid='" + LoginID + "';");
            strSql.Append(" delete from belrator_bright where etypeid='" + LoginID + "';");
            strSql.Append(" delete from belrator_sright where etypeid='" + LoginID + "';");
            strSql.Append(" delete from belrator_kright where etypeid='" + LoginID + "';");
            strSql.Append(" delete from belrator_eright where etypeid='" + LoginID + "';");
            strSql.Append(" DELETE FROM BELRATOR_USERKAOQINDATA WHERE KAOQINLOGINID='" + LoginID + "';");
            strSql.Append(" DELETE FROM BELRATOR_AUTOSIGNSET WHERE LOGINID='" + LoginID + "';");
            // The RightID condition also removes the row that NewOrUpdateUser inserts with LoginID
            // 00000 and RightID set to the new login.
            strSql.Append(@" DELETE from Belrator_UserRight   where LoginID='" + LoginID + "' or RightID='" + LoginID + "' ;");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// Returns the number of non-deleted users with this login id. A result above zero means
        /// the id is taken.
        /// </summary>
        public override int RepeatLoginID(string LoginID, string DBName)
        {
            LoginID = SafeSql(LoginID);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_User where loginid='" + LoginID + "' and deleted!='1'");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0].Rows.Count;
        }
        /// <summary>
        /// loginsetOrIsStop is the current value and the stored value becomes its opposite: "1"
        /// writes '0', anything else writes '1'. It is only compared and never put into the SQL.
        /// Any other OperationType sends an empty batch.
        /// </summary>
        public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID, string OperationType, string DBName)
        {
            LoginID = SafeSql(LoginID);
            StringBuilder strSql = new StringBuilder();
            //OperationType 有两个值，OnlineVerification（上线是否需要电脑登陆）和RevOrStop（是否停用登陆账号）
            //上线是否需要电脑登陆（loginset）而值取反(是）后去更新用户表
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
            //是否停用登陆账号(IsStop)而值取反(是）后去更新用户表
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
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// empore must hold "typeId,fullName". Without a comma, index [1] throws
        /// IndexOutOfRangeException before any SQL runs. OperationType values other than "new" and
        /// "update" send an empty batch.
        /// </summary>
        public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName)
        {
            LoginID = SafeSql(LoginID);
            LoginName = SafeSql(LoginName);
            PassWord = SafeSql(PassWord);
            empore = SafeSql(empore);
            loginset = SafeSql(loginset);
            Comment = SafeSql(Comment);
            StringBuilder strSql = new StringBuilder();
            //员工编号与员工名称
            string[] typeIDOrFullName = empore.Split(',');
            //新增的时候,新增用户表, 新增限制权限表
            if (!string.IsNullOrEmpty(OperationType) && OperationType == "new")
            {
                // The employee id and name fill both TypeID_/FullName and ETypeID_/EFullName.
                // xiwamaxtime is stamped in yyyy-MM-dd HH:mm:ss format, unlike AddPtypeGroup's
                // culture format.
                strSql.Append(@" Insert Into Belrator_User(SysType,LoginID,LoginName,TypeID_,FullName,PassWord,ETypeID_,EFullName,loginset,xiwamaxtime,Comment)  
                values(" + SysType + ",'" + LoginID + "','" + LoginName + "','" + typeIDOrFullName[0] + "','" + typeIDOrFullName[1] + "','" + PassWord + "','" + typeIDOrFullName[0] + "','" + typeIDOrFullName[1] + "','" + loginset + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + Comment + "' );");
                // A new user's limits are reset and then copied from the template rows in
                // UserLimitType, so every new account starts with the full default limit set.
                strSql.Append(@" Delete From Belrator_UserLimit where TypeID_='" + LoginID + "'; Insert Into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + LoginID + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_UserLimitType;");
                //新增员工也要添加权限表
                strSql.Append(string.Format(@"insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('00000','" + LoginID + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;"));
            }
            //修改的时候更换员工关联的编号及账号编号
            else if (!string.IsNullOrEmpty(OperationType) && OperationType == "update")
            {
                //保留操作历史，有原来的账号，现在修改员工了，所以原来的账号置为删除（可以在老系统找到此账号）
                strSql.Append(" Update Belrator_User Set Deleted='1' where loginid='" + LoginID + "';");
                //新增账号
                strSql.Append(" Update Belrator_User Set Deleted='0',LoginID='" + LoginID + "',LoginName='" + LoginName + "',TypeID_='" + typeIDOrFullName[0] + "',FullName='" + typeIDOrFullName[1] + "',ETypeID_='" + typeIDOrFullName[0] + "',EFullName='" + typeIDOrFullName[1] + "', PassWord='" + PassWord + "',Comment='" + Comment + "' where loginid='" + LoginID + "';");
                //限制查看的表，也要该为新的
                strSql.Append(" Update Belrator_UserLimit Set TypeID_='" + LoginID + "' where TypeID_='" + LoginID + "';");
                //基础权限相关表，也要改为修改后的
                strSql.Append(" UPDATE dbo.Belrator_BRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                strSql.Append(" UPDATE dbo.Belrator_KRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                strSql.Append(" UPDATE dbo.Belrator_PRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                strSql.Append(" UPDATE dbo.Belrator_UserRight  SET LoginID='" + LoginID + "' where LoginID='00000' and RightID='" + LoginID + "' ;");
            }
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        } 
        #endregion

        #region 学员自动上下班
        /// <summary>
        /// The deleted = 0 test sits in the join condition, so sign settings with no live user
        /// still appear, with null user columns. Unlike the other pagers, page comes before
        /// pagesize in the parameters, and the format puts pagesize in {0} and page in {1}.
        /// </summary>
        public override DataTable GetAutoCheckInList(int page, int pagesize, ref int count, string DBName)
        {
            string sqlCount = @"SELECT COUNT(*) FROM Belrator_AutoSignSet left join belrator_user 
                                on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0";
            count = (int)DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount);

            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(@"
                                    SELECT top {0} BELRATOR_AUTOSIGNSET.NUM,SIGNBEGINDATE,SIGNENDDATE,SIGNWEEKS,BELRATOR_AUTOSIGNSET.LOGINID,BELRATOR_USER.LOGINNAME 
	                                    FROM BELRATOR_AUTOSIGNSET 
	                                    LEFT JOIN BELRATOR_USER ON  BELRATOR_USER.LOGINID=BELRATOR_AUTOSIGNSET.LOGINID  AND DELETED=0
                                    where BELRATOR_AUTOSIGNSET.NUM NOT IN (
	                                    SELECT top {1} BELRATOR_AUTOSIGNSET.Num
		                                    FROM BELRATOR_AUTOSIGNSET 
	                                    LEFT JOIN BELRATOR_USER ON  BELRATOR_USER.LOGINID=BELRATOR_AUTOSIGNSET.LOGINID  AND DELETED=0
                                    )", pagesize, page));
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Same join as GetAutoCheckInList without paging, returning every column of both tables.
        /// </summary>
        public override DataTable GetALLAutoCheckInList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT * FROM Belrator_AutoSignSet left join belrator_user 
                        on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Reads every system-data row whose TypeName is TimeSpanSign.
        /// </summary>
        public override DataTable GetTimeSpanSign(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from  Belrator_Sysdata  where TypeName='TimeSpanSign' ");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Overwrites TypeValues on the TimeSpanSign rows. If no such row exists, nothing is
        /// updated and nothing is inserted.
        /// </summary>
        public override int UpdateTimeSpanSign(string tine, string DBName)
        {
            tine = SafeSql(tine);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update Belrator_Sysdata Set TypeValues='" + tine + "' where TypeName='TimeSpanSign' ");
            return DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// Unlike the other sign-set readers, this join has no deleted condition, so login names of
        /// deleted users are included as well.
        /// </summary>
        public override DataTable GetTimeset(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select SignBeginDate,SignEndDate,SignWeeks, Belrator_AutoSignSet.Loginid,belrator_user.LoginName from Belrator_AutoSignSet left join belrator_user on  belrator_user.LoginID=Belrator_AutoSignSet.Loginid");
            return DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion
    }
}
