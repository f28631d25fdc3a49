/*
 * Builds SQL text for dealer permissions, notices and attendance images, runs it through the
 * database helper that getDbHelper(DBName) returns, and hands back DataTables or that helper's
 * counts. Three selectors read the goods (Ptype), account (Ac_Items) and branch (Stype) trees and
 * tag each node with a state column taken from the matching P, A or S rights table. The three
 * Update*Rights methods write those same tables through one stored procedure keyed by a mode
 * letter. The copy methods run delete-then-insert batches, so the target account's rows are
 * replaced, not appended. No state is shared between calls; each method opens its helper from
 * DBName.
 */
namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Top90 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取权限列表
        /// </summary>
        /// <param name="SetUserTypeID">权限代码</param>
        /// <param name="parid">父代码</param>
        /// <param name="DBName">数据库名</param>
        /// <returns></returns>
        public override System.Data.DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
        {

            // strWhere holds the caller's filters and strWhere1 a fixed filter; both are appended
            // to whichever query is chosen below.
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            System.Text.StringBuilder strWhere = new System.Text.StringBuilder();
            System.Text.StringBuilder strWhere1 = new System.Text.StringBuilder();
            // Six limit types are dropped from both the per-user list and the template list.
            strWhere1.Append(" and ( LimitType!='InsertVip' and LimitType!='SamePick' and LimitType!='SamePickBack' and LimitType!='DistinctPick'  and LimitType!='DistinctPickBack' and LimitType!='Retail' )  ");

            // Trim is called directly, so a null parid or SetUserTypeID throws before any SQL is
            // built; an empty or all-blank value adds no filter.
            if (parid.Trim() != "")
            {
                strWhere.Append(" and Sort='" + SqlText(parid) + "' ");
            }

            // With a user type, the rows are that user's saved limits; without one, the template
            // rows come from the limit-type table, with num and TypeID_ selected as empty strings
            // so both results have the same columns.
            if (SetUserTypeID.Trim() != "")
            {
                strWhere.Append(" and TypeID_='" + SqlText(SetUserTypeID) + "'  ");

                strSql.Append(" Select num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_DealersUserLimit   Where 1=1 " + strWhere + strWhere1 + " Order by Sort,SortName asc");
            }
            else
            {
                strSql.Append(@" select '' num,'' TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment from Belrator_DealersUserLimitType where Deleted='0' " + strWhere + strWhere1 + "  ORDER by sort ");
            }
            // Tables[0] is the single result set of the query.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 编辑商品加载权限列表
        /// </summary>
        /// <param name="parid">父Id</param>
        /// <param name="userid">用户Id</param>
        /// <returns></returns>
        public override System.Data.DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {
            string strsql = "";
            string strwhere = "";
            string codetypeid = "";
            string codesonnum = "";
            string codefullname = "";
            string subnum = "";
            // With these two checks, both null and "" end with the root filter leveal='0', because
            // the second check overwrites the first; any other value filters on ParId.
            if (parid != "" || parid == null)
            {
                strwhere = " and p.ParId='" + SqlText(parid) + "'";
            }
            if (parid == "" || parid == null)
            {
                strwhere = " and p.leveal='0' ";
            }
            // These fragments fill the string.Format slots below: {0} sonnum, {1} usercode (also
            // the sort key), {2} typeid, {3} fullname.
            codetypeid = "P.typeid  ";
            codesonnum = "P.sonnum ";
            codefullname = "fullname ";
            subnum = "usercode";

            // For userid "00001" every node gets PZT='2'; the left join adds no selected column,
            // so it neither filters nor changes the result.
            if (userid == "00001")
            {
                strsql = string.Format(@"select P.typeid , parid,{0} Psonnum,{1} Pusercode,{2} PCode,{2} Ptypeid, {3} Pfullname, PZT='2' from Ptype P left join Belrator_DealersPRight T on T.RightID={2} and  t.etypeid='{4}' where p.deleted!='1' {5} order by {1}", codesonnum, subnum, codetypeid, codefullname, SqlText(userid), strwhere);
            }
            else
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                // The user's row with RightId '00000' holds a root state that decides which of the
                // three queries below is used.
                strSql.Append("Select RState From Belrator_DealersPRight where etypeid='" + SqlText(userid) + "' and RightId='00000'");
                string zt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(strSql.ToString(), 0);
                // Root state "2" marks every node '2', "0" marks every node with an empty PZT, and
                // any other value (including no row) takes each node's own RState from the join,
                // which is null for nodes with no rights row.
                if (zt == "2")
                {
                    strsql = string.Format(@"select P.typeid , parid, {2} Ptypeid, {0} Psonnum,{1} Pusercode,{2} PCode,{3} Pfullname,PZT='2' from Ptype P where p.deleted!='1' {4} order by {1}", codesonnum, subnum, codetypeid, codefullname, strwhere);
                }
                else if (zt == "0")
                {
                    strsql = string.Format(@"select  P.typeid , parid, {2} Ptypeid, {0} Psonnum,{1} Pusercode,{2} PCode,{3} Pfullname,PZT='' from Ptype P where p.deleted!='1' {4} order by {1}", codesonnum, subnum, codetypeid, codefullname, strwhere);
                }
                else
                {
                    strsql = string.Format(@"select  P.typeid , parid, {2} Ptypeid, {0} Psonnum,{1} Pusercode,{2} PCode,{3} Pfullname,T.RState PZT from Ptype P left join Belrator_DealersPRight T on T.RightID={2} and  t.etypeid='{4}' where p.deleted!='1' {5} order by {1}", codesonnum, subnum, codetypeid, codefullname, SqlText(userid), strwhere);
                }
            }

            // The same helper is opened again here; the root-state lookup above runs as a separate
            // query.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }
        /// <summary>
        /// 编辑财务银行加载信息
        /// </summary>
        /// <param name="typeId">父Id</param>
        /// <param name="UserId">用户Id</param>
        /// <returns></returns>
        public override System.Data.DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName)
        {
            string strsql = "";
            string strwhere = "";
            string subname = "";
            string btypeid = "";
            string bsonnum = "";
            string bfullname = "";
            // An empty DataTable is handed to sql_table, which returns the table holding the
            // result.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Clear();
            // For a non-empty typeId the ParId filter set here is overwritten by the nParId filter
            // further down, so only that one applies; an empty typeId keeps the root filter
            // leveal='0'.
            if (typeId != "")
            {
                strwhere = " and A.ParId='" + SqlText(typeId) + "'";
            }

            if (typeId == "")
            {
                strwhere = " and A.leveal='0' ";
            }


            // Example: typeId "00001" leaves strwhere as " and A.nParId='00001'", and the length
            // checks below then extend it.
            if (typeId != "")
            {
                strwhere = " and A.nParId='" + SqlText(typeId) + "'";
            }

            btypeid = "A.ntypeid  ";
            bsonnum = "A.sonnum ";
            bfullname = "A.fullname ";
            subname = "usercode";

            // The default grouping includes t.Rstate, so a node with several rights rows can
            // appear once per distinct state.
            string strgroup = " group by  A.nparid,A.sonnum,A.usercode,A.ntypeid,A.fullname,t.Rstate ";
            // "00000" narrows the list to ntypeid values starting with '00001'; this check runs
            // before the length test, so "00000" never reaches the five-to-nine-character case.
            if (typeId == "00000")
            {
                strwhere += " and A.ntypeid like '00001%' ";
            }
            else
                if (typeId.Length >= 5 && typeId.Length < 10)
                {
                    // For other ids of five to nine characters, four fixed ntypeid prefixes are
                    // OR-ed together, in parentheses, after the nParId filter.
                    strwhere += " and ( A.ntypeid like '0000100004%' or A.ntypeid like '0000400003%'   ";
                    strwhere += " or A.ntypeid like '0000100003%'  or A.nTypeId LIKE '0000100007%')   ";
                }
                else
                    if (typeId.Length >= 10)
                    {
                        // For ids of ten or more characters, strwhere ends with its own group by
                        // and a union all, so strgroup is cleared to avoid a second group by. The
                        // union appends Atype leaf rows (SonNum='0') whose typeId starts with
                        // typeId, each flagged '2'.
                        if (typeId == "0000100003")
                        {
                            strgroup = "";
                            // For "0000100003" strwhere is replaced outright, so the nParId filter
                            // is dropped and ParId='00001' is used instead; every other long id
                            // keeps the nParId filter (next branch).
                            strwhere = "and A.ParId='00001' and ( A.typeid like '0000100003%' or A.typeid like '0000100004%' ) and sonnum!='1' group by  A.parid,A.sonnum,A.usercode,A.typeid,A.fullname,t.Rstate union all    Select A.ParID As ParID,A.TypeID AS ATypeID_,A.Sonnum as Sonnum,  A.TypeID, A.FullName as ATypeName,  SZT='2' From Atype A  LEFT JOIN Ac_Items B on A.typeid=B.ntypeid  left join AType_Total AT ON b.nId=AT.ATypeID  WHERE (a.typeId LIKE '" + SqlText(typeId) + "%')   AND A.SonNum='0' group by  A.parid,A.sonnum,A.usercode,A.typeid,A.fullname  ";
                        }
                        else
                        {
                            strgroup = "";
                            strwhere = strwhere + " and ( A.typeid like '0000100003%' or A.typeid like '0000100004%' or A.nTypeId like '0000400003%' ) and sonnum!='1' group by  A.parid,A.sonnum,A.usercode,A.typeid,A.fullname,t.Rstate union all    Select A.ParID As ParID,A.TypeID AS ATypeID_,A.Sonnum as Sonnum,  A.TypeID, A.FullName as ATypeName,   SZT='2' From Atype A  LEFT JOIN Ac_Items B on A.typeid=B.ntypeid  left join AType_Total AT ON b.nId=AT.ATypeID  WHERE (a.typeId LIKE '" + SqlText(typeId) + "%')   AND A.SonNum='0' group by  A.parid,A.sonnum,A.usercode,A.typeid,A.fullname ";
                        }
                    }

            // Only UserId "00000" uses the strwhere and strgroup built above together; it reports
            // each node's own Rstate from the A rights join.
            if (UserId == "00000")
            {
                strsql = @"select nparid , " + btypeid + " AtypeId," + bsonnum + " ASonnum," + subname + " Ausercode," + bfullname + " AfullName, t.Rstate SZT  from ac_items  A  left join Belrator_DealersARight T on T.RightID=" + btypeid + " and   t.etypeid='" + SqlText(UserId) + "' where A.deleted!='1'  " + strwhere + " " + strgroup;
            }

            else
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("Select RState From Belrator_DealersARight where etypeid='" + SqlText(UserId) + "' and RightId='00000'");
                // The root state for this user, read from RightId '00000', chooses among three
                // groups of queries: "2", "0", or anything else.
                string zt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(strSql.ToString(), 0);
                if (zt == "2")
                {
                    // In each state group only this first case uses strwhere; the cases after it
                    // build their own filters from typeId and ignore strwhere.
                    if (typeId == "00000" || typeId.Length == 0)
                    {
                        strsql = @"select nparid parid,ntypeid typeid," + bsonnum + " ASonnum," + subname + " Ausercode," + btypeid + " AtypeId," + bfullname + " AfullName, '2' SZT from ac_items A left join Belrator_DealersARight T on T.RightID='" + btypeid + "' and   t.etypeid='" + SqlText(UserId) + "' where A.deleted!='1'  " + strwhere + "";
                    }

                    else
                        if (typeId != "00000" && typeId.Length == 5)
                        {

                            strsql = @" select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName,  '2' SZT  from Ac_Items A left join Belrator_DealersARight T   on A.nTypeId=T.RightID and t.etypeid='" + SqlText(UserId) + "'  WHERE A.deleted!='1' AND (A.nParId='" + SqlText(typeId) + "' or A.nParId='00001')   group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState";
                        }

                        else if (typeId == "0000100007")
                        {
                            // LIKE with no wildcard matches nParId only when it equals the
                            // pattern, so this lists the children of the two named parents.
                            strsql = @"select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, '2' SZT from Ac_Items A left join Belrator_DealersARight T  on A.nTypeId=T.RightID and t.etypeid='" + SqlText(UserId) + @"' WHERE A.deleted!='1'   and (A.nParId LIKE '" + SqlText(typeId) + @"' or A.nParId like '0000400003')   group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState  ";

                        }
                        else
                        {

                            // Any other id lists only its direct children. With root state "2",
                            // every case here returns the constant '2' as SZT, whatever the join
                            // finds.
                            strsql = @"select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, '2' SZT from Ac_Items A left join Belrator_DealersARight T  on A.nTypeId=T.RightID and t.etypeid='" + SqlText(UserId) + @"' WHERE A.deleted!='1'   and (A.nParId LIKE '" + SqlText(typeId) + @"' )   group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState";
                        }
                }

                else
                    if (zt == "0")
                    {
                        // With root state "0" the root and empty cases return the constant '0' as
                        // SZT.
                        if (typeId == "00000" || typeId.Length == 0)
                        {
                            strsql = @"select nparid parid,ntypeid typeid," + bsonnum + " ASonnum," + subname + " Ausercode," + btypeid + " AtypeId," + bfullname + " AfullName,'0' SZT from Ac_Items A left join Belrator_DealersARight T on T.RightID='" + btypeid + @"' and   t.etypeid='" + SqlText(UserId) + @"' where A.deleted!='1'  " + strwhere;
                        }
                        else
                            if (typeId != "00000" && typeId.Length == 5)
                            {

                                // Keeps nodes under typeId or '00001' that start with either of
                                // two prefixes, plus nodes under '00004' starting with
                                // '0000400003'. SZT is each node's RState, or '0' where no rights
                                // row exists.
                                strsql = @" select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName,  isnull(T.RState,'0') SZT  from Ac_Items A left join Belrator_DealersARight T   on A.nTypeId=T.RightID and t.etypeid='" + SqlText(UserId) + @"'  WHERE A.deleted!='1'   and ((A.nTypeId LIKE '0000100003%' or A.nTypeId LIKE '0000100004%'  ) AND (A.nParId='" + SqlText(typeId) + @"' or A.nParId='00001') or ( A.nParId='00004' and   A.nTypeId LIKE '0000400003%'))   group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState";
                            }
                            else if (typeId == "0000400003")
                            {
                                strsql = @"select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, '0' SZT from Ac_Items A left join Belrator_DealersARight T  on A.nTypeId=T.RightID and t.etypeid='" + SqlText(UserId) + @"' WHERE A.deleted!='1'   and (A.nParId LIKE '" + SqlText(typeId) + @"' or A.nParId like '0000400003')   group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState  ";

                            }
                            else
                            {

                                // Here the filter is a prefix match on nTypeId limited to leaves
                                // (SonNum='0'), not a parent match, so the whole subtree's leaves
                                // are returned with SZT '0'.
                                strsql = @"select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, '0' SZT from Ac_Items A left join Belrator_DealersARight T  on A.nTypeId=T.RightID and t.etypeid='" + SqlText(UserId) + @"' WHERE A.deleted!='1'   and A.nTypeId LIKE '" + SqlText(typeId) + @"%' AND A.SonNum='0'  group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname ";
                            }
                    }

                    else
                    {
                        // For any other root state (including no row), the root and empty cases
                        // return the constant '1' as SZT.
                        if (typeId == "00000" || typeId.Length == 0)
                        {
                            strsql = @"select nparid parid,ntypeid typeid," + bsonnum + " ASonnum," + subname + " Ausercode," + btypeid + " AtypeId," + bfullname + " AfullName, '1' SZT from Ac_Items A left join Belrator_DealersARight T on T.RightID=" + btypeid + @" and   t.etypeid='" + SqlText(UserId) + @"' where A.deleted!='1'  " + strwhere;
                        }
                        else
                            if (typeId != "00000" && typeId.Length == 5)
                            {

                                // Same filter as in the "0" state group; SZT falls back to '0'
                                // when the node has no rights row.
                                strsql = @" select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName,  isnull(T.RState,'0') SZT  from Ac_Items A left join Belrator_DealersARight T   on A.nTypeId=T.RightID and t.etypeid='" + SqlText(UserId) + @"'  WHERE A.deleted!='1'   and ((A.nTypeId LIKE '0000100003%' or A.nTypeId LIKE '0000100004%'  ) AND (A.nParId='" + SqlText(typeId) + @"' or A.nParId='00001') or ( A.nParId='00004' and   A.nTypeId LIKE '0000400003%'))   group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState";
                            }
                            else if (typeId == "0000100007")
                            {
                                // Unlike the "2" state group, this case reports each node's own
                                // RState, or '0' where none exists.
                                strsql = @"select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, isnull(T.RState,'0') SZT from Ac_Items A left join Belrator_DealersARight T  on A.nTypeId=T.RightID and t.etypeid='" + SqlText(UserId) + @"' WHERE A.deleted!='1'   and (A.nParId LIKE '" + SqlText(typeId) + @"' or A.nParId like '0000400003')   group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState  ";

                            }
                            else
                            {

                                // Same leaf-only prefix query as in the "0" state group.
                                strsql = @"select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, '0' SZT from Ac_Items A left join Belrator_DealersARight T  on A.nTypeId=T.RightID and t.etypeid='" + SqlText(UserId) + @"' WHERE A.deleted!='1'   and A.nTypeId LIKE '" + SqlText(typeId) + @"%' AND A.SonNum='0'  group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname ";
                            }

                    }
            }

            // sql_table fills dt with the chosen query and returns it. When none of the typeId
            // cases match, strsql keeps the value set by the last branch that ran.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sql_table(strsql, dt);
        }
        /// <summary>
        /// 编辑门店加载列表
        /// </summary>
        /// <param name="parid">父Id</param>
        /// <param name="userid">用户Id</param>
        /// <returns></returns>
        public override System.Data.DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            // Mirrors GetDealerCommoditiesSelector over the branch tree and the S rights table;
            // wfullname, like subnum, is usercode and is used as the sort column.
            string strsql = "";
            string strwhere = "";
            string stypeid = "";
            string ssonnum = "";
            string sfullname = "";
            string subnum = "";
            string wfullname = "";
            // Only "" selects the root filter here; null passes the first check and goes to
            // SqlText as a ParId value.
            if (parid != "")
            {
                strwhere = " and p.ParId='" + SqlText(parid) + "'";
            }
            if (parid == "")
            {
                strwhere = " and p.leveal='0' ";
            }
            stypeid = "P.typeid  ";
            ssonnum = "P.sonnum ";
            sfullname = "fullname ";
            wfullname = "usercode";
            subnum = "usercode";
            // userid "00001" gets PZT='2' on every branch node; the join adds no selected column.
            if (userid == "00001")
            {
                strsql = string.Format(@"select  P.typeid , parid,{0} Psonnum,{1} Pusercode,{2} PCode,{2} Ptypeid, {3} Pfullname, PZT='2' from Stype P left join Belrator_DealersSRight T on T.RightID={2} and  t.etypeid='{4}' where p.deleted!='1' {5} order by {6}", ssonnum, subnum, stypeid, sfullname, SqlText(userid), strwhere, wfullname);
            }
            else
            {
                System.Text.StringBuilder strSql = new System.Text.StringBuilder();
                strSql.Append("Select RState From Belrator_DealersSRight where etypeid='" + SqlText(userid) + "' and RightId='00000'");
                string zt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(strSql.ToString(), 0);
                // Root state "2" grants every node, "0" leaves PZT empty, and anything else reads
                // each node's RState from the join (null where missing).
                if (zt == "2")
                {
                    strsql = string.Format(@"select P.typeid , parid, {2} Ptypeid, {0} Psonnum,{1} Pusercode,{2} PCode,{3} Pfullname,PZT='2' from Stype P where p.deleted!='1' {4} order by {5}", ssonnum, subnum, stypeid, sfullname, strwhere, wfullname);
                }
                else if (zt == "0")
                {
                    strsql = string.Format(@"select P.typeid , parid, {2} Ptypeid, {0} Psonnum,{1} Pusercode,{2} PCode,{3} Pfullname,PZT='' from Stype P where p.deleted!='1' {4} order by {5}", ssonnum, subnum, stypeid, sfullname, strwhere, wfullname);
                }
                else
                {
                    strsql = string.Format(@"select  P.typeid , parid, {2} Ptypeid, {0} Psonnum,{1} Pusercode,{2} PCode,{3} Pfullname,T.RState PZT from Stype P left join Belrator_DealersSRight T on T.RightID={2} and  t.etypeid='{4}' where p.deleted!='1' {5} order by {6}", ssonnum, subnum, stypeid, sfullname, SqlText(userid), strwhere, wfullname);
                }
            }

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
        }
        /// <summary>
        /// 修改商品权限
        /// </summary>
        /// <param name="pcode">商品代码</param>
        /// <param name="zt">状态</param>
        /// <param name="userid">用户Id</param>
        /// <returns></returns>
        public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // Mode "P" tells the shared procedure to write goods rights; the bank and branch
            // versions differ only in this letter.
            string rightmode = "P";
            System.Data.IDataParameter[] parameters = new System.Data.IDataParameter[]{
                   new System.Data.SqlClient.SqlParameter("@RightMode",  rightmode),
                   new System.Data.SqlClient.SqlParameter("@ETypeID",  userid),
                   new System.Data.SqlClient.SqlParameter("@szTypeID", pcode),
                   new System.Data.SqlClient.SqlParameter("@RState",  zt),
                   new System.Data.SqlClient.SqlParameter("@EditionName",  EditionName)

            };
            // The procedure's outcome is not checked; the method returns 1 once IsRunProcedure
            // returns.
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            return 1;
        }
        /// <summary>
        /// 修改财务权限
        /// </summary>
        /// <param name="atypeid">科目代码</param>
        /// <param name="zt">状态</param>
        /// <param name="userid">用户Id</param>
        /// <returns></returns>
        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {
            // Mode "A" sends the account/bank node in @szTypeID to the same procedure.
            string rightmode = "A";
            System.Data.IDataParameter[] parameters = new System.Data.IDataParameter[]{
                   new System.Data.SqlClient.SqlParameter("@RightMode",  rightmode),
                   new System.Data.SqlClient.SqlParameter("@ETypeID", userid),
                   new System.Data.SqlClient.SqlParameter("@szTypeID", atypeid),
                   new System.Data.SqlClient.SqlParameter("@RState",  zt),
                   new System.Data.SqlClient.SqlParameter("@EditionName",  EditionName),
            };
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            return 1;
        }
        /// <summary>
        /// 修改门店权限
        /// </summary>
        /// <param name="pcode">门店代码</param>
        /// <param name="zt">状态</param>
        /// <param name="userid">用户Id</param>
        /// <returns></returns>
        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // Mode "S" targets branch rights through the same procedure and parameter order.
            string rightmode = "S";
            System.Data.IDataParameter[] parameters = new System.Data.IDataParameter[]{
                   new System.Data.SqlClient.SqlParameter("@RightMode",  rightmode),
                   new System.Data.SqlClient.SqlParameter("@ETypeID", userid),
                   new System.Data.SqlClient.SqlParameter("@szTypeID", pcode),
                   new System.Data.SqlClient.SqlParameter("@RState",  zt),
                   new System.Data.SqlClient.SqlParameter("@EditionName",  EditionName),
            };

            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            return 1;
        }

        /// <summary>
        /// 拷贝帐户权限
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetCopyDealerRightsList(string strWhere, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // strWhere is appended as given, so callers pass a ready SQL fragment that starts with
            // " and". Accounts with SysType '8' and deleted rows are excluded, and the result is
            // ordered by Num.
            strSql.Append(@"Select  A.Num,A.SysType,A.LoginID,A.LoginName,b.etypeid TypeID_,C.FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment From Belrator_DealersUser A  left join  LoginUser B on  A.TypeID_=B.ETypeID left join Employee C on  C.TypeID=B.ETypeID where SysType<>'8' and a.deleted!='1' " + strWhere + " order by A.Num");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 复制权限
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="fromid"></param>
        /// <returns></returns>
        public override int CopyBasicRights(string loginid, string fromid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // A single batch first deletes loginid's rows from the S, A and P rights tables, then
            // copies rightid and rstate from fromid, stamping each copy with the current local
            // time. Because the deletes come first, passing the same id for both leaves that
            // account with no rights rows.
            strSql.Append(@"delete from Belrator_DealersSRight where etypeid ='" + SqlText(loginid) + "'; delete from Belrator_DealersARight where etypeid ='" + SqlText(loginid) + "'; delete from Belrator_DealersPRight where etypeid ='" + SqlText(loginid) + "'; insert into Belrator_DealersSRight (etypeid,rightid,rstate,xiwamaxtime) select '" + SqlText(loginid) + "',rightid,rstate,'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersSRight where etypeid='" + SqlText(fromid) + "'; insert into Belrator_DealersARight (etypeid,rightid,rstate,xiwamaxtime) select '" + SqlText(loginid) + "',rightid,rstate,'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersARight where etypeid='" + SqlText(fromid) + "'; insert into Belrator_DealersPRight (etypeid,rightid,rstate,xiwamaxtime) select '" + SqlText(loginid) + "',rightid,rstate,'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersPRight where etypeid='" + SqlText(fromid) + "';");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 复制限权
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="fromid"></param>
        /// <returns></returns>
        public override int DeleteCopyRights(string loginid, string fromid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // The delete runs before the insert in one batch, so loginid ends with exactly
            // fromid's limit rows; if the two ids are equal, the rows are deleted and nothing is
            // copied.
            strSql.Append("delete from Belrator_DealersUserLimit where TypeID_ ='" + SqlText(loginid) + "';");
            strSql.Append("insert into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5)  select '" + SqlText(loginid) + "',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from Belrator_DealersUserLimit WHERE TypeID_='" + SqlText(fromid) + "'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 复制价格
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="fromid"></param>
        /// <returns></returns>
        public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Replaces loginid's allowed price types with fromid's, using the same
            // delete-then-insert order and the same outcome when the ids are equal.
            strSql.Append(" delete from Belrator_UserPriceLimit where loginid = '" + SqlText(loginid) + "';  insert into Belrator_UserPriceLimit (loginid,pricetype,fullname) select '" + SqlText(loginid) + "',pricetype,fullname from Belrator_UserPriceLimit where loginid='" + SqlText(fromid) + "';");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 修改帐户权限
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="limittype"></param>
        /// <param name="limitvalue"></param>
        /// <returns></returns>
        public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // This only updates an existing limit row; if the user has no row for limittype,
            // nothing is inserted and the helper's count reflects no change.
            strSql.Append(" update Belrator_DealersUserLimit set limitvalue='" + SqlText(limitvalue) + "' where typeid_='" + SqlText(userid) + "' and limittype='" + SqlText(limittype) + "';");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 加载APP权限树
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetDealerMobileTree(string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Returns one row per sort group A through F from the non-deleted limit types; group
            // by collapses the many limit types in each group.
            strSql.Append(@"  select Sort,SortName from Belrator_DealersUserLimittype where Deleted='0' and( sort='A'  OR sort='B' OR sort='C' OR sort='D' OR sort='E' OR sort='F')   group by Sort,Sortname ORDER by sort");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 加载App权限
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetDealerSerTree(string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Same as GetDealerMobileTree but for sort groups G through K.
            strSql.Append(@"  select Sort,SortName from Belrator_DealersUserLimittype where Deleted='0' and( sort='G'  OR sort='H' OR sort='I' OR sort='J' OR sort='K')   group by Sort,Sortname ORDER by sort");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 微客0.1页面加载通知信息
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName)
        {
            System.Text.StringBuilder strwhere = new System.Text.StringBuilder();
            // Dates are compared as text against CREATETIME converted with style 120 (yyyy-mm-dd
            // hh:mi:ss), so inputs should follow that layout to order correctly.
            if (!string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                strwhere.Append(" AND CONVERT(varchar, CREATETIME, 120 )>='" + SqlText(begindate) + "'");
            }
            else if (string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                // With only an end date the filter is equality, so it matches only notices whose
                // full converted timestamp equals enddate.
                strwhere.Append(" AND CONVERT(varchar, CREATETIME, 120 )='" + SqlText(enddate) + "'");
            }
            else if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                strwhere.Append(" AND CONVERT(varchar, CREATETIME, 120 ) BETWEEN '" + SqlText(begindate) + "' AND '" + SqlText(enddate) + "'");
            }
            if (!string.IsNullOrEmpty(title))
            {
                strwhere.Append(" AND NOTICETITLE LIKE '%" + SqlText(title) + "%'");
            }
            else
            {
                strwhere.Append(" ");
            }

            System.Text.StringBuilder strSqlCount = new System.Text.StringBuilder();
            // The count uses the same filter as the page query, so count is the total number of
            // matching rows across all pages.
            strSqlCount.Append("SELECT COUNT(*) FROM BELRATOR_DEALERSNOTICE WHERE 1=1" + strwhere);
            // GetFirstCell's result is cast to int, which matches SQL Server COUNT(*) returning
            // int.
            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(strSqlCount.ToString());

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // The page skips the TOP {1} newest matching NUMs and takes the next TOP {0}. page is
            // used directly as the number of rows skipped, not multiplied by pagesize. Example:
            // pagesize 10 and page 20 skip the 20 newest matches and return matches 21 to 30 in
            // descending NUM order.
            strSql.Append(string.Format(@"SELECT TOP {0} NUM,NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,PRIORITY,[IMAGE],COMMENT,XIWAMAXTIME FROM BELRATOR_DEALERSNOTICE 
                                        WHERE NUM NOT IN (SELECT TOP {1} NUM FROM BELRATOR_DEALERSNOTICE WHERE 1=1 {2} ORDER BY NUM DESC ) {2}
                                        ORDER BY NUM DESC ", pagesize, page, strwhere));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 新增通知
        /// </summary>
        /// <param name="noticeid"></param>
        /// <param name="title"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="createtime"></param>
        /// <param name="content"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes, string DBName)
        {
            System.Text.StringBuilder strwhere = new System.Text.StringBuilder();
            // imageBytes is stored as text in the IMAGE column, and XIWAMAXTIME gets the server's
            // local time at insert.
            strwhere.Append("INSERT INTO BELRATOR_DEALERSNOTICE(NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,IMAGE,XIWAMAXTIME) " +
                            "VALUES('" + SqlText(noticeid) + "','" + SqlText(loginid) + "','" + SqlText(createtime) + "','" + SqlText(begindate) + "','" + SqlText(enddate) + "','" + SqlText(title) + "','" + SqlText(content) + "','" + SqlText(imageBytes) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strwhere.ToString());
        }

        /// <summary>
        /// 更新通知
        /// </summary>
        /// <param name="noticeid"></param>
        /// <param name="title"></param>
        /// <param name="begindate"></param>
        /// <param name="enddate"></param>
        /// <param name="content"></param>
        /// <param name="loginid"></param>
        /// <returns></returns>
        public override int UpdateNotice(string delimage, string noticeid, string title, string begindate, string enddate, string content, string loginid, string imageBytes, string DBName)
        {
            System.Text.StringBuilder strwhere = new System.Text.StringBuilder();
            // Three update shapes: with a new image and a non-empty delimage, IMAGE is set to NULL
            // and the new image is not saved; with a new image alone, IMAGE is replaced; with no
            // image, IMAGE is still written from the empty imageBytes value.
            if (!string.IsNullOrEmpty(imageBytes))
            {
                if (!string.IsNullOrEmpty(delimage))
                {
                    strwhere.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',IMAGE=NULL,XIWAMAXTIME='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");
                    return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strwhere.ToString());
                }
                strwhere.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',XIWAMAXTIME='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',IMAGE='" + SqlText(imageBytes) + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");
                return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strwhere.ToString());
            }
            else
            {
                strwhere.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',IMAGE='" + SqlText(imageBytes) + "',XIWAMAXTIME='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");
                return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strwhere.ToString());
            }
        }

        /// <summary>
        /// Updates the same fields as UpdateNotice but never touches IMAGE, so the stored image is
        /// kept.
        /// </summary>
        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',XIWAMAXTIME='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 获取指定ID的记录
        /// </summary>
        /// <param name="noticeid"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetNoticeById(string noticeid, string DBName)
        {
            System.Text.StringBuilder strWhere = new System.Text.StringBuilder();
            // Returns every column; an unknown id yields an empty table, not null.
            strWhere.Append("SELECT * FROM Belrator_DealersNotice WHERE NOTICEID='" + SqlText(noticeid) + "'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strWhere.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除公告信息
        /// </summary>
        /// <param name="noticeid"></param>
        /// <returns></returns>
        public override int DelNotice(string noticeid, string DBName)
        {
            System.Text.StringBuilder strWhere = new System.Text.StringBuilder();
            // This is a hard delete; the bill method at the end of the class only sets a deleted
            // flag.
            strWhere.Append("DELETE FROM Belrator_DealersNotice WHERE NOTICEID='" + SqlText(noticeid) + "'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strWhere.ToString());
        }

        /// <summary>
        /// 获取上班、下班的图片
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName)
        {
            // Each of the three image columns becomes its own set of rows, filtered to non-empty
            // values (NULLs also fail the != '' test), and UNION ALL keeps them all. The same path
            // serves as src and thumb, and alt reads 签到 for SignType '1' and 签退 for any other
            // value.
            string strWhere = string.Format(@"select  Image1 as src,Image1 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Date='{2}' and Image1!=''  UNION   ALL
                                        select  Image3 as src,Image3 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Date='{2}' and Image3!=''  UNION   ALL
                                        select Image2 as src,Image2 as thumb ,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid 
                                        from  belrator_userkaoqin where LoginID='{0}'  and SignType='{1}'  and Date='{2}' and Image2!=''  ORDER BY loginid,src DESC;", SqlText(loginID), SqlText(aFlag), SqlText(aQDate));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strWhere).Tables[0];
        }

        /// <summary>
        /// Not an override; it needs no database and can be called on its own.
        /// </summary>
        public string CreateNewID()
        {
            long i = 1;
            // Multiplies (byte + 1) over the GUID's 16 bytes, so no factor is zero. The product
            // far exceeds the range of long and wraps in the default unchecked context.
            foreach (byte b in System.Guid.NewGuid().ToByteArray())
            { i *= ((int)b + 1); }
            // The current tick count is subtracted and the result formatted as lowercase hex; a
            // negative value prints as its 16-digit two's-complement form.
            return string.Format("{0:x}", i - System.DateTime.Now.Ticks);
        }

        public override bool delHttpBill(string billid, string DBName)
        {
            // A soft delete: both bill tables get deleted='1' for the id in one batch, and no rows
            // are removed.
            string sqlstr = string.Format(@"update Belrator_HttpBillindex_list set deleted='1' where BillId ='{0}';
                                         update Belrator_HttpBillindex set deleted='1' where BillId='{0}';", SqlText(billid));
            // Returns true when the helper reports a positive count for the batch, false
            // otherwise.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr) > 0;
        }

    }
}
