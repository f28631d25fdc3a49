/*
 * Builds SQL text for dealer rights, dealer notices, attendance images and HTTP bill records, and
 * runs it on the helper that SQLDBManger.getDbHelper returns for the named database. The two
 * selector methods first read the caller's RightId '00000' row, then choose one of several query
 * strings from that state and from the shape of the type id passed in. The three rights-update
 * methods pass a mode letter and four values to one stored procedure. The copy methods clear the
 * target login's rows, then reinsert the source login's rows in the same batch. Notice and bill
 * lists return one page of rows and report the total through a ref count.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 群拼通V40系统(群拼通电商系统)
    /// </summary>
    public partial class QPTopV40 : BaseWEBEditionName
    {
        #region 经销商权限设置 2015-7-12AV
        /// <summary>
        /// Returns the account-type tree rows for one level together with an SZT state column. The
        /// query is chosen in two stages: typeId sets the where and group-by fragments, then UserId
        /// and the caller's stored state decide the table, the join and how SZT is filled. Every
        /// path assigns uSql, so a query always runs.
        /// </summary>
        public override DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName)
        {
            // Only typeId and UserId are passed through SqlText before being concatenated into the
            // SQL below.
            typeId = SqlText(typeId);
            UserId = SqlText(UserId);
            string uSql = "";
            string where = "";
            string selectcode = "";
            string selectTypeid = "";
            string selectfullname = "";
            string selectusercode = "";
            string where2 = "";
            DataTable ds = new DataTable();
            ds.Clear();
            // A non-empty typeId limits rows to the direct children of that id through A.ParId,
            // while an empty one selects rows whose leveal is '0'.
            if (typeId != "")
            {
                where = " and A.ParId='" + typeId + "'";
            }
            if (typeId == "")
            {
                where = " and A.leveal='0' ";
            }
            if (typeId != "")
            {
                where = " and A.ParId='" + typeId + "'";
            }
            // These column fragments are spliced into several query strings further down, so
            // changing one changes every branch that uses it.
            selectcode = "A.typeid  ";
            selectTypeid = "A.sonnum ";
            selectfullname = "A.fullname ";
            selectusercode = "usercode";
            // The group-by clause is appended only to the UserId '00001' query. The branches for
            // ids of ten or more characters clear it and put their own group-by at the end of
            // where instead.
            string where1 = " group by  A.parid,A.sonnum,A.usercode,A.typeid,A.fullname,t.Rstate ";
            // The extra typeid prefix filters depend on the id's length. "00000" adds prefix
            // '00001'. Any other id of 5 to 9 characters adds four prefix alternatives. Ids of 10
            // or more characters go to the branch below. For example, "00000" gives where = " and
            // A.ParId='00000' and A.typeid like '00001%' ".
            if (typeId == "00000")
            {
                where += " and A.typeid like '00001%' ";
            }
            else if ((typeId.Length >= 5) && (typeId.Length < 10))
            {
                where += " and ( A.typeid like '0000100004%' or A.typeid like '0000400003%'       ";
                where += " or A.typeid like '0000100003%'  or A.TypeId LIKE '0000100007%')   ";
            }
            else if (typeId.Length >= 10)
            {
                // For this id, where is replaced entirely, so the ParId filter built from typeId
                // is dropped and ParId '00001' is used instead.
                if (typeId == "0000100003")
                {
                    where1 = "";
                    where = "and A.ParId='00001' and ( A.typeid like '0000100003%' or A.typeid like '0000100004%' ) and sonnum!='1' group by  A.parid,A.sonnum,A.usercode,A.typeid,A.fullname,t.Rstate   ";
                    where2 = " and  A.ParId='00001'";
                }
                else
                {
                    // where2 takes a copy of where before the prefix filters, sonnum condition and
                    // group-by are appended to where.
                    where1 = "";
                    where2 += where;
                    where += " and ( A.typeid like '0000100003%' or A.typeid like '0000100004%' or A.TypeId like '0000400003%' ) and sonnum!='1' group by  A.parid,A.sonnum,A.usercode,A.typeid,A.fullname,t.Rstate  ";
                }
            }
            // The '00001' user reads ac_items and takes SZT straight from the joined rights row.
            // Every other user reads atype.
            if (UserId == "00001")
            {
                uSql = "select parid , " + selectcode + " AtypeId," + selectTypeid + " ASonnum," + selectusercode + " Ausercode," + selectfullname + " AfullName, t.Rstate SZT  from ac_items  A  left join Belrator_ARight T on T.RightID=" + selectcode + " and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + where + " " + where1;
            }
            else
            {
                // The caller's row with RightId '00000' in Belrator_ARight acts as an overall
                // state. sqltoname returns it as text: "2" and "0" take their own branches, and
                // any other value takes the final else.
                string appright_A = "Select RState From Belrator_ARight where etypeid='" + UserId + "' and RightId='00000'";
                string state_A = SQLDBManger.getDbHelper(DBName).sqltoname(appright_A, 0);
                // With state "2", every branch writes the literal '2' as SZT, so the joined rights
                // rows do not change the returned state.
                if (state_A == "2")
                {
                    // An empty typeId uses the where built earlier, which selects leveal '0' rows.
                    if (typeId.Length == 0)
                    {
                        uSql = "select parid parid,typeid typeid," + selectTypeid + " ASonnum," + selectusercode + " Ausercode," + selectcode + " AtypeId," + selectfullname + " AfullName, '2' SZT from atype A left join Belrator_ARight T on T.RightID='" + selectcode + "' and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + where + "";
                    }
                    else if (typeId == "00000")
                    {
                        // For "00000", an OR group is appended after where, which adds rows whose
                        // TypeId matches '0000200006' or the '0000400003' prefix under ParId
                        // '00004'.
                        uSql = "select parid parid,typeid typeid," + selectTypeid + " ASonnum," + selectusercode + " Ausercode," + selectcode + " AtypeId," + selectfullname + " AfullName, '2' SZT from atype A left join Belrator_ARight T on T.RightID='" + selectcode + "' and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + where + "    or (  (    A.TypeId LIKE '0000200006') or  ( A.ParId='00004' and   A.TypeId LIKE '0000400003%')  )    ";
                    }
                    else if ((typeId != "00000") && (typeId.Length == 5))
                    {
                        // For any other 5-character id, the where built earlier is ignored. Rows
                        // must match fixed TypeId patterns, and their parent must be typeId or
                        // '00001'. '0000100009' has no wildcard, so it matches only that exact id.
                        uSql = " select parid parid,typeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName,  '2' SZT  from atype A left join Belrator_ARight T   on A.TypeId=T.RightID  WHERE A.deleted!='1'   and (A.TypeId LIKE '0000100003%' or A.TypeId LIKE '0000100004%'  or A.TypeId LIKE '0000100009'   ) AND (A.ParId='" + typeId + "' or A.ParId='00001')     group by parid ,typeid ,A.sonnum  ,usercode ,A.fullname,T.RState";
                    }
                    else if (typeId == "0000100007")
                    {
                        // The else-if order matters: "0000100007" has 10 characters, so it is
                        // never caught by the 5-character test above. Its children are returned
                        // together with the children of '0000400003'.
                        uSql = "select parid parid,typeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, '2' SZT from atype A left join Belrator_ARight T  on A.TypeId=T.RightID and t.etypeid='" + UserId + "' WHERE A.deleted!='1'   and (A.ParId LIKE '" + typeId + "' or A.ParId like '0000400003')   group by parid ,typeid ,A.sonnum  ,usercode ,A.fullname,T.RState  ";
                    }
                    else
                    {
                        // Any other id returns its direct children. LIKE without a wildcard
                        // behaves as an equality test here.
                        uSql = "select parid parid,typeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, '2' SZT from atype A left join Belrator_ARight T  on A.TypeId=T.RightID and t.etypeid='" + UserId + "' WHERE A.deleted!='1'   and (A.ParId LIKE '" + typeId + "' )   group by parid ,typeid ,A.sonnum  ,usercode ,A.fullname,T.RState";
                    }


                }
                else if (state_A == "0")
                {
                    // State "0" mirrors the state "2" branches, with the literal '0' in the first
                    // two. Later branches use the stored value instead.
                    if (typeId.Length == 0)
                    {
                        uSql = "select parid parid,typeid typeid," + selectTypeid + " ASonnum," + selectusercode + " Ausercode," + selectcode + " AtypeId," + selectfullname + " AfullName,'0' SZT from atype A left join Belrator_ARight T on T.RightID='" + selectcode + "' and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + where + "";
                    }
                    else if (typeId == "00000")
                    {
                        uSql = "select parid parid,typeid typeid," + selectTypeid + " ASonnum," + selectusercode + " Ausercode," + selectcode + " AtypeId," + selectfullname + " AfullName,'0' SZT from atype A left join Belrator_ARight T on T.RightID='" + selectcode + "' and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + where + " or (  (    A.TypeId LIKE '0000200006') or  ( A.ParId='00004' and   A.TypeId LIKE '0000400003%')  )    ";
                    }
                    else if ((typeId != "00000") && (typeId.Length == 5))
                    {
                        // isnull turns a missing rights row for this user into '0', so each item
                        // reports its own stored state or '0'.
                        uSql = " select parid parid,typeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName,  isnull(T.RState,'0') SZT  from atype A left join Belrator_ARight T   on A.TypeId=T.RightID and t.etypeid='" + UserId + "'  WHERE A.deleted!='1'   and (A.TypeId LIKE '0000100003%' or A.TypeId LIKE '0000100004%'  ) AND (A.ParId='" + typeId + "' or A.ParId='00001')    group by parid ,typeid ,A.sonnum  ,usercode ,A.fullname,T.RState";

                    }

                    else if (typeId == "0000400003")
                    {
                        // Only in this state branch is the special 10-character id '0000400003'
                        // rather than '0000100007'.
                        uSql = "select parid parid,typeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, '0' SZT from atype A left join Belrator_ARight T  on A.TypeId=T.RightID and t.etypeid='" + UserId + "' WHERE A.deleted!='1'   and (A.ParId LIKE '" + typeId + "' or A.ParId like '0000400003')   group by parid ,typeid ,A.sonnum  ,usercode ,A.fullname,T.RState  ";
                    }
                    else
                    {
                        // Here the id is used as a prefix, and only rows with SonNum '0' are kept,
                        // so every descendant at that depth comes back in one list. For example,
                        // typeId "0000100004" matches "000010000400001" as long as its SonNum is
                        // '0'.
                        uSql = "select parid parid,typeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, '0' SZT from atype A left join Belrator_ARight T  on A.TypeId=T.RightID and t.etypeid='" + UserId + "' WHERE A.deleted!='1'   and A.TypeId LIKE '" + typeId + "%' AND A.SonNum='0'  group by parid ,typeid ,A.sonnum  ,usercode ,A.fullname ";
                    }
                }
                else
                {
                    // Any other state, including a value that is neither "0" nor "2", lands here.
                    // For the top level, SZT is the literal '1'.
                    if (typeId.Length == 0)
                    {
                        // The join condition uses selectcode without quotes, so T.RightID is
                        // compared to the A.typeid column.
                        uSql = "select parid parid,typeid typeid," + selectTypeid + " ASonnum," + selectusercode + " Ausercode," + selectcode + " AtypeId," + selectfullname + " AfullName, '1' SZT from atype A left join Belrator_ARight T on T.RightID=" + selectcode + " and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + where + "   ";
                    }
                    else if (typeId == "00000")
                    {
                        // SZT here is the joined t.rstate without isnull, so it is NULL for items
                        // that have no rights row for this user.
                        uSql = "select parid parid,typeid typeid," + selectTypeid + " ASonnum," + selectusercode + " Ausercode," + selectcode + " AtypeId," + selectfullname + " AfullName,  t.rstate SZT from atype A left join Belrator_ARight T on T.RightID=" + selectcode + " and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + where + "    or ( A.TypeId LIKE '0000200006'  or  ( A.ParId='00004' and   A.TypeId LIKE '0000400003%') ) ";

                    }
                    else if ((typeId != "00000") && (typeId.Length == 5))
                    {
                        // isnull defaults missing rights rows to '0'. The trailing group-by on
                        // T.RState keeps one row per distinct state.
                        uSql = " select parid parid,typeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName,  isnull(T.RState,'0') SZT  from atype A left join Belrator_ARight T   on A.TypeId=T.RightID and t.etypeid='" + UserId + "'  WHERE A.deleted!='1'   and (A.TypeId LIKE '0000100003%' or A.TypeId LIKE '0000100004%' or A.TypeId LIKE '0000100009'  ) AND (A.ParId='" + typeId + "' or A.ParId='00001')  group by parid ,typeid ,A.sonnum  ,usercode ,A.fullname,T.RState";
                    }
                    else if (typeId == "0000100007")
                    {
                        // Same children-plus-'0000400003' rule as the state "2" branch, but SZT
                        // reflects each item's stored state.
                        uSql = "select parid parid,typeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, isnull(T.RState,'0') SZT from atype A left join Belrator_ARight T  on A.TypeId=T.RightID and t.etypeid='" + UserId + "' WHERE A.deleted!='1'   and (A.ParId LIKE '" + typeId + "' or A.ParId like '0000400003')   group by parid ,typeid ,A.sonnum  ,usercode ,A.fullname,T.RState  ";
                    }
                    else
                    {
                        uSql = "select parid parid,typeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, isnull(T.RState,'0') SZT from atype A left join Belrator_ARight T  on A.TypeId=T.RightID and t.etypeid='" + UserId + "' WHERE A.deleted!='1'   and (A.ParId LIKE '" + typeId + "' )   group by parid ,typeid ,A.sonnum  ,usercode ,A.fullname,T.RState  ";
                    }
                }

            }
            // Only the first table of the result set is returned.
            return SQLDBManger.getDbHelper(DBName).Query(uSql).Tables[0];

        }

        /// <summary>
        /// Returns the Stype rows one level below parid, or the leveal '0' rows when parid is
        /// empty, with a PZT state column and ordered by usercode. The other string parameters do
        /// not appear in the query text.
        /// </summary>
        public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            // parid and userid go through SqlText before they are spliced into the SQL below.
            parid = SqlText(parid);
            userid = SqlText(userid);
            string uSql = "";
            string where = "";
            string selectcode = "";
            string selectTypeid = "";
            string selectfullname = "";
            string selectusercode = "";
            if (parid != "")
            {
                where = " and p.ParId='" + parid + "'";
            }
            if (parid == "")
            {
                where = " and p.leveal='0' ";
            }
            selectcode = "P.typeid  ";
            selectTypeid = "P.sonnum ";
            selectfullname = "fullname ";
            selectusercode = "usercode";
            // The '00001' user always gets PZT '2'. The left join on Belrator_DealersSRight does
            // not affect any output column in that query.
            if (userid == "00001")
            {
                uSql = string.Format(@"select  P.typeid , parid," + selectTypeid + " Psonnum," + selectusercode + " Pusercode," + selectcode + " PCode," + selectcode + " Ptypeid, " + selectfullname + " Pfullname, PZT='2' from Stype P left join Belrator_DealersSRight T on T.RightID=" + selectcode + " and  t.etypeid='" + userid + "' where p.deleted!='1' " + where + " order by " + selectusercode);
            }
            else
            {
                // As in the bank selector, the caller's RightId '00000' row decides the branch,
                // here read from Belrator_DealersSRight.
                string Select_where = "Select RState From Belrator_DealersSRight where etypeid='" + userid + "' and RightId='00000'";
                string state = SQLDBManger.getDbHelper(DBName).sqltoname(Select_where, 0);
                // State "2" sets PZT to '2' and state "0" sets it to an empty string, both without
                // any join. Any other state reads each item's RState through a left join, which
                // gives NULL when no rights row exists.
                if (state == "2")
                {
                    uSql = string.Format(@"select P.typeid , parid, " + selectcode + " Ptypeid, " + selectTypeid + " Psonnum," + selectusercode + " Pusercode," + selectcode + " PCode," + selectfullname + " Pfullname,PZT='2' from Stype P where p.deleted!='1' " + where + " order by " + selectusercode);
                }
                else if (state == "0")
                {
                    uSql = string.Format(@"select P.typeid , parid, " + selectcode + " Ptypeid, " + selectTypeid + " Psonnum," + selectusercode + " Pusercode," + selectcode + " PCode," + selectfullname + " Pfullname,PZT='' from Stype P where p.deleted!='1' " + where + " order by " + selectusercode);
                }
                else
                {
                    uSql = string.Format(@"select  P.typeid , parid, " + selectcode + " Ptypeid, " + selectTypeid + " Psonnum," + selectusercode + " Pusercode," + selectcode + " PCode," + selectfullname + " Pfullname,T.RState PZT from Stype P left join Belrator_DealersSRight T on T.RightID=" + selectcode + " and  t.etypeid='" + userid + "' where p.deleted!='1' " + where + " order by " + selectusercode);
                }
            }
            // Returns the first table of the query result.
            return SQLDBManger.getDbHelper(DBName).Query(uSql).Tables[0];
        }

        /// <summary>
        /// Sets one product rights entry by calling Belrator_DealersSetBaseRight with mode "P". The
        /// values travel as SqlParameter objects, so they are not passed through SqlText.
        /// </summary>
        public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            string mode = "P";
            IDataParameter[] param = new IDataParameter[5] { new SqlParameter("@RightMode", mode), 
                                                                   new SqlParameter("@ETypeID", userid),                                                                   
                                                                   new SqlParameter("@szTypeID", pcode), 
                                                                   new SqlParameter("@RState",zt), 
                                                                   new SqlParameter("@EditionName", EditionName)
            };
            // The result of IsRunProcedure is discarded.
            SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", param);
            // The method returns 1 whatever the procedure call reported, so callers cannot tell
            // from this value whether it succeeded.
            return 1;
        }
        /// <summary>
        /// Identical to UpdateCommoditiesRights except that the mode letter is "A" and the id goes
        /// in as the account type.
        /// </summary>
        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {
            string mode = "A";
            IDataParameter[] param = new IDataParameter[5] { new SqlParameter("@RightMode", mode), 
                                                                   new SqlParameter("@ETypeID", userid),                                                                   
                                                                   new SqlParameter("@szTypeID",atypeid ), 
                                                                   new SqlParameter("@RState", zt), 
                                                                   new SqlParameter("@EditionName", EditionName)
            };
            SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", param);
            return 1;
        }
        /// <summary>
        /// Identical to the other two update methods except that the mode letter is "S".
        /// </summary>
        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            string mode = "S";
            IDataParameter[] param = new IDataParameter[5] { new SqlParameter("@RightMode", mode), 
                                                                   new SqlParameter("@ETypeID", userid),                                                                   
                                                                   new SqlParameter("@szTypeID", pcode), 
                                                                   new SqlParameter("@RState",zt), 
                                                                   new SqlParameter("@EditionName", EditionName)
            };
            SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", param);
            return 1;
        }
        //2017-5-20BaseWEB
        public override DataTable GetCopyDealerRightsList(string strWhere, string DBName)
        {
            StringBuilder uSql = new StringBuilder();
            // strWhere is appended after "a.deleted!='1' ", so it must be empty or start with a
            // connector such as " and". Users with SysType '8' are always excluded.
            uSql.Append("Select  A.Num,A.SysType,A.LoginID,A.LoginName,b.etypeid TypeID_,C.FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment From Belrator_DealersUser A  left join  LoginUser B on  A.TypeID_=B.ETypeID left join Employee C on  C.TypeID=B.ETypeID where SysType<>'8' and a.deleted!='1' " + strWhere + " order by A.Num");
            return SQLDBManger.getDbHelper(DBName).Query(uSql.ToString()).Tables[0];
        }
        //2017-5-20BaseWEB
        public override int DeleteCopyRights(string loginid, string fromid, string DBName)
        {
            // Replaces loginid's limit rows with a copy of fromid's rows in one batch: delete
            // first, then insert-select. If fromid has no rows, loginid ends up with none. If both
            // ids are the same, the delete empties the source before the insert reads it, so all
            // of that user's rows are removed.
            loginid = SqlText(loginid);
            fromid = SqlText(fromid);
            StringBuilder uSql = new StringBuilder();
            uSql.Append("delete from Belrator_DealersUserLimit where TypeID_ ='" + loginid + "';");
            uSql.Append("insert into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5)  select '" + loginid + "',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from Belrator_DealersUserLimit WHERE TypeID_='" + fromid + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(uSql.ToString());
        }
        /// <summary>
        /// Copies all three rights tables from fromid to loginid. Each table is cleared for the
        /// target, then refilled from the source in the same batch.
        /// </summary>
        public override int CopyBasicRights(string loginid, string fromid, string DBName)
        {
            loginid = SqlText(loginid);
            fromid = SqlText(fromid);
            StringBuilder uSql = new StringBuilder();
            // The three deletes run before any insert, so stale target rows never mix with the
            // copied ones.
            uSql.Append("delete from Belrator_DealersSRight where etypeid ='" + loginid + "';");
            uSql.Append(" delete from Belrator_DealersARight where etypeid ='" + loginid + "';");
            uSql.Append(" delete from Belrator_DealersPRight where etypeid ='" + loginid + "';");
            // xiwamaxtime is set to the local time when the string is built, not copied from the
            // source. DateTime.Now is read separately for each table, so the three stamps can
            // differ if a second boundary passes.
            uSql.Append(" insert into Belrator_DealersSRight (etypeid,rightid,rstate,xiwamaxtime) select '" + loginid + "',rightid,rstate,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersSRight where etypeid='" + fromid + "';");
            uSql.Append(" insert into Belrator_DealersARight (etypeid,rightid,rstate,xiwamaxtime) select '" + loginid + "',rightid,rstate,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersARight where etypeid='" + fromid + "';");
            uSql.Append(" insert into Belrator_DealersPRight (etypeid,rightid,rstate,xiwamaxtime) select '" + loginid + "',rightid,rstate,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersPRight where etypeid='" + fromid + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(uSql.ToString());
        }
        /// <summary>
        /// Same delete-then-copy pattern for price-type limits, keyed by loginid instead of
        /// etypeid.
        /// </summary>
        public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
        {
            loginid = SqlText(loginid);
            fromid = SqlText(fromid);
            StringBuilder uSql = new StringBuilder();
            uSql.Append(" delete from Belrator_UserPriceLimit where loginid = '" + loginid + "';");
            uSql.Append("  insert into Belrator_UserPriceLimit (loginid,pricetype,fullname) select '" + loginid + "',pricetype,fullname from Belrator_UserPriceLimit where loginid='" + fromid + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(uSql.ToString());
        }
        public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
        {
            userid = SqlText(userid);
            limittype = SqlText(limittype);
            limitvalue = SqlText(limitvalue);
            StringBuilder uSql = new StringBuilder();
            // Changes only existing rows. If the user has no row for that limittype, nothing is
            // inserted and nothing changes.
            uSql.Append(" update Belrator_DealersUserLimit set limitvalue='" + limitvalue + "' where typeid_='" + userid + "' and limittype='" + limittype + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(uSql.ToString());
        }
        //2017-5-20BaseWEB 经销商菜单操作权限树
        public override DataTable GetDealerMobileTree(string DBName)
        {
            StringBuilder uSql = new StringBuilder();
            // The group-by returns each Sort/SortName pair once, restricted to the non-deleted
            // sorts A through F.
            uSql.Append("  select Sort,SortName from Belrator_DealersUserLimittype where Deleted='0' and( sort='A'  OR sort='B' OR sort='C' OR sort='D' OR sort='E' OR sort='F')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(uSql.ToString()).Tables[0];
        }
        //2017-5-20BaseWEB 经销商系统菜单操作权限树
        public override DataTable GetDealerSerTree(string DBName)
        {
            StringBuilder uSql = new StringBuilder();
            // Same query as GetDealerMobileTree, but restricted to sorts G through K.
            uSql.Append("  select Sort,SortName from Belrator_DealersUserLimittype where Deleted='0' and( sort='G'  OR sort='H' OR sort='I' OR sort='J' OR sort='K')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(uSql.ToString()).Tables[0];
        }
        //2017-5-20BaseWEB 经销商公告信息List
        public override DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName)
        {
            // Returns one page of notices, newest NUM first, and writes the total matching row
            // count into count. The same where fragment feeds both the count query and the page
            // query.
            begindate = SqlText(begindate);
            enddate = SqlText(enddate);
            title = SqlText(title);
            //组装where条件
            StringBuilder sbWhere = new StringBuilder();
            // CREATETIME is converted with style 120 (yyyy-mm-dd hh:mi:ss), so every date filter
            // below compares text, not datetime values.
            if (!string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                // A begin date alone keeps notices whose formatted time sorts at or after it.
                sbWhere.Append(" AND CONVERT(varchar, CREATETIME, 120 )>='" + begindate + "'");
            }
            else if (string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                // An end date alone is compared for equality, so a notice matches only when its
                // formatted CREATETIME text equals enddate exactly.
                sbWhere.Append(" AND CONVERT(varchar, CREATETIME, 120 )='" + enddate + "'");

            }
            else if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                // With both dates given, BETWEEN is inclusive on the text form.
                sbWhere.Append(" AND CONVERT(varchar, CREATETIME, 120 ) BETWEEN '" + begindate + "' AND '" + enddate + "'");
            }
            if (!string.IsNullOrEmpty(title))
            {
                // The title matches anywhere in NOTICETITLE.
                sbWhere.Append(" AND NOTICETITLE LIKE '%" + title + "%'");
            }
            else
            {
                sbWhere.Append(" ");
            }
            //查询数据总数
            StringBuilder sbCount = new StringBuilder();
            sbCount.Append("SELECT COUNT(*) FROM BELRATOR_DEALERSNOTICE WHERE 1=1" + sbWhere);
            // The first cell of the count query is cast directly to int.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sbCount.ToString());
            //查询数据
            StringBuilder sbList = new StringBuilder();
            // page is a number of rows to skip, not a page index. The inner TOP {1} collects the
            // newest page rows, and the outer TOP {0} takes the next pagesize rows. For example,
            // page 20 and pagesize 10 return the 21st to 30th newest matching notices. The filter
            // appears in both the inner and the outer query.
            sbList.Append(string.Format(@"SELECT TOP {0} NUM,NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,PRIORITY,[IMAGE],COMMENT,XIWAMAXTIME FROM BELRATOR_DEALERSNOTICE 
                                        WHERE NUM NOT IN (SELECT TOP {1} NUM FROM BELRATOR_DEALERSNOTICE WHERE 1=1 {2} ORDER BY NUM DESC ) {2}
                                        ORDER BY NUM DESC ", pagesize, page, sbWhere));
            return SQLDBManger.getDbHelper(DBName).Query(sbList.ToString()).Tables[0];
        }
        //2017-5-20BaseWEB 新增公告
        public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes, string DBName)
        {
            noticeid = SqlText(noticeid);
            title = SqlText(title);
            begindate = SqlText(begindate);
            enddate = SqlText(enddate);
            createtime = SqlText(createtime);
            content = SqlText(content);
            loginid = SqlText(loginid);
            imageBytes = SqlText(imageBytes);
            StringBuilder uSql = new StringBuilder();
            // Every value, including the image text, is stored as a quoted string. XIWAMAXTIME is
            // stamped with the current local time.
            uSql.Append("INSERT INTO BELRATOR_DEALERSNOTICE(NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,IMAGE,XIWAMAXTIME) VALUES('" + noticeid + "','" + loginid + "','" + createtime + "','" + begindate + "','" + enddate + "','" + title + "','" + content + "','" + imageBytes + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(uSql.ToString());
        }
        //2017-5-20BaseWEB 修改公告图片选项：是否选择图片
        public override int UpdateNotice(string delimage, string noticeid, string title, string begindate, string enddate, string content, string loginid, string imageBytes, string DBName)
        {
            noticeid = SqlText(noticeid);
            title = SqlText(title);
            begindate = SqlText(begindate);
            enddate = SqlText(enddate);
            content = SqlText(content);
            loginid = SqlText(loginid);
            imageBytes = SqlText(imageBytes);
            StringBuilder uSql = new StringBuilder();
            // Three outcomes: image text plus a non-empty delimage clears IMAGE to NULL, image
            // text alone stores it, and empty image text writes an empty string to IMAGE. delimage
            // is only tested for emptiness and never enters the SQL.
            if (!string.IsNullOrEmpty(imageBytes))
            {
                // In this case the supplied image text is not stored; IMAGE becomes NULL.
                if (!string.IsNullOrEmpty(delimage))
                {
                    uSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + loginid + "',BEGINDATE='" + begindate + "',ENDDATE='" + enddate + "',NOTICETITLE='" + title + "',NOTICECONTENT='" + content + "',IMAGE=NULL,XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + noticeid + "'");
                    return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(uSql.ToString());
                }
                // Replaces the stored image with the supplied text and updates the other fields.
                uSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + loginid + "',BEGINDATE='" + begindate + "',ENDDATE='" + enddate + "',NOTICETITLE='" + title + "',NOTICECONTENT='" + content + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',IMAGE='" + imageBytes + "' WHERE NOTICEID='" + noticeid + "'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(uSql.ToString());
            }
            // Reached only when imageBytes is null or empty, so IMAGE is overwritten with an empty
            // string.
            uSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + loginid + "',BEGINDATE='" + begindate + "',ENDDATE='" + enddate + "',NOTICETITLE='" + title + "',NOTICECONTENT='" + content + "',IMAGE='" + imageBytes + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + noticeid + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(uSql.ToString());
        }
        //2017-5-20BaseWEB 更新修改无图片
        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName)
        {
            noticeid = SqlText(noticeid);
            title = SqlText(title);
            begindate = SqlText(begindate);
            enddate = SqlText(enddate);
            content = SqlText(content);
            loginid = SqlText(loginid);
            StringBuilder uSql = new StringBuilder();
            // Leaves IMAGE and CREATETIME untouched and updates only the text fields and the
            // stamp.
            uSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + loginid + "',BEGINDATE='" + begindate + "',ENDDATE='" + enddate + "',NOTICETITLE='" + title + "',NOTICECONTENT='" + content + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + noticeid + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(uSql.ToString());
        }
        //2017-5-20BaseWEB 获取公告信息
        public override DataTable GetNoticeById(string noticeid, string DBName)
        {
            noticeid = SqlText(noticeid);
            StringBuilder tSql = new StringBuilder();
            // Returns every column, so callers depend on whatever columns the table currently has.
            tSql.Append("SELECT * FROM Belrator_DealersNotice WHERE NOTICEID='" + noticeid + "'");
            return SQLDBManger.getDbHelper(DBName).Query(tSql.ToString()).Tables[0];
        }
        //2017-5-20BaseWEB 删除公告
        public override int DelNotice(string noticeid, string DBName)
        {
            noticeid = SqlText(noticeid);
            StringBuilder tSql = new StringBuilder();
            // Removes the row outright, unlike delHttpBill, which only sets a deleted flag.
            tSql.Append("DELETE FROM Belrator_DealersNotice WHERE NOTICEID='" + noticeid + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(tSql.ToString());
        }
        //2017-5-20BaseWEB 用户考勤图片信息
        public override DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName)
        {
            loginID = SqlText(loginID);
            aQDate = SqlText(aQDate);
            aFlag = SqlText(aFlag);

            // Returns one row per non-empty image slot for the given login, sign type and date.
            // The three selects cover Image1, Image3 and Image2 and are joined with UNION ALL. alt
            // is the sign-in label when SignType is '1' and the sign-out label otherwise. The test
            // !='' also drops NULL images, because a comparison with NULL is never true.
            string Sql = string.Format(@"select  Image1 as src,Image1 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Date='{2}' and Image1!='' UNION   ALL
                                        select  Image3 as src,Image3 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Date='{2}'and Image3!=''  UNION   ALL
                                        select Image2 as src,Image2 as thumb ,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid 
                                        from  belrator_userkaoqin where LoginID='{0}'  and SignType='{1}'  and Date='{2}'and Image2!=''  ORDER BY loginid,src DESC;", loginID, aFlag, aQDate);
            return SQLDBManger.getDbHelper(DBName).Query(Sql).Tables[0];

        }

        /// <summary>
        /// Produces a short lowercase hex id from a new Guid and the current time.
        /// </summary>
        public string CreateNewID()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                // Adding 1 to each byte keeps a zero byte from zeroing the whole product. A
                // product of 16 factors up to 256 exceeds a long, so under the default unchecked
                // arithmetic it wraps modulo 2^64.
                i *= ((int)b + 1);
            }
            // The "x" format writes a negative long in two's-complement hex, so the result is at
            // most 16 characters. For example, -1 becomes "ffffffffffffffff".
            return string.Format("{0:x}", i - System.DateTime.Now.Ticks);
        }

        /// <summary>
        /// Marks a bill's lines and header as deleted in one batch rather than removing them.
        /// </summary>
        public override bool delHttpBill(string billid,string DBName)
        {
            billid = SqlText(billid);
            string sql = string.Format(@"update Belrator_HttpBillindex_list set deleted='1' where BillId ='{0}';
                                         update Belrator_HttpBillindex set deleted='1' where BillId='{0}';", billid);
            // Returns true when the helper reports a count above zero.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// Returns one page of non-deleted bill headers joined to btype for the code and name, and
        /// writes the total count. Each optional filter is added only when its argument is
        /// non-empty.
        /// </summary>
        public override DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count, string DBName)
        {
            string where=string.Empty;
            if (!string.IsNullOrEmpty(btypeid))
            {
                where +=string.Format(" and  BTypeid='{0}'",SqlText(btypeid));
            }
            if (!string.IsNullOrEmpty(date))
            {
                where += string.Format(" and CAST(BillDate as datetime) >='{0}'",SqlText(date));
            }
            if (!string.IsNullOrEmpty(endate))
            {
                where += string.Format(" and CAST(BillDate as datetime)<='{0}'",SqlText(endate));
            }
            // page is a row offset. The inner query numbers rows by BillDate descending, and rows
            // page+1 through page+pageSize are kept. For example, page 20 and pageSize 10 return
            // rows 21 to 30. Nid then renumbers the kept rows from 1.
            string sql = string.Format(@"select ROW_NUMBER()over(order by BillDate desc) Nid,no,billid,UserCode,Billhttpname ,BTypeid,
                                        BillDate,BillArriveDate,FullName,isstop from (
                                        select ROW_NUMBER()over(order by b.BillDate desc) no,b.billid,c.UserCode, b.Billhttpname ,b.BTypeid,
                                        b.BillDate,b.BillArriveDate,c.FullName,b.isstop 
                                        from Belrator_HttpBillindex b left  join btype c   
                                        on b.BTypeid =c.TypeID
                                        where  b.deleted ='0' {2}
                                        ) t where no between {0} and {1} ", page+1, page + pageSize, where);
            // The count uses the same where fragment but reads only Belrator_HttpBillindex,
            // without the btype join.
            string sqlcount = string.Format("select count(BillId) from Belrator_HttpBillindex  where deleted ='0' {0}",where);
            count =(int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlcount);
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// Copies one bill, header and lines, to every leaf btype selected by btypeid. Each copy
        /// gets a new id from CreateNewID.
        /// </summary>
        public override bool CopyHttpbill(string btypeid,string billNid,string DBName)
        {
            billNid = SqlText(billNid);
            // btypeid is a ';'-separated list, and the type id in each item is the text before its
            // first ','. An item with no comma, including the empty item after a trailing ';',
            // makes Substring throw ArgumentOutOfRangeException.
            string[] split = btypeid.Split(';');
            string where = string.Empty;
            for (int i = 0; i < split.Length; i++)
            {
                // Each item is traced like this. "00000,x" adds "soncount =0", matching every
                // leaf. "A,y" in first place adds "typeId like 'A%' and soncount ='0'". Later
                // items get an " or" in front. Because AND binds tighter than OR, each prefix
                // stays paired with its soncount test.
                string typeid=SqlText(split[i].Substring(0,split[i].IndexOf(',')));
                if (typeid=="00000")
                {
                    where += (i == 0 ? "" : "  or") + string.Format("  soncount ={0}",0);
                }
                else if(i==0)
                {
                    where+=string.Format("  typeId like '{0}%' and soncount ='0'",typeid);
                }
                else
                {
                    where+=string.Format("  or  typeId like '{0}%' and soncount ='0'",typeid);
                }
            }
            // The list of target types is read once. Each returned typeId then gets its own copy.
            string btypieid=string.Format("select typeId from btype where {0}",where);
            DataTable dt =SQLDBManger.getDbHelper(DBName).Query(btypieid).Tables[0];
            if (dt!=null&&dt.Rows.Count>0)
            {
                foreach(DataRow row in dt.Rows)
                {
                    // The header and the lines are copied in one batch for each target. The copy
                    // keeps the source's dates, deleted and isstop values. xiwamaxtime is filled
                    // from DateTime.Now using the current culture's default string form.
                    string sql = string.Format(@"insert into Belrator_HttpBillindex(BillId,Billhttpname,BTypeid,BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Billhttpname,'{1}',BillDate,BillArriveDate,Etypeid,comment,deleted,isstop,'{2}'
                                                from Belrator_HttpBillindex where BillId='{0}'
                                                insert into Belrator_HttpBillindex_list (BillId,PTypeid,httpprice,httpqty,comment,deleted,isstop,xiwamaxtime)
                                                select '{3}',Ptypeid,httpprice,httpqty,comment,deleted,isstop,'{2}' 
                                                from Belrator_HttpBillindex_list where BillId='{0}'", billNid, row["typeId"], DateTime.Now,CreateNewID());
                    SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
                }
            }
            // Returns true whenever no exception occurs, even when no target type matched and
            // nothing was copied.
            return true;
        }
        #endregion
    }
}
