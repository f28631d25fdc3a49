/*
 * Manages dealer login accounts and their rights for SQL Server databases, and also dealer
 * notices. Each method that reaches the database picks it through SQLDBManger.getDbHelper(DBName).
 * It then runs either one text batch, often several statements joined, or the stored procedure
 * Belrator_DealersSetBaseRight. Most caller text goes through EscapeSqlLiteral before it is
 * spliced into quoted SQL literals. Bulk creation leaves some user columns blank, and
 * SetNextDealerUsers and SetDealerProducer later fill them by matching on those blanks. The copy
 * methods replace a target user's rows with rows read from a source user.
 */
using System;
using Model;
using DBUtility.DBManager;
using System.Data;
using System.Data.SqlClient;
using DBUtility.WEBEditionName;
using System.Text;
namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
          /// <summary>
          /// Answers whether the given edition name is one of the fifteen names in the switch. Any
          /// other value, including null, matches no case and returns false.
          /// </summary>
          public override bool IsOrStopBranch(string EditionName)
          {
              bool flage = false;
              switch (EditionName)
             {
                case "LanriRix": flage = true; break;
                case "IxreDex102": flage = true; break;
                case "IxreDex103": flage = true; break;
                 case "IxreDex105": flage = true; break;
                  case "IxreDex106": flage = true; break;
                 case "IxreDex107": flage = true; break;
                 case "IxreDex110": flage = true; break;
                 case "IxreDex120": flage = true; break;
                 case "IxreDex125": flage = true; break;
                 case "IxreDex126": flage = true; break;
                 case "TellaVo916": flage = true; break;
                 case "TellaVo120": flage = true; break;
                 case "IxreDexOnline100": flage = true; break;
                 case "IxreDexOnline103": flage = true; break;
                 case "IxreDexOnline105": flage = true; break;
             }
             return flage;
          }  

        public override string IsDealerUserPower(string DBName)
        {
            // COUNT(*) turns the answer into a number of matching setting rows, so the caller gets
            // text such as "0" or "1" rather than a flag.
            string sql = "  Select COUNT(*) From Belrator_DealersSysdata where TypeName='UserPower' and TypeValues='是'";
            // The count is read through sqltoname with column index 0 and returned as a string.
            return SQLDBManger.getDbHelper(DBName).sqltoname(sql, 0);

        }

        /// <summary>
        /// Lists every dealer login whose SysType is not '8' and whose deleted flag is not '1'. The
        /// selected columns all come from Belrator_DealersUser even though LoginUser and Employee
        /// are joined.
        /// </summary>
        public override DataTable GetDealerEditionTableList(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select A.Num,A.SysType,A.LoginID,a.Btypeid,a.Btypename, a.loginusername,a.loginuserid,A.LoginName,a.TypeID_ TypeID_,a.FullName FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment
                                   From Belrator_DealersUser A  left join  LoginUser B on  A.TypeID_ = B.ETypeID left join Employee C on  C.eTypeID = B.ETypeID where SysType <> '8' and a.deleted != '1'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];

        }

        /// <summary>
        /// 是否启用
        /// </summary>
        public override int DealerLoginSet(string loginid, string loginset, string DBName)
        {
            // Flips the login-enabled flag: the caller passes the current value, so "0" writes '1'
            // and "1" writes '0'. For any other value neither branch runs, and ExcueNoQuery
            // receives an empty command text.
            loginid = EscapeSqlLiteral(loginid);
            StringBuilder strSql = new StringBuilder();
            if (loginset == "0")
            {
                strSql.Append("update Belrator_DealersUser set loginset='1' where loginid='" + loginid + "'");
            }
            else if (loginset == "1")
            {
                strSql.Append("update Belrator_DealersUser set loginset='0' where loginid='" + loginid + "'");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 是否暂停使用
        /// </summary>
        public override int DealerIsStop(string loginid, string isstop, string DBName)
        {
            // Same toggle pattern as DealerLoginSet, applied to IsStop: a current value of "0"
            // stores '1' and "1" stores '0'. Other values leave the builder empty.
            loginid = EscapeSqlLiteral(loginid);
            StringBuilder strSql = new StringBuilder();
            if (isstop == "0")
            {
                strSql.Append("update Belrator_DealersUser set IsStop='1' where loginid='" + loginid + "'");
            }
            else if (isstop == "1")
            {
                strSql.Append("update Belrator_DealersUser set IsStop='0' where loginid='" + loginid + "'");
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 删除登录版本
        /// </summary>
        /// <returns></returns>
        public override int DelDealerEditions(string num, string loginid, string DBName)
        {
            // Removes one login row, matched by both LoginID and num. A second statement in the
            // same batch removes that login's limit rows, which are keyed by the login id in
            // TypeID_.
            num = EscapeSqlLiteral(num);
            loginid = EscapeSqlLiteral(loginid);
            StringBuilder sql = new StringBuilder();
            sql.Append("delete from Belrator_DealersUser where LoginID='" + loginid + "' and num='" + num + "'");
            // The leading space keeps the second statement apart from the first's closing quote,
            // because the two are concatenated into one batch.
            sql.Append(" DELETE FROM Belrator_DealersUserLimit WHERE TypeID_='" + loginid + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }

        /// <summary>
        /// 获取门店
        /// </summary>
        /// <param name="customerid"></param>
        /// <returns></returns>
        public override DataTable GetCustomerById(string customerid, string DBName)
        {
            // Finds leaf stores (soncount '0') that no dealer user is bound to yet. customerid is
            // a ';'-separated list of "id,flag" pairs, and an empty customerid selects every such
            // store.
            StringBuilder sql = new StringBuilder();
            string wheres = string.Empty;
            string[] strArray = new string[customerid.Length];
            if (!string.IsNullOrEmpty(customerid))
            {
                strArray = customerid.Split(';');
            }
            else {
                // With no ids, " 1=1 or" makes the later trim leave " 1=1 ", so the filter accepts
                // all rows.
                wheres = " 1=1 or";
            }
            for (int i = 0; i < strArray.Length; i++)
            {
                string[] b = strArray[i].Split(',');
                // A flag of "0" matches the id as a prefix. Any other flag appends '0' to the
                // prefix. For example "00001,0;00002,1" yields c.btypeid like '00001%' or
                // c.btypeid like '000020%'.
                if (b[1] == "0")
                {
                    wheres += " c.btypeid like '" + EscapeSqlLiteral(b[0]) + "%' or";
                }
                else {
                    wheres += " c.btypeid like '" + EscapeSqlLiteral(b[0]) + "0%' or";
                }
            }
            // Each piece ends in "or", so cutting the final two characters leaves a valid OR chain
            // inside the parentheses of the query.
            wheres = wheres.Remove(wheres.Length - 2, 2);

            // The NOT IN subquery skips stores already linked through a non-empty Btypeid on
            // Belrator_DealersUser, so a store already linked is not offered again.
            sql.Append(" select c.btypeid,c.bfullname,c.busercode usercode,c.area address  from btype c left join AreaType on  c.AreaTypeID=AreaType.rtypeId left join  Belrator_CustomerUnionType ct on ct.BTypeid=c.btypeid left join   Belrator_CustomerSetType typee on typee.TypeId_=ct.TypeID left join Belrator_Latitude la on la.Btypeid=c.btypeid where c.soncount='0' and c.btypeid not in(select Btypeid From Belrator_DealersUser WHERE Btypeid!='')  and(" + wheres + ")");
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];
        }

        /// <summary>
        /// 经销商批量添加登录用户
        /// </summary>
        public override int InsertDealerUsers(DataTable dt, string DBName)
        {
            // Builds one batch with two parts for each DataTable row: an insert of a new login,
            // then a reset of that login's limits. The rows must carry UserCode, Bfullname and
            // btypeid. An empty table leaves the batch text empty.
            StringBuilder sql = new StringBuilder();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // New logins start enabled (loginset '1'), not stopped and not deleted, with
                    // LoginID taken from UserCode. TypeID_, FullName, PassWord, ETypeID_,
                    // EFullName, Comment, SysType, loginuserid and loginusername are stored as ''.
                    // These blanks are what SetNextDealerUsers and SetDealerProducer later match.
                    sql.Append("Insert Into Belrator_DealersUser(loginset,isstop,deleted, SysType,LoginID,LoginName,TypeID_,FullName,PassWord,ETypeID_,EFullName,Comment,xiwamaxtime,Btypeid,Btypename,loginuserid,loginusername)  Values('1','0','0','',  '" + EscapeSqlLiteral(dt.Rows[i]["UserCode"].ToString()) + "',  '" + EscapeSqlLiteral(dt.Rows[i]["Bfullname"].ToString()) + "',  '',  '',  '',  '', '',  '','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + EscapeSqlLiteral(dt.Rows[i]["btypeid"].ToString()) + "','" + EscapeSqlLiteral(dt.Rows[i]["Bfullname"].ToString()) + "' ,'', ''     ) ;");
                    // The delete runs first so that a UserCode seen again does not get duplicate
                    // limit rows. The insert then copies every template row from
                    // Belrator_DealersUserLimittype.
                    sql.Append("Delete From Belrator_DealersUserLimit where TypeID_='" + EscapeSqlLiteral(dt.Rows[i]["UserCode"].ToString()) + "'; Insert Into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + EscapeSqlLiteral(dt.Rows[i]["UserCode"].ToString()) + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_DealersUserLimittype; ");

                }
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }

        /// <summary>
        /// 添加经销商登录用户1
        /// </summary>
        public override int SetNextDealerUsers(string id, string name, string DBName)
        {
            // Assigns the given employee id and name to both the ETypeID_/EFullName pair and the
            // loginuserid/loginusername pair. The change reaches every login whose loginuserid is
            // still '', not one specific login.
            id = EscapeSqlLiteral(id);
            name = EscapeSqlLiteral(name);
            StringBuilder sql = new StringBuilder();
            sql.Append(" update  Belrator_DealersUser set   ETypeID_='" + id + "',EFullName='" + name + "',loginuserid='" + id + "',loginusername='" + name + "' where loginuserid='' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }


        /// <summary>
        /// Fills TypeID_ and FullName for every login whose TypeID_ is still '' and whose SysType
        /// is not '8'. Rows created by InsertDealerUsers qualify because they start with SysType
        /// ''.
        /// </summary>
        public override int SetDealerProducer(string btypeid, string fullname, string DBName)
        {
            btypeid = EscapeSqlLiteral(btypeid);
            fullname = EscapeSqlLiteral(fullname);
            StringBuilder sql = new StringBuilder();
            sql.Append(" update  Belrator_DealersUser set   TypeID_='" + btypeid + "',FullName='" + fullname + "'  where TypeID_=''  AND SysType!='8' ");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }

        /// <summary>
        /// 修改登录用户权限信息
        /// </summary>
        /// <returns></returns>
        public override  int UpdateDealerUserRights(string LoginName,string empid,string empname,string salid,string salname,string clientid,string clientname, string password, string comment, string DBName)
        {
            // Rewrites one live login (deleted='0') found by its loginid, which arrives in the
            // LoginName parameter.
            LoginName = EscapeSqlLiteral(LoginName);
            empid = EscapeSqlLiteral(empid);
            empname = EscapeSqlLiteral(empname);
            salid = EscapeSqlLiteral(salid);
            salname = EscapeSqlLiteral(salname);
            clientid = EscapeSqlLiteral(clientid);
            clientname = EscapeSqlLiteral(clientname);
            password = EscapeSqlLiteral(password);
            comment = EscapeSqlLiteral(comment);
            StringBuilder sql = new StringBuilder();
            // The format slots map client to Btypename/Btypeid, employee to
            // Loginusername/loginuserid, and salid/salname to Typeid_/fullname. Argument order
            // matters because {0} through {8} are positional.
            sql.Append(string.Format(@" Update Belrator_DealersUser Set Btypename='{0}',
                                              Btypeid='{1}',Loginusername='{2}',loginuserid='{3}',
                                              fullname='{4}',Typeid_='{5}',password='{6}',comment='{7}' 
                                               where loginid='{8}' and deleted='0'", clientname, clientid, empname, empid, salname, salid, password, comment, LoginName));
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql.ToString());
        }

        /// <summary>
        /// Returns the rights rows for one user, or the template rows when SetUserTypeID is blank.
        /// Both queries exclude the same six limit types and can be narrowed to one Sort through
        /// parid.
        /// </summary>
        public override DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
        {
            SetUserTypeID = EscapeSqlLiteral(SetUserTypeID);
            parid = EscapeSqlLiteral(parid);
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder sqlWhere = new StringBuilder();
            // The same exclusion text is appended to both queries, so a limit type dropped here
            // disappears from the per-user list and the template list alike.
            sqlWhere.Append(@" and ( LimitType!='InsertVip' and LimitType!='SamePick' and LimitType!='SamePickBack' and LimitType!='DistinctPick'  and LimitType!='DistinctPickBack' and LimitType!='Retail' )  ");

            if (parid.Trim() != "")
            {
                strSql1.Append(" and Sort='" + parid + "' ");
            }

            if (SetUserTypeID.Trim() != "")
            {
                strSql1.Append(" and TypeID_='" + SetUserTypeID + "'  ");
                // Per-user rows come from Belrator_DealersUserLimit and carry their real num and
                // TypeID_.
                strSql.Append(" Select num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_DealersUserLimit   Where 1=1 " + strSql1 + "" + sqlWhere + " Order by Sort,SortName asc");
            }
            else
            {

                // Template rows get blank num and TypeID_ so they keep the same column shape as
                // per-user rows, and only non-deleted templates are returned.
                strSql.Append(" select '' num,'' TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment from Belrator_DealersUserLimitType where Deleted='0' " + strSql1 + "" + sqlWhere + "  ORDER by sort ");

            }
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Builds the product tree for one level with a rights state column PZT. parid selects the
        /// children to show, and an empty parid selects top-level items (leveal '0').
        /// </summary>
        public override DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {
            parid = EscapeSqlLiteral(parid);
            userid = EscapeSqlLiteral(userid);

            string sqlstr = "";
            string ljz = "";//筛选条件
            string php = ""; //根据版本是否关联添加不同的表    
            string php1 = "";//添加字段
            string php2 = ""; //添加字段
            string php3 = ""; //添加字段
            if (parid != "")
            {
                ljz = " and p.ParId='" + parid + "'";
            }

            if (parid == "")
            {
                ljz = " and p.leveal='0' ";
            }

            php = " P.ptypeid  ".Trim() == "P.ptypeid" ? "P.ptypeid  " : "P.ptypeid  ";
            php1 = "P.psonnum ";
            php2 = "pfullname ";
            php3 = "Pusercode";
            // User "00000" sees every product at the requested level marked with state '2'.
            if (userid == "00000")
            {
                sqlstr = "select  P.ptypeid , parid, " + php1 + " Psonnum," + php3 + " Pusercode, " + php + " Ptypeid," + php + " PCode," + php2 + " Pfullname, PZT='2' from Ptype P left join Belrator_DealersPRight T on T.RightID=" + php + " and  t.etypeid='" + parid + "' where p.deleted!='1' " + ljz + "  and p.isStop!='1'";
            }
            else
            {
                // The user's root right (RightId '00000') decides how the rest is shown. '2' marks
                // everything '2', '0' marks everything '', and any other result reads each
                // product's own RState.
                string sqljb = "Select RState From Belrator_DealersPRight where etypeid='" + userid + "' and RightId='00000'";
                string rstate = SQLDBManger.getDbHelper(DBName).sqltoname(sqljb, 0);
                if (rstate == "2")
                {
                    // In the blanket branches, a parid of "00000" lists level-1 products instead
                    // of children of "00000".
                    if (parid == "00000")
                    {
                        sqlstr = "select  P.Ptypeid , parid, " + php1 + " Psonnum," + php3 + " Pusercode," + php + " Ptypeid," + php + " PCode," + php2 + " Pfullname,PZT='2' from Ptype P where p.deleted!='1' and p.isStop!='1' AND p.leveal='1'";
                    }
                    else
                    {
                        sqlstr = "select  P.Ptypeid , parid, " + php1 + " Psonnum," + php3 + " Pusercode," + php + " Ptypeid," + php + " PCode," + php2 + " Pfullname,PZT='2' from Ptype P where  p.deleted!='1' " + ljz + " and p.isStop!='1'";
                    }
                }
                else if (rstate == "0")
                {
                    if (parid == "00000")
                    {
                        sqlstr = "select  P.Ptypeid , parid, " + php1 + " Psonnum," + php3 + " Pusercode," + php + " Ptypeid," + php + " PCode," + php2 + " Pfullname,PZT='' from Ptype P where p.deleted!='1' and p.isStop!='1' AND p.leveal='1'";
                    }
                    else
                    {
                        sqlstr = "select   P.Ptypeid , parid, " + php1 + " Psonnum," + php3 + " Pusercode," + php + " Ptypeid," + php + " PCode," + php2 + " Pfullname,PZT='' from Ptype P where  p.deleted!='1' and p.isStop!='1'  " + ljz;
                    }
                }
                else
                {
                    // The left join keeps products that have no right row for this user. Their PZT
                    // comes back NULL.
                    sqlstr = "select   P.Ptypeid , parid, " + php1 + " Psonnum," + php3 + " Pusercode," + php + " Ptypeid," + php + " PCode," + php2 + " Pfullname,T.RState PZT from Ptype P left join Belrator_DealersPRight T on T.RightID=" + php + " and  t.etypeid='" + userid + "' where p.deleted!='1'  " + ljz + " and p.isStop!='1'";
                }
            }
            return SQLDBManger.getDbHelper(DBName).Query(sqlstr).Tables[0];
        }

        /// <summary>
        /// 根据类型获取银行账户
        /// </summary>
        public override DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName)
        {
            // Builds the bank-account tree with a rights state column SZT, following the same
            // pattern as GetDealerCommoditiesSelector but reading Belrator_DealersARight.
            UserId = EscapeSqlLiteral(UserId);
            string sqlstr = "";
            string ljz = "";//筛选条件
            string php = ""; //根据版本是否关联添加不同的表    
            string php1 = ""; //添加字段
            string php2 = ""; //添加字段
            string php3 = ""; //添加字段
            DataTable DataTables = new DataTable();
            if (typeId != "")
            {
                ljz = " and A.ParId='" + EscapeSqlLiteral(typeId) + "'";
            }

            if (typeId == "")
            {
                ljz = " and A.leveal='0' ";
            }

            // Empty or "00000" shows level-1 accounts whose ids start with 00001 or 0000400003. An
            // id of five characters or fewer shows its children plus children of 00004, limited to
            // the listed id patterns. Longer ids show only their direct children.
            if (typeId == "" || typeId == "00000")
            {
                ljz = " and A.leveal='1' ";
                ljz += " and (A.atypeid like '00001%' OR A.atypeid like '0000400003%' ) ";
            }
            else if (typeId.Length <= 5)
            {
                ljz = " and (A.ParId='" + EscapeSqlLiteral(typeId) + "'  or A.ParId='00004') ";
                ljz += " and (A.Atypeid like '0000100003%' or A.Atypeid like '0000100004%' or A.Atypeid = '0000100009'  or A.Atypeid = '0000400003')  ";
            }
            else
            {
                ljz = " and (A.ParId='" + EscapeSqlLiteral(typeId) + "'  ) ";
            }

            php = "A.Atypeid  ";
            php1 = "A.Asonnum ";
            php2 = "A.Afullname ";
            php3 = "ausercode";

            if (UserId == "00000")
            {
                sqlstr = "select parid , " + php1 + " ASonnum," + php3 + " Ausercode," + php + " AtypeId," + php2 + " AfullName, '2' SZT  from ATYPE  A left join Belrator_DealersARight T on T.RightID='" + php + "' and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + ljz;
            }
            else
            {
                string sqljb = "Select RState From Belrator_DealersARight where etypeid='" + UserId + "' and RightId='00000'";
                string rstate = SQLDBManger.getDbHelper(DBName).sqltoname(sqljb, 0);
                // Root state '2' marks every row '2' and root state '0' marks every row ''. With
                // typeId "00000" these branches list level-1 accounts under the 00001 prefix only.
                if (rstate == "2")
                {
                    if (typeId == "00000")
                    {
                        sqlstr = "select parid," + php1 + " ASonnum," + php3 + " Ausercode," + php + " AtypeId," + php2 + " AfullName,SZT='2' from ATYPE A where A.deleted!='1'  AND A.leveal='1' and A.Atypeid like '00001%'";
                    }
                    else
                    {
                        sqlstr = "select parid, " + php1 + " ASonnum," + php3 + " Ausercode," + php + " AtypeId," + php2 + " AfullName,SZT='2' from ATYPE A where A.deleted!='1'  " + ljz;
                    }
                }
                else if (rstate == "0")
                {
                    if (typeId == "00000")
                    {
                        sqlstr = "select parid," + php1 + " ASonnum," + php3 + " Ausercode," + php + " AtypeId," + php2 + " AfullName,SZT='' from ATYPE A where A.deleted!='1'  AND A.leveal='1' and A.Atypeid like '00001%'";
                    }
                    else
                    {
                        sqlstr = "select parid, " + php1 + " ASonnum," + php3 + " Ausercode," + php + " AtypeId," + php2 + " AfullName,SZT='' from ATYPE A where A.deleted!='1' " + ljz;
                    }
                }
                else
                {
                    // For other root states each account shows the user's own RState, or NULL
                    // where the user has no matching row.
                    sqlstr = "select parid," + php1 + " ASonnum," + php3 + " Ausercode," + php + " AtypeId," + php2 + " AfullName,T.RState SZT  from ATYPE A left join Belrator_DealersARight T on T.RightID=" + php + " and   t.etypeid='" + UserId + "' where A.deleted!='1'  " + ljz;
                }
            }
            // sql_table receives the empty DataTable created above and returns the table that is
            // handed back to the caller.
            DataTables = SQLDBManger.getDbHelper(DBName).sql_table(sqlstr, DataTables);
            return DataTables;
        }

        public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            DataTable DataTables = new DataTable();
            return DataTables;
        }
        /// <summary>
        /// 用户权限修改(商品)
        /// </summary>
        /// <param name="pcode"></param>
        /// <param name="zt"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // Sets one product right through Belrator_DealersSetBaseRight with RightMode "P". The
            // values travel as SqlParameters rather than spliced text, so EscapeSqlLiteral is not
            // used here.
            string alltype = "P";
            IDataParameter[] parameters = {
                 new SqlParameter("@RightMode", alltype),
                 new SqlParameter("@ETypeID", userid ),
                 new SqlParameter("@szTypeID", pcode ),
                 new SqlParameter("@RState", zt),
                 new SqlParameter("@EditionName",EditionName)
             };
            SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            // The result is a fixed 1. The value returned by IsRunProcedure is not read.
            return 1;
        }

        /// <summary>
        /// 用户权限修改（银行账户）
        /// </summary>
        /// <param name="EditionName"></param>
        /// <param name="zt"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {
            // Same procedure as UpdateCommoditiesRights, with RightMode "A" for bank accounts.
            // atypeid is passed as @szTypeID.
            string alltype = "A";
            IDataParameter[] parameters = {
                 new SqlParameter("@RightMode", alltype),
                 new SqlParameter("@ETypeID", userid ),
                 new SqlParameter("@szTypeID", atypeid ),
              
                 new SqlParameter("@RState", zt),
                 new SqlParameter("@EditionName",EditionName)
             };
            SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            return 1;
        }

        /// <summary>
        /// 用户权限修改(部门)
        /// </summary>
        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            // Same procedure with RightMode "S". This is the mode whose rows CopyBasicRights
            // copies in Belrator_DealersSRight.
            string alltype = "S";
            IDataParameter[] parameters = {
                 new SqlParameter("@RightMode", alltype),
                 new SqlParameter("@ETypeID", userid ),
                 new SqlParameter("@szTypeID", pcode ),
                 new SqlParameter("@RState", zt),
                 new SqlParameter("@EditionName",EditionName)
             };
            SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            return 1;

        }
        /// <summary>
        /// 拷贝权限账户列表
        /// </summary>
        public override DataTable GetCopyDealerRightsList(string strWhere, string DBName)
        {
            // Lists copy-source candidates under the same SysType and deleted filters as
            // GetDealerEditionTableList. strWhere is appended as-is after those conditions, so it
            // must be empty or begin with AND.
            StringBuilder strSql = new StringBuilder();
            // Unlike GetDealerEditionTableList, TypeID_ here is the employee id from LoginUser and
            // the name is Employee.eFullName. A login with no LoginUser match therefore shows NULL
            // in both.
            strSql.Append(@"Select  A.Num,A.SysType,A.LoginID,A.LoginName,b.etypeid TypeID_,C.eFullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment From Belrator_DealersUser A  left join  LoginUser B on  A.TypeID_=B.ETypeID left join Employee C on  C.eTypeID=B.ETypeID where SysType<>'8' and a.deleted!='1' " + strWhere + " order by A.Num");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 将所需粘贴权限的账户复制为所选权限账户的权限(门店基础权限第一、二、三)
        /// </summary>
        /// <returns></returns>
        public override int DeleteCopyRights(string loginid, string fromid, string DBName)
        {
            // Replaces the target login's limit rows with copies of the source login's rows.
            // Because the delete runs first, passing the same id for both leaves that login with
            // no limit rows.
            loginid = EscapeSqlLiteral(loginid);
            fromid = EscapeSqlLiteral(fromid);
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from Belrator_DealersUserLimit where TypeID_ ='" + loginid + "';");
            // Copies Deleted and Feld1 to Feld5 along with the values, so the target ends up with
            // an exact copy of the source's limit rows.
            strSql.Append("insert into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5)  select '" + loginid + "',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from Belrator_DealersUserLimit WHERE TypeID_='" + fromid + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// 复制基础权限设置
        /// </summary>
        public override int CopyBasicRights(string loginid, string fromid, string DBName)
        {
            // Replaces the target's S, A and P right rows with the source's rows. All three
            // deletes run before any insert, and each copied row is stamped with the current time.
            loginid = EscapeSqlLiteral(loginid);
            fromid = EscapeSqlLiteral(fromid);
            StringBuilder strSql = new StringBuilder();
            // If loginid equals fromid, the deletes empty the source before the inserts read from
            // it, so nothing is copied back.
            strSql.Append("delete from Belrator_DealersSRight where etypeid ='" + loginid + "'; delete from Belrator_DealersARight where etypeid ='" + loginid + "'; delete from Belrator_DealersPRight where etypeid ='" + loginid + "'; insert into Belrator_DealersSRight (etypeid,rightid,rstate,xiwamaxtime) select '" + loginid + "',rightid,rstate,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersSRight where etypeid='" + fromid + "'; insert into Belrator_DealersARight (etypeid,rightid,rstate,xiwamaxtime) select '" + loginid + "',rightid,rstate,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersARight where etypeid='" + fromid + "'; insert into Belrator_DealersPRight (etypeid,rightid,rstate,xiwamaxtime) select '" + loginid + "',rightid,rstate,'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersPRight where etypeid='" + fromid + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 复制价格设置
        /// </summary>
        public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
        {
            // Replaces the target's allowed price types with the source's. Delete then insert
            // means the target ends with exactly the source's set.
            loginid = EscapeSqlLiteral(loginid);
            fromid = EscapeSqlLiteral(fromid);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" delete from Belrator_UserPriceLimit where loginid = '" + loginid + "';  insert into Belrator_UserPriceLimit (loginid,pricetype,fullname) select '" + loginid + "',pricetype,fullname from Belrator_UserPriceLimit where loginid='" + fromid + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// 根据条件修改权限账户权限
        /// </summary>
        public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
        {
            // Sets one limit value for one login. Every row of that login with the given limittype
            // is updated, and the batch adds no row if none exists.
            userid = EscapeSqlLiteral(userid);
            limittype = EscapeSqlLiteral(limittype);
            limitvalue = EscapeSqlLiteral(limitvalue);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update Belrator_DealersUserLimit set limitvalue='" + limitvalue + "' where typeid_='" + userid + "' and limittype='" + limittype + "';");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }


        /// <summary>
        /// 账户权限董(门店使用)
        /// </summary>
        public override DataTable GetDealerMobileTree(string DBName)
        {
            // One row per Sort/SortName among the live template sorts A to F. The GROUP BY
            // collapses the many limit rows that share a sort.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("  select Sort,SortName from Belrator_DealersUserLimittype where Deleted='0' and( sort='A'  OR sort='B' OR sort='C' OR sort='D' OR sort='E' OR sort='F')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// 账户权限董(服务端使用)
        /// </summary>
        public override DataTable GetDealerSerTree(string DBName)
        {
            // Same grouping as GetDealerMobileTree, over sorts G to K.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("  select Sort,SortName from Belrator_DealersUserLimittype where Deleted='0' and( sort='G'  OR sort='H' OR sort='I' OR sort='J' OR sort='K')   group by Sort,Sortname ORDER by sort");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }



        /// <summary>
        ///公告管理列表
        /// </summary>
        public override DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName)
        {
            // Returns one page of notices, newest NUM first. Through count it also reports the
            // total number of matches under the same filter.
            begindate = EscapeSqlLiteral(begindate);
            enddate = EscapeSqlLiteral(enddate);
            title = EscapeSqlLiteral(title);
            StringBuilder sqlwhere = new StringBuilder();
            // Dates are compared as text against CREATETIME formatted with style 120 (yyyy-mm-dd
            // hh:mi:ss). A begin date alone gives a lower bound and both dates give BETWEEN.
            if (!string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                sqlwhere.Append(" AND CONVERT(varchar, CREATETIME, 120 )>='" + begindate + "'");
            }
            else if (string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                sqlwhere.Append(" AND CONVERT(varchar, CREATETIME, 120 )='" + enddate + "'");
            }
            else if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                sqlwhere.Append(" AND CONVERT(varchar, CREATETIME, 120 ) BETWEEN '" + begindate + "' AND '" + enddate + "'");
            }
            if (!string.IsNullOrEmpty(title))
            {
                sqlwhere.Append(" AND NOTICETITLE LIKE '%" + title + "%'");
            }
            else
            {
                sqlwhere.Append(" ");
            }
            StringBuilder strCount = new StringBuilder();
            strCount.Append("SELECT COUNT(*) FROM BELRATOR_DEALERSNOTICE WHERE 1=1" + sqlwhere);
            // The count is read before the page and uses the identical filter, so paging controls
            // can use it as the total.
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strCount.ToString());
            StringBuilder sql = new StringBuilder();
            // page is used directly as the number of newest rows to skip, not as a page index. For
            // example page=20 and pagesize=10 returns the 21st to 30th notices by descending NUM.
            // The filter {2} is applied both inside the skip subquery and to the outer query.
            sql.Append(string.Format(@"SELECT TOP {0} NUM,NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,PRIORITY,[IMAGE],COMMENT,XIWAMAXTIME FROM BELRATOR_DEALERSNOTICE 
                                        WHERE NUM NOT IN (SELECT TOP {1} NUM FROM BELRATOR_DEALERSNOTICE WHERE 1=1 {2} ORDER BY NUM DESC ) {2}
                                        ORDER BY NUM DESC ", pagesize, page, sqlwhere));
            return SQLDBManger.getDbHelper(DBName).Query(sql.ToString()).Tables[0];

        }

        /// <summary>
        ///新建公告
        /// </summary>
        public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content, string loginid, string imageBytes, string DBName)
        {
            // Inserts one notice with the image stored as text in IMAGE and XIWAMAXTIME set to the
            // current time. NUM is not supplied.
            noticeid = EscapeSqlLiteral(noticeid);
            title = EscapeSqlLiteral(title);
            begindate = EscapeSqlLiteral(begindate);
            enddate = EscapeSqlLiteral(enddate);
            createtime = EscapeSqlLiteral(createtime);
            content = EscapeSqlLiteral(content);
            loginid = EscapeSqlLiteral(loginid);
            imageBytes = EscapeSqlLiteral(imageBytes);
            StringBuilder SQL = new StringBuilder();
            SQL.Append(@"INSERT INTO BELRATOR_DEALERSNOTICE(NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,IMAGE,XIWAMAXTIME) VALUES('" + noticeid + "','" + loginid + "','" + createtime + "','" + begindate + "','" + enddate + "','" + title + "','" + content + "','" + imageBytes + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SQL.ToString());


        }

        /// <summary>
        ///修改公告
        /// </summary>
        public override int UpdateNotice(string delimage, string noticeid, string title, string begindate, string enddate, string content, string loginid, string imageBytes, string DBName)
        {
            // Updates a notice found by NOTICEID. delimage is only tested for emptiness and never
            // spliced into the SQL.
            noticeid = EscapeSqlLiteral(noticeid);
            title = EscapeSqlLiteral(title);
            begindate = EscapeSqlLiteral(begindate);
            enddate = EscapeSqlLiteral(enddate);
            content = EscapeSqlLiteral(content);
            loginid = EscapeSqlLiteral(loginid);
            imageBytes = EscapeSqlLiteral(imageBytes);
            StringBuilder SQL = new StringBuilder();
            if (!string.IsNullOrEmpty(imageBytes))
            {
                // When an image is supplied, a non-empty delimage takes precedence and clears the
                // column to NULL, so the supplied image is not stored.
                if (!string.IsNullOrEmpty(delimage))
                {
                    SQL.Append(@"UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + loginid + "',BEGINDATE='" + begindate + "',ENDDATE='" + enddate + "',NOTICETITLE='" + title + "',NOTICECONTENT='" + content + "',IMAGE=NULL,XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + noticeid + "'");
                    return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SQL.ToString());
                }
                else
                {
                    SQL.Append(@"UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + loginid + "',BEGINDATE='" + begindate + "',ENDDATE='" + enddate + "',NOTICETITLE='" + title + "',NOTICECONTENT='" + content + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',IMAGE='" + imageBytes + "' WHERE NOTICEID='" + noticeid + "'");
                    return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SQL.ToString());
                }
            }
            else
            {
                // With no image supplied, IMAGE is set to the empty string rather than left
                // unchanged. UpdateNoticeWithNoImage is the variant that leaves IMAGE unchanged.
                SQL.Append(@"UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + loginid + "',BEGINDATE='" + begindate + "',ENDDATE='" + enddate + "',NOTICETITLE='" + title + "',NOTICECONTENT='" + content + "',IMAGE='" + imageBytes + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + noticeid + "'");
                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SQL.ToString());
            }
        }


        
        /// <summary>
        /// 没有图片修改公告
        /// </summary>
        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName)
        {
            // Updates the text fields and timestamp of a notice without touching its IMAGE column.
            noticeid = EscapeSqlLiteral(noticeid);
            title = EscapeSqlLiteral(title);
            begindate = EscapeSqlLiteral(begindate);
            enddate = EscapeSqlLiteral(enddate);
            content = EscapeSqlLiteral(content);
            loginid = EscapeSqlLiteral(loginid);
            StringBuilder SQL = new StringBuilder();
            SQL.Append(@"UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + loginid + "',BEGINDATE='" + begindate + "',ENDDATE='" + enddate + "',NOTICETITLE='" + title + "',NOTICECONTENT='" + content + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + noticeid + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(SQL.ToString());
           
        }

        /// <summary>
        ///按NOTICEID获取公告
        /// </summary>
        public override DataTable GetNoticeById(string noticeid,string DBName)
        {
            // Returns every column of the notice or notices with this NOTICEID. The table comes
            // back empty when none match.
            noticeid = EscapeSqlLiteral(noticeid);
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT * FROM Belrator_DealersNotice WHERE NOTICEID='" + noticeid + "'");
            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];

        }
    }
}
