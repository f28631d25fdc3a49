/*
 * Builds and runs the SQL behind the account-rights screens of the partial CMBV13 class. It covers
 * per-user state on unit (ATypecw), employee and warehouse (Stype) trees, copying one account's
 * rights and limits to another, paged limit-group and product-group settings, and creating,
 * switching or deleting login accounts. Each data method gets a helper for the named database from
 * SQLDBManger.getDbHelper(DBName), then either queries and returns the first result table or runs
 * one batch of statements. Most values are spliced into SQL text after EscapeSqlLiteral, while the
 * three rights updaters send SqlParameters to Belrator_SetBaseRight with mode A, E or S. Copy and
 * delete batches rely on statement order inside one batch: rows for the target id are removed
 * before rows are copied or children are read.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 前店后厂V13 通用数据操作集合
    /// </summary>
    public partial class CMBV13 : BaseWEBEditionName
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles every single quote so the value can sit between '...' in the SQL text, e.g.
            // O'Neil becomes O''Neil. A null value passes through as null, and + concatenation or
            // string.Format then adds nothing, so the literal ends up as ''.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 往来单位部门权限
        /// <summary>
        /// 获取权限列表
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="UserId"></param>
        /// <param name="aparidd"></param>
        /// <param name="type"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName)
        {
            // strSql receives the final query, and wherepart collects the filter appended after
            // A.deleted!='1'. The four column strings are set to fixed fragments further down and
            // are only spliced into the select lists.
            string strSql = "";
            string wherepart = "";
            string columntypeid = "";
            string columnsonnum = "";
            string columnfullname = "";
            string columnusercode = "";
            DataTable dt = new DataTable();
            dt.Clear();
            // For a non-empty typeId the list shows the children of that node (ParId match). For
            // an empty one it shows the top level (leveal='0'). The setting checks below may add
            // to or replace this filter.
            if (typeId != "")
            {
                wherepart = " and A.ParId='" + EscapeSqlLiteral(typeId) + "'";
            }
            if (typeId == "")
            {
                wherepart = " and A.leveal='0' ";
            }
            // Reads the SetMeeting setting. Only the first row's first column is used, and its
            // text decides which typeid prefixes the branches below allow.
            string sql = " select TypeValues from Belrator_Sysdata where TypeName='SetMeeting' ";
            DataTable ssdg = SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            // With no setting row, the else branch below applies its own eight-prefix list. A row
            // whose value is empty skips all narrowing, leaving only the ParId or leveal filter
            // from above.
            if(ssdg.Rows.Count>0)
            {
               if ( ssdg.Rows[0][0].ToString()!="")
               {
                    // Each setting value follows the same shape, and only the five allowed
                    // prefixes differ. typeId '00000' appends a prefix filter to the existing
                    // ParId clause. Any other id of five or more characters replaces the whole
                    // filter. Shorter ids keep just the ParId clause.
                    if (ssdg.Rows[0][0].ToString() == "商品流通企业")
                    {
                        // Worked example: typeId '00000' ends with " and A.ParId='00000' and
                        // A.typeid like '00001%'". The clause set above is kept and the prefix is
                        // appended, so only children of '00000' under that prefix remain.
                        if (typeId == "00000")
                        {
                            wherepart = wherepart + " and A.typeid like '00001%' ";
                        }
                        else if (typeId.Length >= 5)
                        {
                            // This is an assignment, not an append, so the ParId clause from above
                            // is dropped. It is rebuilt so rows whose parid is '00006' also appear
                            // next to the children of typeId.
                            wherepart = " and ( A.ParId='" + EscapeSqlLiteral(typeId) + "' or A.parid='00006')  ";

                            // The prefix list is ANDed onto the parent test. For typeId
                            // '0000100003', a row appears only if its parent is '0000100003' or
                            // '00006' and its typeid starts with one of these five prefixes.
                            wherepart = wherepart + " and (A.typeid like '0000100003%' or A.typeid like '0000100004%' or A.typeid like '0000400006%' or A.typeid like '0000400007%' or A.typeid like '0000400008%')    ";
                        }
                    }
                    else if (ssdg.Rows[0][0].ToString() == "07会计准则")
                    {
                        if (typeId == "00000")
                        {
                            wherepart = wherepart + " and A.typeid like '00001%' ";
                        }
                        else if (typeId.Length >= 5)
                        {
                            wherepart = " and ( A.ParId='" + EscapeSqlLiteral(typeId) + "' or A.parid='00006')  ";

                            wherepart = wherepart + " and  (A.typeid like '0000100001%' or A.typeid like '0000100002%' or A.typeid like '0000700013%' or A.typeid like '0000700014%' or A.typeid like '0000700015%')   ";
                        }
                    }
                    else
                    {
                        // Any other non-empty setting text falls to this third prefix list. An
                        // unrecognised value therefore still narrows the list rather than leaving
                        // it unfiltered.
                        if (typeId == "00000")
                        {
                            wherepart = wherepart + " and A.typeid like '00001%' ";
                        }
                        else if (typeId.Length >= 5)
                        {
                            wherepart = " and ( A.ParId='" + EscapeSqlLiteral(typeId) + "' or A.parid='00006')  ";

                            wherepart = wherepart + " and  (A.typeid like '0000100001%' or A.typeid like '0000100002%' or A.typeid like '0000600004%' or A.typeid like '0000600005%' or A.typeid like '0000600006%')    ";
                        }
                    }           
               }
            }
            else
            {
                // No setting row at all: same '00000' rule, but the longer-id case allows eight
                // prefixes.
                if (typeId == "00000")
                {
                    wherepart = wherepart + " and A.typeid like '00001%' ";
                }
                else if (typeId.Length >= 5)
                {
                    wherepart = " and ( A.ParId='" + EscapeSqlLiteral(typeId) + "' or A.parid='00006')  ";
                    wherepart = wherepart + " and (A.typeid like '0000100001%' or A.typeid like '0000100002%' or A.typeid like '0000100003%' or A.typeid like '0000600004%'  or A.typeid like '0000600005%'  or A.typeid like '0000600006%'  or A.typeid like '0000600007%'  or A.typeid like '0000600008%')  ";
                }
            }
            // The fragments carry their own trailing spaces. That is why the select lists below
            // can write columntypeid + "AtypeId" and still get "A.typeid  AtypeId".
            columntypeid = "A.typeid  ";
            columnsonnum = "A.sonnum ";
            columnfullname = "fullname ";
            columnusercode = "usercode";

            // UserId '00001' skips the stored-state lookup, and every row gets SZT='2'. DISTINCT
            // collapses any repeats the left join to Belrator_ARight could produce for a node.
            if (UserId == "00001")
            {
                strSql = "select  distinct " + columnsonnum + "  ASonnum,parid," + columnusercode + " Ausercode," + columntypeid + "AtypeId," + columntypeid + " ACode," + columnfullname + @"  AfullName, SZT='2'  
                        from ATypecw A left join Belrator_ARight T on T.RightID=" + columntypeid + @" and   t.etypeid='" + EscapeSqlLiteral(UserId) + "' where A.deleted!='1' " + wherepart + "";
            }
            else
            {
                // Other users first read the RState stored for them against RightId '00000'. That
                // single value decides whether the list gets one fixed state or a per-node state.
                string strSql1 = @"Select RState From Belrator_ARight where etypeid='" + EscapeSqlLiteral(UserId) + "' and RightId='00000'";
                string result = SQLDBManger.getDbHelper(DBName).sqltoname(strSql1, 0);
                // '2' marks every node with SZT='2' without joining the rights table.
                if (result == "2")
                {
                    strSql = "select " + columnsonnum + "  ASonnum,parid," + columnusercode + "  Ausercode," + columntypeid + "AtypeId," + columntypeid + " ACode," + columnfullname + "  AfullName,SZT='2'" +
                             "    from ATypecw A where A.deleted!='1' " + wherepart + "";
                }
                else if (result == "0")
                {
                    strSql = "select " + columnsonnum + "  ASonnum,parid," + columnusercode + "  Ausercode," + columntypeid + "AtypeId," + columntypeid + " ACode," + columnfullname + "   AfullName,SZT=''" +
                             "    from ATypecw A where A.deleted!='1' " + wherepart + "";
                }
                else
                {
                    // Any other result gives a per-node state: the user's RState for that node, or
                    // '0' through isnull when no rights row exists for it.
                    strSql = "select " + columnsonnum + "  ASonnum,parid," + columnusercode + "  as Ausercode," + columntypeid + "AtypeId," + columntypeid + " ACode," + columnfullname + @"  AfullName,isnull(T.RState,'0') SZT  
                    from ATypecw A left join Belrator_ARight T on T.RightID=" + columntypeid + @" and   t.etypeid='" + EscapeSqlLiteral(UserId) + "' where A.deleted!='1' " + wherepart + "";
                }
            }
            // Every branch returns the same aliases (ASonnum, parid, Ausercode, AtypeId, ACode,
            // AfullName, SZT), so callers read one column shape whichever path was taken.
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 对来往单位部门权限进行修改操作
        /// </summary>
        /// <param name="EditionName">版本</param>
        /// <param name="AtypeId">类型ID</param>
        /// <param name="PZT">权限状态</param>
        /// <param name="UserId">用户Id</param>
        /// <param name="DBName">数据库链接</param>
        /// <returns></returns>
        public override int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // Mode 'A' is the only difference from the employee ('E') and warehouse ('S')
            // updaters. Those send the same procedure the same five parameters.
            string RightMode = "A";
            // The values travel as SqlParameters, so they are not passed through EscapeSqlLiteral.
            SqlParameter[] myParams = new SqlParameter[5];
            myParams[0] = new SqlParameter("@RightMode", RightMode);
            myParams[1] = new SqlParameter("@ETypeID", UserId);
            myParams[2] = new SqlParameter("@szTypeID", AtypeId);
            myParams[3] = new SqlParameter("@RState", PZT);
            myParams[4] = new SqlParameter("@EditionName", EditionName);
            // The helper's boolean becomes 1 for success and 0 otherwise. No row count is passed
            // back to the caller.
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", myParams))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 职员权限
        /// <summary>
        /// 获取权限列表
        /// </summary>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
        {
            // Builds one employee-tree query, chosen by the same three-way state rule as the unit
            // list. The table and alias prefix here are EMPLOYEE P and Belrator_ERight.
            string strSql = "";
            string columntypeid = "";
            string columnsonnum = "";
            string columnfullname = "";
            string columnusercode = "";
            string strWhere = string.Empty;
            // This uses IsNullOrEmpty, unlike the unit and warehouse lists. A null or empty ParId
            // therefore lists every employee with soncount!=0, not a top level. Example: ParId
            // '00002' gives "  AND PARID='00002'".
            if (!string.IsNullOrEmpty(ParId))
            {
                strWhere = "  AND PARID='" + EscapeSqlLiteral(ParId) + "'";
            }
            else
            {
                strWhere = "  AND  soncount!=0 ";
            }
            columntypeid = "P.typeid  ";
            columnsonnum = "P.sonnum ";
            columnfullname = "fullname ";
            columnusercode = "usercode";
            // UserId '00001' gets PZT='2' on every row, with no read of the stored state.
            if (UserId == "00001")
            {
                strSql = "select " + columnsonnum + " Psonnum," + columnusercode + " Pusercode," + columntypeid + " PCode," + columnfullname + @" Pfullname, PZT='2',p.parid  
                     ,p.typeid as Ptypeid from EMPLOYEE P left join Belrator_ERight T on T.RightID=" + columntypeid + @" and  t.etypeid='" + EscapeSqlLiteral(UserId) + "' where p.deleted!='1' " + strWhere + "";
            }
            else
            {
                // The stored RState against RightId '00000' decides between a fixed state for all
                // rows and a per-row join, as in the unit list.
                string strSql1 = @"Select RState From Belrator_ERight where etypeid='" + EscapeSqlLiteral(UserId) + "' and RightId='00000'";
                string result = SQLDBManger.getDbHelper(DBName).sqltoname(strSql1, 0);
                // '2' sets PZT='2' for every employee.
                if (result == "2")
                {
                    strSql = "select " + columnsonnum + " Psonnum," + columnusercode + " Pusercode," + columntypeid + " PCode," + columnfullname + @" Pfullname,PZT='2',p.parid  ,p.typeid as Ptypeid
                      from EMPLOYEE P where p.deleted!='1' " + strWhere + "";
                }
                else if (result == "0")
                {
                    strSql = "select " + columnsonnum + " Psonnum," + columnusercode + " Pusercode," + columntypeid + " PCode," + columnfullname + @" Pfullname,PZT='',p.parid  ,p.typeid as Ptypeid
                      from EMPLOYEE P where p.deleted!='1' " + strWhere + "";
                }
                else
                {
                    // There is no isnull here, so an employee with no Belrator_ERight row for this
                    // user comes back with a null PZT rather than '0'.
                    strSql = "select  " + columnsonnum + " Psonnum," + columnusercode + " Pusercode," + columntypeid + " PCode," + columnfullname + @" Pfullname,T.RState PZT,p.parid  
                     ,p.typeid as Ptypeid from EMPLOYEE P left join Belrator_ERight T on T.RightID=" + columntypeid + @" and  t.etypeid='" + EscapeSqlLiteral(UserId) + "' where p.deleted!='1' " + strWhere + "";
                }
            }
            // All branches return Psonnum, Pusercode, PCode, Pfullname, PZT, parid and Ptypeid.
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 对职员权限进行修改操作
        /// </summary>
        /// <param name="EditionName">版本</param>
        /// <param name="AtypeId">职员ID</param>
        /// <param name="PZT">权限状态</param>
        /// <param name="UserId">用户Id</param>
        /// <param name="DBName">数据库链接</param>
        /// <returns></returns>
        public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // Same procedure call as UpdateWLTBankRights with mode 'E'. AtypeId carries the
            // employee id sent as @szTypeID.
            string RightMode = "E";
            SqlParameter[] myParams = new SqlParameter[5];
            myParams[0] = new SqlParameter("@RightMode", RightMode);
            myParams[1] = new SqlParameter("@ETypeID", UserId);
            myParams[2] = new SqlParameter("@szTypeID", AtypeId);
            myParams[3] = new SqlParameter("@RState", PZT);
            myParams[4] = new SqlParameter("@EditionName", EditionName);
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", myParams))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 仓库权限
        /// <summary>
        /// 获取权限列表
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <param name="order"></param>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            // Builds the warehouse query from Stype with the same state rules. There is no
            // setting-based prefix narrowing for warehouses.
            string strSql = "";
            string wherepart = "";
            string columntypeid = "";
            string columnsonnum = "";
            string columnfullname = "";
            string columnusercode = "";
            // Exact comparison with "": a non-empty ParId lists its children, and an empty one
            // lists the top level (leveal='0').
            if (ParId != "")
            {
                wherepart = " and p.ParId='" + EscapeSqlLiteral(ParId) + "'";
            }
            if (ParId == "")
            {
                wherepart = " and p.leveal='0' ";
            }
            columntypeid = "P.typeid  ";
            columnsonnum = "P.sonnum ";
            columnfullname = "fullname ";
            columnusercode = "usercode";
            // UserId '00001' gets PZT='2' on every warehouse.
            if (UserId == "00001")
            {
                // string.Format receives the fully concatenated text and no arguments, so it only
                // passes the text through.
                strSql = string.Format("select  P.typeid , parid," + columnsonnum + " Psonnum," + columnusercode + " Pusercode," + columntypeid + " PCode," + columntypeid + " Ptypeid, " + columnfullname + @" Pfullname, PZT='2'
                        from Stype P left join Belrator_SRight T on T.RightID=" + columntypeid + @" and  t.etypeid='" + EscapeSqlLiteral(UserId) + "' where p.deleted!='1' " + wherepart + "");
            }
            else
            {
                // Reads the user's stored RState for RightId '00000' from Belrator_SRight to
                // choose the branch.
                string strSql1 = @"Select RState From Belrator_SRight where etypeid='" + EscapeSqlLiteral(UserId) + "' and RightId='00000'";
                string result = SQLDBManger.getDbHelper(DBName).sqltoname(strSql1, 0);
                // '2' gives every warehouse PZT='2'.
                if (result == "2")
                {
                    strSql = string.Format("select  P.typeid , parid, " + columntypeid + " Ptypeid, " + columnsonnum + " Psonnum," + columnusercode + " Pusercode," + columntypeid + " PCode," + columnfullname + @" Pfullname,PZT='2'
                                         from Stype P where p.deleted!='1' " + wherepart + "");
                }
                else if (result == "0")
                {
                    strSql = string.Format("select  P.typeid , parid, " + columntypeid + " Ptypeid, " + columnsonnum + " Psonnum," + columnusercode + " Pusercode," + columntypeid + " PCode," + columnfullname + @" Pfullname,PZT=''
                                         from Stype P where p.deleted!='1' " + wherepart + "");
                }
                else
                {
                    // Per-row state with no isnull, so warehouses lacking a rights row for this
                    // user get a null PZT.
                    strSql = string.Format("select  P.typeid , parid, " + columntypeid + " Ptypeid, " + columnsonnum + " Psonnum," + columnusercode + " Pusercode," + columntypeid + " PCode," + columnfullname + @" Pfullname,T.RState PZT
                       from Stype P left join Belrator_SRight T on T.RightID=" + columntypeid + @" and  t.etypeid='" + EscapeSqlLiteral(UserId) + "' where p.deleted!='1' " + wherepart + "");
                }
            }
            // Each branch selects P.typeid and parid plus the Ptypeid, Psonnum, Pusercode, PCode,
            // Pfullname and PZT aliases.
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 对仓库权限进行修改操作
        /// </summary>
        /// <param name="EditionName">版本</param>
        /// <param name="PCode">仓库ID</param>
        /// <param name="PZT">权限状态</param>
        /// <param name="UserId">用户Id</param>
        /// <param name="DBName">数据库链接</param>
        /// <returns></returns>
        public override int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            // Mode 'S', with PCode sent as @szTypeID. Otherwise identical to the other two
            // updaters.
            string RightMode = "S";
            SqlParameter[] myParams = new SqlParameter[5];
            myParams[0] = new SqlParameter("@RightMode", RightMode);
            myParams[1] = new SqlParameter("@ETypeID", UserId);
            myParams[2] = new SqlParameter("@szTypeID", PCode);
            myParams[3] = new SqlParameter("@RState", PZT);
            myParams[4] = new SqlParameter("@EditionName", EditionName);
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", myParams))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region 复制功能列表
        /// <summary>
        /// 获取复制的列表
        /// </summary>
        /// <param name="where"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Lists the accounts shown for copying, ordered by Num. It leaves out SysType '8', the
            // TypeID_ '00000' account and deleted rows. Left joins supply the linked employee id
            // (TypeID_) and FullName, which stay null when no match exists. The where argument is
            // appended as raw SQL after these filters, so it has to begin with " and ".
            stringBuilder.Append("Select A.Num,A.SysType,A.LoginID,A.LoginName,b.etypeid TypeID_,C.FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment From "
                + "Belrator_User A left join T_GBL_LoginUser B on A.TypeID_=B.ETypeID left join Employee C on C.TypeID=B.ETypeID where SysType<>'8' and A.TypeID_<>'00000'"
                + " and a.deleted!='1'" + where + " order by A.Num ;");
            return SQLDBManger.getDbHelper(DBName).Query(stringBuilder.ToString()).Tables[0];
        }

        /// <summary>
        /// 复制限制权限
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <param name="DBName"></param> 
        /// <returns></returns>
        public override int DeleteWLTRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The target's limit rows are deleted before the insert-select copies the source's
            // rows in the same batch. If FromID equals _LoginID, the delete empties the source
            // first and nothing is copied back.
            stringBuilder.Append("delete from Belrator_UserLimit where TypeID_ ='" + EscapeSqlLiteral(_LoginID) + "';");
            stringBuilder.Append("insert into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5) "
                + " select '" + EscapeSqlLiteral(_LoginID) + "',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from "
                + "Belrator_UserLimit WHERE TypeID_='" + EscapeSqlLiteral(FromID) + "'");
            // Returns whatever the helper reports for the whole batch of deletes and inserts.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stringBuilder.ToString());
        }
        /// <summary>
        /// 复制权限
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int CopyWLTBasicRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // First clears all six rights tables (s, k, a, b, p, e) for the target, then copies
            // each table's rightid and rstate rows from FromID. Every delete runs before any
            // insert, so the target ends with exactly the source's rows. Copying an id onto itself
            // leaves it empty.
            stringBuilder.Append(" delete from belrator_sright where etypeid ='" + EscapeSqlLiteral(_LoginID) + "'; delete from belrator_kright where etypeid ='" + EscapeSqlLiteral(_LoginID) + "';"
            + " delete from belrator_aright where etypeid ='" + EscapeSqlLiteral(_LoginID) + "'; delete from belrator_bright where etypeid ='" + EscapeSqlLiteral(_LoginID) + "';"
            + " delete from belrator_pright where etypeid ='" + EscapeSqlLiteral(_LoginID) + "'; delete from belrator_eright where etypeid ='" + EscapeSqlLiteral(_LoginID) + "';"
            + " insert into belrator_sright (etypeid,rightid,rstate) select '" + EscapeSqlLiteral(_LoginID) + "',rightid,rstate from belrator_sright where etypeid='" + EscapeSqlLiteral(FromID) + "';"
            + " insert into belrator_kright (etypeid,rightid,rstate) select '" + EscapeSqlLiteral(_LoginID) + "',rightid,rstate from belrator_kright where etypeid='" + EscapeSqlLiteral(FromID) + "';"
            + " insert into belrator_aright (etypeid,rightid,rstate) select '" + EscapeSqlLiteral(_LoginID) + "',rightid,rstate from belrator_aright where etypeid='" + EscapeSqlLiteral(FromID) + "';"
            + " insert into belrator_bright (etypeid,rightid,rstate) select '" + EscapeSqlLiteral(_LoginID) + "',rightid,rstate from belrator_bright where etypeid='" + EscapeSqlLiteral(FromID) + "';"
            + " insert into belrator_pright (etypeid,rightid,rstate) select '" + EscapeSqlLiteral(_LoginID) + "',rightid,rstate from belrator_pright where etypeid='" + EscapeSqlLiteral(FromID) + "';"
            + " insert into belrator_eright (etypeid,rightid,rstate) select '" + EscapeSqlLiteral(_LoginID) + "',rightid,rstate from belrator_eright where etypeid='" + EscapeSqlLiteral(FromID) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stringBuilder.ToString());
        }

        /// <summary>
        /// 复制价格权限限制
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Same delete-then-copy pattern on Belrator_UserPriceLimit, keyed by loginid. Only
            // pricetype and fullname are carried over.
            stringBuilder.Append(" delete from Belrator_UserPriceLimit where loginid='" + EscapeSqlLiteral(_LoginID) + "'; insert into Belrator_UserPriceLimit (loginid,pricetype,fullname)"
            + " select '" + EscapeSqlLiteral(_LoginID) + "',pricetype,fullname from Belrator_UserPriceLimit where loginid='" + EscapeSqlLiteral(FromID) + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stringBuilder.ToString());
        }
        #endregion

        #region 限制权限组
        /// <summary>
        /// 获取限制权限组设置列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="LimitId"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            // The count uses the same filter as the page query (not deleted, limitvalue 1, this
            // group). The total therefore matches the rows that paging can reach.
            string sql = string.Format("select count(Num) from Belrator_LimitGroupSet where Deleted=0 and limitvalue=1 and LimitId='{0}'", EscapeSqlLiteral(LimitId));
            // The cast expects GetFirstCell to return the boxed int that count() yields in SQL
            // Server.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql);
            // page acts as a row offset, not a page number: rows page+1 to page+pagesize are
            // returned. Example: page 20 and pagesize 10 return Nid 21 to 30.
            string strSql = string.Format(@"select * from (
                                           select ROW_NUMBER()over(order by s.sort)Nid,s.LimitName,s.LimitId,s.Sort,s.LimitType from 
                                           Belrator_LimitGroupSet  s left join 
                                           Belrator_LimitGroup g on s.LimitId=g.Id 
                                           where s.Deleted=0 and s.LimitValue='1' and s.LimitId='{0}'
                                    ) t where Nid between {1} and {2}", EscapeSqlLiteral(LimitId), page + 1, page + pagesize);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        #endregion

        #region 其他基础权限
        /// <summary>
        /// 获取一个树的datatable
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            // The caller supplies the complete query text, which runs as given. Only the first
            // result table is returned.
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }
        /// <summary>
        /// 获取其他权限列表
        ///  采购、销售、费用、出纳、员工
        /// </summary>
        /// <param name="sort"></param>
        /// <param name="DBName"></param>
        /// <param name="count"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="LimitId"></param>
        /// <returns></returns>
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count
            , int pagesize, int page, string LimitId)
        {
            // This count covers every non-deleted row of the sort and group, whatever its
            // LimitValue. GetLimitGroupSet counts only value 1.
            string sqlcount = "select count(*) from  Belrator_LimitGroupSet where Deleted=0 and Sort='" + EscapeSqlLiteral(sort) + "' and LimitId ='" + EscapeSqlLiteral(LimitId) + "'";
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlcount);
            // Rows are numbered with higher LimitValue first, then paged by offset, e.g. page 0
            // and pagesize 15 return Nid 1 to 15. Format argument {3} is LimitId, listed after the
            // two bounds.
            string strSql = string.Format(@" select Nid,LimitName,LimitValue,LimitType,LimitId,Sort from (
                            select ROW_NUMBER()over(order by LimitValue desc)Nid,LimitId,LimitName,LimitValue,LimitType,Sort from Belrator_LimitGroupSet where Deleted=0 and Sort='{0}' and LimitId ='{3}'

                            ) t where Nid between {1}and {2}", EscapeSqlLiteral(sort), page + 1, page + pagesize, EscapeSqlLiteral(LimitId));
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        /// <summary>
        /// 更新其他权限列表
        /// </summary>
        /// <param name="LimitValue"></param>
        /// <param name="LimitId"></param>
        /// <param name="Sort"></param>
        /// <param name="LimitType"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            // Changes a single entry identified by group, sort and type. Returns true only when
            // the update touched at least one row.
            string strSql = string.Format(" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}' and Sort='{2}' and LimitType='{3}'", EscapeSqlLiteral(LimitValue), EscapeSqlLiteral(LimitId), EscapeSqlLiteral(Sort), EscapeSqlLiteral(LimitType));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="LimitValue"></param>
        /// <param name="LimitId"></param>
        /// <param name="LimitType"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            //将字符串转化为'xxx','xxx'字符串
            string LimitTypelist = LimitType.Replace("'", "''").Replace(",", "','");
            //将字符串转化为'xxx','xxx'字符串
            LimitTypelist = "'" + LimitTypelist + "'";
            // LimitTypelist goes in without EscapeSqlLiteral because its quotes were already
            // doubled and wrapped above, e.g. "a,b" becomes IN ('a','b'). Sort is not part of the
            // filter, so matching types change in every sort of the group.
            string strSql = string.Format(" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}'  and LimitType in ({2})", EscapeSqlLiteral(LimitValue), EscapeSqlLiteral(LimitId), LimitTypelist);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        #endregion

        #region 商品权限详情设置

        /// <summary>
        /// 商品权限详情设置
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            // Counts every live group, which is the same set the page query numbers.
            string strcount = @"select count(*) from Belrator_PtypeGroup where Deleted=0";
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strcount);

            // Groups are numbered by xiwamaxtime and paged by offset. Example: page 10 and
            // pagesize 10 return rows 11 to 20.
            string strSql = string.Format(@" select * from (
                                        select ROW_NUMBER()over(order by xiwamaxtime)Nid,* from Belrator_PtypeGroup where  Deleted='0'
                                        ) t where Nid between {0} and  {1}", page + 1, page + pagesize);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }

        /// <summary>
        /// 组的商品设置
        /// </summary>
        /// <param name="PtypeCode"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            // PtypeCode is compared with the PtypeId column, so callers pass the group's id here.
            string strcount = string.Format(@"select count(*) from Belrator_PtypeGroupSet where Deleted=0  and PtypeId='{0}' ", EscapeSqlLiteral(PtypeCode));
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strcount);

            // strcount is reused for the page query. Format argument {2} is the escaped group id,
            // and {0} and {1} are the row bounds.
            strcount = string.Format(@" select * from (
                                        select ROW_NUMBER()over(order by xiwamaxtime)Nid,* from Belrator_PtypeGroupSet where Deleted=0  and PtypeId='{2}'
                                        ) t where Nid between {0} and  {1}", page + 1, page + pagesize, EscapeSqlLiteral(PtypeCode));
            return SQLDBManger.getDbHelper(DBName).Query(strcount).Tables[0];
        }
        
        /// <summary>
        /// 添加权限组之前查询该组号类型名称是否存在
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            // True when any live group already has this code or this name; either clash alone is
            // enough. Deleted groups do not block reuse.
            string sql = "select count(*) from Belrator_PtypeGroup where (PtypeCode ='" + EscapeSqlLiteral(ptypeCode) + "' or PtypeName ='" + EscapeSqlLiteral(ptypeName) + "') and Deleted =0";
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0;
        }

        /// <summary>
        /// 添加权限组
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // Inserts by column position: a new GUID, code, name, Deleted 0, comment and
            // DateTime.Now.ToString(), whose text follows the current culture. No duplicate check
            // happens here; InsertCheckPtypeCode does that on its own.
            string strSql = string.Format(@"Insert into  Belrator_PtypeGroup values(newid(),'{0}','{1}','{2}','{3}','{4}') "
                , EscapeSqlLiteral(ptypeCode), EscapeSqlLiteral(ptypeName), 0, EscapeSqlLiteral(comment), System.DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// 修改之前检查修改后的权限组名称编码是否存在
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            // Same clash test as InsertCheckPtypeCode but leaves out the group's own Id. An edit
            // that keeps its current code or name is therefore not reported as a clash.
            string sql = "select count(*) from Belrator_PtypeGroup where (PtypeCode ='" + EscapeSqlLiteral(ptypeCode) + "' or PtypeName ='" + EscapeSqlLiteral(ptypeName) + "') and Deleted =0 and Id!='" + EscapeSqlLiteral(ptypeId) + "'";
            return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0;
        }

        /// <summary>
        /// 修改权限组
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // Matches by Id only, so a soft-deleted group is updated as well.
            string strSql = string.Format(@" update Belrator_PtypeGroup set ptypeCode='{0}',ptypeName='{1}',comment='{2}' where Id='{3}'"
                , EscapeSqlLiteral(ptypeCode), EscapeSqlLiteral(ptypeName), EscapeSqlLiteral(comment), EscapeSqlLiteral(ptypeId));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        /// <summary>
        /// 删除权限组
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            // Soft delete: the group row and all of its product rows get Deleted=1 in one batch.
            // Nothing is removed from the tables.
            string strSql = "update Belrator_PtypeGroup set Deleted=1 where id='" + EscapeSqlLiteral(ptypeId) + "';";
            strSql += "update Belrator_PtypeGroupSet set Deleted=1 where Ptypeid='" + EscapeSqlLiteral(ptypeId) + "';";
            // True when the batch reports more than zero affected rows.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }

        #endregion

        #region 权限组商品类型设置
        /// <summary>
        /// 向权限组添加所选分类下的商品
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="commodityBtypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            // Each ';'-separated item must contain a comma, and the text before the first comma is
            // the category typeid. An item with no comma, including an empty one after a trailing
            // ';', makes IndexOf return -1 and Substring throw ArgumentOutOfRangeException.
            string[] strpid = commodityBtypeid.Split(';');
            // strupdate becomes a typeId subquery for the cleanup delete. strSql becomes the
            // select that feeds the insert, supplying the group id, '0' for Deleted and the
            // current time formatted by the culture.
            string strupdate = "select typeId from ptype  where";
            string strSql = string.Format("select '{0}',typeId,parid,FullName,'0',Comment,'{1}' from ptype  where ("
                , EscapeSqlLiteral(ptypeid), System.DateTime.Now);
            // Both strings receive the same condition for each item, joined by "or". '00000'
            // selects every leaf (soncount=0), and other ids select leaves whose typeId starts
            // with that id. Example: "00001,x;0000100002,y" yields "typeId like '00001%' and
            // soncount ='0' or typeId like '0000100002%' and soncount='0'".
            for (int i = 0; i < strpid.Length; i++)
            {
                string strtypeid = strpid[i].Substring(0, strpid[i].IndexOf(','));
                if (strtypeid == "00000")
                {
                    strupdate += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                    strSql += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                }
                else if (i == 0)
                {
                    strupdate += string.Format("  typeId like '{0}%'  and soncount ='0'", EscapeSqlLiteral(strtypeid));
                    strSql += string.Format("  typeId like '{0}%'  and soncount ='0'", EscapeSqlLiteral(strtypeid));
                }
                else
                {
                    strupdate += string.Format("  or  typeId like '{0}%' and soncount='0'", EscapeSqlLiteral(strtypeid));
                    strSql += string.Format("  or  typeId like '{0}%' and soncount='0'", EscapeSqlLiteral(strtypeid));
                }
            }
            // Closes the bracketed condition and skips products already live in this group. Adding
            // the same category twice therefore inserts nothing new.
            strSql += string.Format(@" )and typeId not in (
                                select typeid from  Belrator_PtypeGroupSet where PtypeId ='{0}' and deleted='0') ", EscapeSqlLiteral(ptypeid));
            // Hard-deletes this group's soft-deleted rows for the selected products. They can then
            // be inserted fresh instead of lingering as Deleted=1 copies next to the new rows.
            string deletecode = string.Format(@"delete Belrator_PtypeGroupSet where typeid In ({0})
                                          and PtypeId='{1}' and deleted='1'", strupdate, EscapeSqlLiteral(ptypeid));
            string strinsert = string.Format("insert into Belrator_PtypeGroupSet (PtypeId,typeId,parid,fullname,Deleted,Comment,xiwamaxtime){0}", strSql);
            // The cleanup runs before the insert and its result is not used.
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(deletecode);
            // Returns false when no new row was inserted, e.g. when every selected product is
            // already live in the group.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strinsert) > 0;
        }

        /// <summary>
        /// 获取所有未删除的商品权限组
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFastCommodities(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every live product group without paging, in whatever order the database
            // returns them.
            strSql.Append(@"select * from Belrator_PtypeGroup where Deleted=0 ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除详细
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
        {
            // Soft-deletes one product from one group. If that product is added again later,
            // AddPtypeGroupSet hard-deletes this row first.
            string strSql = "update Belrator_PtypeGroupSet set Deleted=1 where PtypeId='" + EscapeSqlLiteral(ptypeId) + "' and typeid='" + EscapeSqlLiteral(typeid) + "'";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
        }
        #endregion

        #region 员工账号权限管理
        /// <summary>
        /// 删除员工账号权限管理列表
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="Num"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DeleteUserRights(string LoginID, int Num, string DBName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Only the Belrator_User row must match both LoginID and Num; every other delete in
            // the batch goes by LoginID alone.
            stringBuilder.Append(" delete from  Belrator_User " +
                " where LoginID='" + EscapeSqlLiteral(LoginID) + "' and num=" + Num + ";");

            stringBuilder.Append(" delete from  Belrator_UserLimit  where TypeID_='"
                + EscapeSqlLiteral(LoginID) + "';");


            stringBuilder.Append(" delete from belrator_userkaoqindata where kaoqinloginid='"
                + EscapeSqlLiteral(LoginID) + "';");

            //删除自动登陆记录
            stringBuilder.Append(" DELETE FROM Belrator_AutoSignSet WHERE Loginid='" + EscapeSqlLiteral(LoginID) + "'");

            stringBuilder.Append(" DELETE FROM belrator_userkaoqindata WHERE Kaoqinloginid='" + EscapeSqlLiteral(LoginID) + "'");

            // The child rows keyed by the parent's NUM are removed before the parent rows. The
            // subquery still needs the parent rows to find them.
            stringBuilder.Append(" DELETE FROM BELRATOR_BTYPECUSLODE WHERE LODEID IN (SELECT NUM FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + EscapeSqlLiteral(LoginID) + "');");
            stringBuilder.Append(" DELETE FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + EscapeSqlLiteral(LoginID) + "';");

            // Same ordering for plan lists: list rows are found through their BILLID in the plan
            // table, so they are deleted before the plans.
            stringBuilder.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN_LIST WHERE BILLID IN (SELECT BILLID FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + EscapeSqlLiteral(LoginID) + "');");
            stringBuilder.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + EscapeSqlLiteral(LoginID) + "';");

            //同步删除权限组的权限
            stringBuilder.Append(" delete from belrator_pright where etypeid='" + EscapeSqlLiteral(LoginID) + "';");
            // The rights tables for this account are cleared, so a later account reusing the id
            // does not inherit its rights.
            stringBuilder.Append(" delete from belrator_aright where etypeid='" + EscapeSqlLiteral(LoginID) + "';");
            stringBuilder.Append(" delete from belrator_bright where etypeid='" + EscapeSqlLiteral(LoginID) + "';");
            stringBuilder.Append(" delete from belrator_sright where etypeid='" + EscapeSqlLiteral(LoginID) + "';");
            stringBuilder.Append(" delete from belrator_kright where etypeid='" + EscapeSqlLiteral(LoginID) + "';");
            stringBuilder.Append(" delete from belrator_eright where etypeid='" + EscapeSqlLiteral(LoginID) + "';");
            stringBuilder.Append(" DELETE FROM BELRATOR_USERKAOQINDATA WHERE KAOQINLOGINID='" + EscapeSqlLiteral(LoginID) + "';");//删除智能考勤中绑定的登录账号
            stringBuilder.Append(" DELETE FROM BELRATOR_AUTOSIGNSET WHERE LOGINID='" + EscapeSqlLiteral(LoginID) + "';");//删除自动登陆记录
            // Removes rows where the account is either LoginID or RightID. This covers the
            // ('00001', LoginID) row that NewOrUpdateUser adds for a new account.
            stringBuilder.Append(" DELETE from Belrator_UserRight   where LoginID='" + EscapeSqlLiteral(LoginID) + "' or RightID='" + EscapeSqlLiteral(LoginID) + "' ;");
            // Returns the helper's result for the whole multi-statement batch.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stringBuilder.ToString());
        }

        /// <summary>
        /// 检查LoginID是否重复
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int RepeatLoginID(string LoginID, string DBName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Counts live accounts with this login id, where 0 means the id is free. Soft-deleted
            // accounts are not counted.
            stringBuilder.Append("select * from Belrator_User where loginid='" + EscapeSqlLiteral(LoginID) + "' and deleted!='1'");
            return SQLDBManger.getDbHelper(DBName).Query(stringBuilder.ToString()).Tables[0].Rows.Count;
        }

        #endregion

        #region 员工账号权限管理 

        /// <summary>
        /// loginsetOrIsStop 之前点击时候传入的参数
        /// LoginID 账号
        /// OperationType 之前判断的参数
        /// DBName 链接数据库
        /// </summary>
        /// <param name="loginsetOrIsStop"></param>
        /// <param name="LoginID"></param>
        /// <param name="OperationType"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID, string OperationType, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // OperationType picks the column: 'OnlineVerification' toggles loginset and
            // 'RevOrStop' toggles IsStop. The flag passed in is the current value and is inverted:
            // "1" writes '0' and any other value writes '1'.
            if (!string.IsNullOrEmpty(OperationType) && OperationType == "OnlineVerification")
            {
                if (loginsetOrIsStop == "1")
                {
                    strSql.Append(" update Belrator_User set loginset='0' where LoginID='" + EscapeSqlLiteral(LoginID) + "';");
                }
                else
                {
                    strSql.Append(" update Belrator_User set loginset='1' where LoginID='" + EscapeSqlLiteral(LoginID) + "';");
                }
            }
            // Only one of the two blocks can run, since OperationType cannot equal both strings at
            // once.
            if (!string.IsNullOrEmpty(OperationType) && OperationType == "RevOrStop")
            {
                if (loginsetOrIsStop == "1")
                {
                    strSql.Append(" update Belrator_User set IsStop='0' where LoginID='" + EscapeSqlLiteral(LoginID) + "';");
                }
                else
                {
                    strSql.Append(" update Belrator_User set IsStop='1' where LoginID='" + EscapeSqlLiteral(LoginID) + "';");
                }
            }
            // For any other OperationType the builder stays empty and empty command text goes to
            // the helper.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());

        }

        /// <summary>
        /// 操作员工账号管理表
        /// </summary>
        /// <param name="OperationType">判断之前新增还是修改</param>
        /// <param name="SysType">账号类型</param>
        /// <param name="LoginID">账号</param>
        /// <param name="LoginName">名称</param>
        /// <param name="PassWord">密码</param>
        /// <param name="empore">传入TypeId，员工姓名</param>
        /// <param name="loginset">在线验证</param>
        /// <param name="Comment">备注</param>
        /// <param name="DBName">连接数据库</param>
        /// <returns></returns>
        public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // empore must look like "typeid,name", and ss[0] and ss[1] are read in both branches.
            // A value with no comma throws IndexOutOfRangeException, and anything after a second
            // comma is ignored.
            string[] ss = empore.Split(',');
            if (!string.IsNullOrEmpty(OperationType) && OperationType == "new")
            {
                // SysType is an int and goes in unquoted. The employee id and name fill both
                // TypeID_/FullName and ETypeID_/EFullName, and xiwamaxtime uses the fixed
                // yyyy-MM-dd HH:mm:ss format.
                stringBuilder.Append(@" Insert Into Belrator_User(SysType,LoginID,LoginName,TypeID_,FullName,PassWord,ETypeID_,EFullName,loginset,xiwamaxtime,Comment)  
                values(" + SysType + ",'" + EscapeSqlLiteral(LoginID) + "','" + EscapeSqlLiteral(LoginName) + "','" + EscapeSqlLiteral(ss[0]) + "','" + EscapeSqlLiteral(ss[1]) + "','" + EscapeSqlLiteral(PassWord) + "','" + EscapeSqlLiteral(ss[0]) + "','" + EscapeSqlLiteral(ss[1]) + "','" + EscapeSqlLiteral(loginset) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + EscapeSqlLiteral(Comment) + "' );");

                // The delete before the insert clears limit rows left under a reused login id. The
                // new account then gets exactly one copy of every Belrator_UserLimitType row.
                stringBuilder.Append(" Delete From Belrator_UserLimit where TypeID_='" + EscapeSqlLiteral(LoginID) + "'; Insert Into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment)" +
                   " Select '" + EscapeSqlLiteral(LoginID) + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_UserLimitType;");

                //加载权限时，左侧树搜索等地方出现最高权限人为登入权限的账号
                stringBuilder.Append(string.Format("insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('00001','" + EscapeSqlLiteral(LoginID) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;"));
            }
            else if (!string.IsNullOrEmpty(OperationType) && OperationType == "update")
            {
                // Every row with this login id is soft-deleted first, then revived with the new
                // values by the next statement. loginset and SysType are not changed when
                // updating.
                stringBuilder.Append(" Update Belrator_User Set Deleted='1' where loginid='" + EscapeSqlLiteral(LoginID) + "';");
                stringBuilder.Append(" Update Belrator_User Set Deleted='0',LoginID='" + EscapeSqlLiteral(LoginID) + "',LoginName='" + EscapeSqlLiteral(LoginName) + "',TypeID_='" + EscapeSqlLiteral(ss[0]) + "',FullName='" + EscapeSqlLiteral(ss[1]) + "',ETypeID_='" + EscapeSqlLiteral(ss[0]) + "',EFullName='" + EscapeSqlLiteral(ss[1]) + "', PassWord='" + EscapeSqlLiteral(PassWord) + "',Comment='" + EscapeSqlLiteral(Comment) + "' where loginid='" + EscapeSqlLiteral(LoginID) + "';");
                stringBuilder.Append(" Update Belrator_UserLimit Set TypeID_='" + EscapeSqlLiteral(LoginID) + "' where TypeID_='" + EscapeSqlLiteral(LoginID) + "';");
                stringBuilder.Append(" UPDATE dbo.Belrator_BRight  SET Etypeid='" + EscapeSqlLiteral(LoginID) + "' where Etypeid='" + EscapeSqlLiteral(LoginID) + "';");
                stringBuilder.Append(" UPDATE dbo.Belrator_KRight  SET Etypeid='" + EscapeSqlLiteral(LoginID) + "' where Etypeid='" + EscapeSqlLiteral(LoginID) + "';");
                stringBuilder.Append(" UPDATE dbo.Belrator_PRight  SET Etypeid='" + EscapeSqlLiteral(LoginID) + "' where Etypeid='" + EscapeSqlLiteral(LoginID) + "';");
                stringBuilder.Append(" UPDATE dbo.Belrator_UserRight  SET LoginID='" + EscapeSqlLiteral(LoginID) + "' where LoginID='00001' and RightID='"
                    + EscapeSqlLiteral(LoginID) + "' ;");
            }
            // Any OperationType other than "new" or "update" sends an empty batch to the helper.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stringBuilder.ToString());
        }
        #endregion
    }
}
