/*
 * Reads and edits per-user access rights and product groups in an SQL Server database, one method
 * per screen operation, each overriding a member of BaseWEBEditionName. Every method builds its
 * SQL text by joining strings, passes input values through SqlText first, and runs the text on the
 * helper that SQLDBManger.getDbHelper returns for DBName, so calls share no state beyond the
 * database. The rights readers for trading units, employees and branches first read the user's
 * rights row whose RightId is '00000' and let that value pick the query variant. Their matching
 * writers all call the Belrator_SetBaseRight procedure with a different RightMode letter. Copy
 * operations run a delete-then-insert batch against the target user, and product groups are
 * removed by setting Deleted to 1 rather than deleting rows.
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
    /// 标准版A8平台V9.0
    /// </summary>
    public partial class ERPA8Top90:BaseWEBEditionName
    {

        #region 权限管理
        /// <summary>
        /// 查询往来单位权限
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName)
        {
            string strSql = "";
            string strAnd = "";
            string strAtypeId = "";
            string strAsonNum = "";
            string strAFullName = "";
            string strUserCode = "";

            // Both values are spliced into quoted SQL literals below, so quotes are doubled first.
            // A null typeId stays null and would throw at the first typeId.Length check further
            // down.
            typeId = SqlText(typeId);
            UserId = SqlText(UserId);

            if (typeId != "")
            {
                strAnd = " and A.ParId='" + typeId + "'";
            }
            if (typeId == "")
            {
                strAnd = " and A.leveal='0' ";
            }

            // For a non-empty typeId this replaces the ParId filter just set, so the filter that
            // reaches the SQL is on A.nParId. An empty typeId keeps the leveal='0' filter.
            if (typeId != "")
            {
                strAnd = " and A.nParId='" + typeId + "'";
            }

            strAtypeId = "A.ntypeid  ";
            strAsonNum = "A.sonnum ";
            strAFullName = "A.fullname ";
            strUserCode = "usercode";

            // The default grouping, appended only in the UserId "00000" query. The branches for
            // typeId of ten or more characters clear it because they put their own GROUP BY inside
            // strAnd.
            string GROUP = " group by  A.nparid,A.sonnum,A.usercode,A.ntypeid,A.fullname,t.Rstate ";

            // From here strAnd gains extra type filters by the length of typeId. Outside the
            // UserId "00000" path, only an empty typeId or "00000" splices strAnd into the SQL, so
            // these additions mostly affect that path.
            if (typeId == "00000")
            {
                strAnd += " and A.ntypeid like '00001%' ";
            }
            else if (typeId.Length >= 5 && typeId.Length < 10)
            {
                // Example: typeId "00001" has length 5, so strAnd becomes " and A.nParId='00001'
                // and ( A.ntypeid like '0000100004%' or ... )" with four LIKE alternatives OR-ed
                // inside one parenthesis.
                strAnd += " and ( A.ntypeid like '0000100004%' or A.ntypeid like '0000400003%'       ";
                strAnd += " or A.ntypeid like '0000100003%'  or A.nTypeId LIKE '0000100007%')   ";
            }
            else if (typeId.Length >= 10)
            {
                // For ten or more characters strAnd ends with a GROUP BY and a UNION ALL. The
                // second SELECT reads leaf rows (SonNum '0') from Atype whose typeId starts with
                // typeId and gives each the fixed SZT '2'. This exact value replaces strAnd,
                // dropping the nParId filter; other values append to it instead.
                if (typeId == "0000100003")
                {
                    // GROUP is cleared because strAnd now carries the GROUP BY for the first
                    // SELECT. Appending GROUP after the union would attach a second grouping to
                    // the wrong SELECT.
                    GROUP = "";

                    strAnd = "and A.ParId='00001' and ( A.typeid like '0000100003%' or A.typeid like '0000100004%' ) and sonnum!='1' group by  A.parid,A.sonnum,A.usercode,A.typeid,A.fullname,t.Rstate union all    Select A.ParID As ParID,A.TypeID AS ATypeID_,A.Sonnum as Sonnum,  A.TypeID, A.FullName as ATypeName,  SZT='2' From Atype A  LEFT JOIN Ac_Items B on A.typeid=B.ntypeid  left join AType_Total AT ON b.nId=AT.ATypeID  WHERE (a.typeId LIKE '" + typeId + "%')   AND A.SonNum='0' group by  A.parid,A.sonnum,A.usercode,A.typeid,A.fullname  ";
                }
                else
                {
                    GROUP = "";

                    strAnd = strAnd + " and ( A.typeid like '0000100003%' or A.typeid like '0000100004%' or A.nTypeId like '0000400003%' ) and sonnum!='1' group by  A.parid,A.sonnum,A.usercode,A.typeid,A.fullname,t.Rstate union all    Select A.ParID As ParID,A.TypeID AS ATypeID_,A.Sonnum as Sonnum,  A.TypeID, A.FullName as ATypeName,   SZT='2' From Atype A  LEFT JOIN Ac_Items B on A.typeid=B.ntypeid  left join AType_Total AT ON b.nId=AT.ATypeID  WHERE (a.typeId LIKE '" + typeId + "%')   AND A.SonNum='0' group by  A.parid,A.sonnum,A.usercode,A.typeid,A.fullname ";
                }
            }

            // The user id "00000" gets a single query that reports each row's stored RState
            // through the left join, with no lookup of the '00000' rights row. This is the only
            // branch that appends GROUP.
            if (UserId == "00000")
            {

                // The join binds T.RightID to the column A.ntypeid, so SZT is null for items the
                // user has no rights row for.
                strSql = "select nparid parid, " + strAtypeId + " AtypeId," + strAsonNum + " ASonnum," + strUserCode + " Ausercode," + strAFullName + " AfullName, t.Rstate SZT  from ac_items  A  left join Belrator_ARight T on T.RightID=" + strAtypeId + " and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + strAnd + " " + GROUP;
            }
            else
            {
                // The user's own rights row with RightId '00000' decides the variant. "2" gives
                // every row SZT '2', "0" gives '0' or the stored state, and any other value
                // reports the stored state.
                string EditionName = "Select RState From Belrator_ARight where etypeid='" + UserId + "' and RightId='00000'";
                string ITyp = SQLDBManger.getDbHelper(DBName).sqltoname(EditionName, 0);

                //判断版本是否有往来单位权限
                if (ITyp == "2")
                {
                    // Within each variant, typeId picks the query shape in this order: empty,
                    // "00000", any other five-character id, one named ten-character id, then the
                    // general case. Earlier tests take precedence, so "00000" never reaches the
                    // five-character test.
                    if (typeId.Length == 0)
                    {
                        strSql = "select nparid parid,ntypeid typeid," + strAsonNum + " ASonnum," + strUserCode + " Ausercode," + strAtypeId + " AtypeId," + strAFullName + " AfullName, '2' SZT from ac_items A left join Belrator_ARight T on T.RightID='" + strAtypeId + "' and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + strAnd;
                    }
                    else if (typeId == "00000")
                    {
                        // Wrapping strAnd as "(1=1 " + strAnd + " or (...))" lets rows matching
                        // either alternative pass. Example: typeId "00000" yields (1=1 and
                        // A.nParId='00000' and A.ntypeid like '00001%' or A.nTypeId LIKE
                        // '0000200006' or (A.nParId='00004' and ...)), because AND binds tighter
                        // than OR.
                        strSql = "select nparid parid,ntypeid typeid," + strAsonNum + " ASonnum," + strUserCode + " Ausercode," + strAtypeId + " AtypeId," + strAFullName + " AfullName, '2' SZT from ac_items A left join Belrator_ARight T on T.RightID='" + strAtypeId + "' and   t.etypeid='" + UserId + "' where A.deleted!='1' and (1=1 " + strAnd
                                  + "    or (  (    A.nTypeId LIKE '0000200006') or  ( A.nParId='00004' and   A.nTypeId LIKE '0000400003%')  ))    ";

                    }
                    else if (typeId != "00000" && typeId.Length == 5)
                    {
                        // A five-character typeId lists the children of typeId or of '00001' whose
                        // type matches one of three prefixes. The GROUP BY includes T.RState, so a
                        // user with several rights rows for one item gets one row per distinct
                        // state.
                        strSql = " select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName,  '2' SZT  from Ac_Items A "
                                    + "left join Belrator_ARight T "
                                  + "on A.nTypeId=T.RightID and t.etypeid='" + UserId + "' "
                                  + "WHERE A.deleted!='1'   "
                                  + " and (A.nTypeId LIKE '0000100003%' or A.nTypeId LIKE '0000100004%'  or A.nTypeId LIKE '0000100009'   ) "
                                  + " AND (A.nParId='" + typeId + "' or A.nParId='00001') "
                                  + "group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState";
                    }
                    else if (typeId == "0000100007")
                    {
                        strSql = "select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, '2' SZT from Ac_Items A "
                                      + "left join Belrator_ARight T "
                                       + "on A.nTypeId=T.RightID and t.etypeid='" + UserId + "' "
                                      + "WHERE A.deleted!='1'   "
                                      + " and (A.nParId LIKE '" + typeId + "' or A.nParId like '0000400003') "
                                      + "group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState  ";

                    }
                    else
                    {
                        strSql = "select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, '2' SZT from Ac_Items A "
                                    + "left join Belrator_ARight T "
                                    + "on A.nTypeId=T.RightID and t.etypeid='" + UserId + "' "
                                    + "WHERE A.deleted!='1'   "
                                    + " and (A.nParId LIKE '" + typeId + "' )   "
                                    + "group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState";
                    }
                }
                else if (ITyp == "0")    //基础版
                {

                    // In the "0" variant an empty typeId and "00000" share one query. Any
                    // five-character id other than "00000" goes to the next branch.
                    if (typeId == "00000" || typeId.Length == 0)
                    {
                        strSql = "select nparid parid,ntypeid typeid," + strAsonNum + " ASonnum," + strUserCode + " Ausercode," + strAtypeId + " AtypeId," + strAFullName + " AfullName,'0' SZT from Ac_Items A left join Belrator_ARight T on T.RightID='" + strAtypeId + "' and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + strAnd;

                    }
                    else if (typeId != "00000" && typeId.Length == 5)
                    {
                        // isnull(T.RState,'0') turns items with no rights row for this user into
                        // '0'. The extra OR group also admits children of '00004' under the
                        // '0000400003' prefix whatever typeId is.
                        strSql = " select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName,  isnull(T.RState,'0') SZT  from Ac_Items A "
                                     + "left join Belrator_ARight T "
                                  + "on A.nTypeId=T.RightID and t.etypeid='" + UserId + "' "
                                  + "WHERE A.deleted!='1'   "
                                  + " and ((A.nTypeId LIKE '0000100003%' or A.nTypeId LIKE '0000100004%'  ) "
                                  + " AND (A.nParId='" + typeId + "' or A.nParId='00001') "
                                  + " or ( A.nParId='00004' and   A.nTypeId LIKE '0000400003%')) "
                                  + "group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState";
                    }
                    else if (typeId == "0000400003")
                    {
                        strSql = "select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, '0' SZT from Ac_Items A "
                                      + "left join Belrator_ARight T "
                                       + "on A.nTypeId=T.RightID and t.etypeid='" + UserId + "' "
                                      + "WHERE A.deleted!='1'   "
                                      + " and (A.nParId LIKE '" + typeId + "' or A.nParId like '0000400003') "
                                      + "group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState  ";

                    }
                    else
                    {

                        // The general case lists only leaf items (SonNum '0') whose type id starts
                        // with typeId. Its GROUP BY omits T.RState, so each item appears once.
                        strSql = "select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, '0' SZT from Ac_Items A "
                                      + "left join Belrator_ARight T "
                                       + "on A.nTypeId=T.RightID and t.etypeid='" + UserId + "' "
                                      + "WHERE A.deleted!='1'   "
                                      + "and A.nTypeId LIKE '" + typeId + "%' "
                                      + "AND A.SonNum='0'  "
                                      + "group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname ";
                    }
                }
                else
                {
                    // The fallback variant mirrors the "2" variant's branching but reports the
                    // stored state. The empty-typeId query still uses the fixed '1', and the
                    // "00000" query uses t.rstate, which is null where no rights row exists.
                    if (typeId.Length == 0)
                    {
                        strSql = "select nparid parid,ntypeid typeid," + strAsonNum + " ASonnum," + strUserCode + " Ausercode," + strAtypeId + " AtypeId," + strAFullName + " AfullName, '1' SZT from Ac_Items A left join Belrator_ARight T on T.RightID=" + strAtypeId + " and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + strAnd + "   ";
                    }
                    else if (typeId == "00000")
                    {
                        strSql = "select nparid parid,ntypeid typeid," + strAsonNum + " ASonnum," + strUserCode + " Ausercode," + strAtypeId + " AtypeId," + strAFullName + " AfullName,  t.rstate SZT from Ac_Items A left join Belrator_ARight T on T.RightID=" + strAtypeId + " and   t.etypeid='" + UserId + "' where A.deleted!='1' and (1=1 " + strAnd
                                  + "    or ( A.nTypeId LIKE '0000200006'  or  ( A.nParId='00004' and   A.nTypeId LIKE '0000400003%'  )))  ";
                    }
                    else if (typeId != "00000" && typeId.Length == 5)
                    {
                        strSql = " select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName,  isnull(T.RState,'0') SZT  from Ac_Items A "
                                  + "left join Belrator_ARight T "
                                   + "on A.nTypeId=T.RightID and t.etypeid='" + UserId + "' "
                                  + "WHERE A.deleted!='1'   "
                                  + " and (A.nTypeId LIKE '0000100003%' or A.nTypeId LIKE '0000100004%' or A.nTypeId LIKE '0000100009'  ) "
                                  + " AND (A.nParId='" + typeId + "' or A.nParId='00001')  "
                                  + "group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState";
                    }
                    else if (typeId == "0000100007")
                    {
                        strSql = "select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, isnull(T.RState,'0') SZT from Ac_Items A "
                                      + "left join Belrator_ARight T "
                                       + "on A.nTypeId=T.RightID and t.etypeid='" + UserId + "' "
                                      + "WHERE A.deleted!='1'   "
                                      + " and (A.nParId LIKE '" + typeId + "' or A.nParId like '0000400003') "
                                      + "group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState  ";

                    }
                    else
                    {
                        strSql = "select Nparid parid,Ntypeid AtypeId,A.sonnum  ASonnum,usercode Ausercode,A.fullname  AfullName, isnull(T.RState,'0') SZT from Ac_Items A "
                                    + "left join Belrator_ARight T "
                                    + "on A.nTypeId=T.RightID and t.etypeid='" + UserId + "' "
                                    + "WHERE A.deleted!='1'   "
                                    + " and (A.nParId LIKE '" + typeId + "' )   "
                                    + "group by Nparid ,Ntypeid ,A.sonnum  ,usercode ,A.fullname,T.RState  ";


                    }
                }
            }
            // Returns the first result table. Every path above assigns strSql, so the query text
            // is never empty here.
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 修改往来单位权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="AtypeId"></param>
        /// <param name="PZT"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // The mode letter tells Belrator_SetBaseRight which rights family to write. The staff
            // and branch writers below send "E" and "S" with the same five parameters.
            string RightMode = "A";
            IDataParameter[] parm = new IDataParameter[5];
            parm[0] = new SqlParameter("@RightMode", RightMode);
            parm[1] = new SqlParameter("@ETypeID", UserId);
            parm[2] = new SqlParameter("@szTypeID", AtypeId);
            parm[3] = new SqlParameter("@RState", PZT);
            parm[4] = new SqlParameter("@EditionName", EditionName);
            // These values are sent as SqlParameter objects, so they are not passed through
            // SqlText. The helper's boolean result is mapped to 1 for success and 0 otherwise.
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parm))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 查询职员权限
        /// </summary>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
        {
            string strSql = "";
            string strPtypeId = "";
            string strPsonNum = "";
            string strP_FullName = " ";
            string strPUserCode = "";
            string st = string.Empty;

            // ParId may be null here; string.IsNullOrEmpty below treats null the same as empty.
            ParId = SqlText(ParId);
            UserId = SqlText(UserId);

            // Without a ParId the filter becomes "soncount!=0 AND TYPEID='00000'", which selects
            // the single row with that type id when it has children. With a ParId it lists that
            // node's direct children.
            if (!string.IsNullOrEmpty(ParId))
            {
                st = "  AND PARID='" + ParId + "'";
            }
            else
            {
                st = "  AND  soncount!=0 ";
            }

            if (string.IsNullOrEmpty(ParId))
            {
                st += "  AND TYPEID='00000' ";
            }

            strPtypeId = "P.typeid  ";
            strPsonNum = "P.sonnum ";
            strP_FullName = "fullname ";
            strPUserCode = "usercode";

            // The user id "00001" always gets PZT '2' for every row. The left join to
            // Belrator_ERight then adds nothing to the selected columns.
            if (UserId == "00001")
            {
                strSql = "select " + strPsonNum + " Psonnum," + strPUserCode + " Pusercode," + strPtypeId + " PCode," + strP_FullName + " Pfullname, PZT='2',p.parid  ,p.typeid as Ptypeid from EMPLOYEE P left join Belrator_ERight T on T.RightID=" + strPtypeId + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + st + "  order by " + strPUserCode;
            }
            else
            {
                // As in the trading-unit reader, the user's '00000' rights row picks the variant.
                // "2" marks every employee '2', "0" leaves PZT empty, and anything else reports
                // the stored state.
                string EditionName = "Select RState From Belrator_ERight where etypeid='" + UserId + "' and RightId='00000'";
                string ptype = SQLDBManger.getDbHelper(DBName).sqltoname(EditionName, 0);

                //判断版本是否有职员权限
                if (ptype == "2")
                {
                    // This variant skips the rights join because the state is the same constant
                    // for every row.
                    strSql = "select " + strPsonNum + " Psonnum," + strPUserCode + " Pusercode," + strPtypeId + " PCode," + strP_FullName + " Pfullname,PZT='2',p.parid  ,p.typeid as Ptypeid from EMPLOYEE P where p.deleted!='1' " + st + " order by " + strPUserCode;
                }
                else if (ptype == "0")    //基础版
                {
                    strSql = "select " + strPsonNum + " Psonnum," + strPUserCode + " Pusercode," + strPtypeId + " PCode," + strP_FullName + " Pfullname,PZT='',p.parid  ,p.typeid as Ptypeid from EMPLOYEE P where p.deleted!='1' " + st + " order by " + strPUserCode;
                }
                else
                {
                    // Only this variant joins per-row rights, so PZT is null for employees the
                    // user has no rights row for.
                    strSql = "select " + strPsonNum + " Psonnum," + strPUserCode + " Pusercode," + strPtypeId + " PCode," + strP_FullName + " Pfullname,T.RState PZT,p.parid  ,p.typeid as Ptypeid from EMPLOYEE P left join Belrator_ERight T on T.RightID=" + strPtypeId + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + st + " order by " + strPUserCode;
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 修改职员权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="AtypeId"></param>
        /// <param name="PZT"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            string RightMode = "E";
            IDataParameter[] parm = new IDataParameter[5];
            parm[0] = new SqlParameter("@RightMode", RightMode);
            parm[1] = new SqlParameter("@ETypeID", UserId);
            parm[2] = new SqlParameter("@szTypeID", AtypeId);
            parm[3] = new SqlParameter("@RState", PZT);
            parm[4] = new SqlParameter("@EditionName", EditionName);
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parm))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 分支机构权限
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <param name="order"></param>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            string strSql = "";
            string strAnd = "";
            string strPtypeId = "";
            string strPsonNum = "";
            string strP_FullName = "";
            string strPUserCode = "";

            ParId = SqlText(ParId);
            UserId = SqlText(UserId);

            // An empty ParId lists rows with leveal '0'. Otherwise it lists the children of ParId.
            // Results are not ordered.
            if (ParId != "")
            {
                strAnd = " and p.ParId='" + ParId + "'";
            }
            if (ParId == "")
            {
                strAnd = " and p.leveal='0' ";
            }

            strPtypeId = "P.typeid  ";
            strPsonNum = "P.sonnum ";
            strP_FullName = "fullname ";
            strPUserCode = "usercode";

            // The same three-way scheme as the staff reader, applied to Stype and Belrator_SRight.
            // The privileged id here is "00001", not "00000".
            if (UserId == "00001")
            {
                strSql = string.Format("select  P.typeid , parid," + strPsonNum + " Psonnum," + strPUserCode + " Pusercode," + strPtypeId + " PCode," + strPtypeId + " Ptypeid, " + strP_FullName + " Pfullname, PZT='2' from Stype P left join Belrator_SRight T on T.RightID=" + strPtypeId + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + strAnd);
            }
            else
            {
                string EditionName = "Select RState From Belrator_SRight where etypeid='" + UserId + "' and RightId='00000'";
                string ptype = SQLDBManger.getDbHelper(DBName).sqltoname(EditionName, 0);

                //判断版本是否有进销存单位权限
                if (ptype == "2")
                {
                    // P.typeid is returned three times: as typeid, Ptypeid and PCode.
                    strSql = string.Format("select  P.typeid , parid, " + strPtypeId + " Ptypeid, " + strPsonNum + " Psonnum," + strPUserCode + " Pusercode," + strPtypeId + " PCode," + strP_FullName + " Pfullname,PZT='2' from Stype P where p.deleted!='1' " + strAnd);
                }
                else if (ptype == "0")    //基础版
                {
                    strSql = string.Format("select  P.typeid , parid, " + strPtypeId + " Ptypeid, " + strPsonNum + " Psonnum," + strPUserCode + " Pusercode," + strPtypeId + " PCode," + strP_FullName + " Pfullname,PZT='' from Stype P where p.deleted!='1' " + strAnd);
                }
                else
                {
                    // PZT comes from the per-user join and is null where the user has no rights
                    // row for that branch.
                    strSql = string.Format("select  P.typeid , parid, " + strPtypeId + " Ptypeid, " + strPsonNum + " Psonnum," + strPUserCode + " Pusercode," + strPtypeId + " PCode," + strP_FullName + " Pfullname,T.RState PZT from Stype P left join Belrator_SRight T on T.RightID=" + strPtypeId + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + strAnd);
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 修改分支权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="PCode"></param>
        /// <param name="PZT"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public override int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            string RightMode = "S";
            IDataParameter[] parm = new IDataParameter[5];
            parm[0] = new SqlParameter("@RightMode", RightMode);
            parm[1] = new SqlParameter("@ETypeID", UserId);
            parm[2] = new SqlParameter("@szTypeID", PCode);
            parm[3] = new SqlParameter("@RState", PZT);
            parm[4] = new SqlParameter("@EditionName", EditionName);
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parm))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 查找复制权限用户
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // The where argument is appended verbatim after the deleted filter without escaping.
            // It must therefore be empty or start with a connective such as " and ", and the
            // caller owns its content.
            strSql.Append("Select  A.Num,A.SysType,A.LoginID,A.LoginName,b.etypeid TypeID_,C.FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment From Belrator_User A  left join  LoginUser B on  A.TypeID_=B.ETypeID left join Employee C on  C.TypeID=B.ETypeID where SysType<>'8' and a.deleted!='1' " + where + " order by A.Num");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 复制权限前先删除之前的权限
        /// </summary>
        /// <param name="_LoginID">用户名ID</param>
        /// <param name="FromID">登陆Id</param>
        /// <returns></returns>
        public override int DeleteWLTRights(string _LoginID, string FromID, string DBName)
        {
            // Besides deleting, this method copies every Belrator_UserLimit row of FromID to
            // _LoginID, so it is a replace rather than a plain delete.
            _LoginID = SqlText(_LoginID);
            FromID = SqlText(FromID);
            StringBuilder strSql = new StringBuilder();
            // The delete must run before the insert, or the copied rows would sit beside the old
            // ones. If both ids are equal, the delete empties the source first, the insert copies
            // nothing, and the user is left with no limit rows.
            strSql.Append("delete from Belrator_UserLimit where TypeID_ ='" + _LoginID + "';");
            // Only TypeID_ is replaced by the target id; every other column is copied unchanged
            // from the source rows.
            strSql.Append("insert into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5)"
            + " select '" + _LoginID + "',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from Belrator_UserLimit WHERE TypeID_='" + FromID + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 复制日志设置【基础权限】
        /// </summary>
        /// <param name="_LoginID">用户名ID</param>
        /// <param name="FromID">登陆Id</param>
        /// <returns></returns>
        public override int CopyWLTBasicRights(string _LoginID, string FromID, string DBName)
        {
            _LoginID = SqlText(_LoginID);
            FromID = SqlText(FromID);
            StringBuilder strSql = new StringBuilder();
            // One batch clears the target user's rows in six rights tables (s, k, a, b, p, e) and
            // then copies the source user's rightid and rstate into each. As with the limit copy,
            // equal ids leave the user with no rights.
            strSql.Append(" delete from belrator_sright where etypeid ='" + _LoginID + "';"
                + " delete from belrator_kright where etypeid ='" + _LoginID + "';"
                + " delete from belrator_aright where etypeid ='" + _LoginID + "';"
                + " delete from belrator_bright where etypeid ='" + _LoginID + "';"
                + " delete from belrator_pright where etypeid ='" + _LoginID + "';"
                + " delete from belrator_eright where etypeid ='" + _LoginID + "';"

                + " delete from belrator_sright where etypeid ='" + _LoginID + "';"
                + " insert into belrator_sright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_sright where etypeid='" + FromID + "';"

                 + " insert into belrator_kright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_kright where etypeid='" + FromID + "';"

                  + " insert into belrator_aright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_aright where etypeid='" + FromID + "';"

                   + " insert into belrator_bright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_bright where etypeid='" + FromID + "';"

                    + " insert into belrator_pright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_pright where etypeid='" + FromID + "';"

                     + " insert into belrator_eright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_eright where etypeid='" + FromID + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 修改价格权限
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <returns></returns>
        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            _LoginID = SqlText(_LoginID);
            FromID = SqlText(FromID);
            StringBuilder strSql = new StringBuilder();
            // Replaces the target's price-type list with a copy of the source's. Equal ids leave
            // the list empty.
            strSql.Append(" delete from Belrator_UserPriceLimit where loginid='" + _LoginID + "';"
             + " insert into Belrator_UserPriceLimit (loginid,pricetype,fullname) select '" + _LoginID + "',pricetype,fullname from Belrator_UserPriceLimit where loginid='" + FromID + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 查询组件权限
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            LimitId = SqlText(LimitId);

            // The count and the page query below use the same filters, so count is the total
            // number of rows the paging walks through.
            string strSqlCount = string.Format("select count(Num) from Belrator_LimitGroupSet where Deleted=0 and limitvalue=1 and LimitId='{0}'", LimitId);
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSqlCount));

            // page is a row offset, not a page number. With page 20 and pagesize 10, rows numbered
            // 21 to 30 by sort order are returned. The left join to Belrator_LimitGroup
            // contributes no selected column.
            string strSql = string.Format(@"select * from (
                                           select ROW_NUMBER()over(order by s.sort)Nid,s.LimitName,s.LimitId,s.Sort,s.LimitType from 
                                           Belrator_LimitGroupSet  s left join 
                                           Belrator_LimitGroup g on s.LimitId=g.Id 
                                           where s.Deleted=0 and s.LimitValue='1' and s.LimitId='{0}'
                                    ) t where Nid between {1} and {2}", LimitId, page + 1, page + pagesize);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// Runs the caller's SQL as given and returns its first table. Nothing is escaped or
        /// checked here.
        /// </summary>
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 支出付权限
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            sort = SqlText(sort);
            LimitId = SqlText(LimitId);
            // The count does not filter on LimitValue, so it covers all undeleted rows for this
            // sort and LimitId, matching the page query.
            string strSqlCount = "select count(*) from  Belrator_LimitGroupSet where Deleted=0 and Sort='" + sort + "' and LimitId ='" + LimitId + "'";
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSqlCount));
            // Rows are numbered by LimitValue descending, so higher values come first. The offset
            // arithmetic is the same as in GetLimitGroupSet. Format slot {3} is LimitId, placed
            // after the two range bounds.
            string strSql = string.Format(@" select Nid,LimitName,LimitValue,LimitType,LimitId,Sort from (
                            select ROW_NUMBER()over(order by LimitValue desc)Nid,LimitId,LimitName,LimitValue,LimitType,Sort from Belrator_LimitGroupSet where Deleted=0 and Sort='{0}' and LimitId ='{3}'

                            ) t where Nid between {1}and {2}", sort, (page + 1), page + pagesize, LimitId);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 修改组件权限
        /// </summary>
        /// <param name="LimitValue"></param>
        /// <param name="LimitId"></param>
        /// <param name="Sort"></param>
        /// <returns></returns>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            LimitValue = SqlText(LimitValue);
            LimitId = SqlText(LimitId);
            Sort = SqlText(Sort);
            LimitType = SqlText(LimitType);
            // Returns true when the helper reports a positive count. No matching row gives false
            // and no error.
            string strSql = string.Format(@" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}' and Sort='{2}' and LimitType='{3}'", LimitValue, LimitId, Sort, LimitType);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        /// <summary>
        /// 修改组件权限（支出付）
        /// </summary>
        /// <param name="LimitValue"></param>
        /// <param name="LimitId"></param>
        /// <param name="LimitType"></param>
        /// <returns></returns>
        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            LimitValue = SqlText(LimitValue);
            LimitId = SqlText(LimitId);
            LimitType = SqlText(LimitType);
            // Turns a comma-separated list into a quoted IN list. For example "a,b" becomes
            // "'a','b'". Escaping runs first, so an embedded quote becomes two quotes inside one
            // list item. An empty LimitType gives "''".
            string strCondition1 = LimitType.Replace(",", "','");
            strCondition1 = "'" + strCondition1 + "'";


            // Updates every row for LimitId whose LimitType is in the list, regardless of Sort.
            string strSql = string.Format(@" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}'  and LimitType in ({2})", LimitValue, LimitId, strCondition1);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        #endregion

        #region ==============快捷群组

        /// <summary>
        /// 查询商品群组
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            // The total counts undeleted groups. The page is ordered by xiwamaxtime, which
            // AddPtypeGroup fills with the creation time.
            string strSqlCount = "select count(*) from Belrator_PtypeGroup where Deleted=0";
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSqlCount));
            // Same offset paging as above: page 0 with pagesize 15 returns rows 1 to 15.
            string strSql = string.Format(@" select * from (
                                        select ROW_NUMBER()over(order by xiwamaxtime)Nid,* from Belrator_PtypeGroup where  Deleted='0'
                                        ) t where Nid between {0} and  {1}", page + 1, page + pagesize);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 查询商品群组详情
        /// </summary>
        /// <param name="PtypeCode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override System.Data.DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            PtypeCode = SqlText(PtypeCode);
            // Both the count and the page join the product table and require both rows undeleted.
            // Set rows whose product was deleted are therefore neither counted nor listed.
            string strSqlCount = string.Format("select count(*) from Belrator_PtypeGroupSet  a, ptype p WHERE a.typeId=p.typeId AND p.deleted=0 AND  a.Deleted=0  AND a.PtypeId='{0}' ", PtypeCode);
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSqlCount));
            strSqlCount = string.Format(@" select * from (
                                        select ROW_NUMBER()over(order by xiwamaxtime)Nid,a.* from Belrator_PtypeGroupSet a, ptype p WHERE a.typeId=p.typeId AND p.deleted=0 AND  a.Deleted=0  AND a.PtypeId='{2}'
                                        ) t where Nid between {0} and  {1}", page + 1, page + pagesize, PtypeCode);
            return SQLDBManger.getDbHelper(DBName).Query(strSqlCount).Tables[0];
        }
        /// <summary>
        /// 添加商品群组的时候检查是否有重复
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <returns></returns>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            ptypeCode = SqlText(ptypeCode);
            ptypeName = SqlText(ptypeName);
            // Returns true when any undeleted group already uses the code or the name. A match on
            // either one is enough.
            string strSql = "select count(*) from Belrator_PtypeGroup where (PtypeCode ='" + ptypeCode + "' or PtypeName ='" + ptypeName + "') and Deleted =0";
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql)) > 0;
        }
        /// <summary>
        /// 创建快捷商品群组
        /// </summary>
        /// <param name="ptypeCode">群组编码</param>
        /// <param name="ptypeName">群组名称</param>
        /// <param name="comment">备注</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            ptypeCode = SqlText(ptypeCode);
            ptypeName = SqlText(ptypeName);
            comment = SqlText(comment);
            // The insert has no column list, so the values must follow the table's column order: a
            // new GUID, code, name, the literal 0, comment, and DateTime.Now as text. That text is
            // formatted by the current culture.
            string strSql = string.Format(@"Insert into  Belrator_PtypeGroup values(newid(),'{0}','{1}','{2}','{3}','{4}') ", ptypeCode, ptypeName, 0, comment, DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        /// <summary>
        /// 修改商品群组的时候检查是否有重复
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            ptypeId = SqlText(ptypeId);
            ptypeCode = SqlText(ptypeCode);
            ptypeName = SqlText(ptypeName);
            // Same duplicate test as on insert, but the group being edited is excluded by its Id
            // so it does not match itself.
            string strSql = "select count(*) from Belrator_PtypeGroup where (PtypeCode ='" + ptypeCode + "' or PtypeName ='" + ptypeName + "') and Deleted =0 and Id!='" + ptypeId + "'";
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql)) > 0;
        }
        /// <summary>
        /// 修改快捷商品群组
        /// </summary>
        /// <param name="ptypeId">群组Id</param>
        /// <param name="ptypeCode">群组编码</param>
        /// <param name="ptypeName">群组名称</param>
        /// <param name="comment">备注</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            ptypeId = SqlText(ptypeId);
            ptypeCode = SqlText(ptypeCode);
            ptypeName = SqlText(ptypeName);
            comment = SqlText(comment);
            string strSql = string.Format(@" update Belrator_PtypeGroup set ptypeCode='{0}',ptypeName='{1}',comment='{2}' where Id='{3}'", ptypeCode, ptypeName, comment, ptypeId);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        /// <summary>
        /// 删除快捷商品群组
        /// </summary>
        /// <param name="ptypeId">群组Guid</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            ptypeId = SqlText(ptypeId);
            // Soft-deletes the group and all of its detail rows in one batch. The result is true
            // if the helper reports any affected rows.
            string strSql = "update Belrator_PtypeGroup set Deleted=1 where id='" + ptypeId + "';";
            strSql += "update Belrator_PtypeGroupSet set Deleted=1 where Ptypeid='" + ptypeId + "';";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        /// <summary>
        /// 添加商品群组详情
        /// </summary>
        /// <param name="ptypeid">群组Id</param>
        /// <param name="commodityBtypeid">群组详情typeid</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            ptypeid = SqlText(ptypeid);
            commodityBtypeid = SqlText(commodityBtypeid);

            // Each ';'-separated item must contain a comma; only the text before the first comma
            // is used as a type id. For example "00001,x;00002,y" yields "00001" and "00002".
            string[] arTypeId = commodityBtypeid.Split(';');
            string strSqlP = "select typeId from ptype  where  deleted=0 and (";
            string strSqlIn = string.Format("select '{0}',typeId,parid,FullName,'0',Comment,'{1}' from ptype  where  deleted=0 and  (", ptypeid, DateTime.Now);
            for (int i = 0; i < arTypeId.Length; i++)
            {

                // An item without a comma makes IndexOf return -1, and Substring then throws
                // ArgumentOutOfRangeException.
                string strtemptypeId = arTypeId[i].Substring(0, arTypeId[i].IndexOf(','));
                // "00000" adds a match on every leaf product (soncount 0). Other ids match leaf
                // products whose typeId starts with that id, and the clauses are joined with OR.
                if (strtemptypeId == "00000")
                {
                    strSqlP += string.Format((i == 0 ? "" : "  or ") + "  soncount ={0}", 0);
                    strSqlIn += string.Format((i == 0 ? "" : "  or ") + "  soncount ={0}", 0);
                }
                else if (i == 0)
                {
                    // AND binds tighter than OR, so each "typeId like ... and soncount" pair acts
                    // as its own alternative when further items add "or" clauses.
                    strSqlP += string.Format("  typeId like '{0}%'  and soncount ='0'", strtemptypeId);
                    strSqlIn += string.Format("  typeId like '{0}%'  and soncount ='0'", strtemptypeId);
                }
                else
                {
                    strSqlP += string.Format("  or  typeId like '{0}%' and soncount='0'", strtemptypeId);
                    strSqlIn += string.Format("  or  typeId like '{0}%' and soncount='0'", strtemptypeId);
                }

            }
            // The insert skips products already present and undeleted in this group, so repeating
            // an add does not duplicate rows.
            strSqlIn += string.Format(" )and typeId not in (select typeid from  Belrator_PtypeGroupSet where PtypeId ='{0}' and deleted='0') ", ptypeid);
            // strSqlP lacks its closing parenthesis, and the "))" here closes both it and the IN
            // list. The delete removes soft-deleted rows for the selected products, so the insert
            // can add them again without leaving a deleted copy behind.
            string strDelSql = string.Format(@"delete Belrator_PtypeGroupSet where typeid In ({0}))
                                          and PtypeId='{1}' and deleted='1'", strSqlP, ptypeid);
            string strSql = string.Format("insert into Belrator_PtypeGroupSet (PtypeId,typeId,parid,fullname,Deleted,Comment,xiwamaxtime){0}", strSqlIn);
            // The cleanup runs before the insert and its result is ignored. The method returns
            // false when every selected product was already in the group.
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strDelSql);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// 商品收藏
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFastCommodities(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from Belrator_PtypeGroup where Deleted=0 ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 删除商品群组详情
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
        {
            ptypeId = SqlText(ptypeId);
            typeid = SqlText(typeid);
            // Soft-deletes one product from one group. The result is false when no matching row
            // exists.
            string strSql = string.Format("update Belrator_PtypeGroupSet set Deleted=1 where PtypeId='" + ptypeId + "' and typeid='" + typeid + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        public override int DelCollection(string nub, string DBName)
        {
            nub = SqlText(nub);
            StringBuilder strSql = new StringBuilder();
            // This delete is physical, unlike the soft deletes used for groups. It returns the
            // helper's count.
            strSql.Append("delete from Belrator_PtypeCollection where nub='" + nub + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Doubles each single quote so a value stays inside one SQL string literal. For
            // example a'b becomes a''b. Null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
