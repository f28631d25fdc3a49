/*
 * Stores and reads dealer-user accounts, their limit settings, per-user rights over three item
 * catalogs, notices, attendance images and posted bills, through the helper that
 * SQLDBManger.getDbHelper returns for DBName. Most methods build SQL text by splicing in caller
 * strings wrapped in SqlText; the rights updates pass SqlParameter values to a stored procedure
 * instead. No state is kept between calls, so methods share data only through tables.
 * InsertDealerUsers leaves TypeID_, ETypeID_ and loginuserid empty, and SetNextDealerUsers and
 * SetDealerProducer update rows whose fields are still empty, so calling them afterwards completes
 * the new rows. The three selector methods derive each row's state column from the user's RightId
 * '00000' row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;


namespace DBUtility.WEBEditionName
{
	public partial class CMBV13:BaseWEBEditionName
	{
        #region Dealer_UserManage
        /// <summary>
        /// Builds one batch for the whole table and sends it in a single ExcueNoQuery call. For
        /// each row it adds two parts: an insert of a user row, then a replacement of that
        /// UserCode's limit rows with a copy of the limit-type template. If dt has no rows, an
        /// empty string is passed to ExcueNoQuery.
        /// </summary>
        public override int InsertDealerUsers(DataTable dt, string DBName)
        {
          
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            if (dt.Rows.Count > 0)
            {
                // Each row must have UserCode, fullname and typeid columns. The DataRow indexer
                // throws ArgumentException for a missing column, which stops the method before
                // anything is executed.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ///--所有用户信息
                    strSql.Append("Insert Into Belrator_DealersUser(loginset,isstop,deleted, SysType,LoginID,LoginName,TypeID_,FullName,PassWord,ETypeID_,EFullName,Comment,xiwamaxtime,Btypeid,Btypename,loginuserid,loginusername) ");
                    // Values map in column order: loginset '1', isstop '0', deleted '0', SysType
                    // '', LoginID = UserCode, LoginName = fullname, then six empty fields
                    // (TypeID_, FullName, PassWord, ETypeID_, EFullName, Comment), xiwamaxtime =
                    // now, Btypeid = typeid, Btypename = fullname, and empty loginuserid and
                    // loginusername. The empty values are what the later Set* methods look for.
                    strSql.Append(" Values('1','0','0','',  '" + SqlText(dt.Rows[i]["UserCode"].ToString()) + "',  '" + SqlText(dt.Rows[i]["fullname"].ToString()) + "',  '',  '',  '',  '', '',  '','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + SqlText(dt.Rows[i]["typeid"].ToString()) + "','" + SqlText(dt.Rows[i]["fullname"].ToString()) + "' ,'', ''     ) ;");

                    ///--所有配置信息
                    strSql.Append("Delete From Belrator_DealersUserLimit where TypeID_='" + SqlText(dt.Rows[i]["UserCode"].ToString()) + "'; Insert Into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment) Select '" + SqlText(dt.Rows[i]["UserCode"].ToString()) + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_DealersUserLimittype; ");
                }
     
            }
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// Writes id and name into both the ETypeID_/EFullName pair and the
        /// loginuserid/loginusername pair. It does this on every user row whose loginuserid is
        /// still '' (every row InsertDealerUsers has added and not yet assigned). Rows that already
        /// have a loginuserid are left alone, so a second call with other values changes nothing on
        /// them.
        /// </summary>
        public override int SetNextDealerUsers(string id, string name ,string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(" update  Belrator_DealersUser set   ETypeID_='" + SqlText(id) + "',EFullName='" + SqlText(name) + "',loginuserid='"+SqlText(id)+"',loginusername='"+SqlText(name)+"' where  loginuserid='' ");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery( strSql.ToString());
      }
        /// <summary>
        /// Fills TypeID_ and FullName only on rows where TypeID_ is still empty and SysType is not
        /// '8'. Rows from InsertDealerUsers have SysType '', so they qualify.
        /// </summary>
        public override int SetDealerProducer( string btypeid, string fullname, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(" update  Belrator_DealersUser set   TypeID_='" + SqlText(btypeid) + "',FullName='" + SqlText(fullname) + "'  where TypeID_=''  AND SysType!='8' ");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// Parameter names do not match column names one-to-one: clientname/clientid go to
        /// Btypename/Btypeid, empname/empid go to Loginusername/loginuserid, and salname/salid go
        /// to fullname/Typeid_. Only the non-deleted row whose loginid equals LoginName is changed.
        /// </summary>
        public override int UpdateDealerUserRights(string LoginName, string empid, string empname, string salid, string salname, string clientid, string clientname, string password, string comment, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // The values are cleaned by SqlText and passed as Format arguments, so braces inside
            // them are not read as placeholders.
            strSql.Append(string.Format(@" Update Belrator_DealersUser Set Btypename='{0}',
                                              Btypeid='{1}',Loginusername='{2}',loginuserid='{3}',
                                              fullname='{4}',Typeid_='{5}',password='{6}',comment='{7}' 
                                               where loginid='{8}' and deleted='0'", SqlText(clientname), SqlText(clientid), SqlText(empname), SqlText(empid), SqlText(salname), SqlText(salid), SqlText(password), SqlText(comment), SqlText(LoginName)));


            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        /// <summary>
        /// Returns limit rows in one of two shapes with the same columns. With a user id, it
        /// returns that user's own limit rows. Without one, it returns non-deleted template rows,
        /// with empty num and TypeID_ so callers can bind either result the same way. Trim is
        /// called on both ids, so neither may be null.
        /// </summary>
        public override DataTable GetRightsTableLists(string SetUserTypeID, string parid, string DBName)
        {
            System.Text.StringBuilder strSql1 = new System.Text.StringBuilder();
            System.Text.StringBuilder strSql2 = new System.Text.StringBuilder();
            System.Text.StringBuilder strSql3 = new System.Text.StringBuilder();
            // Six limit types are excluded from both branches. For example, parid "A" and an empty
            // user id give "... where Deleted='0' and Sort='A' and ( LimitType!='InsertVip' ... )
            // ORDER by sort".
            strSql3.Append(" and ( LimitType!='InsertVip' and LimitType!='SamePick' and LimitType!='SamePickBack' and LimitType!='DistinctPick'  and LimitType!='DistinctPickBack' and LimitType!='Retail' )  ");
            if (parid.Trim() != "")
            {
                strSql2.Append(" and Sort='" + SqlText(parid) + "' ");
            }
            if (SetUserTypeID.Trim() != "")
            {
                strSql2.Append(" and TypeID_='" + SqlText(SetUserTypeID) + "'  ");
                strSql1.Append(" Select num,TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment From Belrator_DealersUserLimit   Where 1=1 " + strSql2 + strSql3 + " Order by Sort,SortName asc");
            }
            else
            {
                strSql1.Append(" select '' num,'' TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment from Belrator_DealersUserLimitType where Deleted='0' " + strSql2 + strSql3 + "  ORDER by sort ");
            }
            return SQLDBManger.getDbHelper(DBName).Query(strSql1.ToString()).Tables[0];
          
        }
        #endregion

        #region DealerSet_Rights

        /// <summary>
        /// Returns one level of the Ptype tree with a state column PZT for the given user. Children
        /// of parid are returned, or the level-0 rows when parid is empty, ordered by usercode.
        /// </summary>
        public override DataTable GetDealerCommoditiesSelector(string sqlWhere, string order, string parid, string userid, string DBName)
        {
            string SQLJuris = "";
            string strswhere = "";
            string sCode = "";
            string sonnum = "";
            string fullname = "";
            string usercode = "";
            // For a null parid both tests succeed, and this second clause replaces the first. So
            // null and "" both select the top level.
            if (parid != "" || parid == null)
            {
                strswhere = " and p.ParId='" + SqlText(parid) + "'";
            }
            if (parid == "" || parid == null)
            {
                strswhere = " and p.leveal='0' ";
            }

            // The four column expressions fill placeholders {0} to {3} of the format strings
            // below. {4} is the user id and {5} the level filter. Branches without a join do not
            // use {4}.
            sCode = "P.typeid  ";
            sonnum = "P.sonnum ";
            fullname = "fullname ";
            usercode = "usercode";
            // User "00001" gets PZT '2' on every row. The join adds no columns here. In SQL
            // Server, PZT='2' inside a select list names a constant column.
            if (userid == "00001")
            {
                SQLJuris = string.Format("select P.typeid , parid,{1} Psonnum,{2} Pusercode,{0} PCode,{0} Ptypeid, {3} Pfullname, PZT='2' from Ptype P left join Belrator_DealersPRight T on T.RightID={0} and  t.etypeid='{4}' where p.deleted!='1' {5} order by {2}", sCode, sonnum, usercode, fullname, SqlText(userid), strswhere);
            }
            else
            {
                System.Text.StringBuilder strAllRight = new System.Text.StringBuilder();
                strAllRight.Append("Select RState From Belrator_DealersPRight where etypeid='" + SqlText(userid) + "' and RightId='00000'");
                // The user's row with RightId '00000' overrides every item. '2' marks all items as
                // '2', '0' marks all as empty, and any other value falls through to per-item
                // states.
                string strAllStateSQL = SQLDBManger.getDbHelper(DBName).sqltoname(strAllRight.ToString(),0);
                if (strAllStateSQL=="2")
                {
                    SQLJuris = string.Format("select P.typeid , parid, {0} Ptypeid, {1} Psonnum,{2} Pusercode,{0} PCode,{3} Pfullname,PZT='2' from Ptype P where p.deleted!='1' {5} order by {2}", sCode, sonnum, usercode, fullname, SqlText(userid), strswhere);
                }
                else if(strAllStateSQL=="0")
                {
                    SQLJuris = string.Format("select  P.typeid , parid, {0} Ptypeid, {1} Psonnum,{2} Pusercode,{0} PCode,{3} Pfullname,PZT='' from Ptype P where p.deleted!='1' {5} order by {2}", sCode, sonnum, usercode, fullname, SqlText(userid), strswhere);
                }
                else
                {
                    // For each item, PZT is the user's RState from the join, or '0' when the user
                    // has no row for that item.
                    SQLJuris = string.Format("select  P.typeid , parid, {0} Ptypeid, {1} Psonnum,{2} Pusercode,{0} PCode,{3} Pfullname,ISNULL(T.RState,'0') PZT from Ptype P left join Belrator_DealersPRight T on T.RightID={0} and  t.etypeid='{4}' where p.deleted!='1' {5} order by {2}", sCode, sonnum, usercode, fullname, SqlText(userid), strswhere);
                }

            }
          
            return SQLDBManger.getDbHelper(DBName).Query(SQLJuris).Tables[0];
        }
        /// <summary>
        /// Returns one level of the ATypecw tree with state column SZT. The rows are narrowed by
        /// typeid prefixes chosen from the SetMeeting value in the sysdata table. The result goes
        /// through sql_table into a new DataTable and has no ORDER BY.
        /// </summary>
        public override DataTable GetDealerBankSelector(string typeId, string UserId, string aparidd, string DBName)
        {
            string SQLJuris = "";
            string strswhereA = "";
            string strswhere = "";
            string sCode = "";
            string sonnum = "";
            string fullname = "";
            string usercode = "";
            DataTable DT = new DataTable();

            string sett = " select TypeValues from Belrator_Sysdata where TypeName='SetMeeting' ";
            
           DataTable stts= SQLDBManger.getDbHelper(DBName).Query(sett).Tables[0];

           // Starts with the top level for an empty typeId, or the children of typeId otherwise.
           // The blocks below may add to this clause or replace it.
           if (typeId == "")
            {
                strswhereA = " and A.leveal='0' ";
            }
            if (typeId != "")
            {
                strswhereA = " and A.ParId='" + SqlText(typeId) + "'";
            }
            // Uses only the first column of the first row. A row whose value is empty adds no
            // prefix filter, while a missing row takes the longer default list in the else block.
            if (stts.Rows.Count>0)
            {
                if (stts.Rows[0][0].ToString()!="")
                {
                    // Each named setting has its own prefix list. In every case, typeId "00000"
                    // adds "like '00001%'", and any other typeId of five or more characters widens
                    // the parent test to include parid '00006' and then limits typeid to the list.
                    // A non-empty typeId shorter than five characters keeps only the ParId filter.
                    if (stts.Rows[0][0].ToString()=="商品流通企业")
                    {
                        if (typeId == "00000")
                        {
                            strswhereA += " and A.typeid like '00001%' ";
                        }
                        else if (typeId.Length >= 5)
                        {
                            strswhereA = " and ( A.ParId='" + SqlText(typeId) + "' or A.parid='00006')  ";
                            strswhereA += " and (A.typeid like '0000100003%' or A.typeid like '0000100004%' or A.typeid like '0000400006%' or A.typeid like '0000400007%' or A.typeid like '0000400008%')    "; 
                        }
                    }
                    else if (stts.Rows[0][0].ToString() == "07会计准则")
                    {
                        if (typeId == "00000")
                        {
                            strswhereA += " and A.typeid like '00001%' ";
                        }
                        else if (typeId.Length >= 5)
                        {
                            strswhereA = " and ( A.ParId='" + SqlText(typeId) + "' or A.parid='00006')  ";
                            strswhereA += " and  (A.typeid like '0000100001%' or A.typeid like '0000100002%' or A.typeid like '0000700013%' or A.typeid like '0000700014%' or A.typeid like '0000700015%')   ";

                        }
                    }
                    else if (stts.Rows[0][0].ToString() == "2014会计准则")
                    {
                        if (typeId == "00000")
                        {
                            strswhereA += " and A.typeid like '00001%' ";
                        }
                        else if (typeId.Length >= 5)
                        {
                            strswhereA = " and ( A.ParId='" + SqlText(typeId) + "' or A.parid='00006')  ";
                            strswhereA += " and  (A.typeid like '0000100001%' or A.typeid like '0000100002%' or A.typeid like '0000700013%' or A.typeid like '0000700014%' or A.typeid like '0000700015%')   ";

                        }
                    }
                    else
                    {
                        if (typeId == "00000")
                        {
                            strswhereA += " and A.typeid like '00001%' ";
                        }
                        else if (typeId.Length >= 5)
                        {
                            strswhereA = " and ( A.ParId='" + SqlText(typeId) + "' or A.parid='00006')  ";
                            strswhereA += " and  (A.typeid like '0000100001%' or A.typeid like '0000100002%' or A.typeid like '0000600004%' or A.typeid like '0000600005%' or A.typeid like '0000600006%')    ";
                        }

                    }
                }
            }
            else
            {
                // With no setting row, the list holds eight prefixes. For example, typeId "00002"
                // gives " and ( A.ParId='00002' or A.parid='00006') and (A.typeid like
                // '0000100001%' ... or A.typeid like '0000600008%')".
                if (typeId == "00000")
                {
                    strswhereA += " and A.typeid like '00001%' ";
                }
                else if (typeId.Length >= 5)
                {
                    strswhereA = " and ( A.ParId='" + SqlText(typeId) + "' or A.parid='00006')  ";
                    strswhereA += " and (A.typeid like '0000100001%' or A.typeid like '0000100002%' or A.typeid like '0000100003%' or A.typeid like '0000600004%'  or A.typeid like '0000600005%'  or A.typeid like '0000600006%'  or A.typeid like '0000600007%'  or A.typeid like '0000600008%')  ";
                }

            }
            sCode = "A.typeid  ";
            sonnum = "A.sonnum ";
            fullname = "fullname ";
            usercode = "usercode";
            if (UserId == "00001")
            {
                // sCode ends in spaces, so appending an alias right after it still leaves a
                // separate alias token ("A.typeid  AtypeId"). Only this branch uses distinct.
                SQLJuris = "select  distinct " + sonnum  + "  Asonnum,parid," + usercode +" Ausercode," + sCode + "AtypeId," + sCode + " ACode," + fullname + "  AfullName, SZT='2'  from ATypecw A left join Belrator_DealersARight T on T.RightID=" + sCode + " and   t.etypeid='" + SqlText(UserId) + "' where A.deleted!='1' " + strswhereA;
            }
            else
            {
                string strAllRightA = "Select RState From Belrator_DealersARight where etypeid='" + SqlText(UserId) + "' and RightId='00000'";
                // Same override rule as the product selector, read from the account-rights table:
                // '2' and '0' set SZT for every row, and any other value uses per-item RState with
                // '0' as the default.
                string strAllStateSQLA = SQLDBManger.getDbHelper(DBName).sqltoname(strAllRightA, 0);
                if (strAllStateSQLA == "2")
                {
                    SQLJuris = "select " + sonnum + "  Asonnum,parid," + usercode + "  Ausercode," + sCode + "AtypeId," + sCode + " ACode," + fullname + "  AfullName,SZT='2' from ATypecw A where A.deleted!='1' " + strswhereA;
                }
                else if (strAllStateSQLA == "0")
                {
                    SQLJuris = "select " + sonnum + "  Asonnum,parid," +usercode + "  Ausercode," + sCode + "AtypeId," + sCode + " ACode," + fullname + "   AfullName,SZT='' from ATypecw A where A.deleted!='1' " + strswhereA;
                }
                else
                {

                    SQLJuris = "select " + sonnum + "  Asonnum,parid," + usercode + "  as Ausercode," + sCode + "AtypeId," + sCode + " ACode," + fullname + "  AfullName,isnull(T.RState,'0') SZT  from ATypecw A left join Belrator_DealersARight T on T.RightID=" + sCode + " and   t.etypeid='" + SqlText(UserId) + "' where A.deleted!='1' " + strswhereA;
                
                }

            }

            return SQLDBManger.getDbHelper(DBName).sql_table(SQLJuris, DT);
        }

        /// <summary>
        /// Works like the product selector but on the Stype tree and the branch-rights table.
        /// Unlike GetDealerCommoditiesSelector, only exact "" is treated as the top level.
        /// </summary>
        public override DataTable GetDealerBranchSelector(string strWhere, string order, string parid, string userid, string DBName)
        {
            string SQLJuris = "";
            string strswhere = "";
            string sCode = "";
            string sonnum = "";
            string fullname = "";
            string usercode = "";
            if (parid != "")
            {
                strswhere = " and p.ParId='" + SqlText(parid) + "'";
            }
            if (parid == "")
            {
                strswhere = " and p.leveal='0' ";
            }
            sCode = "P.typeid  ";
            sonnum = "P.sonnum ";
            fullname = "fullname ";
            usercode = "usercode";
            if (userid == "00001")
            {
                SQLJuris = string.Format("select  P.typeid , parid,{1} Psonnum,{2} Pusercode,{0} PCode,{0} Ptypeid, {3} Pfullname, PZT='2' from Stype P left join Belrator_DealersSRight T on T.RightID={0} and  t.etypeid='{4}' where p.deleted!='1' {5} order by {2}", sCode, sonnum, usercode, fullname, SqlText(userid), strswhere);
            }
            else
            {
                string strAllRight = "Select RState From Belrator_DealersSRight where etypeid='" + SqlText(userid) + "' and RightId='00000'";
                string strAllStateSQL = SQLDBManger.getDbHelper(DBName).sqltoname(strAllRight, 0);

                if (strAllStateSQL == "2")
                {
                    SQLJuris = string.Format("select P.typeid , parid, {0} Ptypeid, {1} Psonnum,{2} Pusercode,{0} PCode,{3} Pfullname,PZT='2' from Stype P where p.deleted!='1' {5} order by {2}", sCode, sonnum, usercode, fullname, SqlText(userid), strswhere);
                }
                else if (strAllStateSQL == "0")
                {
                    SQLJuris = string.Format("select P.typeid , parid, {0} Ptypeid, {1} Psonnum,{2} Pusercode,{0} PCode,{3} Pfullname,PZT='' from Stype P where p.deleted!='1' {5} order by {2}", sCode, sonnum, usercode, fullname, SqlText(userid), strswhere);
                }
                else
                {
                    // RState is used without ISNULL here, so items the user has no row for get a
                    // null PZT, not '0' as in the other two selectors.
                    SQLJuris = string.Format("select  P.typeid , parid, {0} Ptypeid, {1} Psonnum,{2} Pusercode,{0} PCode,{3} Pfullname,T.RState PZT from Stype P left join Belrator_DealersSRight T on T.RightID={0} and  t.etypeid='{4}' where p.deleted!='1' {5} order by {2}", sCode, sonnum, usercode, fullname, SqlText(userid), strswhere);
                }

            }
            return SQLDBManger.getDbHelper(DBName).Query(SQLJuris).Tables[0];
        }
        /// <summary>
        /// Passes mode "P", the user, the item id, the state and the edition name as parameters to
        /// the stored procedure. It returns 1 whatever IsRunProcedure returns. UpdateBankRights and
        /// UpdateBranchRights differ only in mode "A" and "S".
        /// </summary>
        public override int UpdateCommoditiesRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {
            
            var RightMode = "P";
            System.Data.IDataParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@RightMode", RightMode),
			        new System.Data.SqlClient.SqlParameter("@ETypeID", userid),
					new System.Data.SqlClient.SqlParameter("@szTypeID", pcode),
                    new System.Data.SqlClient.SqlParameter("@RState", zt),
					new System.Data.SqlClient.SqlParameter("@EditionName", EditionName)};
            SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            return 1;
        }

        public override int UpdateBankRights(string EditionName, string atypeid, string zt, string userid, string DBName)
        {

            var RightMode = "A";
            System.Data.IDataParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@RightMode", RightMode),
			        new System.Data.SqlClient.SqlParameter("@ETypeID", userid),
					new System.Data.SqlClient.SqlParameter("@szTypeID", atypeid),
                    new System.Data.SqlClient.SqlParameter("@RState", zt),
					new System.Data.SqlClient.SqlParameter("@EditionName", EditionName)};
            SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            return 1;
        }

        public override int UpdateBranchRights(string EditionName, string pcode, string zt, string userid, string DBName)
        {

            var RightMode = "S";
            System.Data.IDataParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@RightMode", RightMode),
			        new System.Data.SqlClient.SqlParameter("@ETypeID", userid),
					new System.Data.SqlClient.SqlParameter("@szTypeID", pcode),
                    new System.Data.SqlClient.SqlParameter("@RState", zt),
					new System.Data.SqlClient.SqlParameter("@EditionName", EditionName)};
            SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_DealersSetBaseRight", parameters);
            return 1;
        }

        #endregion
        #region DealerSet_CoryRights
        /// <summary>
        /// strWhere is appended without SqlText, so it must be a complete fragment that starts with
        /// " and". TypeID_ comes from LoginUser's ETypeID and FullName from Employee, so both are
        /// null when the joins find no match. Rows with SysType '8' or deleted '1' are left out.
        /// </summary>
        public override DataTable GetCopyDealerRightsList(string strWhere,string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("Select  A.Num,A.SysType,A.LoginID,A.LoginName,b.etypeid TypeID_,C.FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment From Belrator_DealersUser A  left join  LoginUser B on  A.TypeID_=B.ETypeID left join Employee C on  C.TypeID=B.ETypeID where SysType<>'8' and a.deleted!='1' " + strWhere + " order by A.Num");

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        /// <summary>
        /// Replaces loginid's limit rows with a copy of fromid's rows, including Deleted and Feld1
        /// to Feld5. The delete runs first, so if loginid equals fromid the select finds nothing
        /// and the user is left with no limit rows.
        /// </summary>
        public override int DeleteCopyRights(string loginid, string fromid,string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("delete from Belrator_DealersUserLimit where TypeID_ ='" + SqlText(loginid) + "';");
            strSql.Append("insert into Belrator_DealersUserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5) ");
            strSql.Append(" select '" + SqlText(loginid) + "',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from Belrator_DealersUserLimit WHERE TypeID_='" + SqlText(fromid) + "'");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        public override int CopyBasicRights( string loginid, string fromid,string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Applies the same delete-then-copy to the branch, account and product right tables,
            // stamping each copied row with the current time. As in DeleteCopyRights, copying a
            // user onto itself empties all three tables for that user.
            strSql.Append("delete from Belrator_DealersSRight where etypeid ='" + SqlText(loginid) + "'; delete from Belrator_DealersARight where etypeid ='" + SqlText(loginid) + "'; delete from Belrator_DealersPRight where etypeid ='" + SqlText(loginid) + "'; insert into Belrator_DealersSRight (etypeid,rightid,rstate,xiwamaxtime) select '" + SqlText(loginid) + "',rightid,rstate,'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersSRight where etypeid='" + SqlText(fromid) + "'; insert into Belrator_DealersARight (etypeid,rightid,rstate,xiwamaxtime) select '" + SqlText(loginid) + "',rightid,rstate,'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersARight where etypeid='" + SqlText(fromid) + "'; insert into Belrator_DealersPRight (etypeid,rightid,rstate,xiwamaxtime) select '" + SqlText(loginid) + "',rightid,rstate,'" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' from Belrator_DealersPRight where etypeid='" + SqlText(fromid) + "';");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        public override int CopyDealerPariceRights(string loginid, string fromid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();

            // Copies price types the same way, so copying a user onto itself removes its price
            // types.
            strSql.Append(" delete from Belrator_UserPriceLimit where loginid = '" + SqlText(loginid) + "';  insert into Belrator_UserPriceLimit (loginid,pricetype,fullname) select '" + SqlText(loginid) + "',pricetype,fullname from Belrator_UserPriceLimit where loginid='" + SqlText(fromid) + "';");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion
        #region Dealer_UserRightsSet 
        /// <summary>
        /// Changes an existing limit row only. If the user has no row for limittype, nothing is
        /// inserted.
        /// </summary>
        public override int UpdateDealerRights(string userid, string limittype, string limitvalue, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append(" update Belrator_DealersUserLimit set limitvalue='" + SqlText(limitvalue) + "' where typeid_='" + SqlText(userid) + "' and limittype='" + SqlText(limittype) + "';");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        public override DataTable GetDealerMobileTree(string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Group by gives one row per Sort and SortName pair among non-deleted template rows.
            // Sorts A to F come from here and G to K from GetDealerSerTree.
            strSql.Append("  select Sort,SortName from Belrator_DealersUserLimittype where Deleted='0' and( sort='A'  OR sort='B' OR sort='C' OR sort='D' OR sort='E' OR sort='F')   group by Sort,Sortname ORDER by sort");

           return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        public override DataTable GetDealerSerTree(string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("  select Sort,SortName from Belrator_DealersUserLimittype where Deleted='0' and( sort='G'  OR sort='H' OR sort='I' OR sort='J' OR sort='K')   group by Sort,Sortname ORDER by sort");

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }
        #endregion

        #region DealerNoticeManage


        /// <summary>
        /// Builds one filter and uses it for both the count and the page. Dates are compared as
        /// text against CREATETIME converted with style 120.
        /// </summary>
        public override DataTable DealersNoticesList(int page, int pagesize, ref int count, string begindate, string enddate, string title, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            if(!string.IsNullOrEmpty(begindate) && string.IsNullOrEmpty(enddate))
            {
                strSql.Append(" AND CONVERT(varchar, CREATETIME, 120 )>='" + SqlText(begindate) + "'");
            }
            else if(string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                strSql.Append(" AND CONVERT(varchar, CREATETIME, 120 )='" + SqlText(enddate) + "'");
            }
            else if(!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                strSql.Append(" AND CONVERT(varchar, CREATETIME, 120 ) BETWEEN '"+SqlText(begindate)+"' AND '"+SqlText(enddate)+"'");
            }
            if(!string.IsNullOrEmpty(title))
            {
                strSql.Append(" AND NOTICETITLE LIKE '%"+SqlText(title)+"%'");
            }
            else
            {
                strSql.Append(" ");
            }

            System.Text.StringBuilder strSql1 = new System.Text.StringBuilder();
            // count is set to the number of notices matching the filter, ignoring paging.
            strSql1.Append(@"SELECT COUNT(*) FROM BELRATOR_DEALERSNOTICE WHERE 1=1" + strSql);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql1.ToString());

            System.Text.StringBuilder strSql2 = new System.Text.StringBuilder();
            // page is a number of rows to skip, not a page index. With page 20 and pagesize 10,
            // the 20 newest matching NUMs are excluded and the next 10 are returned, newest first.
            // The filter {2} is applied both inside and outside the subquery so the skipped rows
            // come from the same set.
            strSql2.Append(string.Format(@"SELECT TOP {0} NUM,NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,PRIORITY,[IMAGE],COMMENT,XIWAMAXTIME FROM BELRATOR_DEALERSNOTICE 
                                        WHERE NUM NOT IN (SELECT TOP {1} NUM FROM BELRATOR_DEALERSNOTICE WHERE 1=1 {2} ORDER BY NUM DESC ) {2}
                                        ORDER BY NUM DESC ", pagesize, page, strSql));

            return SQLDBManger.getDbHelper(DBName).Query(strSql2.ToString()).Tables[0];
        }

        public override int NewNotice(string noticeid, string title, string begindate, string enddate, string createtime, string content,string loginid, string imageBytes, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // The image is stored as text taken from imageBytes. CREATETIME comes from the caller,
            // and XIWAMAXTIME is set to the server clock.
            strSql.Append("INSERT INTO BELRATOR_DEALERSNOTICE(NOTICEID,LOGINID,CREATETIME,BEGINDATE,ENDDATE,NOTICETITLE,NOTICECONTENT,IMAGE,XIWAMAXTIME) VALUES('" + SqlText(noticeid) + "','" + SqlText(loginid) + "','" + SqlText(createtime) + "','" + SqlText(begindate) + "','" + SqlText(enddate) + "','" + SqlText(title) + "','" + SqlText(content) + "','" + SqlText(imageBytes) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        /// <summary>
        /// If imageBytes is non-empty, a non-empty delimage sets IMAGE to NULL and ignores the new
        /// image; otherwise IMAGE gets the new value. If imageBytes is empty or null, IMAGE is
        /// still written from it. CREATETIME is never changed.
        /// </summary>
        public override int UpdateNotice(string delimage, string noticeid, string title, string begindate, string enddate, string content, string loginid, string imageBytes, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(imageBytes))
            {
                if (!string.IsNullOrEmpty(delimage))
                {
                    strSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',IMAGE=NULL,XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");

                    return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
                }
                else
                {
                    strSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',IMAGE='" + SqlText(imageBytes) + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");

                    return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
                }
            }
            else
            {
                strSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',IMAGE='" + SqlText(imageBytes) + "',XIWAMAXTIME='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");

                return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
            }
        }

        public override int UpdateNoticeWithNoImage(string noticeid, string title, string begindate, string enddate, string content, string loginid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Same as UpdateNotice but leaves IMAGE untouched, so the stored image is kept.
            strSql.Append("UPDATE BELRATOR_DEALERSNOTICE  SET LOGINID='" + SqlText(loginid) + "',BEGINDATE='" + SqlText(begindate) + "',ENDDATE='" + SqlText(enddate) + "',NOTICETITLE='" + SqlText(title) + "',NOTICECONTENT='" + SqlText(content) + "',XIWAMAXTIME='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE NOTICEID='" + SqlText(noticeid) + "'");

            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }

        public override DataTable GetNoticeById(string noticeid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("SELECT * FROM Belrator_DealersNotice WHERE NOTICEID='" + SqlText(noticeid) + "'");

            return SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        public override int DelNotice(string noticeid, string DBName)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("DELETE FROM Belrator_DealersNotice WHERE NOTICEID='" + SqlText(noticeid) + "'");
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion

        #region SIGNI_INOUTIImg
        /// <summary>
        /// 查询出勤签到，签退图片
        /// </summary>
        /// <param name="aQDate">日期</param>
        /// <param name="aFlag">1签到  2签退</param>
        /// <returns></returns>
        public override DataTable GetInOutImg(string loginID, string aQDate, string aFlag, string DBName)
        {
          // Each attendance row can give up to three result rows, one for each non-empty image
          // column, in the order Image1, Image3, Image2. Each has the same value for src and
          // thumb. alt is the first label when SignType is '1' and the second label for any other
          // value. Rows are sorted by loginid, then by src descending.
          string strSQL =string.Format(@"select  Image1 as src,Image1 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Image1!=''  and Date='{2}' UNION   ALL
                                        select  Image3 as src,Image3 as thumb,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid
                                        from  belrator_userkaoqin  where LoginID='{0}' and SignType='{1}' and Image3!=''  and Date='{2}' UNION   ALL
                                        select Image2 as src,Image2 as thumb ,case SignType when '1' then '签到'  else '签退' end as alt,loginid as pid 
                                        from  belrator_userkaoqin where LoginID='{0}'  and SignType='{1}' and Image2!=''  and Date='{2}' ORDER BY loginid,src DESC;",SqlText(loginID),  SqlText(aFlag),SqlText(aQDate));
            return SQLDBManger.getDbHelper(DBName).Query(strSQL).Tables[0];
        }

        #endregion

        #region  HttpOrders
        /// <summary>
        /// Multiplies (byte + 1) over all 16 bytes of a new Guid, so a zero byte never zeroes the
        /// product. It then subtracts the current Ticks and formats the result as lowercase hex.
        /// </summary>
        public string CreateNewID()
        {
            long i = 1;

            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                // In C#'s default unchecked context the product wraps around instead of throwing.
                i *= ((int)b + 1);
            }

            // A negative long printed with "x" shows its 16 two's-complement digits, for example
            // -1 becomes "ffffffffffffffff".
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
        #endregion
        #region  HttpBillindex
        public override bool delHttpBill(string billid,string DBName)
        {
            // Soft-deletes the bill's detail rows and its header by setting deleted to '1'.
            // Nothing is removed from the tables.
            var strSql = string.Format(@"update Belrator_HttpBillindex_list set deleted='1' where BillId ='{0}';
                                         update Belrator_HttpBillindex set deleted='1' where BillId='{0}';", SqlText(billid));
            // Returns true when ExcueNoQuery returns a positive number for the two-statement
            // batch.
            return SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql) > 0 ? true : false;
        }

        /// <summary>
        /// The filters compare BillDate cast to datetime against the given strings. page is a row
        /// offset: with page 0 and pageSize 20 the rows numbered 1 to 20 are kept, and with page 20
        /// the rows numbered 21 to 40. Nid numbers the kept rows again from 1.
        /// </summary>
        public override DataTable GetHttpBillindex(string btypeid, string date, string endate, int pageSize, int page, ref int count, string DBName)
        {
            var strSql1 = string.Empty;
            if (!string.IsNullOrEmpty(btypeid))
            {
                strSql1 += string.Format(" and  BTypeid='{0}'", SqlText(btypeid));
            }
            if (!string.IsNullOrEmpty(date))
            {
                strSql1 += string.Format(" and CAST(BillDate as datetime) >='{0}'", SqlText(date));
            }
            if (!string.IsNullOrEmpty(endate))
            {
                strSql1 += string.Format(" and CAST(BillDate as datetime)<='{0}'", SqlText(endate));
            }
            var strSql = string.Format(@"select ROW_NUMBER()over(order by BillDate desc) Nid,no,billid,UserCode,Billhttpname ,BTypeid,
                                        BillDate,BillArriveDate,FullName,isstop from (
                                        select ROW_NUMBER()over(order by b.BillDate desc) no,b.billid,c.UserCode, b.Billhttpname ,b.BTypeid,
                                        b.BillDate,b.BillArriveDate,c.FullName,b.isstop 
                                        from Belrator_HttpBillindex b left  join btype c   
                                        on b.BTypeid =c.TypeID
                                        where  b.deleted ='0' {2}
                                        ) t where no between {0} and {1} ", (page + 1), (page + pageSize),strSql1);
            // The count uses the same filter without the join, so it counts every non-deleted
            // matching bill.
            var strSql2 = string.Format(@"select count(BillId) from Belrator_HttpBillindex  where deleted ='0' {0}",strSql1);
            count = (int)SQLDBManger.getDbHelper(DBName).GetFirstCell(strSql2);
            return SQLDBManger.getDbHelper(DBName).Query(strSql).Tables[0];
        }
        #endregion
    }
}
