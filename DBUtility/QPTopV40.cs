/*
 * Builds SQL Server statements as text and runs them to read and change user rights, copy rights
 * and limits between logins, page through limit-group and product-group records, and maintain user
 * accounts and auto-sign-in settings. No method keeps state between calls: each one gets its
 * connection from SQLDBManger.getDbHelper(DBName), so every call names its target database. Most
 * methods pass the strings they splice into SQL through EscapeSql first. The three Update*Rights
 * methods instead bind SqlParameter values for the stored procedure Belrator_SetBaseRight, and
 * differ only in the @RightMode letter. The three rights readers share one pattern: unless the
 * user id matches a fixed code, they read the user's RState on RightId '00000' and use it to pick
 * between a fixed state column and a per-row state taken from a left join.
 */
using System;
using System.Text;
using System.Data;
using DBUtility.DBManager;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace DBUtility
{
    namespace WEBEditionName
    {
        public partial class QPTopV40 : BaseWEBEditionName
        {
            /// <summary>
            /// 转义SQL字符串中的单引号
            /// </summary>
            /// <param name="value"></param>
            /// <returns></returns>
            private static string EscapeSql(string value)
            {
                // Doubling each single quote keeps the value inside the quoted SQL literal it is
                // concatenated into, so O'Brien becomes O''Brien. A null input is returned as
                // null, not turned into an empty string.
                return value == null ? null : value.Replace("'", "''");
            }

            /// <summary>
            /// 单位权限设置
            /// </summary>
            /// <param name="typeId">代码</param>
            /// <param name="UserId">账套ID</param>
            /// <param name="aparidd">传入的类型ID</param>
            /// <returns></returns>
            public override DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName)
            {
                // typeId picks which rows of the ATYPE tree are listed. UserId picks whose
                // Belrator_ARight rows supply the SZT state column.
                typeId = EscapeSql(typeId);
                UserId = EscapeSql(UserId);
                string strsql = "";
                string tjsql = "";
                string qxszzd = "";
                string qxszzdbq = "";
                string ssfl = "";
                string ssflbq = "";
                // Traces of the filter: for "" this clause is skipped, and the next two blocks
                // give leveal='1' plus the three typeid prefixes. For "00000" this clause is set
                // and then replaced by the leveal clause. For "00003" it survives, because no
                // inner branch matches that code.
                if (typeId != "")
                {
                    tjsql = " and A.ParId='" + typeId + "'";
                }
                if (typeId == "" || typeId == "00000")
                {
                    tjsql = " and A.leveal='1'  ";
                }
                // Codes of five characters or fewer that match one of the three fixed codes get a
                // fixed ParId clause with typeid prefixes, replacing the ParId clause set above.
                // Longer codes fall to the final else, which sets the same ParId clause again. A
                // null typeId passes the first test, fails these equality tests and throws at
                // typeId.Length.
                if (typeId == "" || typeId == "00000")
                {
                    tjsql += " and (A.typeid like '00001%' or A.typeid like '00002%' or  A.typeid like '00004%' )";
                }
                else if (typeId.Length <= 5)
                {
                    if (typeId == "00001")
                    {
                        tjsql = " and (A.ParId='00001' ) and (A.Typeid like '0000100003%' or  A.Typeid like '0000100004%' )  ";
                    }
                    else if (typeId == "00002")
                    {
                        tjsql = " and ( A.ParId='00002') and  A.Typeid like '0000290000%'";
                    }
                    else if (typeId == "00004")
                    {
                        tjsql = " and ( A.ParId='00004' ) and A.Typeid like '0000400003%'  ";
                    }
                }
                else
                {
                    tjsql = " and A.ParId='" + typeId + "' ";
                }
                // These column expressions are reused by every SELECT below, each followed by its
                // alias. Changing one changes all four query shapes at once.
                qxszzd = "A.typeid  ";
                qxszzdbq = "A.sonnum ";
                ssfl = "fullname ";
                ssflbq = "usercode"; //usercode
                // For this fixed user id no RState lookup is made and every row gets SZT '2'. No
                // column of the joined rights table is selected, so DISTINCT folds together the
                // copies the join makes when several rights rows match one type.
                if (UserId == "00000")
                {
                    strsql = "select  distinct " + qxszzdbq + "  ASonnum,parid," + ssflbq + " Ausercode," + qxszzd + " AtypeId," + ssfl + "  AfullName, SZT='2'  from ATYPE A left join Belrator_ARight T on T.RightID=" + qxszzd + " and   t.etypeid='" + UserId + "' where A.deleted!='1' " + tjsql;
                }
                else
                {
                    // sqltoname reads column 0 of this lookup. Its text chooses the query: "2"
                    // gives SZT '2' on every row, "0" gives an empty SZT on every row, and any
                    // other value falls to the per-row join.
                    string sql_qx = "Select RState From Belrator_ARight where etypeid='" + UserId + "' and RightId='00000'";
                    string ss = SQLDBManger.getDbHelper(DBName).sqltoname(sql_qx, 0);
                    if (ss == "2")
                    {
                        strsql = "select " + qxszzdbq + "  ASonnum,parid," + ssflbq + "  Ausercode," + qxszzd + " AtypeId," + ssfl + "  AfullName,SZT='2' from ATYPE A where A.deleted!='1' " + tjsql + "";
                    }
                    else if (ss == "0")
                    {
                        strsql = "select " + qxszzdbq + "  ASonnum,parid," + ssflbq + "  Ausercode," + qxszzd + " AtypeId," + ssfl + "   AfullName,SZT='' from ATYPe A where A.deleted!='1' " + tjsql + "";
                    }
                    else
                    {
                        // Each type row takes the RState of this user's Belrator_ARight row whose
                        // RightID equals the typeid. Types with no such row still appear, with a
                        // null SZT.
                        strsql = "select " + qxszzdbq + "  ASonnum,parid," + ssflbq + "  as Ausercode," + qxszzd + " AtypeId," + ssfl + "  AfullName,T.RState SZT  from ATYPE A left join Belrator_ARight T on T.RightID=" + qxszzd + " and   t.etypeid='" + UserId + "' where A.deleted!='1' " + tjsql + "";
                    }
                }
                // Only the first result table of the query is returned.
                return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
            }

            /// <summary>
            /// 单位权限操作
            /// </summary>
            /// <param name="EditionName"></param>
            /// <param name="AtypeId"></param>
            /// <param name="PZT"></param>
            /// <param name="UserId"></param>
            /// <returns></returns>
            public override int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
            {
                // "A" is sent as @RightMode. UpdateWLTStaffMemberRights sends "E" and
                // UpdateWLTBranchRights sends "S" to the same procedure, with the same other
                // parameters.
                string strsql = "A";
                SqlParameter[] parameters ={
                           new SqlParameter("@RightMode", strsql),
                           new SqlParameter("@ETypeID",UserId),
                           new SqlParameter("@szTypeID",AtypeId),
                           new SqlParameter("@RState",PZT),
                           new SqlParameter("@EditionName",EditionName),
                          
                          };
                // Values are bound as parameters, not concatenated, so they skip EscapeSql. The
                // int result is 1 when IsRunProcedure reports true and 0 otherwise.
                if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters))
                {
                    return 1;
                }
                return 0;
            }

            /// <summary>
            /// 员工权限设置
            /// </summary>
            /// <param name="ParId">代码</param>
            /// <param name="UserId">账套ID</param>
            /// <returns></returns>
            public override DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
            {
                // ParId chooses the EMPLOYEE rows to list. UserId chooses whose Belrator_ERight
                // rows supply PZT.
                ParId = EscapeSql(ParId);
                UserId = EscapeSql(UserId);
                string strsql = "";
                string qxszzd = "";
                string qxszzdbq = "";
                string ssfl = " ";
                string ssflbq = "";
                string append = string.Empty;
                // With a ParId only the children of that parent are listed, for example "  AND
                // PARID='00012'". With a null or empty ParId the filter becomes soncount!=0 plus
                // the fullname literal added below, so only rows that have children and carry that
                // exact name are returned.
                if (!string.IsNullOrEmpty(ParId))
                {
                    append = "  AND PARID='" + ParId + "'";
                }
                else
                {
                    append = "  AND  soncount!=0 ";
                }
                if (string.IsNullOrEmpty(ParId))
                {
                    append += "  AND   fullname='超级用户' ";
                }
                // PCode and Ptypeid are both P.typeid under two aliases, and rows are sorted by
                // usercode in every branch.
                qxszzd = "P.typeid  ";
                qxszzdbq = "P.sonnum ";
                ssfl = "fullname ";
                ssflbq = "usercode";
                // For this fixed user id the RState lookup is skipped and every row gets PZT '2'.
                if (UserId == "00001")
                {
                    strsql = "select " + qxszzdbq + " Psonnum," + ssflbq + " Pusercode," + qxszzd + " PCode," + ssfl + " Pfullname, PZT='2',p.parid  ,p.typeid as Ptypeid from EMPLOYEE P left join Belrator_ERight T on T.RightID=" + qxszzd + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + append + " order by " + ssflbq + "";
                }
                else
                {
                    // Same three-way choice as in GetWLTBankRights, but read from Belrator_ERight:
                    // "2" gives PZT '2' on every row, "0" gives an empty PZT, and any other value
                    // takes each employee's own RState.
                    string sql_qx = "Select RState From Belrator_ERight where etypeid='" + UserId + "' and RightId='00000'";
                    string ss = SQLDBManger.getDbHelper(DBName).sqltoname(sql_qx, 0);
                    if (ss == "2")
                    {
                        strsql = "select " + qxszzdbq + " Psonnum," + ssflbq + " Pusercode," + qxszzd + " PCode," + ssfl + " Pfullname,PZT='2',p.parid  ,p.typeid as Ptypeid from EMPLOYEE P where p.deleted!='1' " + append + " order by " + ssflbq + "";
                    }
                    else if (ss == "0")
                    {
                        strsql = "select " + qxszzdbq + " Psonnum," + ssflbq + " Pusercode," + qxszzd + " PCode," + ssfl + " Pfullname,PZT='',p.parid  ,p.typeid as Ptypeid from EMPLOYEE P where p.deleted!='1' " + append + " order by " + ssflbq + "";
                    }
                    else
                    {
                        // Employees without a matching Belrator_ERight row for this user still
                        // appear, with a null PZT.
                        strsql = "select " + qxszzdbq + " Psonnum," + ssflbq + " Pusercode," + qxszzd + " PCode," + ssfl + " Pfullname,T.RState PZT,p.parid  ,p.typeid as Ptypeid from EMPLOYEE P left join Belrator_ERight T on T.RightID=" + qxszzd + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + append + " order by " + ssflbq + "";
                    }
                }
                return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
            }

            /// <summary>
            /// 员工权限操作
            /// </summary>
            /// <param name="EditionName">版本名称</param>
            /// <param name="AtypeId"></param>
            /// <param name="PZT"></param>
            /// <param name="UserId"></param>
            /// <returns></returns>
            public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
            {
                // Sends mode "E" to the shared procedure and returns 1 on success, 0 otherwise.
                string strsql = "E";
                SqlParameter[] parameters ={
                           new SqlParameter("@RightMode", strsql),
                           new SqlParameter("@ETypeID",UserId),
                           new SqlParameter("@szTypeID",AtypeId),
                           new SqlParameter("@RState",PZT),
                           new SqlParameter("@EditionName",EditionName),
                          
                          };
                if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters))
                {
                    return 1;
                }
                return 0;
            }


            /// <summary>
            /// 部门信息
            /// </summary>
            /// <param name="sqlWhere">条件</param>
            /// <param name="order">排序</param>
            /// <param name="DBName">数据库名</param>
            /// <returns></returns>
            public override DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName)
            {
                // ParId chooses the Stype rows to list. UserId chooses whose Belrator_SRight rows
                // supply PZT.
                ParId = EscapeSql(ParId);
                UserId = EscapeSql(UserId);
                string strsql = "";
                string tjsql = "";
                string qxszzd = "";
                string qxszzdbq = "";
                string ssfl = "";
                string ssflbq = "";
                // An empty ParId selects leveal='0' rows. A null ParId passes the first test,
                // fails the second and ends as " and p.ParId=''", because null concatenates as
                // empty text.
                if (ParId != "")
                {
                    tjsql = " and p.ParId='" + ParId + "'";
                }
                if (ParId == "")
                {
                    tjsql = " and p.leveal='0' ";
                }
                qxszzd = "P.typeid  ";
                qxszzdbq = "P.sonnum ";
                ssfl = "fullname ";
                ssflbq = "usercode";
                // For this fixed user id every row gets PZT '2' without a lookup. The assembled
                // text is itself the format string, so a brace in ParId or UserId makes
                // string.Format throw FormatException.
                if (UserId == "00001")
                {
                    strsql = string.Format("select  P.typeid , parid," + qxszzdbq + " Psonnum," + ssflbq + " Pusercode," + qxszzd + " PCode," + qxszzd + " Ptypeid, " + ssfl + " Pfullname, PZT='2' from Stype P left join Belrator_SRight T on T.RightID=" + qxszzd + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + tjsql + "");
                }
                else
                {

                    // The RState of RightId '00000' in Belrator_SRight picks the branch: "2" gives
                    // PZT '2' on every row, "0" gives an empty PZT, and any other value takes the
                    // per-row state.
                    string sql_qx = "Select RState From Belrator_SRight where etypeid='" + UserId + "' and RightId='00000'";
                    string ss = SQLDBManger.getDbHelper(DBName).sqltoname(sql_qx, 0);
                    if (ss == "2")
                    {
                        strsql = string.Format("select  P.typeid , parid, " + qxszzd + " Ptypeid, " + qxszzdbq + " Psonnum," + ssflbq + " Pusercode," + qxszzd + " PCode," + ssfl + " Pfullname,PZT='2' from Stype P where p.deleted!='1' " + tjsql + "");
                    }
                    else if (ss == "0")
                    {
                        strsql = string.Format("select  P.typeid , parid, " + qxszzd + " Ptypeid, " + qxszzdbq + " Psonnum," + ssflbq + " Pusercode," + qxszzd + " PCode," + ssfl + " Pfullname,PZT='' from Stype P where p.deleted!='1' " + tjsql + "");
                    }
                    else
                    {
                        // Departments with no Belrator_SRight row for this user still appear, with
                        // a null PZT.
                        strsql = string.Format("select  P.typeid , parid, " + qxszzd + " Ptypeid, " + qxszzdbq + " Psonnum," + ssflbq + " Pusercode," + qxszzd + " PCode," + ssfl + " Pfullname,T.RState PZT from Stype P left join Belrator_SRight T on T.RightID=" + qxszzd + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + tjsql + "");
                    }
                }

                return SQLDBManger.getDbHelper(DBName).Query(strsql).Tables[0];
            }



            /// <summary>
            /// 部门操作
            /// </summary>
            /// <param name="EditionName">版本名称</param>
            /// <param name="PCode"></param>
            /// <param name="PZT"></param>
            /// <param name="UserId"></param>
            /// <returns></returns>
            public override int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
            {
                // Sends mode "S" to Belrator_SetBaseRight with the department code as @szTypeID.
                // Returns 1 on success, 0 otherwise.
                string strsql = "S";
                SqlParameter[] parameters ={
                           new SqlParameter("@RightMode", strsql),
                           new SqlParameter("@ETypeID",UserId),
                           new SqlParameter("@szTypeID",PCode),
                           new SqlParameter("@RState",PZT),
                            new SqlParameter("@EditionName",EditionName),
                           
                          };
                if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", parameters))
                {
                    return 1;
                }
                return 0;
            }

            /// <summary>
            /// 复制权限账户
            /// </summary>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override DataTable GetWLTCopyRightsList(string where,string DBName)
            {
                StringBuilder sqlstr = new StringBuilder();
                // Belrator_User rows are joined to LoginUser through TypeID_ and then to Employee,
                // to show the linked employee's name. The where fragment is inserted right after
                // the fixed filters and before ORDER BY, so it must be empty or begin with a
                // connector such as "and".
                sqlstr.Append("Select  A.Num,A.SysType,A.LoginID,A.LoginName,b.etypeid TypeID_,C.FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment "
                            + "From Belrator_User A  left join  LoginUser B on  A.TypeID_=B.ETypeID left join Employee C on  C.TypeID=B.ETypeID "
                            + "where SysType<>'8' and a.deleted!='1' " + where + " order by A.Num");
                return SQLDBManger.getDbHelper(DBName).Query(sqlstr.ToString()).Tables[0];
            }

            /// <summary>
            /// 权限复制操作
            /// </summary>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override int DeleteWLTRights(string _LoginID, string FromID, string DBName)
            {
                _LoginID = EscapeSql(_LoginID);
                FromID = EscapeSql(FromID);
                StringBuilder sqlstr = new StringBuilder();
                // Removing the target's rows first keeps the insert from stacking a second copy on
                // earlier limits. If _LoginID equals FromID, the delete empties the source before
                // the insert reads it, so nothing is copied back.
                sqlstr.Append("delete from Belrator_UserLimit where TypeID_ ='" + _LoginID + "';");
                sqlstr.Append("insert into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5)  "
                                +"select '"+_LoginID+"',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from Belrator_UserLimit WHERE TypeID_='" + FromID + "'");
                             
                // Returns whatever ExcueNoQuery reports for the whole two-statement batch.
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr.ToString());
            }

            /// <summary>
            /// 权限复制操作
            /// </summary>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override int CopyWLTBasicRights(string _LoginID, string FromID, string DBName)
            {
                _LoginID = EscapeSql(_LoginID);
                FromID = EscapeSql(FromID);
                StringBuilder sqlstr = new StringBuilder();
                // The same delete-then-insert copy is run on all six rights tables (s, k, a, b, p,
                // e) in one batch. Only etypeid, rightid and rstate are carried across. As in
                // DeleteWLTRights, copying a login onto itself leaves all six tables empty for
                // that login.
                sqlstr.Append(" delete from belrator_sright where etypeid ='" + _LoginID + "'; delete from belrator_kright where etypeid ='" + _LoginID + "';"
                            + " delete from belrator_aright where etypeid ='" + _LoginID + "'; delete from belrator_bright where etypeid ='" + _LoginID + "';"
                            + " delete from belrator_pright where etypeid ='" + _LoginID + "'; delete from belrator_eright where etypeid ='" + _LoginID + "';"
                            + " insert into belrator_sright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_sright where etypeid='" + FromID + "';"
                            + " insert into belrator_kright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_kright where etypeid='" + FromID + "';"
                            + " insert into belrator_aright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_aright where etypeid='" + FromID + "';"
                            + " insert into belrator_bright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_bright where etypeid='" + FromID + "';"
                            + " insert into belrator_pright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_pright where etypeid='" + FromID + "';"
                            + " insert into belrator_eright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_eright where etypeid='" + FromID + "';"
                            );

                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr.ToString());
            }

            /// <summary>
            /// 权限复制操作
            /// </summary>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
            {
                _LoginID = EscapeSql(_LoginID);
                FromID = EscapeSql(FromID);
                StringBuilder sqlstr = new StringBuilder();
                // Replaces the target login's price-type rows with copies of FromID's rows, keyed
                // by loginid, using the same delete-then-insert order.
                sqlstr.Append(" delete from Belrator_UserPriceLimit where loginid='" + _LoginID + "'; insert into Belrator_UserPriceLimit (loginid,pricetype,fullname) select '" + _LoginID + "',pricetype,fullname" +
                              " from Belrator_UserPriceLimit where loginid='" + FromID + "';"

                );

                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr.ToString());
            }

            /// <summary>
            /// 权限组设置查询
            /// </summary>
            /// <param name="pagesize">每页个数</param>
            /// <param name="page">当前页码</param>
            /// <param name="LimitId">sort排序</param>
            /// <param name="count">记录条数</param>
            /// <param name="DBName">数据库名称</param>
            /// <returns></returns>
            public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
            {
                LimitId = EscapeSql(LimitId);
                // count is filled through ref with the number of active rows where limitvalue is 1
                // for this LimitId.
                string strsql = string.Format("select count(Num) from Belrator_LimitGroupSet where Deleted=0 and limitvalue=1 and LimitId='{0}'", LimitId);
                count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strsql);
                // page is used as a row offset, not a page number. page=0 with pagesize=10 returns
                // Nid 1 to 10, and page=10 returns Nid 11 to 20. Rows are numbered in Sort order.
                string strSql = string.Format(@"select * from (
                                           select ROW_NUMBER()over(order by s.sort)Nid,s.LimitName,s.LimitId,s.Sort,s.LimitType from 
                                           Belrator_LimitGroupSet  s left join 
                                           Belrator_LimitGroup g on s.LimitId=g.Id 
                                           where s.LimitValue='1' and s.LimitId='{0}'
                                    ) t where Nid between {1} and {2}", LimitId, page + 1, page + pagesize);
                return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            }

            /// <summary>
            /// 得到LIMIT的树形菜单表
            /// </summary>
            /// <param name="DBName"></param>
            /// <param name="sql"></param>
            /// <returns></returns>
            public override DataTable GetTreeTabel(string DBName, string sql)
            {
                // Runs the caller's SQL text as given and returns its first result table.
                return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
            }


            /// <summary>
            /// 查询
            /// </summary>
            /// <param name="sort"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
            {
                sort = EscapeSql(sort);
                LimitId = EscapeSql(LimitId);
                // The count uses the same Deleted, Sort and LimitId filters as the page query
                // below, so count is the total number of rows that can be paged.
                string sql = "select count(*) from  Belrator_LimitGroupSet where Deleted=0 and Sort='" + sort + "' and LimitId ='" + LimitId + "'";
                count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(sql);
                // Rows are numbered by LimitValue descending, so rows with the higher value come
                // first. Paging treats page as a row offset, as in GetLimitGroupSet. Format slot
                // {3} is LimitId.
                string strSql = string.Format(@" select Nid,LimitName,LimitValue,LimitType,LimitId,Sort from (
                            select ROW_NUMBER()over(order by LimitValue desc)Nid,LimitId,LimitName,LimitValue,LimitType,Sort from Belrator_LimitGroupSet where Deleted=0 and Sort='{0}' and LimitId ='{3}'

                            ) t where Nid between {1}and {2}", sort, page + 1, page + pagesize, LimitId);
                return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            }


            /// <summary>
            /// 更新
            /// </summary>
            /// <param name="LimitValue"></param>
            /// <param name="LimitType"></param>
            /// <param name="Sort"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
            {
                // Returns true only when at least one row matches all four keys: LimitId, Sort,
                // LimitType and the new LimitValue's target row.
                string sql = string.Format(@" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}' and Sort='{2}' and LimitType='{3}'", EscapeSql(LimitValue), EscapeSql(LimitId), EscapeSql(Sort), EscapeSql(LimitType));
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }


            /// <summary>
            /// 批量更新 记录
            /// </summary>
            /// <param name="LimitValue"></param>
            /// <param name="LimitType"></param>
            /// <param name="LimitId"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
            {
                // A comma-separated LimitType becomes a quoted IN list: "a,b" gives 'a','b', and
                // "a, b" keeps the space, giving 'a',' b'. Escaping happens before the split, so
                // quotes inside items are already doubled. A null LimitType throws at Replace.
                string Lt = EscapeSql(LimitType).Replace(",", "','");
                Lt = "'" + Lt + "'";
                string sql = string.Format(@" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}'  and LimitType in ({2})", EscapeSql(LimitValue), EscapeSql(LimitId), Lt);
                // Returns true when any row was updated.
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
            }



            /// <summary>
            /// 分页查询群组信息
            /// </summary>
            /// <param name="pagesize"></param>
            /// <param name="page"></param>
            /// <param name="count"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
            {
                // Only active groups are counted, and the page query uses the same filter.
                string countsql = "select count(*) from Belrator_PtypeGroup where Deleted=0";
                count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(countsql);

                // Rows are numbered by xiwamaxtime, and each returned row carries Nid before all
                // group columns. page is a row offset, so page + 1 is the first Nid.
                string strSql = string.Format(@" select * from (
                                        select ROW_NUMBER()over(order by xiwamaxtime)Nid,* from Belrator_PtypeGroup where  Deleted='0'
                                        ) t where Nid between {0} and  {1}", page + 1, page + pagesize);

                return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
            }

            /// <summary>
            /// 分页查询群组信息
            /// </summary>
            /// <param name="pagesize"></param>
            /// <param name="page"></param>
            /// <param name="count"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
            {
                PtypeCode = EscapeSql(PtypeCode);

                // Only set rows whose product still exists and is not deleted are counted. The
                // inner join with ptype is repeated in the page query so the count and the pages
                // agree.
                string countsql = string.Format(@"select count(*) from Belrator_PtypeGroupSet  a, ptype p WHERE a.typeId=p.typeId AND p.deleted=0 AND  a.Deleted=0  and a.PtypeId='{0}' ", PtypeCode);
                count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(countsql);

                // Format slots {0} and {1} are the Nid bounds and {2} is the group code, which is
                // matched against a.PtypeId.
                string strSql = string.Format(@" select * from (
                                        select ROW_NUMBER()over(order by xiwamaxtime)Nid,a.* from Belrator_PtypeGroupSet a, ptype p WHERE a.typeId=p.typeId AND p.deleted=0 AND  a.Deleted=0  AND a.PtypeId='{2}'
                                        ) t where Nid between {0} and  {1}", page + 1, page + pagesize, PtypeCode);

                return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];


            }
            public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
            {
                // Returns true when any active group already uses this code or this name; a match
                // on either field counts as a duplicate.
                string strSql = "select count(*) from Belrator_PtypeGroup where (PtypeCode ='" + EscapeSql(ptypeCode) + "' or PtypeName ='" + EscapeSql(ptypeName) + "') and Deleted =0";
                return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql) > 0;
            }
            /// <summary>
            /// 添加商品群记录
            /// </summary>
            /// <param name="ptypeCode"></param>
            /// <param name="ptypeName"></param>
            /// <param name="comment"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
            {
                // The insert has no column list, so the six values must follow the table's column
                // order: a new GUID, code, name, 0, comment, then the current time. That time is
                // written with DateTime.ToString(), so its text follows the current culture.
                string strSql = string.Format("Insert into  Belrator_PtypeGroup values(newid(),'{0}','{1}','{2}','{3}','{4}') ", EscapeSql(ptypeCode), EscapeSql(ptypeName), 0, EscapeSql(comment), DateTime.Now.ToString());
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
            }


            /// <summary>
            /// 验证编码名称是否重复
            /// </summary>
            /// <param name="ptypeId"></param>
            /// <param name="ptypeCode"></param>
            /// <param name="ptypeName"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
            {
                // Same duplicate test as InsertCheckPtypeCode, except the row with this Id is left
                // out, so a group keeping its own code or name is not reported as a conflict.
                string strSql = "select count(*) from Belrator_PtypeGroup where (PtypeCode ='" + EscapeSql(ptypeCode) + "' or PtypeName ='" + EscapeSql(ptypeName) + "') and Deleted =0 and Id!='" + EscapeSql(ptypeId) + "'";
                return (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql) > 0;
            }

            public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
            {
                // Updates the group with this Id whatever its Deleted flag, and returns true when
                // a row changed.
                string strSql = string.Format(@" update Belrator_PtypeGroup set ptypeCode='{0}',ptypeName='{1}',comment='{2}' where Id='{3}'", EscapeSql(ptypeCode), EscapeSql(ptypeName), EscapeSql(comment), EscapeSql(ptypeId));
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
            }

            public override bool DelPtypeGroup(string ptypeId, string DBName)
            {
                ptypeId = EscapeSql(ptypeId);
                // Soft-deletes the group and all of its set rows in one batch. Returns true when
                // ExcueNoQuery reports a positive count for the batch.
                string sqlstrBelrator_PtypeGroup = "update Belrator_PtypeGroup set Deleted=1 where id='" + ptypeId + "';";
                sqlstrBelrator_PtypeGroup += "update Belrator_PtypeGroupSet set Deleted=1 where Ptypeid='" + ptypeId + "';";
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstrBelrator_PtypeGroup) > 0;
            }


            public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
            {
                ptypeid = EscapeSql(ptypeid);
                commodityBtypeid = EscapeSql(commodityBtypeid);
                // commodityBtypeid is a ';'-separated list whose items each contain a comma, and
                // only the text before the first comma is used as a typeId prefix. An item with no
                // comma, including the empty item after a trailing ';', makes Substring(0, -1)
                // throw. A null input throws at Split.
                string[] value = commodityBtypeid.Split(';');
                string typeIdsql = "select typeId from ptype  where deleted=0 and (";
                // typeIdsql picks matching leaf products. strSql selects, in the insert's column
                // order, the group id, typeId, parid, FullName, a Deleted value of '0', the
                // product Comment and the current time.
                string strSql = string.Format("select '{0}',typeId,parid,FullName,'0',Comment,'{1}' from ptype  where deleted=0 and (", ptypeid, DateTime.Now);
                string selectsqlstr,
                       insertsqlstr;
                for (int i = 0; i < value.Length; i++)
                {
                    // Example: "00012,x;00034,y" yields "typeId like '00012%'  and soncount ='0'
                    // or  typeId like '00034%' and soncount='0'". AND binds tighter than OR, so
                    // each prefix stays paired with its leaf test. The item "00000" adds only
                    // "soncount =0", which matches every leaf.
                    string strtypeid = value[i].Substring(0, value[i].IndexOf(','));
                    if (strtypeid == "00000")
                    {
                        typeIdsql += (i == 0 ? "" : "  or") + string.Format("  soncount ={0}", 0);
                        strSql += (i == 0 ? "" : "  or") + string.Format("  soncount ={0}", 0);
                    }
                    else
                    {
                        if (i == 0)
                        {
                            typeIdsql += string.Format("  typeId like '{0}%'  and soncount ='0'", strtypeid);
                            strSql += string.Format("  typeId like '{0}%'  and soncount ='0'", strtypeid);
                        }
                        else
                        {
                            typeIdsql += string.Format("  or  typeId like '{0}%' and soncount='0'", strtypeid);
                            strSql += string.Format("  or  typeId like '{0}%' and soncount='0'", strtypeid);
                        }
                    }
                }
                // Closes the parenthesis opened in strSql. Products already active in this group
                // are left out, so adding them again does not create duplicates.
                strSql += string.Format(" )and typeId not in (select typeid from  Belrator_PtypeGroupSet where PtypeId ='{0}' and deleted='0')", ptypeid);
                // Despite its name, this is a delete. It removes this group's soft-deleted rows
                // for the selected products, so those products are inserted again as fresh rows.
                // The extra ')' closes typeIdsql's open parenthesis before the IN list closes.
                selectsqlstr = string.Format(@"delete Belrator_PtypeGroupSet where typeid IN ({0}))
                                          and PtypeId='{1}' and deleted='1'", typeIdsql, ptypeid);
                insertsqlstr = string.Format("insert into Belrator_PtypeGroupSet (PtypeId,typeId,parid,fullname,Deleted,Comment,xiwamaxtime){0}", strSql);
                //先删除  后添加
                SQLDBManger.getDbHelper(DBName).ExcueNoQuery(selectsqlstr);
                // The result reflects only the insert. It is false when every selected product is
                // already active in the group.
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(insertsqlstr) > 0;
            }

            public override DataTable GetFastCommodities(string DBName)
            {
                StringBuilder sqlstr = new StringBuilder();
                // Returns every active group, without paging.
                sqlstr.Append("select * from Belrator_PtypeGroup where Deleted=0 ");

                return SQLDBManger.getDbHelper(DBName).Query(sqlstr.ToString()).Tables[0];
            }


            /// <summary>
            /// 删除群组记录
            /// </summary>
            /// <param name="ptypeId"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
            {
                // Soft-deletes one product from one group. The text is a format string with no
                // arguments, so a brace in either id makes string.Format throw.
                string strSql = string.Format(@"update Belrator_PtypeGroupSet set Deleted=1 where PtypeId='" + EscapeSql(ptypeId) + "' and typeid='" + EscapeSql(typeid) + "'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0;
            }

            /// <summary>
            /// 删除收藏夹条目
            /// </summary>
            /// <param name="nub"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override int DelCollection(string nub, string DBName)
            {
                StringBuilder sqlstr = new StringBuilder();
                // This is a hard delete of the favourites row with this nub.
                sqlstr.Append("delete from Belrator_PtypeCollection where nub='" + EscapeSql(nub) + "'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlstr.ToString());
            }

            /// <summary>
            /// 删除用户权限表示
            /// </summary>
            /// <param name="LoginID"></param>
            /// <param name="Num"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override int DeleteUserRights(string LoginID, int Num, string DBName)
            {
                LoginID = EscapeSql(LoginID);
                StringBuilder stb = new StringBuilder();
                // Removes the account and every row keyed to this LoginID. The child tables
                // BELRATOR_BTYPECUSLODE and BELRATOR_EMBAICUSPLAN_LIST are cleared before their
                // parent tables because their subqueries find rows through the parents. Deleting a
                // parent first would leave those children unmatched.
                stb.Append(" delete from  Belrator_User  where LoginID='" + LoginID + "' ;");
                stb.Append(" delete from  Belrator_UserLimit  where TypeID_='" + LoginID + "';");
                stb.Append(" delete from belrator_userkaoqindata where kaoqinloginid='" + LoginID + "';");
                stb.Append(" DELETE FROM Belrator_AutoSignSet WHERE Loginid='" + LoginID + "'");
                stb.Append(" DELETE FROM belrator_userkaoqindata WHERE Kaoqinloginid='" + LoginID + "'");
                stb.Append(" DELETE FROM BELRATOR_BTYPECUSLODE WHERE LODEID IN (SELECT NUM FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + LoginID + "');");
                stb.Append(" DELETE FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + LoginID + "';");
                stb.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN_LIST WHERE BILLID IN (SELECT BILLID FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + LoginID + "');");
                stb.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + LoginID + "';");
                stb.Append(" delete from belrator_pright where etypeid='" + LoginID + "';");
                stb.Append(" delete from belrator_aright where etypeid='" + LoginID + "';");
                stb.Append(" delete from belrator_bright where etypeid='" + LoginID + "';");
                stb.Append(" delete from belrator_sright where etypeid='" + LoginID + "';");
                stb.Append(" delete from belrator_kright where etypeid='" + LoginID + "';");
                stb.Append(" delete from belrator_eright where etypeid='" + LoginID + "';");
                stb.Append(" DELETE FROM BELRATOR_USERKAOQINDATA WHERE KAOQINLOGINID='"+LoginID+"';");
                stb.Append(" DELETE FROM BELRATOR_AUTOSIGNSET WHERE LOGINID='"+LoginID+"';");
                // Belrator_UserRight rows are removed whether the login appears as LoginID or as
                // RightID.
                stb.Append(" DELETE from Belrator_UserRight   where LoginID='" + LoginID + "' or RightID='" + LoginID + "' ;");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stb.ToString());
            }

            /// <summary>
            /// 用户新增时验证是否账户重复
            /// </summary>
            /// <param name="LoginID"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override int RepeatLoginID(string LoginID, string DBName)
            {
                StringBuilder stb = new StringBuilder();
                // The result is the number of active accounts with this LoginID, so 0 means the id
                // is free.
                stb.Append("select * from Belrator_User where loginid='" + EscapeSql(LoginID) + "' and deleted!='1'");
                return SQLDBManger.getDbHelper(DBName).Query(stb.ToString()).Tables[0].Rows.Count;

            }

            /// <summary>
            /// 在线验证，撤销停用操作
            /// </summary>
            /// <param name="LoginID"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID, string OperationType, string DBName)
            {
                LoginID = EscapeSql(LoginID);
                StringBuilder stb = new StringBuilder();
                // The current value is passed in, and the opposite is written. "1" writes loginset
                // '0', and any other value writes '1'.
                if (!string.IsNullOrEmpty(OperationType) && OperationType == "OnlineVerification")
                {
                    if (loginsetOrIsStop=="1") //在线
                    {
                        stb.Append(" update Belrator_User set loginset='0' where LoginID='" + LoginID + "';");
                    }
                    else  //非在线
                    {
                        stb.Append(" update Belrator_User set loginset='1' where LoginID='" + LoginID + "';");
                    }
                }
                // Same flip for IsStop: "1" writes '0', and anything else writes '1'. An
                // OperationType matching neither name leaves the batch empty before it is passed
                // to ExcueNoQuery.
                if (!string.IsNullOrEmpty(OperationType) && OperationType == "RevOrStop")
                {
                    if (loginsetOrIsStop == "1") //停用
                    {
                        stb.Append(" update Belrator_User set IsStop='0' where LoginID='" + LoginID + "';");
                    }
                    else //撤销停用
                    {
                        stb.Append(" update Belrator_User set IsStop='1' where LoginID='" + LoginID + "';");
                    }
                }
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stb.ToString());
            }

            /// <summary>
            /// 新建，修改账户信息
            /// </summary>
            /// <param name="LoginID"></param>
            /// <param name="LoginName"></param>
            /// <param name="PassWord"></param>
            /// <param name="DBName"></param>
            /// <returns></returns>
            public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName)
            {
                LoginID = EscapeSql(LoginID);
                LoginName = EscapeSql(LoginName);
                PassWord = EscapeSql(PassWord);
                empore = EscapeSql(empore);
                loginset = EscapeSql(loginset);
                Comment = EscapeSql(Comment);
                StringBuilder stb = new StringBuilder();
                // empore is expected as "id,name". Part 0 fills TypeID_ and ETypeID_, and part 1
                // fills FullName and EFullName. Without a comma, _eamore[1] throws
                // IndexOutOfRangeException, and a null empore throws at Split.
                string[] _eamore = empore.Split(',');
                if (!string.IsNullOrEmpty(OperationType) && OperationType == "new") //添加新账户
                {
                    // Creates the account, with xiwamaxtime written as yyyy-MM-dd HH:mm:ss.
                    stb.Append(" Insert Into Belrator_User(SysType,LoginID,LoginName,TypeID_,FullName,PassWord,ETypeID_,EFullName,loginset,xiwamaxtime,Comment)  \r\n                values("+SysType+",'"+LoginID+"','"+LoginName+"','"+_eamore[0]+"','"+_eamore[1]+"','"+PassWord+"','"+_eamore[0]+"','"+_eamore[1]+"','"+loginset+"','"+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+"','"+Comment+"' );");
                    // Seeds the new login's limits by copying every row of Belrator_UserLimitType.
                    // Any rows left under a reused LoginID are deleted first, so the seed is not
                    // doubled.
                    stb.Append(" Delete From Belrator_UserLimit where TypeID_='" + LoginID + "'; Insert Into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + LoginID + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_UserLimitType;");
                    // Adds a Belrator_UserRight row with LoginID '00001' and the new login as
                    // RightID. The update branch later matches exactly this pair.
                    stb.Append(string.Format("insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('00001','" + LoginID + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;"));
                }
                else if (!string.IsNullOrEmpty(OperationType) && OperationType == "update") //编辑账户
                {
                    // The row is first marked deleted and then immediately rewritten with
                    // Deleted='0' and the new values. PassWord is always overwritten, so callers
                    // must pass the existing password to keep it. SysType and loginset are not
                    // changed by an update.
                    stb.Append(" Update Belrator_User Set Deleted='1' where loginid='" + LoginID + "';");
                    stb.Append(" Update Belrator_User Set Deleted='0',LoginID='" + LoginID + "',LoginName='" + LoginName + "',TypeID_='" + _eamore[0] + "',FullName='" + _eamore[1] + "',ETypeID_='" + _eamore[0] + "',EFullName='" + _eamore[1] + "', PassWord='" + PassWord + "',Comment='" + Comment + "' where loginid='" + LoginID + "';");
                    stb.Append(" Update Belrator_UserLimit Set TypeID_='" + LoginID + "' where TypeID_='" + LoginID + "';");
                    stb.Append(" UPDATE dbo.Belrator_BRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                    stb.Append(" UPDATE dbo.Belrator_KRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                    stb.Append(" UPDATE dbo.Belrator_PRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                    stb.Append(" UPDATE dbo.Belrator_UserRight  SET LoginID='" + LoginID + "' where LoginID='00001' and RightID='" + LoginID + "' ;");
                }
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(stb.ToString());
            }

            public override DataTable GetAutoCheckInList(int page,int pagesize, ref int count, string DBName)
            {
                //获取结果行数
                string strSql = "SELECT COUNT(*) FROM Belrator_AutoSignSet left join belrator_user \r\n                                on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0";
                // deleted = 0 sits in the ON clause of a left join, so it only limits which user
                // row is attached. Sign-set rows with no matching user are still counted.
                count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql);

                //获取结果集
                StringBuilder sqlstr = new StringBuilder();
                // Rows are numbered by LOGINID. page is a row offset, as in the other paged
                // queries, and LOGINNAME is null where no user row matched.
                sqlstr.Append(string.Format("SELECT *  FROM (SELECT ROW_NUMBER()OVER(ORDER BY BELRATOR_AUTOSIGNSET.LOGINID) NID, BELRATOR_AUTOSIGNSET.NUM,SIGNBEGINDATE\r\n                                    ,SIGNENDDATE,SIGNWEEKS,BELRATOR_AUTOSIGNSET.LOGINID,BELRATOR_USER.LOGINNAME FROM BELRATOR_AUTOSIGNSET LEFT JOIN BELRATOR_USER \r\n                                    ON  BELRATOR_USER.LOGINID=BELRATOR_AUTOSIGNSET.LOGINID  AND DELETED=0)T WHERE T.NID BETWEEN {0} AND {1}", page + 1, page + pagesize));
                return SQLDBManger.getDbHelper(DBName).Query(sqlstr.ToString()).Tables[0];
            }

            public override DataTable GetALLAutoCheckInList(string DBName)
            {
                StringBuilder sqlstr = new StringBuilder();
                // Returns every sign-set row with its joined user columns, without paging.
                sqlstr.Append("SELECT * FROM Belrator_AutoSignSet left join belrator_user \r\n                        on belrator_user.LoginID = Belrator_AutoSignSet.Loginid  and deleted = 0");
                return SQLDBManger.getDbHelper(DBName).Query(sqlstr.ToString()).Tables[0];
            }
        }
    }
}
