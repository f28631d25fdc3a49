/*
 * Reads and writes the permission, function-group, product-group and operator-account tables for
 * one database. Each call picks the helper for DBName through SQLDBManger.getDbHelper and builds
 * SQL text by concatenation. It runs that text through Query (returning the first table),
 * GetFirstCell, ExcueNoQuery, or the stored procedure Belrator_SetBaseRight. Values placed inside
 * quoted literals go through EscapeSqlValue first, while the where and sql arguments are taken as
 * ready SQL text. The rights readers look up an operator-wide RState and use it to choose between
 * a fixed-state query and a per-node left join. Paged readers fill the ref count first and then
 * fetch one page with the TOP / NOT IN TOP pattern.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility.DBManager;
using DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class FZNetII64 : BaseWEBEditionName
    {

        #region 权限管理

        #region 基础权限设置

        /// <summary>
        /// 客户供应商权限
        /// </summary>
        /// <param name="typeId">["类型"]</param>
        /// <param name="UserId">["操作员"]</param>
        /// <param name="aparidd">[""],</param>
        /// <param name="type">["类型"]</param>
        /// <param name="DBName">["数据库"]</param>
        /// <returns></returns>
        public override DataTable GetWLTBankRights(string typeId, string UserId, string aparidd, string type, string DBName)
        {
            // UserId is escaped once here because it is spliced into quoted literals in both the
            // RState lookup and the join condition. typeId is escaped only where it is placed in
            // the text, so the comparisons below use the raw value.
            UserId = EscapeSqlValue(UserId);
            string sqlStr = "";
            string sqlWhere = "";
            // These hold fixed column expressions that are assigned further down and concatenated
            // into every query variant, so a column rename only has to change the assignment.
            string A_col = "";
            string Asonnum = "";
            string A_fullname = "";
            string A_usercode = "";
            DataTable _datatablename = new DataTable();
            // The two tests are complementary. A non-empty typeId restricts to children of that
            // parent through ParId, and an empty one restricts to leveal='0'. typeId must not be
            // null, because it reaches typeId.Length below.
            if (typeId != "")
            {
                sqlWhere = " and A.ParId='" + EscapeSqlValue(typeId) + "'";
            }
            if (typeId == "")
            {
                sqlWhere = " and A.leveal='0' ";
            }
            string strXwWhe = "";
            // This BranchID exclusion is appended to every one of the five query variants built
            // below.
            strXwWhe = "  AND a.BranchID NOT LIKE '00004%' ";
            // Example: typeId "00000" adds its own prefix filter plus rec='2'. "00001" has length
            // 5, so it takes the else-if branch and gets the four fixed typeid patterns. "" gets
            // neither and keeps only leveal='0'.
            if (typeId == "00000")
            {
                sqlWhere += " and A.typeid like '00001%' and rec='2' ";
            }
            else if (typeId.Length >= 5)
            {
                // The last pattern has no % wildcard, so LIKE matches that exact typeid only.
                sqlWhere += " and (A.typeid like '0000100003%' or A.typeid like '0000100004%' or A.typeid like '0000400003%' OR A.typeid like '0000200005')      ";
            }
            A_col = "A.typeid  ";
            Asonnum = "A.sonnum ";
            A_fullname = "fullname ";
            A_usercode = "usercode";
            if (UserId == "00000")
            {
                // When UserId is "00000", no RState lookup happens and SZT is fixed to '2' on
                // every row. The left join adds no columns, and distinct collapses any repeated
                // rows it could produce.
                sqlStr = "select distinct " + Asonnum + "  ASonnum ,parid," + A_usercode + " Ausercode," + A_col + " AtypeId," + A_fullname + " AfullName, SZT='2'  from ATYPE A left join Belrator_ARight T on T.RightID=" + A_col + " and   t.etypeid='" + UserId + "' where A.deleted!='1' " + sqlWhere + strXwWhe;
            }
            else
            {
                // For any other operator, the RState stored against RightId '00000' in
                // Belrator_ARight acts as an operator-wide switch. The string sqltoname returns
                // for column 0 is compared with "2" and "0", and every other value takes the
                // per-node branch.
                string sqlzt = "Select RState From Belrator_ARight where etypeid='" + UserId + "' and RightId='00000'";
                string strzt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(sqlzt, 0);
                if (strzt == "2")
                {
                    //当为客户和供应商时,单展示红色非分叉的节点，展示下拉框无节点的也不展示；当为银行账户时，都展示即可
                    if (typeId == "00000")
                    {
                        // Here sqlWhere already carries A.ParId='00000' from the non-empty typeId,
                        // so this variant lists only leveal='1' children of that parent. GROUP BY
                        // over all selected columns serves as DISTINCT.
                        sqlStr = "select " + Asonnum + " ASonnum,parid," + A_usercode + "  Ausercode," + A_col + " AtypeId," + A_fullname + "  AfullName,SZT='2' from ATYPE A where A.deleted!='1' AND A.leveal='1' " + sqlWhere + strXwWhe + "  group by typeid ,parid,usercode,FullName,sonnum";
                    }
                    else
                    {
                        sqlStr = "select " + Asonnum + "  ASonnum,parid," + A_usercode + "  Ausercode," + A_col + " AtypeId," + A_fullname + " AfullName,SZT='2' from ATYPE A where A.deleted!='1' " + sqlWhere + strXwWhe + " group by typeid ,parid,usercode,FullName,sonnum";
                    }
                }
                else if (strzt == "0")
                {
                    // State "0" reports an empty SZT on every row, again without reading per-node
                    // rights.
                    sqlStr = "select " + Asonnum + "  ASonnum,parid," + A_usercode + "  Ausercode," + A_col + " AtypeId," + A_fullname + "  AfullName ,SZT='' from ATYPE A where A.deleted!='1'" + sqlWhere + strXwWhe + " group by typeid ,parid,usercode,FullName,sonnum";
                }
                else
                {
                    // Per-node case: SZT is each node's own RState for this operator, and it is
                    // NULL where the left join finds no Belrator_ARight row.
                    sqlStr = "select distinct " + Asonnum + "  ASonnum,parid," + A_usercode + "  Ausercode," + A_col + " AtypeId," + A_fullname + "  AfullName,T.RState SZT  from ATYPE A left join Belrator_ARight T on T.RightID=" + A_col + " and   t.etypeid='" + UserId + "' where A.deleted!='1' " + sqlWhere + strXwWhe;
                }
            }
            // Only the first table of the result set is returned to the caller.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlStr).Tables[0];
        }

        /// <summary>
        /// 更新用户权限
        /// </summary>
        /// <param name="EditionName">[表名]</param>
        /// <param name="AtypeId">["编号"]</param>
        /// <param name="PZT">["是否设定"]</param>
        /// <param name="UserId">["操作员"]</param>
        /// <param name="DBName">["数据库"]</param>
        /// <returns></returns>
        public override int UpdateWLTBankRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // The three Update methods differ only in this RightMode letter ("A", "E", "S"). The
            // letter matches the rights table read by the corresponding Get method:
            // Belrator_ARight, Belrator_ERight and Belrator_SRight.
            string RightMode = "A";
            // The values travel as SqlParameter objects, so none of them go through EscapeSqlValue
            // here.
            IDataParameter[] cmdParms = new SqlParameter[]
							{
								new SqlParameter("@RightMode",RightMode),
                                new SqlParameter("@ETypeID",UserId),
                                new SqlParameter("@szTypeID",AtypeId),
                                new SqlParameter("@RState",PZT),
                                new SqlParameter("@EditionName",EditionName)
							};
            // The boolean from IsRunProcedure is turned into 1 or 0 for callers that expect an
            // int.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", cmdParms))
            {
                return 1;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// 员工权限
        /// </summary>
        /// <param name="ParId">["父字段"]</param>
        /// <param name="UserId">["用户"]</param>
        /// <param name="DBName">["数据库"]</param>
        /// <returns></returns>
        public override DataTable GetWLTStaffMemberRights(string ParId, string UserId, string DBName)
        {
            // Both values are escaped because each is placed inside quoted literals below.
            ParId = EscapeSqlValue(ParId);
            UserId = EscapeSqlValue(UserId);
            string sqlStr = "";
            string sqlWhere = "";
            string P_col = "";
            string Psonnum = "";
            string P_fullname = "";
            string P_usercode = "";
            // Example: ParId "00001" gives " AND PARID='00001'". ParId null or "" gives " AND
            // soncount!=0  AND LEVEAL='0' ", meaning top-level employees that have children. The
            // second if re-tests the same condition, so both parts apply together.
            if (!string.IsNullOrEmpty(ParId))
            {
                sqlWhere = "  AND PARID='" + ParId + "'";
            }
            else
            {
                sqlWhere = "  AND  soncount!=0 ";
            }
            if (string.IsNullOrEmpty(ParId))
            {
                sqlWhere += "  AND   LEVEAL='0' ";
            }

            P_col = "P.typeid  ";
            Psonnum = "P.sonnum ";
            P_fullname = "fullname ";
            P_usercode = "usercode";
            // This method treats operator "00001" as unrestricted, unlike the "00000" test in
            // GetWLTBankRights. That operator gets PZT='2' on every row without an RState lookup.
            if (UserId == "00001")
            {
                sqlStr = "select " + Psonnum + " Psonnum," + P_usercode + " Pusercode," + P_col + " PCode," +
                    P_fullname + " Pfullname, PZT='2',p.parid  ,p.typeid as Ptypeid from EMPLOYEE P left join Belrator_ERight T on T.RightID=" +
                    P_col + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + sqlWhere + " order by " + P_usercode;
            }
            else
            {
                // Same switch as in the bank-rights reader, but read from Belrator_ERight: "2"
                // gives PZT='2', "0" gives an empty PZT, and anything else uses the per-node join.
                string sqlzt = "Select RState From Belrator_ERight where etypeid='" + UserId + "' and RightId='00000'";
                string strzt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(sqlzt, 0);
                if (strzt == "2")
                {
                    sqlStr = "select " + Psonnum + " Psonnum," + P_usercode + " Pusercode," + P_col + " PCode," +
                        P_fullname + " Pfullname,PZT='2',p.parid  ,p.typeid as Ptypeid from EMPLOYEE P where p.deleted!='1' " +
                        sqlWhere + " order by " + P_usercode;
                }
                else if (strzt == "0")
                {
                    sqlStr = "select " + Psonnum + " Psonnum," + P_usercode + " Pusercode," + P_col + " PCode," +
                  P_fullname + " Pfullname,PZT='',p.parid  ,p.typeid as Ptypeid from EMPLOYEE P where p.deleted!='1' " +
                  sqlWhere + " order by " + P_usercode;
                }
                else
                {
                    // Per-node case: PZT is each employee node's RState for this operator, or NULL
                    // where no Belrator_ERight row matches. All three variants are ordered by
                    // usercode.
                    sqlStr = "select " + Psonnum + " Psonnum," + P_usercode + " Pusercode," + P_col + " PCode," +
                     P_fullname + " Pfullname,T.RState PZT,p.parid  ,p.typeid as Ptypeid from EMPLOYEE P left join Belrator_ERight T on T.RightID=" +
                     P_col + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + sqlWhere + " order by " + P_usercode;
                }
            }
            // Only the first table of the result set is returned.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlStr).Tables[0];
        }

        /// <summary>
        /// 更新用户权限
        /// </summary>
        /// <param name="EditionName">[表名]</param>
        /// <param name="AtypeId">["员工typeId"]</param>
        /// <param name="PZT">["是否设定"]</param>
        /// <param name="UserId">["操作员"]</param>
        /// <param name="DBName">["数据库"]</param>
        /// <returns></returns>
        public override int UpdateWLTStaffMemberRights(string EditionName, string AtypeId, string PZT, string UserId, string DBName)
        {
            // "E" routes the shared procedure to the employee rights that GetWLTStaffMemberRights
            // reads.
            string RightMode = "E";
            IDataParameter[] cmdParms = new SqlParameter[]
							{
								new SqlParameter("@RightMode",RightMode),
                                new SqlParameter("@ETypeID",UserId),
                                new SqlParameter("@szTypeID",AtypeId),
                                new SqlParameter("@RState",PZT),
                                new SqlParameter("@EditionName",EditionName)
							};
            // The procedure's success flag becomes 1, and failure becomes 0.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", cmdParms))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 部门权限
        /// </summary>
        /// <param name="sqlWhere">["sql"]</param>
        /// <param name="order">["1=1"]</param>
        /// <param name="ParId">["ParId"]</param>
        /// <param name="UserId">["用户"]</param>
        /// <param name="DBName">["数据库"]</param>
        /// <returns></returns>
        public override DataTable GetWLTBranchList(string sqlWhere, string order, string ParId, string UserId, string DBName)
        {
            // Unlike the other tree readers, an empty ParId adds no filter at all, so every
            // non-deleted branch is listed.
            ParId = EscapeSqlValue(ParId);
            UserId = EscapeSqlValue(UserId);
            string sqlStr = "";
            string strWhere = "";
            string P_col = "";
            string Psonnum = "";
            string P_fullname = "";
            string P_usercode = "";
            if (ParId != "")
            {
                strWhere = " and p.ParId='" + ParId + "'";
            }
            P_col = "P.BranchID  ";
            Psonnum = "P.sonnum ";
            P_fullname = "fullname ";
            P_usercode = "usercode";
            // For operator "00001" this variant returns only Psonnum, Pusercode, PCode, Pfullname
            // and PZT='2', without the parid and Ptypeid columns that the other variants include.
            if (UserId == "00001")
            {
                sqlStr = " select " + Psonnum + " Psonnum," + P_usercode + " Pusercode," + P_col + " PCode," + P_fullname +
                    " Pfullname, PZT='2' from Branch P left join Belrator_SRight T on T.RightID=" + P_col + " and  t.etypeid='" + UserId +
                   "' where p.deleted!='1' " + strWhere + " order by " + P_usercode;
            }
            else
            {
                // Operator-wide state comes from Belrator_SRight at RightId '00000': "2" marks
                // every branch, "0" marks none, and any other value uses the per-node join.
                string sqlzt = "Select RState From Belrator_SRight where etypeid='" + UserId + "' and RightId='00000'";
                string strzt = DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).sqltoname(sqlzt, 0);
                if (strzt == "2")
                {
                    sqlStr = "select " + Psonnum + " Psonnum," + P_usercode + " Pusercode," + P_col + " PCode," + P_fullname + " Pfullname,PZT='2',P.parid,P.BranchID Ptypeid from Branch P where p.deleted!='1' " + strWhere + " order by " + P_usercode;
                }
                else if (strzt == "0")
                {
                    sqlStr = "select " + Psonnum + " Psonnum," + P_usercode + " Pusercode," + P_col + " PCode," + P_fullname + " Pfullname,PZT='',P.parid,P.BranchID Ptypeid from Branch P where p.deleted!='1' " + strWhere + " order by " + P_usercode;
                }
                else
                {
                    // The per-node variant also returns BranchID as both typeid and Ptypeid, and
                    // it has no ORDER BY, so row order is left to the database.
                    sqlStr = String.Format("select  P.BranchID typeid , parid, " + P_col + " Ptypeid, " + Psonnum + " Psonnum," + P_usercode + " Pusercode," + P_col + " PCode," + P_fullname + " Pfullname,T.RState PZT from Branch P left join Belrator_SRight T on T.RightID=" + P_col + " and  t.etypeid='" + UserId + "' where p.deleted!='1' " + strWhere);
                }
            }
            // Only the first table of the result set is returned.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sqlStr).Tables[0];
        }

        /// <summary>
        /// 更新部门权限
        /// </summary>
        /// <param name="EditionName">[表名]</param>
        /// <param name="PCode">["部门typeId"]</param>
        /// <param name="PZT">["是否设定"]</param>
        /// <param name="UserId">["当前登录用户id"]</param>
        /// <param name="DBName">["数据库"]</param>
        /// <returns></returns>
        public override int UpdateWLTBranchRights(string EditionName, string PCode, string PZT, string UserId, string DBName)
        {
            // "S" routes the shared procedure to the branch rights that GetWLTBranchList reads.
            string RightMode = "S";
            IDataParameter[] cmdParms = new SqlParameter[]
							{
								new SqlParameter("@RightMode",RightMode),
                                new SqlParameter("@ETypeID",UserId),
                                new SqlParameter("@szTypeID",PCode),
                                new SqlParameter("@RState",PZT),
                                new SqlParameter("@EditionName",EditionName)
							};
            // The procedure's success flag becomes 1, and failure becomes 0.
            if (DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).IsRunProcedure("Belrator_SetBaseRight", cmdParms))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion


        #region 快捷权限

        /// <summary>
        /// Lists operator accounts: SysType '8' and deleted users are excluded, and the linked
        /// employee's FullName comes through LoginUser. The where text is appended raw after the
        /// fixed conditions, so it must begin with a connector such as " and ".
        /// </summary>
        public override DataTable GetWLTCopyRightsList(string where, string DBName)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Select  A.Num,A.SysType,A.LoginID,A.LoginName,b.etypeid TypeID_,C.FullName,A.IsStop,A.WeiXinIsStop,a.loginset,A.PassWord,A.Comment From Belrator_User A  left join  LoginUser B on  A.TypeID_=B.ETypeID left join Employee C on  C.TypeID=B.ETypeID where SysType<>'8' and a.deleted!='1' " + where + " order by A.Num");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0];

        }

        /// <summary>
        /// 拷贝用户权限
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <returns></returns>
        public override int DeleteWLTRights(string _LoginID, string FromID, string DBName)
        {
            _LoginID = EscapeSqlValue(_LoginID);
            FromID = EscapeSqlValue(FromID);
            StringBuilder sb = new StringBuilder();
            // The target's rows are deleted before the copy so the insert replaces them rather
            // than adding to them. If FromID has no rows, the target ends with none. If both IDs
            // are equal, the delete removes the source first, and nothing is left to copy.
            sb.Append("delete from Belrator_UserLimit where TypeID_ ='" + _LoginID + "';");
            sb.Append("insert into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5)  select '" + _LoginID + "',Sort,SortName,LimitType,LimitName,LimitValue,Deleted,Comment,Feld1,Feld2,Feld3,Feld4,Feld5 from Belrator_UserLimit WHERE TypeID_='" + FromID + "'");

            // ExcueNoQuery's int result is passed back unchanged.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());

        }

        /// <summary>
        /// 基本权限表拷贝
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <returns></returns>
        public override int CopyWLTBasicRights(string _LoginID, string FromID, string DBName)
        {
            // Six rights tables are cleared for the target: sright, kright, aright, bright, pright
            // and eright. Each is then refilled with FromID's rightid and rstate rows. All deletes
            // precede all inserts in the one batch.
            _LoginID = EscapeSqlValue(_LoginID);
            FromID = EscapeSqlValue(FromID);
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete from belrator_sright where etypeid ='" + _LoginID + "';");
            sb.Append(" delete from belrator_kright where etypeid ='" + _LoginID + "';");
            sb.Append(" delete from belrator_aright where etypeid ='" + _LoginID + "';");
            sb.Append(" delete from belrator_bright where etypeid ='" + _LoginID + "';");
            sb.Append(" delete from belrator_pright where etypeid ='" + _LoginID + "';");
            sb.Append(" delete from belrator_eright where etypeid ='" + _LoginID + "';");
            sb.Append(" delete from belrator_sright where etypeid ='" + _LoginID + "';");
            // Each insert copies the source operator's rows under the target's etypeid. If both
            // IDs are equal, the earlier deletes have already emptied the source.
            sb.Append(" insert into belrator_sright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_sright where etypeid='" + FromID + "';");
            sb.Append(" insert into belrator_kright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_kright where etypeid='" + FromID + "';");
            sb.Append(" insert into belrator_aright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_aright where etypeid='" + FromID + "';");
            sb.Append(" insert into belrator_bright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_bright where etypeid='" + FromID + "';");
            sb.Append(" insert into belrator_pright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_pright where etypeid='" + FromID + "';");
            sb.Append(" insert into belrator_eright (etypeid,rightid,rstate) select '" + _LoginID + "',rightid,rstate from belrator_eright where etypeid='" + FromID + "';");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());

        }

        /// <summary>
        /// 权限类型表拷贝
        /// </summary>
        /// <param name="_LoginID"></param>
        /// <param name="FromID"></param>
        /// <returns></returns>
        public override int UpdateWLTPriceRights(string _LoginID, string FromID, string DBName)
        {
            _LoginID = EscapeSqlValue(_LoginID);
            FromID = EscapeSqlValue(FromID);

            StringBuilder sb = new StringBuilder();
            // Same delete-then-copy pattern on Belrator_UserPriceLimit, keyed by loginid, copying
            // pricetype and fullname.
            sb.Append(" delete from Belrator_UserPriceLimit where loginid='" + _LoginID + "'; insert into Belrator_UserPriceLimit (loginid,pricetype,fullname) select '" + _LoginID + "',pricetype,fullname from Belrator_UserPriceLimit where loginid='" + FromID + "';");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }
        #endregion

        #endregion


        #region 功能分组

        /// <summary>
        /// 获取LimitGroupSet
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="LimitId"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetLimitGroupSet(int pagesize, int page, string LimitId, ref int count, string DBName)
        {
            LimitId = EscapeSqlValue(LimitId);
            // The total for the pager counts only rows with Deleted=0 and limitvalue=1 for this
            // LimitId. The cast works because count() yields an int.
            string sql = string.Format("select count(Num) from Belrator_LimitGroupSet where Deleted=0 and limitvalue=1 and LimitId='{0}'", LimitId);

            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql);

            // page is used as the number of rows to skip by the inner TOP, not as a page index.
            // With pagesize 20 and page 40, the outer query returns up to 20 matching rows whose
            // Num is not among the 40 the inner query picked.
            sql = string.Format(@"select TOP {1} s.LimitName,s.LimitId,s.Sort,s.LimitType
	                                        from Belrator_LimitGroupSet  s 
	                                        left join Belrator_LimitGroup g on s.LimitId=g.Id 
                                         where s.Deleted=0 and s.LimitValue='1' and s.LimitId='{0}' AND s.Num NOT iN
		                                    (select TOP {2} s.Num
			                                        from Belrator_LimitGroupSet  s 
			                                        left join Belrator_LimitGroup g on s.LimitId=g.Id 
		                                    where s.Deleted=0 and s.LimitValue='1' and s.LimitId='{0}')", LimitId, pagesize, page);

            // Only the first table of the result set is returned.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 获取表在树上显示
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetTreeTabel(string DBName, string sql)
        {
            // The caller's sql is executed as given, and the first result table is returned.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        /// <summary>
        /// 查询权限
        /// </summary>
        /// <param name="sort"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetBelrator_UserLimitType(string sort, string DBName, ref int count, int pagesize, int page, string LimitId)
        {
            // Both values are escaped because each is placed inside quoted literals in the count
            // and page queries.
            sort = EscapeSqlValue(sort);
            LimitId = EscapeSqlValue(LimitId);
            // This count filters by Sort and LimitId only, with no LimitValue condition, unlike
            // GetLimitGroupSet.
            string sql = "select count(*) from  Belrator_LimitGroupSet where Deleted=0 and Sort='" + sort + "' and LimitId ='" + LimitId + "'";
            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql);

            // Same skip-by-count paging: placeholder {2} receives page as the number of leading
            // rows excluded, and {1} receives pagesize as the page length.
            sql = string.Format(@"select TOP {1} LimitId,LimitName,LimitValue,LimitType,Sort 
	                                        from Belrator_LimitGroupSet 
                                        where Deleted=0 and Sort='{0}' and LimitId ='{3}' AND Num NOT IN
	                                        (
	                                        select TOP {2} Num 
		                                        from Belrator_LimitGroupSet 
	                                        where Deleted=0 and Sort='{0}' and LimitId ='{3}'
	                                        )", sort, pagesize, page, LimitId);

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];
        }

        public override bool UpdateLimitGroupSet(string LimitValue, string LimitId, string Sort, string LimitType, string DBName)
        {
            // Sets LimitValue on every row that matches all three keys. The method returns true
            // when at least one row was reported changed.
            string sql = string.Format(" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}' and Sort='{2}' and LimitType='{3}'", EscapeSqlValue(LimitValue), EscapeSqlValue(LimitId), EscapeSqlValue(Sort), EscapeSqlValue(LimitType));

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        public override bool UpdateLimitGroupSetList(string LimitValue, string LimitId, string LimitType, string DBName)
        {
            // LimitType is a comma-separated list turned into a quoted IN list, so "a,b" becomes
            // 'a','b'. Escaping happens before the commas are replaced, so the added quotes stay
            // intact. An empty LimitType gives IN ('').
            string str = EscapeSqlValue(LimitType).Replace(",", "','");
            str = "'" + str + "'";
            string sql = string.Format(" update Belrator_LimitGroupSet set LimitValue='{0}' where LimitId='{1}'  and LimitType in ({2})", EscapeSqlValue(LimitValue), EscapeSqlValue(LimitId), str);

            // Returns true when at least one row was reported changed.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }
        #endregion


        #region 商品常用设置
        /// <summary>
        /// 获取分组列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroup(int pagesize, int page, ref int count, string DBName)
        {
            string sql = "select count(*) from Belrator_PtypeGroup where Deleted=0";
            // The total counts non-deleted groups and is returned through count.
            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql);

            // page is the number of rows skipped, not a page index. Example: pagesize 10 and page
            // 30 return up to 10 groups whose Num is not among the first 30 the inner query picks.
            sql = string.Format(@"select Top {0} * 
	                                        from Belrator_PtypeGroup 
                                        where  Deleted='0' AND Num NOT in 
	                                        (
	                                        select top {1} Num
		                                        from Belrator_PtypeGroup 
	                                        where  Deleted='0'
	                                        )", pagesize, page);

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

        }
        /// <summary>
        /// 获取分组明细列表
        /// </summary>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetPtypeGroupSet(string PtypeCode, int pagesize, int page, ref int count, string DBName)
        {
            PtypeCode = EscapeSqlValue(PtypeCode);
            // The count reads Belrator_PtypeGroupSet alone, while the page query below also joins
            // ptype and requires p.deleted=0, so the two filters are not the same.
            string sql = string.Format("select count(*) from Belrator_PtypeGroupSet where Deleted=0  and PtypeId='{0}' ", PtypeCode);
            count = (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql);

            // Detail rows appear only when their typeId has a non-deleted ptype row. Paging uses
            // the same skip-by-count scheme, with page as the rows to skip.
            sql = string.Format(@"
                                select Top {0} a.* from Belrator_PtypeGroupSet a, ptype p WHERE a.typeId=p.typeId AND p.deleted=0 AND  a.Deleted=0  AND a.PtypeId='{2}' AND Num NOT IN
                                (
                                select top {1} a.Num from Belrator_PtypeGroupSet a, ptype p WHERE a.typeId=p.typeId AND p.deleted=0 AND  a.Deleted=0  AND a.PtypeId='{2}'
                                )", pagesize, page, PtypeCode);
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sql).Tables[0];

        }

        /// <summary>
        /// 验证分组代码是否存在
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool InsertCheckPtypeCode(string ptypeCode, string ptypeName, string DBName)
        {
            string sql = "select count(*) from Belrator_PtypeGroup where ";
            // A match on either the code or the name counts, so the method returns true if any
            // non-deleted group already uses one of them.
            sql += "(PtypeCode ='" + EscapeSqlValue(ptypeCode) + "' or PtypeName ='" + EscapeSqlValue(ptypeName) + "') and Deleted =0";
            return (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0;

        }

        /// <summary>
        /// 增加普通名录
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddPtypeGroup(string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // The insert has no column list, so the table's columns must be, in order: id
            // (newid()), code, name, Deleted (0), comment and timestamp. The timestamp is
            // DateTime.Now formatted with the current culture.
            string sql = string.Format("Insert into  Belrator_PtypeGroup values(newid(),'{0}','{1}','{2}','{3}','{4}') ", EscapeSqlValue(ptypeCode), EscapeSqlValue(ptypeName), 0, EscapeSqlValue(comment), DateTime.Now.ToString());
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;

        }

        /// <summary>
        /// 修改的时候 判断分组代码是否存在
        /// </summary>
        /// <param name="ptypeCode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditCheckPtypeCode(string ptypeId, string ptypeCode, string ptypeName, string DBName)
        {
            string sql = "select count(*) from Belrator_PtypeGroup where ";
            // Same duplicate test as on insert, but Id!= excludes the group being edited, so
            // keeping its own code or name is not a clash.
            sql += "(PtypeCode ='" + EscapeSqlValue(ptypeCode) + "' or PtypeName ='" + EscapeSqlValue(ptypeName) + "') and Deleted =0 and Id!='" + EscapeSqlValue(ptypeId) + "'";
            return (int)DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).GetFirstCell(sql) > 0;

        }

        /// <summary>
        /// 编辑名录
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="ptypeCode"></param>
        /// <param name="ptypeName"></param>
        /// <param name="comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool EditPtypeGroup(string ptypeId, string ptypeCode, string ptypeName, string comment, string DBName)
        {
            // Updates the group with this Id, and returns true when a row was reported changed.
            string sql = string.Format(" update Belrator_PtypeGroup set ptypeCode='{0}',ptypeName='{1}',comment='{2}' where Id='{3}'", EscapeSqlValue(ptypeCode), EscapeSqlValue(ptypeName), EscapeSqlValue(comment), EscapeSqlValue(ptypeId));
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPtypeGroup(string ptypeId, string DBName)
        {
            ptypeId = EscapeSqlValue(ptypeId);
            // Soft delete: the group and all its detail rows are flagged Deleted=1 in one batch,
            // and no rows are removed.
            string sql = "update Belrator_PtypeGroup set Deleted=1 where id='" + ptypeId + "';";
            sql += "update Belrator_PtypeGroupSet set Deleted=1 where Ptypeid='" + ptypeId + "';";
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;


        }

        /// <summary>
        /// 增加分组明细
        /// </summary>
        /// <param name="ptypeid"></param>
        /// <param name="commodityBtypeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            // commodityBtypeid holds semicolon-separated entries, and each entry must contain a
            // comma. The text before the first comma is a typeId prefix. An entry without a comma
            // makes IndexOf return -1, and Substring then throws.
            ptypeid = EscapeSqlValue(ptypeid);
            commodityBtypeid = EscapeSqlValue(commodityBtypeid);
            string[] pzt = commodityBtypeid.Split(';');
            // str and str1 are built in parallel from the same conditions. str only selects
            // typeIds for the purge below, while str1 selects the column values to insert.
            string str = "select typeId from ptype  where";
            string str1 = string.Format("select '{0}',typeId,parid,FullName,'0',Comment,'{1}' from ptype  where (", ptypeid, DateTime.Now);
            for (int i = 0; i < pzt.Length; i++)
            {
                string a = pzt[i].Substring(0, pzt[i].IndexOf(','));
                // Entry "00000" adds soncount = 0 with no prefix, so every leaf product matches.
                // The i==0 test decides whether a leading "or" is needed.
                if (a == "00000")
                {
                    str += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                    str1 += string.Format("{0}  soncount ={1}", i == 0 ? "" : "  or", 0);
                    continue;
                }
                // Example: "00001,x;00002,y" yields "typeId like '00001%' and soncount ='0' or
                // typeId like '00002%' and soncount='0'". AND binds before OR, so each pair stays
                // grouped without parentheses.
                if (i == 0)
                {
                    str += string.Format("  typeId like '{0}%'  and soncount ='0'", a);
                    str1 += string.Format("  typeId like '{0}%'  and soncount ='0'", a);
                    continue;
                }
                str += string.Format("  or  typeId like '{0}%' and soncount='0'", a);
                str1 += string.Format("  or  typeId like '{0}%' and soncount='0'", a);
            }
            // This closes the parenthesis opened in str1 and skips typeIds already active in this
            // group, so adding the same product twice creates no second active row.
            str1 += string.Format(" )and typeId not in (\r\n                                select typeid from  Belrator_PtypeGroupSet where PtypeId ='{0}' and deleted='0') ", ptypeid);
            // Before inserting, soft-deleted detail rows of this group for the same products are
            // removed. A product removed earlier through DelPtypeGroupSet is therefore re-added as
            // a fresh row; the delete's result is not checked.
            string sql = string.Format(@"delete Belrator_PtypeGroupSet where typeid In ({0})
                                          and PtypeId='{1}'  and deleted='1'", str, ptypeid);
            // The column list matches str1's select: group id, typeId, parid, FullName, Deleted
            // '0', Comment and the current time.
            string sql1 = string.Format("insert into Belrator_PtypeGroupSet (PtypeId,typeId,parid,fullname,Deleted,Comment,xiwamaxtime){0}", str1);
            //删除deleted='1'
            DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql);
            // Returns true only if the insert added rows, so a call whose products are all already
            // active returns false.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql1) > 0;

        }


        /// <summary>
        /// 所有商品常用列表
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetFastCommodities(string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // Every non-deleted group is returned, without paging.
            strSql.Append("select * from Belrator_PtypeGroup where Deleted=0 ");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 商品配置表
        /// </summary>
        /// <param name="ptypeId"></param>
        /// <param name="typeid"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool DelPtypeGroupSet(string ptypeId, string typeid, string DBName)
        {
            // Soft-deletes one product in one group. AddPtypeGroupSet later purges such rows if
            // that product is added again.
            string sql = string.Format(@"update Belrator_PtypeGroupSet set Deleted=1 where PtypeId='" + EscapeSqlValue(ptypeId) + "' and typeid='" + EscapeSqlValue(typeid) + "'");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sql) > 0;
        }

        /// <summary>
        /// 删除销额设定里的历史纪录
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="nub">编号</param>
        /// <returns></returns>
        public override int DelCollection(string nub, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            // A hard delete of every Belrator_PtypeCollection row with this nub. The affected
            // count is returned.
            strSql.Append("delete from Belrator_PtypeCollection where nub='" + EscapeSqlValue(nub) + "'");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(strSql.ToString());
        }
        #endregion


        #region 用户设置

        /// <summary>
        /// 删除用户权限
        /// </summary>
        /// <param name="LoginID"></param>
        /// <returns></returns>
        public override int DeleteUserRights(string LoginID, int Num, string DBName)
        {
            // The user row is removed only when both LoginID and Num match. Every other table is
            // cleared by LoginID alone. Num is an int, so it is concatenated without quotes.
            LoginID = EscapeSqlValue(LoginID);
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete from  Belrator_User  where LoginID='" + LoginID + "' and num=" + Num + ";");
            sb.Append(" delete from  Belrator_UserLimit  where TypeID_='" + LoginID + "';");
            sb.Append(" delete from belrator_userkaoqindata where kaoqinloginid='" + LoginID + "';");
            sb.Append(" DELETE FROM Belrator_AutoSignSet WHERE Loginid='" + LoginID + "'");
            sb.Append(" DELETE FROM belrator_userkaoqindata WHERE Kaoqinloginid='" + LoginID + "'");
            //删除投保点信息
            sb.Append(" DELETE FROM BELRATOR_BTYPECUSLODE WHERE LODEID IN (SELECT NUM FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + LoginID + "');");
            sb.Append(" DELETE FROM BELRATOR_BTYPELODE WHERE ETYPEID = '" + LoginID + "';");



            //删除保险计划列表
            sb.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN_LIST WHERE BILLID IN (SELECT BILLID FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + LoginID + "');");
            sb.Append(" DELETE FROM BELRATOR_EMBAICUSPLAN WHERE ETYPEID = '" + LoginID + "';");

            // These are the same six rights tables CopyWLTBasicRights fills, keyed by etypeid.
            sb.Append(" delete from belrator_pright where etypeid='" + LoginID + "';");
            sb.Append(" delete from belrator_aright where etypeid='" + LoginID + "';");
            sb.Append(" delete from belrator_bright where etypeid='" + LoginID + "';");
            sb.Append(" delete from belrator_sright where etypeid='" + LoginID + "';");
            sb.Append(" delete from belrator_kright where etypeid='" + LoginID + "';");
            sb.Append(" delete from belrator_eright where etypeid='" + LoginID + "';");

            sb.Append(" DELETE FROM BELRATOR_USERKAOQINDATA WHERE KAOQINLOGINID='" + LoginID + "';");
            sb.Append(" DELETE FROM BELRATOR_AUTOSIGNSET WHERE LOGINID='" + LoginID + "';");
            // The login is matched on either side of Belrator_UserRight. This also removes the row
            // NewOrUpdateUser creates with LoginID '00000' and this login as RightID.
            sb.Append(" DELETE from Belrator_UserRight   where LoginID='" + LoginID + "' or RightID='" + LoginID + "' ;");
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }

        /// <summary>
        /// 登录ID重复检查
        /// </summary>
        /// <param name="LoginID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int RepeatLoginID(string LoginID, string DBName)
        {
            StringBuilder sb = new StringBuilder();


            // The result is the number of non-deleted users with this login id, so 0 means the id
            // is free. All columns are fetched only to count rows.
            sb.Append("select * from Belrator_User where loginid='" + EscapeSqlValue(LoginID) + "' and deleted!='1'");

            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).Query(sb.ToString()).Tables[0].Rows.Count;

        }

        /// <summary>
        /// 在线验证
        /// </summary>
        /// <param name="loginsetOrIsStop"></param>
        /// <param name="LoginID"></param>
        /// <param name="OperationType"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int OnlineVerificationAndRevOrStop(string loginsetOrIsStop, string LoginID, string OperationType, string DBName)
        {
            LoginID = EscapeSqlValue(LoginID);
            StringBuilder sb = new StringBuilder();

            // The passed value is inverted before it is stored: "1" writes '0', and any other
            // value, including null, writes '1'. OnlineVerification writes loginset, and RevOrStop
            // writes IsStop.
            if (!String.IsNullOrEmpty(OperationType) && OperationType == "OnlineVerification")
            {
                if (loginsetOrIsStop == "1")
                {
                    sb.Append(" update Belrator_User set loginset='0' where LoginID='" + LoginID + "';");
                }
                else
                {
                    sb.Append(" update Belrator_User set loginset='1' where LoginID='" + LoginID + "';");
                }
            }
            if (!String.IsNullOrEmpty(OperationType) && OperationType == "RevOrStop")
            {
                if (loginsetOrIsStop == "1")
                {
                    sb.Append(" update Belrator_User set IsStop='0' where LoginID='" + LoginID + "';");
                }
                else
                {
                    sb.Append(" update Belrator_User set IsStop='1' where LoginID='" + LoginID + "';");
                }
            }

            // Any other OperationType leaves the batch empty, and that empty text is still handed
            // to ExcueNoQuery.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());

        }


        /// <summary>
        /// 新建或修改操作员
        /// </summary>
        /// <param name="OperationType"></param>
        /// <param name="SysType"></param>
        /// <param name="LoginID"></param>
        /// <param name="LoginName"></param>
        /// <param name="PassWord"></param>
        /// <param name="empore"></param>
        /// <param name="loginset"></param>
        /// <param name="Comment"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int NewOrUpdateUser(string OperationType, int SysType, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName)
        {
            // Every text value is escaped before use. empore is split only after escaping, so its
            // comma separator is intact.
            LoginID = EscapeSqlValue(LoginID);
            LoginName = EscapeSqlValue(LoginName);
            PassWord = EscapeSqlValue(PassWord);
            empore = EscapeSqlValue(empore);
            loginset = EscapeSqlValue(loginset);
            Comment = EscapeSqlValue(Comment);
            StringBuilder sb = new StringBuilder();

            // empore must hold at least "typeId,fullname": pzt[0] goes to TypeID_ and pzt[1] goes
            // to FullName. A value without a comma makes pzt[1] throw IndexOutOfRangeException.
            string[] pzt = empore.Split(',');
            // A new user gets three things: a Belrator_User row, a fresh copy of the
            // Belrator_UserLimitType template as its limits, and a Belrator_UserRight row with
            // LoginID '00000' and RightID set to the new login. SysType is an int, so it is
            // concatenated without quotes.
            if (!String.IsNullOrEmpty(OperationType) && OperationType == "new")
            {
                sb.Append(" Insert Into Belrator_User(SysType,LoginID,LoginName,TypeID_,FullName,PassWord,loginset,Comment)  "
                  + "\r\n                values(" + SysType + ",'" + LoginID + "','" + LoginName + "','" + pzt[0] + "','" + pzt[1] + "','" + PassWord + "','" + loginset + "','" + Comment + "' );");
                // Any leftover limit rows for this login are deleted first, so the template copy
                // does not stack on them.
                sb.Append("" +
               " Delete From Belrator_UserLimit where TypeID_='" + LoginID + "'; Insert Into Belrator_UserLimit(TypeID_,Sort,SortName,LimitType,LimitName,LimitValue,Comment,SortNum) Select '" + LoginID + "',Sort,SortName,LimitType,LimitName,LimitValue,Comment,SortNum From Belrator_UserLimitType;");
                // The timestamp uses the fixed pattern yyyy-MM-dd HH:mm:ss, so it does not depend
                // on the server culture. string.Format gets no arguments and passes the text
                // through.
                sb.Append(string.Format("insert into Belrator_UserRight(LoginID,RightID,xiwamaxtime) values('00000','" + LoginID + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "') ;"));
            }
            if (!String.IsNullOrEmpty(OperationType) && OperationType == "update")
            {
                // The first statement flags every row with this login as deleted. The next one
                // sets Deleted='0' on the same rows while writing the name, employee, password and
                // comment. loginset and SysType are left as they were on update.
                sb.Append(" Update Belrator_User Set Deleted='1' where loginid='" + LoginID + "';");
                sb.Append(" Update Belrator_User Set Deleted='0',LoginID='" + LoginID + "',LoginName='" + LoginName + "',TypeID_='" + pzt[0] + "',FullName='" + pzt[1] + "', PassWord='" + PassWord + "',Comment='" + Comment + "' where loginid='" + LoginID + "';");
                sb.Append(" Update Belrator_UserLimit Set TypeID_='" + LoginID + "' where TypeID_='" + LoginID + "';");
                //基础权限表
                sb.Append(" UPDATE dbo.Belrator_BRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                sb.Append(" UPDATE dbo.Belrator_KRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                sb.Append(" UPDATE dbo.Belrator_PRight  SET Etypeid='" + LoginID + "' where Etypeid='" + LoginID + "';");
                //角色权限表
                sb.Append(" UPDATE dbo.Belrator_UserRight  SET LoginID='" + LoginID + "' where LoginID='00000' and RightID='" + LoginID + "' ;");
            }
            // An OperationType other than "new" or "update" sends an empty batch. The result is
            // ExcueNoQuery's count, unchanged.
            return DBUtility.DBManager.SQLDBManger.getDbHelper(DBName).ExcueNoQuery(sb.ToString());
        }
        #endregion

    }
}
