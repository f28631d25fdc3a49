/*
 * Builds and runs SQL for per-user rights administration: warehouse, cash/bank account, staff and
 * branch rights, copying rights from one login to another, permission-group settings, commodity
 * groups, and login account upkeep. Each method gets its database helper from
 * SQLDBManger.getDbHelper(DBName), so DBName picks the account set every statement runs against.
 * The rights readers assemble a SELECT from column and WHERE fragments. They then choose one of
 * several query shapes from the user id and an RState value read from the matching rights table,
 * and return the first result table. The four base-rights writers all call the stored procedure
 * Belrator_SetBaseRight and differ only in the @RightMode letter. Most other methods double single
 * quotes in their string arguments with EscapeSqlLiteral before placing them inside quoted
 * literals, and the paged readers skip rows with a TOP ... NOT IN (TOP ...) pattern.
 */
using System;
using System.Linq;
using System.Text;
using DBUtility.DBManager;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// HH专业版 和 TOP101、门迅专业版
    /// </summary>
    public partial class LanriRix:BaseWEBEditionName
    {


        #region 仓库权限
        /// <summary>
        /// 获取所有仓库的权限
        /// </summary>
        /// <param name="sqlWhere"></param>
        /// <param name="order"></param>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTWarehousesRights(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            // ParId and UserId are escaped first because both are spliced into quoted literals in
            // every query shape below, including the RState lookup.
            ParId = EscapeSqlLiteral(ParId);
            UserId = EscapeSqlLiteral(UserId);

            //sql语句

            string sql = "";
            // sqlS narrows Stock rows to one level of the warehouse tree. It is appended to the
            // general query shapes, but not to the two shapes that list level-1 rows when ParId is
            // "00000".
            string sqlS = "";//创建权限
            string TypeId = "";//编码权限
            string SonNum = "";//子编码 
            string fullName = "";//名称 
            string UserCode = "";//自定义编码

            // The two tests are exclusive: a non-empty ParId lists that parent's direct children,
            // and an empty ParId lists rows whose leveal is '0'.
            if (ParId != "")
            {
                sqlS = " and k.ParId='" + ParId + "'";
            }

            if (ParId == "")
            {
                sqlS = " and k.leveal='0' ";
            }


            // The column expressions are shared by every shape. The trailing spaces keep each
            // expression apart from the alias appended after it; for example, "K.Ksonnum "
            // followed by " PSonnum" becomes "K.Ksonnum  PSonnum".
            TypeId = "K.Ktypeid  ";
            SonNum = "K.Ksonnum ";
            fullName = "K.Kfullname ";
            UserCode = "Kusercode";



            // For user "00000" no RState lookup is made, and every returned row carries the
            // constant PZT '2' whatever the left join to Belrator_KRight finds.
            if (UserId == "00000")
            {

                sql = "select  K.Ktypeid,parid," + SonNum + " PSonnum," + UserCode + " Pusercode," + TypeId + " Ptypeid," + TypeId + " PCode," + fullName + " Pfullname, PZT='2'  from Stock K left join Belrator_KRight T on T.RightID=" + TypeId + " and   t.etypeid='" + UserId + "' where K.deleted!='1' " + sqlS + "and K.isStop!='1'";

            }
            else
            {
                // The user's RState on the row whose RightId is '00000' chooses the shape. "2"
                // gives PZT '2' on all rows, and "0" gives an empty PZT. Any other value,
                // including whatever sqltoname yields when no such row exists, falls to the
                // per-row shape.
                string sqlP = "Select RState From Belrator_KRight where etypeid='" + UserId + "' and RightId='00000'";
                string isAdmin = SQLDBManger.getDbHelper(DBName).sqltoname(sqlP, 0);
                if (isAdmin == "2")//此用户为管理员
                {
                    // For ParId "00000" the query ignores sqlS and lists level-1 warehouses
                    // instead. Any other ParId, including "", uses the sqlS built above.
                    if (ParId == "00000")
                    {

                        sql = "select  K.Ktypeid, parid, " + SonNum + " PSonnum," + UserCode + " Pusercode," + TypeId + " Ptypeid," + TypeId + " PCode," + fullName + " Pfullname,PZT='2' from Stock K where K.deleted!='1' and K.isStop!='1' AND K.leveal='1'";
                    }
                    else
                    {
                        sql = "select  K.Ktypeid,parid, " + SonNum + " PSonnum," + UserCode + " Pusercode," + TypeId + " Ptypeid," + TypeId + " PCode," + fullName + " Pfullname,PZT='2' from Stock K where K.deleted!='1' " + sqlS + " and K.isStop!='1'";
                    }
                }
                else if (isAdmin == "0")
                {
                    if (ParId == "00000")
                    {
                        // Same selection as the branch with RState "2", but PZT is the empty
                        // string, so the caller sees no warehouse as granted.
                        sql = "select K.Ktypeid,parid, " + SonNum + " PSonnum," + UserCode + " Pusercode," + TypeId + " Ptypeid," + TypeId + " PCode," + fullName + " Pfullname,PZT='' from Stock K where K.deleted!='1' and K.isStop!='1' AND K.leveal='1'";


                    }
                    else
                    {
                        sql = "select  K.Ktypeid,parid, " + SonNum + " PSonnum," + UserCode + " Pusercode," + TypeId + " Ptypeid," + TypeId + " PCode," + fullName + " Pfullname,PZT='' from Stock K where K.deleted!='1' " + sqlS + " and K.isStop!='1'";
                    }
                }
                else
                {
                    // PZT comes from each warehouse's own Belrator_KRight row for this user, so
                    // warehouses with no matching row come back with a NULL PZT.
                    sql = "select  K.Ktypeid, parid, " + SonNum + " PSonnum," + UserCode + " Pusercode," + TypeId + " Ptypeid," + TypeId + " PCode," + fullName + " Pfullname,T.RState PZT  from Stock K left join Belrator_KRight T on T.RightID=" + TypeId + " and   t.etypeid='" + UserId + "' where K.deleted!='1' " + sqlS +" and K.isStop!='1'";
                
                }
            }
            // Only the first table of the returned DataSet is used; each shape is a single SELECT,
            // so it holds every row.
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }


        /// <summary>
        /// 修改仓库权限
        /// </summary>
        /// <param name="EditionName">版本名称</param>
        /// <param name="SCode">仓库编码</param>
        /// <param name="SZT">仓库状态 1取消 2高权限</param>
        /// <param name="UserId">操作者编码</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTWarehousesRights(string EditionName, string SCode, string SZT, string UserId, string DBName)
        {
            // Mode "K" tells Belrator_SetBaseRight which rights table to change. The bank, staff
            // and branch writers below send "A", "E" and "S" to the same procedure.
            string strType = "K";//传入K表示为仓库权限
            // The values travel as SqlParameter objects rather than spliced text, so this method
            // does not call EscapeSqlLiteral.
            IDataParameter[] paramters ={
                                          new SqlParameter("@RightMode",strType),
                                          new SqlParameter("@ETypeID",UserId),
                                          new SqlParameter("@szTypeID",SCode),
                                          new SqlParameter("@RState",SZT),
                                          new SqlParameter("@EditionName", EditionName)
                                      };
            // The procedure's outcome is reduced to 1 when IsRunProcedure reports true and to 0
            // otherwise; no row count reaches the caller.
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", paramters))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }


        #endregion

        #region 银行科目权限


        /// <summary>
        /// 现金银行科目列表
        /// </summary>
        /// <param name="typeId"></param>
        /// <param name="UserId"></param>
        /// <param name="aparidd"></param>
        /// <param name="type"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName)
        {
            // typeId and UserId are escaped because both go into quoted literals in sqlS, in the
            // RState lookup and in the join conditions.
            typeId = EscapeSqlLiteral(typeId);
            UserId = EscapeSqlLiteral(UserId);

            //sql语句

            string sql = "";
            string sqlS = "";//创建权限
            string TypeId = "";//编码权限
            string SonNum = "";//子编码 
            string fullName = "";//名称 
            string UserCode = "";//自定义编码
            System.Data.DataTable DtReport = new System.Data.DataTable();
            DtReport.Clear();

            if (typeId != "")
            {
                sqlS = " and A.ParId='" + typeId + "'";
            }

            if (typeId == "")
            {
                sqlS = " and A.leveal='0' ";
            }
            // Whatever the first two tests assigned, this chain overwrites sqlS for every typeId.
            // Empty or "00000" gets the fixed top-level fragment, a code of at most five
            // characters gets one of the two fragments chosen by type, and a longer code lists its
            // children.
            if (typeId == "" || typeId == "00000")
            {
                // The fragment keeps level-1 accounts whose Atypeid starts with '00001' or
                // '0000400003' or matches '0000200005'. It then adds an OR group for the codes
                // '0000200005' and '0000400003'. Those two LIKE patterns have no wildcard, so they
                // match those exact codes.
                sqlS = " and(  A.leveal='1' ";
                sqlS += " and (A.atypeid like '00001%' OR A.atypeid like '0000400003%'  OR A.atypeid like '0000200005' )  ) or (  A.atypeid like '0000200005' OR atypeid like '0000400003'    )  ";
            }
            //当父ID为二级科目时，无需取前一级销售费用、现金等科目
            else if (typeId.Length <= 5)
            {
                // With type "1" a short parent code gets the same top-level fragment as the empty
                // or "00000" case. Any other type lists only the parent's children that match the
                // listed code patterns.
                if (type == "1")
                {
                    sqlS = " and(  A.leveal='1' ";
                    sqlS += " and (A.atypeid like '00001%' OR A.atypeid like '0000400003%'  OR A.atypeid like '0000200005' )  ) or (  A.atypeid like '0000200005' OR atypeid like '0000400003'    )  ";
                }
                else
                {
                    // The parent filter and the code-pattern filter are joined by AND. A child is
                    // listed only if its parent is typeId and its code starts with '0000100003' or
                    // '0000100004', or equals one of the three fixed codes.
                    sqlS = " and (A.ParId='" + typeId + "'   ) ";
                    sqlS += " and (A.Atypeid like '0000100003%' or A.Atypeid like '0000100004%' OR A.atypeid like '0000200005' or A.Atypeid = '0000100009'  or A.Atypeid = '0000400003')  ";
                }
                
            }
            else
            {
                // Codes longer than five characters, for example a ten-character child code, list
                // every direct child with no pattern filter.
                sqlS = " and (A.ParId='" + typeId + "'  ) ";
            }




            TypeId = "A.Atypeid  ";
            SonNum = "A.Asonnum ";
            fullName = "A.Afullname ";
            UserCode = "ausercode";

            // As with warehouses, user "00000" skips the RState lookup and every row gets SZT '2'.
            if (UserId == "00000")
            {

                sql = "select parid , " + SonNum + " ASonnum," + UserCode + " Ausercode," + TypeId + " AtypeId," + fullName + " AfullName, '2' SZT  from ATYPE  A left join Belrator_ARight T on T.RightID='" + TypeId + "' and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + sqlS+ "";
            }
            else
            {
                // The user's RState on the '00000' row of Belrator_ARight picks among the same
                // three shapes used for warehouses.
                string sqlP = "Select RState From Belrator_ARight where etypeid='" + UserId + "' and RightId='00000'";
                string isAdmin = SQLDBManger.getDbHelper(DBName).sqltoname(sqlP, 0);
                if (isAdmin == "2")//此用户为管理员
                {
                    // For an admin with typeId "00000", sqlS is ignored and only level-1 accounts
                    // whose code starts with '00001' are listed.
                    if (typeId == "00000")
                    {

                        sql = "select parid," + SonNum + " ASonnum," + UserCode + " Ausercode," + TypeId + " AtypeId," + fullName + " AfullName,SZT='2' from ATYPE A where A.deleted!='1'  AND A.leveal='1' and A.Atypeid like '00001%'";
                    }
                    else
                    {
                        sql = "select parid, " + SonNum + " ASonnum," + UserCode + " Ausercode," + TypeId + " AtypeId," + fullName + " AfullName,SZT='2' from ATYPE A where A.deleted!='1'  " + sqlS + "";
                    }
                }
                else if (isAdmin == "0")
                {
                    // Same rows as the admin case, with an empty SZT.
                    if (typeId == "00000")
                    {
                        sql = "select parid," + SonNum + " ASonnum," + UserCode + " Ausercode," + TypeId + " AtypeId," + fullName + " AfullName,SZT='' from ATYPE A where A.deleted!='1'  AND A.leveal='1' and A.Atypeid like '00001%'";


                    }
                    else
                    {
                        sql = "select parid, " + SonNum + " ASonnum," + UserCode + " Ausercode," + TypeId + " AtypeId," + fullName + " AfullName,SZT='' from ATYPE A where A.deleted!='1' " + sqlS + "";
                    }
                }
                else
                {
                    // SZT is each account's own RState for this user from Belrator_ARight, and it
                    // is NULL where the user has no row.
                    sql = "select parid," + SonNum + " ASonnum," + UserCode + " Ausercode," + TypeId + " AtypeId," + fullName + " AfullName,T.RState SZT  from ATYPE A left join Belrator_ARight T on T.RightID=" + TypeId + " and   t.etypeid='" + UserId + "' where   A.deleted!='1'  " + sqlS + " ";
                
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 修改现金银行科目权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="AtypeId"></param>
        /// <param name="PZT"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // Mode "A" routes the change to the cash and bank account rights handled by
            // Belrator_SetBaseRight. The return value is reduced to 1 or 0 as in the warehouse
            // writer.
            string strType = "A";//传入A表示为银行科目权限
            IDataParameter[] paramters ={
                                          new SqlParameter("@RightMode",strType),
                                          new SqlParameter("@ETypeID",UserId),
                                          new SqlParameter("@szTypeID",AtypeId),
                                          new SqlParameter("@RState",PZT),
                                          new SqlParameter("@EditionName", EditionName)
                                      };
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", paramters))
            {
                return 1;
            }
            else
            {
                return 0;
            }

        }
        #endregion




        #region 修改职员权限
        /// <summary>
        /// 查询职员权限
        /// </summary>
        /// <param name="ParId"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
        {
            // Escaping runs before the empty check; EscapeSqlLiteral returns null for null, and
            // string.IsNullOrEmpty then catches it.
            ParId = EscapeSqlLiteral(ParId);
            UserId = EscapeSqlLiteral(UserId);

            //sql语句

            string sql = "";
            string TypeId = "";//编码权限
            string SonNum = "";//子编码 
            string fullName = " ";//名称 
            string UserCode = "";//自定义编码
            // Defaulting to "00000" means sqlWhere always carries a PARID filter; an empty ParId
            // lists the children of "00000".
            if (string.IsNullOrEmpty(ParId))
            {
                ParId = "00000";
            }
            // Unlike the warehouse reader, this parent filter is appended to every shape. With
            // ParId "00000", the admin level-1 shape requires both leveal='1' and PARID='00000'.
            string sqlWhere = "  AND PARID='" + ParId + "' ";
            TypeId = "P.etypeid  ";
            SonNum = "P.esonnum ";
            fullName = "efullname ";
            UserCode = "Eusercode";

            // User "00000" gets PZT '2' on every row. This shape has no Ptypeid column, while the
            // other shapes select the employee code twice, as PCode and Ptypeid.
            if (UserId == "00000")
            {
                sql = "select p.parid," + SonNum + " Psonnum," + UserCode + " Pusercode, " + TypeId + " PCode," + fullName + " Pfullname, PZT='2' from employee P left join Belrator_ERight T on T.RightID=" + TypeId + " and  t.etypeid='" + UserId + "' where p.deleted!='1' and p.isStop!='1' " + sqlWhere;
            }
            else
            {
                // The RState on the '00000' row of Belrator_ERight picks the shape, as in the
                // warehouse and bank readers.
                string sqlP = "Select RState From Belrator_ERight where etypeid='" + UserId + "' and RightId='00000'";
                string isAdmin = SQLDBManger.getDbHelper(DBName).sqltoname(sqlP, 0);
                if (isAdmin == "2")//此用户为管理员
                {
                    if (ParId == "00000")
                    {
                        sql = "select p.parid," + SonNum + " Psonnum," + UserCode + " Pusercode," + TypeId + " PCode," + TypeId + " Ptypeid," + fullName + " Pfullname,PZT='2' from employee P where p.deleted!='1' and p.isStop!='1' AND p.leveal='1' " + sqlWhere;
                    }
                    else
                    {
                        sql = "select p.parid," + SonNum + " Psonnum," + UserCode + " Pusercode," + TypeId + " PCode," + TypeId + " Ptypeid," + fullName + " Pfullname,PZT='2' from employee P where p.deleted!='1' and p.isStop!='1' " + sqlWhere;
                    }

                }
                else if (isAdmin == "0")
                {
                    if (ParId == "00000")
                    {
                        sql = "select p.parid," + SonNum + " Psonnum," + UserCode + " Pusercode," + TypeId + " PCode," + TypeId + " Ptypeid," + fullName + " Pfullname,PZT='' from employee P where p.deleted!='1' and p.isStop!='1' AND p.leveal='1' " + sqlWhere;
                    }
                    else
                    {
                        sql = "select p.parid," + SonNum + " Psonnum," + UserCode + " Pusercode," + TypeId + " PCode," + TypeId + " Ptypeid," + fullName + " Pfullname,PZT='' from employee P where p.deleted!='1' and p.isStop!='1' " + sqlWhere;
                    }
                }
                else
                {
                    // PZT is each employee's own RState for this user, and it is NULL where no
                    // rights row matches.
                    sql = "select p.parid," + SonNum + " Psonnum," + UserCode + " Pusercode," + TypeId + " PCode," + TypeId + " Ptypeid," + fullName + " Pfullname,T.RState PZT from employee P left join Belrator_eRight T on T.RightID=" + TypeId + " and  t.etypeid='" + UserId + "' where p.deleted!='1' and p.isStop!='1' " + sqlWhere;
                }
            }

            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

        }

        /// <summary>
        /// 修改职员权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="AtypeId"></param>
        /// <param name="PZT"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // Mode "E" routes the change to staff rights; the procedure's outcome is reduced to 1
            // or 0.
            string strType = "E";//传入E表示为职员权限
            IDataParameter[] paramters ={
                                          new SqlParameter("@RightMode",strType),
                                          new SqlParameter("@ETypeID",UserId),
                                          new SqlParameter("@szTypeID",AtypeId),
                                          new SqlParameter("@RState",PZT),
                                          new SqlParameter("@EditionName", EditionName)
                                          
                                      };
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", paramters))
            {
                return 1;
            }
            else
            {
                return 0;
            }


        }
        #endregion

        #region 修改部门权限

        /// <summary>
        /// Returns a new DataTable with no columns and no rows for every argument, without touching
        /// the database.
        /// </summary>
        public override DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            return new DataTable();
        }
        
        
        
        /// <summary>
        /// 修改部门权限
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="PCode"></param>
        /// <param name="PZT"></param>
        /// <param name="UserId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            // Mode "S" routes the change to branch rights; the result is 1 when IsRunProcedure
            // reports true, otherwise 0.
            string strType = "S";//传入S表示为部门权限
            IDataParameter[] paramters ={
                                          new SqlParameter("@RightMode",strType),
                                          new SqlParameter("@ETypeID",UserId),
                                          new SqlParameter("@szTypeID",PCode),
                                          new SqlParameter("@RState",PZT),
                                          new SqlParameter("@EditionName", EditionName)
                                      };
            if (SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", paramters))
            {
                return 1;
            }
            else
            {
                return 0;
            }

        }
        #endregion

        #region 权限配置




        /// <summary>
        /// 获得权限配置账套中权限信息
        /// </summary>
        /// <param name="where">搜索条件</param>
        /// <returns></returns>
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            // Belrator_User windows(集成)版 授权表
            //LoginUser 大客户用户表
            // Employee  职员表
            StringBuilder sb = new StringBuilder();
            // Each Belrator_User row is joined through LoginUser to Employee to pick up the
            // employee code and full name. Users with SysType '8' and deleted users are left out.
            // The where argument is appended unescaped straight after those conditions, so it must
            // be a fragment that begins with a connective such as AND. Rows come back ordered by
            // Num.
            sb.Append("Select  A.Num,A.SysType,A.LoginID,A.LoginName,b.etypeid TypeID_,C.eFullName FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment From Belrator_User A "
                      + " left join  LoginUser B on  A.TypeID_=B.ETypeID left join Employee C on  C.ETypeID=B.ETypeID where SysType<>'8' and a.deleted!='1' " + where + " order by A.Num");
            return SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];

        }

        /// <summary>
        /// 批量配置权限
        /// </summary>
        /// <param name="_LoginID">待配置权限的用户编码</param>
        /// <param name="FromID">配置的权限的用户编码</param>
        /// <returns></returns>
        public override int DeleteWLTRights(string _LoginID, string FromID, string DBName)
        {
            _LoginID = EscapeSqlLiteral(_LoginID);
            FromID = EscapeSqlLiteral(FromID);
            // Builds a two-statement batch: the first deletes every Belrator_UserLimit row of
            // _LoginID, and the second copies FromID's rows under _LoginID. The delete must come
            // first or the target would keep its old limits beside the copies. If both ids are
            // equal, the delete empties the source before the copy, so the user is left with no
            // limits.
            StringBuilder ls = new StringBuilder();
            //1.删除Belrator_UserLimit中的授权
            //2.复制Belrator_UserLimit中的授权


            ls.Append("delete from Belrator_UserLimit where TypeID_ ='" + _LoginID + "';");
            ls.Append("insert into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5)  select '" + _LoginID + "',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from Belrator_UserLimit WHERE TypeID_='" + FromID + "'"); 


            // The integer ExcueNoQuery gives for the whole batch is returned unchanged.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(ls.ToString());
        }

        /// <summary>
        /// 配置基础信息权限
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <returns></returns>
        public override int CopyWLTBasicRights(string _LoginID, string FromID, string DBName)
        {
            _LoginID = EscapeSqlLiteral(_LoginID);
            FromID = EscapeSqlLiteral(FromID);
            StringBuilder ls = new StringBuilder();
            // Replaces _LoginID's rows in the six rights tables (s, k, a, b, p and e) with copies
            // of FromID's rows. Only etypeid, rightid and rstate are carried over. All six deletes
            // run before any insert, so passing the same id for both ends with all six tables
            // empty for that user.
            ls.Append(" delete from belrator_sright where etypeid ='" + _LoginID + "'; delete from belrator_kright where etypeid ='" + _LoginID + "'; delete from belrator_aright where etypeid ='" + _LoginID + "'; delete from belrator_bright where etypeid ='" + _LoginID + "'; delete from belrator_pright where etypeid ='" + _LoginID + "'; delete from belrator_eright where etypeid ='" + _LoginID + "'; insert into belrator_sright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_sright where etypeid='" + FromID + "'; insert into belrator_kright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_kright where etypeid='" + FromID + "'; insert into belrator_aright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_aright where etypeid='" + FromID + "'; insert into belrator_bright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_bright where etypeid='" + FromID + "'; insert into belrator_pright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_pright where etypeid='" + FromID + "'; insert into belrator_eright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_eright where etypeid='" + FromID + "';");




            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(ls.ToString());
        }

        /// <summary>
        /// 配置价格权限
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <returns></returns>
        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            _LoginID = EscapeSqlLiteral(_LoginID);
            FromID = EscapeSqlLiteral(FromID);
            StringBuilder ls = new StringBuilder();
            // Same replace-by-copy for price rights, keyed by loginid: the target's
            // Belrator_UserPriceLimit rows are deleted, then the source's pricetype and fullname
            // pairs are inserted under the target id.
            ls.Append(" delete from Belrator_UserPriceLimit where loginid='" + _LoginID + "'; insert into Belrator_UserPriceLimit (loginid,pricetype,fullname) select '" + _LoginID + "',pricetype,fullname from Belrator_UserPriceLimit where loginid='" + FromID + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(ls.ToString());
        } 
        #endregion

        #region 权限组设置

        /// <summary>
        /// 获取权限组设置列表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            LimitId = EscapeSqlLiteral(LimitId);
            // The count covers only non-deleted settings with limitvalue 1 in this group, which is
            // the same filter the page query uses.
            string sqlCount = string.Format("select count(Num) from Belrator_LimitGroupSet where Deleted=0 and limitvalue=1 and LimitId='{0}'", LimitId);
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount));
            // The arguments fill the placeholders as {0}=LimitId, {1}=pagesize and {2}=page. page
            // is the number of rows to skip, not a page index. For example, pagesize 20 and page
            // 40 return up to 20 rows whose Num is not among the 40 Nums the inner TOP yields.
            // page 0 skips nothing. Both numbers are ints, so formatting them in needs no
            // escaping.
            string sql = string.Format(@"select TOP {1} s.LimitName,s.LimitId,s.Sort,s.LimitType
	                                        from Belrator_LimitGroupSet  s 
	                                        left join Belrator_LimitGroup g on s.LimitId=g.Id 
                                         where s.Deleted=0 and s.LimitValue='1' and s.LimitId='{0}' AND s.Num NOT iN
		                                    (select TOP {2} s.Num
			                                        from Belrator_LimitGroupSet  s 
			                                        left join Belrator_LimitGroup g on s.LimitId=g.Id 
		                                    where s.Deleted=0 and s.LimitValue='1' and s.LimitId='{0}')", LimitId,pagesize,page);
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];        
        }

        /// <summary>
        /// 获取权限列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="sql"></param>
        /// <returns></returns>
        public override DataTable GetTreeTabel(string DBName , string sql)
        {
            // Runs the caller's SQL text exactly as given and returns its first result table.
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];        
        }

        /// <summary>
        /// 获取权限组功能菜单
        /// </summary>
        /// <param name="sort"></param>
        /// <param name="DBName"></param>
        /// <param name="count"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            sort = EscapeSqlLiteral(sort);
            LimitId = EscapeSqlLiteral(LimitId);
            // This count covers every non-deleted setting for the sort and group, whatever its
            // LimitValue, so it matches the rows the page query below can return.
            string sqlCount =string.Format( "select count(*) from  Belrator_LimitGroupSet where Deleted=0 and Sort='{0}' and LimitId ='{1}'",sort,LimitId);
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount));
            // The placeholders map as {0}=sort, {1}=pagesize, {2}=page (rows skipped) and
            // {3}=LimitId. The inner TOP uses the same filter, so skipped and returned rows come
            // from the same set.
            string sql = string.Format(@"select TOP {1} LimitId,LimitName,LimitValue,LimitType,Sort 
	                                        from Belrator_LimitGroupSet 
                                        where Deleted=0 and Sort='{0}' and LimitId ='{3}' AND Num NOT IN
	                                        (
	                                        select TOP {2} Num 
		                                        from Belrator_LimitGroupSet 
	                                        where Deleted=0 and Sort='{0}' and LimitId ='{3}'
	                                        )", sort,pagesize,page,LimitId);
            return SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 修改权限组设置
        /// </summary>
        /// <param name="LimitValue"></param>
        /// <param name="LimitId"></param>
        /// <param name="Sort"></param>
        /// <param name="LimitType"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            LimitValue = EscapeSqlLiteral(LimitValue);
            LimitId = EscapeSqlLiteral(LimitId);
            Sort = EscapeSqlLiteral(Sort);
            LimitType = EscapeSqlLiteral(LimitType);
            // A single setting is identified by LimitId, Sort and LimitType together. The method
            // reports true when at least one row was changed, and false when no row matches.
            string sql = string.Format(" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}' and Sort='{2}' and LimitType='{3}'", LimitValue, LimitId, Sort, LimitType);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;        
        }

        /// <summary>
        /// 批量修改权限组设置
        /// </summary>
        /// <param name="LimitValue"></param>
        /// <param name="LimitId"></param>
        /// <param name="LimitType"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            LimitValue = EscapeSqlLiteral(LimitValue);
            LimitId = EscapeSqlLiteral(LimitId);
            LimitType = EscapeSqlLiteral(LimitType);
            // LimitType is a comma-separated list turned into a quoted IN list: "a,b" becomes
            // "a','b" and then "'a','b'". Escaping runs before the split, so a quote inside an
            // item stays doubled. Spaces after commas are kept, so "a, b" yields ' b'. An empty
            // LimitType gives IN (''), which matches only an empty type.
            string limittypeinsql = LimitType.Replace(",","','");
            limittypeinsql = "'" + limittypeinsql + "'";

            string sql = string.Format(" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}'  and LimitType in ({2})",LimitValue, LimitId, limittypeinsql);
            // Every listed LimitType of the group receives the same LimitValue in one statement,
            // and the result is true if any row changed.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        } 
        #endregion

        #region 商品组合

        /// <summary>
        /// 获取商品组合分页数据
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            // The count covers all non-deleted commodity groups, and the page query below pages
            // through the same set.
            string sqlCount = "select count(*) from Belrator_PtypeGroup where Deleted=0";
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount));
            // {0} is the page size and {1} is the number of rows skipped. Rows whose Num appears
            // in the inner TOP {1} are excluded.
            string sql = string.Format(@"select Top {0} *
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
        /// 获取商品组合分页明细
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            PtypeCode = EscapeSqlLiteral(PtypeCode);
            // The count uses only the group id and the Deleted flag. Set rows whose linked ptype
            // is deleted or stopped are counted here but filtered out of the page query, so the
            // count can exceed the rows reachable by paging.
            string sqlCount = string.Format("select count(*) from Belrator_PtypeGroupSet where Deleted=0 and PtypeId='{0}' ", PtypeCode);
            count = Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sqlCount));
            // The sqlCount variable is reused to hold the page query. It keeps only set rows
            // joined to a live, unstopped ptype, with {0}=pagesize, {1}=rows skipped and {2}=group
            // id.
            sqlCount = string.Format(@"
                                select Top {0} a.* from Belrator_PtypeGroupSet a, ptype p WHERE a.typeId=p.ptypeId AND p.deleted=0 AND  a.Deleted=0  AND p.isstop=0  AND a.PtypeId='{2}' AND Num NOT IN
                                (
                                select top {1} a.Num  from Belrator_PtypeGroupSet a, ptype p WHERE a.typeId=p.ptypeId AND p.deleted=0  AND a.Deleted=0 AND  p.isstop=0  AND a.PtypeId='{2}'
                                )", pagesize, page, PtypeCode);
            return SQLDBManger.getDbHelper(DBName).Query(sqlCount).Tables[0];
        }

        /// <summary>
        /// 判断商品组合下的代号姓名是否存在
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            ptypeCode = EscapeSqlLiteral(ptypeCode);
            ptypeName = EscapeSqlLiteral(ptypeName);
            // Reports a clash when any non-deleted group has the same code or the same name; a
            // match on either one is enough.
            string sql = "select count(*) from Belrator_PtypeGroup where (PtypeCode ='" + ptypeCode + "' or PtypeName ='" + ptypeName + "') and Deleted =0";
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql)) > 0;
        }

        /// <summary>
        /// 添加商品组合
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            ptypeCode = EscapeSqlLiteral(ptypeCode);
            ptypeName = EscapeSqlLiteral(ptypeName);
            comment = EscapeSqlLiteral(comment);
            // The insert has no column list, so the values must follow the table's column order.
            // Those values are a new GUID, code, name, the deleted flag 0, comment, and the
            // current time as text formatted by DateTime.ToString under the current culture.
            string sql = string.Format("Insert into  Belrator_PtypeGroup values(newid(),'{0}','{1}','{2}','{3}','{4}') ", ptypeCode, ptypeName, 0, comment, DateTime.Now.ToString());
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 判断商品组合下的代号姓名是否存在
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditCheckPtypeCode(string ptypeId ,string ptypeCode, string ptypeName, string DBName)
        {
            ptypeId = EscapeSqlLiteral(ptypeId);
            ptypeCode = EscapeSqlLiteral(ptypeCode);
            ptypeName = EscapeSqlLiteral(ptypeName);
            // Same clash test as for a new group, but the group being edited is excluded by Id, so
            // keeping its own code or name is not a clash.
            string sql = "select count(*) from Belrator_PtypeGroup where (PtypeCode ='" + ptypeCode + "' or PtypeName ='" + ptypeName + "') and Deleted =0 and Id!='"+ptypeId+"'";
            return Convert.ToInt32(SQLDBManger.getDbHelper(DBName).GetFirstCell(sql)) > 0;
        }

        /// <summary>
        /// 编辑商品组合
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            ptypeId = EscapeSqlLiteral(ptypeId);
            ptypeCode = EscapeSqlLiteral(ptypeCode);
            ptypeName = EscapeSqlLiteral(ptypeName);
            comment = EscapeSqlLiteral(comment);
            // The group is found by Id; the result is true if the update touched a row.
            string sql = string.Format(" update Belrator_PtypeGroup set  ptypeCode='{0}',ptypeName='{1}',comment='{2}' where Id='{3}'", ptypeCode, ptypeName, comment, ptypeId);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 删除商品组合
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            ptypeId = EscapeSqlLiteral(ptypeId);
            // Soft-deletes the group and all of its detail rows in one batch; the rows stay in the
            // tables with Deleted set to 1.
            string sql = "update Belrator_PtypeGroup set  Deleted=1 where id='" + ptypeId + "';";
            sql += "update Belrator_PtypeGroupSet set Deleted=1 where Ptypeid='" + ptypeId + "';";
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 向商品组合中添加明细项目
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="commodityBtypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            ptypeid = EscapeSqlLiteral(ptypeid);
            commodityBtypeid = EscapeSqlLiteral(commodityBtypeid);

            // commodityBtypeid is a ';'-separated list of entries, and the code before the first
            // comma of each entry is used. For example, "00012,x;00034,y" yields 00012 and 00034.
            // An entry without a comma, including the empty entry produced by an empty string or a
            // trailing ';', makes Substring throw ArgumentOutOfRangeException.
            string[] commodityBtypeids = commodityBtypeid.Split(';');

            //删除已删除的明细表数据
            string del = "select ptypeId from ptype  where isstop=0  and (";
            //插入明细表数据
            string sqlInsert = string.Format("select '{0}',ptypeId typeId,parid,pFullName FullName,'0',pComment Comment,'{1}' from ptype  where isStop=0 and (",ptypeid ,DateTime.Now);

            // Each entry adds one OR branch to both queries. "00000" adds the condition
            // soncount=0, which covers every leaf item. Any other code adds a prefix match on
            // ptypeId combined by AND with soncount '0', so only leaf items under that code are
            // picked. The first branch has no leading "or". The branches sit inside the
            // parenthesis opened before the loop, so isStop=0 applies to all of them.
            for (int i = 0; i < commodityBtypeids.Length; i++)
            {
                string typeId = commodityBtypeids[i].Substring(0, commodityBtypeids[i].IndexOf(','));//类型编码subBtypeStr[0]
                if (typeId == "00000")
                {
                    del += string.Format(i == 0 ? "  soncount ={0}" : "  or  soncount ={0}", 0);
                    sqlInsert += string.Format(i == 0 ? "  soncount ={0}" : "  or  soncount ={0}", 0);
                }
                else if (i == 0)
                {
                    del += string.Format("  ptypeId like '{0}%'  and soncount ='0'", typeId);
                    sqlInsert += string.Format("ptypeId like '{0}%'  and soncount ='0'", typeId);
                }
                else
                {
                    del += string.Format("  or  ptypeId like '{0}%' and soncount='0'", typeId);
                    sqlInsert += string.Format("  or  ptypeId like '{0}%' and soncount='0'", typeId);
                }
            }
            // Items already in the group as non-deleted rows are excluded, so rerunning with the
            // same selection adds nothing twice.
            sqlInsert += string.Format(@" )and ptypeId not in (
                                select typeid from  Belrator_PtypeGroupSet where PtypeId ='{0}' and deleted='0') ", ptypeid);

            del += " )";
            // Before inserting, soft-deleted detail rows of this group for the same items are
            // removed, so a previously removed item comes back as one fresh row rather than beside
            // its old deleted row.
            string sqlDel = string.Format(@"delete Belrator_PtypeGroupSet where typeId In ({0})
                                          and PtypeId='{1}'  and deleted='1'", del, ptypeid);
            // The insert columns line up with the select built above: group id, item code, parid,
            // full name, Deleted '0', comment, and the current time as text in xiwamaxtime.
            string sqlInsert2 = string.Format("insert into Belrator_PtypeGroupSet (PtypeId,typeId,parid,fullname,Deleted,Comment,xiwamaxtime){0}", sqlInsert);

            // The delete's result is ignored. The return value reflects the insert alone, so it is
            // false when every chosen item was already in the group.
            SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlDel);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sqlInsert2) > 0;
        }

        /// <summary>
        /// 获取快速调货商品组合
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFastCommodities(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every non-deleted commodity group with all columns and no paging.
            strSql.Append("select * from Belrator_PtypeGroup where Deleted=0 ");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除商品组合明细数据
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid,string DBName)
        {
            ptypeId = EscapeSqlLiteral(ptypeId);
            typeid = EscapeSqlLiteral(typeid);
            // Only the matching detail row is flagged Deleted=1 and the row remains.
            // AddPtypeGroupSet later removes such rows when the same item is added again.
            string sql = string.Format("update Belrator_PtypeGroupSet set Deleted=1 where PtypeId='"+ptypeId+"' and typeid='"+typeid+"'",ptypeId,typeid);
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion

        #region 组合设置

        public override int DelCollection(string nub, string DBName)
        {
            nub = EscapeSqlLiteral(nub);
            StringBuilder strSql = new StringBuilder();
            // Hard-deletes every Belrator_PtypeCollection row with this nub and returns the
            // integer ExcueNoQuery gives.
            strSql.Append("delete from Belrator_PtypeCollection where nub='" + nub + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        } 

        #endregion

        #region 宏对象 删除 验证登录名是否被冻结 操作外接接口数据

        /// <summary>
        /// 账套管理界面删除按钮。 删除Belrator_User，Belrator_UserLimit，Belrator_UserPriceLimit 
        /// 
        /// </summary>
        /// <param name="LoginID">登录名</param>
        /// <returns>大于0成功，小于0错误，等于0失败</returns>
        public override int DeleteUserRights(string LoginID,int Num, string DBName)
        {
            LoginID = EscapeSqlLiteral(LoginID);
            StringBuilder ls = new StringBuilder();
            // Only this first statement filters on Num. Every later statement matches the login id
            // alone.
            ls.Append(" delete from  Belrator_User  where LoginID='" + LoginID + "' and num="+Num+";");
            ls.Append(" delete from  Belrator_UserLimit  where TypeID_='" + LoginID + "';");
            ls.Append(" delete from belrator_userkaoqindata where kaoqinloginid='" + LoginID + "';");
            ls.Append(" DELETE FROM Belrator_AutoSignSet WHERE Loginid='" + LoginID + "'");
            ls.Append(" DELETE FROM belrator_userkaoqindata WHERE Kaoqinloginid='" + LoginID + "'");
            // Child rows go before their parents, here customer links before their routes and plan
            // lines before plans. The subqueries find the children through the parent rows, which
            // must still exist when the child delete runs.
            ls.Append(" DELETE FROM BELRATOR_BTYPECUSLODE WHERE LODEID IN (SELECT NUM FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + LoginID + "');");
            ls.Append(" DELETE FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + LoginID + "';");
            ls.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN_LIST WHERE BILLID IN (SELECT BILLID FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + LoginID + "');");
            ls.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + LoginID + "';");
            ls.Append(" delete from belrator_pright where etypeid='" + LoginID + "';");
            ls.Append(" delete from belrator_aright where etypeid='" + LoginID + "';");
            ls.Append(" delete from belrator_bright where etypeid='" + LoginID + "';");
            ls.Append(" delete from belrator_sright where etypeid='" + LoginID + "';");
            ls.Append(" delete from belrator_kright where etypeid='" + LoginID + "';");
            ls.Append(" delete from belrator_eright where etypeid='" + LoginID + "';");
            ls.Append(" DELETE FROM BELRATOR_USERKAOQINDATA WHERE KAOQINLOGINID='" + LoginID + "';");
            ls.Append(" DELETE FROM BELRATOR_AUTOSIGNSET WHERE LOGINID='" + LoginID + "';");
            // Rights rows are removed whether this login is the holder (LoginID) or the target
            // (RightID).
            ls.Append(" DELETE from Belrator_UserRight   where LoginID='" + LoginID + "' or RightID='" + LoginID + "' ;");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(ls.ToString());
        }
        /// <summary>
        /// 账套管理界面新建按钮。 验证登录名是否被冻结。
        /// 
        /// </summary>
        /// <param name="LoginID">登录名</param>
        /// <returns></returns>
        public override int RepeatLoginID(string LoginID, string DBName)
        {
            LoginID = EscapeSqlLiteral(LoginID);
            StringBuilder ls = new StringBuilder();
            // All non-deleted Belrator_User rows with this login id are loaded and counted, so 0
            // means the id is free for a new account.
            ls.Append("select * from Belrator_User where loginid='" + LoginID + "' and deleted!='1'");
            return SQLDBManger.getDbHelper(DBName).Query(ls.ToString()).Tables[0].Rows.Count;
        }
        /// <summary>
        /// 账套管理界面在线验证和冰封解封按钮
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="OperationType"></param>
        /// <returns></returns>
        public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID,string OperationType, string DBName)
        {
            LoginID = EscapeSqlLiteral(LoginID);
            StringBuilder ls = new StringBuilder();
            // loginsetOrIsStop is the current state and the update writes its opposite: "1" writes
            // '0', and any other value writes '1'. "OnlineVerification" toggles loginset and
            // "RevOrStop" toggles IsStop. Any other OperationType, including null, appends
            // nothing, so ExcueNoQuery receives an empty string.
            if (!string.IsNullOrEmpty(OperationType) && OperationType == "OnlineVerification")
            {
                if (loginsetOrIsStop == "1")
                {
                    ls.Append(" update Belrator_User set loginset='0' where LoginID='" + LoginID + "';");
                }
                else
                {
                    ls.Append(" update Belrator_User set loginset='1' where LoginID='" + LoginID + "';");
                }
            }
            if (!string.IsNullOrEmpty(OperationType) && OperationType == "RevOrStop")
            {
                if (loginsetOrIsStop == "1")
                {
                    ls.Append(" update Belrator_User set IsStop='0' where LoginID='" + LoginID + "';");
                }
                else
                {
                    ls.Append(" update Belrator_User set IsStop='1' where LoginID='" + LoginID + "';");
                }
            }               

            // Every Belrator_User row with this login id is updated, whatever its Num or deleted
            // flag.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(ls.ToString());
        }

        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote so a value can sit inside a '...' literal; for example,
            // O'Neil becomes O''Neil. Null is returned as null. LIKE wildcards such as % and _ are
            // left as they are.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
